/*
 * Static fields are filled in textual order on the first use of AppParams, and the static
 * constructor then runs. Session fields start empty and are set by other code at run time.
 */
using System;
using System.Configuration;
using System.IO;

namespace OnDoc.Klassen
{
    /// <summary>
    /// Settings of the running program, read once from App.config, and the state of the session
    /// (current employee, admin rights, open mailing line).
    /// </summary>
    public static class AppParams
    {
        /// <summary>
        /// A missing "OnDoc" connection string fails type initialization here.
        /// </summary>
        public static string connectionstring = ConfigurationManager.ConnectionStrings["OnDoc"].ConnectionString;
        public static string tempdir = Setting("tempdir");
        public static string RESTURI = Setting("RESTURI");
        public static string apikey = Setting("apikey");
        public static string UseAPI = Setting("UseAPI");
        /// <summary>
        /// Setting returns "" for a missing key. Convert.ToInt32 and Convert.ToBoolean throw on
        /// that, so these keys must be present.
        /// </summary>
        public static int OfficeSpleep1 = Convert.ToInt32(Setting("OfficeSpleep1"));
        public static string wordprintmacro = Setting("wordprintmacro");
        public static bool showlogin = Convert.ToBoolean(Setting("showlogin"));
        public static bool Office_Fill_DocIO = Convert.ToBoolean(Setting("Office_Fill_DocIO"));

        public static int CurrentMitarbeiter = 0;
        public static string currenttgnummer = "";
        public static bool isSysadmin = false;
        public static bool versandstrassewindows_open = false;
        public static bool StartApp = false;

        static AppParams()
        {
            // tempdir is already set because field initializers run first. An existing folder is
            // left as it is.
            Directory.CreateDirectory(tempdir);
        }

        private static string Setting(string key)
        {
            return ConfigurationManager.AppSettings[key] ?? "";
        }
    }
}
