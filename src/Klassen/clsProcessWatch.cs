using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace OnDoc.Klassen
{
    /// <summary>
    /// Watches the files opened for editing in Word, Excel or a PDF viewer. Once the program has
    /// let go of a file (no owner file "~$…" beside it and it can be opened exclusively, on two
    /// checks in a row), a changed file is stored back and the document's lock is released.
    /// </summary>
    public static class clsProcessWatch
    {
        private static readonly List<FileToCheck> files = new List<FileToCheck>();
        private static Timer timer;

        public static void AddToList(string dokumentid, string filename, string application)
        {
            lock (files)
            {
                files.RemoveAll(f => f.dokumentid == dokumentid);
                files.Add(new FileToCheck(dokumentid, filename, application) { filedatetime = File.GetLastWriteTime(filename) });
                if (timer == null)
                    timer = new Timer(_ => Check(), null, 2000, 2000);
            }
        }

        /// <summary>
        /// Stops watching the document and releases its lock without storing the file.
        /// </summary>
        public static void RemoveFromList(string dokumentid)
        {
            lock (files)
            {
                files.RemoveAll(f => f.dokumentid == dokumentid);
            }
            new Database.DB(AppParams.connectionstring).Dok_in_Bearbeitung(2, dokumentid, AppParams.CurrentMitarbeiter);
        }

        private static void Check()
        {
            List<FileToCheck> released = new List<FileToCheck>();
            lock (files)
            {
                foreach (FileToCheck file in files)
                {
                    if (InUse(file.filename))
                    {
                        file.counter = 0;
                        file.Lastfound = DateTime.Now;
                    }
                    else if (++file.counter >= 2)
                    {
                        released.Add(file);
                    }
                }
                files.RemoveAll(released.Contains);
            }
            foreach (FileToCheck file in released)
            {
                try
                {
                    var db = new Database.DB(AppParams.connectionstring);
                    if (File.Exists(file.filename) && File.GetLastWriteTime(file.filename) > file.filedatetime)
                    {
                        db.Save_To_DB(file.dokumentid, file.filename, "", AppParams.CurrentMitarbeiter);
                        Logging.DocLog.Info("Dokument nach Bearbeitung gespeichert", "clsProcessWatch", file.dokumentid, "", "Dokument gespeichert");
                    }
                    db.Dok_in_Bearbeitung(2, file.dokumentid, AppParams.CurrentMitarbeiter);
                }
                catch (Exception ex)
                {
                    Logging.Logging.Error("Processwatch: " + ex.Message, "OnDoc", file.dokumentid);
                }
            }
        }

        private static bool InUse(string filename)
        {
            if (File.Exists(Path.Combine(Path.GetDirectoryName(filename), "~$" + Path.GetFileName(filename))))
                return true;
            try
            {
                using (new FileStream(filename, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                    return false;
            }
            catch (IOException)
            {
                return File.Exists(filename);
            }
        }
    }
}
