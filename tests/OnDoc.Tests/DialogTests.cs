/*
 * Drives dialogs opened from the document list and checks their effects in the database, in the
 * OnDoc_DocLog table, in the list grid and in the mail files written to .data/mail. A test
 * registers a callback with Ui.WhenShown for the dialog type and then triggers the menu item or
 * ribbon button. The callback runs once the modal dialog appears, fills its controls and calls its
 * private handlers by name. Ui.Answer sets the reply to the message box with a given caption and
 * returns a list that collects the texts shown. Most tests work on copies made with copydoc, so
 * the seed documents stay as other tests expect them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Database;
using OnDoc.Diverses;
using OnDoc.Klassen;
using Syncfusion.WinForms.Input;
using Syncfusion.WinForms.ListView;
using Xunit;

namespace OnDoc.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// Returns the whole first table, so tests can assert on several rows and their order.
        /// </summary>
        private static DataTable Rows(string sql)
        {
            var db = new DB(AppParams.connectionstring);
            db.Get_Tabledata(sql);
            return db.dsdaten.Tables[0];
        }

        [Fact]
        public void ProfileSavedAsStandardIsChosenInTheList()
        {
            var liste = Liste.Start(3);
            // The callback has to be registered before the click, because the profile dialog is
            // modal and the click does not return until it closes.
            Ui.WhenShown<MitarbeiterProfil>(pr =>
            {
                Ui.Invoke(pr, "btnneu_Click");
                Ui.Get<TextBox>(pr, "txtbezeichnung").Text = "Beratung";
                Ui.Get<CheckBox>(pr, "chkstandard").Checked = true;
                Ui.Get<SfComboBox>(pr, "cbunterschriftlinks").SelectedValue = 1;
                Ui.Invoke(pr, "btnspeichern_Click");
                pr.Close();
            });
            Ui.Klick(Ui.Get<RibbonButton>(liste, "ribbonButton1"));
            Assert.Equal("Beratung", Ui.Get<RibbonComboBox>(liste, "RibbonCBProfil").SelectedItem.Text);
            DataTable t = Rows("select bezeichnung, standard, unterschriftlinks from profil where mitarbeiternr=3 order by profilnr");
            // Saving "Beratung" as standard must clear the flag on the older "Standard" profile,
            // so exactly one profile of employee 3 is standard.
            Assert.Equal(new[] { "Standard", "Beratung" }, t.Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            Assert.False(Convert.ToBoolean(t.Rows[0]["standard"]));
            Assert.True(Convert.ToBoolean(t.Rows[1]["standard"]));
            Assert.Equal(1, Convert.ToInt32(t.Rows[1]["unterschriftlinks"]));
            // Removes the new profile and makes profile 4 standard again, so later runs start from
            // the seed state.
            new DB(AppParams.connectionstring).Exec_SQL("delete from profil where mitarbeiternr=3 and profilnr<>4; update profil set standard=1 where profilnr=4");
        }

        [Fact]
        public void MetadataEditedFromTheList()
        {
            // copydoc returns the id of the new copy; editing the copy leaves OD00000002 unchanged
            // for StoredDocumentComesAsItIsAndAsPdf, which compares it byte for byte.
            string id = new DB(AppParams.connectionstring).copydoc("OD00000002", 1);
            var liste = Liste.Start(1);
            Liste.Waehle(liste, id);
            Ui.WhenShown<EditDokMetaData>(ed =>
            {
                Ui.Get<TextBox>(ed, "txtbezeichnung").Text = "Zinskalkulation 2027";
                Ui.Get<SfComboBox>(ed, "cbstatus").SelectedValue = 3;
                var termin = Ui.Get<SfDateTimeEdit>(ed, "dttermin");
                termin.Checked = true;
                termin.Value = new DateTime(2027, 1, 15);
                Ui.Invoke(ed, "btnspeichern_Click");
            });
            Liste.Menue(liste, "dokumentMetaDatenBearbeitenToolStripMenuItem");
            DataRow d = Rows("select bezeichnung, status, termin from dokument where dokumentid='" + id + "'").Rows[0];
            Assert.Equal("Zinskalkulation 2027", d["bezeichnung"]);
            Assert.Equal(3, Convert.ToInt32(d["status"]));
            Assert.Equal(new DateTime(2027, 1, 15), Convert.ToDateTime(d["termin"]));
            // The newest log entry of the copy must record the metadata change.
            Assert.Equal("Metadaten geändert", Rows("select aktion from OnDoc_DocLog where dokumentid='" + id + "' order by id desc").Rows[0][0]);
            // The list's bound row must show the new name in DokBez without the list being
            // reopened.
            Assert.Equal("Zinskalkulation 2027", Liste.Grid(liste).View.Records.Select(r => (DataRowView)r.Data).Single(r => r["dokumentid"].ToString() == id)["DokBez"]);
        }

        [Fact]
        public void MailWithTheLinksOfTheChosenDocuments()
        {
            var db = new DB(AppParams.connectionstring);
            string a = db.copydoc("OD00000001", 1), b = db.copydoc("OD00000003", 1);
            var liste = Liste.Start(1);
            Liste.Waehle(liste, a, b);
            Ui.WhenShown<frmMail>(mail =>
            {
                Ui.Get<SfComboBox>(mail, "cbmitarbeiter").SelectedValue = "claudia.test@example.com";
                Ui.Invoke(mail, "btnhinzufuegen_Click");
                Ui.Get<TextBox>(mail, "txtbetreff").Text = "Unterlagen";
                Ui.Invoke(mail, "btnsenden_Click");
            });
            Liste.Menue(liste, "dokumentLinkPerMailVersendenToolStripMenuItem");
            // Takes the newest file in .data/mail by write time, splits headers from body at the
            // first blank line and decodes the body from Base64 as UTF-8.
            string eml = File.ReadAllText(Directory.GetFiles(Ui.Repo(".data/mail")).OrderBy(File.GetLastWriteTime).Last());
            Assert.Contains("To: claudia.test@example.com", eml);
            Assert.Contains("From: anna.muster@example.com", eml);
            string body = Encoding.UTF8.GetString(Convert.FromBase64String(eml.Split(new[] { "\r\n\r\n", "\n\n" }, 2, StringSplitOptions.None)[1]));
            // Each selected document becomes one list item linking to
            // ondoc::?funktion=showdoc&id=..., with "name - (partner number) partner name" as its
            // text, in the order the documents were chosen.
            Assert.Contains("<ul><li><a href=ondoc::?funktion=showdoc&id=" + a + ">Offerte Zahlungsverkehr - (1000208) Muster AG</a></li>"
                + "<li><a href=ondoc::?funktion=showdoc&id=" + b + ">Formular Kontoeröffnung - (1000300) Beispiel GmbH</a></li></ul>", body);
        }

        [Fact]
        public void DocumentsOfOneCustomerAndResponsibleMoveToAnother()
        {
            var db = new DB(AppParams.connectionstring);
            // The first three copies come from OD00000002 (customer 1000208) and OD00000003
            // (customer 1000300); ids[3] is copied with 2 instead of 1 and is the one the second
            // attempt rejects for differing responsibilities.
            string[] ids = { db.copydoc("OD00000002", 1), db.copydoc("OD00000002", 1), db.copydoc("OD00000003", 1), db.copydoc("OD00000002", 2) };
            var liste = Liste.Start(1);
            var meldungen = new List<List<string>>();
            foreach (string[] wahl in new[] { new[] { ids[0], ids[2] }, new[] { ids[0], ids[3] } })
            {
                // For the second pair, partnernr is set and the documents are reloaded before the
                // selection is made.
                if (wahl[1] == ids[3])
                {
                    liste.partnernr = 1000208;
                    liste.refresh_dokumente();
                }
                Liste.Waehle(liste, wahl);
                // The "Dokument umteilen" confirmation is answered Yes; the "Kunde umteilen" error
                // box is acknowledged with OK and its text collected, and each attempt must show
                // exactly one such message.
                Ui.Answer(DialogResult.Yes, "Dokument umteilen");
                meldungen.Add(Ui.Answer(DialogResult.OK, "Kunde umteilen"));
                Liste.Menue(liste, "dokumenteZuAndermKundeUmteilenToolStripMenuItem");
            }
            Assert.Equal(new[] { "Nicht alle Dokumente stammen vom gleichen Kunden. Umteilung nicht möglich.",
                "Dokumente haben unterschiedliche Verantwortlichkeiten. Umteilung nicht möglich" }, meldungen.Select(m => m.Single()));

            Liste.Waehle(liste, ids[0], ids[1]);
            Ui.Answer(DialogResult.Yes, "Dokument umteilen");
            Ui.WhenShown<PartnerUmteilung>(pu =>
            {
                // The partner search opens inside PartnerUmteilung; it is closed here only if
                // searching for "Beispiel" has not already set its DialogResult to OK.
                Ui.WhenShown<UIControls.Partnersuche>(f =>
                {
                    Ui.Get<TextBox>(f, "txtKurzname").Text = "Beispiel";
                    Ui.Invoke(f, "btnsuche_Click");
                    if (f.DialogResult != DialogResult.OK) f.Close();
                });
                Ui.Invoke(pu, "btnsuche_Click");
                Ui.Invoke(pu, "btnok_Click");
            });
            Liste.Menue(liste, "dokumenteZuAndermKundeUmteilenToolStripMenuItem");
            // Only the two selected copies move to 1000300; ids[2] was already there and ids[3]
            // stays with 1000208.
            Assert.Equal(new[] { 1000300, 1000300, 1000300, 1000208 }, ids.Select(id => Convert.ToInt32(Rows("select nrpar00 from dokument where dokumentid='" + id + "'").Rows[0][0])));
            // The moved copy drops out of the list, which is still filtered to partner 1000208.
            Assert.DoesNotContain(ids[0], Liste.Dokumente(liste));
            DataRow log = Rows("select aktion, meldung from OnDoc_DocLog where dokumentid='" + ids[1] + "' order by id desc").Rows[0];
            Assert.Equal("Kunde umgeteilt", log["aktion"]);
            // The log text names the old and the new partner by number and name.
            Assert.Equal("Umgeteilt von 1000208 Muster AG zu 1000300 Beispiel GmbH", log["meldung"]);
        }

        [Fact]
        public void PrinterSettingsStartTheirProgramAndExitAsksEveryWindow()
        {
            var liste = Liste.Start(1);
            // Mono's settings provider reads the entry assembly's config, which a test domain has not.
            var settings = (System.Configuration.ApplicationSettingsBase)typeof(AppParams).Assembly.GetType("OnDoc.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["PrinterSettings"] = "druckereinstellungen.exe";
            string log = Environment.GetEnvironmentVariable("ONDOC_OFFICE_LOG");
            // Counts lines starting with the program name in the file named by ONDOC_OFFICE_LOG,
            // where each started program adds a line.
            Func<int> eintraege = () => File.ReadAllLines(log).Count(l => l.StartsWith("druckereinstellungen.exe"));
            int vorher = File.Exists(log) ? eintraege() : 0;
            Ui.Klick(Ui.Get<RibbonButton>(liste, "ribbonbuttonPrinterSettings"));
            // The program starts asynchronously, so this polls up to 50 times at 100 ms, about 5
            // seconds, for the new entry.
            for (int i = 0; i < 50 && (!File.Exists(log) || eintraege() == vorher); i++)
                Thread.Sleep(100);
            Assert.Equal(vorher + 1, eintraege());

            var gefragt = new List<CloseReason>();
            // Every open form gets a handler that records the close reason and cancels, so no
            // window actually closes.
            FormClosingEventHandler nein = (s, e) => { gefragt.Add(e.CloseReason); e.Cancel = true; };
            Form[] fenster = Application.OpenForms.Cast<Form>().ToArray();
            foreach (Form f in fenster) f.FormClosing += nein;
            Ui.Klick(Ui.Get<RibbonButton>(liste, "RibbonButtonExit"));
            foreach (Form f in fenster) f.FormClosing -= nein;
            // Single requires exactly one closing request, and it must come from Application.Exit
            // rather than a user close; because it was cancelled, the list's form is still
            // visible.
            Assert.Equal(CloseReason.ApplicationExitCall, gefragt.Single());
            Assert.True(liste.FindForm().Visible);
        }
    }
}
