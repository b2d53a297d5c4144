using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace MappaMeteo
{
    /// <summary>
    /// Riquadro con bordo e testo centrato, usato come marker della temperatura
    /// </summary>
    public class Riquadro : Border
    {
        /// <param name="testo">Testo da mostrare</param>
        /// <param name="coloreTesto">Nome del colore del testo</param>
        /// <param name="coloreRiempimento">Nome del colore di riempimento</param>
        public Riquadro(string testo, string coloreTesto, string coloreRiempimento)
        {
            BrushConverter convertitore = new BrushConverter();
            // Fixed 36 by 24 size, not measured from the text.
            Width = 36.0;
            Height = 24.0;
            BorderBrush = Brushes.Black;
            BorderThickness = new Thickness(1.0);
            // ConvertFromString accepts colour names or #RRGGBB strings; an unrecognised string
            // throws, so both colours must be valid.
            Background = (Brush)convertitore.ConvertFromString(coloreRiempimento);
            Child = new TextBlock
            {
                Text = testo,
                Foreground = (Brush)convertitore.ConvertFromString(coloreTesto),
                FontWeight = FontWeights.Bold,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center
            };
        }
    }
}
