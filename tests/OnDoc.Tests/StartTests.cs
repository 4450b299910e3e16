/*
 * Checks what the document list shows at start: the rights, documents, selection, profiles and
 * views for employee 1, the approval counter, and a list opened through a link that shows a single
 * document. xUnit builds a new instance for each test and calls Dispose after it, so every list
 * opened in a test is closed again.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Database;
using OnDoc.Klassen;
using Xunit;

namespace OnDoc.Tests
{
    public class StartTests : IDisposable
    {
        public void Dispose()
        {
            Liste.Schliessen();
        }

        [Fact]
        public void ListOpensForTheEmployeeAndOnALinkedDocument()
        {
            var liste = Liste.Start(1);
            Assert.True(AppParams.isSysadmin);
            Assert.Contains("OD00000001", Liste.Dokumente(liste));
            Assert.DoesNotContain("OD00000008", Liste.Dokumente(liste));
            Liste.Waehle(liste, "OD00000002", "OD00000003");
            // With two documents chosen, the first one chosen becomes the selected document while
            // the grid keeps both selected.
            Assert.Equal("OD00000002", liste.selected_dokumentid);
            Assert.Equal(2, Liste.Grid(liste).View.GetSelectedRecords().Count);
            var profile = Ui.Get<RibbonComboBox>(liste, "RibbonCBProfil");
            Assert.Equal("Standard", profile.SelectedItem.Text);
            Assert.Contains(profile.DropDownItems, p => p.Text == "Privatkunden");
            Assert.Equal(new[] { "Dokumentpaket", "Standard", "Vorschau rechts" }, Ui.Get<RibbonComboBox>(liste, "ribbonCBAnsicht").DropDownItems.Take(3).Select(a => a.Text));

            // The approval counter follows the open checks at each tick of the timer.
            var zaehler = Ui.Get<RibbonLabel>(liste, "ribbonLabelToApprove");
            Ui.Invoke(liste, "timer1_Tick");
            // An empty counter is read as 0 open checks.
            int offen = zaehler.Text == "" ? 0 : int.Parse(zaehler.Text);
            var db = new DB(AppParams.connectionstring);
            string kopie = db.copydoc("OD00000001", 1);
            // A copied document with an active approval for employee 1 must raise the counter by
            // one at the next tick.
            db.Exec_SQL("insert into dokument_bewilligung (dokumentid, mitarbeiter_bewilligung, bewilligungstyp, aktiv) values ('" + kopie + "', 1, 2, 1)");
            Ui.Invoke(liste, "timer1_Tick");
            // The copy is deactivated after the tick but before the assert, and the label already
            // holds the value set by that tick.
            db.Exec_SQL("update dokument set aktiv=0 where dokumentid='" + kopie + "'");
            Assert.Equal((offen + 1).ToString(), zaehler.Text);

            // Starting with a showdoc link limits the list to that one document.
            var link = Liste.Start(2, "ondoc::?funktion=showdoc&id=OD00000004");
            Assert.False(AppParams.isSysadmin);
            Assert.Equal(new[] { "OD00000004" }, Liste.Dokumente(link).ToArray());
        }
    }
}
