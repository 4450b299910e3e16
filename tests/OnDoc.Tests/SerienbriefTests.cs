/*
 * Tests serial letters end to end: choosing a document type from the list, picking recipients in
 * the partner search, editing the Word template with placeholders, generating one document per
 * recipient and dispatching them. It also checks how a new placeholder in an existing template is
 * numbered. Waehle stands in for a click on a field row by setting the editor's private fields.
 * Empfaenger queues the answers for the partner search before clicking the recipient button. The
 * first test keeps two letters and their editors open together to show that each acts only on its
 * own letter, and the second edits a Word file directly through interop.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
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
            // Both fields must be set before the insert handler runs, since reflection takes the
            // place of the grid click that would fill them; if a field is renamed, GetField
            // returns null and the SetValue call throws.
            typeof(SerienbriefBearbeitung).GetField("regelnr", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(editor, regelnr);
            typeof(SerienbriefBearbeitung).GetField("regelbez", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(editor, bezeichnung);
        }

        /// <summary>
        /// Chooses recipients in the letter's partner search: each but the last by a double click,
        /// the last by "Auswählen und schliessen"; without partners the search is cancelled.
        /// </summary>
        private static void Empfaenger(UIControls.Serienbrief brief, params string[] partner)
        {
            // The handler is registered before the button click that opens the search, so the
            // answers are already waiting when the search appears.
            Ui.WhenShown<UIControls.Partnersuche>(suche =>
            {
                for (int i = 0; i < partner.Length; i++)
                {
                    Ui.Get<TextBox>(suche, "txtPartnerNr").Text = partner[i];
                    Ui.Invoke(suche, "btnsuche_Click");
                    // With three partners the first two are taken by double click, and the search
                    // must stay open for the next one; the third is taken by the choose button.
                    // With one partner, only the choose button is used.
                    Ui.Invoke(suche, i < partner.Length - 1 ? "TableControl_DoubleClick" : "btnauswaehlen_Click");
                }
                if (partner.Length == 0)
                    Ui.Invoke(suche, "btnabbrechen_Click");
            });
            Ui.Klick(Ui.Get<RibbonButton>(brief, "ribbonButtonEmpfaenger"));
        }

        [Fact]
        public void LetterFromTheListIsGeneratedAndDispatched()
        {
            var liste = Liste.Start(2);
            // Counting the open letter windows first shows that the cancelled type choice adds
            // none.
            int offen = Application.OpenForms.OfType<frmSerienbrief>().Count();
            Ui.WhenShown<DokTypSelect>(f => f.DialogResult = DialogResult.Cancel);
            Ui.Klick(Ui.Get<RibbonButton>(liste, "RibbonButtonCreateNewSerienbrief"));
            Assert.Equal(offen, Application.OpenForms.OfType<frmSerienbrief>().Count());
            string[] typen = null;
            // The offered types are read before OK, so the assert below checks the list as it was
            // shown: a single type.
            Ui.WhenShown<DokTypSelect>(f =>
            {
                typen = Ui.Get<Syncfusion.WinForms.DataGrid.SfDataGrid>(f, "sfDataGrid1").View.Records.Select(r => ((DataRowView)r.Data)["Bezeichnung"].ToString()).ToArray();
                Ui.Invoke(f, "btnok_Click");
            });
            Ui.Klick(Ui.Get<RibbonButton>(liste, "RibbonButtonCreateNewSerienbrief"));
            Assert.Equal(new[] { "Brief an Kunde" }, typen);
            // The newest letter window holds the letter control, and its model takes the chosen
            // type, number 1.
            var erster = Ui.Get<UIControls.Serienbrief>(Application.OpenForms.OfType<frmSerienbrief>().Last(), "serienbrief1");
            Assert.Equal(1, erster.sb.dokumenttypnr);
            // Without partners the search is cancelled, so the first letter has no recipients for
            // its preview.
            Empfaenger(erster);
            Ui.Invoke(erster, "vorschauToolStripMenuItem_Click");

            // Recipients chosen in a second letter's search are added once, to that letter only.
            Ui.WhenShown<DokTypSelect>(f => Ui.Invoke(f, "btnok_Click"));
            Ui.Klick(Ui.Get<RibbonButton>(liste, "RibbonButtonCreateNewSerienbrief"));
            var form = Application.OpenForms.OfType<frmSerienbrief>().Last();
            var brief = Ui.Get<UIControls.Serienbrief>(form, "serienbrief1");
            // The letter's number is kept for the database queries after generation.
            int nr = brief.sb.serienbriefnr;
            Empfaenger(brief, "1000208", "100000002");
            // The first letter's recipient table stays empty although the second letter's search
            // added two partners.
            Assert.Empty(erster.sb.dsempfaenger.Tables[0].Rows);
            // Each letter's editor is open; a preview or a save in one acts on its own letter only.
            Ui.Klick(Ui.Get<RibbonButton>(erster, "ribbonButtonVorlage"));
            // Each Vorlage click opens a new editor as the last open form, so andere belongs to
            // the first letter and editor to the second.
            var andere = Application.OpenForms.OfType<SerienbriefBearbeitung>().Last();
            Ui.Klick(Ui.Get<RibbonButton>(brief, "ribbonButtonVorlage"));
            var editor = Application.OpenForms.OfType<SerienbriefBearbeitung>().Last();
            string vorlage = brief.sb.VorlageBase64;
            // Field 3 is inserted and previewed in the first letter's editor, and the second
            // letter's template must stay as it was.
            Waehle(andere, 3, "Name");
            Ui.Invoke(andere, "platzhalterImDokumentEinfügenToolStripMenuItem_Click");
            Ui.Invoke(andere, "toolStripButtonVorschau_Click");
            Assert.Equal(vorlage, brief.sb.VorlageBase64);
            vorlage = erster.sb.VorlageBase64;
            // Two fields are inserted and saved in the second letter's editor, and the first
            // letter's template, read just before, must not change.
            Waehle(editor, 0, "Kurzbezeichnung");
            Ui.Invoke(editor, "platzhalterImDokumentEinfügenToolStripMenuItem_Click");
            Waehle(editor, 5, "PLZ und Ort");
            Ui.Invoke(editor, "platzhalterImDokumentEinfügenToolStripMenuItem_Click");
            Ui.Invoke(editor, "toolStripButtonSpeichern_Click");
            Assert.Equal(vorlage, erster.sb.VorlageBase64);
            Ui.Invoke(andere, "platzhalterImDokumentEinfügenToolStripMenuItem_Click");
            andere.Close();
            // Generating fills the print stack with one node per recipient, here two.
            Ui.Get<Button>(brief, "btnGeneriergen").PerformClick();
            Assert.Equal(2, Ui.Get<Syncfusion.Windows.Forms.Tools.TreeViewAdv>(brief, "treeviewDruckstapel").Nodes.Count);

            var db = new DB(AppParams.connectionstring);
            // The number is bound once as a parameter and reused by the later queries on the same
            // DB object.
            db.add_parameter("@nr", nr.ToString());
            db.Get_Tabledata("select daten from edex_sb_serienbrief where serienbriefnr=@nr");
            // The stored letter data names the first placeholder bookmark, TMSB_0.
            Assert.Contains("TMSB_0", db.dsdaten.Tables[0].Rows[0][0].ToString());
            db.Get_Tabledata("select partnernr, dokument, dokumentid from edex_sb_serienbrief_dokument where serienbriefnr=@nr order by partnernr");
            // The rows come in partner order, so row 0 belongs to the first partner and row 1 to
            // the second.
            DataRow[] briefe = db.dsdaten.Tables[0].Select();
            Assert.Equal(new[] { 1000208, 100000002 }, briefe.Select(r => (int)r[0]));
            Assert.True(File.Exists(AppParams.tempdir + briefe[0][2] + ".pdf"));
            // The second document's bytes are read as text so the merged salutation, name and
            // place can be searched for directly.
            string text = Encoding.GetEncoding(28591).GetString((byte[])briefe[1][1]);
            Assert.Contains("Sehr geehrte Frau Beispiel", text);
            Assert.Contains("Beispiel Eva", text);
            // Splitting on the postal line gives one piece more than the number of matches; for
            // example, two matches give three pieces, so the line must occur exactly twice.
            Assert.Equal(2, text.Split(new[] { "3011 Bern" }, StringSplitOptions.None).Length - 1);

            // In the dispatch window the confirmation titled Versandstrasse is answered with OK
            // before sending, and the window is closed afterwards.
            Ui.WhenShown<Versandstrasse.Versandstrasse>(v =>
            {
                Ui.Answer(DialogResult.OK, "Versandstrasse");
                Ui.Invoke(v, "btnVersenden_Click");
                v.Close();
            });
            Ui.Klick(Ui.Get<RibbonButton>(brief, "ribbonButtonVersandstrasse"));
            // After dispatch both recipients carry status 2.
            Assert.Equal(new object[] { 2, 2 }, brief.sb.dsempfaenger.Tables[0].Select().Select(r => r["Status"]));
            db.Get_Tabledata("select c.partnernr, d.dokumentid from versandcouvert c inner join versandcouvert_dokument d on d.couvertnr=c.couvertnr where c.serienbriefnr=@nr order by c.partnernr");
            // Each couvert pairs the same partner and document as the generated rows; both sides
            // are compared as partner-and-document strings in partner order.
            Assert.Equal(briefe.Select(r => r[0] + " " + r[2]), db.dsdaten.Tables[0].Select().Select(r => r[0] + " " + r[1]));

            // A further recipient is added after dispatch. Its dispatch attempt raises one message
            // titled Serienbrief, which is answered with OK and read back after the forms are
            // closed.
            Empfaenger(brief, "1000300");
            var meldung = Ui.Answer(DialogResult.OK, "Serienbrief");
            Ui.Klick(Ui.Get<RibbonButton>(brief, "ribbonButtonVersandstrasse"));
            Ui.Klick(Ui.Get<RibbonButton>(brief, "ribbonButtonVorlage"));
            form.Close();
            ((Form)erster.TopLevelControl).Close();
            // Exactly one message was raised, and it mentions Banklagernd.
            Assert.Contains("Banklagernd", meldung.Single());
            // Closing both letter windows leaves no template editor open, including the one opened
            // again above.
            Assert.Empty(Application.OpenForms.OfType<SerienbriefBearbeitung>());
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
