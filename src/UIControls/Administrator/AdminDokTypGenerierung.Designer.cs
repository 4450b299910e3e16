namespace OnDoc.UIControls.Administrator
{
    partial class AdminDokTypGenerierung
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
            this.cbdokumenttyp = new Syncfusion.WinForms.ListView.SfComboBox();
            this.btnerstellen = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.cbdokumenttyp)).BeginInit();
            this.SuspendLayout();
            // 
            // cbdokumenttyp
            // 
            this.cbdokumenttyp.Location = new System.Drawing.Point(12, 12);
            this.cbdokumenttyp.Name = "cbdokumenttyp";
            this.cbdokumenttyp.Size = new System.Drawing.Size(300, 21);
            // 
            // btnerstellen
            // 
            this.btnerstellen.Location = new System.Drawing.Point(12, 45);
            this.btnerstellen.Name = "btnerstellen";
            this.btnerstellen.Size = new System.Drawing.Size(300, 23);
            this.btnerstellen.Text = "Dokument erstellen";
            this.btnerstellen.Click += new System.EventHandler(this.btnerstellen_Click);
            // 
            // AdminDokTypGenerierung
            // 
            this.ClientSize = new System.Drawing.Size(324, 80);
            this.Controls.Add(this.cbdokumenttyp);
            this.Controls.Add(this.btnerstellen);
            this.Name = "AdminDokTypGenerierung";
            this.Text = "Dokument je Dokumenttyp generieren";
            ((System.ComponentModel.ISupportInitialize)(this.cbdokumenttyp)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Syncfusion.WinForms.ListView.SfComboBox cbdokumenttyp;
        private System.Windows.Forms.Button btnerstellen;
    }
}
