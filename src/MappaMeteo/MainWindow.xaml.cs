using FontAwesome.WPF;
using GMap.NET;
using GMap.NET.WindowsPresentation;
using GMap.NET.MapProviders;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using Point = System.Windows.Point;

namespace MappaMeteo
{
    /// <summary>
    /// Logica di interazione per MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public const string Nazione = "ITALY";

        // Zona da ritagliare sulla mappa
        private List<Point> zonaRitaglio;

        public MainWindow()
        {
            InitializeComponent();
            mappa.DragButton = MouseButton.Left;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Init mappa
            mappa.MapProvider = OpenStreetMapProvider.Instance;
            // ServerOnly fetches every tile from the server and does no local tile caching.
            GMap.NET.GMaps.Instance.Mode = GMap.NET.AccessMode.ServerOnly;
            mappa.Position = new PointLatLng(41.89193, 12.51133);    // centered in Italy

            // Inizializza la zona da ritagliare sulla mappa
            zonaRitaglio = new List<Point>();
            // a partire dal Nord
            zonaRitaglio.Add(new Point(6.7, 46.0));     // Alpi occidentali, confine con la Francia
            zonaRitaglio.Add(new Point(7.5, 43.6));     // confine Liguria-Francia
            zonaRitaglio.Add(new Point(10.0, 43.8));    // Toscana settentrionale
            zonaRitaglio.Add(new Point(10.3, 41.4));    // Mar Tirrenico
            zonaRitaglio.Add(new Point(7.8, 41.1));     // sud Sardegna
            zonaRitaglio.Add(new Point(8.2, 38.7));     // sud ovest Sicilia
            zonaRitaglio.Add(new Point(15.1, 36.4));    // Sicilia meridionale
            zonaRitaglio.Add(new Point(18.9, 40.4));    // Mar Jonio, scendendo lungo il tacco e la punta
            zonaRitaglio.Add(new Point(13.3, 45.1));    // Mar Adriatico settentrionale
            zonaRitaglio.Add(new Point(13.7, 46.8));    // Confine italiano con via Slovenia ed Austria
            zonaRitaglio.Add(new Point(10.1, 47.0));    // Confine italiano con via Austria, Svizzera

            Wait.Visibility = Visibility.Collapsed;
        }
        
        /// <summary>
        /// Aggiorna la mappa con le nuove informazioni
        /// </summary>
        /// <param name="sd">Nuovi dati da visualizzare</param>
        private void AggiornaMarker(StrutturaDati sd)
        {
            // Aggiorna data e ora nel messaggio
            lbData.Visibility = Visibility.Visible;
            // The invariant culture keeps "/" and ":" literal instead of using the current
            // culture's separators.
            lbData.Content = sd.Data.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);

            mappa.Markers.Clear();
            // Inserimento marker sulla mappa
            foreach (InfoCitta info in sd.Citta)
            {
                PointLatLng punto = new PointLatLng(info.Lat, info.Long);
                GMapMarker marker = new GMapMarker(punto);

                if (rbTemp.IsChecked == true)
                {
                    // Seleziona i colori di riempimento e testo per il marker
                    string coloreTesto = (info.TemperaturaCelsius != sd.TemperaturaMax) &&
                                (info.TemperaturaCelsius != sd.TemperaturaMin) ?
                                    "Black" : "White";
                    string coloreRiempimento = (info.TemperaturaCelsius == sd.TemperaturaMax) ?
                                    "Red" :
                                    (info.TemperaturaCelsius == sd.TemperaturaMin) ?
                                        "Blue" : "Yellow";
                    Riquadro r = new Riquadro(info.TemperaturaCelsius.ToString(), coloreTesto, coloreRiempimento);
                    r.ToolTip = info.Localita;

                    marker.Shape = r;
                    // The negative half-size offset centres the box on the city's coordinate
                    // instead of hanging it from its top-left corner.
                    marker.Offset = new Point(-r.Width / 2.0, -r.Height / 2.0);
                }
                else if (rbMeteo.IsChecked == true)
                {
                    System.Windows.Controls.Image img = new System.Windows.Controls.Image();
                    img.Stretch = Stretch.UniformToFill;
                    img.Width = 50.0;
                    img.Height = 50.0;
                    // The resource key is "_" plus the icon code, matching the generated names
                    // such as "_01d". An unknown code yields null, and the marker is then added as
                    // an empty 50x50 image.
                    Bitmap bitmap = (Bitmap)Properties.Resources.ResourceManager.GetObject(String.Format("_{0}", info.MeteoIcona));
                    if (bitmap != null)
                    {
                        // The GDI bitmap is re-encoded as PNG in memory because WPF's BitmapImage
                        // takes a stream, not a System.Drawing.Bitmap. Without an OnLoad cache
                        // option BitmapImage may read the stream after EndInit, so it stays open.
                        MemoryStream memory = new MemoryStream();
                        bitmap.Save(memory, System.Drawing.Imaging.ImageFormat.Png);
                        memory.Position = 0;

                        BitmapImage bitmapimage = new BitmapImage();
                        bitmapimage.BeginInit();
                        memory.Seek(0, SeekOrigin.Begin);
                        bitmapimage.StreamSource = memory;
                        bitmapimage.EndInit();

                        img.Source = bitmapimage;
                    }

                    marker.Shape = img;
                    marker.Offset = new Point(-img.Width / 2.0, -img.Height / 2.0);
                }

                mappa.Markers.Add(marker);
            }

