/*
 * Checks that Cache.Salva writes a JSON file named from the data's timestamp into Cache.Cartella
 * and that Cache.Pulisci empties that folder, and that Pulisci also returns quietly once the
 * folder itself is gone.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace MappaMeteo.Tests
{
    public class CacheTest
    {
        [Fact]
        public void SalvaScriveUnFileConLeCittaEPulisciLoElimina()
        {
            StrutturaDati sd = new StrutturaDati
            {
                Data = new DateTime(2026, 12, 11, 10, 30, 0),
                Citta = new List<InfoCitta> { new InfoCitta { Localita = "Roma", Lat = 41.89, Long = 12.48, TemperaturaCelsius = 14, MeteoIcona = "02d" } }
            };

            Cache.Salva(sd);
            // The expected name is Data formatted as yyyyMMdd_HHmmss plus .json, the pattern Salva
            // uses.
            string file = Path.Combine(Cache.Cartella, "20261211_103000.json");
            Assert.Contains("Roma", File.ReadAllText(file));

            Cache.Pulisci();
            Assert.Empty(Directory.GetFiles(Cache.Cartella));

            // Senza cartella non fa nulla
            Directory.Delete(Cache.Cartella);
            Cache.Pulisci();
        }
    }
}
