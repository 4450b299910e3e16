using System;
using System.IO;
using OnDoc.Klassen;

namespace Logging
{
    /// <summary>
    /// Technical log of the client, one line per entry in OnDoc.log in the temp folder.
    /// </summary>
    public static class Logging
    {
        public static void Debug(string message, string source, string id)
        {
            Write("DEBUG", message, source, id);
        }

        public static void Error(string message, string source, string id)
        {
            Write("ERROR", message, source, id);
        }

        private static void Write(string level, string message, string source, string id)
        {
            try
            {
                File.AppendAllText(AppParams.tempdir + "OnDoc.log", DateTime.Now.ToString("s") + " " + level + " [" + source + "] " + id + " " + message + Environment.NewLine);
            }
            catch
            {
                // The log must never stop the work it describes.
            }
        }
    }

    /// <summary>
    /// The history of a document: who did what and when, kept in the table OnDoc_DocLog.
    /// </summary>
    public static class DocLog
    {
        public static void Info(string message, string source, string dokumentid, string partnernr, string aktion)
        {
            try
            {
                using (var db = new Database.DB(AppParams.connectionstring))
                {
                    db.add_parameter("@mitarbeiternr", AppParams.CurrentMitarbeiter.ToString());
                    db.add_parameter("@dokumentid", dokumentid ?? "");
                    db.add_parameter("@partnernr", partnernr ?? "");
                    db.add_parameter("@aktion", aktion ?? "");
                    db.add_parameter("@meldung", message ?? "");
                    db.add_parameter("@quelle", source ?? "");
                    db.Exec_SQL("insert into OnDoc_DocLog (datum, mitarbeiternr, dokumentid, partnernr, aktion, meldung, quelle) values (getdate(), @mitarbeiternr, @dokumentid, @partnernr, @aktion, @meldung, @quelle)");
                }
            }
            catch (Exception ex)
            {
                Logging.Error("DocLog: " + ex.Message, source, dokumentid);
            }
        }
    }
}
