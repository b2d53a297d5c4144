using Newtonsoft.Json;
using System;
using System.IO;

namespace MappaMeteo
{
    /// <summary>
    /// Cache su file dei dati ricevuti dall'API: un file per ogni aggiornamento
    /// </summary>
    public static class Cache
    {
        // MappaMeteo\Cache nei dati locali dell'utente
        internal static string Cartella
        {
            // LocalApplicationData is a per-user folder, so each Windows user gets a separate
            // cache.
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                                    "MappaMeteo", "Cache");
            }
        }

        /// <summary>
        /// Salva i dati in un file con il nome dalla loro data
        /// </summary>
        public static void Salva(StrutturaDati sd)
        {
            // CreateDirectory does nothing when the folder already exists, so Salva also works on
            // first run.
            Directory.CreateDirectory(Cartella);
            // The name has one-second resolution: two structures with the same Data write the same
            // file, and the later one overwrites it.
            string file = Path.Combine(Cartella, sd.Data.ToString("yyyyMMdd_HHmmss") + ".json");
            File.WriteAllText(file, JsonConvert.SerializeObject(sd, Formatting.Indented));
        }

        /// <summary>
        /// Elimina i file della cache
        /// </summary>
        public static void Pulisci()
        {
            if (!Directory.Exists(Cartella))
                return;
            // Only files are deleted; the folder and any subfolders stay.
            foreach (string file in Directory.GetFiles(Cartella))
                File.Delete(file);
        }
    }
}
