/*
 * Paints the custom cells of the document grid and handles the ribbon and context-menu actions
 * that work on the selected rows: printing, final PDF output, archiving through a REST call,
 * bundling documents into shipping packages and sending documents for signature approval. Most
 * actions read the selected records of sfDataGrid1 as DataRowView objects, take their "dokumentid"
 * column and pass it to a helper (print_doc, archivedoc, reserve_vs_dokument) that works with a
 * database or service configured from AppParams. Batch actions show a wait cursor and end with
 * refresh_dokumente, and their early exits restore the cursor and refresh the list themselves.
 * Refresh_Bewilligungen keeps the pending-approval counter label current and is called by the
 * timer, a ribbon button and both approval entry points.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using BroadcastListener.Interfaces;
using Logging;
using OnDoc.Helper;
using OnDoc.Klassen;

namespace OnDoc.UICintrols
{
    public partial class DokList : UserControl, IMessageListener1
    {
        /// <summary>
        /// Handles each cell by its column MappingName. The zu_retournieren and fileext cells are
        /// drawn by hand: Handled is set true and the method returns early. Other columns may only
        /// get a style or a new DisplayText and then reach the final Handled = false, so the grid
        /// draws them itself with those changes. Any exception is swallowed, so a bad row never
        /// stops painting; it also resets Handled to false, and the grid then falls back to default
        /// drawing.
        /// </summary>
        private void sfDataGrid1_DrawCell(object sender, Syncfusion.WinForms.DataGrid.Events.DrawCellEventArgs e)
        {
            try
            {
                // Prüung
                if (e.Column.MappingName == "Prüfung_Rechts")
                {
                    var dataRow = e.DataRow;
                    DataRow dr = (dataRow.RowData as DataRowView).Row;
                    // String.Contains is case-sensitive here, so only the exact spelling
                    // "Abgelehnt" anywhere in the text turns the background red.
                    if (dr["Prüfung_Rechts"].ToString().Contains("Abgelehnt"))
                    {
                        e.Style.BackColor = Color.Red;
                    }
                }

                //Bearbeitung
                if (e.Column.MappingName == "zu_retournieren")
                {
                    // With Handled true the grid draws nothing for this cell, so the icon and the
                    // cell's right and bottom edge lines must all be drawn below.
                    e.Handled = true;
                    e.Column.CellStyle.HorizontalAlignment = HorizontalAlignment.Center;
                    e.Handled = true;
                    var dataRow2 = e.DataRow;
                    DataRow dr2 = (dataRow2.RowData as DataRowView).Row;
                    // Convert.ToBoolean throws on DBNull. The outer catch then resets Handled to
                    // false, and the cell is drawn by the grid as a plain value.
                    if (System.Convert.ToBoolean(dr2["zu_retournieren"]))
                    {
                        // The 16x16 icon sits 20 px in from the left edge and 3 px down, so it
                        // lies roughly in the middle of a normal row.
                        e.Graphics.DrawImage(OnDoc.Properties.Resources.Barcode_16x16_32, e.Bounds.X + 20, e.Bounds.Y + 3);
                    }
                    // These two light gray lines replace the right and bottom grid lines that the
                    // grid does not draw for a handled cell.
                    Pen p = new Pen(Brushes.LightGray);
                    e.Graphics.DrawLine(p, e.Bounds.Right, e.Bounds.Top, e.Bounds.Right, e.Bounds.Bottom);
                    e.Graphics.DrawLine(p, e.Bounds.Left, e.Bounds.Bottom, e.Bounds.Right, e.Bounds.Bottom);
                    p.Dispose();
                    return;
                }


                // DisplayText becomes the raw ToString of the stored value, so the column's Format
                // is not applied and the date shows in the current culture's default DateTime
                // form.
                if (e.Column.MappingName == "Erstellt am")
                {
                    string format_string = e.Column.Format;
                    var dataRow2 = e.DataRow;
                    DataRow dr = (dataRow2.RowData as DataRowView).Row;
                    e.DisplayText = dr["Erstellt am"].ToString();
                }
                if (e.Column.MappingName == "Mutiert am")
                {
                    string format_string = e.Column.Format;
                    var dataRow2 = e.DataRow;
                    DataRow dr = (dataRow2.RowData as DataRowView).Row;
                    e.DisplayText = dr["Mutiert am"].ToString();
                }
                // Dates before 1 January 2000 are shown blank; a stored 1900-01-01 appears as an
                // empty cell. A DBNull value makes ToDateTime throw, and the cell then gets
                // default drawing.
                if (e.Column.MappingName == "Termin")
                {

                    var dataRow2 = e.DataRow;
                    DataRow dr = (dataRow2.RowData as DataRowView).Row;
                    if (System.Convert.ToDateTime(dr["Termin"]) < new DateTime(2000, 1, 1))
                    {
                        e.DisplayText = "";
                    }
                }

                // Picks the type icon from the first letter of the row's first column
                // (upper-cased): D gives Word, X gives Excel, P gives PDF. For an empty first
                // column, Substring(0, 1) throws; the inner catch swallows it, the return is
                // skipped and Handled ends up false.
                if (e.Column.MappingName == "fileext")
                {
                    try
                    {
                        
                        e.Column.CellStyle.HorizontalAlignment = HorizontalAlignment.Center;
                        e.Handled = true;
                        var dataRow = e.DataRow;
                        DataRow dr = (dataRow.RowData as DataRowView).Row;

                        if (dr[0].ToString().Substring(0, 1).ToUpper() == "D")
                        {
                            
                            // For Word rows the edit icon wins whenever Bearbeitung_Zwingend is
                            // true. Otherwise ToApprove chooses between the plain icon and the
                            // approval icons. Example: Bearbeitung_Zwingend false, ToApprove true
                            // and approved false draw Word_ToApprove.
                            if (!System.Convert.ToBoolean(dr["Bearbeitung_Zwingend"]))
                            {
                                
                                if (System.Convert.ToBoolean(dr["ToApprove"]))
                                
                                {                                                                
                                    if (System.Convert.ToBoolean(dr["approved"]))
                                    {
                                        e.Graphics.DrawImage(OnDoc.Properties.Resources.Word_approved_24x24_32, e.Bounds.X + 20, e.Bounds.Y);                                        
                                    }
                                    else
                                    {
                                        e.Graphics.DrawImage(OnDoc.Properties.Resources.Word_ToApprove_24x24_32, e.Bounds.X + 20, e.Bounds.Y);                                        
                                    }
                                }
                                else
                                {
                                    e.Graphics.DrawImage(OnDoc.Properties.Resources.Word_24x24_32, e.Bounds.X + 20, e.Bounds.Y);                                    
                                }
                            }
                            else
                            {
                                e.Graphics.DrawImage(OnDoc.Properties.Resources.Word_Edit_24x24_32, e.Bounds.X + 20, e.Bounds.Y);                                
                            }
                            // The couvert icon is drawn at the same spot after the type icon, so
                            // it covers it. Its own try keeps a missing Couvertiert column from
                            // skipping the border lines. A DBNull value gives an empty string,
                            // which also counts as not "0".
                            try
                            {
                                if (dr["Couvertiert"].ToString() != "0")
                                {
                                    e.Graphics.DrawImage(OnDoc.Properties.Resources.Word_Couvertiert_24x24_32, e.Bounds.X + 20, e.Bounds.Y);
                                }
                            }
                            catch { }
                        }
                        // Uses "toapprove" in lower case. DataRow name lookup ignores case when no
                        // two columns differ only in case, so it reads the same column as the Word
                        // branch.
                        if (dr[0].ToString().Substring(0, 1).ToUpper() == "X")
                        {
                            // This if has no braces: the nested if/else on toapprove is its whole
                            // body, and the else further down belongs to this Bearbeitung_Zwingend
                            // check and draws the Excel edit icon.
                            if (!System.Convert.ToBoolean(dr["Bearbeitung_Zwingend"]))
                                

                                if (System.Convert.ToBoolean(dr["toapprove"]))
                                {
                                    if (System.Convert.ToBoolean(dr["approved"]))
                                    {
                                        e.Graphics.DrawImage(OnDoc.Properties.Resources.Excel_approved_24x24_32, e.Bounds.X + 20, e.Bounds.Y);
                                        
                                    }
                                    else
                                    {
                                        e.Graphics.DrawImage(OnDoc.Properties.Resources.Excel_ToApprove_24x24_32, e.Bounds.X + 20, e.Bounds.Y);                                        
                                    }
                                }
                                else
                                {
                                    e.Graphics.DrawImage(OnDoc.Properties.Resources.Excel_24x24_32, e.Bounds.X + 20, e.Bounds.Y);                                    
                                }
                            else
                            {
                                e.Graphics.DrawImage(OnDoc.Properties.Resources.Excel_Edit_24x24_32, e.Bounds.X + 20, e.Bounds.Y);                                
                            }
                            try
                            {
                                if (dr["Couvertiert"].ToString() != "0")
                                {
                                    e.Graphics.DrawImage(OnDoc.Properties.Resources.Excel_Couvertiert_24x24_32, e.Bounds.X + 20, e.Bounds.Y);
                                }
                            }
                            catch { }
                        }
                        // PDF rows have no edit or approval variants, only the base icon and the
                        // couvert overlay.
                        if (dr[0].ToString().Substring(0, 1).ToUpper() == "P")
                        {                            
                            e.Graphics.DrawImage(OnDoc.Properties.Resources.PDF_24x24_32, e.Bounds.X + 20, e.Bounds.Y);
                            try
                            {
                                if (dr["Couvertiert"].ToString() != "0")
                                {
                                    e.Graphics.DrawImage(OnDoc.Properties.Resources.PDF_Covertiert_24x24_32, e.Bounds.X + 20, e.Bounds.Y);
                                }
                            }
                            catch { }
                        }
                        // The border lines are drawn for every fileext cell that got this far, and
                        // the return keeps Handled true so the grid draws nothing over the icons.
                        Pen p = new Pen(Brushes.LightGray);
                        e.Graphics.DrawLine(p, e.Bounds.Right, e.Bounds.Top, e.Bounds.Right, e.Bounds.Bottom);
                        e.Graphics.DrawLine(p, e.Bounds.Left, e.Bounds.Bottom, e.Bounds.Right, e.Bounds.Bottom);
                        p.Dispose();
                        return;
                    }
                    catch { }

                }



            }
            catch { }
            // Reached by every column except a hand-drawn zu_retournieren or fileext cell, so the
            // grid draws the cell with any style or DisplayText set above.
            e.Handled = false;
        }

        private void zellenwertInZwischenablageKopierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText rejects null or empty text with an ArgumentNullException, so this
            // needs a non-empty selected_cellvalue.
            Clipboard.SetText(selected_cellvalue);
        }

        private void sfDataGrid1_KeyDown(object sender, KeyEventArgs e)
        {
        }

        

        /// <summary>
        /// Prints the selected records one after another in selection order, after a single
        /// confirmation. An empty selection returns before any prompt.
        /// </summary>
        private void druckenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Collections.ObjectModel.ObservableCollection<object> selectedRows = this.sfDataGrid1.View.GetSelectedRecords();
            if (selectedRows.Count < 1)
                return;

            if (MessageBox.Show("Gewählte Dokument(e) drucken", "Dokument drucken", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            { return; }

            this.Cursor = Cursors.WaitCursor;
            foreach (var row in selectedRows)
            {
                DataRowView dr = row as DataRowView;
                string dokumentid = dr["dokumentid"].ToString();

                print_doc(dokumentid);
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Loads the document, writes its Base64 content to a temp file named after the id and
        /// extension, then routes it by doktype. A doktype other than D, X or P writes no file and
        /// does nothing.
        /// </summary>
        private void print_doc(string dokumentid)
        {
            DOCGEN.DocGet get = new DOCGEN.DocGet(AppParams.connectionstring);
            Model.clsdok doc = new Model.clsdok("", "", "", "");
            doc = get.GetDoc(dokumentid);
            Helper.FileHelper h = new Helper.FileHelper();
            string dokfile = "";

            switch (doc.doktype)
            {
                case "D":
                    {

                        OfficePrinter.OnDocOffice w = new OfficePrinter.OnDocOffice();

                        // tempdir is joined by plain concatenation, so it must end with a path
                        // separator: "C:\Temp\" plus id "abc" and extension "docx" gives
                        // "C:\Temp\abc.docx".
                        dokfile = AppParams.tempdir + dokumentid + "." + doc.extension;
                        h.SaveBase64ToFile(doc.dokument, dokfile);
                        // An empty return string means success here; any other text is logged as a
                        // print error under the document id.
                        string retour = w.PrintInWord(dokfile, AppParams.wordprintmacro, AppParams.OfficeSpleep1);
                        if (retour != "")
                        {
                            Logging.Logging.Debug("Print Error: " + retour, "OnDoc", dokumentid);
                        }

                        // The Word file is deleted only after PrintInWord has returned. The Excel
                        // and PDF files below are given to external processes and left in place,
                        // because those processes still open them.
                        File.Delete(dokfile);
                       
                        w = null;

                    }

                    break;
                case "X":

                    dokfile = AppParams.tempdir + dokumentid + "." + doc.extension;
                    h.SaveBase64ToFile(doc.dokument, dokfile);
                    // The path is wrapped in quotes so that a tempdir with spaces reaches Excel as
                    // a single argument.
                    System.Diagnostics.Process.Start("excel.exe", "/w \"" + dokfile + "\"");

                    

                    break;
                case "P":

                     dokfile = AppParams.tempdir + dokumentid + "." + doc.extension;

                    h.SaveBase64ToFile(doc.dokument, dokfile);
                    // Starting a file path lets the shell open it with the program linked to its
                    // extension.
                    System.Diagnostics.Process.Start(dokfile);
                    break;
            }

            h = null;
            get = null;
        }
        
        private void RibbonButtonTest1_Click(object sender, EventArgs e)
        {
            // Creates a DOCGEN.print instance and calls printWord on it, with no selected document
            // passed in.
            DOCGEN.print p = new DOCGEN.print();
            p.printWord();
        }

        private void RibbonButtonBerechtigungsgruppe_Click(object sender, EventArgs e)
        {
            // The administration editors opened by these ribbon buttons are shown modeless with
            // Show, so the handler returns at once and several editors can be open side by side.
            UIControls.Administrator.TableEditor editor = new UIControls.Administrator.TableEditor("Relaunch_Berechtigungsgruppe", false);
            editor.Show();
        }

        private void ribbonButton2_Click(object sender, EventArgs e)
        {
            UIControls.Administrator.Verbindungseditor editor = new UIControls.Administrator.Verbindungseditor("Relaunch_Berechtigungsgruppe", "Mitarbeiter", "Relaunch_Berechtigungsgruppe_Mitarbeiter");
            editor.Show();
        }

        private void RibbonButtonDokumenttyp_Click(object sender, EventArgs e)
        {
            UIControls.Administrator.Dokumenttyp editor = new UIControls.Administrator.Dokumenttyp();
            editor.Show();
        }

        private void RibbonButtonVorlagen_Click(object sender, EventArgs e)
        {
            UIControls.Administrator.OfficeVorlage editor = new UIControls.Administrator.OfficeVorlage();
            editor.Show();
        }

        private void pDFGenerierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Fetches the final PDF for selected_dokumentid, so a document must have been selected
            // in the grid before this menu item is used.
            DOCGEN.DocGet dokget = new DOCGEN.DocGet(AppParams.connectionstring);

            Model.clsdok dok = new Model.clsdok("", "", "", "");
            dok = dokget.GetDocAsFinalPDF(selected_dokumentid);

            global::Helper.clsFileHelper h = new global::Helper.clsFileHelper();
            string file = "";
            // save_temp_file writes the content into tempdir using the extension and name returned
            // with the PDF document.
            file = h.save_temp_file(dok.dokument, selected_dokumentid, AppParams.tempdir, dok.extension, dok.dokumentname);
        }

        private void ribbonButtonNativ_Click(object sender, EventArgs e)
        {
            Diverses.NativVorlagen nativ = new Diverses.NativVorlagen();
            nativ.Show();
        }

        /// <summary>
        /// Archives one document through a GET to the REST service. Success is an OK status whose
        /// body does not contain "Hinweismeldung:", and it is logged to DocLog. A body with that
        /// marker, another status or an exception each leads to a message box. For the marker and
        /// exception cases, a document in rework also gets a hint to close it in OnBase.
        /// </summary>
        private void archivedoc(string documentid)
        {
            // RESTURI must end with a slash, because the route is appended directly.
            string uri = AppParams.RESTURI + @"api/ArchiveDocFromDatabase" + @"?dokumentid=" + documentid;

            HttpWebRequest request = WebRequest.Create(uri) as HttpWebRequest;

            request.Method = "GET";
            // The API key travels as a bearer token in the Authorization header.
            request.Headers["Authorization"] = "Bearer " + AppParams.apikey;

            try
            {
                // HttpWebRequest.GetResponse throws WebException for error statuses such as 404 or
                // 500, so those land in the catch block. The non-OK branch below only sees other
                // statuses that it returns normally.
                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        System.IO.StreamReader reader = new StreamReader(response.GetResponseStream());
                        string retour = reader.ReadToEnd();
                        // A reply with status OK can still carry the marker text, which means the
                        // service refused the archiving. The reply text is then shown to the user.
                        if (retour.Contains("Hinweismeldung:"))
                        {
                            Database.DB db = new Database.DB(AppParams.connectionstring);
                            // The rework check only chooses which message to show; either way the
                            // document is reported as not archived.
                            if (db.dokument_in_wiederbearbeitung(documentid))
                            {
                                MessageBox.Show("Die Archivierung des Dokumentes " + documentid + " wurde nicht durchgeführt:" + Environment.NewLine + retour + Environment.NewLine + Environment.NewLine +
                                "Stelle im OnBase sicher, dass du das wiederbearbeitete Dokument nicht anzeigst und dadurch die Bearbeitung/Archivierung blockierst.");
                                db = null;
                                return;
                            }
                            db = null;
                            MessageBox.Show("Die Archivierung des Dokumentes " + documentid + " wurde nicht durchgeführt:" + Environment.NewLine + retour);
                        }
                        else
                        {
                            Logging.DocLog.Info("Dokument archiviert", "OnDoc", documentid, "", "Dokument archiviert und abgeschlossen");
                        }

                    }
                    else
                    {
                        MessageBox.Show("Die Archivierung des Dokumentes " + documentid + " wurde abgebrochen." + Environment.NewLine + "Fehler: " + response.StatusDescription);
                        Logging.Logging.Error(uri + ": " + response.StatusCode.ToString() + " / " + response.StatusDescription, "Clinet - DokList GetDocument", "");
                    }
                }
            }
            catch (Exception ex)
            {
                Database.DB db = new Database.DB(AppParams.connectionstring);
                if (db.dokument_in_wiederbearbeitung(documentid))
                {
                    MessageBox.Show("Die Archivierung des Dokumentes " + documentid + "  konnte nicht durchgeführt werden:" + Environment.NewLine + "Fehler: " + ex.Message + Environment.NewLine + Environment.NewLine +
                        "Stelle im OnBase sicher, dass du das wiederbearbeitete Dokument nicht anzeigst und dadurch die Bearbeitung/Archivierung blockierst.");
                    db = null;
                    return;
                }
                db = null;
                MessageBox.Show("Die Archivierung des Dokumentes " + documentid + " konnte nicht durchgeführt werden." + Environment.NewLine + "Fehler: " + ex.Message);
            }
        }

        /// <summary>
        /// For each selected document: load its dokument_trefferliste row, stop the whole batch if
        /// it is tied to a couvert, skip it with a message if its status is -2, otherwise ask for
        /// the edit lock and archive. Only lock result 0 archives at once. Result 1 archives after
        /// the user releases the lock, and result 2 ends the batch. Any other result archives
        /// nothing.
        /// </summary>
        private void RibbonButtonArchivToOnBase_Click(object sender, EventArgs e)
        {
            System.Collections.ObjectModel.ObservableCollection<object> selectedRows = this.sfDataGrid1.View.GetSelectedRecords();
            if (selectedRows.Count < 1)
                return;

            if (MessageBox.Show("Gewählte Dokument(e) archivieren und abschliessen?", "Dokument archivieren und abschliessen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            Database.DB db = new Database.DB(AppParams.connectionstring);
            this.Cursor = Cursors.WaitCursor;
            foreach (var row in selectedRows)
            {
                DataRowView dr = row as DataRowView;
                string dokumentid = dr["dokumentid"].ToString();

                //dataset füllen
                db.Get_Tabledata("Select * from dokument_trefferliste where dokumentid='" + dokumentid.Replace("'", "''") + "'");

                // An exception from check_couvert is swallowed, and the document is then handled
                // as if it were in no couvert.
                try
                {
                    // 0 lets archiving go on. 1 and 2 are the two couvert states named in the
                    // messages, and each ends the batch.
                    int couvert_nr = check_couvert(dokumentid);
                    switch (couvert_nr)
                    {
                        case 0:
                            break;
                        case 1:
                            MessageBox.Show("Das Dokument " + dokumentid + " ist in einem Couvert für die Versandstrasse und kann nicht manuell archiviert werden.", "Dokument archivieren", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            db = null;
                            // This return ends the whole batch: later selected documents are not
                            // archived. The cursor and the list are restored as at the end.
                            this.Cursor = Cursors.Default;
                            refresh_dokumente();
                            return;

                        case 2:
                            MessageBox.Show("Das Dokument " + dokumentid + " wird z.Zt. für die Versandstrasse vorbereitet und kann nicht manuell archiviert werden.", "Dokument archivieren", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.Cursor = Cursors.Default;
                            refresh_dokumente();
                            return;
                    }
                }
                catch
                {

                }

                // The status comes from the row loaded above for this same id, so that query must
                // run first in each pass of the loop.
                int status = System.Convert.ToInt32(db.dsdaten.Tables[0].Rows[0]["Status_Bezeichnungnr"]);
                if (status == -2)   //Dokument schon archiviert?
                {
                    MessageBox.Show("Das Dokument " + dokumentid + " wurde zwischenzeitlich archiviert und kann nicht erneut archiviert werden.", "Dokument archivieren", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // The same DB instance is reused for every document; each call overwrites
                    // dsdaten.
                    int ret = db.Dok_in_Bearbeitung(3, dokumentid, AppParams.CurrentMitarbeiter);
                    switch (ret)
                    {
                        case 0:
                            archivedoc(dokumentid);
                            break;

                        case 1:
                            if (MessageBox.Show("Das Dokument wird aktuell bearbeitet." + Environment.NewLine + Environment.NewLine + "Sperrung aufheben?" + Environment.NewLine + Environment.NewLine +
                                "Bitte vorgängig prüfen, ob das Dokument nicht mehr in Word/Excel geöffnet ist und die korrekte Version zur Archivierung bereit steht (Vorschau/Anzeige)!",
                                "Dokumentsperrung aufheben", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // Only after the user confirms is the document removed from
                                // clsProcessWatch's list, and then it is archived. Declining ends
                                // the batch.
                                clsProcessWatch.RemoveFromList(dokumentid);
                                archivedoc(dokumentid);
                            }
                            else
                            {
                                this.Cursor = Cursors.Default;
                                refresh_dokumente();
                                return;
                            }

                            break;
                        case 2:
                            MessageBox.Show("Das Dokument wird aktuell bearbeitet.", "Dokumentbearbeitung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.Cursor = Cursors.Default;
                            refresh_dokumente();
                            return;
                    }
                }

            }
            // Reached only when no document caused an early return, so the cursor and list refresh
            // happen here once for the whole batch.
            db = null;
            this.Cursor = Cursors.Default;
            refresh_dokumente();
        }

        //Überprüfung ob mehere Dokumente an den gleichen empfänger zu verschicken sind.
        private bool check_versandpaket_bp(ref List<Model.Versandpaket> pakete, int partnernr)
        {
            // Linear scan: an empty list returns false, and the first package with the same
            // partner number returns true.
            foreach (Model.Versandpaket vp in pakete)
            {
                if (vp.partnernr == partnernr)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Calls the stored procedure with the id, the current employee and fnkt, all passed as
        /// strings. Parameters are cleared first so none from an earlier call stay attached, and
        /// the DB object is disposed by the using block.
        /// </summary>
        private void reserve_vs_dokument(string dokumentid, int fnkt)
        {
            //  fnkt =  1 = reservierung für versandstrasse
            //      2 = reservierung für verrechnung
            using (Database.DB db = new Database.DB(AppParams.connectionstring))
            {
                db.clear_parameter();
                db.add_parameter("@dokumentid", dokumentid);
                db.add_parameter("@mitarbeiter", AppParams.CurrentMitarbeiter.ToString());
                db.add_parameter("@fnkt", fnkt.ToString());
                db.Get_Tabledata("Ondoc_Handle_Versandstrasse_Reserved_Dokcuments", true, false);
            }
        }

        private void ribbonButtonVersandstrasse_Click(object sender, EventArgs e)
        {
            // While the Versandstrasse window is open, this button adds the selection to it
            // instead of building new packages.
            if (AppParams.versandstrassewindows_open)
            {
                zumVersandpaketHinzufügenToolStripMenuItem_Click(sender, e);
            }
            else
            {

                // With the window closed, the selection is turned into packages in two passes, and
                // every document added to a package is reserved at once with fnkt 1.
                System.Collections.ObjectModel.ObservableCollection<object> selectedRows = this.sfDataGrid1.View.GetSelectedRecords();
                if (selectedRows.Count < 1)
                    return;

                int count_Versandpakete = 0;
                List<Model.Versandpaket> pakete = new List<Model.Versandpaket>();


                //--------------------
                //biepartnerpost
                foreach (var row in selectedRows)
                {
                    DataRowView dr = row as DataRowView;
                    // Partner numbers up to 99999999 are bundled by their own number in this first
                    // pass. Numbers above it go to the split-post pass below.
                    if (System.Convert.ToInt32(dr["partner-nr"]) <= 99999999)
                    {
                        //kein couvert?
                        if (check_couvert(dr["dokumentid"].ToString()) > 0)
                        {
                            MessageBox.Show("Das Dokument " + dr["dokumentid"].ToString() + " ist bereits couvertiert oder wird aktuell couvertiert und kann nicht erneut für die Versandstrasse verwendet werden", "Versandstrasse", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // With a single selected document the handler ends here without
                            // opening the window. With more, the rejected document is skipped and
                            // the loop goes on.
                            if (selectedRows.Count == 1)
                                return;
                        }
                        else
                        {
                            //check ob schon paket für genau diesen kunden offen ist dann hinzufügen sonst neues paket
                            bool found = false;
                            // Example: documents for partner 1234, again 1234, then 5678. The
                            // first creates a package, the second finds it here and is appended,
                            // and the third creates a second package, so there are two packages
                            // and count_Versandpakete is 2.
                            if (check_versandpaket_bp(ref pakete, System.Convert.ToInt32(dr["partner-nr"])))
                            {
                                foreach (Model.Versandpaket vp in pakete)
                                {
                                    // This pass creates a package only when none exists for that
                                    // number, so at most one package can match here.
                                    if (vp.partnernr == System.Convert.ToInt32(dr["partner-nr"]))
                                    {
                                        //we arrived already at the package which need to be extended
                                        vp.Dokument.Add(new Model.Versanddokument( dr["dokumentid"].ToString(), dr["doktyp"].ToString(), dr["partner-nr"].ToString()));
                                        found = true;
                                        reserve_vs_dokument(dr["dokumentid"].ToString(), 1);
                                    }
                                }
                            }
                            else
                            {
                                //noch völlig neuer kunde also auch neues Versandpaket erstellen
                                Model.Versandpaket vp2 = new Model.Versandpaket();
                                vp2.Dokument = new List<Model.Versanddokument>();
                                vp2.partnernr = System.Convert.ToInt32(dr["partner-nr"]);
                                // Each new package starts with option B2_POST and empty message
                                // and GAS fields. PaketNr is a fresh GUID string, so packages for
                                // the same partner stay distinct.
                                vp2.Versandoption = "B2_POST";
                                vp2.Mitteilung = "";
                                vp2.GAS = "";
                                vp2.GASAdresse = "";
                                vp2.PaketNr = System.Guid.NewGuid().ToString();
                                vp2.Dokument.Add(new Model.Versanddokument( dr["dokumentid"].ToString(), dr["doktyp"].ToString(), dr["partner-nr"].ToString()));
                                reserve_vs_dokument(dr["dokumentid"].ToString(), 1);

                                // count_Versandpakete counts the packages created, across both
                                // passes.
                                count_Versandpakete++;

                                pakete.Add(vp2);
                            }
                        }
                    }
                }

                //--------------------
                // splitpost / serienbrieffn 
                Database.DB db = new Database.DB(AppParams.connectionstring);
                foreach (var row in selectedRows)
                {
                    DataRowView dr = row as DataRowView;
                    bool found = false;
                    if (System.Convert.ToInt32(dr["partner-nr"]) > 99999999)    //splitpost
                    {
                        if (check_couvert(dr["dokumentid"].ToString()) > 0)
                        {
                            MessageBox.Show("Das Dokument " + dr["dokumentid"].ToString() + " ist bereits couvertiert oder wird aktuell couvertiert und kann nicht erneut für die Versandstrasse verwendet werden", "Versandstrasse", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            if (selectedRows.Count == 1)
                                return;
                        }
                        else
                        {
                            // The search covers every package built so far, including packages
                            // this pass created for earlier documents, in the order they were
                            // added.
                            foreach (Model.Versandpaket vp in pakete)
                            {
                                // Looks up a Partner row linked through an active Partner_Rel
                                // entry whose BP_Nr is the package's partner number. If several
                                // are linked, only the one row the query returns first is
                                // compared.
                                string sql = " SELECT top 1 dbo.Partner.NRPAR00  FROM dbo.Partner INNER JOIN ";
                                sql += " dbo.Partner_Rel ON dbo.Partner.NRPAR00 = dbo.Partner_Rel.Person_Nummer INNER JOIN  dbo.Partner AS Partner_1 ON dbo.Partner_Rel.BP_Nr = Partner_1.NRPAR00 ";
                                sql += "  WHERE(dbo.Partner_Rel.Aktiv = 1) AND(Partner_1.NRPAR00 = " + vp.partnernr.ToString() + ")";
                                db.Get_Tabledata(sql);

                                // Checking Rows.Count first avoids reading Rows[0] for a package
                                // partner without an active link. On a match the document joins
                                // that package and the search stops.
                                if ((db.dsdaten.Tables[0].Rows.Count > 0) && (System.Convert.ToInt32(dr["partner-nr"]) == System.Convert.ToInt32(db.dsdaten.Tables[0].Rows[0][0])))
                                {
                                    vp.Dokument.Add(new Model.Versanddokument( dr["dokumentid"].ToString(), dr["doktyp"].ToString(), dr["partner-nr"].ToString()));
                                    reserve_vs_dokument(dr["dokumentid"].ToString(), 1);

                                    found = true;
                                    break;
                                }
                            }
                            //Serienbrief fn noch nicht vorhanden
                            if (!found)
                            {
                                // With no matching package, the document gets its own package
                                // under its own partner number, set up the same way as in the
                                // first pass.
                                Model.Versandpaket vp2 = new Model.Versandpaket();
                                vp2.Dokument = new List<Model.Versanddokument>();
                                vp2.partnernr = System.Convert.ToInt32(dr["partner-nr"]);
                                vp2.Versandoption = "B2_POST";
                                vp2.Mitteilung = "";
                                vp2.GAS = "";
                                vp2.GASAdresse = "";
                                vp2.PaketNr = System.Guid.NewGuid().ToString();
                                vp2.Dokument.Add(new Model.Versanddokument(dr["dokumentid"].ToString(), dr["doktyp"].ToString(), dr["partner-nr"].ToString()));
                                reserve_vs_dokument(dr["dokumentid"].ToString(), 1);

                                count_Versandpakete++;

                                pakete.Add(vp2);
                            }
                        }
                    }
                }
                db = null;

                try
                {
                    // Reuses the existing vs window. If Show throws, for example on a null field
                    // or a form that was closed and disposed, the catch builds a new window from
                    // the packages created here.
                    vs.Show();
                    AppParams.versandstrassewindows_open = true;
                    vs.BringToFront();
                    // The flag and the visible menu item make later clicks add documents to the
                    // open window instead of building packages again.
                    zumVersandpaketHinzufügenToolStripMenuItem.Visible = true;

                }
                catch
                {
                    vs = new Versandstrasse.Versandstrasse(pakete);
                    vs.Show();
                    AppParams.versandstrassewindows_open = true;
                    zumVersandpaketHinzufügenToolStripMenuItem.Visible = true;
                }

                refresh_dokumente();
            }
        }

        private void RibbonButtonFavoriten_Click(object sender, EventArgs e)
        {
            createnewdoc(0, 0,true, "Yes", "Yes");
        }

        private void ribbonButtonApproval_Click(object sender, EventArgs e)
        {
            // The count is refreshed first. An empty label then means there is nothing to approve,
            // and it is also empty when the count query failed.
            Refresh_Bewilligungen();
            if(ribbonLabelToApprove.Text == "")
            {
                MessageBox.Show("Es stehen keine Dokumente zur Unterschriftenprüfung an.", "Unterschriftenprüfung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            OnDoc.DocMgmt.frmBewilligung form = new DocMgmt.frmBewilligung();
            form.Show();
        }

        private void ribbonButtonToApproval_Click(object sender, EventArgs e)
        {
            // With a single selected record, the dialog opens modal for selected_dokumentid and
            // lets the user add details.
            if (!row_selected()) return;

            System.Collections.ObjectModel.ObservableCollection<object> selectedRows = this.sfDataGrid1.View.GetSelectedRecords();

            if (selectedRows.Count == 1)
            { 
                OnDoc.DocMgmt.frmToApproval form = new DocMgmt.frmToApproval();
                form.dokumentid = selected_dokumentid;
                form.ShowDialog();
            }
            else
            {
                // Any selected row whose toapprove text is "False" blocks the whole batch. Rows
                // with other text, such as an empty DBNull value, neither block nor get processed.
                int must_quit = 0;
                foreach (var row in selectedRows)
                {
                    DataRowView dr = row as DataRowView;
                    String toApprove = dr["toapprove"].ToString();

                    if (toApprove == "False")
                    {
                        must_quit = 1;
                    }

                }
                if (must_quit != 0)
                {
                    MessageBox.Show("Es sind Dokumente in der Auswahl, welche keine Prüfung benötigten. Bitte auswahl anpassen.", "Prüfung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (MessageBox.Show("Gewählte Dokumente zur Unterschriftenprüfung " + Environment.NewLine + "(ohne Kommentar-Möglichkeit)?", "Dokument zur Unterschriftenprüfung?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // One form instance is reused for every document: for each row the id must be
                    // set before update_dokdetails and insert_bewilligung are called, and the form
                    // is closed once after the loop.
                    OnDoc.DocMgmt.frmToApproval f = new DocMgmt.frmToApproval();
                    f.Visible = false;
                    f.Show();
                    foreach (var row in selectedRows)
                    {
                        DataRowView dr = row as DataRowView;
                        String dok_id = dr["dokumentid"].ToString();
                        string toApprove = dr["toapprove"].ToString();

                        if (toApprove == "True")
                        {
                            f.dokumentid = dok_id;
                            f.update_dokdetails();
                            f.insert_bewilligung();
                        }
                    }
                    f.close_window();
                }
                // The list is refreshed on the multi-selection path only, whether or not the user
                // confirmed.
                refresh_dokumente();
            }
        }

        /// <summary>
        /// Public entry point with the same flow as the approval ribbon button, so other code can
        /// open pending signature checks.
        /// </summary>
        public void upruefung()
        {
            Refresh_Bewilligungen();
            if(ribbonLabelToApprove.Text == "")
            {
                MessageBox.Show("Es stehen keine Dokumente zur Unterschriftenprüfung an.", "Unterschriftenprüfung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            OnDoc.DocMgmt.frmBewilligung form = new DocMgmt.frmBewilligung();
            form.Show();
        }


        /// <summary>
        /// Adds the open, unrejected approvals for the current employee from two views. For
        /// example, 3 plus 2 makes the label show "5". The label is cleared and hidden first, so a
        /// total of zero or any swallowed error leaves it hidden and empty.
        /// </summary>
        private void Refresh_Bewilligungen()
        {
            try
            {
                ribbonLabelToApprove.Text = "";
                ribbonLabelToApprove.Visible = false;
                Database.DB db = new Database.DB(AppParams.connectionstring);
                db.Get_Tabledata("Select count(*) from view_relaunch_approval  where  bewilligt=0 and abgelehnt = 0 and mitarbeiter_bewilligung=" + AppParams.CurrentMitarbeiter.ToString());
                int count_offeneDokumente = System.Convert.ToInt32(db.dsdaten.Tables[0].Rows[0][0]);
                db.Get_Tabledata("Select count(*) from view_relaunch_approval_serienbrief  where  bewilligt=0 and abgelehnt = 0 and mitarbeiter_bewilligung=" + AppParams.CurrentMitarbeiter.ToString());
                count_offeneDokumente += System.Convert.ToInt32(db.dsdaten.Tables[0].Rows[0][0]);
                if (count_offeneDokumente != 0)
                {
                    ribbonLabelToApprove.Text = count_offeneDokumente.ToString();
                    ribbonLabelToApprove.Visible = true;
                }
                db = null;
            }
            catch { }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Polls the approval count on each timer tick; errors stay inside
            // Refresh_Bewilligungen, so the timer keeps running.
            Refresh_Bewilligungen();
        }

        private void ribbonButtonRefresh_Bewilligungen_Click(object sender, EventArgs e)
        {
            Refresh_Bewilligungen();
        }

        private void ribbon2_Click(object sender, EventArgs e)
        {

        }

        private void pos_elements()
        {

        }

        private void ribbonButton3_Click(object sender, EventArgs e)
        {


            BarcodeLib.Barcode bc = new BarcodeLib.Barcode();
            // Passes the application connection string to Gen_BCK of a new BarcodeLib.Barcode
            // instance.
            bc.Gen_BCK(AppParams.connectionstring);

        }
    }
}
