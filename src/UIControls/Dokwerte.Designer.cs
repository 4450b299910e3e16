namespace OnDoc.UIControls
{
    partial class Dokwerte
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.sfDataGrid1 = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.grppruefung = new System.Windows.Forms.GroupBox();
            this.sfdatagridpruefung = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.notizHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.sfDataGrid1)).BeginInit();
            this.panel1.SuspendLayout();
            this.grppruefung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sfdatagridpruefung)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sfDataGrid1
            // 
            this.sfDataGrid1.AccessibleName = "Table";
            this.sfDataGrid1.AllowEditing = false;
            this.sfDataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sfDataGrid1.Location = new System.Drawing.Point(0, 100);
            this.sfDataGrid1.Name = "sfDataGrid1";
            this.sfDataGrid1.ShowToolTip = true;
            this.sfDataGrid1.Size = new System.Drawing.Size(381, 421);
            this.sfDataGrid1.TabIndex = 0;
            this.sfDataGrid1.Text = "sfDataGrid1";
            this.sfDataGrid1.CopyCellContent += new Syncfusion.WinForms.DataGrid.Events.CellCutCopyPasteEventHandler(this.sfDataGrid1_CopyCellContent);
            this.sfDataGrid1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.sfDataGrid1_KeyUp);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(381, 100);
            this.panel1.TabIndex = 1;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Attribute";
            // 
            // grppruefung
            // 
            this.grppruefung.Controls.Add(this.sfdatagridpruefung);
            this.grppruefung.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grppruefung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grppruefung.Location = new System.Drawing.Point(0, 521);
            this.grppruefung.Name = "grppruefung";
            this.grppruefung.Size = new System.Drawing.Size(381, 190);
            this.grppruefung.TabIndex = 2;
            this.grppruefung.TabStop = false;
            this.grppruefung.Text = "Prüfung";
            // 
            // sfdatagridpruefung
            // 
            this.sfdatagridpruefung.AccessibleName = "Table";
            this.sfdatagridpruefung.AllowEditing = false;
            this.sfdatagridpruefung.BackColor = System.Drawing.SystemColors.Window;
            this.sfdatagridpruefung.ContextMenuStrip = this.contextMenuStrip1;
            this.sfdatagridpruefung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sfdatagridpruefung.Location = new System.Drawing.Point(3, 16);
            this.sfdatagridpruefung.Name = "sfdatagridpruefung";
            this.sfdatagridpruefung.Size = new System.Drawing.Size(375, 171);
            this.sfdatagridpruefung.TabIndex = 0;
            this.sfdatagridpruefung.Text = "sfDataGrid2";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.notizHistoryToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(185, 48);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // notizHistoryToolStripMenuItem
            // 
            this.notizHistoryToolStripMenuItem.Name = "notizHistoryToolStripMenuItem";
            this.notizHistoryToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.notizHistoryToolStripMenuItem.Text = "Bewilligungs-History";
            this.notizHistoryToolStripMenuItem.Click += new System.EventHandler(this.notizHistoryToolStripMenuItem_Click);
            // 
            // Dokwerte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sfDataGrid1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.grppruefung);
            this.Name = "Dokwerte";
            this.Size = new System.Drawing.Size(381, 711);
            ((System.ComponentModel.ISupportInitialize)(this.sfDataGrid1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grppruefung.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sfdatagridpruefung)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Syncfusion.WinForms.DataGrid.SfDataGrid sfDataGrid1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grppruefung;
        private Syncfusion.WinForms.DataGrid.SfDataGrid sfdatagridpruefung;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem notizHistoryToolStripMenuItem;
    }
}
