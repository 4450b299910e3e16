using System.Windows.Forms;

namespace OnDoc.DocMgmt
{
    partial class frmBewilligung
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
            Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo treeNodeAdvStyleInfo1 = new Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBewilligung));
            toolStrip1 = new ToolStrip();
            toolStripButtonSchliessen = new ToolStripButton();
            tabControlAdv1 = new Syncfusion.Windows.Forms.Tools.TabControlAdv();
            tabPageAdv1 = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            approval1 = new UIControls.Approval();
            tabPageAdv2 = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            serienbrief1 = new UIControls.Serienbrief();
            groupBox1 = new GroupBox();
            treeViewAdv1 = new Syncfusion.Windows.Forms.Tools.TreeViewAdv();
            toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tabControlAdv1).BeginInit();
            tabControlAdv1.SuspendLayout();
            tabPageAdv1.SuspendLayout();
            tabPageAdv2.SuspendLayout();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)treeViewAdv1).BeginInit();
            SuspendLayout();
            // 
            // toolStrip1
            // 
            toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolStripButtonSchliessen });
            toolStrip1.Location = new System.Drawing.Point(2, 2);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(1608, 31);
            toolStrip1.TabIndex = 1;
            toolStrip1.Text = "toolStrip1";
            toolStrip1.Visible = false;
            // 
            // toolStripButtonSchliessen
            // 
            toolStripButtonSchliessen.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonSchliessen.Image = Properties.Resources.CloseApplication_24x24_32;
            toolStripButtonSchliessen.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonSchliessen.Name = "toolStripButtonSchliessen";
            toolStripButtonSchliessen.Size = new System.Drawing.Size(28, 28);
            toolStripButtonSchliessen.Text = "toolStripButton1";
            toolStripButtonSchliessen.Click += toolStripButtonSchliessen_Click;
            // 
            // tabControlAdv1
            // 
            tabControlAdv1.BeforeTouchSize = new System.Drawing.Size(1608, 759);
            tabControlAdv1.Controls.Add(tabPageAdv1);
            tabControlAdv1.Controls.Add(tabPageAdv2);
            tabControlAdv1.Dock = DockStyle.Fill;
            tabControlAdv1.Location = new System.Drawing.Point(2, 2);
            tabControlAdv1.Name = "tabControlAdv1";
            tabControlAdv1.Size = new System.Drawing.Size(1608, 759);
            tabControlAdv1.TabIndex = 2;
            // 
            // 
            // 
            tabControlAdv1.ThemeStyle.PrimitiveButtonStyle.DisabledNextPageImage = null;
            tabControlAdv1.SelectedIndexChanged += tabControlAdv1_SelectedIndexChanged;
            // 
            // tabPageAdv1
            // 
            tabPageAdv1.Controls.Add(approval1);
            tabPageAdv1.Image = null;
            tabPageAdv1.ImageSize = new System.Drawing.Size(16, 16);
            tabPageAdv1.Location = new System.Drawing.Point(1, 25);
            tabPageAdv1.Name = "tabPageAdv1";
            tabPageAdv1.ShowCloseButton = true;
            tabPageAdv1.Size = new System.Drawing.Size(1605, 732);
            tabPageAdv1.TabIndex = 1;
            tabPageAdv1.Text = "Dokument-Prüfung";
            tabPageAdv1.ThemesEnabled = false;
            // 
            // approval1
            // 
            approval1.Dock = DockStyle.Fill;
            approval1.Location = new System.Drawing.Point(0, 0);
            approval1.Name = "approval1";
            approval1.Size = new System.Drawing.Size(1605, 732);
            approval1.TabIndex = 0;
            // 
            // tabPageAdv2
            // 
            tabPageAdv2.Controls.Add(serienbrief1);
            tabPageAdv2.Controls.Add(groupBox1);
            tabPageAdv2.Image = null;
            tabPageAdv2.ImageSize = new System.Drawing.Size(16, 16);
            tabPageAdv2.Location = new System.Drawing.Point(1, 25);
            tabPageAdv2.Name = "tabPageAdv2";
            tabPageAdv2.ShowCloseButton = true;
            tabPageAdv2.Size = new System.Drawing.Size(1605, 732);
            tabPageAdv2.TabIndex = 2;
            tabPageAdv2.Text = "Serienbrief";
            tabPageAdv2.ThemesEnabled = false;
            // 
            // serienbrief1
            // 
            serienbrief1.Dock = DockStyle.Fill;
            serienbrief1.Location = new System.Drawing.Point(200, 0);
            serienbrief1.Name = "serienbrief1";
            serienbrief1.Size = new System.Drawing.Size(1405, 732);
            serienbrief1.TabIndex = 1;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(treeViewAdv1);
            groupBox1.Dock = DockStyle.Left;
            groupBox1.Location = new System.Drawing.Point(0, 0);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(200, 732);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            // 
            // treeViewAdv1
            // 
            treeNodeAdvStyleInfo1.CheckBoxTickThickness = 1;
            treeNodeAdvStyleInfo1.CheckColor = System.Drawing.Color.FromArgb(109, 109, 109);
            treeNodeAdvStyleInfo1.EnsureDefaultOptionedChild = true;
            treeNodeAdvStyleInfo1.IntermediateCheckColor = System.Drawing.Color.FromArgb(109, 109, 109);
            treeNodeAdvStyleInfo1.OptionButtonColor = System.Drawing.Color.FromArgb(109, 109, 109);
            treeNodeAdvStyleInfo1.SelectedOptionButtonColor = System.Drawing.Color.FromArgb(210, 210, 210);
            treeNodeAdvStyleInfo1.TextColor = System.Drawing.Color.Black;
            treeViewAdv1.BaseStylePairs.AddRange(new Syncfusion.Windows.Forms.Tools.StyleNamePair[] { new Syncfusion.Windows.Forms.Tools.StyleNamePair("Standard", treeNodeAdvStyleInfo1) });
            treeViewAdv1.Dock = DockStyle.Fill;
            // 
            // 
            // 
            treeViewAdv1.HelpTextControl.BaseThemeName = null;
            treeViewAdv1.HelpTextControl.Location = new System.Drawing.Point(0, 0);
            treeViewAdv1.HelpTextControl.Name = "";
            treeViewAdv1.HelpTextControl.Size = new System.Drawing.Size(392, 112);
            treeViewAdv1.HelpTextControl.TabIndex = 0;
            treeViewAdv1.HelpTextControl.Visible = true;
            treeViewAdv1.InactiveSelectedNodeForeColor = System.Drawing.SystemColors.ControlText;
            treeViewAdv1.Location = new System.Drawing.Point(3, 16);
            treeViewAdv1.MetroColor = System.Drawing.Color.FromArgb(22, 165, 220);
            treeViewAdv1.Name = "treeViewAdv1";
            treeViewAdv1.SelectedNodeForeColor = System.Drawing.SystemColors.HighlightText;
            treeViewAdv1.Size = new System.Drawing.Size(194, 713);
            treeViewAdv1.TabIndex = 0;
            treeViewAdv1.Text = "treeViewAdv1";
            treeViewAdv1.ThemeStyle.TreeNodeAdvStyle.CheckBoxTickThickness = 1;
            treeViewAdv1.ThemeStyle.TreeNodeAdvStyle.CheckColor = System.Drawing.Color.FromArgb(109, 109, 109);
            treeViewAdv1.ThemeStyle.TreeNodeAdvStyle.EnsureDefaultOptionedChild = true;
            treeViewAdv1.ThemeStyle.TreeNodeAdvStyle.IntermediateCheckColor = System.Drawing.Color.FromArgb(109, 109, 109);
            treeViewAdv1.ThemeStyle.TreeNodeAdvStyle.OptionButtonColor = System.Drawing.Color.FromArgb(109, 109, 109);
            treeViewAdv1.ThemeStyle.TreeNodeAdvStyle.SelectedOptionButtonColor = System.Drawing.Color.FromArgb(210, 210, 210);
            // 
            // 
            // 
            treeViewAdv1.ToolTipControl.BaseThemeName = null;
            treeViewAdv1.ToolTipControl.Location = new System.Drawing.Point(0, 0);
            treeViewAdv1.ToolTipControl.Name = "";
            treeViewAdv1.ToolTipControl.Size = new System.Drawing.Size(392, 112);
            treeViewAdv1.ToolTipControl.TabIndex = 0;
            treeViewAdv1.ToolTipControl.Visible = true;
            treeViewAdv1.NodeMouseClick += treeViewAdv1_NodeMouseClick;
            // 
            // frmBewilligung
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1612, 763);
            Controls.Add(tabControlAdv1);
            Controls.Add(toolStrip1);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "frmBewilligung";
            this.Style.MdiChild.IconHorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.Style.MdiChild.IconVerticalAlignment = System.Windows.Forms.VisualStyles.VerticalAlignment.Center;
            Text = "Unterschriftenprüfung";
            FormClosing += frmBewilligung_FormClosing;
            Load += frmBewilligung_Load;
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)tabControlAdv1).EndInit();
            tabControlAdv1.ResumeLayout(false);
            tabPageAdv1.ResumeLayout(false);
            tabPageAdv2.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)treeViewAdv1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private UIControls.Approval approval1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButtonSchliessen;
        private Syncfusion.Windows.Forms.Tools.TabControlAdv tabControlAdv1;
        private Syncfusion.Windows.Forms.Tools.TabPageAdv tabPageAdv1;
        private Syncfusion.Windows.Forms.Tools.TabPageAdv tabPageAdv2;
        private UIControls.Serienbrief serienbrief1;
        private GroupBox groupBox1;
        private Syncfusion.Windows.Forms.Tools.TreeViewAdv treeViewAdv1;
    }
}
