/*
 * Prints the lowest-numbered Word template as a test page: it is saved through VBFileManagement
 * into tempdir as Testdruck with its extension and printed by OnDocOffice.PrintInWord.
 */
using Database;
using OnDoc.Klassen;

namespace DOCGEN
{
    /// <summary>
    /// Test print: the first Word template printed through Word.
    /// </summary>
    public class print
    {
        public void printWord()
        {
            var db = new DB(AppParams.connectionstring);
            db.Get_Tabledata("select top 1 office_vorlagenr, extension from office_vorlage where apptype='WORD' order by office_vorlagenr");
            string filename = AppParams.tempdir + "Testdruck." + db.dsdaten.Tables[0].Rows[0][1];
            new VBFileManagement.VBFileManagement().Get_From_DB(System.Convert.ToInt32(db.dsdaten.Tables[0].Rows[0][0]), filename, AppParams.connectionstring, false);
            // A non-empty return text is an error; it is logged, not thrown.
            string fehler = new OfficePrinter.OnDocOffice().PrintInWord(filename, AppParams.wordprintmacro, AppParams.OfficeSpleep1);
            if (fehler != "")
                Logging.Logging.Error("Testdruck: " + fehler, "DOCGEN", "");
        }
    }
}
