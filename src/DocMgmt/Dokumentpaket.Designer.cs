using System.Windows.Forms;
using System.Drawing;
using Syncfusion.WinForms.Controls;
using Syncfusion.WinForms.ListView;

namespace OnDoc.DocMgmt
{
    partial class Dokumentpaket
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
            this.panel1 = new Panel();
            this.lblPaket = new Label();
            this.cbboxpaket = new SfComboBox();
            this.btnErstellen = new SfButton();
            this.ucExtern = new OnDoc.UIControls.UCAllgemeinDokumentParamExtern();
            this.dokTypDetail1 = new OnDoc.UIControls.DokTypDetail();
            this.dokList1 = new OnDoc.UICintrols.DokList();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.panel1.Controls.Add(this.lblPaket);
            this.panel1.Controls.Add(this.cbboxpaket);
            this.panel1.Controls.Add(this.btnErstellen);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Height = 44;
            this.lblPaket.AutoSize = true;
            this.lblPaket.Location = new Point(12, 15);
            this.lblPaket.Text = "Dokumentpaket";
            this.cbboxpaket.Location = new Point(110, 12);
            this.cbboxpaket.Size = new Size(354, 21);
            this.cbboxpaket.SelectedIndexChanged += new System.EventHandler(this.cbboxpaket_SelectedIndexChanged);
            this.btnErstellen.Location = new Point(480, 8);
            this.btnErstellen.Size = new Size(150, 28);
            this.btnErstellen.Text = "Dokumente erstellen";
            this.btnErstellen.Click += new System.EventHandler(this.btnErstellen_Click);
            this.ucExtern.Dock = DockStyle.Top;
            this.ucExtern.Height = 150;
            this.dokTypDetail1.dokumentpaket = true;
            this.dokTypDetail1.Dock = DockStyle.Left;
            this.dokTypDetail1.Width = 1012;
            this.dokList1.Dock = DockStyle.Fill;
            this.ClientSize = new Size(1580, 930);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Controls.Add(this.dokList1);
            this.Controls.Add(this.dokTypDetail1);
            this.Controls.Add(this.ucExtern);
            this.Controls.Add(this.panel1);
            this.Text = "Dokumentpaket";
            this.Load += new System.EventHandler(this.Dokumentpaket_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Panel panel1;
        private Label lblPaket;
        private SfComboBox cbboxpaket;
        private SfButton btnErstellen;
        private OnDoc.UIControls.UCAllgemeinDokumentParamExtern ucExtern;
        private OnDoc.UIControls.DokTypDetail dokTypDetail1;
        private OnDoc.UICintrols.DokList dokList1;
    }
}
