/*
 * Shows active employees with an email address in a combo box, lets the user collect their
 * addresses into a semicolon-separated recipient field, and on send builds an HTML mail from the
 * typed message followed by the html passed to the constructor. The sender address is looked up
 * for the current employee only at send time. The dialog returns OK only when the mailer reports
 * success.
 */
using System;
using System.Net;
using System.Windows.Forms;
using OnDoc.Klassen;
using Syncfusion.WinForms.Controls;

namespace OnDoc.Diverses
{
    /// <summary>
    /// Sends the given document links as an HTML mail to the chosen employees, from the current
    /// employee's address.
    /// </summary>
    public partial class frmMail : SfForm
    {
        /// <summary>
        /// Appended after the user's text without encoding, so it must already be valid HTML.
        /// </summary>
        string html;

        public frmMail(string html)
        {
            InitializeComponent();
            this.Style.TitleBar.BackColor = Theaming.Titelbar();
            this.Style.TitleBar.ForeColor = Theaming.TitelFontColor();
            this.Style.ShadowOpacity = Theaming.ShadowOpacity;
            this.Style.InactiveShadowOpacity = Theaming.InactivShadowOpacity;
            this.html = html;
            var db = new Database.DB(AppParams.connectionstring);
            // Rows with an empty email are excluded, so every value the combo box offers is an
            // address.
            db.Get_Tabledata("select email, name+' '+vorname as name from mitarbeiter where aktiv=1 and email<>'' order by name, vorname");
            cbmitarbeiter.DisplayMember = "name";
            cbmitarbeiter.ValueMember = "email";
            cbmitarbeiter.DataSource = db.dsdaten.Tables[0];
        }

        private void btnhinzufuegen_Click(object sender, EventArgs e)
        {
            if (cbmitarbeiter.SelectedValue == null) return;
            // A separator goes only between entries: adding a, then b gives "a;b". The same
            // address can be added twice.
            txtempfaenger.Text += (txtempfaenger.Text == "" ? "" : ";") + cbmitarbeiter.SelectedValue;
        }

        private void btnsenden_Click(object sender, EventArgs e)
        {
            var db = new Database.DB(AppParams.connectionstring);
            db.add_parameter("@mitarbeiternr", AppParams.CurrentMitarbeiter.ToString());
            db.Get_Tabledata("select email from mitarbeiter where mitarbeiternr=@mitarbeiternr");
            var mail = new Model.EMail
            {
                empfaenger = txtempfaenger.Text,
                betreff = txtbetreff.Text,
                body = WebUtility.HtmlEncode(txtnachricht.Text).Replace("\n", "<br>") + "<br>" + html,
                absender = db.dsdaten.Tables[0].Rows.Count > 0 ? db.dsdaten.Tables[0].Rows[0][0].ToString() : ""
            };
            if (new clsMailer().SendHTMLMail(mail))
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // The form stays open on failure, so the user can retry without retyping.
                MessageBox.Show("Die Mail konnte nicht versandt werden.", "Mail versenden", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
