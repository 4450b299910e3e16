/*
 * Checks that Dokumenterstellung reports the next step to its caller through DocFunction, and that
 * creating a document from a hidden form opens no Office program. Office() returns the lines of
 * the file named by ONDOC_OFFICE_LOG, or an empty array if that file does not exist yet. A second
 * test opens an existing document, reads its values and cancels, and checks that a partner's own
 * customer advisor is selected first.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DOCGEN;
using OnDoc.DocMgmt;
using OnDoc.Klassen;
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

        [Fact]
        public void RadioButtonsTellTheCallerWhatFollows()
        {
            var get = new DocGet(AppParams.connectionstring);
            // Created without being shown (as the list does non-interactively): nothing opens.
            int vorher = Office().Length;
            AppParams.CurrentMitarbeiter = 1;
            var still = new Dokumenterstellung(1000300, 1, 1);
            still.Show();
            // The form is shown and then hidden, so Dokument_Erstellen runs with the form loaded
            // but not visible.
            still.Visible = false;
            still.Dokument_Erstellen(showdocument: false);
            still.Dispose();
            // DocFunction is still readable after Dispose; silent creation reports 3.
            Assert.Equal(3, still.DocFunction);
            Assert.Equal("docx", get.GetDoc(still.dokumentid).extension);
            // Waits 500 ms so that any late Office start would already be in the log before the
            // line count is compared.
            Thread.Sleep(500);
            Assert.Equal(vorher, Office().Length);

            // For an existing document the buttons choose the follow-up; "als PDF speichern" stores it as PDF.
            foreach (var fall in new[] { Tuple.Create("rbDokumentbearbeiten", 1), Tuple.Create("rbasPDFarchivieren", 4), Tuple.Create("rbEditlater", 0), Tuple.Create("rbasPDF", 0) })
            {
                var form = new Dokumenterstellung(still.dokumentid);
                form.Show();
                Ui.Get<RadioButton>(form, fall.Item1).Checked = true;
                Ui.Invoke(form, "btnErstellen_Click");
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
            // ShowDialog blocks, so the values are read inside the callback; cancelling leaves
            // DocFunction at 0.
            Ui.WhenShown<Dokumenterstellung>(f =>
            {
                bezeichnung = Ui.Get<TextBox>(f, "txtbezeichnung").Text;
                Ui.Invoke(f, "btnAbbrechen_Click");
            });
            form.ShowDialog();
            Assert.Equal("Offerte Zahlungsverkehr", bezeichnung);
            Assert.Equal(0, form.DocFunction);
            Assert.Equal(1000208, form.partnernr);

            // The partner's own customer advisor comes first.
            var alt = new Dokumenterstellung(100000003, 1, 1);
            alt.Show();
            // For partner 100000003 the advisor combo box must preselect value 2.
            Assert.Equal(2, Convert.ToInt32(Ui.Get<Syncfusion.WinForms.ListView.SfComboBox>(alt, "cbboxzustaendigkube").SelectedValue));
            alt.Close();
        }
    }
}