            // Visualizza al centro
            mappa.Position = new PointLatLng(sd.LatMedia, sd.LongMedia);
        }

        /// <summary>
        /// Svuota la cache dei dati dall'API
        /// </summary>
        private async Task SvuotaCacheAsync()
        {
            await Task.Run(() =>
            {
                Cache.Pulisci();
                
                // This runs on a thread-pool thread, so controls must be touched through their
                // Dispatcher or WPF throws.
                tbInfo.Dispatcher.Invoke(() =>
                {
                    tbInfo.Text = "Cache svuotata";
                });
            });
        }

        /// <summary>
        /// Invoca l'API ed aggiorna la mappa con le nuove informazioni
        /// </summary>
        private async Task AggiornaAsync()
        {
            StrutturaDati sd = null;
            
            // Recupera i dati dalla rete
            await Task.Run(async () =>
            {
                // Svuota le informazioni sulla mappa
                mappa.Dispatcher.Invoke(() =>
                {
                    mappa.Markers.Clear();
                });

                lbData.Dispatcher.Invoke(() =>
                {
                    lbData.Visibility = Visibility.Hidden;
                });

                // Genera una nuova struttura dati
                sd = await StrutturaDati.GeneraAsync(zonaRitaglio, tbInfo, Wait);
                // Salva nella cache
                Cache.Salva(sd);
            });
            
            // Aggiorna mappa
            AggiornaMarker(sd);
        }

        private async void btnSvuotaCache_Click(object sender, RoutedEventArgs e)
        {
            // Elimina i file con la cache
            await SvuotaCacheAsync();
        }

        private async void btnAggiorna_Click(object sender, RoutedEventArgs e)
        {
            // Avvia l'animazione di attesa
            Storyboard sb = (Storyboard)FindResource("WaitStoryboard");
            sb.Begin();

            // Invoca l'API
            await AggiornaAsync();

            // Interrompe l'animazione di attesa
            sb.Stop();
        }

        private void btnCambiaAPIKey_Click(object sender, RoutedEventArgs e)
        {
            // Mostra la finestra di input della API key
            InputApiKey.Mostra();
        }

        private void btnCambiaAPIKey_Initialized(object sender, EventArgs e)
        {
            // This runs at control initialisation. If no key is set and the dialog returns false,
            // the process exits with code 1.
            if (string.IsNullOrWhiteSpace(Properties.Settings.Default.ApiKey))
                if (!InputApiKey.Mostra())
                    Environment.Exit(1);
        }

        private void rbTemp_Checked(object sender, RoutedEventArgs e)
        {
            // Switching the display mode fetches the data again with the wait animation, not just
            // a redraw.
            btnAggiorna_Click(sender, e);
        }

        private void rbMeteo_Checked(object sender, RoutedEventArgs e)
        {
            btnAggiorna_Click(sender, e);
        }
    }
}
