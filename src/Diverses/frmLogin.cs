/*
 * Lets the user pick an employee, preselecting the current one, and hands the chosen number back
 * in selectedmitarbeiternr.
 */
using System;
using System.Windows.Forms;
using OnDoc.Klassen;
using Syncfusion.WinForms.Controls;

namespace OnDoc.Diverses
{
    /// <summary>Chooses the employee the program works as.</summary>
    public partial class frmLogin : SfForm
    {
        /// <summary>
        /// Stays 0 unless the login succeeds.
        /// </summary>
        public int selectedmitarbeiternr = 0;

        public frmLogin()
        {
            InitializeComponent();
            this.Style.TitleBar.BackColor = Theaming.Titelbar();
            this.Style.TitleBar.ForeColor = Theaming.TitelFontColor();
            this.Style.ShadowOpacity = Theaming.ShadowOpacity;
            this.Style.InactiveShadowOpacity = Theaming.InactivShadowOpacity;
            InputDialog.mitarbeiter_laden(cbmitarbeiter);
            cbmitarbeiter.SelectedValue = AppParams.CurrentMitarbeiter;
        }

        private void btnlogin_Click(object sender, EventArgs e)
        {
            // With nothing selected the click does nothing and the dialog stays open; otherwise
            // the value is converted and the dialog closes with OK.
            if (cbmitarbeiter.SelectedValue == null) return;
            selectedmitarbeiternr = Convert.ToInt32(cbmitarbeiter.SelectedValue);
            this.DialogResult = DialogResult.OK;
        }
    }
}
