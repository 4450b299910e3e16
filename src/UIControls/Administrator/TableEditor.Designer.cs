namespace OnDoc.UIControls.Administrator
{
    partial class TableEditor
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
            this.sfDataGrid1 = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            this.panel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnneu = new System.Windows.Forms.Button();
            this.btnloeschen = new System.Windows.Forms.Button();
            this.btnspeichern = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.sfDataGrid1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sfDataGrid1
            // 
            this.sfDataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sfDataGrid1.Name = "sfDataGrid1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnneu);
            this.panel1.Controls.Add(this.btnloeschen);
            this.panel1.Controls.Add(this.btnspeichern);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 32);
            // 
            // btnneu
            // 
            this.btnneu.Name = "btnneu";
            this.btnneu.Text = "Neu";
            this.btnneu.Click += new System.EventHandler(this.btnneu_Click);
            // 
            // btnloeschen
            // 
            this.btnloeschen.Name = "btnloeschen";
            this.btnloeschen.Text = "Löschen";
            this.btnloeschen.Click += new System.EventHandler(this.btnloeschen_Click);
            // 
            // btnspeichern
            // 
            this.btnspeichern.Name = "btnspeichern";
            this.btnspeichern.Text = "Speichern";
            this.btnspeichern.Click += new System.EventHandler(this.btnspeichern_Click);
            // 
            // TableEditor
            // 
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.sfDataGrid1);
            this.Controls.Add(this.panel1);
            this.Name = "TableEditor";
            ((System.ComponentModel.ISupportInitialize)(this.sfDataGrid1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Syncfusion.WinForms.DataGrid.SfDataGrid sfDataGrid1;
        private System.Windows.Forms.FlowLayoutPanel panel1;
        private System.Windows.Forms.Button btnneu;
        private System.Windows.Forms.Button btnloeschen;
        private System.Windows.Forms.Button btnspeichern;
    }
}
