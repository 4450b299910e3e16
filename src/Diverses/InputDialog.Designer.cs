using System.Windows.Forms;
using System.Drawing;
using Syncfusion.WinForms.ListView;

namespace OnDoc.Diverses
{
    partial class InputDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lbllabel = new Label();
            this.txtinput = new TextBox();
            this.cbmitarbeiter = new SfComboBox();
            this.btnok = new Button();
            this.btncancel = new Button();
            this.SuspendLayout();
            this.lbllabel.AutoSize = true;
            this.lbllabel.Location = new Point(12, 15);
            this.txtinput.Location = new Point(12, 35);
            this.txtinput.Size = new Size(300, 20);
            this.cbmitarbeiter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbmitarbeiter.Location = new Point(12, 35);
            this.cbmitarbeiter.Size = new Size(300, 21);
            this.cbmitarbeiter.Visible = false;
            this.btnok.Location = new Point(156, 70);
            this.btnok.Size = new Size(75, 23);
            this.btnok.Text = "OK";
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            this.btncancel.DialogResult = DialogResult.Cancel;
            this.btncancel.Location = new Point(237, 70);
            this.btncancel.Size = new Size(75, 23);
            this.btncancel.Text = "Abbrechen";
            this.AcceptButton = this.btnok;
            this.CancelButton = this.btncancel;
            this.ClientSize = new Size(324, 105);
            this.Controls.Add(this.lbllabel);
            this.Controls.Add(this.txtinput);
            this.Controls.Add(this.cbmitarbeiter);
            this.Controls.Add(this.btnok);
            this.Controls.Add(this.btncancel);
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label lbllabel;
        private TextBox txtinput;
        private SfComboBox cbmitarbeiter;
        private Button btnok;
        private Button btncancel;
    }
}
