using System.Windows.Forms;

namespace OnDoc.DocMgmt
{
    partial class frmDocPreview
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDocPreview));
            docPreview1 = new UIControls.DocPreview();
            SuspendLayout();
            // 
            // docPreview1
            // 
            docPreview1.Dock = DockStyle.Fill;
            docPreview1.Location = new System.Drawing.Point(0, 0);
            docPreview1.Name = "docPreview1";
            docPreview1.Size = new System.Drawing.Size(832, 956);
            docPreview1.TabIndex = 0;
            // 
            // DivPreview
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(832, 956);
            Controls.Add(docPreview1);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "DivPreview";
            Text = "Dokumentvorschau";
            Load += DivPreview_Load;
            ResumeLayout(false);
        }

        #endregion

        public UIControls.DocPreview docPreview1;
    }
}
