/*
 * Drives the main window's document list through login, profile, filters, id search, preview,
 * attributes, saved views and Office launches, checking both the controls and the database behind
 * them. Each test starts the list and registers answers for the dialogs it expects before clicking
 * the ribbon button or menu entry that opens them. It then asserts on grid contents, control state
 * or values read back with Wert. Office launches are observed in the log file named by
 * ONDOC_OFFICE_LOG: its length is noted before an action and polled with Warte afterwards. xUnit
 * makes and disposes one instance per test, so Dispose closes the list after every test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Database;
using DOCGEN;
using OnDoc.Diverses;
using OnDoc.DocMgmt;
using OnDoc.Klassen;
using OnDoc.UICintrols;
using OnDoc.UIControls;
using OnDoc.windows;
using Syncfusion.Windows.Forms.PdfViewer;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.ListView;
using Xunit;

namespace OnDoc.Tests
{
    /// <summary>Choosing, finding, previewing, showing and editing documents in the main window's list.</summary>
    public class ListeAnzeigeTests : IDisposable
    {
        public void Dispose()
        {
            Liste.Schliessen();
        }

        /// <summary>
        /// Returns the first cell of the first result row as text, or an empty string when there is
        /// no row. Tests use that empty string to prove a lock or view row is gone.
        /// </summary>
        private static string Wert(string sql)
        {
            var db = new DB(AppParams.connectionstring);
            db.Get_Tabledata(sql);
            return db.dsdaten.Tables[0].Rows.Count == 0 ? "" : db.dsdaten.Tables[0].Rows[0][0].ToString();
        }

        /// <summary>
        /// The button is looked up by its designer name on the list, so the string must match that
        /// name exactly as it stands.
        /// </summary>
        private static void Klick(DokList liste, string button)
        {
            Ui.Klick(Ui.Get<RibbonButton>(liste, button));
        }

        /// <summary>
        /// Collects the Partner-Nr of every record the grid view currently holds, without
        /// duplicates. An assertion such as new[] { "1000208" } therefore proves that every listed
        /// row belongs to that one number.
        /// </summary>
        private static IEnumerable<string> Partner(DokList liste)
        {
            return Liste.Grid(liste).View.Records.Select(r => ((DataRowView)r.Data)["Partner-Nr"].ToString()).Distinct();
        }

        /// <summary>
        /// Returns every line of the Office log, or none when the variable is unset or the file
        /// does not exist yet. The log keeps lines from earlier runs, so callers remember its
        /// length before an action and skip that many lines afterwards.
        /// </summary>
        private static string[] Office()
        {
            string log = Environment.GetEnvironmentVariable("ONDOC_OFFICE_LOG");
            return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
        }

        /// <summary>
        /// Polls up to 100 times with 100 ms pauses, about ten seconds. It returns silently on
        /// timeout and leaves the next assertion to report the failure.
        /// </summary>
        private static void Warte(Func<bool> bis)
        {
            for (int i = 0; i < 100 && !bis(); i++)
                Thread.Sleep(100);
        }

        [Fact]
        public void LoginAsAnotherEmployeeLoadsHisProfileDocumentsAndRights()
        {
            var liste = Liste.Start(1);
            // The login answer picks employee 2 before the ribbon click opens the dialog.
            Ui.WhenShown<frmLogin>(f =>
            {
                Ui.Get<SfComboBox>(f, "cbmitarbeiter").SelectedValue = 2;
                Ui.Invoke(f, "btnlogin_Click");
            });
            Klick(liste, "ribbonbuttonlogin");
            Assert.Equal(2, AppParams.CurrentMitarbeiter);
            Assert.False(AppParams.isSysadmin);
            Assert.Equal(3, liste.profilnr);
            // Document OD00000008 appearing and OD00000001 vanishing shows the list was reloaded
            // for the new login, not just relabelled.
            Assert.Contains("OD00000008", Liste.Dokumente(liste));
            Assert.DoesNotContain("OD00000001", Liste.Dokumente(liste));
            Assert.False(Ui.Get<RibbonPanel>(liste, "ribbonBerechtigung").Visible);
            Assert.False(Ui.Get<RibbonButton>(liste, "ribbonSaveGridView").Visible);
        }

        [Fact]
        public void ChosenProfileAndRefreshShowTheCurrentDocuments()
        {
            var liste = Liste.Start(1);
            var db = new DB(AppParams.connectionstring);
            // The copy is made after the list was filled, so it must stay absent until a reload
            // picks it up.
            string kopie = db.copydoc("OD00000002", 1);
            Assert.DoesNotContain(kopie, Liste.Dokumente(liste));
            var profile = Ui.Get<RibbonComboBox>(liste, "RibbonCBProfil");
            // Choosing the profile by its visible text must switch profilnr to 2.
            profile.PerformDropDownItemClick(profile.DropDownItems.First(p => p.Text == "Privatkunden"));
            Assert.Equal(2, liste.profilnr);
            Klick(liste, "RibbonButtonRefresh");
            Assert.Contains(kopie, Liste.Dokumente(liste));
            // The copy is deactivated directly in the table, so ribbonButton6 must reload from the
            // database to drop it again.
            db.Exec_SQL("update dokument set aktiv=0 where dokumentid='" + kopie + "'");
            Klick(liste, "ribbonButton6");
            Assert.DoesNotContain(kopie, Liste.Dokumente(liste));
        }

        [Fact]
        public void CustomerFilterListsThePartnerAndHisPersonUntilCleared()
        {
            var liste = Liste.Start(1);
            Ui.WhenShown<Partnersuche>(f =>
            {
                // The number is typed with separators but the filter label shows it without them,
                // so the search accepts the formatted input.
                Ui.Get<TextBox>(f, "txtPartnerNr").Text = "1.000.208";
                Ui.Invoke(f, "btnsuche_Click");
                Ui.Invoke(f, "btnauswaehlen_Click");
            });
            Klick(liste, "ribbonButton3");
            var filter = Ui.Get<RibbonLabel>(liste, "RibbonFilterLabel");
            Assert.Equal("1000208 Muster AG", filter.Text);
            Assert.Equal("100000001 Muster Hans", Ui.Get<RibbonLabel>(liste, "ribbonLabelPerson").Text);
            Assert.Contains("OD00000001", Liste.Dokumente(liste));
            Assert.Equal(new[] { "1000208" }, Partner(liste));
            // The person list must narrow the grid to the person's own number, and the partner
            // list must switch back to the partner's number only.
            Klick(liste, "ribbonbuttonPersonlist");
            Assert.Contains("OD00000007", Liste.Dokumente(liste));
            Assert.Equal(new[] { "100000001" }, Partner(liste));
            Klick(liste, "ribbonbuttonPartnerlist");
            Assert.Equal(new[] { "1000208" }, Partner(liste));

            // Clearing the filter hides the label and the person group and brings back documents
            // of other partners, such as OD00000003.
            Klick(liste, "RibbonFilterDelete");
            Assert.False(filter.Visible);
            Assert.False(Ui.Get<RibbonItemGroup>(liste, "ribbonGroupPerson").Visible);
            Assert.Contains("OD00000003", Liste.Dokumente(liste));
        }

        [Fact]
        public void EmployeeFilterListsTheDocumentsHeIsResponsibleFor()
        {
            var liste = Liste.Start(1);
            Ui.WhenShown<InputDialog>(f =>
            {
                Ui.Get<SfComboBox>(f, "cbmitarbeiter").SelectedValue = 2;
                Ui.Invoke(f, "btnok_Click");
            });
            // The answer picks employee 2, whose name then shows as the filter label; the list
            // holds that employee's document but not OD00000001.
            Klick(liste, "ribbonButtonGetMA");
            Assert.Equal("Beispiel Beat", Ui.Get<RibbonLabel>(liste, "RibbonFilterLabel").Text);
            Assert.Contains("OD00000008", Liste.Dokumente(liste));
            Assert.DoesNotContain("OD00000001", Liste.Dokumente(liste));
        }

        [Fact]
        public void DocumentIdFindsAnyonesDocument()
        {
            var liste = Liste.Start(1);
            Ui.WhenShown<InputDialog>(f =>
            {
                Ui.Get<TextBox>(f, "txtinput").Text = "OD00000008";
                Ui.Invoke(f, "btnok_Click");
            });
            // The id search yields exactly one row, and the id itself becomes the filter label.
            Klick(liste, "ribbonDokumntID");
            Assert.Equal(new[] { "OD00000008" }, Liste.Dokumente(liste));
            Assert.Equal("OD00000008", Ui.Get<RibbonLabel>(liste, "RibbonFilterLabel").Text);
        }

        [Fact]
        public void PreviewBelowRightOrInItsOwnWindowShowsTheSelectedDocument()
        {
            var liste = Liste.Start(1);
            var vorschau = Ui.Get<DocPreview>(liste, "docPreview1");
            var teilung = Ui.Get<SplitContainer>(liste, "splitContainer1");
            var pdf = Ui.Get<PdfViewerControl>(vorschau, "pdfViewerControl1");
            Liste.Waehle(liste, "OD00000003");
            // Selecting a document does not show the preview until a position is chosen.
            Assert.False(vorschau.Visible);
            Klick(liste, "RibbonBtnVorschauUnten");
            Assert.True(vorschau.Visible);
            Assert.Equal(Orientation.Horizontal, teilung.Orientation);
            Assert.True(pdf.IsDocumentLoaded);
            Assert.Equal("OD00000003", pdf.DocumentCaption);
            // Clicking the right-hand preview while the bottom one is shown only turns the split
            // to vertical and keeps the preview open.
            Klick(liste, "RibbonButtonVorschauRechts");
            Assert.Equal(Orientation.Vertical, teilung.Orientation);
            Liste.Waehle(liste, "OD00000001");
            Assert.Equal("OD00000001", pdf.DocumentCaption);
            // A second click on the already active right-hand preview hides the preview, so the
            // button toggles.
            Klick(liste, "RibbonButtonVorschauRechts");
            Assert.False(vorschau.Visible);

            Klick(liste, "RibbonBtnVorschauSepparat");
            // Single() fails if an earlier window was left open, which is why the test closes the
            // last one it opens.
            frmDocPreview fenster = Application.OpenForms.OfType<frmDocPreview>().Single();
            var fensterpdf = Ui.Get<PdfViewerControl>(fenster.docPreview1, "pdfViewerControl1");
            Assert.Equal("OD00000001", fensterpdf.DocumentCaption);
            Liste.Waehle(liste, "OD00000003");
            Assert.Equal("OD00000003", fensterpdf.DocumentCaption);
            Klick(liste, "RibbonBtnVorschauSepparat");
            // The separate preview also toggles: a second click disposes the window.
            Assert.True(fenster.IsDisposed);
            // The closed window told the list, which opens a new one on the next click.
            Klick(liste, "RibbonBtnVorschauSepparat");
            // This close keeps Application.OpenForms free of preview windows for the tests that
            // follow.
            Application.OpenForms.OfType<frmDocPreview>().Single().Close();
        }

        [Fact]
        public void AttributesShowTheDocumentItsApprovalsAndTheirNotes()
        {
            var db = new DB(AppParams.connectionstring);
            string kopie = db.copydoc("OD00000001", 1);
            // Two approvals are added for the copy: an active one and an inactive one. The check
            // grid must count only the active row, while the notes history must list both.
            db.Exec_SQL("insert into dokument_bewilligung (dokumentid, mitarbeiter_bewilligung, bewilligungstyp, mutiert_am, aktiv, betreff) values ('"
                + kopie + "', 3, 2, '2026-02-05', 1, 'Adresse'), ('" + kopie + "', 2, 2, '2026-01-05', 0, 'Betrag')");
            var liste = Liste.Start(1);
            Liste.Waehle(liste, kopie);
            Klick(liste, "RibbonButtonAttributeEinAusblenden");
            var werte = Ui.Get<Dokwerte>(liste, "dokwerte1");
            // The attribute panel is toggled through its width: 300 when shown and 0 when hidden.
            Assert.Equal(300, werte.Width);
            Assert.Contains(((DataTable)Ui.Get<SfDataGrid>(werte, "sfDataGrid1").DataSource).Rows.Cast<DataRow>(), r => r[1].ToString() == "Offerte Zahlungsverkehr");
            Assert.Single(((DataTable)Ui.Get<SfDataGrid>(werte, "sfdatagridpruefung").DataSource).Rows);

            Ui.Get<ToolStripMenuItem>(werte, "notizHistoryToolStripMenuItem").PerformClick();
            var notizen = Application.OpenForms.OfType<ApprovalNotes>().Last();
            Assert.Equal(new[] { "Adresse", "Betrag" }, ((DataTable)Ui.Get<SfDataGrid>(notizen, "sfDataGrid1").DataSource).Rows.Cast<DataRow>().Select(r => r["Betreff"].ToString()));
            notizen.Close();
            Klick(liste, "RibbonButtonAttributeEinAusblenden");
            Assert.Equal(0, werte.Width);
        }

        [Fact]
        public void SavedViewRestoresItsLayoutUntilDeletedAndBuiltInViewsAreOnlyOverwritten()
        {
            var liste = Liste.Start(1);
            // Grouping, a hidden column, a column width and the right-hand preview make a layout
            // that differs from the default in four ways, so each can be checked after the reload.
            Liste.Grid(liste).GroupColumnDescriptions.Add("DokTyp");
            Liste.Grid(liste).Columns["Partner"].Visible = false;
            Liste.Grid(liste).Columns["DokBez"].Width = 333;
            Klick(liste, "RibbonButtonVorschauRechts");
            Ui.WhenShown<SaveAnsicht>(f =>
            {
                Ui.Get<TextBox>(f, "txtbezeichnung").Text = "Nach Typ";
                Ui.Get<CheckBox>(f, "chkstandard").Checked = true;
                Ui.Invoke(f, "btnok_Click");
            });
            Klick(liste, "RibbonButtonViewSave");
            // The view is stored Base64-encoded as tab-separated lines, with preview=2 for the
            // right-hand preview. Decoding it must show the grouping line.
            Assert.Contains("group\tDokTyp", Helper.Strings.Base64Decode(Wert("select gridsettings from mitarbeiter_gridsettings where aktiv=1 and standard=1 and preview=2 and bezeichnung='Nach Typ'")));

            // A fresh list must open on the view flagged as standard and restore all four changes
            // from it.
            liste = Liste.Start(1);
            var ansicht = Ui.Get<RibbonComboBox>(liste, "ribbonCBAnsicht");
            var vorschau = Ui.Get<ToolStripComboBox>(liste, "tsrbvorschau");
            Assert.Equal("Nach Typ", ansicht.SelectedItem.Text);
            Assert.Equal(new[] { "DokTyp" }, Liste.Grid(liste).GroupColumnDescriptions);
            Assert.Equal(2, vorschau.SelectedIndex);
            Assert.False(Liste.Grid(liste).Columns["Partner"].Visible);
            Assert.Equal(333, Liste.Grid(liste).Columns["DokBez"].Width);
            // The Standard button must undo the saved view completely: no grouping, no preview,
            // attributes off and all columns visible again.
            Klick(liste, "RibbonButtonViewStandard");
            Assert.Empty(Liste.Grid(liste).GroupColumnDescriptions);
            Assert.Equal("Standard", ansicht.SelectedItem.Text);
            Assert.Equal(0, vorschau.SelectedIndex);
            Assert.False(Ui.Get<RibbonButton>(liste, "RibbonButtonAttributeEinAusblenden").Checked);
            Assert.True(Liste.Grid(liste).Columns["Partner"].Visible);
            ansicht.PerformDropDownItemClick(ansicht.DropDownItems.First(a => a.Text == "Nach Typ"));
            Assert.Equal(new[] { "DokTyp" }, Liste.Grid(liste).GroupColumnDescriptions);

            // Confirming the deletion must deactivate the row and remove the entry from the view
            // box.
            Ui.Answer(DialogResult.Yes, "Ansicht löschen");
            Klick(liste, "RibbonButtonViewDelete");
            Assert.Equal("", Wert("select id from mitarbeiter_gridsettings where aktiv=1 and bezeichnung='Nach Typ'"));
            Assert.DoesNotContain(ansicht.DropDownItems, a => a.Text == "Nach Typ");

            // A built-in view shows its saved columns in their order, its preview and its attributes.
            string gespeichert = Wert("select gridsettings from mitarbeiter_gridsettings where id=-100");
            ansicht.PerformDropDownItemClick(ansicht.DropDownItems.First(a => a.Text == "Vorschau rechts"));
            Assert.Equal(2, vorschau.SelectedIndex);
            Assert.Equal(300, Ui.Get<Dokwerte>(liste, "dokwerte1").Width);
            // Each decoded line is split at tabs. A line reading column, name, …, 1 marks a
            // visible column, and these names must equal the grid's visible columns in
            // DisplayIndex order.
            Assert.Equal(Helper.Strings.Base64Decode(gespeichert).Split('\n')
                    .Select(z => z.Split('\t')).Where(z => z[0] == "column" && z[3] == "1").Select(z => z[1]),
                Liste.Grid(liste).TableControl.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.Name));

            // A built-in view cannot be deleted; a sysadmin overwrites it with the current layout.
            List<string> meldung = Ui.Answer(DialogResult.OK, "Ansicht löschen");
            Klick(liste, "RibbonButtonViewDelete");
            Assert.Contains("kann nicht gelöscht werden", meldung.Single());
            Liste.Grid(liste).GroupColumnDescriptions.Add("Status");
            Ui.Answer(DialogResult.Yes, "Ansichten");
            Klick(liste, "ribbonSaveGridView");
            string ueberschrieben = Wert("select gridsettings from mitarbeiter_gridsettings where id=-100");
            var db = new DB(AppParams.connectionstring);
            // The saved settings are written back before the assertion, so a failing check cannot
            // leave the built-in view changed for other tests.
            db.add_parameter("@gespeichert", gespeichert);
            db.Exec_SQL("update mitarbeiter_gridsettings set gridsettings=@gespeichert where id=-100");
            Assert.Contains("group\tStatus", Helper.Strings.Base64Decode(ueberschrieben));

            // Without the sysadmins' package view, a saved standard view is shown under its own name
            // and "Standard" is the first entry.
            liste = Liste.Start(2);
            // The list started with 2 saves two views, and only Eins is marked as standard.
            foreach (string name in new[] { "Eins", "Zwei" })
            {
                Klick(liste, "RibbonButtonVorschauRechts");
                Ui.WhenShown<SaveAnsicht>(f =>
                {
                    Ui.Get<TextBox>(f, "txtbezeichnung").Text = name;
                    Ui.Get<CheckBox>(f, "chkstandard").Checked = name == "Eins";
                    Ui.Invoke(f, "btnok_Click");
                });
                Klick(liste, "RibbonButtonViewSave");
            }
            liste = Liste.Start(2);
            ansicht = Ui.Get<RibbonComboBox>(liste, "ribbonCBAnsicht");
            vorschau = Ui.Get<ToolStripComboBox>(liste, "tsrbvorschau");
            // The two views are deactivated right after loading and before any assertion, so they
            // do not carry over into later runs.
            db.Exec_SQL("update mitarbeiter_gridsettings set aktiv=0 where mitarbeiterid=2");
            Assert.Equal("Eins", ansicht.SelectedItem.Text);
            Assert.Equal(2, vorschau.SelectedIndex);
            Klick(liste, "RibbonButtonViewStandard");
            Assert.Equal("Standard", ansicht.SelectedItem.Text);
            Assert.Equal(0, vorschau.SelectedIndex);
        }

        [Fact]
        public void ShownDocumentsOpenInWordAndExcel()
        {
            var db = new DB(AppParams.connectionstring);
            string brief = db.copydoc("OD00000001", 1), kalkulation = db.copydoc("OD00000002", 1);
            var liste = Liste.Start(1);
            Liste.Waehle(liste, brief, kalkulation);
            int vorher = Office().Length;
            Klick(liste, "ribbibButtonShowDoc");
            // Waits until both launches are logged: one line for Word and one for Excel.
            Warte(() => Office().Length == vorher + 2);
            // Word is started with /a and Excel without a switch. Both open the file written to
            // tempdir under the document id plus its extension.
            Assert.Contains("winword.exe /a " + AppParams.tempdir + brief + ".docx", Office().Skip(vorher));
            Assert.Contains("excel.exe " + AppParams.tempdir + kalkulation + ".xlsx", Office().Skip(vorher));
            // Showing must log exactly one display entry for the copy and leave no edit lock
            // behind.
            Assert.Equal("1", Wert("select count(*) from OnDoc_DocLog where aktion='Dokument-Anzeige' and dokumentid='" + kalkulation + "'"));
            Assert.Equal("", Wert("select mitarbeiternr from DokInBearbeitung where dokumentid='" + brief + "'"));
        }

        [Fact]
        public void EditingRefusesLockedDocumentsTakesOverAndStoresTheEditedFile()
        {
            var db = new DB(AppParams.connectionstring);
            string kopie = db.copydoc("OD00000001", 1), sperre = "select mitarbeiternr from DokInBearbeitung where dokumentid='" + kopie + "'";
            var liste = Liste.Start(1);
            // After this call the lock query returns 2, so the edit attempt must be refused with a
            // single message and the lock kept.
            db.Dok_in_Bearbeitung(1, kopie, 2);
            List<string> meldung = Ui.Answer(DialogResult.OK, "Dokumentbearbeitung");
            Liste.Waehle(liste, kopie);
            Klick(liste, "RibbonButtonEditEditDoc");
            Assert.Equal("Das Dokument wird aktuell bearbeitet.", meldung.Single());
            Assert.Equal("2", Wert(sperre));

            // Now the lock query returns 1, so the list asks to release the lock. Answering No
            // must leave it in place.
            db.Dok_in_Bearbeitung(1, kopie, 1);
            meldung = Ui.Answer(DialogResult.No, "Dokumentsperrung aufheben");
            Liste.Menue(liste, "dokumentBearbeitenToolStripMenuItem");
            Assert.Single(meldung);
            Assert.Equal("1", Wert(sperre));

            // With another employee responsible, the edit needs three answers: releasing the lock,
            // acknowledging the takeover message, and choosing editing in the creation form.
            db.Exec_SQL("update dokument set verantwortlich=2 where dokumentid='" + kopie + "'");
            Ui.Answer(DialogResult.Yes, "Dokumentsperrung aufheben");
            meldung = Ui.Answer(DialogResult.OK, "Dokumentbearbeiutng");
            Ui.WhenShown<Dokumenterstellung>(f =>
            {
                Ui.Get<RadioButton>(f, "rbDokumentbearbeiten").Checked = true;
                Ui.Invoke(f, "btnErstellen_Click");
            });
            int vorher = Office().Length;
            Liste.Doppelklick(liste, kopie);
            string datei = AppParams.tempdir + kopie + ".docx", word = "winword.exe /a " + datei;
            // The test plays the editor: it overwrites the temp file with a template and moves its
            // write time a minute ahead, so the file counts as changed.
            File.WriteAllBytes(datei, File.ReadAllBytes(Ui.Repo("db/files/vorlage_brief.docx")));
            File.SetLastWriteTime(datei, DateTime.Now.AddMinutes(1));
            Assert.Single(meldung);
            Assert.Equal("1", Wert("select verantwortlich from dokument where dokumentid='" + kopie + "'"));
            // While the edit runs the lock is still held; the wait then expects the lock to clear
            // and Word to appear in the log.
            Assert.Equal("1", Wert(sperre));
            Warte(() => Wert(sperre) == "" && Office().Skip(vorher).Contains(word));
            Assert.Contains(word, Office().Skip(vorher));
            Assert.Equal("", Wert(sperre));
            // The stored content must equal the edited file byte for byte, compared as Base64.
            Assert.Equal(Convert.ToBase64String(File.ReadAllBytes(datei)), new DocGet(AppParams.connectionstring).GetDoc(kopie).dokument);

            vorher = Office().Length;
            // The interop menu entry must open the same temp file in Word again.
            Liste.Menue(liste, "wordInterOPEditToolStripMenuItem");
            Warte(() => Office().Skip(vorher).Contains(word));
            Assert.Contains(word, Office().Skip(vorher));
        }
    }
}
