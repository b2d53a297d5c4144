// Sostituto di FontAwesome.WPF (NuGet qui non lo serve): solo ciò che MainWindow usa.
// Un elemento semplice che non disegna nulla; l'icona e la rotazione sono solo memorizzate.
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.fontawesome.io/icons/", "FontAwesome.WPF")]

namespace FontAwesome.WPF
{
    public enum FontAwesomeIcon
    {
        Spinner
    }

    public class ImageAwesome : FrameworkElement
    {
        public FontAwesomeIcon Icon { get; set; }

        public bool Spin { get; set; }
    }
}
