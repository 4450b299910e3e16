/*
 * Shows DokTypDetail for document type 1 in a host window and checks its property grid, the PDF
 * preview of its template, opening the source file in Word and the view of a document package.
 * Zeige sets the current employee, hosts the control, shows it and pumps messages so that loading
 * completes. The using block disposes the host, which closes the window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using OnDoc.Klassen;
using OnDoc.UIControls;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.Windows.Forms.PdfViewer;
using Xunit;

namespace OnDoc.Tests
{
    public class DocViewTests
    {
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
        public void DocumentTypeDetailsListPropertiesAndPreviewTheTemplate()
        {
            var detail = new DokTypDetail { dokumenttypnr = 1 };
            using (Zeige(detail))
            {
                detail.Refresh_Details();
                // Turns the two-column property table into a name/value map; ToDictionary throws
                // if a property name appears twice.
                Dictionary<string, string> werte = Tabelle(detail, "sfDataGrid1").Rows.Cast<DataRow>().ToDictionary(r => r[0].ToString(), r => r[1].ToString());
                Assert.Equal("Brief an Kunde", werte["Bezeichnung"]);
                Assert.Equal("Nein", werte["Vertrag"]);
                Assert.Equal("Ja", werte["Versandstrassemoeglich"]);
                // The Image column is not listed among the properties.
                Assert.False(werte.ContainsKey("Image"));
                PdfViewerControl viewer = Viewer(Ui.Get<DocPreview>(detail, "docPreview1"));
                Assert.True(viewer.IsDocumentLoaded);
                Assert.Equal("Dokumenttyp: 1", viewer.DocumentCaption);

                string log = Environment.GetEnvironmentVariable("ONDOC_OFFICE_LOG");
                int vorher = File.Exists(log) ? File.ReadAllLines(log).Length : 0;
                // opensource starts Word asynchronously, so the loop waits up to 5 seconds for a
                // new log line; the last line must open a .docx with /n.
                detail.opensource();
                for (int i = 0; i < 50 && (!File.Exists(log) || File.ReadAllLines(log).Length == vorher); i++)
                    Thread.Sleep(100);
                Assert.Matches("winword.exe /n .*\\.docx", File.ReadLines(log).Last());

                // With dokumentpaket set, row 1 of the first grid shows the package name and
                // sfDataGrid2 lists the contained document types in order.
                detail.dokumentpaket = true;
                detail.Refresh_Details();
                Assert.Equal("Kontoeröffnung", Tabelle(detail, "sfDataGrid1").Rows[1][1]);
                Assert.Equal(new[] { "Brief an Kunde", "Kalkulation" }, Tabelle(detail, "sfDataGrid2").Rows.Cast<DataRow>().Select(r => r["DokTyp"].ToString()));
            }
        }
    }
}
