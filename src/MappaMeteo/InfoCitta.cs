namespace MappaMeteo
{
    /// <summary>
    /// Meteo attuale di una città
    /// </summary>
    public class InfoCitta
    {
        public string Localita { get; set; }

        /// <summary>
        /// Degrees, read from coord.Lat and coord.Lon of the API response.
        /// </summary>
        public double Lat { get; set; }

        public double Long { get; set; }

        // Temperatura in gradi interi, come appare nel riquadro
        public int TemperaturaCelsius { get; set; }

        // Codice dell'icona di OpenWeatherMap, ad es. "10d"
        public string MeteoIcona { get; set; }
    }
}
