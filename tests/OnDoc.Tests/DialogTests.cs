using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Database;
using OnDoc.Diverses;
using OnDoc.Klassen;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.Input;
using Syncfusion.WinForms.ListView;
using Xunit;

namespace OnDoc.Tests
{
    public class DialogTests
    {
        private static DataTable Rows(string sql)
        {
            var db = new DB(AppParams.connectionstring);
            db.Get_Tabledata(sql);
            return db.dsdaten.Tables[0];
        }

        [Fact]
        public void ProfileSavedAsStandardMakesTheOthersNonStandard()
        {
            AppParams.CurrentMitarbeiter = 1;
            var pr = new MitarbeiterProfil(99);
            pr.Show();
            foreach (string name in new[] { "Erstes", "Zweites" })
            {
                Ui.Invoke(pr, "btnneu_Click");
                Ui.Get<TextBox>(pr, "txtbezeichnung").Text = name;
                Ui.Get<CheckBox>(pr, "chkstandard").Checked = true;
                Ui.Get<SfComboBox>(pr, "cbunterschriftlinks").SelectedValue = 3;
                Ui.Invoke(pr, "btnspeichern_Click");
            }
            pr.Close();
            DataTable t = Rows("select bezeichnung, standard, unterschriftlinks from profil where mitarbeiternr=99 order by profilnr");
            Assert.Equal(new[] { "Erstes", "Zweites" }, t.Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            Assert.False(Convert.ToBoolean(t.Rows[0]["standard"]));
            Assert.True(Convert.ToBoolean(t.Rows[1]["standard"]));
            Assert.Equal(3, Convert.ToInt32(t.Rows[1]["unterschriftlinks"]));
        }

        [Fact]
        public void MetadataSavedAndListedInTheHistory()
        {
            AppParams.CurrentMitarbeiter = 1;
            string id = new DB(AppParams.connectionstring).copydoc("OD00000002", 1);
            var ed = new EditDokMetaData(id);
            ed.Show();
            Ui.Get<TextBox>(ed, "txtbezeichnung").Text = "Zinskalkulation 2027";
            Ui.Get<SfComboBox>(ed, "cbverantwortlich").SelectedValue = 3;
            Ui.Get<SfComboBox>(ed, "cbstatus").SelectedValue = 3;
            var termin = Ui.Get<SfDateTimeEdit>(ed, "dttermin");
            termin.Checked = true;
            termin.Value = new DateTime(2027, 1, 15);
            Ui.Invoke(ed, "btnspeichern_Click");
            ed.Close();
            DataRow d = Rows("select bezeichnung, verantwortlich, status, termin from dokument where dokumentid='" + id + "'").Rows[0];
            Assert.Equal("Zinskalkulation 2027", d["bezeichnung"]);
            Assert.Equal(3, Convert.ToInt32(d["verantwortlich"]));
            Assert.Equal(3, Convert.ToInt32(d["status"]));
            Assert.Equal(new DateTime(2027, 1, 15), Convert.ToDateTime(d["termin"]));

            var h = new DokHistory(id);
            h.Show();
            var history = (DataTable)Ui.Get<SfDataGrid>(h, "sfDataGrid1").DataSource;
            Assert.Equal("Metadaten geändert", history.Rows[0]["Aktion"]);
            Assert.Equal("Muster Anna", history.Rows[0]["Mitarbeiter"]);
            h.Close();
        }

        [Fact]
        public void MailWithTheLinksLandsInThePickupFolder()
        {
            AppParams.CurrentMitarbeiter = 1;
            string pickup = Ui.Repo(".data/mail");
            var mail = new frmMail("<a href=ondoc::?funktion=showdoc&id=OD00000001>Offerte Zahlungsverkehr - (1000208) Muster AG</a>");
            mail.Show();
            Ui.Get<SfComboBox>(mail, "cbmitarbeiter").SelectedValue = "claudia.test@example.com";
            Ui.Invoke(mail, "btnhinzufuegen_Click");
            Ui.Get<TextBox>(mail, "txtbetreff").Text = "Unterlagen Muster AG";
            Ui.Invoke(mail, "btnsenden_Click");
            Assert.Equal(DialogResult.OK, mail.DialogResult);
            mail.Close();
            string eml = File.ReadAllText(Directory.GetFiles(pickup).OrderBy(File.GetLastWriteTime).Last());
            Assert.Contains("To: claudia.test@example.com", eml);
            Assert.Contains("From: anna.muster@example.com", eml);
            string body = Encoding.UTF8.GetString(Convert.FromBase64String(eml.Split(new[] { "\r\n\r\n", "\n\n" }, 2, StringSplitOptions.None)[1]));
            Assert.Contains("<a href=ondoc::?funktion=showdoc&id=OD00000001>", body);
        }

        [Fact]
        public void DocumentsMoveToAnotherCustomerOfTheirKindOnly()
        {
            AppParams.CurrentMitarbeiter = 1;
            var db = new DB(AppParams.connectionstring);
            string[] ids = { db.copydoc("OD00000002", 1), db.copydoc("OD00000002", 1), db.copydoc("OD00000002", 1) };
            var pu = new PartnerUmteilung();
            foreach (string id in ids.Take(2))
                pu.doks.Add(new PartnerUmteilung.dokument { partnernr = "1000208", dokumenttyp = "Kalkulation", dokumentid = id });
            pu.Show();
            Ui.WhenShown<UIControls.Partnersuche>(f =>
            {
                Ui.Get<TextBox>(f, "txtKurzname").Text = "Beispiel";
                Ui.Invoke(f, "btnsuche_Click");
                if (f.DialogResult != DialogResult.OK) f.Close();
            });
            Ui.Invoke(pu, "btnsuche_Click");
            Ui.Invoke(pu, "btnok_Click");
            pu.Close();
            Assert.Equal(new[] { 1000300, 1000300, 1000208 }, ids.Select(id => Convert.ToInt32(Rows("select nrpar00 from dokument where dokumentid='" + id + "'").Rows[0][0])));
            DataRow log = Rows("select aktion, meldung from OnDoc_DocLog where dokumentid='" + ids[1] + "' order by id desc").Rows[0];
            Assert.Equal("Kunde umgeteilt", log["aktion"]);
            Assert.Equal("Umgeteilt von 1000208 Muster AG zu 1000300 Beispiel GmbH", log["meldung"]);
        }

        [Fact]
        public void NativeTemplateShownInTheDetails()
        {
            AppParams.CurrentMitarbeiter = 1;
            var nv = new NativVorlagen();
            nv.Show();
            var detail = Ui.Get<UIControls.DokTypDetail>(nv, "dokTypDetail1");
            Assert.Equal(6, detail.dokumenttypnr);
            Assert.Equal("Notiz (Einzeldokument)", ((DataTable)Ui.Get<SfDataGrid>(detail, "sfDataGrid1").DataSource).Rows[1][1]);
            nv.Close();
        }
    }
}
