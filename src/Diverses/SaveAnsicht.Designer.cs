using System.Windows.Forms;
using System.Drawing;

namespace OnDoc.Diverses
{
    partial class SaveAnsicht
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
            this.label1 = new Label();
            this.txtbezeichnung = new TextBox();
            this.chkstandard = new CheckBox();
            this.btnok = new Button();
            this.btncancel = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Text = "Bezeichnung der Ansicht";
            this.txtbezeichnung.Location = new Point(12, 35);
            this.txtbezeichnung.Size = new Size(300, 20);
            this.chkstandard.AutoSize = true;
            this.chkstandard.Location = new Point(12, 65);
            this.chkstandard.Text = "Als Standard-Ansicht";
            this.btnok.Location = new Point(156, 95);
            this.btnok.Size = new Size(75, 23);
            this.btnok.Text = "Speichern";
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            this.btncancel.DialogResult = DialogResult.Cancel;
            this.btncancel.Location = new Point(237, 95);
            this.btncancel.Size = new Size(75, 23);
            this.btncancel.Text = "Abbrechen";
            this.AcceptButton = this.btnok;
            this.CancelButton = this.btncancel;
            this.ClientSize = new Size(324, 130);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtbezeichnung);
            this.Controls.Add(this.chkstandard);
            this.Controls.Add(this.btnok);
            this.Controls.Add(this.btncancel);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Ansicht speichern";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label label1;
        private TextBox txtbezeichnung;
        private CheckBox chkstandard;
        private Button btnok;
        private Button btncancel;
    }
}
