namespace OnDoc.UIControls
{
    partial class Serienbrief
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbon1 = new System.Windows.Forms.Ribbon();
            this.ribbonTab1 = new System.Windows.Forms.RibbonTab();
            this.ribbonPanelSerienbrief = new System.Windows.Forms.RibbonPanel();
            this.ribbonButtonEmpfaenger = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonVorlage = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonToApproval = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonVersandstrasse = new System.Windows.Forms.RibbonButton();
            this.ribbonButton1 = new System.Windows.Forms.RibbonButton();
            this.ribbonPanelPruefung = new System.Windows.Forms.RibbonPanel();
            this.ribbonButtonBewilligen = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonAblehnen = new System.Windows.Forms.RibbonButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnGeneriergen = new System.Windows.Forms.Button();
            this.lblZahlen = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.sfDataGridEmpfaenger = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.vorschauToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grpDruckstapel = new System.Windows.Forms.GroupBox();
            this.treeviewDruckstapel = new Syncfusion.Windows.Forms.Tools.TreeViewAdv();
            this.lblLocation = new System.Windows.Forms.Label();
            this.btnAblageort = new System.Windows.Forms.Button();
            this.btnblexport = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sfDataGridEmpfaenger)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.grpDruckstapel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeviewDruckstapel)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon1
            // 
            this.ribbon1.Name = "ribbon1";
            this.ribbon1.Tabs.Add(this.ribbonTab1);
            this.ribbon1.TabIndex = 0;
            // 
            // ribbonTab1
            // 
            this.ribbonTab1.Panels.Add(this.ribbonPanelSerienbrief);
            this.ribbonTab1.Panels.Add(this.ribbonPanelPruefung);
            this.ribbonTab1.Text = "Serienbrief";
            // 
            // ribbonPanelSerienbrief
            // 
            this.ribbonPanelSerienbrief.Items.Add(this.ribbonButtonEmpfaenger);
            this.ribbonPanelSerienbrief.Items.Add(this.ribbonButtonVorlage);
            this.ribbonPanelSerienbrief.Items.Add(this.ribbonButtonToApproval);
            this.ribbonPanelSerienbrief.Items.Add(this.ribbonButtonVersandstrasse);
            this.ribbonPanelSerienbrief.Items.Add(this.ribbonButton1);
            this.ribbonPanelSerienbrief.Text = "Serienbrief";
            // 
            // ribbonButtonEmpfaenger
            // 
            this.ribbonButtonEmpfaenger.Text = "Empfänger hinzufügen";
            this.ribbonButtonEmpfaenger.Click += new System.EventHandler(this.ribbonButtonEmpfaenger_Click);
            // 
            // ribbonButtonVorlage
            // 
            this.ribbonButtonVorlage.Text = "Vorlage bearbeiten";
            this.ribbonButtonVorlage.Click += new System.EventHandler(this.ribbonButtonVorlage_Click);
            // 
            // ribbonButtonToApproval
            // 
            this.ribbonButtonToApproval.Text = "Zur Prüfung";
            this.ribbonButtonToApproval.Click += new System.EventHandler(this.ribbonButtonToApproval_Click);
            // 
            // ribbonButtonVersandstrasse
            // 
            this.ribbonButtonVersandstrasse.Text = "Versandstrasse";
            this.ribbonButtonVersandstrasse.Click += new System.EventHandler(this.ribbonButtonVersandstrasse_Click);
            // 
            // ribbonButton1
            // 
            this.ribbonButton1.Visible = false;
            this.ribbonButton1.Click += new System.EventHandler(this.ribbonButton1_Click_1);
            // 
            // ribbonPanelPruefung
            // 
            this.ribbonPanelPruefung.Items.Add(this.ribbonButtonBewilligen);
            this.ribbonPanelPruefung.Items.Add(this.ribbonButtonAblehnen);
            this.ribbonPanelPruefung.Text = "Prüfung";
            // 
            // ribbonButtonBewilligen
            // 
            this.ribbonButtonBewilligen.Text = "Bewilligen";
            this.ribbonButtonBewilligen.Click += new System.EventHandler(this.ribbonButtonBewilligen_Click);
            // 
            // ribbonButtonAblehnen
            // 
            this.ribbonButtonAblehnen.Text = "Ablehnen";
            this.ribbonButtonAblehnen.Click += new System.EventHandler(this.ribbonButtonAblehnen_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnGeneriergen);
            this.panel1.Controls.Add(this.lblZahlen);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1200, 34);
            this.panel1.TabIndex = 1;
            // 
            // btnGeneriergen
            // 
            this.btnGeneriergen.Location = new System.Drawing.Point(6, 5);
            this.btnGeneriergen.Name = "btnGeneriergen";
            this.btnGeneriergen.Size = new System.Drawing.Size(180, 23);
            this.btnGeneriergen.TabIndex = 0;
            this.btnGeneriergen.Text = "Serienbriefe generieren";
            this.btnGeneriergen.Click += new System.EventHandler(this.btnGeneriergen_Click);
            // 
            // lblZahlen
            // 
            this.lblZahlen.AutoSize = true;
            this.lblZahlen.Location = new System.Drawing.Point(200, 10);
            this.lblZahlen.Name = "lblZahlen";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(500, 7);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(300, 20);
            this.progressBar1.Step = 1;
            this.progressBar1.Visible = false;
            // 
            // sfDataGridEmpfaenger
            // 
            this.sfDataGridEmpfaenger.AccessibleName = "Table";
            this.sfDataGridEmpfaenger.AllowEditing = false;
            this.sfDataGridEmpfaenger.ContextMenuStrip = this.contextMenuStrip1;
            this.sfDataGridEmpfaenger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sfDataGridEmpfaenger.Name = "sfDataGridEmpfaenger";
            this.sfDataGridEmpfaenger.TabIndex = 2;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.vorschauToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // vorschauToolStripMenuItem
            // 
            this.vorschauToolStripMenuItem.Name = "vorschauToolStripMenuItem";
            this.vorschauToolStripMenuItem.Text = "Vorschau";
            this.vorschauToolStripMenuItem.Click += new System.EventHandler(this.vorschauToolStripMenuItem_Click);
            // 
            // grpDruckstapel
            // 
            this.grpDruckstapel.Controls.Add(this.treeviewDruckstapel);
            this.grpDruckstapel.Controls.Add(this.lblLocation);
            this.grpDruckstapel.Controls.Add(this.btnAblageort);
            this.grpDruckstapel.Controls.Add(this.btnblexport);
            this.grpDruckstapel.Dock = System.Windows.Forms.DockStyle.Right;
            this.grpDruckstapel.Name = "grpDruckstapel";
            this.grpDruckstapel.Size = new System.Drawing.Size(300, 600);
            this.grpDruckstapel.TabIndex = 3;
            this.grpDruckstapel.Text = "Druckstapel";
            this.grpDruckstapel.Visible = false;
            // 
            // treeviewDruckstapel
            // 
            this.treeviewDruckstapel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeviewDruckstapel.Name = "treeviewDruckstapel";
            this.treeviewDruckstapel.TabIndex = 0;
            // 
            // lblLocation
            // 
            this.lblLocation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblLocation.Name = "lblLocation";
            // 
            // btnAblageort
            // 
            this.btnAblageort.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnAblageort.Name = "btnAblageort";
            this.btnAblageort.TabIndex = 1;
            this.btnAblageort.Text = "Ablageort wählen";
            this.btnAblageort.Click += new System.EventHandler(this.btnAblageort_Click);
            // 
            // btnblexport
            // 
            this.btnblexport.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnblexport.Name = "btnblexport";
            this.btnblexport.TabIndex = 2;
            this.btnblexport.Text = "Banklagernd exportieren";
            this.btnblexport.Click += new System.EventHandler(this.btnblexport_Click);
            // 
            // Serienbrief
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sfDataGridEmpfaenger);
            this.Controls.Add(this.grpDruckstapel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ribbon1);
            this.Name = "Serienbrief";
            this.Size = new System.Drawing.Size(1200, 750);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sfDataGridEmpfaenger)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.grpDruckstapel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeviewDruckstapel)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Ribbon ribbon1;
        private System.Windows.Forms.RibbonTab ribbonTab1;
        private System.Windows.Forms.RibbonPanel ribbonPanelSerienbrief;
        private System.Windows.Forms.RibbonButton ribbonButtonEmpfaenger;
        private System.Windows.Forms.RibbonButton ribbonButtonVorlage;
        private System.Windows.Forms.RibbonButton ribbonButtonToApproval;
        private System.Windows.Forms.RibbonButton ribbonButtonVersandstrasse;
        private System.Windows.Forms.RibbonButton ribbonButton1;
        private System.Windows.Forms.RibbonPanel ribbonPanelPruefung;
        private System.Windows.Forms.RibbonButton ribbonButtonBewilligen;
        private System.Windows.Forms.RibbonButton ribbonButtonAblehnen;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnGeneriergen;
        private System.Windows.Forms.Label lblZahlen;
        private System.Windows.Forms.ProgressBar progressBar1;
        private Syncfusion.WinForms.DataGrid.SfDataGrid sfDataGridEmpfaenger;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem vorschauToolStripMenuItem;
        private System.Windows.Forms.GroupBox grpDruckstapel;
        private Syncfusion.Windows.Forms.Tools.TreeViewAdv treeviewDruckstapel;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.Button btnAblageort;
        private System.Windows.Forms.Button btnblexport;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
