using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BroadcastListener.Classes;
using Database;
using OnDoc.DocMgmt;
using OnDoc.Klassen;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace OnDoc.Tests
{
    public class SerienbriefTests
    {
        /// <summary>Chooses a field in the editor as a click on its grid row does.</summary>
        private static void Waehle(SerienbriefBearbeitung editor, int regelnr, string bezeichnung)
        {
            typeof(SerienbriefBearbeitung).GetField("regelnr", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(editor, regelnr);
            typeof(SerienbriefBearbeitung).GetField("regelbez", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(editor, bezeichnung);
        }

        [Fact]
        public void LetterWithTwoRecipientsIsGeneratedAndStored()
        {
            AppParams.CurrentMitarbeiter = 2;
            var form = new frmSerienbrief(3);
            form.Show();
            form.create_new_sb(1);
            var brief = Ui.Get<UIControls.Serienbrief>(form, "serienbrief1");
            int nr = brief.sb.serienbriefnr;
            Ui.Invoke(brief, "ribbonButtonEmpfaenger_Click");
            foreach (string partner in new[] { "1000208", "100000002" })
                Factory.Broadcaster().Broadcast("SBPartnersuche", new SenderInfo("Partnersuche", "SelectedPartner", partner));
            Ui.Invoke(brief, "ribbonButtonVorlage_Click");
            var editor = Application.OpenForms.OfType<SerienbriefBearbeitung>().Last();
            Waehle(editor, 0, "Kurzbezeichnung");
            Ui.Invoke(editor, "platzhalterImDokumentEinfügenToolStripMenuItem_Click");
            Ui.Invoke(editor, "toolStripButton1_Click");
            form.Close();

            form = new frmSerienbrief(3);
            form.Show();
            brief = Ui.Get<UIControls.Serienbrief>(form, "serienbrief1");
            brief.open_sb(nr);
            DataRow platzhalter = brief.sb.dsempfaenger.Tables["UsedFelder"].Select("beginntextmarke='TMSB_0'").Single();
            Assert.Equal("Kurzbezeichnung", platzhalter["Bezeichnung"]);
            Ui.Invoke(brief, "btnGeneriergen_Click");
            form.Close();

            var db = new DB(AppParams.connectionstring);
            db.add_parameter("@nr", nr.ToString());
            db.Get_Tabledata("select partnernr, dokument from edex_sb_serienbrief_dokument where serienbriefnr=@nr order by partnernr");
            Assert.Equal(new[] { 1000208, 100000002 }, db.dsdaten.Tables[0].Rows.Cast<DataRow>().Select(r => (int)r[0]));
            string text = Encoding.GetEncoding(28591).GetString((byte[])db.dsdaten.Tables[0].Rows[1][1]);
            Assert.Contains("Sehr geehrte Frau Beispiel", text);
            Assert.Contains("Beispiel Eva", text);
        }

        [Fact]
        public void PlaceholderGetsTheNextNumber()
        {
            AppParams.CurrentMitarbeiter = 1;
            string datei = AppParams.tempdir + "Platzhalter.docx";
            File.Copy(Ui.Repo("db/files/vorlage_brief.docx"), datei, true);
            var word = new Word.Application();
            Word.Document doc = word.Documents.Open(datei);
            Word.Range bereich = word.Selection.Range;
            bereich.Text = "Kurzbezeichnung";
            doc.Bookmarks.Add("TMSB_0", bereich);
            doc.Save();
            word.Quit();
            var sb = new Model.serienbrief { dokumenttypnr = 1, filename = datei };
            sb.dsempfaenger.Tables.Add().Columns.Add("Partnernr");

            var editor = new SerienbriefBearbeitung(sb);
            editor.Show();
            DataTable used = Ui.Get<DataTable>(editor, "UsedFelder");
            Assert.Equal(new object[] { "3", "Name", "", "Partner_Name", "" }, used.Select("beginntextmarke='Partner_Name'").Single().ItemArray);
            Assert.Equal("Kurzbezeichnung", used.Select("beginntextmarke='TMSB_0'").Single()["Bezeichnung"]);
            Waehle(editor, 3, "Name");
            Ui.Invoke(editor, "platzhalterImDokumentEinfügenToolStripMenuItem_Click");
            editor.unload_document();
            editor.Close();

            doc = new Word.Application().Documents.Open(datei);
            Assert.Equal("Name", doc.Bookmarks["TMSB_1"].Range.Text);
            doc.Close();
        }
    }
}
