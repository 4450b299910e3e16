using System.Windows.Forms;
using System.Drawing;
using Syncfusion.WinForms.ListView;

namespace OnDoc.Diverses
{
    partial class frmLogin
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
            this.cbmitarbeiter = new SfComboBox();
            this.btnlogin = new Button();
            this.btncancel = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Text = "Arbeiten als";
            this.cbmitarbeiter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbmitarbeiter.Location = new Point(12, 35);
            this.cbmitarbeiter.Size = new Size(300, 21);
            this.btnlogin.Location = new Point(156, 70);
            this.btnlogin.Size = new Size(75, 23);
            this.btnlogin.Text = "Anmelden";
            this.btnlogin.Click += new System.EventHandler(this.btnlogin_Click);
            this.btncancel.DialogResult = DialogResult.Cancel;
            this.btncancel.Location = new Point(237, 70);
            this.btncancel.Size = new Size(75, 23);
            this.btncancel.Text = "Abbrechen";
            this.AcceptButton = this.btnlogin;
            this.CancelButton = this.btncancel;
            this.ClientSize = new Size(324, 105);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbmitarbeiter);
            this.Controls.Add(this.btnlogin);
            this.Controls.Add(this.btncancel);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Anmelden";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label label1;
        private SfComboBox cbmitarbeiter;
        private Button btnlogin;
        private Button btncancel;
    }
}
