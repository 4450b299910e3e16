using System.Windows.Forms;
using System.Drawing;
using Syncfusion.WinForms.Controls;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Enums;

namespace OnDoc.DocMgmt
{
    partial class DokTypSelect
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
            this.dokTypDetail1 = new OnDoc.UIControls.DokTypDetail();
            this.panel1 = new Panel();
            this.btnok = new SfButton();
            this.btncancel = new SfButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.sfDataGrid1.AllowEditing = false;
            this.sfDataGrid1.AutoSizeColumnsMode = AutoSizeColumnsMode.LastColumnFill;
            this.sfDataGrid1.Dock = DockStyle.Left;
            this.sfDataGrid1.Width = 320;
            this.sfDataGrid1.SelectionChanged += new Syncfusion.WinForms.DataGrid.Events.SelectionChangedEventHandler(this.sfDataGrid1_SelectionChanged);
            this.sfDataGrid1.CellDoubleClick += new Syncfusion.WinForms.DataGrid.Events.CellClickEventHandler(this.btnok_Click);
            this.dokTypDetail1.Dock = DockStyle.Fill;
            this.panel1.Controls.Add(this.btnok);
            this.panel1.Controls.Add(this.btncancel);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Height = 44;
            this.btnok.Location = new Point(1050, 8);
            this.btnok.Size = new Size(124, 28);
            this.btnok.Text = "Auswählen";
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            this.btncancel.DialogResult = DialogResult.Cancel;
            this.btncancel.Location = new Point(8, 8);
            this.btncancel.Size = new Size(124, 28);
            this.btncancel.Text = "Abbrechen";
            this.AcceptButton = this.btnok;
            this.CancelButton = this.btncancel;
            this.ClientSize = new Size(1182, 720);
            this.Controls.Add(this.dokTypDetail1);
            this.Controls.Add(this.sfDataGrid1);
            this.Controls.Add(this.panel1);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Dokumenttyp wählen";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private SfDataGrid sfDataGrid1;
        private OnDoc.UIControls.DokTypDetail dokTypDetail1;
        private Panel panel1;
        private SfButton btnok;
        private SfButton btncancel;
    }
}
