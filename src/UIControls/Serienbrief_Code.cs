/*
 * Handles the toolbar and menu actions of the serial-letter control. These actions export stored
 * PDFs, send documents through the Versandstrasse dialog, preview one recipient, build the print
 * stack and pick a storage folder. The recipient table sb.dsempfaenger.Tables[0] is the shared
 * state: its columns blkunde, Status and dokumentid decide which rows each action uses. After a
 * completed dispatch, every row is set to status 2. Each database action creates its own DB object
 * and reads results from db.dsdaten, which every Get_Tabledata call replaces.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using BroadcastListener.Interfaces;
using Database;
using Microsoft.Office.Interop.Word;
using Model;
using OfficePrinter;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Enums;
using Syncfusion.WinForms.DataGrid.Interfaces;
using OnDoc.Helper;

namespace OnDoc.UIControls
{
    public partial class Serienbrief : UserControl, IMessageListener1
    {
        private void btnblexport_Click(object sender, EventArgs e)
        {
            this.folderBrowserDialog1.ShowNewFolderButton = true;
            this.folderBrowserDialog1.SelectedPath = Klassen.AppParams.tempdir;
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                var db = new DB(Klassen.AppParams.connectionstring);
                var fh = new FileHelper();
                var dvblkunden = new DataView(this.sb.dsempfaenger.Tables[0]);
                foreach (DataRowView row in dvblkunden)
                {
                    var r = row.Row;
                    // Only rows whose blkunde text is exactly "1" are exported; the Versandstrasse
                    // warning calls these Banklagernd-Kunden.
                    if (r["blkunde"].ToString() == "1")
                    {
                        // Single quotes in dokumentid are doubled before being put into the SQL
                        // literal; Rows[0] is read without a count check, so each dokumentid must
                        // have a stored document.
                        db.Get_Tabledata("Select dbo.BinaryToBase64(dokument) from edex_sb_serienbrief_dokument where dokumentid='" + r["Dokumentid"].ToString().Replace("'", "''") + "'");
                        // The name joins the row's first column and the dokumentid; for example,
                        // 4711 and ABC give 4711_ABC.pdf.
                        string filename = r[0] + "_" + r["dokumentid"] + ".pdf";
                        fh.SaveBase64ToFile(db.dsdaten.Tables[0].Rows[0][0].ToString(), folderBrowserDialog1.SelectedPath + "\\" + filename);
                    }
                }
                db = null;
                fh = null;
            }
        }

        private Boolean check_versandstrasse()
        {
            var ret = false;
            var db = new DB(Klassen.AppParams.connectionstring);
            db.Get_Tabledata("Select * from dokumenttyp where dokumenttypnr=" + this.sb.dokumenttypnr.ToString());
            // The method returns true only when Versandstrasse_moeglich of the document type
            // sb.dokumenttypnr converts to true.
            if (Convert.ToBoolean(db.dsdaten.Tables[0].Rows[0]["Versandstrasse_moeglich"]))
            {
                ret = true;
            }
            db = null;
            return ret;
        }

        private void ribbonButtonVersandstrasse_Click(object sender, EventArgs e)
        {
            // Despite its name, this is a flag set to 1 rather than a count, so a single flagged
            // row blocks the whole dispatch.
            var count_blklunden = 0;
            foreach (DataRow r in this.sb.dsempfaenger.Tables[0].Rows)
            {
                if (r["blkunde"].ToString()=="1")
                {
                    count_blklunden = 1;
                }
            }
            if (count_blklunden>0)
            {
                MessageBox.Show("Der Serienbrief enthält Banklagernd-Kunden. Ein Versand über die Versandstrasse ist nicht möglich.", "Serienbrief", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // All documents go into one package with partnernr 0, PaketNr "0" and option B1,
                // marked as a serial letter and carrying this.sb.
                var pakete = new List<Versandpaket>();
                var ep = new Versandpaket();
                ep.Dokument = new List<Model.Versanddokument>();
                ep.isSerienbrief = true;
                ep.sb = this.sb;
                ep.partnernr = 0;
                ep.Versandoption = "B1";
                ep.Mitteilung = "";
                ep.GAS = "";
                ep.GASAdresse = "";
                ep.PaketNr = "0";
                var dvs = new DataView(this.sb.dsempfaenger.Tables[0]);
                var db = new DB(Klassen.AppParams.connectionstring);
                // The progress maximum is set from the unfiltered row count, because RowFilter is
                // applied only afterwards.
                init_progressbar("Dokumente vorbereiten", dvs.Count);
                // Only rows with Status 1 are sent; sorting by Partnernr keeps each partner's
                // documents adjacent in the package.
                dvs.RowFilter = "Status = 1";
                dvs.Sort = "Partnernr";
                foreach (DataRowView row in dvs)
                {
                    add_progress();
                    var d = new Model.OnBaseDocUpload.OnBaseDokument();
                    var r = row.Row;

                    db.Get_Tabledata("Select dokumentid, dbo.BinaryToBase64(dokument) as dokument from edex_sb_serienbrief_dokument where dokumentid='" + r["dokumentid"].ToString().Replace("'", "''") + "' order by inteintragnr");
                    // The document text must be taken here, because the partner query below
                    // overwrites db.dsdaten.
                    var doc = db.dsdaten.Tables[0].Rows[0]["dokument"].ToString();

                    db.Get_Tabledata("Select bkpar00 from partner where nrpar00=" + r["partnernr"]);
                    
                    var vd = new Versanddokument("","","");
                    vd.Partnernr= r["Partnernr"].ToString();
                    vd.inteintragnr = Convert.ToInt32(r["inteintragnr"].ToString());
                    // The label joins the partner number and bkpar00; for example, 123 and Muster
                    // give "123 - Muster".
                    vd.Bezeichnung = r["Partnernr"] + " - " + db.dsdaten.Tables[0].Rows[0][0].ToString();
                    vd.DokumentID= r["dokumentid"].ToString();
                    vd.dokument = doc;
                    ep.Dokument.Add(vd);
                    add_progress();
                }
                db = null;
                finish_progress();
                pakete.Add(ep);
                var f = new Versandstrasse.Versandstrasse(pakete);
                f.ShowDialog();
                // The dialog reports success through the status of the sb object it returns. Every
                // recipient row, not only the filtered ones, is then set to status 2. The change
                // is accepted, saved and the counters are refreshed.
                if (f.sb.status==1)
                {
                    foreach (DataRow r in this.sb.dsempfaenger.Tables[0].Rows)
                    {
                        r["status"] = 2;
                    }
                    this.sb.dsempfaenger.AcceptChanges();
                    update_serienbriefdaten(false);
                    update_zahlen();
                }
            }
        }

        private void vorschauToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var c = sfDataGridEmpfaenger.CurrentItem as DataRowView;
            if (c == null) return;
            DataRow r = c.Row;
            var serienbriefempfaengernr = r["IntEintragnr"].ToString();
            // The flag is set only for the duration of the Generate call below, also when it fails.
            IsPreview=true;
            try
            {
                var db = new DB(Klassen.AppParams.connectionstring);
                var vorlagedatei = db.get_sb_vorlage(this.sb.serienbriefnr, Klassen.AppParams.tempdir);
                // get_sb_vorlage leaves the template Base64 in the first cell of db.dsdaten, which
                // is copied into sb.VorlageBase64.
                this.sb.VorlageBase64 = db.dsdaten.Tables[0].Rows[0][0].ToString();
                var fh = new FileHelper();
                // The hh format is the 12-hour clock, so two previews made twelve hours apart
                // within the same day can get the same name.
                PreviewFilename = Klassen.AppParams.tempdir + "sb_" + System.DateTime.Now.ToString("yyyyMMddhhmmss") + "_pv.pdf";
                fh.SaveBase64ToFile(this.sb.VorlageBase64, PreviewFilename);
                vorlagedatei = null;
                var empfaengernr = Convert.ToInt32(serienbriefempfaengernr);
                // The recipient data is saved before generating, so the preview reflects the
                // current grid state.
                update_serienbriefdaten(false);
                this.Generate(empfaengernr, true);
            }
            finally
            {
                IsPreview = false;
            }
        }  

        private void ribbonButton1_Click_1(object sender, EventArgs e)
        {
        }

        private void btnGeneriergen_Click(object sender, EventArgs e)
        {
            // The tree is cleared before merge, so it only shows the stack that merge just built.
            this.treeviewDruckstapel.Nodes.Clear();
            this.merge();
            try
            {
                this.treeviewDruckstapel.SelectedNode = treeviewDruckstapel.Nodes[0];
                this.update_grid();
            }
            catch 
            {
            }
            
            this.grpDruckstapel.Visible = true;
        }

        private void btnAblageort_Click(object sender, EventArgs e)
        {
            this.folderBrowserDialog1.ShowNewFolderButton = true;
            this.folderBrowserDialog1.SelectedPath = Klassen.AppParams.tempdir;
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                var location = this.folderBrowserDialog1.SelectedPath;
                // A trailing backslash is added so that file names can be appended directly to the
                // label text.
                if (!location.EndsWith("\\"))
                {
                    location = location + "\\";
                }
                this.lblLocation.Text = location;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on explicit disposal, and the base class
            // runs in every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
