/*
 * Runs StrutturaDati.ScaricaAsync against a local HTTP server started from OpenWeatherMap.Program
 * on a free loopback port, with the IndirizzoApi setting pointed at it. The ServerMeteo fixture is
 * created once for the test class, and each test sets the ApiKey setting before downloading. One
 * test checks the cities, rounding, extremes and averages of an accepted request, and the other
 * checks that a rejected key yields no cities and centres the map on the zone. Parallel test runs
 * are off for the whole assembly, so the tests that change Settings.Default never overlap.
 */
using MappaMeteo.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;
using Point = System.Windows.Point;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MappaMeteo.Tests
{
    /// <summary>
    /// Avvia lo stand-in di OpenWeatherMap su una porta libera di localhost
    /// </summary>
    public sealed class ServerMeteo : IDisposable
    {
        public const string ApiKey = "chiave-di-prova";

        private readonly HttpListener listener;

        public ServerMeteo()
        {
            // Binding port 0 lets the system choose a free port, which is released just before
            // HttpListener takes it.
            TcpListener libera = new TcpListener(IPAddress.Loopback, 0);
            libera.Start();
            int porta = ((IPEndPoint)libera.LocalEndpoint).Port;
            libera.Stop();
            listener = OpenWeatherMap.Program.Avvia(porta, ApiKey);
            Settings.Default["IndirizzoApi"] = string.Format("http://localhost:{0}/", porta);
        }

        /// <summary>
        /// Closing the listener makes GetContext throw in the server thread, which then returns and
        /// ends the loop.
        /// </summary>
        public void Dispose()
        {
            listener.Close();
        }
    }

    public class StrutturaDatiTest : IClassFixture<ServerMeteo>
    {
        // La zona di MainWindow.Window_Loaded
        private static readonly List<Point> zona = new List<Point>
        {
            new Point(6.7, 46.0), new Point(7.5, 43.6), new Point(10.0, 43.8), new Point(10.3, 41.4),
            new Point(7.8, 41.1), new Point(8.2, 38.7), new Point(15.1, 36.4), new Point(18.9, 40.4),
            new Point(13.3, 45.1), new Point(13.7, 46.8), new Point(10.1, 47.0)
        };

        private readonly List<string> messaggi = new List<string>();

        [Fact]
        public async Task AggiornaDaLeCittaDentroLaZonaConMassimaMinimaEMedie()
        {
            Settings.Default.ApiKey = ServerMeteo.ApiKey;

            // messaggi.Add receives every progress message, and each test reads only the last one.
            StrutturaDati sd = await StrutturaDati.ScaricaAsync(zona, messaggi.Add);

            Assert.Equal(new[] { "Bari", "Bologna", "Cagliari", "Catania", "Firenze", "Genova", "Milano", "Napoli", "Palermo", "Roma", "Torino", "Venezia" },
                         sd.Citta.Select(c => c.Localita).OrderBy(n => n));
            InfoCitta roma = sd.Citta.Single(c => c.Localita == "Roma");
            Assert.Equal(14, roma.TemperaturaCelsius);     // 14.2 °C, non in Kelvin
            Assert.Equal("02d", roma.MeteoIcona);
            Assert.Equal(19, sd.TemperaturaMax);           // Palermo, 18.8 °C
            Assert.Equal(7, sd.TemperaturaMin);            // Torino, 7.3 °C
            // Both averages are compared to six decimal places against the means of the returned
            // cities.
            Assert.Equal(sd.Citta.Average(c => c.Lat), sd.LatMedia, 6);
            Assert.Equal(sd.Citta.Average(c => c.Long), sd.LongMedia, 6);
            Assert.Equal("Meteo di 12 città", messaggi.Last());
        }

        [Fact]
        public async Task UnaApiKeySbagliataNonDaCittaELasciaLaMappaSulCentroDellaZona()
        {
            Settings.Default.ApiKey = "sbagliata";

            StrutturaDati sd = await StrutturaDati.ScaricaAsync(zona, messaggi.Add);

            Assert.Empty(sd.Citta);
            // With no cities, the centre comes from the zone's points, where Y is the latitude and
            // X the longitude.
            Assert.Equal(zona.Average(p => p.Y), sd.LatMedia, 6);
            Assert.Equal(zona.Average(p => p.X), sd.LongMedia, 6);
            // The server rejects the key with status 401, and the test only needs that code in the
            // final message.
            Assert.Contains("401", messaggi.Last());
        }
    }
}
