using System.Windows.Forms;
using System.Drawing;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Enums;

namespace OnDoc.Diverses
{
    partial class DokHistory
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
            this.sfDataGrid1 = new SfDataGrid();
            this.SuspendLayout();
            this.sfDataGrid1.AllowEditing = false;
            this.sfDataGrid1.AutoSizeColumnsMode = AutoSizeColumnsMode.LastColumnFill;
            this.sfDataGrid1.Dock = DockStyle.Fill;
            this.ClientSize = new Size(900, 450);
            this.Controls.Add(this.sfDataGrid1);
            this.Text = "Historie";
            this.ResumeLayout(false);

        }

        #endregion

        private SfDataGrid sfDataGrid1;
    }
}
