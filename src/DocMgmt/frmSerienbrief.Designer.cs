namespace OnDoc.DocMgmt
{
    partial class frmSerienbrief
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSerienbrief));
            this.serienbrief1 = new OnDoc.UIControls.Serienbrief();
            this.SuspendLayout();
            // 
            // serienbrief1
            // 
            this.serienbrief1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.serienbrief1.Location = new System.Drawing.Point(2, 2);
            this.serienbrief1.Name = "serienbrief1";
            this.serienbrief1.Size = new System.Drawing.Size(1669, 786);
            this.serienbrief1.TabIndex = 0;
            // 
            // frmSerienbrief
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1673, 790);
            this.Controls.Add(this.serienbrief1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSerienbrief";
            this.Style.MdiChild.IconHorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.Style.MdiChild.IconVerticalAlignment = System.Windows.Forms.VisualStyles.VerticalAlignment.Center;
            this.Text = "Serienbrief";
            this.Load += new System.EventHandler(this.frmSerienbrief_Load);
            this.ResumeLayout(false);
        }

        private OnDoc.UIControls.Serienbrief serienbrief1;
    }
}
