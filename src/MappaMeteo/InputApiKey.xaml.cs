using MappaMeteo.Properties;
using System.Windows;

namespace MappaMeteo
{
    /// <summary>
    /// Finestra per l'inserimento della API key
    /// </summary>
    public partial class InputApiKey : Window
    {
        public InputApiKey()
        {
            InitializeComponent();
            tbApiKey.Text = Settings.Default.ApiKey;
        }

        /// <summary>
        /// Mostra la finestra e salva la nuova API key
        /// </summary>
        /// <returns>true se è stata salvata una API key, false se annullato</returns>
        public static bool Mostra()
        {
            InputApiKey finestra = new InputApiKey();
            // ShowDialog returns bool?; closing without OK gives false or null, and both count as
            // cancel.
            if (finestra.ShowDialog() != true)
                return false;

            // btnOk_Click only rejects all-whitespace text, so trimming here keeps surrounding
            // spaces out of the saved key.
            Settings.Default.ApiKey = finestra.tbApiKey.Text.Trim();
            Settings.Default.Save();
            return true;
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // Una API key vuota non è accettata: la finestra resta aperta
            if (!string.IsNullOrWhiteSpace(tbApiKey.Text))
                DialogResult = true;
        }
    }
}
