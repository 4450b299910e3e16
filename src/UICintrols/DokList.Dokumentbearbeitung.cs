/*
 * Opens, creates, deletes and reassigns documents shown in the document list, and drives the
 * ribbon's preview layout buttons. dokument_bearbeiten checks the edit lock, couvert state,
 * archived status and responsibility before it marks a document with Dok_in_Bearbeitung mode 1. It
 * then opens the file through OpenDoc or shows the Dokumenterstellung dialog, whose DocFunction
 * picks the follow-up step. GetDoc loads content either from the REST API or through DOCGEN,
 * depending on AppParams.UseAPI. The fields selected_dokumentid, selected_partnernr, interop and
 * runmacros are shared: dialogs write them and GetDoc and OpenDoc read them, so they must be set
 * before those calls. Files opened for editing are registered with clsProcessWatch.
 */
using Helper;

using System;
using System.Data;
using System.Windows.Forms;

using OnDoc.DocMgmt;
using OnDoc.Klassen;
using OnDoc.UICintrols;
using OnDoc.UIControls;

namespace OnDoc.UICintrols
{
    public partial class DokList : UserControl, BroadcastListener.Interfaces.IMessageListener1
    {
        #region "Dokument Bearbeiten / Erstellung vorbereitung"

        /// <summary>
        /// Dokument unter DocumentID zum Bearbeiten öffnen
        /// </summary>
        /// <param name="dokid"></param>
        public void dokument_bearbeiten(string dokid, bool newdok = false)
        {
            // An empty dokid keeps the row already selected. Any other value replaces
            // selected_dokumentid, which GetDoc and every query below read.
            if (dokid != "")
                selected_dokumentid = dokid;
            // The content is loaded before any lock check. If the loaded document has empty
            // content, the method stops before any database work or lock change.
            var dok = GetDoc(false);
            if (dok.dokument == "")
                return;
            // One connection serves the lock query, the status and responsibility reads and the
            // final lock call. The finally block drops the reference whether the checks pass,
            // return early or throw.
            Database.DB connection = new Database.DB(AppParams.connectionstring);
            try
            {
                // Mode 3 is used as a query whose result decides whether editing may continue. 0
                // continues, 1 asks whether to lift an existing lock, and 2 stops. Any other value
                // falls through like 0.
                int response = connection.Dok_in_Bearbeitung(3, selected_dokumentid, AppParams.CurrentMitarbeiter);
                switch (response)
                {
                    case 0:
                        break;

                    case 1:
                        if (MessageBox.Show("Das Dokument wird aktuell bearbeitet." + Environment.NewLine + Environment.NewLine + "Sperrung aufheben?" + Environment.NewLine + Environment.NewLine + "Bitte vorgängig prüfen, ob das Dokument nicht mehr in Word/Excel geöffnet ist!", "Dokumentsperrung aufheben", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Answering Yes removes the document from clsProcessWatch's list and
                            // editing continues. Answering No ends the method with nothing
                            // changed.
                            clsProcessWatch.RemoveFromList(selected_dokumentid);
                        }
                        else
                        {
                            return;
                        }
                        break;

                    case 2:
                        MessageBox.Show("Das Dokument wird aktuell bearbeitet.", "Dokumentbearbeitung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                }
                // Failures of the couvert check are swallowed, so an error there does not block
                // editing. Only a result above zero stops it.
                try
                {
                    if (check_couvert(selected_dokumentid) > 0)
                    {
                        MessageBox.Show("Das Dokument ist bereits für die Versandstrasse couvertiert und kann nicht bearbeitet werden.", "Dokumentbearbeitung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                catch
                {
                }

                // Single quotes are doubled so an id containing an apostrophe stays inside the SQL
                // string literal; for example ab'c becomes ab''c.
                connection.Get_Tabledata("Select * from dokument_trefferliste where dokumentid='" + selected_dokumentid.Replace("'", "''") + "'", false, true);
                // Status -2 means the document was archived after the list was loaded. Row 0 is
                // read without a count check; if no row exists, the outer catch reports it and
                // editing stops.
                if (Convert.ToInt32(connection.dsdaten.Tables[0].Rows[0]["Status_Bezeichnungnr"]) == -2)
                {
                    MessageBox.Show("Das Dokument " + selected_dokumentid + " wurde zwischenzeitlich archiviert und kann nicht mehr bearbeitet werden.", "Dokument bearbeiten", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // This query reuses connection.dsdaten, so Tables[0] now holds the dokument row
                // instead of the list row read above.
                connection.Get_Tabledata("Select * from dokument where dokumentid='" + selected_dokumentid.Replace("'", "''") + "'", false, true);

                /// Prüfen ob Verantwortung geändert werden soll
                if (Convert.ToInt32(connection.dsdaten.Tables[0].Rows[0]["verantwortlich"]) != AppParams.CurrentMitarbeiter)
                {
                    // Taking over responsibility is a condition of editing. OK writes the current
                    // staff number as verantwortlich and logs it. Cancel ends the method before
                    // the document is marked.
                    if (MessageBox.Show("Durch die Bearbeitung wird die Dokument-Verantwortung übernommen.", "Dokumentbearbeiutng", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                    {
                        connection.Exec_SQL("Update dokument set verantwortlich=" + AppParams.CurrentMitarbeiter + " where dokumentid='" + selected_dokumentid.Replace("'", "''") + "'");
                        Logging.DocLog.Info("Verantwortung für Bearbeitung übernommen", "Doklist", selected_dokumentid, selected_partnernr, "Verantwortung übernommen");
                    }
                    else
                    {
                        return;
                    }
                }
                Logging.Logging.Debug("Vor Dok In Bearbeitung", "ondoc client", "");
                // Mode 1 is called only after every check above has passed, so a refused or failed
                // check never leaves this mark behind.
                connection.Dok_in_Bearbeitung(1, selected_dokumentid, AppParams.CurrentMitarbeiter);
            }
            catch (Exception ex)
            {
                // Any exception from the reads above lands here, including a missing row at
                // Rows[0]. The message shows the id and the exception text, and nothing is opened.
                MessageBox.Show("Das Dokument " + selected_dokumentid + " konnte nicht bearbeitet werden." + Environment.NewLine + "Fehler: " + ex.Message, "Dokument bearbeiten", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            finally
            {
                connection = null;
            }

            Logging.DocLog.Info("Dokument bearbeiten", "Doklist", selected_dokumentid, selected_partnernr, "Dokument bearbeiten: InterOP: " + interop.ToString());
            // For a document just created by createnewdoc, the dialog is skipped and the file
            // opens at once with editdoc true, so OpenDoc also registers it with clsProcessWatch.
            if (newdok)
                OpenDoc(dok, true, interop, runmacros);
            else
            {
                // Otherwise the Dokumenterstellung dialog runs modally for the selected id, and
                // its DocFunction selects the follow-up.
                var dokmgmt = new Dokumenterstellung(selected_dokumentid);
                dokmgmt.ShowDialog();
                Database.DB db2 = new Database.DB(AppParams.connectionstring);
                switch (dokmgmt.DocFunction)
                {
                    // Case 0 calls Dok_in_Bearbeitung with mode 2. No other case does, so for them
                    // the mode 1 call made above stays the last one.
                    case 0:
                        db2.Dok_in_Bearbeitung(2, selected_dokumentid, AppParams.CurrentMitarbeiter);
                        db2 = null;
                        break;

                    case 1:    // Schreiben öffnen
                        Cursor = Cursors.WaitCursor;
                        Application.DoEvents();


                        // The dialog may have changed the id, partner and open options, so the
                        // shared fields are refreshed before GetDoc reads selected_dokumentid
                        // again.
                        selected_dokumentid = dokmgmt.dokumentid;
                        selected_partnernr = dokmgmt.partnernr.ToString();
                        interop = dokmgmt.interop;
                        runmacros = dokmgmt.runmacros;

                        dok = GetDoc(false);
                        // The file is opened with editdoc true and runmacros false, so OpenDoc
                        // adds the temp file to clsProcessWatch.
                        OpenDoc(dok, true, interop, false);
                        Cursor = Cursors.Default;
                        Application.DoEvents();
                        break;

                    // In case 6 the path comes from the dialog's filename and nothing is opened
                    // here; the path is only added to clsProcessWatch with a type label.
                    case 6:
                        selected_dokumentid = dokmgmt.dokumentid;
                        selected_partnernr = dokmgmt.partnernr.ToString();
                        interop = dokmgmt.interop;
                        var filename = dokmgmt.filename;
                        var extension = System.IO.Path.GetExtension(filename);
                        var typ = "";
                        // The comparison ignores case through ToUpper; for example Brief.docm
                        // gives .DOCM and the type Word. An unlisted extension such as .pdf leaves
                        // typ empty, and the file is still added.
                        switch (extension.ToUpper())
                        {
                            case ".DOCX":
                            case ".DOCM":
                            case ".DOC":
                            case ".DOT":
                            case ".WORD":
                            case ".DOTM":
                                typ = "Word";
                                break;

                            case ".XLSM":
                            case ".XLSX":
                            case ".XLST":
                            case ".XLS":
                            case ".XLT":
                                typ = "Excel";
                                break;
                        }

                        Logging.Logging.Debug("Doklist Docfunction=6", "Doklist", "");
                        clsProcessWatch.AddToList(selected_dokumentid, filename, typ);
                        break;

                    case 4: // Dokument archivieren
                        // Archiving uses the id the dialog reports, which is not re-read into
                        // selected_dokumentid in this case.
                        archivedoc(dokmgmt.dokumentid);
                        break;

                    case 5:
                        break;
                }
                db2 = null;
            }
        }

        /// <summary>
        /// Holt einen Dokumentobjekt ab.
        /// </summary>
        /// <returns></returns>
        private Model.clsdok GetDoc(bool AsPDF = false)
        {
            // This empty clsdok is returned unchanged when no document is selected, or when the
            // API answers with a status other than OK.
            Model.clsdok dok = new Model.clsdok("", "", "", "");
            if (selected_dokumentid == "")
            {
                return dok;
            }
            // AppParams.UseAPI selects the source: only the exact string YES uses the REST
            // service. Any other value reads through DOCGEN.DocGet with the connection string.
            if (AppParams.UseAPI == "YES")
            {
                // The PDF variant only swaps the endpoint name. The id is appended as it stands;
                // for example id 123 gives api/GetDocument?dokid=123 under RESTURI.
                var url = AppParams.RESTURI + "api/GetDocument?dokid=" + selected_dokumentid;
                if (AsPDF)
                {
                    url = AppParams.RESTURI + "api/GetDocumentPDF?dokid=" + selected_dokumentid;
                }
                System.Net.HttpWebRequest httpWebRequest = (System.Net.HttpWebRequest)System.Net.HttpWebRequest.Create(url);
                httpWebRequest.Method = "GET";
                // The API key is sent as a Bearer token in the Authorization header.
                httpWebRequest.Headers["Authorization"] = "Bearer " + AppParams.apikey;
                using (System.Net.HttpWebResponse httpResponse = (System.Net.HttpWebResponse)httpWebRequest.GetResponse())
                {
                    if (httpResponse.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        System.IO.StreamReader reader = new System.IO.StreamReader(httpResponse.GetResponseStream());
                        string json = reader.ReadToEnd();
                        // The whole response body is read into one string and deserialised with
                        // Json.NET into a clsdok.
                        dok = Newtonsoft.Json.JsonConvert.DeserializeObject<Model.clsdok>(json);
                    }
                    else
                    {
                        // A status other than OK is only logged, with the URL and status text. The
                        // caller still receives the empty object.
                        Logging.Logging.Error(url + ": " + httpResponse.StatusCode + " / " + httpResponse.StatusDescription, "Clinet - DokList GetDocument", "");
                    }
                }
            }
            else
            {
                DOCGEN.DocGet docget = new DOCGEN.DocGet(AppParams.connectionstring);
                if (AsPDF)
                {
                    dok = docget.GetDocAsPDF(selected_dokumentid);
                }
                else
                {
                    dok = docget.GetDoc(selected_dokumentid);
                }
            }

            // A document without an extension is reported as not found, but the object is still
            // returned, so callers must check its fields themselves.
            if (dok.extension.ToString() == "")
            {
                MessageBox.Show("Das Dokument mit der ID " + selected_dokumentid + " wurde nicht gefunden.", "");
                return dok;
            }

            return dok;
        }

        /// <summary>
        /// Offnet das Dokument - je nach Dateityp mit dem jeweiligen Programm
        /// </summary>
        /// <param name="dok">Dokument als model.clsdok</param>
        /// <param name="editdoc">Dokument soll editiert werden - in diesem Falle wird es in die clsProcessWatch aufgenommen</param>
        /// <param name="interop">Word, Excel... wird zusammen mit Visual Studio Tools for Office geöffnet</param>
        private void OpenDoc(Model.clsdok dok, bool editdoc = false, bool interop = false, bool runmacros = false)
        {
            // Dispatch uses only the first character of the upper-cased extension: docx or DOTM go
            // to Word, xlsx to Excel, and pdf to the shell. Any other first letter opens nothing.
            // An empty extension makes Substring throw.
            switch (dok.extension.ToUpper().Substring(0, 1))
            {
                case "D":
                    var _OfficeMethods1 = new clsFileHelper();
                    var tempfile = "";
                    // Each branch first writes the content to a temp file under AppParams.tempdir,
                    // built from the id, extension and document name. That path is what the editor
                    // opens and what clsProcessWatch tracks.
                    tempfile = _OfficeMethods1.save_temp_file(dok.dokument, selected_dokumentid, AppParams.tempdir, dok.extension, dok.dokumentname);
                    interop = true;
                    if (interop)
                    {
                        // clsWordEdit receives the connection string, REST URI and API key with
                        // the temp file, and runmacros is passed as useruntime.
                        OnDocOffice.clsWordEdit word = new OnDocOffice.clsWordEdit(connectionstring: AppParams.connectionstring, filename: tempfile, dokid: selected_dokumentid, resturi: AppParams.RESTURI, apikey: AppParams.apikey);
                        word.Edit_Document(useruntime: runmacros);
                        word = null;
                    }
                    else
                    {
                        System.Diagnostics.Process.Start("winword.exe", "/n " + tempfile);
                    }
                    // Only edit opens register the temp file with clsProcessWatch. Opens without
                    // editdoc leave no entry.
                    if (editdoc)
                    {
                        clsProcessWatch.AddToList(selected_dokumentid, tempfile, "Word");
                    }
                    _OfficeMethods1 = null;
                    return;

                case "X":
                    var _OfficeMethods2 = new clsFileHelper();
                    tempfile = _OfficeMethods2.save_temp_file(dok.dokument, selected_dokumentid, AppParams.tempdir, dok.extension, dok.dokumentname);
                    // Excel goes through clsExcelEdit only when the caller passes interop true.
                    // Otherwise excel.exe is started on the temp file.
                    if (interop)
                    {
                        OnDocOffice.clsExcelEdit excel = new OnDocOffice.clsExcelEdit(connectionstring: AppParams.connectionstring, filename: tempfile, dokid: selected_dokumentid);
                        excel.Edit_Document(runmacros);
                        excel = null;
                    }
                    else
                    {
                        // The temp path is quoted, so a path containing spaces stays one argument.
                        System.Diagnostics.Process.Start("excel.exe", "\"" + tempfile + "\"");
                    }
                    if (editdoc)
                    {
                        clsProcessWatch.AddToList(selected_dokumentid, tempfile, "Excel");
                    }
                    _OfficeMethods2 = null;
                    return;

                case "P":
                    var _OfficeMethods = new clsFileHelper();
                    tempfile = _OfficeMethods.save_temp_file(dok.dokument, selected_dokumentid, AppParams.tempdir, dok.extension, dok.dokumentname);
                    // Passing the bare path lets Windows open the file with the program associated
                    // with its type.
                    System.Diagnostics.Process.Start(tempfile);
                    if (editdoc)
                    {
                        clsProcessWatch.AddToList(selected_dokumentid, tempfile, "PDF");
                    }
                    _OfficeMethods = null;
                    break;
            }
        }
        #endregion "Dokument Bearbeiten / Erstellung vorbereitung"

        #region "UI Events"

        private void barcodeDemoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DOCGEN.DocGen docgen = new DOCGEN.DocGen();
            OnDoc.Helper.FileHelper h = new OnDoc.Helper.FileHelper();
            h.SaveBase64ToFile(docgen.Barcodetest(selected_dokumentid), "x:\\test.png");
        }

        #region "Ribbon und Toolstrip"

        /// <summary>
        /// Typing in the box only updates vorschauposition. The layout changes only in the
        /// selection handler below.
        /// </summary>
        private void tsrbvorschau_TextChanged(object sender, EventArgs e)
        {
            vorschauposition = tsrbvorschau.Text;
        }

        private void tsrbvorschau_SelectedIndexChanged(object sender, EventArgs e)
        {
            vorschauposition = tsrbvorschau.Text;

            // The layout follows the box text, so these strings must match its items exactly. An
            // unknown text changes nothing.
            switch (vorschauposition)
            {
                case "Keine Vorschau":
                    // Hiding the preview moves the splitter to the full control height.
                    splitContainer1.SplitterDistance = this.Height;
                    splitContainer1.Orientation = Orientation.Horizontal;
                    docPreview1.Visible = false;
                    break;

                case "Vorschau unten":
                    // The bottom preview splits the height in half; for example a height of 600
                    // puts the splitter at 300.
                    splitContainer1.SplitterDistance = this.Height / 2;
                    splitContainer1.Orientation = Orientation.Horizontal;
                    docPreview1.Visible = true;
                    docPreview1.Show_Doc(selected_dokumentid);
                    docPreview1.Hide_Editbuttons();
                    break;

                case "Vorschau rechts":
                    // The right-hand preview puts a vertical splitter at one third of the width;
                    // for example a width of 900 puts it at 300.
                    splitContainer1.SplitterDistance = this.Width / 3;
                    splitContainer1.Orientation = Orientation.Vertical;
                    docPreview1.Visible = true;
                    docPreview1.Show_Doc(selected_dokumentid);
                    docPreview1.Hide_Editbuttons();
                    break;

                case "Eigenes Fenster":
                    splitContainer1.SplitterDistance = this.Height;
                    splitContainer1.Orientation = Orientation.Horizontal;
                    docPreview1.Visible = false;
                    // While Separate_Vorschau_offen is set, this handler opens no second window.
                    // In both branches UpdateView is broadcast under the selected id.
                    if (!Separate_Vorschau_offen)
                    {
                        DocMgmt.frmDocPreview vorschau = new DocMgmt.frmDocPreview();
                        vorschau.Show();
                        Separate_Vorschau_offen = true;
                        BroadcastListener.Classes.Factory.Broadcaster().Broadcast(selected_dokumentid, new BroadcastListener.Classes.SenderInfo(sender: "Doklist", msg: "UpdateView", data: ""));
                    }
                    else
                    {
                        BroadcastListener.Classes.Factory.Broadcaster().Broadcast(selected_dokumentid, new BroadcastListener.Classes.SenderInfo(sender: "Doklist", msg: "UpdateView", data: ""));
                    }
                    break;
            }
        }

        private void vertragPDFDEMOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Model.clsdok dok = new Model.clsdok("", "", "", "");
            dok = GetDoc(false);
            DOCGEN.Generator.DocGenerator_from_EDOKA doc = new DOCGEN.Generator.DocGenerator_from_EDOKA(AppParams.connectionstring);
        }

        private void RibbonButtonExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void RibbonBtnVorschauNo_Click(object sender, EventArgs e)
        {
            tsrbvorschau.SelectedIndex = 0;
            update_currentview();
        }

        /// <summary>
        /// Takes a snapshot of the view into currentview: the preview index, the attribute panel as
        /// 1 or 0, the splitter distance, and the grid layout serialised to a memory stream and
        /// stored as Base64. Any exception is swallowed, so keys written before a failure keep
        /// their new values and later keys keep their old ones.
        /// </summary>
        private void update_currentview()
        {
            try
            {
                currentview["Preview"] = tsrbvorschau.SelectedIndex;
                if (RibbonButtonAttributeEinAusblenden.Checked)
                {
                    currentview["Attributes"] = 1;
                }
                else
                {
                    currentview["Attributes"] = 0;
                }
                currentview["Splitterdistance"] = splitContainer1.SplitterDistance;
                System.IO.MemoryStream stream = new System.IO.MemoryStream();
                sfDataGrid1.Serialize(stream);
                Application.DoEvents();
                currentview["Gridsettings"] = Convert.ToBase64String(stream.ToArray());
            }
            catch
            { }
        }

        /// <summary>
        /// Each preview button toggles. A second click on the active position returns to index 0,
        /// which is no preview. The snapshot is taken after the index changes.
        /// </summary>
        private void RibbonBtnVorschauUnten_Click(object sender, EventArgs e)
        {
            if (tsrbvorschau.SelectedIndex == 1)
            {
                tsrbvorschau.SelectedIndex = 0;
            }
            else
            {
                tsrbvorschau.SelectedIndex = 1;
            }
            update_currentview();
        }

        private void RibbonButtonVorschauRechts_Click(object sender, EventArgs e)
        {
            if (tsrbvorschau.SelectedIndex == 2)
            {
                tsrbvorschau.SelectedIndex = 0;
            }
            else
            {
                tsrbvorschau.SelectedIndex = 2;
            }
            update_currentview();
        }

        /// <summary>
        /// Here the snapshot is taken before the index changes, so it records the previous
        /// position. If the window is already open, a Close broadcast is sent and errors are
        /// ignored. If index 3 is selected but no window is open, the selection handler is called
        /// directly, because the index would not change. Otherwise index 3 is selected.
        /// </summary>
        private void RibbonBtnVorschauSepparat_Click(object sender, EventArgs e)
        {
            update_currentview();
            if (Separate_Vorschau_offen)
            {
                try
                {
                    BroadcastListener.Classes.Factory.Broadcaster().Broadcast(selected_dokumentid, new BroadcastListener.Classes.SenderInfo(sender: "Doklist", msg: "Close", data: ""));
                }
                catch
                {
                }
            }
            else if (tsrbvorschau.SelectedIndex == 3 && !Separate_Vorschau_offen)
            {
                tsrbvorschau_SelectedIndexChanged(sender, e);
            }
            else
            {
                tsrbvorschau.SelectedIndex = 3;
            }
        }
        #region "BroadcastListener"

        /// <summary>
        /// Starts approval as if the approval ribbon button had been clicked, passing null for the
        /// sender and the arguments.
        /// </summary>
        public void StartPruefung()
        {
            ribbonButtonApproval_Click(null, null);
        }

        /// <summary>
        /// Clears all filters, then narrows the list to this one id before reloading. The id is
        /// shown in the filter label together with its delete button.
        /// </summary>
        public void ShowDoc(string dokumentid)
        {
            Filter_Loeschen();
            Search_Docid = dokumentid;

            RibbonFilterLabel.Text = dokumentid;
            RibbonFilterLabel.Visible = true;
            RibbonFilterDelete.Visible = true;
            refresh_dokumente();
        }

        #endregion "BroadcastListener"

        #endregion "Ribbon und Toolstrip"

        #region "Documenten erstellen"

        private void RibbonButtonCreateNewDoc_Click(object sender, EventArgs e)
        {
            // Passing 0 for both values makes createnewdoc ask for the document type and pass no
            // partner.
            createnewdoc(0, 0);
        }

        public void createdocumentpaket(int partnernr, int dokumentpaketnr)
        {
            // The package form is shown modelessly with the current profilnr, and this method
            // returns at once.
            Dokumentpaket paket = new Dokumentpaket(dokumentpaketnr, partnernr, profilnr);
            paket.Show();
        }

        public void createsb(int dokumenttypnr)
        {
            // The form is shown before create_new_sb is called, so creation runs on a visible
            // window.
            frmSerienbrief serienbrief = new frmSerienbrief(profilnr);
            serienbrief.Show();
            serienbrief.create_new_sb(dokumenttypnr);
        }

        /// <summary>
        /// Erstellung eines neuen Dokuments
        /// </summary>
        /// <param name="partnernr"></param>
        /// <param name="dokumenttypnr"></param>
        /// <param name="Favoriten"></param>
        /// <param name="interaktion"></param>
        public void createnewdoc(int partnernr, int dokumenttypnr, bool Favoriten = false, string interaktion = "Yes", string showdoc = "Yes")
        {
            // Type 0 means no type was given. The selection dialog with vorlagentype 1 supplies
            // it, and cancelling ends the method.
            if (dokumenttypnr == 0)
            {
                var auswahldokumenttyp = new DokTypSelect(Favoriten);
                auswahldokumenttyp.vorlagentype = 1;
                auswahldokumenttyp.ShowDialog(this);
                if (auswahldokumenttyp.DialogResult == DialogResult.OK)
                {
                    dokumenttypnr = auswahldokumenttyp.dokumenttypnr;
                }
                else
                {
                    return;
                }
            }
            // profilnr is read again from the selected profile's Tag on every call, so a profile
            // must be selected in RibbonCBProfil.
            profilnr = Convert.ToInt32(RibbonCBProfil.SelectedItem.Tag.ToString());
            var sqlDoktype = new Database.DB(AppParams.connectionstring);
            // A non-empty uri marks a type whose URI is started with the shell instead of running
            // Dokumenterstellung. Rows[0] is read directly, so the type number must exist.
            sqlDoktype.Get_Tabledata("Select isnull(uri,'') from dokumenttyp where dokumenttypnr=" + dokumenttypnr, false, true);
            if (sqlDoktype.dsdaten.Tables[0].Rows[0][0].ToString() != "")
            {
                var urischema = sqlDoktype.dsdaten.Tables[0].Rows[0][0].ToString();
                bool showdialog = false;
                bool Nodialog = true;

                // The second column of the first Dokumenttyp_BP_Person_Erstellung row controls the
                // partner search. The value 2 sets showdialog true and Nodialog false. The value
                // 1, any other value, or no row at all leaves showdialog false and Nodialog true.
                sqlDoktype.Get_Tabledata("select * from Dokumenttyp_BP_Person_Erstellung where dokumenttypnr=" + dokumenttypnr, false, true);
                if (sqlDoktype.dsdaten.Tables[0].Rows.Count == 0)
                {
                    showdialog = false;
                    Nodialog = true;
                }
                else
                {
                    if (sqlDoktype.dsdaten.Tables[0].Rows[0][1].ToString() == "2")
                        showdialog = true;
                    if (sqlDoktype.dsdaten.Tables[0].Rows[0][1].ToString() == "1")
                        showdialog = false;

                    if (showdialog)
                    {
                        Nodialog = false;
                    }
                }
                sqlDoktype = null;

                // The &partnernr& placeholder is filled in before starting; for example
                // x?p=&partnernr& with partner 1234 becomes x?p=1234. A partner number below 1 is
                // first asked for with Partnersuche.
                if (urischema.Contains("&partnernr&"))
                {
                    if (partnernr < 1)
                    {
                        Partnersuche auswahlpartner = new Partnersuche(showdialog, true, Nodialog, dokumenttypnr);
                        auswahlpartner.ShowDialog();
                        if (auswahlpartner.DialogResult == DialogResult.OK)
                        {
                            urischema = urischema.Replace("&partnernr&", auswahlpartner.partnernr.ToString());
                            System.Diagnostics.Process.Start(urischema);
                            return;
                        }
                        // A cancelled partner search starts nothing.
                        return;
                    }
                    else
                    {
                        urischema = urischema.Replace("&partnernr&", partnernr.ToString());
                        System.Diagnostics.Process.Start(urischema);
                        return;
                    }
                }
                // A URI without the placeholder is started unchanged.
                System.Diagnostics.Process.Start(urischema);
            }
            else
            {
                sqlDoktype = null;
                var dokMgmt = new Dokumenterstellung(partnernr, dokumenttypnr, profilnr);

                // With interaktion No, the dialog is shown, hidden at once, asked to create the
                // document without displaying it, then disposed. DocFunction and the other results
                // are still read from it below.
                if (interaktion == "No")
                {
                    dokMgmt.Show();
                    dokMgmt.Visible = false;

                    dokMgmt.Dokument_Erstellen(showdocument: false);
                    dokMgmt.Dispose();
                }
                else
                    dokMgmt.ShowDialog();
                // The list is refreshed before the follow-up, so the new document already appears
                // in it.
                refresh_dokumente();
                switch (dokMgmt.DocFunction)
                {
                    case 1:    // Schreiben öffnen
                        if (dokMgmt.dokumentid != "")
                        {
                            Cursor = Cursors.WaitCursor;
                            Application.DoEvents();

                            selected_dokumentid = dokMgmt.dokumentid;
                            selected_partnernr = dokMgmt.partnernr.ToString();
                            interop = dokMgmt.interop;
                            runmacros = dokMgmt.runmacros;
                            // Passing newdok true makes dokument_bearbeiten run the lock, couvert,
                            // status and responsibility checks. It then opens the file directly
                            // instead of showing the dialog again.
                            dokument_bearbeiten(selected_dokumentid, true);
                            Cursor = Cursors.Default;
                            Application.DoEvents();
                        }
                        break;

                    case 2:   // Dokument löschen
                        if (dokMgmt.dokumentid != "")
                        {
                            // Deleting goes through dokument_loeschen, so the couvert check
                            // applies. The list is then refreshed a second time.
                            dokument_loeschen(dokMgmt.dokumentid);
                            refresh_dokumente();
                        }

                        break;

                    case 3:
                        break;

                    case 4: // Dokument archivieren
                        archivedoc(dokMgmt.dokumentid);
                        break;

                    case 5:
                        break;

                    case 6:
                        selected_dokumentid = dokMgmt.dokumentid;
                        selected_partnernr = dokMgmt.partnernr.ToString();
                        interop = dokMgmt.interop;
                        runmacros = dokMgmt.runmacros;
                        var filename = dokMgmt.filename;

                        var checkDB = new Database.DB(AppParams.connectionstring);
                        checkDB.clear_parameter();
                        checkDB.add_parameter("@dokumentid", selected_dokumentid);
                        // The stored procedure ondoc_check_delete_einzeldokument is called with
                        // the id. A first value above 0 ends the case without marking or watching
                        // the file.
                        checkDB.Get_Tabledata("ondoc_check_delete_einzeldokument", true, false);
                        if (Convert.ToInt32(checkDB.dsdaten.Tables[0].Rows[0][0]) > 0)
                        {
                            checkDB = null;
                            break;
                        }
                        Logging.Logging.Debug("Doklist Docfunction=6", "Doklist", "");
                        // Otherwise the document is marked with mode 1, and its file is added to
                        // clsProcessWatch, typed by extension in the same way as in
                        // dokument_bearbeiten.
                        checkDB.Dok_in_Bearbeitung(1, selected_dokumentid, AppParams.CurrentMitarbeiter);
                        checkDB = null;

                        var extension = System.IO.Path.GetExtension(filename);
                        var typ = "";
                        switch (extension.ToUpper())
                        {
                            case ".DOCX":
                            case ".DOCM":
                            case ".DOC":
                            case ".DOT":
                            case ".WORD":
                            case ".DOTM":
                                typ = "Word";
                                break;

                            case ".XLSM":
                            case ".XLSX":
                            case ".XLST":
                            case ".XLS":
                            case ".XLT":
                                typ = "Excel";
                                break;
                        }

                        clsProcessWatch.AddToList(selected_dokumentid, filename, typ);
                        break;
                }
            }
        }

        #endregion "Documenten erstellen"

        #region "Suchfilter"

        private void RibbonButtonRefresh_Click(object sender, EventArgs e)
        {
            refresh_dokumente();
        }

        /// <summary>
        /// Die ausgewählten Dokumentzeilen löschen
        /// </summary>
        /// <param name="sender">management dokument/archivieren</param>
        /// <param name="e"></param>
        private void RibbonButtonEditDelete_Click(object sender, EventArgs e)
        {
            // Works on all selected grid rows. Nothing happens without a selection, or when the
            // question is not answered with Yes. Each row is deleted separately, so a blocked
            // document shows its own message while the others still go ahead. The list is reloaded
            // once at the end.
            var result = sfDataGrid1.View.GetSelectedRecords();
            if (result.Count < 1)
            {
                return;
            }
            if (MessageBox.Show("Gewählte Dokument(e) löschen", "Dokument löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            foreach (object element in result)
            {
                var currentitem = element as System.Data.DataRowView;
                string dokumentid = currentitem["dokumentid"].ToString();
                dokument_loeschen(dokumentid);
            }
            refresh_dokumente();
        }

        /// <summary>
        /// A soft delete: aktiv is set to 0 together with the change time and the editor. Couvert
        /// results 1 and 2 block it with a message. A result of 0, any other value, or a failing
        /// check lets it proceed.
        /// </summary>
        public void dokument_loeschen(string dokumentid)
        {
            try
            {
                int response = check_couvert(dokumentid);
                switch (response)
                {
                    case 0:
                        break;

                    case 1:
                        MessageBox.Show("Das Dokument " + dokumentid + " ist in einem Couvert für die Versandstrasse und kann nicht gelöscht werden.", "Dokument archivieren", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;

                    case 2:
                        MessageBox.Show("Das Dokument " + dokumentid + " wird z.Zt. für die Versandstrasse vorbereitet und kann nichtgelöscht werden.", "Dokument archivieren", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                }
            }
            catch
            {
            }
            var connection = new Database.DB(AppParams.connectionstring);
            // A null id is treated as empty, so Replace does not throw on it.
            connection.Exec_SQL("Update dokument set aktiv=0, mutiertam=getdate(), mutierer=" + AppParams.CurrentMitarbeiter + " where dokumentid='" + (dokumentid ?? "").Replace("'", "''") + "'");
            connection = null;
            Logging.DocLog.Info("Dokument gelöscht", "Doklist.Dokument_loeschen", dokumentid, "", "Dokument gelöscht");
        }

        private void ribbonButton1_Click(object sender, EventArgs e)
        {
            // The profile dialog edits the current staff member's profile. Its Versandstrasse part
            // is hidden whenever ribbonButtonVersandstrasse is hidden. Profiles are reloaded after
            // the dialog closes.
            var profildialog = new OnDoc.Diverses.MitarbeiterProfil(AppParams.CurrentMitarbeiter);
            if (!ribbonButtonVersandstrasse.Visible)
            {
                profildialog.hide_versandstrasse();
            }
            profildialog.ShowDialog();
            load_Profile();
        }

        private void dokumentLöschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The context-menu entry reuses the ribbon delete handler, including its confirmation
            // question.
            RibbonButtonEditDelete_Click(sender, e);
        }

        private void RibbonButtonZuweisen_Click(object sender, EventArgs e)
        {
            var result = sfDataGrid1.View.GetSelectedRecords();
            if (result.Count < 1)
            {
                return;
            }
            // Reassignment requires both selected records and a passing row_selected check.
            if (!row_selected()) return;

            var abfrage = new Diverses.InputDialog(true, "Verantwortlichkeit wechseln zu", "Verantwortlichkeit zuweisen");
            abfrage.ShowDialog();
            if (abfrage.DialogResult == DialogResult.OK)
            {
                int verantwortlich;
                // The entry must parse as an integer in the invariant culture; for example 42
                // gives 42. An entry such as 4a, or an empty one, ends the method with nothing
                // changed.
                if (!int.TryParse(Convert.ToString(abfrage.result), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out verantwortlich))
                {
                    return;
                }
                var connection = new Database.DB(AppParams.connectionstring);
                var mailer = new clsMailer();
                // For each selected document, the new responsible number is written and logged.
                // clsMailer.sendmail is then called with 102, the entered value, the id and the
                // current staff number. One refresh follows the loop.
                foreach (object element in result)
                {
                    var currentitem = element as System.Data.DataRowView;
                    string dokumentid = currentitem["dokumentid"].ToString();
                    connection.Exec_SQL("Update dokument set verantwortlich=" + verantwortlich.ToString(System.Globalization.CultureInfo.InvariantCulture) + " where dokumentid = '" + dokumentid.Replace("'", "''") + "'");
                    Logging.DocLog.Info("Verantwortung zugewiesen auf " + abfrage.result, "Doklist", dokumentid, selected_partnernr, "Verantwortung zugewiesen");
                    mailer.sendmail(102, abfrage.result, "", "", dokumentid, "", AppParams.CurrentMitarbeiter.ToString(), "");
                }
                connection = null;
                refresh_dokumente();
            }
        }

        private void RibbonButtonCreateNewPaket_Click(object sender, EventArgs e)
        {
            // The package form takes its profile from the Tag of the selected profile, in the same
            // way as createnewdoc.
            profilnr = Convert.ToInt32(RibbonCBProfil.SelectedItem.Tag.ToString());
            Dokumentpaket packform = new Dokumentpaket(profilnr);
            packform.Show();
        }

        private void RibbonButtonCreateNewSerienbrief_Click(object sender, EventArgs e)
        {
            var auswahldokumenttyp = new DokTypSelect(false);
            // The type dialog opens with vorlagentype 2, where createnewdoc uses 1. Only OK
            // continues to createsb.
            auswahldokumenttyp.vorlagentype = 2;
            if (auswahldokumenttyp.ShowDialog(this) == DialogResult.OK)
            {
                createsb(auswahldokumenttyp.dokumenttypnr);
            }
        }

        private void RibbonButtonNewDoc_Click(object sender, EventArgs e)
        {
            createnewdoc(0, 0);
        }
        #endregion "Suchfilter"

        public void set_vorschau_aus_dp()
        {
            // Index 2 is the right-hand preview, the same index that RibbonButtonVorschauRechts
            // selects.
            tsrbvorschau.SelectedIndex = 2;
        }

        #region "Vorbereitung ausblenden"

        public void hide_panels()
        {
            // Views and functions are loaded first. Then the search, approval, profile, creation,
            // preview, admin and template parts of the ribbon are hidden, and grid grouping is
            // switched off.
            refresh_ansichten();
            set_functions();

            RibbonButtonFavoriten.Visible = false;
            RibbonPanelSuche.Visible = false;
            RibbonPannelAproval.Visible = false;
            RibbonPanelExit.Visible = false;
            RibbonPanelProfil.Visible = false;
            RibbonPanelCreate.Visible = false;
            RibbonTabAdmin.Visible = false;
            sfDataGrid1.AllowGrouping = false;
            sfDataGrid1.ShowGroupDropArea = false;
            lblTitel.Text = "";
            RibbonButtonNewDoc.Visible = false;
            ribbonPanelNeu.Visible = false;
            RibbonBtnVorschauNo.Visible = false;
            RibbonButtonVorschauRechts.Visible = false;
            RibbonBtnVorschauUnten.Visible = false;
            ribbonTabDokpaket_Serienbrief.Visible = false;
            ribbonTabDokpaket_Serienbrief.Visible = false;
            ribbonTabProfil.Visible = false;
            RibbonTabNativVorlagen.Visible = false;
            RibbonTabAdmin.Visible = false;
            sfDataGrid1.ShowGroupDropArea = false;
            RibbonPannelAnsicht.Visible = false;
        }
        #endregion "Vorbereitung ausblenden"



        #endregion "UI Events"
    }
}
