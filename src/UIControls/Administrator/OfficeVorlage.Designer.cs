namespace OnDoc.UIControls.Administrator
{
    partial class OfficeVorlage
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
            this.btnimport = new System.Windows.Forms.Button();
            this.btnexport = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.sfDataGrid1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sfDataGrid1
            // 
            this.sfDataGrid1.AllowEditing = false;
            this.sfDataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sfDataGrid1.Name = "sfDataGrid1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnimport);
            this.panel1.Controls.Add(this.btnexport);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(700, 32);
            // 
            // btnimport
            // 
            this.btnimport.AutoSize = true;
            this.btnimport.Name = "btnimport";
            this.btnimport.Text = "Importieren...";
            this.btnimport.Click += new System.EventHandler(this.btnimport_Click);
            // 
            // btnexport
            // 
            this.btnexport.AutoSize = true;
            this.btnexport.Name = "btnexport";
            this.btnexport.Text = "Exportieren...";
            this.btnexport.Click += new System.EventHandler(this.btnexport_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Title = "Vorlage importieren";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Title = "Vorlage exportieren";
            // 
            // OfficeVorlage
            // 
            this.ClientSize = new System.Drawing.Size(700, 400);
            this.Controls.Add(this.sfDataGrid1);
            this.Controls.Add(this.panel1);
            this.Name = "OfficeVorlage";
            this.Text = "Office-Vorlagen";
            ((System.ComponentModel.ISupportInitialize)(this.sfDataGrid1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Syncfusion.WinForms.DataGrid.SfDataGrid sfDataGrid1;
        private System.Windows.Forms.FlowLayoutPanel panel1;
        private System.Windows.Forms.Button btnimport;
        private System.Windows.Forms.Button btnexport;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
