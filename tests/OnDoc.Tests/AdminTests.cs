using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BroadcastListener.Classes;
using BroadcastListener.Interfaces;
using Database;
using OnDoc.Klassen;
using OnDoc.UIControls.Administrator;
using Syncfusion.WinForms.DataGrid;
using Xunit;

namespace OnDoc.Tests
{
    public class AdminTests : IMessageListener1
    {
        private SenderInfo heard;

        public void OnListen(string message, SenderInfo sender)
        {
            heard = sender;
        }

        private static string Wert(string sql)
        {
            var db = new DB(AppParams.connectionstring);
            db.Get_Tabledata(sql);
            return string.Join(",", db.dsdaten.Tables[0].Select().Select(r => r[0]));
        }

        private static T Open<T>(T form, string column, object value) where T : Form
        {
            AppParams.CurrentMitarbeiter = 1;
            form.Show();
            Ui.Pump();
            Select(form, column, value);
            return form;
        }

        private static void Select(Form form, string column, object value)
        {
            var grid = Ui.Get<SfDataGrid>(form, "sfDataGrid1");
            var table = (DataTable)grid.DataSource;
            grid.SelectedIndex = table.Rows.IndexOf(table.Select(column + "='" + value + "'")[0]);
        }

        private static DataRow Selected(Form form)
        {
            return ((DataRowView)Ui.Get<SfDataGrid>(form, "sfDataGrid1").SelectedItem).Row;
        }

        [Fact]
        public void TableEditorSavesEditsAndDeletesOnlyWhereAllowed()
        {
            Assert.Throws<ArgumentException>(() => new TableEditor("mitarbeiter]; delete from [mitarbeiter", false));

            var admins = Open(new TableEditor("ondoc_admin", false), "tgnummer", "TG001");
            Assert.False(Ui.Get<Button>(admins, "btnloeschen").Enabled);
            Selected(admins)["bemerkung"] = "Hauptadministratorin";
            Ui.Invoke(admins, "btnspeichern_Click");
            admins.Close();
            Assert.Equal("Hauptadministratorin", Wert("select bemerkung from ondoc_admin where tgnummer='TG001'"));

            new DB(AppParams.connectionstring).Dok_in_Bearbeitung(1, "OD00000008", 2);
            var sperren = Open(new TableEditor("DokInBearbeitung", true), "dokumentid", "OD00000008");
            Ui.Invoke(sperren, "btnloeschen_Click");
            Ui.Invoke(sperren, "btnspeichern_Click");
            sperren.Close();
            Assert.Equal("", Wert("select mitarbeiternr from DokInBearbeitung where dokumentid='OD00000008'"));
        }

        [Fact]
        public void VerbindungseditorSavesChangedLinks()
        {
            var editor = Open(new Verbindungseditor("Relaunch_Berechtigungsgruppe", "Mitarbeiter", "Relaunch_Berechtigungsgruppe_Mitarbeiter"), "id", 2);
            var mitarbeiter = (DataTable)Ui.Get<SfDataGrid>(editor, "sfDataGrid2").DataSource;
            Assert.Equal("False,False,True", string.Join(",", mitarbeiter.Select("", "mitarbeiternr").Select(r => r["verbunden"])));
            mitarbeiter.Select("mitarbeiternr=2")[0]["verbunden"] = true;
            Ui.Invoke(editor, "btnspeichern_Click");
            editor.Close();
            Assert.Equal("2,3", Wert("select mitarbeiternr from Relaunch_Berechtigungsgruppe_Mitarbeiter where berechtigungsgruppeid=2 order by mitarbeiternr"));
        }

