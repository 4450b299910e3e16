using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BroadcastListener.Classes;
using BroadcastListener.Interfaces;
using Database;
using OnDoc.DocMgmt;
using OnDoc.Klassen;
using OnDoc.UIControls;
using OnDoc.windows;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.Windows.Forms.PdfViewer;
using Xunit;

namespace OnDoc.Tests
{
    public class DocViewTests
    {
        private class Hoerer : IMessageListener1
        {
            public readonly List<string> gehoert = new List<string>();

            public void OnListen(string message, SenderInfo sender)
            {
                gehoert.Add(sender.SenderName + "/" + sender.Function);
            }
        }

        /// <summary>Shows the control in a window; disposing it closes the window.</summary>
        private static Form Zeige(Control control)
        {
            AppParams.CurrentMitarbeiter = 1;
            var host = new Form { Width = 1000, Height = 700 };
            host.Controls.Add(control);
            host.Show();
            Ui.Pump();
            return host;
        }

        private static PdfViewerControl Viewer(DocPreview preview)
        {
            return Ui.Get<PdfViewerControl>(preview, "pdfViewerControl1");
        }

        private static DataTable Tabelle(object owner, string grid)
        {
            return (DataTable)Ui.Get<SfDataGrid>(owner, grid).DataSource;
        }

        [Fact]
        public void PreviewWindowFollowsTheListAndAnnouncesItsClosing()
        {
            AppParams.CurrentMitarbeiter = 1;
            var vorschau = new frmDocPreview();
            vorschau.Show();
            Ui.Pump();
            Factory.Broadcaster().Broadcast("OD00000001", new SenderInfo("Doklist", "UpdateView"));
            Assert.True(Viewer(vorschau.docPreview1).IsDocumentLoaded);
            Assert.Equal("OD00000001", Viewer(vorschau.docPreview1).DocumentCaption);
            Assert.False(Ui.Get<ToolStrip>(vorschau.docPreview1, "toolStrip1").Visible);

            var liste = new Hoerer();
            Factory.Broadcaster().AddListener(liste);
            Factory.Broadcaster().Broadcast("", new SenderInfo("Doklist", "Close"));
            Factory.Broadcaster().RemoveListener(liste);
            Assert.True(vorschau.IsDisposed);
            Assert.Contains("PreviewWindow/WindowClosed", liste.gehoert);
        }

        [Fact]
        public void DocumentValuesShowActiveApprovalsAndTheNotesNewestFirst()
        {
            new DB(AppParams.connectionstring).Exec_SQL("insert into dokument_bewilligung (dokumentid, mitarbeiter_bewilligung, abgelehnt, bewilligungstyp, mutiert_am, aktiv, betreff, notizgrund) "
                + "values ('OD00000002', 3, 1, 2, '2026-01-05', 0, 'Betrag', 'Zu hoch'), ('OD00000002', 3, 1, 2, '2026-02-05', 0, 'Adresse', 'Falsch')");
            var werte = new Dokwerte();
            using (Zeige(werte))
            {
                werte.Update_Werte("OD00000004");
                Assert.Contains(Tabelle(werte, "sfDataGrid1").Rows.Cast<DataRow>(), r => r[1].ToString() == "Kreditbestätigung");
                Assert.NotEmpty(Tabelle(werte, "sfdatagridpruefung").Rows);
                Assert.Equal(3, Ui.Get<SfDataGrid>(werte, "sfdatagridpruefung").Columns.Count(c => c.Visible));
                Assert.Equal(150, Ui.Get<GroupBox>(werte, "grppruefung").Height);

                werte.Update_Werte("OD00000002");
                Assert.Equal(0, Ui.Get<GroupBox>(werte, "grppruefung").Height);
                Ui.Invoke(werte, "notizHistoryToolStripMenuItem_Click");
                var notizen = Application.OpenForms.OfType<ApprovalNotes>().Last();
                DataTable zeilen = Tabelle(notizen, "sfDataGrid1");
                Assert.Equal(new[] { "Adresse", "Betrag" }, zeilen.Rows.Cast<DataRow>().Select(r => r["Betreff"].ToString()));
                Assert.Equal("Test Claudia", zeilen.Rows[0]["Mitarbeiter"]);
                Assert.Equal("Falsch", zeilen.Rows[0]["Grund"]);
                notizen.Close();
            }
        }

        [Fact]
        public void DocumentTypeDetailsListPropertiesAndPreviewTheTemplate()
        {
            var detail = new DokTypDetail { dokumenttypnr = 1 };
            using (Zeige(detail))
            {
                detail.Refresh_Details();
                Dictionary<string, string> werte = Tabelle(detail, "sfDataGrid1").Rows.Cast<DataRow>().ToDictionary(r => r[0].ToString(), r => r[1].ToString());
                Assert.Equal("Brief an Kunde", werte["Bezeichnung"]);
                Assert.Equal("Nein", werte["Vertrag"]);
                Assert.Equal("Ja", werte["Versandstrassemoeglich"]);
                Assert.False(werte.ContainsKey("Image"));
                PdfViewerControl viewer = Viewer(Ui.Get<DocPreview>(detail, "docPreview1"));
                Assert.True(viewer.IsDocumentLoaded);
                Assert.Equal("Dokumenttyp: 1", viewer.DocumentCaption);

                string log = Environment.GetEnvironmentVariable("ONDOC_OFFICE_LOG");
                int vorher = File.Exists(log) ? File.ReadAllLines(log).Length : 0;
                detail.opensource();
                for (int i = 0; i < 50 && (!File.Exists(log) || File.ReadAllLines(log).Length == vorher); i++)
                    Thread.Sleep(100);
                Assert.Matches("winword.exe /n .*\\.docx", File.ReadLines(log).Last());

                detail.dokumentpaket = true;
                detail.Refresh_Details();
                Assert.Equal("Kontoeröffnung", Tabelle(detail, "sfDataGrid1").Rows[1][1]);
                Assert.Equal(new[] { "Brief an Kunde", "Kalkulation" }, Tabelle(detail, "sfDataGrid2").Rows.Cast<DataRow>().Select(r => r["DokTyp"].ToString()));
            }
        }
    }
}
