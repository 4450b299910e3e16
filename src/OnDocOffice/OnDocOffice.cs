using System.Diagnostics;
using Word = Microsoft.Office.Interop.Word;

namespace OnDocOffice
{
    /// <summary>
    /// Opens a document's file in Word for editing; the process watch stores it back.
    /// </summary>
    public class clsWordEdit
    {
        private readonly string filename;

        public clsWordEdit(string connectionstring, string filename, string dokid, string resturi, string apikey)
        {
            this.filename = filename;
        }

        /// <summary>
        /// Without the runtime Word starts without its add-ins (/a).
        /// </summary>
        public void Edit_Document(bool useruntime)
        {
            Process.Start("winword.exe", (useruntime ? "" : "/a ") + "\"" + filename + "\"");
        }

        /// <summary>
        /// Takes the signatures out of the file again, leaving the signers' names.
        /// </summary>
        public void test_remove_signature()
        {
            var word = new Word.Application();
            Word.Document doc = word.Documents.Open(filename);
            foreach (string name in new[] { "Unterschrift_Links", "Unterschrift_Rechts" })
            {
                if (doc.Bookmarks.Exists(name) && doc.Bookmarks[name].Range.Text.StartsWith("gez. "))
                    doc.Bookmarks[name].Range.Text = doc.Bookmarks[name].Range.Text.Substring(5);
            }
            doc.Save();
            doc.Close();
            word.Quit();
        }
    }

    /// <summary>
    /// Opens a document's file in Excel for editing; the process watch stores it back.
    /// </summary>
    public class clsExcelEdit
    {
        private readonly string filename;

        public clsExcelEdit(string connectionstring, string filename, string dokid)
        {
            this.filename = filename;
        }

        /// <summary>
        /// Without macros Excel starts in safe mode (/s).
        /// </summary>
        public void Edit_Document(bool runmacros)
        {
            Process.Start("excel.exe", (runmacros ? "" : "/s ") + "\"" + filename + "\"");
        }
    }
}
