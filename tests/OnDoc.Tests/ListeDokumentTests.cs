/*
 * Exercises the document actions of the main list: creating from templates, deleting, assigning,
 * archiving, printing, PDF output, copying, clipboard, grouping, and the signature check and
 * signing. Most tests work on fresh copies made by Kopie, so their state changes leave the seeded
 * documents untouched. Each test registers its dialog answers before triggering the ribbon button
 * or menu entry, then reads results back with Wert or through DocGet. Effects outside the database
 * show up in the Office log and in the .data folders for archive, printer and mail. Only lines and
 * files newer than the test's own start count there, and each instance fixes that start when it is
 * created.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Database;
using DOCGEN;
using OnDoc.Diverses;
using OnDoc.DocMgmt;
using OnDoc.Klassen;
using OnDoc.UICintrols;
using OnDoc.UIControls;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.ListView;
using Xunit;

namespace OnDoc.Tests
{
    /// <summary>Creating, changing, handing on, printing and signing documents from the main window's list.</summary>
    public class ListeDokumentTests : IDisposable
    {
        public void Dispose()
        {
            Liste.Schliessen();
        }

        private static string Wert(string sql, string id = "")
        {
            var db = new DB(AppParams.connectionstring);
            db.add_parameter("@id", id);
            db.Get_Tabledata(sql);
            return db.dsdaten.Tables.Count == 0 || db.dsdaten.Tables[0].Rows.Count == 0 ? "" : db.dsdaten.Tables[0].Rows[0][0].ToString();
        }

        /// <summary>
        /// Every copy is a new row, so tests can lock, couvert, archive or delete it without
        /// touching the seeded documents.
        /// </summary>
        private static string Kopie(string dokumentid)
        {
            return new DB(AppParams.connectionstring).copydoc(dokumentid, 1);
        }

        /// <summary>Puts the document into a couvert of the mailing line (status 1 dispatched, 2 being prepared).</summary>
        private static void Couvert(string dokumentid, int status)
        {
            // The status is concatenated as a number. The second insert links the document to
            // max(couvertnr), which is the couvert just inserted as long as no other couvert is
            // added in between.
            Wert("insert into versandcouvert (paketnr, partnernr, versandoption, status) values ('Test', 1000208, 'A', " + status + ")");
            Wert("insert into versandcouvert_dokument (couvertnr, dokumentid) select max(couvertnr), @id from versandcouvert", dokumentid);
        }

        private static void Klick(DokList liste, string knopf)
        {
            Ui.Klick(Ui.Get<RibbonButton>(liste, knopf));
        }

        /// <summary>
        /// Returns no lines when the variable is unset or the log does not exist yet.
        /// </summary>
        private static string[] Log()
        {
            string log = Environment.GetEnvironmentVariable("ONDOC_OFFICE_LOG");
            return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
        }

        // The Office log and the .data folders outlive a run: only what the test wrote counts.
        private readonly int zeilen = Log().Length;
        /// <summary>
        /// The one-second margin keeps a file written at the very start of the test from comparing
        /// as older than the start.
        /// </summary>
        private readonly DateTime beginn = DateTime.Now.AddSeconds(-1);

        /// <summary>
        /// Skipping the line count taken at construction leaves only the launches this test caused.
        /// </summary>
        private string[] Office()
        {
            return Log().Skip(zeilen).ToArray();
        }

        /// <summary>
        /// A file left over from an earlier run under the same name fails this check, because its
        /// write time lies before the start.
        /// </summary>
        private bool Geschrieben(string datei)
        {
            return File.Exists(datei) && File.GetLastWriteTime(datei) >= beginn;
        }

        /// <summary>
        /// At most 50 polls of 100 ms, about five seconds. It returns silently on timeout, so the
        /// next assertion reports the failure.
        /// </summary>
        private static void Warte(Func<bool> bis)
        {
            for (int i = 0; i < 50 && !bis(); i++)
                Thread.Sleep(100);
        }

        private static string[] Mails()
        {
            // Every file in the mail folder, read again on each call so a list taken before an
            // action can be subtracted.
            return Directory.GetFiles(Ui.Repo(".data/mail"));
        }

        /// <summary>The mails written since, header and decoded text.</summary>
        private static List<string> NeueMails(string[] vorher)
        {
            // Each mail is split only at its first blank line, so blank lines in the body stay
            // intact. The body is Base64-decoded as UTF-8 and appended to the raw text, so one
            // Contains check can match a header address or a phrase in the body. A body that is
            // not Base64 throws FormatException.
            return Mails().Except(vorher).Select(File.ReadAllText)
                .Select(m => m + Encoding.UTF8.GetString(Convert.FromBase64String(m.Split(new[] { "\r\n\r\n" }, 2, StringSplitOptions.None)[1]))).ToList();
        }

        /// <summary>
        /// Answers the coming message boxes in turn, each looked for only once the one before is
        /// answered (their titles may overlap); returns their texts.
        /// </summary>
        private static List<string> Antworten(params (DialogResult antwort, string titel)[] folge)
        {
            var texte = new List<string>();
            // naechste starts as null, so the lambda can refer to itself and register the
            // following step.
            Action<int> naechste = null;
            naechste = i =>
            {
                List<string> gesehen = null;
                // gesehen is assigned the returned list before the handler can run, so the
                // handler's closure sees the list for this step.
                gesehen = Ui.WhenShown<Form>(f =>
                {
                    // Setting DialogResult on a modally shown form closes it with that answer.
                    f.DialogResult = folge[i].antwort;
                    texte.AddRange(gesehen);
                    // The next step is registered only now. With two boxes both titled "Dokument
                    // kopieren", the first box therefore cannot satisfy both registrations.
                    if (i + 1 < folge.Length)
                        naechste(i + 1);
                }, folge[i].titel);
            };
            naechste(0);
            // texte is still empty here and fills as the boxes are answered, so callers read it
            // only after the click that raises them.
            return texte;
        }

        /// <summary>Answers the type choice with the type (returning the types offered) and, given a use, the creation form.</summary>
        private static List<string> Erstellen(string typ, string verwendung = null)
        {
            var typen = new List<string>();
            Ui.WhenShown<DokTypSelect>(f =>
            {
                var grid = Ui.Get<SfDataGrid>(f, "sfDataGrid1");
                // The offered type numbers are kept in view order, so IndexOf gives the row to
                // select; a type not offered yields -1.
                typen.AddRange(grid.View.Records.Select(r => ((DataRowView)r.Data)["Nr"].ToString()));
                grid.SelectedIndex = typen.IndexOf(typ);
                Ui.Invoke(f, "btnok_Click");
            });
            if (verwendung != null)
                Ui.WhenShown<Dokumenterstellung>(f =>
                {
                    // The description is built from the radio button name, which lets Neu find the
                    // created document by the same use.
                    Ui.Get<TextBox>(f, "txtbezeichnung").Text = "Neu " + verwendung;
                    Ui.Get<RadioButton>(f, verwendung).Checked = true;
                    Ui.Invoke(f, "btnErstellen_Click");
                });
            return typen;
        }

        private static string Neu(string verwendung)
        {
            // Finds the created document by the description Erstellen typed into the creation
            // form.
            return Wert("select dokumentid from dokument where bezeichnung=@id", "Neu " + verwendung);
        }

        [Fact]
        public void NewDocumentIsGeneratedStoredAndOpenedArchivedOrKeptAndUriTypesStartOutside()
        {
            var liste = Liste.Start(1);
            var db = new DB(AppParams.connectionstring);
            Liste.Waehle(liste, "OD00000001");
            // The answers are registered first; the menu click that follows then creates a type 1
            // document for the selected document's partner and opens it for editing.
            var typen = Erstellen("1", "rbDokumentbearbeiten");
            Liste.Menue(liste, "dokumentFürPartnerErstellenToolStripMenuItem");
            // The partner menu also offers type 5, which the favourites further down do not.
            Assert.Contains("5", typen);
            string offen = Neu("rbDokumentbearbeiten");
            Assert.Contains(offen, Liste.Dokumente(liste));
            string inhalt = new DocGet(AppParams.connectionstring).GetDoc(offen).dokument;
            // The bookmarks show the generated content took the partner's name, the typed
            // description and the right-hand signature.
            Assert.Equal("Muster AG", DocumentServicesTests.Bookmark(inhalt, "Partner_Name"));
            Assert.Equal("Neu rbDokumentbearbeiten", DocumentServicesTests.Bookmark(inhalt, "Bezeichnung"));
            Assert.Equal("Beat Beispiel", DocumentServicesTests.Bookmark(inhalt, "Unterschrift_Rechts"));
            // The call with 3 returns 1 for this opened document, against 0 for the documents
            // created for later editing or as PDF in the loop below.
            Assert.Equal(1, db.Dok_in_Bearbeitung(3, offen, 1));
            Warte(() => Office().Contains("winword.exe " + AppParams.tempdir + offen + ".docx"));
            Assert.Contains("winword.exe " + AppParams.tempdir + offen + ".docx", Office());

            typen = Erstellen("1", "rbasPDFarchivieren");
            Klick(liste, "RibbonButtonFavoriten");
            Assert.Equal(new[] { "1", "2" }, typen);
            string archiviert = Neu("rbasPDFarchivieren");
            // Archiving on creation sets status -2 and writes the PDF into the archive folder
            // during this test.
            Assert.Equal("-2", Wert("select status from dokument where dokumentid=@id", archiviert));
            Assert.True(Geschrieben(Path.Combine(Ui.Repo(".data/archive"), archiviert + ".pdf")));

            // For each use the stored extension must match, and the document must be neither
            // opened in Office nor marked like the opened one.
            foreach (var (verwendung, extension) in new[] { ("rbEditlater", "docx"), ("rbasPDF", "pdf") })
            {
                Erstellen("1", verwendung);
                Klick(liste, "RibbonButtonNewDoc");
                string id = Neu(verwendung);
                Assert.Contains(id, Liste.Dokumente(liste));
                Assert.Equal(extension, Wert("select extension from dokumentinhalt where dokumentid=@id", id));
                Assert.Equal(0, db.Dok_in_Bearbeitung(3, id, 1));
                Assert.DoesNotContain(Office(), l => l.Contains(id));
            }

            // A type with a URI asks for the partner and is started outside, which Mono refuses.
            string zahl = Wert("select count(*) from dokument");
            Erstellen("5");
            var suche = Ui.WhenShown<Partnersuche>(f =>
            {
                Ui.Get<TextBox>(f, "txtPartnerNr").Text = "1000300";
                Ui.Invoke(f, "btnsuche_Click");
            });
            // The partner search must be shown once, and the unchanged document count shows no row
            // was stored for this type.
            Assert.Throws<Win32Exception>(() => Klick(liste, "RibbonButtonCreateNewDoc"));
            Assert.Single(suche);
            Assert.Equal(zahl, Wert("select count(*) from dokument"));
        }

        [Fact]
        public void DeleteIsSoftAndSparesCouvertedDocuments()
        {
            string frei = Kopie("OD00000001"), versandt = Kopie("OD00000001"), vorbereitet = Kopie("OD00000001");
            Couvert(versandt, 1);
            Couvert(vorbereitet, 2);
            var liste = Liste.Start(1);
            // The free copy and the copy in a sent couvert are deleted together. Confirming with
            // Yes must delete the free one and report the couverted one.
            Liste.Waehle(liste, frei, versandt);
            Ui.Answer(DialogResult.Yes, "Dokument löschen");
            var meldung = Ui.Answer(DialogResult.OK, "Dokument archivieren");
            Klick(liste, "RibbonButtonEditDelete");
            Assert.Contains("ist in einem Couvert", meldung.Single());

            // A document in a couvert still being prepared is refused as well, this time from the
            // context menu.
            Liste.Waehle(liste, vorbereitet);
            Ui.Answer(DialogResult.Yes, "Dokument löschen");
            meldung = Ui.Answer(DialogResult.OK, "Dokument archivieren");
            Liste.Menue(liste, "dokumentLöschenToolStripMenuItem");
            Assert.Contains("vorbereitet", meldung.Single());
            // The bit column reads back as "False" or "True": only the free copy was deactivated,
            // so the delete is soft.
            Assert.Equal(new[] { "False", "True", "True" }, new[] { frei, versandt, vorbereitet }.Select(id => Wert("select aktiv from dokument where dokumentid=@id", id)));
            Assert.Equal(new[] { versandt, vorbereitet }.OrderBy(id => id), Liste.Dokumente(liste).Intersect(new[] { frei, versandt, vorbereitet }).OrderBy(id => id));
            // The delete is written to the document log for the free copy.
            Assert.Equal("Dokument gelöscht", Wert("select aktion from OnDoc_DocLog where dokumentid=@id", frei));
        }

        [Fact]
        public void AssignedDocumentsGoToTheEmployeeWhoIsMailedForEach()
        {
            string[] ids = { Kopie("OD00000001"), Kopie("OD00000002") };
            var liste = Liste.Start(1);
            Liste.Waehle(liste, ids);
            var vorher = Mails();
            Ui.WhenShown<InputDialog>(f =>
            {
                Ui.Get<SfComboBox>(f, "cbmitarbeiter").SelectedValue = 3;
                Ui.Invoke(f, "btnok_Click");
            });
            // Both selected copies move to employee 3 and leave the current list.
            Klick(liste, "RibbonButtonZuweisen");
            Assert.All(ids, id => Assert.Equal("3", Wert("select verantwortlich from dokument where dokumentid=@id", id)));
            Assert.Empty(Liste.Dokumente(liste).Intersect(ids));
            var mails = NeueMails(vorher);
            // One mail per document, each to the new employee and each naming its document id.
            Assert.Equal(2, mails.Count);
            Assert.All(mails, m => Assert.Contains("claudia.test@example.com", m));
            Assert.All(ids, id => Assert.Single(mails, m => m.Contains("Dokument " + id + " übertragen")));
        }

        [Fact]
        public void ArchiveStoresTheDocumentUnlessLockedCouvertedOrRefused()
        {
            // Five copies cover the cases: a free one, one locked by the current employee, one
            // locked by another, one in a sent couvert, and one whose stored content has been
            // removed.
            string frei = Kopie("OD00000001"), eigen = Kopie("OD00000001"), fremd = Kopie("OD00000001"), couvert = Kopie("OD00000001"), leer = Kopie("OD00000001");
            var db = new DB(AppParams.connectionstring);
            db.Dok_in_Bearbeitung(1, eigen, 1);
            db.Dok_in_Bearbeitung(1, fremd, 2);
            Couvert(couvert, 1);
            Wert("delete from dokumentinhalt where dokumentid=@id", leer);
            var liste = Liste.Start(1);
            Liste.Waehle(liste, frei, eigen);
            // The chained answers confirm archiving and then the release of the current employee's
            // own lock, so both the free and the locked copy end archived.
            Antworten((DialogResult.Yes, "archivieren und abschliessen"), (DialogResult.Yes, "Dokumentsperrung aufheben"));
            Klick(liste, "RibbonButtonArchivToOnBase");
            foreach (string id in new[] { frei, eigen })
            {
                Assert.Equal("-2", Wert("select status from dokument where dokumentid=@id", id));
                Assert.True(Geschrieben(Path.Combine(Ui.Repo(".data/archive"), id + ".docx")));
                Assert.DoesNotContain(id, Liste.Dokumente(liste));
            }

            // Each refused case answers the confirmation and then the box that explains the
            // refusal. The second text must name the reason, and the status must stay below
            // archived.
            foreach (var (id, titel, grund) in new[] { (fremd, "Dokumentbearbeitung", "aktuell bearbeitet"), (couvert, "Dokument archivieren", "in einem Couvert"), (leer, "", "Hinweismeldung") })
            {
                Liste.Waehle(liste, id);
                var texte = Antworten((DialogResult.Yes, "archivieren und abschliessen"), (DialogResult.OK, titel));
                Liste.Menue(liste, "archivierenToolStripMenuItem");
                Assert.Contains(grund, texte[1]);
                Assert.NotEqual("-2", Wert("select status from dokument where dokumentid=@id", id));
            }

            // Selecting all rows (with ones still to edit or to check) disables archiving.
            Liste.Waehle(liste, fremd);
            Assert.True(Ui.Get<RibbonButton>(liste, "RibbonButtonArchivToOnBase").Enabled);
            // OnKeyDown is protected, so it is called through reflection to run the grid's own
            // Ctrl+A handling as a real key press would.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Liste.Grid(liste).TableControl, new object[] { new KeyEventArgs(Keys.Control | Keys.A) });
            Assert.False(Ui.Get<RibbonButton>(liste, "RibbonButtonArchivToOnBase").Enabled);
        }

        [Fact]
        public void PrintSendsWordToThePrinterAndOpensExcelAndPdf()
        {
            string word = Kopie("OD00000001"), excel = Kopie("OD00000002");
            var liste = Liste.Start(1);
            // A Word copy, an Excel copy and a PDF are printed together.
            Liste.Waehle(liste, word, excel, "OD00000003");
            Ui.Answer(DialogResult.Yes, "Dokument drucken");
            // The action ends in a Win32Exception. The checks below show the Word file still
            // reached the printer folder, Excel was started with /w, and the PDF was written to
            // tempdir.
            Assert.Throws<Win32Exception>(() => Liste.Menue(liste, "druckenToolStripMenuItem"));
            Assert.True(Geschrieben(Path.Combine(Ui.Repo(".data/printer"), word + ".docx")));
            Warte(() => Office().Contains("excel.exe /w " + AppParams.tempdir + excel + ".xlsx"));
            Assert.Contains("excel.exe /w " + AppParams.tempdir + excel + ".xlsx", Office());
            Assert.True(Geschrieben(AppParams.tempdir + "OD00000003.pdf"));
        }

        [Fact]
        public void FinalPdfIsWrittenToTheTempFolder()
        {
            string id = Kopie("OD00000001");
            var liste = Liste.Start(1);
            Liste.Waehle(liste, id);
            Liste.Menue(liste, "pDFGenerierenToolStripMenuItem");
            Assert.True(Geschrieben(AppParams.tempdir + id + ".pdf"));
            // A file starting with %PDF has the PDF file signature.
            Assert.StartsWith("%PDF", File.ReadAllText(AppParams.tempdir + id + ".pdf"));
        }

        [Fact]
        public void CopyIsListedAndItsHistoryShowsWhatWasLogged()
        {
            var liste = Liste.Start(1);
            Liste.Waehle(liste, "OD00000001");
            // Both boxes carry the same title, so Antworten orders them: Yes to the question, then
            // OK to the notice, whose text holds the new id.
            var texte = Antworten((DialogResult.Yes, "Dokument kopieren"), (DialogResult.OK, "Dokument kopieren"));
            Liste.Menue(liste, "dokumentKopierenToolStripMenuItem");
            // The first match of OD followed by digits in the notice is taken as the copy's id.
            string kopie = Regex.Match(texte[1], "OD\\d+").Value;
            Assert.Contains(kopie, Liste.Dokumente(liste));
            Assert.Equal(Wert("select bezeichnung from dokument where dokumentid='OD00000001'"), Wert("select bezeichnung from dokument where dokumentid=@id", kopie));

            Liste.Waehle(liste, kopie);
            DataTable historie = null;
            // The handler takes the history grid's table and closes the window, so the table stays
            // readable after the dialog is gone.
            Ui.WhenShown<DokHistory>(f =>
            {
                historie = (DataTable)Ui.Get<SfDataGrid>(f, "sfDataGrid1").DataSource;
                f.Close();
            });
            Liste.Menue(liste, "historyToolStripMenuItem");
            // The first history row must be the copy entry, made under the logged-in employee.
            Assert.Equal("Dokumentkopie erstellt", historie.Rows[0]["Aktion"]);
            Assert.Equal("Muster Anna", historie.Rows[0]["Mitarbeiter"]);

            // With several rows selected the entries for one document are disabled.
            Liste.Waehle(liste, kopie, "OD00000001");
            var menue = Ui.Get<ContextMenuStrip>(liste, "ctxMenuDokList");
            menue.Show(Liste.Grid(liste), Point.Empty);
            Assert.All(new[] { "dokumentKopierenToolStripMenuItem", "historyToolStripMenuItem", "dokumentFürPartnerErstellenToolStripMenuItem", "zellenwertInZwischenablageKopierenToolStripMenuItem" },
                eintrag => Assert.False(Ui.Get<ToolStripMenuItem>(liste, eintrag).Enabled));
            menue.Close();
        }

        [Fact]
        public void CellValueIsCopiedFromTheMenuAndWithCtrlC()
        {
            var liste = Liste.Start(1);
            var grid = Liste.Grid(liste);
            // The selection lands on the DokBez cell of OD00000001, so the copied value is the
            // document's description.
            Liste.Waehle(liste, new[] { "OD00000001" }, grid.Columns.IndexOf(grid.Columns["DokBez"]));
            string wert = Wert("select bezeichnung from dokument where dokumentid='OD00000001'");
            // The clipboard is set to a different value first, so the assertion proves a new copy
            // happened.
            Clipboard.SetText("leer");
            Liste.Menue(liste, "zellenwertInZwischenablageKopierenToolStripMenuItem", grid.Columns.IndexOf(grid.Columns["DokBez"]));
            Assert.Equal(wert, Clipboard.GetText());
            Clipboard.SetText("leer");
            // ProcessCmdKey is protected and is invoked through reflection with an empty Message;
            // Ctrl+C must copy the same cell value as the menu.
            typeof(Control).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid.TableControl, new object[] { new Message(), Keys.Control | Keys.C });
            Assert.Equal(wert, Clipboard.GetText());
        }

        [Fact]
        public void AllGroupsCloseAndOpenFromBothMenus()
        {
            var liste = Liste.Start(1);
            var grid = Liste.Grid(liste);
            grid.GroupColumnDescriptions.Add("DokTyp");
            // Counts the record rows among the top-level group's display elements. This is 0 when
            // all groups are collapsed and equals Records.Count when all are open.
            Func<int> offen = () => grid.View.TopLevelGroup.DisplayElements.Count(e => e.IsRecords);
            var menue = Ui.Get<ContextMenuStrip>(liste, "ctxMenuDokList");
            menue.Show(grid, Point.Empty);
            // The group entries of the list menu are available once the grid is grouped.
            Assert.True(Ui.Get<ToolStripMenuItem>(liste, "gruppenSchliessenToolStripMenuItem").Available);
            Ui.Get<ToolStripMenuItem>(liste, "gruppenSchliessenToolStripMenuItem").PerformClick();
            Assert.Equal(0, offen());
            Ui.Get<ToolStripMenuItem>(liste, "gruppenÖffnenToolStripMenuItem").PerformClick();
            Assert.Equal(grid.View.Records.Count, offen());
            menue.Close();

            var rechtsklick = new DataGridViewCellMouseEventArgs(1, 0, 1, 1, new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0));
            // A right-click on a cell is simulated by calling the grid's own click handler, which
            // must switch the grid's menu to the group menu with its second pair of entries.
            typeof(SfDataGrid).GetMethod("TableCellMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { grid.TableControl, rechtsklick });
            Assert.Same(Ui.Get<ContextMenuStrip>(liste, "ctxMenuGroups"), grid.ContextMenuStrip);
            Ui.Get<ToolStripMenuItem>(liste, "gruppenSchliessenToolStripMenuItem1").PerformClick();
            Assert.Equal(0, offen());
            Ui.Get<ToolStripMenuItem>(liste, "gruppenÖffnenToolStripMenuItem1").PerformClick();
            Assert.Equal(grid.View.Records.Count, offen());
        }

        [Fact]
        public void DocumentsGoToSignatureCheckAloneWithCommentOrTogetherWithout()
        {
            string einzeln = Kopie("OD00000005"), a = Kopie("OD00000005"), b = Kopie("OD00000005"), ohne = Kopie("OD00000001");
            var liste = Liste.Start(1);
            var vorher = Mails();
            Liste.Waehle(liste, einzeln);
            var gewaehlt = new List<string>();
            // The dialog must preselect signers 1 and 2 and show the approval picture; the typed
            // note must then be stored with the check.
            Ui.WhenShown<frmToApproval>(f =>
            {
                gewaehlt.Add(Ui.Get<SfComboBox>(f, "cbboxunterschriftlinks").SelectedValue.ToString());
                gewaehlt.Add(Ui.Get<SfComboBox>(f, "cbboxunterschriftrechts").SelectedValue.ToString());
                gewaehlt.Add(Ui.Get<PictureBox>(f, "pxapproval1").Visible.ToString());
                Ui.Get<TextBox>(f, "txtnachricht").Text = "Bitte prüfen";
                Ui.Invoke(f, "btntoapproval_Click");
            });
            Klick(liste, "ribbonButtonToApproval");
            Assert.Equal(new[] { "1", "2", "True" }, gewaehlt);
            // Joins approver, approval type and note. A single document sent with a note reads
            // "2/2/Bitte prüfen", so the right-hand signer 2 becomes the approver.
            string pruefung = "select concat(mitarbeiter_bewilligung, '/', bewilligungstyp, '/', notiz) from dokument_bewilligung where aktiv=1 and dokumentid=@id";
            Assert.Equal("2/2/Bitte prüfen", Wert(pruefung, einzeln));

            // Two documents are sent after a Yes to one question, with no dialog and therefore an
            // empty note: "2/2/".
            Liste.Waehle(liste, a, b);
            Ui.Answer(DialogResult.Yes, "zur Unterschriftenprüfung?");
            Klick(liste, "ribbonButtonToApproval");
            Assert.All(new[] { a, b }, id => Assert.Equal("2/2/", Wert(pruefung, id)));
            var mails = NeueMails(vorher);
            // Three mails in total: one for the single document and one for each of the pair, all
            // to the approver.
            Assert.Equal(3, mails.Count);
            Assert.All(mails, m => Assert.Contains("beat.beispiel@example.com", m));

            // A document that needs no check refuses the whole selection.
            Liste.Waehle(liste, a, ohne);
            // Mixing in a document that needs no check refuses the whole selection with one
            // warning, and that document gets no check row.
            var warnung = Ui.Answer(DialogResult.OK, "Prüfung");
            Liste.Menue(liste, "zurUnterschriftenPrüfungToolStripMenuItem");
            Assert.Contains("keine Prüfung", warnung.Single());
            Assert.Equal("", Wert(pruefung, ohne));
        }

        [Fact]
        public void SignatureCheckApprovesAndSignsAndTheCounterFollows()
        {
            string id = Kopie("OD00000004");
            var liste = Liste.Start(1);
            var zaehler = Ui.Get<RibbonLabel>(liste, "ribbonLabelToApprove");
            // The "0" prefix makes an empty label count as zero: "" gives "0" and 0, "4" gives
            // "04" and 4.
            Func<int> offen = () => Convert.ToInt32("0" + zaehler.Text);
            // The timer handler is called directly, so the counter refreshes without waiting for
            // the timer.
            Ui.Invoke(liste, "timer1_Tick");
            int vorher = offen();
            // An active check for employee 1 on the copy must raise the counter by one at the next
            // tick.
            Wert("insert into dokument_bewilligung (dokumentid, mitarbeiter_bewilligung, bewilligungstyp, erstellt_am, mutiert_am, mutierer, aktiv) values (@id, 1, 2, getdate(), getdate(), 2, 1)", id);
            Ui.Invoke(liste, "timer1_Tick");
            Assert.Equal(vorher + 1, offen());

            Klick(liste, "ribbonButtonApproval");
            var form = Application.OpenForms.OfType<frmBewilligung>().Last();
            var approval = Ui.Get<Approval>(form, "approval1");
            var grid = Ui.Get<SfDataGrid>(approval, "sfDataGrid1");
            grid.SelectedItem = ((DataTable)grid.DataSource).Select("dokumentid='" + id + "'").Single();
            Ui.Invoke(approval, "btnbewilligen_Click");
            // The approval signs in the background; the test waits until its list of pending
            // documents is empty.
            while (approval.threaddoks.Count > 0)
                Thread.Sleep(100);
            Assert.Equal("11", Wert("select concat(approved, signiert) from dokument where dokumentid=@id", id));
            // The PDF is decoded one character per byte, so the signature text can be searched in
            // the raw file.
            Assert.Contains("gez. Anna Muster", Encoding.GetEncoding(28591).GetString(Convert.FromBase64String(new DocGet(AppParams.connectionstring).GetDocAsPDF(id).dokument)));

            // The first node of the tree must carry tag "1", which matches the Serienbrief number
            // 1 approved next.
            Assert.Equal("1", Ui.Get<Syncfusion.Windows.Forms.Tools.TreeViewAdv>(form, "treeViewAdv1").Nodes[0].Tag);
            Ui.Invoke(Ui.Get<Serienbrief>(form, "serienbrief1"), "ribbonButtonBewilligen_Click");
            Assert.Equal("11", Wert("select concat(approved, approval2) from edex_sb_serienbrief where serienbriefnr=1"));
            form.Close();
            Klick(liste, "ribbonButtonRefresh_Bewilligungen");
            // Both the document and the Serienbrief were approved, so the count drops by two from
            // vorher + 1 to vorher - 1.
            Assert.Equal(vorher - 1, offen());
        }

        [Fact]
        public void OnlyCheckedWordDocumentsAreSignedAndTheSignatureTestOpensThem()
        {
            string a = Kopie("OD00000001"), b = Kopie("OD00000001"), pdf = Kopie("OD00000003"), offen = Kopie("OD00000001");
            // Three copies are approved; offen stays unapproved, so selecting it with a refuses
            // signing with one message.
            foreach (string id in new[] { a, b, pdf })
                Wert("update dokument set approved=1 where dokumentid=@id", id);
            var liste = Liste.Start(1);
            Liste.Waehle(liste, a, offen);
            var fehler = Ui.Answer(DialogResult.OK, "Dokumente unterzeichnen");
            Liste.Menue(liste, "dokumentUnterzeichnenToolStripMenuItem");
            Assert.Contains("Nur Dokumente", fehler.Single());

            Liste.Waehle(liste, a, b, pdf);
            Ui.Answer(DialogResult.Yes, "Dokument unterzeichnen");
            Liste.Menue(liste, "dokumentUnterzeichnenToolStripMenuItem");
            // Only the approved Word copies are signed: the approved PDF and the unapproved copy
            // stay unsigned.
            Assert.Equal(new[] { "True", "True", "False", "False" }, new[] { a, b, pdf, offen }.Select(id => Wert("select signiert from dokument where dokumentid=@id", id)));
            string inhalt = new DocGet(AppParams.connectionstring).GetDoc(b).dokument;
            // Signing fills both signature bookmarks of the Word content.
            Assert.Equal("gez. Anna Muster", DocumentServicesTests.Bookmark(inhalt, "Unterschrift_Links"));
            Assert.Equal("gez. Beat Beispiel", DocumentServicesTests.Bookmark(inhalt, "Unterschrift_Rechts"));

            Liste.Waehle(liste, a);
            Liste.Menue(liste, "unterschriftTestsToolStripMenuItem");
            // The signature test opens the copy in Word, and its left-hand signature bookmark is
            // still set.
            Warte(() => Office().Any(l => l.Contains(AppParams.tempdir + a + ".docx")));
            Assert.Contains("winword.exe /a " + AppParams.tempdir + a + ".docx", Office());
            Assert.Equal("gez. Anna Muster", DocumentServicesTests.Bookmark(new DocGet(AppParams.connectionstring).GetDoc(a).dokument, "Unterschrift_Links"));
        }
    }
}
