// Sostituto del servizio OpenWeatherMap (da qui non si raggiunge): risponde soltanto alla chiamata
// box/city con le città del file citta.txt che cadono nel rettangolo chiesto.
// Uso: OpenWeatherMap <porta> <api key accettata>; ascolta solo su localhost.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;

namespace OpenWeatherMap
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Avvia(int.Parse(args[0]), args[1]);
            Console.WriteLine("In ascolto su http://localhost:{0}/", args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Avvia il server sulla porta indicata, in un thread a parte
        /// </summary>
        public static HttpListener Avvia(int porta, string apiKey)
        {
            string[][] citta = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "citta.txt"))
                                   .Where(riga => !riga.StartsWith("#"))
                                   .Select(riga => riga.Split(';'))
                                   .ToArray();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://localhost:{0}/", porta));
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext contesto;
                    try
                    {
                        contesto = listener.GetContext();
                    }
                    catch (Exception)
                    {
                        return;     // server fermato
                    }
                    Rispondi(contesto, citta, apiKey);
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        /// <summary>
        /// The request path is never read, so any URL with an accepted appid gets the box/city
        /// answer.
        /// </summary>
        private static void Rispondi(HttpListenerContext contesto, string[][] citta, string apiKey)
        {
            var richiesta = contesto.Request;
            object risposta;
            if (richiesta.QueryString["appid"] != apiKey)
            {
                contesto.Response.StatusCode = 401;
                risposta = new { cod = 401, message = "Invalid API key. Please see https://openweathermap.org/faq#error401 for more info." };
            }
            else
            {
                // bbox = lon-sinistra,lat-basso,lon-destra,lat-alto,zoom
                double[] bbox = richiesta.QueryString["bbox"].Split(',')
                                         .Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
                // Any units value other than metric gives Kelvin here, whereas the real service
                // returns Fahrenheit for imperial.
                bool metrico = richiesta.QueryString["units"] == "metric";
                long adesso = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                var lista = citta.Select((c, i) => new
                {
                    id = i + 1,
                    dt = adesso,
                    name = c[0],
                    coord = new { Lon = Numero(c[2]), Lat = Numero(c[1]) },
                    main = new { temp = Math.Round(Numero(c[3]) + (metrico ? 0.0 : 273.15), 2) },
                    weather = new[] { new { icon = c[4] } }
                }).Where(c => c.coord.Lon >= bbox[0] && c.coord.Lat >= bbox[1] &&
                              c.coord.Lon <= bbox[2] && c.coord.Lat <= bbox[3]).ToList();
                risposta = new { cod = 200, calctime = 0.0, cnt = lista.Count, list = lista };
            }
            byte[] corpo = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(risposta));
            contesto.Response.ContentType = "application/json; charset=utf-8";
            contesto.Response.ContentLength64 = corpo.Length;
            contesto.Response.OutputStream.Write(corpo, 0, corpo.Length);
            contesto.Response.Close();
        }

        private static double Numero(string testo)
        {
            return double.Parse(testo, CultureInfo.InvariantCulture);
        }
    }
}
