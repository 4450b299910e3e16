/*
 * Lists the documents whose check awaits one employee, previews the selected one and records
 * approvals or rejections. Update_Docs must run first: it fills the grid and stores the employee
 * number that later reloads reuse. Entscheiden is static and also serves the mail-merge control
 * with its own tables. When it reports every active check approved, signieren signs on a new
 * thread, tracked in threaddoks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Database;
using DOCGEN;
using OnDoc.Klassen;

namespace OnDoc.UIControls
{
    /// <summary>
    /// The documents waiting for an employee's signature check, the selected one in the preview.
    /// A check is approved or rejected with a reason; a document approved on all sides is signed
    /// in the background.
    /// </summary>
    public partial class Approval : UserControl
    {
        /// <summary>The documents being signed; the window stays open until they are done.</summary>
        public List<string> threaddoks = new List<string>();
        /// <summary>
        /// Set by Update_Docs and reused by entscheiden to reload the same employee's list.
        /// </summary>
        private int mitarbeiternr;

        public Approval()
        {
            InitializeComponent();
        }

        public void Update_Docs(int mitarbeiternr)
        {
            this.mitarbeiternr = mitarbeiternr;
            var db = new DB(AppParams.connectionstring);
            db.add_parameter("@mitarbeiternr", mitarbeiternr.ToString());
            db.Get_Tabledata("select dokumentid, bezeichnung, partner, dokumenttyp, auftraggeber, notiz, erstellt_am, bewilligungstyp, id "
                + "from view_relaunch_approval where mitarbeiter_bewilligung=@mitarbeiternr order by erstellt_am");
            sfDataGrid1.DataSource = db.dsdaten.Tables[0];
            // Selecting the first row raises SelectionChanged, so the preview shows it without a
            // click.
            sfDataGrid1.SelectedIndex = 0;
        }

        public int anzahl_dokument()
        {
            // Needs Update_Docs to have run first; until then DataSource is null and this throws.
            return ((DataTable)sfDataGrid1.DataSource).Rows.Count;
        }

        /// <summary>
        /// Stores the decision on the check id of tabelle (dokument_bewilligung or
        /// serienbrief_bewilligung), sets the flags of the document or letter nr in ziel from its
        /// active checks and mails the requester. True when all its checks are approved.
        /// </summary>
        internal static bool Entscheiden(string tabelle, string ziel, string schluessel, string nr, string id, bool bewilligt, string betreff, string grund)
        {
            var db = new DB(AppParams.connectionstring);
            db.add_parameter("@id", id);
            db.add_parameter("@nr", nr);
            db.add_parameter("@bewilligt", bewilligt ? "1" : "0");
            db.add_parameter("@abgelehnt", bewilligt ? "0" : "1");
            db.add_parameter("@ma", AppParams.CurrentMitarbeiter.ToString());
            db.add_parameter("@betreff", betreff);
            db.add_parameter("@grund", grund);
            db.Get_Tabledata("select mutierer from " + tabelle + " where id=@id");
            // Read before the update below, which overwrites mutierer with the deciding employee;
            // this earlier value is who gets the mail.
            string auftraggeber = db.dsdaten.Tables[0].Rows[0][0].ToString();
            db.Exec_SQL("update " + tabelle + " set bewilligt=@bewilligt, abgelehnt=@abgelehnt, bewilligt_am=getdate(), mutiert_am=getdate(), mutierer=@ma, "
                + "betreff=@betreff, notizgrund=@grund where id=@id");
            // Each flag asks whether an active check row for nr matches: approval1 and approval2
            // need an approved check of type 1 or 2, and approved is 0 once any active check is
            // not approved. Example: type 1 approved and type 2 pending give 1, 0, 0; no active
            // checks give approved 1.
            string pruefung = "=case when exists(select 1 from " + tabelle + " where " + schluessel + "=@nr and aktiv=1 and ";
            db.Exec_SQL("update " + ziel + " set approval1" + pruefung + "bewilligungstyp=1 and bewilligt=1) then 1 else 0 end, approval2" + pruefung
                + "bewilligungstyp=2 and bewilligt=1) then 1 else 0 end, approved" + pruefung + "bewilligt=0) then 0 else 1 end where " + schluessel + "=@nr");
            db.Get_Tabledata("select approved from " + ziel + " where " + schluessel + "=@nr");
            // The mail goes out for approvals and rejections alike, before the result is returned.
            new clsMailer().sendmail(3, auftraggeber, betreff, (bewilligt ? "Prüfung bewilligt. " : "Prüfung abgelehnt. ") + grund, nr, "",
                AppParams.CurrentMitarbeiter.ToString(), id);
            return Convert.ToBoolean(db.dsdaten.Tables[0].Rows[0][0]);
        }

        private void entscheiden(bool bewilligt)
        {
            var r = sfDataGrid1.SelectedItem as DataRowView;
            if (r == null)
                return;
            string dokumentid = r["dokumentid"].ToString();
            if (Entscheiden("dokument_bewilligung", "dokument", "dokumentid", dokumentid, r["id"].ToString(), bewilligt, txtbetreff.Text, txtnotizgrund.Text))
                signieren(dokumentid);
            txtbetreff.Text = txtnotizgrund.Text = "";
            // Reloads with the stored employee so the grid shows the stored decision.
            Update_Docs(mitarbeiternr);
        }

        private void signieren(string dokumentid)
        {
            // Added before the thread starts, so the id is listed for the whole signing; the lock
            // guards the list against the UI thread and other signing threads.
            lock (threaddoks)
                threaddoks.Add(dokumentid);
            // A default Thread is a foreground thread, so the process stays alive until signing
            // ends.
            new Thread(() =>
            {
                if (new DocGen(AppParams.connectionstring).signdoc(dokumentid, AppParams.tempdir))
                {
                    var db = new DB(AppParams.connectionstring);
                    db.add_parameter("@dokumentid", dokumentid);
                    db.add_parameter("@ma", AppParams.CurrentMitarbeiter.ToString());
                    db.Exec_SQL("update dokument set signiert=1, mutierer=@ma, mutiertam=getdate() where dokumentid=@dokumentid");
                }
                // Removed once signdoc returns, whether it reported success or not.
                lock (threaddoks)
                    threaddoks.Remove(dokumentid);
            }).Start();
        }

        private void sfDataGrid1_SelectionChanged(object sender, Syncfusion.WinForms.DataGrid.Events.SelectionChangedEventArgs e)
        {
            // With no selected row the null-conditional and Convert.ToString yield an empty id
            // instead of throwing.
            docPreview1.Show_Doc(Convert.ToString((sfDataGrid1.SelectedItem as DataRowView)?["dokumentid"]));
        }

        private void btnbewilligen_Click(object sender, EventArgs e)
        {
            entscheiden(true);
        }

        private void btnablehnen_Click(object sender, EventArgs e)
        {
            entscheiden(false);
        }
    }
}
