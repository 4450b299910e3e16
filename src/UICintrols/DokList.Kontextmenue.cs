/*
 * Event handlers for the document list's ribbon buttons, context menu and grid events. Most
 * handlers take the grid's current selection from sfDataGrid1.View.GetSelectedRecords(), cast each
 * record to DataRowView and read columns such as dokumentid, Partner-Nr and DokTyp. They share
 * state with the rest of the partial class: selected_dokumentid, partnernr, personnr, profilnr,
 * the vs dispatch window and AppParams.versandstrassewindows_open, which links opening the
 * dispatch window to the "add to dispatch package" context menu item. Database and
 * document-generation work uses a new DB or DocGen instance for each action. Handlers that change
 * data mostly end with refresh_dokumente("") so the grid is reloaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using OnDoc.Klassen;
using OnDoc.Diverses;
using Logging;
using System.Collections.ObjectModel;
using Syncfusion.WinForms.DataGrid;
using System.Diagnostics;
using OnDoc.Versandstrasse;

using DOCGEN;
using OnDoc.UIControls.Administrator;
using BroadcastListener.Interfaces;
using OnDoc.UIControls;
using OnDoc.Helper;
using Database;
using Model;
using static OnDoc.Klassen.AppParams;
using ListBox = System.Windows.Forms.ListBox;

namespace OnDoc.UICintrols
{
    public partial class DokList : UserControl, IMessageListener1
    {
        /// <summary>
        /// Opens a non-modal table editor on the OnDoc_EDK_Routing table; the boolean argument is
        /// passed through unchanged.
        /// </summary>
        private void ribbonbuttonedkverarbeitung_Click(Object sender, EventArgs e)
        {
            var x = new TableEditor("OnDoc_EDK_Routing", true);
            x.Show();
        }

        /// <summary>
        /// This handler only ever disables the archive ribbon button, the archive menu item and the
        /// dispatch button, and only when more than one row is selected; it never enables them
        /// again. It stops at the first blocking row. Example: three rows are selected and the
        /// second has ToApprove "True" and approved "False"; all three controls are disabled and
        /// the third row is not checked.
        /// </summary>
        private void sfDataGrid1_SelectionChanged(object sender, Syncfusion.WinForms.DataGrid.Events.SelectionChangedEventArgs e)
        {
            var selecteditems =  sfDataGrid1.View.GetSelectedRecords();
            if (selecteditems.Count > 1)
            {
                foreach (var item in selecteditems)
                {
                    DataRowView rv = item as DataRowView;

                    string y = rv["Bearbeitung_Zwingend"].ToString();
                    // Boolean column values are compared by their string form, so a DBNull value
                    // gives "" and does not block.
                    if (rv["Bearbeitung_Zwingend"].ToString() == "True")
                    {
                        RibbonButtonArchivToOnBase.Enabled = false;
                        archivierenToolStripMenuItem.Enabled = false;
                        ribbonButtonVersandstrasse.Enabled = false;
                        break;

                    }

                    // A row blocks when approval is required but not yet given. An approved value
                    // of DBNull turns into "" and does not match "False", so it does not block.
                    if (rv["ToApprove"].ToString() == "True" && rv["approved"].ToString()=="False")
                    {
                        RibbonButtonArchivToOnBase.Enabled = false;
                        archivierenToolStripMenuItem.Enabled = false;
                        ribbonButtonVersandstrasse.Enabled = false;
                        break;
                    }
                }
            }


        }

        private void ribbonButton6_Click(object sender, EventArgs e)
        {
            refresh_dokumente("");
        }

        private void historyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The empty-selection check only guards the call. The dialog opens for
            // selected_dokumentid, not for an id read from selecteditems.
            var selecteditems =  sfDataGrid1.View.GetSelectedRecords();
            if (selecteditems.Count < 1) { return; }

            DokHistory dh = new DokHistory(selected_dokumentid);
            dh.ShowDialog();
        }

        private void dokumentKopierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var selecteditems =  sfDataGrid1.View.GetSelectedRecords();
            if (selecteditems.Count < 1) { return; }

            if (MessageBox.Show("Gewähltes Dokument kopieren?", "Dokument kopieren", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Database.DB db = new Database.DB( AppParams.connectionstring);
                // copydoc returns the id of the new copy. An empty string is taken as failure in
                // the check below.
                string dokid=db.copydoc(selected_dokumentid, AppParams.CurrentMitarbeiter);
                
                db = null;

                // On failure the grid is left as it is. On success the copy is logged under the
                // new id and the list is reloaded so the copy appears.
                if (dokid == "")
                {
                    MessageBox.Show("Das Dokument ID:'" + selected_dokumentid + "' konnte nicht kopiert werden.", "Dokument kopieren", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
                else
                {
                    MessageBox.Show("Das Dokument wurde erfolgreich kopiert. Neue Dokument.ID:'" + dokid + "'.", "Dokument kopieren", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DocLog.Info("Dokumentkopie von '" + selected_dokumentid + "' erstellt", "OnDoc.DocList'", dokid, "", "Dokumentkopie erstellt");
                    refresh_dokumente("");
                }
            }

        }

        /// <summary>
        /// The single-click handler runs first, so whatever it records about the clicked row is in
        /// place before the edit handler acts on it. Reversing the two calls would edit the row
        /// that was selected before.
        /// </summary>
        private void sfDataGrid1_CellDoubleClick(object sender, Syncfusion.WinForms.DataGrid.Events.CellClickEventArgs e)
        {
           
            sfDataGrid1_CellClick(sender,e);
            dokumentBearbeitenToolStripMenuItem_Click(sender, e);
        }

        private void ribbonButtonApproval_Click_1(object sender, EventArgs e)
        {
            
            // The check below depends on ribbonLabelToApprove being current after this refresh.
            // Empty label text is read as "no documents waiting for signature review".
            Refresh_Bewilligungen();
            if (ribbonLabelToApprove.Text == "")
            {
                MessageBox.Show("Es stehen keine Dokumente zur Unterschriftenprüfung an.", "Unterschriftenprüfung", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                OnDoc.DocMgmt.frmBewilligung B = new OnDoc.DocMgmt.frmBewilligung();
                B.Show();
            }
        }

        private void lblToApprove_TextChanged(object sender, EventArgs e)
        {
           
        }

        private void sfDataGrid1_ColumnResizing(object sender, Syncfusion.WinForms.DataGrid.Events.ColumnResizingEventArgs e)
        {
            update_currentview();
            
        }
        
        private void ribbonPanel3_Click(object sender, EventArgs e)
        {
            AdminDokTypGenerierung a = new AdminDokTypGenerierung();
            a.Show();
        }

        private void RibbonButtonNewDoc_DoubleClick(object sender, EventArgs e)
        {

           

          
        }

        private void dokumentFürPartnerErstellenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Convert.ToInt32 throws on a non-numeric partner number, and the catch then shows
            // the error.
            try
            {
                // Uses the partner number of the selected row, unlike the ribbon button below,
                // which uses the partnernr field.
                createnewdoc(Convert.ToInt32(selected_partnernr), 0, false,"Yes","Yes");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void zurUnterschriftenPrüfungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ribbonButtonToApproval_Click(sender, e);
        }

        private void RibbonCBProfil_Click(object sender, EventArgs e)
        {

        }

        private void RibbonCBProfil_DropDownItemClicked(object sender, RibbonItemEventArgs e)
        {
            // Convert.ToInt32 turns a null Tag into 0 and throws on a Tag that cannot be
            // converted.
            profilnr = Convert.ToInt32(RibbonCBProfil.SelectedItem.Tag);
        }

        /// <summary>
        /// The menu state is rebuilt every time the menu opens, so it follows the current selection
        /// and the current window state. The dispatch item is visible only while the dispatch
        /// window flag is set, and its enabled state copies ribbonButtonVersandstrasse.Enabled,
        /// which the selection handler above may have turned off.
        /// </summary>
        private void ctxMenuDokList_Opening(object sender, CancelEventArgs e)
        {
            
            if (AppParams.versandstrassewindows_open)
            {
                zumVersandpaketHinzufügenToolStripMenuItem.Visible = true;
                if (ribbonButtonVersandstrasse.Enabled)
                {
                    zumVersandpaketHinzufügenToolStripMenuItem.Enabled=true;
                }
                else
                {
                    zumVersandpaketHinzufügenToolStripMenuItem.Enabled = false;
                }
            }
            else
            {
                zumVersandpaketHinzufügenToolStripMenuItem.Visible = false;
            }
            // The expand and collapse items and their separator item are shown only while the grid
            // is grouped by at least one column.
            if (sfDataGrid1.GroupColumnDescriptions.Count > 0) 
              {
                gruppenÖffnenToolStripMenuItem.Visible = true;
                gruppenSchliessenToolStripMenuItem.Visible = true;
                toolStripMenuItem3.Visible = true;
            }
            else
            {
                gruppenÖffnenToolStripMenuItem.Visible = false;
                gruppenSchliessenToolStripMenuItem.Visible = false;
                toolStripMenuItem3.Visible = false;
            }

                var selecteditems = sfDataGrid1.View.GetSelectedRecords();
            // An empty selection counts as a single selection here, so these items stay enabled.
            // The history and copy handlers check for an empty selection themselves.
            if (selecteditems.Count > 1)
            {
                dokumentFürPartnerErstellenToolStripMenuItem.Enabled = false;
                dokumentKopierenToolStripMenuItem.Enabled = false;
                zellenwertInZwischenablageKopierenToolStripMenuItem.Enabled = false;
                historyToolStripMenuItem.Enabled = false;
                
                
            }
            else
            {
                dokumentFürPartnerErstellenToolStripMenuItem.Enabled = true;
                dokumentKopierenToolStripMenuItem.Enabled = true;
                zellenwertInZwischenablageKopierenToolStripMenuItem.Enabled = true;
                historyToolStripMenuItem.Enabled = true;
                
            }
        }

        private void gruppenÖffnenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sfDataGrid1.ExpandAllGroup();
        }

        private void gruppenSchliessenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sfDataGrid1.CollapseAllGroup();
        }

        /// <summary>
        /// This second pair of menu items reuses the expand and collapse handlers above.
        /// </summary>
        private void gruppenÖffnenToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            gruppenÖffnenToolStripMenuItem_Click(sender, e);
        }

        private void gruppenSchliessenToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            gruppenSchliessenToolStripMenuItem_Click(sender, e);
        }

        private void ribbonbuttonnewparterdoc_Click(object sender, EventArgs e)
        {
            // Creates the document for the partnernr field rather than for the selected row,
            // unlike the context menu item "Dokument für Partner erstellen".
            createnewdoc(partnernr, 0, false,"Yes","Yes");
        }

        /// <summary>
        /// Works in three phases: it checks every selected row, asks for confirmation when more
        /// than one row is selected, and then signs each row. The database is updated only for rows
        /// where signdoc returns true. A failed signing shows no message, and the list is not
        /// reloaded here.
        /// </summary>
        private void dokumentUnterzeichnenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!row_selected())
                return;
            var selecteditems =
                sfDataGrid1.View.GetSelectedRecords();
            int fehler = 0;

            // A single row whose aktion is not exactly "Geprüft/Unterzeichnen" rejects the whole
            // selection. The loop does not stop early, but fehler only ever becomes 1.
            foreach (var item in selecteditems)
            {
                DataRowView rv = item as DataRowView;
                string dokumentid = rv["dokumentid"].ToString();
                string aktion = rv["aktion"].ToString();
                if (aktion != "Geprüft/Unterzeichnen")
                { fehler = 1; }
            }
            if (fehler > 0)
            {
                MessageBox.Show("Nur Dokumente wählen, welche zum Unterzeichnen sind", "Dokumente unterzeichnen", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (selecteditems.Count > 1)
            {
                if (MessageBox.Show("Mehrere Dokumente unterzeichnen", "Dokument unterzeichnen",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
            }

            foreach (var item in selecteditems)
            {
                DataRowView rv = item as DataRowView;
                string dokumentid = rv["dokumentid"].ToString();

                // A new DocGen is created for each document, using the connection string, REST URI
                // and API key from AppParams.
                DOCGEN.DocGen docgen = new DOCGEN.DocGen(AppParams.connectionstring,AppParams.RESTURI,AppParams.apikey);

                if (docgen.signdoc(dokumentid, AppParams.tempdir))
                {
                    Database.DB db = new Database.DB(AppParams.connectionstring);
                    // Single quotes in the id are doubled so they stay inside the SQL string
                    // literal. For example, the id O'1 is written as 'O''1'. CurrentMitarbeiter
                    // comes from the static import of AppParams.
                    db.Exec_SQL("Update Dokument set signiert=1, mutierer=" + CurrentMitarbeiter.ToString() + ", mutiertam=getdate() where dokumentid='"+ dokumentid.Replace("'", "''") + "'");
                    
                }


            }
           

        }



        private void ribbibButtonShowDoc_Click(object sender, EventArgs e)
        {
            dokumentAnzeigenToolStripMenuItem_Click( sender, e);
        }

        private void ribbonButtonDokinBearbeitung_Click(object sender, EventArgs e)
        {
            OnDoc.UIControls.Administrator.TableEditor x = new OnDoc.UIControls.Administrator.TableEditor("DokInBearbeitung", true);
            x.Show();
        }

        private void ribbonbtnqdf_Click(object sender, EventArgs e)
        {
            OnDoc.Diverses.qdfLog x = new OnDoc.Diverses.qdfLog();
            x.Show();
        }

        private void ribbonButtonNewPersonDok_Click(object sender, EventArgs e)
        {
            createnewdoc(personnr, 0, false,"Yes","Yes");
        }

        private void ribbonbuttonPartnerlist_Click(Object sender, EventArgs e)
        {
            refresh_dokumente("");
        }

        private void ribbonbuttonPersonlist_Click(Object sender, EventArgs e)
        {
            // Same reload as the partner list button, but with the extra argument true.
            refresh_dokumente("",true);
        }


        /// <summary>
        /// First tries to show the existing dispatch window. Any exception, for example when vs is
        /// null or the window has been closed and disposed, leads to a new Versandstrasse with an
        /// empty package list. Both paths set the open flag, which makes the context menu show "zum
        /// Versandpaket hinzufügen".
        /// </summary>
        private void ribbonbuttonpostausgang_Click(Object sender, EventArgs e)
        {
            // This list is used only when a new window has to be created in the catch block.
            List<Model.Versandpaket> versandpaketlist = new List<Model.Versandpaket>();
            try
            {
                vs.Show();
                AppParams.versandstrassewindows_open = true;
                vs.BringToFront();
                zumVersandpaketHinzufügenToolStripMenuItem.Visible = true;

            }
            catch
            {
                vs = new Versandstrasse.Versandstrasse(versandpaketlist);
                vs.Show();
                AppParams.versandstrassewindows_open = true;
                zumVersandpaketHinzufügenToolStripMenuItem.Visible = true;
            }

            refresh_dokumente("");
        }

        /// <summary>
        /// Rows are handled one at a time. If a row has already been put into an envelope, the
        /// method returns at once, and rows handled before it stay reserved and added. Example:
        /// with rows A, B and C where B is already in an envelope, A is added, an error is shown
        /// for B, and C is not touched.
        /// </summary>
        private void zumVersandpaketHinzufügenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!row_selected())
                return;
            ObservableCollection<Object> selecteditems =
                sfDataGrid1.View.GetSelectedRecords();

            
            foreach (var item in selecteditems)
            {
                DataRowView rv = item as DataRowView;
                string dokumentid = rv["dokumentid"].ToString();
                // check_couvert returning more than zero means the document is already in an
                // envelope or is being put into one.
                if (check_couvert(dokumentid) > 0)
                {
                    MessageBox.Show("Das Dokument " + rv["dokumentid"].ToString() + " ist bereits couvertiert oder wird aktuell couvertiert und kann nicht erneut für die Versandstrasse verwendet werden", "Versandstrasse", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // A document joins the batch only once it is reserved. A reservation error is
                // shown and does not stop the loop; that row is then neither added nor brought to
                // front.
                try { reserve_vs_dokument(rv["dokumentid"].ToString(), 1);
                    // The batch entry takes the document id, the document type and the partner
                    // number from the row. The empty second argument is passed through unchanged.
                    vs.add_doc(new Model.Versanddokument(rv["dokumentid"].ToString(), rv["doktyp"].ToString(), rv["partner-nr"].ToString()), "");
                    vs.BringToFront ();
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
        }
        private void dokumentAnVersandstrasseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ribbonButtonVersandstrasse_Click(sender, e);
        }

        private void ribbonbuttonPrinterSettings_Click(Object sender, EventArgs e)
        {
            // Starts whatever the PrinterSettings setting holds, as a path or command for the
            // shell to open.
            Process.Start(Properties.Settings.Default.PrinterSettings);
        }

        /// <summary>
        /// Builds an HTML fragment of document links for the mail dialog. With one document the
        /// link stands alone. With several, each link is wrapped in li tags inside a ul. Example:
        /// two documents give ul, li link1 /li, li link2 /li, /ul.
        /// </summary>
        private void dokumentLinkPerMailVersendenToolStripMenuItem_Click(object sender, EventArgs e)
        {



            string prefixAll = "<ul>";
            string suffixAll = "</ul>";
            string prefixItems = "<li>";
            string suffixItems = "</li>";

            var selecteditems =  sfDataGrid1.View.GetSelectedRecords();
            if (selecteditems.Count < 1) { return; }
            if (selecteditems.Count == 1)
            {
                prefixAll = "";
                suffixAll = "";
                prefixItems = "";
                suffixItems = "";
            }

            this.Cursor = Cursors.WaitCursor;


            // A single DB instance serves the partner lookups for every row in the loop.
            Database.DB db = new Database.DB(AppParams.connectionstring);
            string Dokumente = "";
            Dokumente = prefixAll;
            foreach (var item in selecteditems)
            {
                DataRowView rv = item as DataRowView;
                string dokumentid = rv["dokumentid"].ToString();
                string nr = rv["Partner-Nr"].ToString();
                string dokbez = rv["DokBez"].ToString();
                // The partner label is built in SQL as "(number) name", with the number trimmed.
                // Example: partner 123 named Muster gives "(123) Muster".
                db.Get_Tabledata("Select '('+ltrim(rtrim(str(nrpar00)))+') '+bkpar00 from partner where nrpar00='" + nr.ToString().Replace("'", "''") + "'", false, true, null);
                // Reads the first cell of the first result row, so each partner number is expected
                // to match a partner row.
                string partner = db.dsdaten.Tables[0].Rows[0][0].ToString();
                // Each link uses the ondoc:: scheme with funktion=showdoc and the document id, and
                // its text shows the document description and the partner label.
                Dokumente = Dokumente + prefixItems + "<a href=ondoc::?funktion=showdoc&id=" + dokumentid + ">" + dokbez + " - " + partner+"</a>" + suffixItems;


            }
            Dokumente += suffixAll;
            db = null;



            OnDoc.Diverses.frmMail x = new OnDoc.Diverses.frmMail(Dokumente);
            x.ShowDialog();

            // The wait cursor is reset only after the modal mail dialog has closed.
            this.Cursor = Cursors.Default;
        }



        private void rbbtnvsreserveddoks_Click(Object sender, EventArgs e)
        {
            var x = new OnDoc.UIControls.Administrator.Admin_Taableeditor();
            x.Show();
        }

        

        /// <summary>
        /// Moves the selected documents to another customer only if every row has the same partner
        /// number and the same Verantwortlich value as the first row. The dialog then receives the
        /// collected documents, and the list is reloaded afterwards whatever the dialog's result.
        /// </summary>
        private void dokumenteZuAndermKundeUmteilenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var selecteditems = sfDataGrid1.View.GetSelectedRecords();
            if (selecteditems.Count < 1) { return; }
            if (MessageBox.Show("Gewählte Dokumente zu einem anderen Kunden umteilen?", "Dokument umteilen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) { return; }



            int i = 0;
            int refpartner = 0;
            string Verantwortlich = "";
            int problem = 0;
            // alle checken, ob von einer Kundennummer
            OnDoc.Diverses.PartnerUmteilung PU = new OnDoc.Diverses.PartnerUmteilung();



            foreach (var item in selecteditems)
            {
                DataRowView rv = item as DataRowView;
                string dokumentid = rv["dokumentid"].ToString();
                string partnernr = rv["Partner-Nr"].ToString();
                string typ = rv["DokTyp"].ToString();

                OnDoc.Diverses.PartnerUmteilung.dokument DK = new OnDoc.Diverses.PartnerUmteilung.dokument();

                // The first row sets the reference partner and Verantwortlich value that every
                // later row is compared against. Both branches add the document to PU.doks.
                if (i == 0)
                {

                    refpartner = Convert.ToInt32(partnernr);
                    Verantwortlich = rv["Verantwortlich"].ToString();

                    DK.partnernr = partnernr;
                    DK.dokumenttyp = typ;
                    DK.dokumentid = dokumentid;
                    PU.doks.Add(DK);
                    i = 1;
                }
                else
                {

                    DK.partnernr = partnernr;
                    DK.dokumenttyp = typ;
                    DK.dokumentid = dokumentid;
                    PU.doks.Add(DK);
                }
                // Convert.ToInt32 throws on a partner number that is not numeric, and nothing here
                // catches it.
                if (Convert.ToInt32(partnernr) != refpartner)
                {
                    problem = 1;
                }
                // problem keeps whichever mismatch was found last. Example: row 2 differs only in
                // partner (problem 1) and row 3 differs in Verantwortlich (problem 2), so the
                // responsibility message is shown.
                if (Verantwortlich != rv["Verantwortlich"].ToString())
                {
                    problem = 2;
                }

            }
            if (problem == 1)
            {
                PU = null;
                MessageBox.Show("Nicht alle Dokumente stammen vom gleichen Kunden. Umteilung nicht möglich.", "Kunde umteilen", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (problem == 2)
            {
                PU = null;
                MessageBox.Show("Dokumente haben unterschiedliche Verantwortlichkeiten. Umteilung nicht möglich", "Kunde umteilen", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            PU.ShowDialog();
            refresh_dokumente("");
        }

        /// <summary>
        /// Opens one modal metadata dialog per selected document, one after the other. The list is
        /// reloaded after normal completion and also after an exception, so changes saved before
        /// the error show up.
        /// </summary>
        private void dokumentMetaDatenBearbeitenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (!row_selected())
                    return;
                ObservableCollection<Object> selecteditems =
                    sfDataGrid1.View.GetSelectedRecords();
                if (selecteditems.Count > 1)
                {
                    if (MessageBox.Show("Für mehrere Dokumente die Metadaten bearbeiten?", "Dokument bearbeiten", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        return;
                }
               
                    foreach (var item in selecteditems)
                {
                    DataRowView rv = item as DataRowView;
                    string dokumentid = rv["dokumentid"].ToString();
                    OnDoc.Diverses.EditDokMetaData x = new EditDokMetaData(rv["dokumentid"].ToString());
                    x.ShowDialog();
                    x = null;
                  
                }
                refresh_dokumente("");
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
                refresh_dokumente("");
            }
        }

        /// <summary>
        /// For each selected row this fetches the document, saves it to the temp directory, runs
        /// the Word signature removal on that file and then signs the document again through
        /// DocGen. At the end it opens the document content that was fetched before these steps.
        /// </summary>
        private void unterschriftTestsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!row_selected())
            {
                this.Cursor = Cursors.Default;
                return;
            }
            var selecteditems =
                sfDataGrid1.View.GetSelectedRecords();

            foreach (var item in selecteditems)
            {
                DataRowView rv = item as DataRowView;

                string dokumentid = rv["dokumentid"].ToString();
                // selected_dokumentid is set for each row before GetDoc, which takes no id
                // argument.
                selected_dokumentid = dokumentid;
                clsdok dok = new clsdok("", "", "", "");// neues Dokument holen in base64 und dateiformat
                dok = GetDoc(false);
                // base64 in datei konvertieren

                Helper.FileHelper filehelper = new FileHelper();
                // The path is built by simple concatenation, so tempdir must end with a path
                // separator. Example: tempdir t\, id 42 and extension docx give t\42.docx.
                string filename = AppParams.tempdir + dokumentid + "." + dok.extension;
                filehelper.SaveBase64ToFile(dok.dokument, filename);

                OnDocOffice.clsWordEdit cre = new OnDocOffice.clsWordEdit(OnDoc.Klassen.AppParams.connectionstring, filename, dokumentid, AppParams.RESTURI, AppParams.apikey);
                cre.test_remove_signature();

                // Lets pending window messages be handled after the signature removal and before
                // signing starts.
                Application.DoEvents();
                Application.DoEvents();

                DocGen docgen = new DocGen(AppParams.connectionstring,AppParams.RESTURI, AppParams.apikey);
                docgen.signdoc(dokumentid, AppParams.tempdir);

               
                docgen = null;
                // Opens dok, the content fetched before the signature was removed and the document
                // was signed again.
                OpenDoc(dok, false,false,false);

            }
            this.Cursor = Cursors.Default;
            refresh_dokumente("");
        }

        /// <summary>
        /// The designer-created components are released only when Dispose is called directly
        /// (disposing is true). The base class then releases the rest of the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
