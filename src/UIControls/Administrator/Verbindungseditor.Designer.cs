namespace OnDoc.UIControls.Administrator
{
    partial class Verbindungseditor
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
            this.sfDataGrid2 = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            this.btnspeichern = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.sfDataGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sfDataGrid2)).BeginInit();
            this.SuspendLayout();
            // 
            // sfDataGrid1
            // 
            this.sfDataGrid1.AllowEditing = false;
            this.sfDataGrid1.Dock = System.Windows.Forms.DockStyle.Left;
            this.sfDataGrid1.Name = "sfDataGrid1";
            this.sfDataGrid1.Size = new System.Drawing.Size(350, 450);
            this.sfDataGrid1.SelectionChanged += new Syncfusion.WinForms.DataGrid.Events.SelectionChangedEventHandler(this.sfDataGrid1_SelectionChanged);
            // 
            // sfDataGrid2
            // 
            this.sfDataGrid2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sfDataGrid2.Name = "sfDataGrid2";
            // 
            // btnspeichern
            // 
            this.btnspeichern.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnspeichern.Name = "btnspeichern";
            this.btnspeichern.Text = "Speichern";
            this.btnspeichern.Click += new System.EventHandler(this.btnspeichern_Click);
            // 
            // Verbindungseditor
            // 
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.sfDataGrid2);
            this.Controls.Add(this.sfDataGrid1);
            this.Controls.Add(this.btnspeichern);
            this.Name = "Verbindungseditor";
            ((System.ComponentModel.ISupportInitialize)(this.sfDataGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sfDataGrid2)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Syncfusion.WinForms.DataGrid.SfDataGrid sfDataGrid1;
        private Syncfusion.WinForms.DataGrid.SfDataGrid sfDataGrid2;
        private System.Windows.Forms.Button btnspeichern;
    }
}
