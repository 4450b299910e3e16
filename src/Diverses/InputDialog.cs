/*
 * Asks for one value in one of two modes: a typed text, or an employee picked from the list loaded
 * by mitarbeiter_laden, which EditDokMetaData also uses to fill its lists. OK fills result, and
 * resulttext in employee mode; Cancel leaves both empty.
 */
using System;
using System.Windows.Forms;
using OnDoc.Klassen;
using Syncfusion.WinForms.Controls;

namespace OnDoc.Diverses
{
    /// <summary>
    /// Asks for one value: an employee from the list (result = number, resulttext = name) or a
    /// typed text (result).
    /// </summary>
    public partial class InputDialog : SfForm
    {
        public string result = "";
        public string resulttext = "";
        bool mitarbeiterauswahl;

        /// <summary>
        /// Chains to the text constructor with an empty preset, then swaps the text box for the
        /// employee list.
        /// </summary>
        public InputDialog(bool mitarbeiterauswahl, string label, string title) : this(title, label, "")
        {
            this.mitarbeiterauswahl = mitarbeiterauswahl;
            if (!mitarbeiterauswahl) return;
            mitarbeiter_laden(cbmitarbeiter);
            cbmitarbeiter.Visible = true;
            txtinput.Visible = false;
        }

        public InputDialog(string title, string label, string vorgabe)
        {
            InitializeComponent();
            this.Style.TitleBar.BackColor = Theaming.Titelbar();
            this.Style.TitleBar.ForeColor = Theaming.TitelFontColor();
            this.Style.ShadowOpacity = Theaming.ShadowOpacity;
            this.Style.InactiveShadowOpacity = Theaming.InactivShadowOpacity;
            this.Text = title;
            lbllabel.Text = label;
            txtinput.Text = vorgabe;
        }

        /// <summary>Binds the active employees (mitarbeiternr, name) to the given lists.</summary>
        internal static void mitarbeiter_laden(params ListControl[] listen)
        {
            // One query result is bound as the data source of every list passed in.
            var db = new Database.DB(AppParams.connectionstring);
            db.Get_Tabledata("SP_Dokumentbearbeitung_Mitarbeiter", true);
            foreach (ListControl liste in listen)
            {
                liste.DisplayMember = "name";
                liste.ValueMember = "mitarbeiternr";
                liste.DataSource = db.dsdaten.Tables[0];
            }
        }

        private void btnok_Click(object sender, EventArgs e)
        {
            if (mitarbeiterauswahl)
            {
                // No selection gives "", because Convert.ToString of null returns an empty string;
                // resulttext takes the displayed name.
                result = Convert.ToString(cbmitarbeiter.SelectedValue);
                resulttext = cbmitarbeiter.Text;
            }
            else
            {
                result = txtinput.Text;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
