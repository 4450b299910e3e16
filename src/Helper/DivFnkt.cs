using System;
using System.IO;

namespace Helper
{
    public static class DivFnkt
    {
        public static bool IsNumeric(string value)
        {
            return long.TryParse(value, out _);
        }
    }

    public class clsFileHelper
    {
        /// <summary>
        /// Writes the base64 document into tempdir under its document name (or its id and
        /// extension when it has none) and returns the file's path.
        /// </summary>
        public string save_temp_file(string base64, string dokumentid, string tempdir, string extension, string dokumentname)
        {
            string filename = tempdir + (string.IsNullOrEmpty(dokumentname) ? dokumentid + "." + extension : dokumentname);
            File.WriteAllBytes(filename, Convert.FromBase64String(base64));
            return filename;
        }
    }
}
