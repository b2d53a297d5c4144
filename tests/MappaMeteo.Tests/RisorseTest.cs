/*
 * Looks up all 18 OpenWeatherMap icon codes (nine numbers, each with d and n) as resources
 * prefixed with an underscore and requires each one to be a Bitmap, so a missing or non-image icon
 * fails the test.
 */
using System.Drawing;
using Xunit;

namespace MappaMeteo.Tests
{
    public class RisorseTest
    {
        [Fact]
        public void OgniIconaDiOpenWeatherMapEUnaBitmap()
        {
            foreach (string codice in new[] { "01", "02", "03", "04", "09", "10", "11", "13", "50" })
            {
                foreach (string momento in new[] { "d", "n" })
                {
                    // Come in AggiornaMarker
                    object risorsa = Properties.Resources.ResourceManager.GetObject(string.Format("_{0}", codice + momento));
                    Assert.IsType<Bitmap>(risorsa);
                }
            }
        }
    }
}
