using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Database;
using DOCGEN;
using Model;
using OnDoc.DocMgmt;
using OnDoc.Klassen;
using Syncfusion.WinForms.DataGrid;
using Xunit;

namespace OnDoc.Tests
{
    public class DokumenterstellungTests
    {
        private static string[] Office()
        {
            string log = Environment.GetEnvironmentVariable("ONDOC_OFFICE_LOG");
            return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
        }

        /// <summary>Opens the creation form for Beispiel GmbH and a letter, checks the radio button and clicks create.</summary>
        private static Dokumenterstellung Erstellen(string radio, string bezeichnung)
        {
            AppParams.CurrentMitarbeiter = 1;
            var form = new Dokumenterstellung(1000300, 1, 1);
            form.Show();
            Ui.Get<TextBox>(form, "txtbezeichnung").Text = bezeichnung;
            Ui.Get<RadioButton>(form, radio).Checked = true;
            Ui.Invoke(form, "sfButton2_Click");
            return form;
        }

        [Fact]
        public void CreatedLetterHoldsThePartnersDataAndOpensInWord()
        {
            Dokumenterstellung form = Erstellen("rbDokumentbearbeiten", "Begrüssung Neukunde");
            Assert.Equal(6, form.DocFunction);
            Assert.Equal(AppParams.tempdir + form.dokumentid + ".docx", form.filename);
            for (int i = 0; i < 50 && !Office().Any(l => l.Contains(form.filename)); i++)
                Thread.Sleep(100);
            Assert.Contains("winword.exe " + form.filename, Office());

            var db = new DB(AppParams.connectionstring);
            db.Get_Tabledata("select nrpar00, bezeichnung, ersteller from dokument where dokumentid='" + form.dokumentid + "'");
            Assert.Equal(new object[] { 1000300, "Begrüssung Neukunde", 1 }, db.dsdaten.Tables[0].Rows[0].ItemArray);
            clsdok dok = new DocGet(AppParams.connectionstring).GetDoc(form.dokumentid);
            Assert.Equal("Beispiel GmbH", DocumentServicesTests.Bookmark(dok.dokument, "Partner_Name"));
            Assert.Equal("Bahnhofplatz 3", DocumentServicesTests.Bookmark(dok.dokument, "Partner_Strasse"));
            Assert.Equal("Begrüssung Neukunde", DocumentServicesTests.Bookmark(dok.dokument, "Bezeichnung"));
            Assert.Equal("Beat Beispiel", DocumentServicesTests.Bookmark(dok.dokument, "Unterschrift_Rechts"));
        }

        [Fact]
        public void RadioButtonsTellTheCallerWhatFollows()
        {
            var get = new DocGet(AppParams.connectionstring);
            foreach (var fall in new[] { Tuple.Create("rbEditlater", 5, "docx"), Tuple.Create("rbasPDFarchivieren", 4, "pdf"), Tuple.Create("rbasPDF", 3, "pdf") })
            {
                Dokumenterstellung form = Erstellen(fall.Item1, fall.Item1);
                Assert.Equal(fall.Item2, form.DocFunction);
                Assert.Equal(AppParams.tempdir + form.dokumentid + "." + fall.Item3, form.filename);
                Assert.Equal(fall.Item3, get.GetDoc(form.dokumentid).extension);
            }

            // Created without being shown (as the list does non-interactively): nothing opens.
            int vorher = Office().Length;
            AppParams.CurrentMitarbeiter = 1;
            var still = new Dokumenterstellung(1000300, 1, 1);
            still.Show();
            still.Visible = false;
            still.Dokument_Erstellen(showdocument: false);
            still.Dispose();
            Assert.Equal(3, still.DocFunction);
            Assert.Equal("docx", get.GetDoc(still.dokumentid).extension);
            Thread.Sleep(500);
            Assert.Equal(vorher, Office().Length);

            // For an existing document the buttons choose the follow-up; "als PDF speichern" stores it as PDF.
            foreach (var fall in new[] { Tuple.Create("rbDokumentbearbeiten", 1), Tuple.Create("rbasPDFarchivieren", 4), Tuple.Create("rbEditlater", 0), Tuple.Create("rbasPDF", 0) })
            {
                var form = new Dokumenterstellung(still.dokumentid);
                form.Show();
                Ui.Get<RadioButton>(form, fall.Item1).Checked = true;
                Ui.Invoke(form, "sfButton2_Click");
                Assert.Equal(fall.Item2, form.DocFunction);
            }
            Assert.Equal("pdf", get.GetDoc(still.dokumentid).extension);
        }

        [Fact]
        public void ExistingDocumentShowsItsValuesAndCancelDoesNothing()
        {
            AppParams.CurrentMitarbeiter = 1;
            var form = new Dokumenterstellung("OD00000001");
            string bezeichnung = null;
            Ui.WhenShown<Dokumenterstellung>(f =>
            {
                bezeichnung = Ui.Get<TextBox>(f, "txtbezeichnung").Text;
                Ui.Invoke(f, "sfButton3_Click");
            });
            form.ShowDialog();
            Assert.Equal("Offerte Zahlungsverkehr", bezeichnung);
            Assert.Equal(0, form.DocFunction);
            Assert.Equal(1000208, form.partnernr);
        }

        [Fact]
        public void DokTypSelectReturnsTheChosenType()
        {
            AppParams.CurrentMitarbeiter = 2;
            var favoriten = new DokTypSelect(true);
            favoriten.Show();
            Assert.Equal(new[] { 1 }, Ui.Get<SfDataGrid>(favoriten, "sfDataGrid1").View.Records.Select(r => Convert.ToInt32(((DataRowView)r.Data)["Nr"])));
            favoriten.Close();

            var auswahl = new DokTypSelect(false) { vorlagentype = 1 };
            string detail = null;
            Ui.WhenShown<DokTypSelect>(f =>
            {
                var grid = Ui.Get<SfDataGrid>(f, "sfDataGrid1");
                grid.SelectedIndex = grid.View.Records.FindIndex(r => ((DataRowView)r.Data)["Nr"].ToString() == "4");
                detail = ((DataTable)Ui.Get<SfDataGrid>(Ui.Get<Control>(f, "dokTypDetail1"), "sfDataGrid1").DataSource).Rows[1][1].ToString();
                Ui.Invoke(f, "btnok_Click");
            });
            Assert.Equal(DialogResult.OK, auswahl.ShowDialog());
            Assert.Equal(4, auswahl.dokumenttypnr);
            Assert.Equal("Vertrag", detail);
        }
    }
}
