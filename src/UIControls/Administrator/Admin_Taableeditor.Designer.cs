namespace OnDoc.UIControls.Administrator
{
    partial class Admin_Taableeditor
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
            this.btnfreigeben = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.sfDataGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // sfDataGrid1
            // 
            this.sfDataGrid1.AllowEditing = false;
            this.sfDataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sfDataGrid1.Name = "sfDataGrid1";
            // 
            // btnfreigeben
            // 
            this.btnfreigeben.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnfreigeben.Name = "btnfreigeben";
            this.btnfreigeben.Text = "Reservation aufheben";
            this.btnfreigeben.Click += new System.EventHandler(this.btnfreigeben_Click);
            // 
            // Admin_Taableeditor
            // 
            this.ClientSize = new System.Drawing.Size(700, 400);
            this.Controls.Add(this.sfDataGrid1);
            this.Controls.Add(this.btnfreigeben);
            this.Name = "Admin_Taableeditor";
            this.Text = "Reservierte Dokumente der Versandstrasse";
            ((System.ComponentModel.ISupportInitialize)(this.sfDataGrid1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Syncfusion.WinForms.DataGrid.SfDataGrid sfDataGrid1;
        private System.Windows.Forms.Button btnfreigeben;
    }
}
