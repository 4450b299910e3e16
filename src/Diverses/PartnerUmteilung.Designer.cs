using System.Windows.Forms;
using System.Drawing;

namespace OnDoc.Diverses
{
    partial class PartnerUmteilung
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
            this.lstdokumente = new ListBox();
            this.label1 = new Label();
            this.lblbisher = new Label();
            this.label2 = new Label();
            this.lblneu = new Label();
            this.btnsuche = new Button();
            this.btnok = new Button();
            this.btncancel = new Button();
            this.SuspendLayout();
            this.lstdokumente.Location = new Point(12, 12);
            this.lstdokumente.Size = new Size(400, 147);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 172);
            this.label1.Text = "Bisheriger Kunde";
            this.lblbisher.AutoSize = true;
            this.lblbisher.Location = new Point(130, 172);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 200);
            this.label2.Text = "Neuer Kunde";
            this.lblneu.AutoSize = true;
            this.lblneu.Location = new Point(130, 200);
            this.btnsuche.Location = new Point(337, 195);
            this.btnsuche.Size = new Size(75, 23);
            this.btnsuche.Text = "Suchen…";
            this.btnsuche.Click += new System.EventHandler(this.btnsuche_Click);
            this.btnok.Enabled = false;
            this.btnok.Location = new Point(256, 235);
            this.btnok.Size = new Size(75, 23);
            this.btnok.Text = "Umteilen";
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            this.btncancel.DialogResult = DialogResult.Cancel;
            this.btncancel.Location = new Point(337, 235);
            this.btncancel.Size = new Size(75, 23);
            this.btncancel.Text = "Abbrechen";
            this.CancelButton = this.btncancel;
            this.ClientSize = new Size(424, 270);
            this.Controls.Add(this.lstdokumente);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblbisher);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblneu);
            this.Controls.Add(this.btnsuche);
            this.Controls.Add(this.btnok);
            this.Controls.Add(this.btncancel);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Dokumente umteilen";
            this.Load += new System.EventHandler(this.PartnerUmteilung_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ListBox lstdokumente;
        private Label label1;
        private Label lblbisher;
        private Label label2;
        private Label lblneu;
        private Button btnsuche;
        private Button btnok;
        private Button btncancel;
    }
}
