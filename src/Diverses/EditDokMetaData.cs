/*
 * Edits one document's metadata row. The constructor binds the employee lists and the active
 * statuses first, then loads the dokument row and presets every control from it. Saving writes all
 * fields back together with the change time and the current employee, then adds a history entry
 * through DocLog.
 */
using System;
using System.Data;
using System.Windows.Forms;
using OnDoc.Klassen;
using Syncfusion.WinForms.Controls;
using Syncfusion.WinForms.ListView;

namespace OnDoc.Diverses
{
    /// <summary>
    /// Edits a document's metadata (designation, date, status, responsible, signers, deadline) and
    /// records the change in its history.
    /// </summary>
    public partial class EditDokMetaData : SfForm
    {
        string dokumentid;
        /// <summary>
        /// Read from the row only to be passed to the history entry.
        /// </summary>
        string partnernr;

        public EditDokMetaData(string dokumentid)
        {
            InitializeComponent();
            this.Style.TitleBar.BackColor = Theaming.Titelbar();
            this.Style.TitleBar.ForeColor = Theaming.TitelFontColor();
            this.Style.ShadowOpacity = Theaming.ShadowOpacity;
            this.Style.InactiveShadowOpacity = Theaming.InactivShadowOpacity;
            this.dokumentid = dokumentid;
            this.Text = "Metadaten " + dokumentid;
            // The lists are bound before 537 to 539 set SelectedValue; otherwise those values
            // would find no item to select.
            InputDialog.mitarbeiter_laden(cbverantwortlich, cbunterschriftlinks, cbunterschriftrechts);
            var db = new Database.DB(AppParams.connectionstring);
            db.Get_Tabledata("select dokumentstatusnr, bezeichnung from dokumentstatus where aktiv=1 order by sort");
            cbstatus.DisplayMember = "bezeichnung";
            cbstatus.ValueMember = "dokumentstatusnr";
            cbstatus.DataSource = db.dsdaten.Tables[0];
            // Bound after the status query, which needs no parameter; the same DB then reads the
            // document row.
            db.add_parameter("@dokumentid", dokumentid);
            db.Get_Tabledata("select * from dokument where dokumentid=@dokumentid");
            // A document id with no row throws here.
            DataRow r = db.dsdaten.Tables[0].Rows[0];
            partnernr = r["nrpar00"].ToString();
            txtbezeichnung.Text = r["bezeichnung"].ToString();
            // A null dokumentdatum leaves the control at its default value.
            if (r["dokumentdatum"] != DBNull.Value) dtdokumentdatum.Value = Convert.ToDateTime(r["dokumentdatum"]);
            cbstatus.SelectedValue = r["status"];
            cbverantwortlich.SelectedValue = r["verantwortlich"];
            cbunterschriftlinks.SelectedValue = r["unterschriftlinks"];
            cbunterschriftrechts.SelectedValue = r["unterschriftrechts"];
            // A null termin leaves the box unchecked, and 559 then writes null back.
            dttermin.Checked = r["termin"] != DBNull.Value;
            if (dttermin.Checked) dttermin.Value = Convert.ToDateTime(r["termin"]);
        }

        private static string nr(SfComboBox cb)
        {
            // No selection gives "0", e.g. a document with no right signer stores 0.
            return Convert.ToString(cb.SelectedValue ?? 0);
        }

        private void btnspeichern_Click(object sender, EventArgs e)
        {
            var db = new Database.DB(AppParams.connectionstring);
            db.add_parameter("@dokumentid", dokumentid);
            db.add_parameter("@bezeichnung", txtbezeichnung.Text);
            db.add_parameter("@dokumentdatum", dtdokumentdatum.Value.ToString("yyyy-MM-dd"));
            db.add_parameter("@status", nr(cbstatus));
            db.add_parameter("@verantwortlich", nr(cbverantwortlich));
            db.add_parameter("@links", nr(cbunterschriftlinks));
            db.add_parameter("@rechts", nr(cbunterschriftrechts));
            db.add_parameter("@termin", dttermin.Checked ? dttermin.Value.ToString("yyyy-MM-dd") : null);
            db.add_parameter("@mitarbeiternr", AppParams.CurrentMitarbeiter.ToString());
            db.Exec_SQL("update dokument set bezeichnung=@bezeichnung, dokumentdatum=@dokumentdatum, status=@status, verantwortlich=@verantwortlich, "
                + "unterschriftlinks=@links, unterschriftrechts=@rechts, termin=@termin, mutiertam=getdate(), mutierer=@mitarbeiternr where dokumentid=@dokumentid");
            // Logged only after the update ran, with partnernr from the load.
            Logging.DocLog.Info("Metadaten bearbeitet: " + txtbezeichnung.Text, "EditDokMetaData", dokumentid, partnernr, "Metadaten geändert");
            this.DialogResult = DialogResult.OK;
        }
    }
}
