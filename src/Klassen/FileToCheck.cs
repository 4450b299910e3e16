/*
 * Holds one watched document entry: its id, file name and application, the time it was built, a
 * counter starting at zero and a last-found time; building one writes a debug log line.
 */
using System;

namespace OnDoc.Klassen
{
    public class FileToCheck
    {
        public string dokumentid { get; set; }
        public string filename { get; set; }
        public string application { get; set; }
        public DateTime filedatetime { get; set; }
        public Int32 counter { get; set; } = 0;
        public DateTime Lastfound { get; set; } = DateTime.Now;
        public FileToCheck(string dokumentid, string filename,string application)
        {
            this.dokumentid = dokumentid;
            this.filename = filename;
            this.application = application;
            this.filedatetime = DateTime.Now;

            Logging.Logging.Debug("Add Processwatch: " + DateTime.Now.ToString(), "OnDoc", this.dokumentid);
        }
    }
}
