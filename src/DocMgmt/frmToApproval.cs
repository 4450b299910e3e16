/*
 * Lets the user send the left and right signatures of either a single document or a serial letter
 * to chosen staff members for checking, with a free-text message. The caller sets dokumentid or
 * serienbriefnr before the form is shown. On Load the staff list fills both combos, and
 * update_dokdetails reads the record's stored signers and approval flags, locking each side that
 * is already settled and showing that side's picture. insert_bewilligung then treats a hidden
 * picture as an open side. It deactivates pending requests, writes one new request row per open
 * side, mails the chosen checker and writes a log entry.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Database;
using Syncfusion.WinForms.Controls;

namespace OnDoc.DocMgmt
{
    public partial class frmToApproval : SfForm
    {
        /// <summary>
        /// Empty means unset. When both this and serienbriefnr are empty, Load fills the staff
        /// lists and stops without reading any record.
        /// </summary>
        public string dokumentid { get; set; } = "";
        public string serienbriefnr { get; set; } = "";
        /// <summary>
        /// Set to true only in update_dokdetails, when serienbriefnr is not empty, and never reset.
        /// It chooses between the document tables and the serial-letter tables for every read and
        /// write.
        /// </summary>
        bool isserienbrief = false;
        /// <summary>
        /// db holds the staff list the combos are bound to. db1 holds the record row that
        /// update_dokdetails reads and then checks again and again.
        /// </summary>
        DB db = new DB(OnDoc.Klassen.AppParams.connectionstring);
        DB db1 = new DB(OnDoc.Klassen.AppParams.connectionstring);

        public frmToApproval()
        {
            InitializeComponent();
            //Synfusion
            this.Style.TitleBar.BackColor = OnDoc.Klassen.Theaming.Titelbar();
            this.Style.TitleBar.ForeColor = OnDoc.Klassen.Theaming.TitelFontColor();
            this.Style.ShadowOpacity = OnDoc.Klassen.Theaming.ShadowOpacity;
            this.Style.InactiveShadowOpacity = OnDoc.Klassen.Theaming.InactivShadowOpacity;
            this.Closing += new System.ComponentModel.CancelEventHandler(Form_Closing);
        }
        /// <summary>
        /// Only drops the references to both DB objects when the form closes.
        /// </summary>
        void Form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            db = null; db1 = null;
        }
        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, so O'Neil
        /// becomes O''Neil; null becomes an empty string.
        /// </summary>
        private static string sqlstring(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
        private void frmToApproval_Load(object sender, EventArgs e)
        {
            db.clear_parameter();
            // Parameters are cleared first so none are left over from an earlier call on the same
            // DB object.
            db.Get_Tabledata("SP_Dokumentbearbeitung_Mitarbeiter", true, false, null);
            // Both combos offer the same staff list, each through its own view, so choosing on one
            // side leaves the other as it is.
            cbboxunterschriftlinks.DataSource = db.dsdaten.Tables[0];
            cbboxunterschriftrechts.DataSource = new DataView(db.dsdaten.Tables[0]);
            // With mitarbeiternr as the value member, SelectedValue is a staff number.
            // update_dokdetails compares it with the stored signer columns, and insert_bewilligung
            // writes it as mitarbeiter_bewilligung.
            cbboxunterschriftlinks.DisplayMember = "name";
            cbboxunterschriftlinks.ValueMember = "mitarbeiternr";
            cbboxunterschriftrechts.DisplayMember = "name";
            cbboxunterschriftrechts.ValueMember = "mitarbeiternr";
            if (dokumentid == "" && serienbriefnr == "") return; else
                update_dokdetails();
        }
        /// <summary>
        /// Public, so a caller can run it again. Each branch first re-enables both combos and hides
        /// both pictures; every check after that can only lock a side further. It reads row 0 and
        /// needs the record to exist.
        /// </summary>
        public void update_dokdetails()
        {
            if (serienbriefnr != "") isserienbrief = true;
            btntoapproval.Enabled = true;
            if (isserienbrief == false)
            {
                // The quoted id is matched against the dokument table; the signer columns
                // preselect both combos.
                db1.Get_Tabledata("Select * from dokument where dokumentid='" + sqlstring(dokumentid) + "'", false, true, null);
                cbboxunterschriftlinks.SelectedValue = db1.dsdaten.Tables[0].Rows[0]["unterschriftlinks"].ToString();
                cbboxunterschriftrechts.SelectedValue = db1.dsdaten.Tables[0].Rows[0]["unterschriftrechts"].ToString();
                pxapproval1.Visible = false;
                pxapproval2.Visible = false;
                cbboxunterschriftlinks.Enabled = true;
                cbboxunterschriftrechts.Enabled = true;
            }
            else
            {
                // Same as the document branch, but reads the serial-letter table by serienbriefnr.
                db1.Get_Tabledata("Select * from edex_sb_serienbrief where serienbriefnr='" + sqlstring(serienbriefnr) + "'", false, true, null);
                cbboxunterschriftlinks.SelectedValue = db1.dsdaten.Tables[0].Rows[0]["unterschriftlinks"].ToString();
                cbboxunterschriftrechts.SelectedValue = db1.dsdaten.Tables[0].Rows[0]["unterschriftrechts"].ToString();
                pxapproval1.Visible = false;
                pxapproval2.Visible = false;
                cbboxunterschriftlinks.Enabled = true;
                cbboxunterschriftrechts.Enabled = true;
            }
            // When the last editor (mutierer) is also the left signer, the left side counts as
            // settled. It is locked and its picture shown, so insert_bewilligung writes no request
            // for it.
            if (db1.dsdaten.Tables[0].Rows[0]["mutierer"].ToString() == db1.dsdaten.Tables[0].Rows[0]["unterschriftlinks"].ToString())
            {
                cbboxunterschriftlinks.Enabled = false;
                pxapproval1.Visible = true;
            }
            if (db1.dsdaten.Tables[0].Rows[0]["mutierer"].ToString() == db1.dsdaten.Tables[0].Rows[0]["unterschriftrechts"].ToString())
            {
                cbboxunterschriftrechts.Enabled = false;
                pxapproval2.Visible = true;
            }
            // A boolean column's ToString reads "True". A side is locked when its combo holds the
            // stored signer, which it does whenever the combo took the value assigned above.
            if (db1.dsdaten.Tables[0].Rows[0]["toApprove"].ToString() == "True")
            {
                if (cbboxunterschriftlinks.SelectedValue.ToString() == db1.dsdaten.Tables[0].Rows[0]["unterschriftlinks"].ToString())
                {
                    cbboxunterschriftlinks.Enabled = false;
                }
                if (cbboxunterschriftrechts.SelectedValue.ToString() == db1.dsdaten.Tables[0].Rows[0]["unterschriftrechts"].ToString())
                {
                    cbboxunterschriftrechts.Enabled = false;
                }
            }
            // A fully approved record locks both sides and disables btntoapproval, so
            // insert_bewilligung returns at once.
            if (Convert.ToBoolean(db1.dsdaten.Tables[0].Rows[0]["approved"]))
            {
                cbboxunterschriftlinks.Enabled = false;
                pxapproval1.Visible = true;
                cbboxunterschriftrechts.Enabled = false;
                pxapproval2.Visible = true;
                btntoapproval.Enabled = false;
            }
            // approval1 and approval2 settle the left and right side separately.
            if (Convert.ToBoolean(db1.dsdaten.Tables[0].Rows[0]["approval1"]))
            {
                cbboxunterschriftlinks.Enabled = false;
                pxapproval1.Visible = true;
            }
            if (Convert.ToBoolean(db1.dsdaten.Tables[0].Rows[0]["approval2"]))
            {
                cbboxunterschriftrechts.Enabled = false;
                pxapproval2.Visible = true;
            }
        }

        /// <summary>
        /// insert_bewilligung may already close the form when both sides are settled; Close here
        /// runs either way.
        /// </summary>
        private void btntoapproval_Click(object sender, EventArgs e)
        {
            insert_bewilligung();
            // OK tells the caller that requests were submitted; with both sides done there were none.
            if (pxapproval1.Visible == false || pxapproval2.Visible == false)
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        public void insert_bewilligung()
        {

            // Covers a fully approved record, for which update_dokdetails disabled the button.
            if (btntoapproval.Enabled == false) return;
            // A local connection that hides the db field; the staff list bound to the combos stays
            // in the field's object.
            DB db = new DB(OnDoc.Klassen.AppParams.connectionstring);
            int bewilligungstyp = 1;

            string sql = "";
            if (isserienbrief == false)
            {
                // Open requests, neither rejected nor approved, are set inactive first, so only
                // the rows added below stay active. The current staff number is concatenated as a
                // number.
                sql = "Update dokument_Bewilligung set aktiv=0, mutiert_am=getdate(), mutierer = " + OnDoc.Klassen.AppParams.CurrentMitarbeiter;
                sql += " where dokumentid='" + sqlstring(dokumentid) + "' and abgelehnt=0 and bewilligt=0";
                db.Exec_SQL(sql);
                // The selected rows serve as the table the new request rows are added to and that
                // Update_Data writes back.
                db.Get_Tabledata_for_Update("select top 1 * from dokument_bewilligung where id=-2", false, true);
                // This local value means document (1) or serial letter (2) and is only passed to
                // sendmail. It differs from the bewilligungstyp column, which marks the left (1)
                // or right (2) side.
                bewilligungstyp = 1;
            }
            else
            {
                sql = "Update serienbrief_Bewilligung set aktiv=0, mutiert_am=getdate(), mutierer = " + OnDoc.Klassen.AppParams.CurrentMitarbeiter;
                sql += " where serienbriefnr='" + sqlstring(serienbriefnr) + "' and abgelehnt=0 and bewilligt=0";
                db.Exec_SQL(sql);
                db.Get_Tabledata_for_Update("select top 1 * from serienbrief_bewilligung where id=-2", false, true);
                bewilligungstyp = 2;
            }

            // A hidden picture means the left side is still open and needs a request.
            if (pxapproval1.Visible == false)
            {
                DataRow dr = db.daten.Tables[0].NewRow();
                if (isserienbrief == false)
                {
                    dr["dokumentid"] = dokumentid;
                }
                else
                {
                    dr["serienbriefnr"] = serienbriefnr;
                }
                dr["mitarbeiter_bewilligung"] = cbboxunterschriftlinks.SelectedValue.ToString();
                // When users pick themselves as left checker, the row is stored as already
                // approved, with a timestamp. The right side has no such case.
                if (Convert.ToInt32(cbboxunterschriftlinks.SelectedValue) == OnDoc.Klassen.AppParams.CurrentMitarbeiter)
                {
                    dr["bewilligt"] = true;
                    dr["bewilligt_am"] = DateTime.Now;
                }
                else
                    dr["bewilligt"] = false;
                dr["abgelehnt"] = false;
                dr["bewilligungstyp"] = 1;
                dr["erstellt_am"] = DateTime.Now;
                dr["mutiert_am"] = DateTime.Now;
                dr["mutierer"] = OnDoc.Klassen.AppParams.CurrentMitarbeiter;
                dr["aktiv"] = true;
                dr["notiz"] = txtnachricht.Text;
                db.daten.Tables[0].Rows.Add(dr);
                // The row must be saved before the id is read back below.
                db.Update_Data();

                string bewilligungsid = "";
                if (isserienbrief == false)
                {
                    // The newest request for this record, by highest id, is taken as the row just
                    // saved. Its id goes to the mail.
                    db.Get_Tabledata("Select top 1 id from dokument_Bewilligung where dokumentid='" + sqlstring(dokumentid) + "' order by id desc", false, true);
                    bewilligungsid = db.dsdaten.Tables[0].Rows[0][0].ToString();
                }
                else
                {
                    db.Get_Tabledata("Select top 1 id from Serienbrief_Bewilligung where serienbriefnr='" + sqlstring(serienbriefnr) + "' order by id desc", false, true);
                    bewilligungsid = db.dsdaten.Tables[0].Rows[0][0].ToString();
                }

                Klassen.clsMailer sJobMailer = new Klassen.clsMailer();
                // The left checker's staff number is the recipient. dokumentid is passed in both
                // branches, and the current user is the sender.
                sJobMailer.sendmail(bewilligungstyp, cbboxunterschriftlinks.SelectedValue.ToString(), "", "", dokumentid, "", OnDoc.Klassen.AppParams.CurrentMitarbeiter.ToString(), bewilligungsid);
                sJobMailer = null;

                if (isserienbrief == false)
                    Logging.DocLog.Info("Dokument zur Prüfung", "Dokument zur Prüfung", dokumentid, "", cbboxunterschriftlinks.Text);
                else
                    Logging.DocLog.Info("Serienbrief zur Prüfung", "Serienbrief zur Prüfung", serienbriefnr, "", cbboxunterschriftlinks.Text);
            }
            // Same steps as the left side, but with the right combo and column value 2. It reuses
            // the same table that now also holds the left row.
            if (pxapproval2.Visible == false)
            {
                DataRow dr = db.daten.Tables[0].NewRow();
                if (isserienbrief == false)
                {
                    dr["dokumentid"] = dokumentid;
                }
                else
                {
                    dr["serienbriefnr"] = serienbriefnr;
                }
                dr["mitarbeiter_bewilligung"] = cbboxunterschriftrechts.SelectedValue.ToString();
                // There is no self-approval case here, unlike the left side.
                dr["bewilligt"] = false;
                dr["abgelehnt"] = false;
                dr["bewilligungstyp"] = 2;
                dr["erstellt_am"] = DateTime.Now;
                dr["mutiert_am"] = DateTime.Now;
                dr["mutierer"] = OnDoc.Klassen.AppParams.CurrentMitarbeiter;
                dr["aktiv"] = true;
                dr["notiz"] = txtnachricht.Text;
                db.daten.Tables[0].Rows.Add(dr);
                db.Update_Data();
                string bewilligungsid = "";
                if (isserienbrief == false)
                {
                    db.Get_Tabledata("Select top 1 id from dokument_Bewilligung where dokumentid='" + sqlstring(dokumentid) + "' order by id desc", false, true);
                    bewilligungsid = db.dsdaten.Tables[0].Rows[0][0].ToString();
                    bewilligungstyp = 1;
                }
                else
                {
                    db.Get_Tabledata("Select top 1 id from Serienbrief_Bewilligung where serienbriefnr='" + sqlstring(serienbriefnr) + "' order by id desc", false, true);
                    bewilligungsid = db.dsdaten.Tables[0].Rows[0][0].ToString();
                    bewilligungstyp = 2;
                }

                Klassen.clsMailer sJobMailer = new Klassen.clsMailer();
                sJobMailer.sendmail(bewilligungstyp, cbboxunterschriftrechts.SelectedValue.ToString(), "", "", dokumentid, "", OnDoc.Klassen.AppParams.CurrentMitarbeiter.ToString(), bewilligungsid);
                sJobMailer = null;

                if (isserienbrief == false)
                    Logging.DocLog.Info("Dokument zur Prüfung", "Dokument zur Prüfung", dokumentid, "", cbboxunterschriftrechts.Text);
                else
                    Logging.DocLog.Info("Serienbrief zur Prüfung", "Serienbrief zur Prüfung", serienbriefnr, "", cbboxunterschriftrechts.Text);
            }

            // When both sides are settled, no row was written and no mail sent. The user is told
            // the check is done, and the form closes.
            if (pxapproval1.Visible == true && pxapproval2.Visible == true)
            {
                if (isserienbrief == false)
                    MessageBox.Show("Die Unterschriftenprüfung für dieses Dokument ist bereits erfolgt", "Unterschriftenprüfung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else
                    MessageBox.Show("Die Unterschriftenprüfung für diesen Serienbrief ist bereits erfolgt", "Unterschriftenprüfung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close();
            }

            // Drops only the local DB reference; the fields are released in Form_Closing.
            db = null;
        }

        /// <summary>
        /// Lets code outside the form close it.
        /// </summary>
        public void close_window()
        {
            this.Close();
        }
        private void btncancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
