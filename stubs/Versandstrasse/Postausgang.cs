// Stand-in for the mailing line, the device that prints, folds and envelopes the couverts the
// program hands it: each couvert becomes a folder of the outbox holding its documents as files.
using System;
using System.IO;

namespace Versandanlage
{
    public class Postausgang
    {
        private readonly string outbox;

        public Postausgang(string outbox)
        {
            this.outbox = outbox;
        }

        /// <summary>Puts one document (base64) into the couvert.</summary>
        public void Uebergeben(string couvert, string dateiname, string base64)
        {
            string folder = Path.Combine(outbox, couvert);
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, dateiname), Convert.FromBase64String(base64));
        }
    }
}
