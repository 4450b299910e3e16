namespace OnDoc.UIControls
{
    partial class Approval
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
            this.sfDataGrid1 = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            this.docPreview1 = new OnDoc.UIControls.DocPreview();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtbetreff = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtnotizgrund = new System.Windows.Forms.TextBox();
            this.btnbewilligen = new System.Windows.Forms.Button();
            this.btnablehnen = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.sfDataGrid1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sfDataGrid1
            // 
            this.sfDataGrid1.AccessibleName = "Table";
            this.sfDataGrid1.AllowEditing = false;
            this.sfDataGrid1.Dock = System.Windows.Forms.DockStyle.Left;
            this.sfDataGrid1.Name = "sfDataGrid1";
            this.sfDataGrid1.Size = new System.Drawing.Size(700, 600);
            this.sfDataGrid1.TabIndex = 0;
            this.sfDataGrid1.SelectionChanged += new Syncfusion.WinForms.DataGrid.Events.SelectionChangedEventHandler(this.sfDataGrid1_SelectionChanged);
            // 
            // docPreview1
            // 
            this.docPreview1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.docPreview1.Name = "docPreview1";
            this.docPreview1.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtbetreff);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtnotizgrund);
            this.panel1.Controls.Add(this.btnbewilligen);
            this.panel1.Controls.Add(this.btnablehnen);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1200, 110);
            this.panel1.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 12);
            this.label1.Name = "label1";
            this.label1.Text = "Betreff";
            // 
            // txtbetreff
            // 
            this.txtbetreff.Location = new System.Drawing.Point(90, 9);
            this.txtbetreff.Name = "txtbetreff";
            this.txtbetreff.Size = new System.Drawing.Size(500, 20);
            this.txtbetreff.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 38);
            this.label2.Name = "label2";
            this.label2.Text = "Begründung";
            // 
            // txtnotizgrund
            // 
            this.txtnotizgrund.Location = new System.Drawing.Point(90, 35);
            this.txtnotizgrund.Multiline = true;
            this.txtnotizgrund.Name = "txtnotizgrund";
            this.txtnotizgrund.Size = new System.Drawing.Size(500, 66);
            this.txtnotizgrund.TabIndex = 1;
            // 
            // btnbewilligen
            // 
            this.btnbewilligen.Location = new System.Drawing.Point(610, 9);
            this.btnbewilligen.Name = "btnbewilligen";
            this.btnbewilligen.Size = new System.Drawing.Size(150, 23);
            this.btnbewilligen.TabIndex = 2;
            this.btnbewilligen.Text = "Bewilligen";
            this.btnbewilligen.Click += new System.EventHandler(this.btnbewilligen_Click);
            // 
            // btnablehnen
            // 
            this.btnablehnen.Location = new System.Drawing.Point(610, 78);
            this.btnablehnen.Name = "btnablehnen";
            this.btnablehnen.Size = new System.Drawing.Size(150, 23);
            this.btnablehnen.TabIndex = 3;
            this.btnablehnen.Text = "Ablehnen";
            this.btnablehnen.Click += new System.EventHandler(this.btnablehnen_Click);
            // 
            // Approval
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.docPreview1);
            this.Controls.Add(this.sfDataGrid1);
            this.Controls.Add(this.panel1);
            this.Name = "Approval";
            this.Size = new System.Drawing.Size(1200, 710);
            ((System.ComponentModel.ISupportInitialize)(this.sfDataGrid1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private Syncfusion.WinForms.DataGrid.SfDataGrid sfDataGrid1;
        private OnDoc.UIControls.DocPreview docPreview1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtbetreff;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtnotizgrund;
        private System.Windows.Forms.Button btnbewilligen;
        private System.Windows.Forms.Button btnablehnen;
    }
}