        [Fact]
        public void DokumenttypSavesFlagsTemplateAndRule()
        {
            var db = new DB(AppParams.connectionstring);
            db.Exec_SQL("insert into dokumenttyp (dokumenttypnr, bezeichnung, office_vorlagenr, aktiv) values (98, 'Admin-Test', 1, 0)");
            var form = Open(new Dokumenttyp(), "dokumenttypnr", 98);
            var vorlage = Ui.Get<ComboBox>(form, "cbvorlage");
            var erstellung = Ui.Get<ComboBox>(form, "cberstellung");
            Assert.Equal(1, vorlage.SelectedValue);
            Selected(form)["vertrag"] = true;
            vorlage.SelectedValue = 3;
            Ui.Invoke(form, "cbvorlage_SelectionChangeCommitted");
            erstellung.SelectedIndex = 2;
            Ui.Invoke(form, "cberstellung_SelectionChangeCommitted");
            Ui.Invoke(form, "btnspeichern_Click");
            form.Close();
            Assert.Equal("3", Wert("select office_vorlagenr from dokumenttyp where dokumenttypnr=98 and vertrag=1"));
            Assert.Equal("2", Wert("select erstellung from Dokumenttyp_BP_Person_Erstellung where dokumenttypnr=98"));
            db.Exec_SQL("delete from dokumenttyp where dokumenttypnr=98");
            db.Exec_SQL("delete from Dokumenttyp_BP_Person_Erstellung where dokumenttypnr=98");
        }

        [Fact]
        public void OfficeVorlageImportsAndExportsTemplateFile()
        {
            var db = new DB(AppParams.connectionstring);
            db.Exec_SQL("insert into office_vorlage (office_vorlagenr, bezeichnung, apptype, extension, aktiv) values (99, 'Admin-Test', 'WORD', 'docx', 0)");
            var form = Open(new OfficeVorlage(), "office_vorlagenr", 99);
            string export = AppParams.tempdir + "admin_export.pdf";
            Ui.Get<OpenFileDialog>(form, "openFileDialog1").FileName = Ui.Repo("db/files/formular.pdf");
            Ui.Get<SaveFileDialog>(form, "saveFileDialog1").FileName = export;
            Ui.WhenShown<Form>(f => ((Button)f.AcceptButton).PerformClick(), "Vorlage importieren");
            Ui.Invoke(form, "btnimport_Click");
            File.Delete(export);
            Select(form, "office_vorlagenr", 99);
            Ui.WhenShown<Form>(f => ((Button)f.AcceptButton).PerformClick(), "Vorlage exportieren");
            Ui.Invoke(form, "btnexport_Click");
            form.Close();
            Assert.Equal("pdf", Wert("select extension from office_vorlage where office_vorlagenr=99"));
            Assert.Equal(File.ReadAllBytes(Ui.Repo("db/files/formular.pdf")), File.ReadAllBytes(export));
            db.Exec_SQL("delete from office_vorlage where office_vorlagenr=99");
        }

        [Fact]
        public void ReservationReleasedAndEdkLogNewestFirst()
        {
            var db = new DB(AppParams.connectionstring);
            db.add_parameter("@dokumentid", "OD00000008");
            db.add_parameter("@mitarbeiter", "2");
            db.add_parameter("@fnkt", "1");
            db.Get_Tabledata("Ondoc_Handle_Versandstrasse_Reserved_Dokcuments", true);
            var form = Open(new Admin_Taableeditor(), "dokumentid", "OD00000008");
            Assert.Equal("Beispiel Beat", Selected(form)["Mitarbeiter"]);
            Ui.Invoke(form, "btnfreigeben_Click");
            form.Close();
            Assert.Equal("", Wert("select fnkt from versandstrasse_reserviert where dokumentid='OD00000008'"));

            var log = Open(new edk_viewer(), "dokumentid", "OD00000005");
            Assert.Equal(0, Ui.Get<SfDataGrid>(log, "sfDataGrid1").SelectedIndex);
            log.Close();
        }

        [Fact]
        public void AdminDokErstellungCarriesTypeNumber()
        {
            var form = new AdminDokTypGenerierung();
            form.Show();
            Ui.Get<Syncfusion.WinForms.ListView.SfComboBox>(form, "cbdokumenttyp").SelectedValue = 4;
            Factory.Broadcaster().AddListener(this);
            Ui.Invoke(form, "btnerstellen_Click");
            Factory.Broadcaster().RemoveListener(this);
            form.Close();
            Assert.Equal("AdminDokErstellung", heard.SenderName);
            Assert.Equal("4", heard.Details);
        }
    }
}
