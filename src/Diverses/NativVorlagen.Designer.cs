using System.Windows.Forms;
using System.Drawing;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Enums;
using OnDoc.UIControls;

namespace OnDoc.Diverses
{
    partial class NativVorlagen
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
            this.dokTypDetail1 = new DokTypDetail();
            this.btnoeffnen = new Button();
            this.SuspendLayout();
            this.sfDataGrid1.AllowEditing = false;
            this.sfDataGrid1.AutoSizeColumnsMode = AutoSizeColumnsMode.LastColumnFill;
            this.sfDataGrid1.Dock = DockStyle.Left;
            this.sfDataGrid1.Size = new Size(350, 700);
            this.sfDataGrid1.SelectionChanged += new Syncfusion.WinForms.DataGrid.Events.SelectionChangedEventHandler(this.sfDataGrid1_SelectionChanged);
            this.sfDataGrid1.CellDoubleClick += new Syncfusion.WinForms.DataGrid.Events.CellClickEventHandler(this.btnoeffnen_Click);
            this.dokTypDetail1.Dock = DockStyle.Fill;
            this.dokTypDetail1.einzeldokument = 1;
            this.btnoeffnen.Dock = DockStyle.Bottom;
            this.btnoeffnen.Size = new Size(1200, 30);
            this.btnoeffnen.Text = "Vorlage öffnen";
            this.btnoeffnen.Click += new System.EventHandler(this.btnoeffnen_Click);
            this.ClientSize = new Size(1200, 730);
            this.Controls.Add(this.dokTypDetail1);
            this.Controls.Add(this.sfDataGrid1);
            this.Controls.Add(this.btnoeffnen);
            this.Text = "Native Vorlagen";
            this.ResumeLayout(false);

        }

        #endregion

        private SfDataGrid sfDataGrid1;
        private DokTypDetail dokTypDetail1;
        private Button btnoeffnen;
    }
}
