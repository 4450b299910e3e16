/*
 * These tests drive the administration ribbon of a running list window from end to end. Each test
 * opens the list with Liste.Start(1), presses a ribbon button through Knopf and edits the grid or
 * controls of the window that opens. It then calls that window's handlers by name through
 * Ui.Invoke and reads the outcome back from the database with Wert. Ui.Answer and Ui.WhenShown are
 * always set up before the handler that shows the dialog is invoked. Tests that insert their own
 * rows (dokumenttypnr 98, office_vorlagenr 99) delete them at the end, which happens only when
 * every assert before the cleanup passes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Database;
using OnDoc.DocMgmt;
using OnDoc.Klassen;
using OnDoc.UICintrols;
using OnDoc.UIControls.Administrator;
using Syncfusion.WinForms.DataGrid;
using Xunit;

namespace OnDoc.Tests
{
    /// <summary>The administration ribbon of the list, as a sysadmin uses it.</summary>
    public class AdminTests
    {
        /// <summary>
        /// Joins the first column of every row of the first result table with commas: two rows 2
        /// and 3 give "2,3", a count gives one number, and no rows give "". A NULL value also
        /// prints as "", so an empty result stands for both a missing row and a null value.
        /// </summary>
        private static string Wert(string sql)
        {
            var db = new DB(AppParams.connectionstring);
            db.Get_Tabledata(sql);
            return string.Join(",", db.dsdaten.Tables[0].Select().Select(r => r[0]));
        }

        /// <summary>Presses a button of the list's ribbon and returns the window it opened.</summary>
        internal static T Knopf<T>(DokList liste, string button) where T : Form
        {
            Ui.Klick(Ui.Get<RibbonButton>(liste, button));
            Ui.Pump();
            // OpenForms keeps the forms in the order they were opened, so Last picks the window
            // this click opened even when an older one of the same type is still open; it throws
            // if the button opened no T.
            return Application.OpenForms.OfType<T>().Last();
        }

        private static DataTable Tabelle(Form form)
        {
            // The cast requires the grid to be bound directly to a DataTable.
            return (DataTable)Ui.Get<SfDataGrid>(form, "sfDataGrid1").DataSource;
        }

        private static void Select(Form form, string column, object value)
        {
            var grid = Ui.Get<SfDataGrid>(form, "sfDataGrid1");
            // Builds a filter such as "id='2'", quoting numbers too, and throws when no row
            // matches because of [0]. The row's index in the table becomes the grid's
            // SelectedIndex, so this only holds while the grid shows the rows unsorted and
            // unfiltered.
            grid.SelectedIndex = Tabelle(form).Rows.IndexOf(Tabelle(form).Select(column + "='" + value + "'")[0]);
        }

        private static DataRow Selected(Form form)
        {
            // Writing to the returned row changes the bound DataTable, which the save handlers
            // then read.
            return ((DataRowView)Ui.Get<SfDataGrid>(form, "sfDataGrid1").SelectedItem).Row;
        }

        [Fact]
        public void TableEditorsShowTheirTablesAndDeleteOnlyWhereAllowed()
        {
            var liste = Liste.Start(1);
            // A table name carrying a bracket and a second statement must be refused by the
            // constructor.
            Assert.Throws<ArgumentException>(() => new TableEditor("mitarbeiter]; delete from [mitarbeiter", false));
            // Each tuple gives a ribbon button, the table whose name becomes the window title, and
            // whether deleting is enabled there.
            foreach (var (button, table, loeschen) in new[] { ("RibbonButtonBerechtigungsgruppe", "Relaunch_Berechtigungsgruppe", false),
                ("ribbonButtonVorlagenfeldregel", "Vorlagenfeldregel", true), ("ribbonbuttonedkverarbeitung", "OnDoc_EDK_Routing", true) })
            {
                var editor = Knopf<TableEditor>(liste, button);
                Assert.Equal(table, editor.Text);
                // Both counts are compared as text, since Wert returns strings.
                Assert.Equal(Wert("select count(*) from " + table), Tabelle(editor).Rows.Count.ToString());
                Assert.Equal(loeschen, Ui.Get<Button>(editor, "btnloeschen").Enabled);
                editor.Close();
            }

            // A new row saved empty reaches the database, which refuses it for its missing number.
            var regeln = Knopf<TableEditor>(liste, "ribbonButtonVorlagenfeldregel");
            Ui.Invoke(regeln, "btnneu_Click");
            // Registered before saving, so the error dialog raised by btnspeichern_Click is
            // answered; exactly one message is expected.
            List<string> fehler = Ui.Answer(DialogResult.OK, "Speichern");
            Ui.Invoke(regeln, "btnspeichern_Click");
            regeln.Close();
            Assert.Contains("vorlagenfeldregelnr", fehler.Single());

            var admins = Knopf<TableEditor>(liste, "ribbonButtonSysadmins");
            // The sysadmin table never allows deleting, so this editor can only change rows.
            Assert.False(Ui.Get<Button>(admins, "btnloeschen").Enabled);
            Select(admins, "tgnummer", "TG001");
            Selected(admins)["bemerkung"] = "Hauptadministratorin";
            Ui.Invoke(admins, "btnspeichern_Click");
            admins.Close();
            Assert.Equal("Hauptadministratorin", Wert("select bemerkung from ondoc_admin where tgnummer='TG001'"));

            // Puts OD00000008 into the DokInBearbeitung data so that the editor below has a lock
            // row to delete.
            new DB(AppParams.connectionstring).Dok_in_Bearbeitung(1, "OD00000008", 2);
            var sperren = Knopf<TableEditor>(liste, "ribbonButtonDokinBearbeitung");
            Select(sperren, "dokumentid", "OD00000008");
            Ui.Invoke(sperren, "btnloeschen_Click");
            Ui.Invoke(sperren, "btnspeichern_Click");
            sperren.Close();
            // An empty result means the lock row is gone after deleting and saving.
            Assert.Equal("", Wert("select mitarbeiternr from DokInBearbeitung where dokumentid='OD00000008'"));
        }

        [Fact]
        public void VerbindungseditorSavesChangedLinks()
        {
            var editor = Knopf<Verbindungseditor>(Liste.Start(1), "ribbonButton2");
            // Selecting group 2 in the first grid fills sfDataGrid2 with the employees and their
            // verbunden flag for that group.
            Select(editor, "id", 2);
            var mitarbeiter = (DataTable)Ui.Get<SfDataGrid>(editor, "sfDataGrid2").DataSource;
            // Sorted by mitarbeiternr, only the last employee starts out linked; after linking
            // employee 2 the link table must hold 2 and 3.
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
            // An inactive test type 98 that uses template 1, so the changes can be told apart and
            // removed afterwards.
            db.Exec_SQL("insert into dokumenttyp (dokumenttypnr, bezeichnung, office_vorlagenr, aktiv) values (98, 'Admin-Test', 1, 0)");
            var form = Knopf<Dokumenttyp>(Liste.Start(1), "RibbonButtonDokumenttyp");
            Select(form, "dokumenttypnr", 98);
            var vorlage = Ui.Get<ComboBox>(form, "cbvorlage");
            var erstellung = Ui.Get<ComboBox>(form, "cberstellung");
            Assert.Equal(1, vorlage.SelectedValue);
            Selected(form)["vertrag"] = true;
            vorlage.SelectedValue = 3;
            // Setting SelectedValue in code does not raise SelectionChangeCommitted in WinForms,
            // so the handler that copies the choice into the row is called by hand.
            Ui.Invoke(form, "cbvorlage_SelectionChangeCommitted");
            erstellung.SelectedIndex = 2;
            Ui.Invoke(form, "cberstellung_SelectionChangeCommitted");

            // Letters typed into a number cell are refused: the cell keeps its value and leaves edit mode.
            var grid = Ui.Get<SfDataGrid>(form, "sfDataGrid1");
            // Puts the current cell on the office_vorlagenr column in grid row 2 and types letters
            // into it.
            grid.TableControl.CurrentCell = grid.TableControl[grid.Columns.IndexOf(grid.Columns["office_vorlagenr"]), 2];
            grid.TableControl.BeginEdit(true);
            grid.TableControl.EditingControl.Text = "abc";
            Ui.Invoke(grid.TableControl, "ProcessDataGridViewKey", new KeyEventArgs(Keys.Enter));
            Assert.False(grid.TableControl.IsCurrentCellInEditMode);
            // The number kept in that row is checked through the table, so the refused text did
            // not reach the data.
            Assert.Equal(3, Tabelle(form).Select("dokumenttypnr=3")[0]["office_vorlagenr"]);
            Ui.Invoke(form, "btnspeichern_Click");
            // After saving, the grid must still show exactly as many rows as the table holds.
            Assert.Equal(Wert("select count(*) from dokumenttyp"), grid.TableControl.RowCount.ToString());
            form.Close();
            // Closing a form shown without ShowDialog disposes it.
            Assert.True(form.IsDisposed);
            // The filter on vertrag=1 checks that the flag was saved together with the new
            // template 3.
            Assert.Equal("3", Wert("select office_vorlagenr from dokumenttyp where dokumenttypnr=98 and vertrag=1"));
            // Combo index 2 is expected to be stored as erstellung 2 in the separate
            // Dokumenttyp_BP_Person_Erstellung table.
            Assert.Equal("2", Wert("select erstellung from Dokumenttyp_BP_Person_Erstellung where dokumenttypnr=98"));
            db.Exec_SQL("delete from dokumenttyp where dokumenttypnr=98");
            db.Exec_SQL("delete from Dokumenttyp_BP_Person_Erstellung where dokumenttypnr=98");
        }

        [Fact]
        public void OfficeVorlageImportsAndExportsTemplateFile()
        {
            var db = new DB(AppParams.connectionstring);
            db.Exec_SQL("insert into office_vorlage (office_vorlagenr, bezeichnung, apptype, extension, aktiv) values (99, 'Admin-Test', 'WORD', 'docx', 0)");
            var form = Knopf<OfficeVorlage>(Liste.Start(1), "RibbonButtonVorlagen");
            Select(form, "office_vorlagenr", 99);
            string export = AppParams.tempdir + "admin_export.pdf";
            // The file dialogs get their names beforehand, so import reads the repository's PDF
            // and export writes to tempdir.
            Ui.Get<OpenFileDialog>(form, "openFileDialog1").FileName = Ui.Repo("db/files/formular.pdf");
            Ui.Get<SaveFileDialog>(form, "saveFileDialog1").FileName = export;
            Ui.WhenShown<Form>(f => ((Button)f.AcceptButton).PerformClick(), "Vorlage importieren");
            Ui.Invoke(form, "btnimport_Click");
            // The export target is deleted first, so the byte comparison at the end proves the
            // export wrote it.
            File.Delete(export);
            // The row is selected again after the import before exporting.
            Select(form, "office_vorlagenr", 99);
            Ui.WhenShown<Form>(f => ((Button)f.AcceptButton).PerformClick(), "Vorlage exportieren");
            Ui.Invoke(form, "btnexport_Click");
            form.Close();
            // Importing a PDF changes the template's stored extension from docx to pdf.
            Assert.Equal("pdf", Wert("select extension from office_vorlage where office_vorlagenr=99"));
            Assert.Equal(File.ReadAllBytes(Ui.Repo("db/files/formular.pdf")), File.ReadAllBytes(export));
            db.Exec_SQL("delete from office_vorlage where office_vorlagenr=99");
        }

        [Fact]
        public void NativeTemplatesShownInTheDetails()
        {
            var liste = Liste.Start(1);
            // Both ribbon buttons must open the native-template window showing the details of
            // document type 6.
            foreach (string button in new[] { "ribbonButtonNativ", "ribbonButtonNativVorlagen" })
            {
                var nv = Knopf<Diverses.NativVorlagen>(liste, button);
                var detail = Ui.Get<UIControls.DokTypDetail>(nv, "dokTypDetail1");
                Assert.Equal(6, detail.dokumenttypnr);
                Assert.Equal("Notiz (Einzeldokument)", ((DataTable)Ui.Get<SfDataGrid>(detail, "sfDataGrid1").DataSource).Rows[1][1]);
                nv.Close();
            }
        }

        [Fact]
        public void SynchronisedTemplatesAreListed()
        {
            // Built and shown directly instead of through a ribbon button.
            var form = new Diverses.frmVorlagenuebernahme();
            form.Show();
            Assert.Equal("Brief", ((DataTable)Ui.Get<SfDataGrid>(form, "sfDataGrid1").DataSource).Rows[0]["bezeichnung"]);
            form.Close();
        }

        [Fact]
        public void ReservationReleasedAndLogsNewestFirst()
        {
            var db = new DB(AppParams.connectionstring);
            db.add_parameter("@dokumentid", "OD00000008");
            db.add_parameter("@mitarbeiter", "2");
            db.add_parameter("@fnkt", "1");
            // Calls the procedure with fnkt 1 to reserve OD00000008 for employee 2, which the form
            // then lists and releases.
            db.Get_Tabledata("Ondoc_Handle_Versandstrasse_Reserved_Dokcuments", true);
            var liste = Liste.Start(1);
            var form = Knopf<Admin_Taableeditor>(liste, "rbbtnvsreserveddoks");
            Select(form, "dokumentid", "OD00000008");
            Assert.Equal("Beispiel Beat", Selected(form)["Mitarbeiter"]);
            Ui.Invoke(form, "btnfreigeben_Click");
            form.Close();
            // Releasing removes the reservation, so nothing is found.
            Assert.Equal("", Wert("select fnkt from versandstrasse_reserviert where dokumentid='OD00000008'"));

            var edk = Knopf<edk_viewer>(liste, "ribbonbuttonedklog");
            // The EDK log shows its newest entry first, expected to be OD00000005.
            Assert.Equal("OD00000005", Tabelle(edk).Rows[0]["dokumentid"]);
            edk.Close();
            var qdf = Knopf<Diverses.qdfLog>(liste, "ribbonbtnqdf");
            // Both sides are dates turned into text, so they compare equal only while both use the
            // same formatting.
            Assert.Equal(Wert("select max(datum) from OnDoc_QDF_Log"), Tabelle(qdf).Rows[0]["datum"].ToString());
            qdf.Close();
        }

        [Fact]
        public void TestGenerationCreatesADocumentOfTheChosenType()
        {
            var liste = Liste.Start(1);
            // A closed package window's list no longer listens for the generation.
            Knopf<DocMgmt.Dokumentpaket>(liste, "RibbonButtonCreateNewPaket").Close();
            var form = Knopf<AdminDokTypGenerierung>(liste, "ribbonButton4");
            Ui.Get<Syncfusion.WinForms.ListView.SfComboBox>(form, "cbdokumenttyp").SelectedValue = 4;
            // Set inside the callback; if the creation dialog never shows, it stays null and the
            // query below finds nothing.
            string id = null;
            Ui.WhenShown<Dokumenterstellung>(f =>
            {
                Ui.Get<RadioButton>(f, "rbEditlater").Checked = true;
                Ui.Invoke(f, "btnErstellen_Click");
                id = f.dokumentid;
            });
            // The WhenShown callback has to be registered before this call, which opens
            // Dokumenterstellung.
            Ui.Invoke(form, "btnerstellen_Click");
            form.Close();
            Assert.Equal("4", Wert("select dokumenttypnr from dokument where dokumentid='" + id + "'"));
            // The created document must also appear in the list window.
            Assert.Contains(id, Liste.Dokumente(liste));
        }

        [Fact]
        public void BarcodesAndDemos()
        {
            var liste = Liste.Start(1);
            Ui.Klick(Ui.Get<RibbonButton>(liste, "ribbonButtonBCK"));
            // The file names are collected before deleting, and the later assert checks this list,
            // not the folder. AppParams.tempdir is joined by plain concatenation, so it must end
            // with a path separator.
            string[] bilder = Directory.GetFiles(AppParams.tempdir, "BCK_*.png");
            // Images left in tempdir hang Mono's file dialogs there (their thumbnails).
            foreach (string bild in bilder)
                File.Delete(bild);
            Assert.Contains(AppParams.tempdir + "BCK_OD00000005.png", bilder);
            // The barcode stored for OD00000005 is its own document id.
            Assert.Equal("OD00000005", Wert("select barcode from dokument where dokumentid='OD00000005'"));

            Liste.Waehle(liste, "OD00000002");
            // ThrowsAny accepts IOException or any subclass of it from the demo menu item for
            // OD00000002.
            Assert.ThrowsAny<IOException>(() => Liste.Menue(liste, "barcodeDemoToolStripMenuItem"));

            // ONDOC_PRINTER must be set, or Path.Combine throws on the null. The old print file is
            // deleted first, so File.Exists proves the test button wrote a new one.
            string druck = Path.Combine(Environment.GetEnvironmentVariable("ONDOC_PRINTER"), "Testdruck.docx");
            File.Delete(druck);
            Ui.Klick(Ui.Get<RibbonButton>(liste, "RibbonButtonTest1"));
            Assert.True(File.Exists(druck));
        }
    }
}
