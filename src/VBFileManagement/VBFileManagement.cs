/*
 * Loads one template from the database as Base64 text, decodes it into the given file, overwriting
 * any existing one, and can then mark the file read-only.
 */
using System;
using System.IO;
using Database;

namespace VBFileManagement
{
    public class VBFileManagement
    {
        /// <summary>
        /// Writes the Office template from the database into the file, read-only when asked.
        /// </summary>
        public void Get_From_DB(int vorlagenr, string filename, string connectionstring, bool schreibgeschuetzt)
        {
            var db = new DB(connectionstring);
            db.add_parameter("@vorlagenr", vorlagenr.ToString());
            db.Get_Tabledata("select dbo.BinaryToBase64(vorlage) from office_vorlage where office_vorlagenr=@vorlagenr");
            // Reads the first column of the first row; if no template matches, Rows[0] throws
            // before any file is written.
            File.WriteAllBytes(filename, Convert.FromBase64String(db.dsdaten.Tables[0].Rows[0][0].ToString()));
            if (schreibgeschuetzt)
                File.SetAttributes(filename, FileAttributes.ReadOnly);
        }
    }
}
