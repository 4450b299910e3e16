namespace OnDoc
{
    partial class frmMain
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
            this.dokList1 = new OnDoc.UICintrols.DokList();
            this.SuspendLayout();
            // 
            // dokList1
            // 
            this.dokList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dokList1.Name = "dokList1";
            // 
            // frmMain
            // 
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.dokList1);
            this.Name = "frmMain";
            this.Text = "OnDoc";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.ResumeLayout(false);
        }

        private OnDoc.UICintrols.DokList dokList1;
    }
}
