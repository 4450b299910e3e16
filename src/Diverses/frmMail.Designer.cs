using System.Windows.Forms;
using System.Drawing;
using Syncfusion.WinForms.ListView;

namespace OnDoc.Diverses
{
    partial class frmMail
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
            this.txtempfaenger = new TextBox();
            this.label2 = new Label();
            this.cbmitarbeiter = new SfComboBox();
            this.label3 = new Label();
            this.txtbetreff = new TextBox();
            this.label4 = new Label();
            this.txtnachricht = new TextBox();
            this.btnhinzufuegen = new Button();
            this.btnsenden = new Button();
            this.btnabbrechen = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Text = "Empfänger";
            this.txtempfaenger.Location = new Point(100, 12);
            this.txtempfaenger.Size = new Size(400, 21);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 43);
            this.label2.Text = "Mitarbeiter";
            this.cbmitarbeiter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbmitarbeiter.Location = new Point(100, 40);
            this.cbmitarbeiter.Size = new Size(310, 21);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 71);
            this.label3.Text = "Betreff";
            this.txtbetreff.Location = new Point(100, 68);
            this.txtbetreff.Size = new Size(400, 21);
            this.txtbetreff.Text = "OnDoc: Dokumente";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 99);
            this.label4.Text = "Nachricht";
            this.txtnachricht.Location = new Point(100, 96);
            this.txtnachricht.Multiline = true;
            this.txtnachricht.Size = new Size(400, 120);
            this.btnhinzufuegen.Location = new Point(415, 40);
            this.btnhinzufuegen.Size = new Size(85, 23);
            this.btnhinzufuegen.Text = "Hinzufügen";
            this.btnhinzufuegen.Click += new System.EventHandler(this.btnhinzufuegen_Click);
            this.btnsenden.Location = new Point(334, 220);
            this.btnsenden.Size = new Size(85, 23);
            this.btnsenden.Text = "Senden";
            this.btnsenden.Click += new System.EventHandler(this.btnsenden_Click);
            this.btnabbrechen.DialogResult = DialogResult.Cancel;
            this.btnabbrechen.Location = new Point(425, 220);
            this.btnabbrechen.Size = new Size(85, 23);
            this.btnabbrechen.Text = "Abbrechen";
            this.CancelButton = this.btnabbrechen;
            this.ClientSize = new Size(524, 255);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtempfaenger);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbmitarbeiter);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtbetreff);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtnachricht);
            this.Controls.Add(this.btnhinzufuegen);
            this.Controls.Add(this.btnsenden);
            this.Controls.Add(this.btnabbrechen);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Dokumentlink per Mail";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label label1;
        private TextBox txtempfaenger;
        private Label label2;
        private SfComboBox cbmitarbeiter;
        private Label label3;
        private TextBox txtbetreff;
        private Label label4;
        private TextBox txtnachricht;
        private Button btnhinzufuegen;
        private Button btnsenden;
        private Button btnabbrechen;
    }
}
