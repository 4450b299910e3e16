namespace OnDoc.Diverses
{
    partial class PartnerDetails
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
            this.grpinhaber = new System.Windows.Forms.GroupBox();
            this.lblinhaber = new System.Windows.Forms.Label();
            this.grpzustell = new System.Windows.Forms.GroupBox();
            this.lblzustell = new System.Windows.Forms.Label();
            this.lblsaldiert = new System.Windows.Forms.Label();
            this.grpbeziehungen = new System.Windows.Forms.GroupBox();
            this.sfDataGrid1 = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            this.grpinhaber.SuspendLayout();
            this.grpzustell.SuspendLayout();
            this.grpbeziehungen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sfDataGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grpinhaber
            // 
            this.grpinhaber.Controls.Add(this.lblinhaber);
            this.grpinhaber.Location = new System.Drawing.Point(12, 12);
            this.grpinhaber.Name = "grpinhaber";
            this.grpinhaber.Size = new System.Drawing.Size(260, 120);
            this.grpinhaber.TabIndex = 0;
            this.grpinhaber.TabStop = false;
            this.grpinhaber.Text = "Inhaber";
            // 
            // lblinhaber
            // 
            this.lblinhaber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblinhaber.Name = "lblinhaber";
            // 
            // grpzustell
            // 
            this.grpzustell.Controls.Add(this.lblzustell);
            this.grpzustell.Location = new System.Drawing.Point(284, 12);
            this.grpzustell.Name = "grpzustell";
            this.grpzustell.Size = new System.Drawing.Size(260, 120);
            this.grpzustell.TabIndex = 1;
            this.grpzustell.TabStop = false;
            this.grpzustell.Text = "Zustelladresse";
            // 
            // lblzustell
            // 
            this.lblzustell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblzustell.Name = "lblzustell";
            // 
            // lblsaldiert
            // 
            this.lblsaldiert.AutoSize = true;
            this.lblsaldiert.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblsaldiert.ForeColor = System.Drawing.Color.Red;
            this.lblsaldiert.Location = new System.Drawing.Point(12, 140);
            this.lblsaldiert.Name = "lblsaldiert";
            this.lblsaldiert.Text = "Konto saldiert";
            // 
            // grpbeziehungen
            // 
            this.grpbeziehungen.Controls.Add(this.sfDataGrid1);
            this.grpbeziehungen.Location = new System.Drawing.Point(12, 160);
            this.grpbeziehungen.Name = "grpbeziehungen";
            this.grpbeziehungen.Size = new System.Drawing.Size(532, 160);
            this.grpbeziehungen.TabIndex = 2;
            this.grpbeziehungen.TabStop = false;
            this.grpbeziehungen.Text = "Beziehungen";
            // 
            // sfDataGrid1
            // 
            this.sfDataGrid1.AccessibleName = "Table";
            this.sfDataGrid1.AllowEditing = false;
            this.sfDataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sfDataGrid1.Name = "sfDataGrid1";
            this.sfDataGrid1.TabIndex = 0;
            // 
            // PartnerDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(556, 332);
            this.Controls.Add(this.grpbeziehungen);
            this.Controls.Add(this.lblsaldiert);
            this.Controls.Add(this.grpzustell);
            this.Controls.Add(this.grpinhaber);
            this.Name = "PartnerDetails";
            this.grpinhaber.ResumeLayout(false);
            this.grpzustell.ResumeLayout(false);
            this.grpbeziehungen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sfDataGrid1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox grpinhaber;
        private System.Windows.Forms.Label lblinhaber;
        private System.Windows.Forms.GroupBox grpzustell;
        private System.Windows.Forms.Label lblzustell;
        private System.Windows.Forms.Label lblsaldiert;
        private System.Windows.Forms.GroupBox grpbeziehungen;
        private Syncfusion.WinForms.DataGrid.SfDataGrid sfDataGrid1;
    }
}
