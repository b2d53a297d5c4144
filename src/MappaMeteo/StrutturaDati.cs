using FontAwesome.WPF;
using MappaMeteo.Properties;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Controls;
using Point = System.Windows.Point;

namespace MappaMeteo
{
    /// <summary>
    /// Meteo delle città della zona, con i valori riassuntivi
    /// </summary>
    public class StrutturaDati
    {
        // Zoom della mappa (MainWindow.xaml) inviato con il riquadro delle città
        private const int Zoom = 6;

        // Momento a cui si riferiscono i dati
        public DateTime Data { get; set; }

        public List<InfoCitta> Citta { get; set; } = new List<InfoCitta>();

        public int TemperaturaMax { get; set; }

        public int TemperaturaMin { get; set; }

        public double LatMedia { get; set; }

        public double LongMedia { get; set; }

        /// <summary>
        /// Genera una nuova struttura dati con il meteo delle città dentro la zona
        /// </summary>
        /// <param name="zona">Poligono della zona (X = longitudine, Y = latitudine)</param>
        /// <param name="tbInfo">Dove scrivere l'avanzamento e l'esito</param>
        /// <param name="wait">Icona di attesa, animata dallo storyboard del chiamante</param>
        public static Task<StrutturaDati> GeneraAsync(List<Point> zona, TextBlock tbInfo, ImageAwesome wait)
        {
            // Messages go through the TextBlock's Dispatcher so they can be written from any
            // thread; Invoke waits until the text is set.
            return ScaricaAsync(zona, messaggio => tbInfo.Dispatcher.Invoke(() =>
            {
                tbInfo.Text = messaggio;
            }));
        }

        internal static async Task<StrutturaDati> ScaricaAsync(List<Point> zona, Action<string> info)
        {
            // zona must not be empty, because Min, Max and Average on it throw outside the try.
            // Data starts at the request time and is replaced below by the newest dt among the
            // kept cities.
            StrutturaDati sd = new StrutturaDati { Data = DateTime.Now };
            // Richiede le città nel rettangolo che contiene la zona
            string url = string.Format(CultureInfo.InvariantCulture,
                "{0}box/city?bbox={1},{2},{3},{4},{5}&units=metric&appid={6}",
                Settings.Default.IndirizzoApi, zona.Min(p => p.X), zona.Min(p => p.Y),
                zona.Max(p => p.X), zona.Max(p => p.Y), Zoom, Uri.EscapeDataString(Settings.Default.ApiKey));
            // The URL uses InvariantCulture so coordinates keep a decimal point (6.7, not 6,7
            // under an Italian culture). Only WebException is caught; a malformed body or a
            // missing field throws to the caller.
            try
            {
                info("Richiesta dei dati meteo in corso...");
                string json;
                using (WebClient client = new WebClient())
                    json = await client.DownloadStringTaskAsync(url);

                long ultimo = 0;
                foreach (JToken citta in JObject.Parse(json)["list"])
                {
                    // units=metric makes temp Celsius. Math.Round rounds halves to even: 14.2
                    // gives 14, 14.5 gives 14, 15.5 gives 16.
                    InfoCitta ic = new InfoCitta
                    {
                        Localita = (string)citta["name"],
                        Lat = (double)citta["coord"]["Lat"],
                        Long = (double)citta["coord"]["Lon"],
                        TemperaturaCelsius = (int)Math.Round((double)citta["main"]["temp"]),
                        MeteoIcona = (string)citta["weather"][0]["icon"]
                    };
                    // Ritaglia: tiene solo le città dentro il poligono
                    if (Contiene(zona, new Point(ic.Long, ic.Lat)))
                    {
                        sd.Citta.Add(ic);
                        // dt is taken only from kept cities, so Data matches the cities shown.
                        ultimo = Math.Max(ultimo, (long)citta["dt"]);
                    }
                }
                // dt is UTC Unix seconds, converted to local time; 0 means no city was kept.
                if (ultimo > 0)
                    sd.Data = DateTimeOffset.FromUnixTimeSeconds(ultimo).LocalDateTime;
                info(string.Format("Meteo di {0} città", sd.Citta.Count));
            }
            catch (WebException ex)
            {
                info("Errore nella richiesta dei dati meteo: " + ex.Message);
            }

            // Max, Min and Average throw on an empty sequence; with no cities the two temperatures
            // stay 0.
            if (sd.Citta.Count > 0)
            {
                sd.TemperaturaMax = sd.Citta.Max(c => c.TemperaturaCelsius);
                sd.TemperaturaMin = sd.Citta.Min(c => c.TemperaturaCelsius);
                sd.LatMedia = sd.Citta.Average(c => c.Lat);
                sd.LongMedia = sd.Citta.Average(c => c.Long);
            }
            else
            {
                // Nessuna città: la mappa resta sul centro della zona
                sd.LatMedia = zona.Average(p => p.Y);
                sd.LongMedia = zona.Average(p => p.X);
            }
            return sd;
        }

        // Vero se il punto cade dentro il poligono (regola pari-dispari)
        private static bool Contiene(List<Point> zona, Point p)
        {
            bool dentro = false;
            // j trails i, so each pass tests the edge zona[j]-zona[i], including the closing edge
            // from the last vertex to the first.
            for (int i = 0, j = zona.Count - 1; i < zona.Count; j = i++)
            {
                // Horizontal edges fail the first test, so the division never has a zero divisor.
                // A point exactly on an edge may count either way.
                if ((zona[i].Y > p.Y) != (zona[j].Y > p.Y) &&
                    p.X < (zona[j].X - zona[i].X) * (p.Y - zona[i].Y) / (zona[j].Y - zona[i].Y) + zona[i].X)
                    dentro = !dentro;
            }
            return dentro;
        }
    }
}
