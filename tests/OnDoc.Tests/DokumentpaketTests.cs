/*
 * Checks the document-package flow from start to finish. The test notes the highest document id,
 * opens the package window from the list and picks package 1. It checks that package's two
 * templates and the window layout, then answers the partner search with a partner number and
 * generates. Finally it compares the rows inserted after the noted id with the documents the
 * embedded list shows.
 */
using System.Linq;
using System.Windows.Forms;
using Database;
using OnDoc.DocMgmt;
using OnDoc.Klassen;
using OnDoc.UICintrols;
using OnDoc.UIControls;
using Xunit;

namespace OnDoc.Tests
{
    public class DokumentpaketTests
    {
        /// <summary>
        /// The package chosen in the window opened from the list is generated for the partner
        /// chosen in its search; the embedded list shows exactly the new documents.
        /// </summary>
        [Fact]
        public void PackageTemplatesGeneratedForThePartnerAndListed()
        {
            var db = new DB(AppParams.connectionstring);
            // The maximum id is read as text before anything is created, so the later query with
            // dokumentid>@vorher sees only this test's documents. This relies on newer ids
            // comparing higher as strings: OD00000009 < OD00000010.
            db.Get_Tabledata("select max(dokumentid) from dokument");
            string vorher = db.dsdaten.Tables[0].Rows[0][0].ToString();
            var paket = AdminTests.Knopf<Dokumentpaket>(Liste.Start(1), "RibbonButtonCreateNewPaket");
            Ui.Get<Syncfusion.WinForms.ListView.SfComboBox>(paket, "cbboxpaket").SelectedValue = 1;
            var vorlagenliste = Ui.Get<Syncfusion.WinForms.DataGrid.SfDataGrid>(Ui.Get<DokTypDetail>(paket, "dokTypDetail1"), "sfDataGrid2");
            var vorlagen = (System.Data.DataTable)vorlagenliste.DataSource;
            // The template grid's DataTable lists the package's templates in order, so package 1
            // must hold exactly these two type names.
            Assert.Equal(new[] { "Brief an Kunde", "Kalkulation" }, vorlagen.Select().Select(r => r["DokTyp"].ToString()));
            // The window lies on a 1600x1000 screen; the package's templates are all in sight.
            Assert.True(Screen.PrimaryScreen.WorkingArea.Contains(paket.Bounds), paket.Bounds.ToString());
            Assert.Equal(2, vorlagenliste.TableControl.DisplayedRowCount(false));
            // The handler for the partner search is registered before the button that opens the
            // search is invoked, so it is already in place when that window appears.
            Ui.WhenShown<Partnersuche>(f =>
            {
                Ui.Get<TextBox>(f, "txtPartnerNr").Text = "1000300";
                Ui.Invoke(f, "btnsuche_Click");
            });
            Ui.Invoke(Ui.Get<UCAllgemeinDokumentParamExtern>(paket, "ucExtern"), "btnpartnersuche_Click");
            Ui.Invoke(paket, "btnErstellen_Click");
            var liste = Ui.Get<DokList>(paket, "dokList1");
            // The grid's container must span the whole split container, so the embedded list is
            // not cut short inside the package window.
            Assert.Equal(Liste.Grid(liste).Parent.Width, Ui.Get<SplitContainer>(liste, "splitContainer1").Width);
            paket.Close();

            db.add_parameter("@vorher", vorher);
            db.Get_Tabledata("select dokumentid, dokumenttypnr, nrpar00 from dokument where dokumentid>@vorher order by dokumentid");
            // Each new row is rendered as type number and partner number: the two templates yield
            // types 1 and 2, both for the partner typed into the search.
            Assert.Equal(new[] { "1 1000300", "2 1000300" }, db.dsdaten.Tables[0].Select().Select(r => r[1] + " " + r[2]));
            // The ids shown in the list are sorted before comparing, because only the query is
            // ordered by dokumentid.
            Assert.Equal(db.dsdaten.Tables[0].Select().Select(r => r[0].ToString()), Liste.Dokumente(liste).OrderBy(id => id));
        }
    }
}
