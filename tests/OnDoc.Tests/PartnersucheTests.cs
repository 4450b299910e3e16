/*
 * Drives the partner search form through its event handlers and checks the hits it lists and the
 * partner number it returns. Offen opens a form, Treffer reads the grid's shown rows, and
 * AlleBestaetigen answers message boxes raised while an action runs. The first test walks from a
 * short-name search to a person and on to that person's customers. The second compares how a
 * closed account is handled by searches built with different constructor arguments, and reads the
 * details form opened from the menu.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using OnDoc.Diverses;
using OnDoc.Klassen;
using OnDoc.UIControls;
using Syncfusion.WinForms.DataGrid;
using Xunit;

namespace OnDoc.Tests
{
    public class PartnersucheTests
    {
        /// <summary>
        /// Sets employee 1 before Show, so the form opens with that employee in place, then returns
        /// the same instance so a test can build and open a form in one expression.
        /// </summary>
        private static Partnersuche Offen(Partnersuche suche)
        {
            AppParams.CurrentMitarbeiter = 1;
            suche.Show();
            Ui.Pump();
            return suche;
        }

        private static int[] Treffer(Partnersuche suche)
        {
            // Reads nrpar00 of each record in the grid view's current order, so the asserts also
            // check the order of the hits; a record whose value is not a number makes
            // Convert.ToInt32 throw.
            return Ui.Get<SfDataGrid>(suche, "trefferlistedata").View.Records.Select(r => Convert.ToInt32(((DataRowView)r.Data)["nrpar00"])).ToArray();
        }

        /// <summary>Answers every message box with the title while the action runs; returns how many.</summary>
        private static int AlleBestaetigen(string titel, Action action)
        {
            int anzahl = 0;
            // A Windows Forms timer ticks on the UI thread, so its checks run while the action's
            // modal dialog pumps messages; leaving the using block disposes the timer, which stops
            // it before the count is returned.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // The matching forms are copied to a list first because setting DialogResult
                    // closes a modal form and so changes OpenForms; a form already answered no
                    // longer has DialogResult None, so a later tick does not count it twice.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Text.Contains(titel) && f.DialogResult == DialogResult.None).ToList())
                    {
                        anzahl++;
                        f.DialogResult = DialogResult.OK;
                    }
                };
                timer.Start();
                action();
            }
            return anzahl;
        }

        [Fact]
        public void ShortNameSearchSwitchesBetweenPersonAndPartner()
        {
            var suche = Offen(new Partnersuche());
            Ui.Get<TextBox>(suche, "txtKurzname").Text = "Muster";
            Ui.Invoke(suche, "btnsuche_Click");
            // A short-name search lists both a partner and a person, the lower number first.
            Assert.Equal(new[] { 1000208, 100000001 }, Treffer(suche));

            // Switching to the person keeps only the person and makes its number the chosen
            // partner number.
            Ui.Invoke(suche, "btnbpperson_Click");
            Assert.Equal(new[] { 100000001 }, Treffer(suche));
            Assert.Equal(100000001, suche.partnernr);

            // The person's customers replace the list, and choosing one closes the form with OK
            // and that customer's number.
            Ui.Invoke(suche, "kundenDerPersonToolStripMenuItem_Click");
            Assert.Equal(new[] { 1000208 }, Treffer(suche));
            Ui.Invoke(suche, "btnauswaehlen_Click");
            Assert.Equal(DialogResult.OK, suche.DialogResult);
            Assert.Equal(1000208, suche.partnernr);
        }

        [Fact]
        public void ClosedAccountIsRefusedForAContractOnly()
        {
            // With 4 as the last constructor argument, ticking chksaldiert raises at least one box
            // titled Dokument erstellen, and the form does not close with OK.
            var vertrag = Offen(new Partnersuche(false, true, false, 4));
            Ui.Get<TextBox>(vertrag, "txtPartnerNr").Text = "1000400";
            Assert.True(AlleBestaetigen("Dokument erstellen", () => Ui.Get<CheckBox>(vertrag, "chksaldiert").Checked = true) > 0);
            Assert.NotEqual(DialogResult.OK, vertrag.DialogResult);

            string adresse = null;
            bool saldiert = false;
            int[] beziehungen = null;
            // The details form is read inside the handler, before it is closed, and the values go
            // into locals so they can be asserted after the menu click returns.
            Ui.WhenShown<PartnerDetails>(f =>
            {
                adresse = Ui.Get<Label>(f, "lblinhaber").Text;
                saldiert = Ui.Get<Label>(f, "lblsaldiert").Visible;
                beziehungen = Ui.Get<SfDataGrid>(f, "sfDataGrid1").View.Records.Select(r => Convert.ToInt32(((DataRowView)r.Data)["nrpar00"])).ToArray();
                f.Close();
            });
            Ui.Invoke(vertrag, "partnerDetailsToolStripMenuItem_Click");
            Assert.Contains("Marktgasse 7", adresse);
            Assert.True(saldiert);
            Assert.Equal(new[] { 100000003 }, beziehungen);
            vertrag.Close();

            // With 1 as the last argument the same closed account is accepted: ticking the box
            // alone closes the form with OK and the account's number, and no box is answered.
            var brief = Offen(new Partnersuche(false, true, false, 1));
            Ui.Get<TextBox>(brief, "txtPartnerNr").Text = "1000400";
            Ui.Get<CheckBox>(brief, "chksaldiert").Checked = true;
            Assert.Equal(DialogResult.OK, brief.DialogResult);
            Assert.Equal(1000400, brief.partnernr);
        }
    }
}
