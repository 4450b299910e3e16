namespace OnDoc.DocMgmt
{
    partial class frmToApproval
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmToApproval));
            this.cbboxunterschriftrechts = new Syncfusion.WinForms.ListView.SfComboBox();
            this.cbboxunterschriftlinks = new Syncfusion.WinForms.ListView.SfComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtnachricht = new System.Windows.Forms.TextBox();
            this.btntoapproval = new System.Windows.Forms.Button();
            this.btncancel = new System.Windows.Forms.Button();
            this.pxapproval1 = new System.Windows.Forms.PictureBox();
            this.pxapproval2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.cbboxunterschriftrechts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbboxunterschriftlinks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pxapproval1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pxapproval2)).BeginInit();
            this.SuspendLayout();
            // 
            // cbboxunterschriftrechts
            // 
            this.cbboxunterschriftrechts.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbboxunterschriftrechts.DropDownPosition = Syncfusion.WinForms.Core.Enums.PopupRelativeAlignment.BelowRight;
            this.cbboxunterschriftrechts.Location = new System.Drawing.Point(216, 62);
            this.cbboxunterschriftrechts.Name = "cbboxunterschriftrechts";
            this.cbboxunterschriftrechts.Size = new System.Drawing.Size(287, 19);
            this.cbboxunterschriftrechts.Style.DropDownStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.cbboxunterschriftrechts.Style.TokenStyle.CloseButtonBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.cbboxunterschriftrechts.TabIndex = 12;
            this.cbboxunterschriftrechts.TabStop = false;
            // 
            // cbboxunterschriftlinks
            // 
            this.cbboxunterschriftlinks.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbboxunterschriftlinks.DropDownPosition = Syncfusion.WinForms.Core.Enums.PopupRelativeAlignment.BelowRight;
            this.cbboxunterschriftlinks.Location = new System.Drawing.Point(216, 31);
            this.cbboxunterschriftlinks.Name = "cbboxunterschriftlinks";
            this.cbboxunterschriftlinks.Size = new System.Drawing.Size(287, 19);
            this.cbboxunterschriftlinks.Style.DropDownStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.cbboxunterschriftlinks.Style.TokenStyle.CloseButtonBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.cbboxunterschriftlinks.TabIndex = 11;
            this.cbboxunterschriftlinks.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(29, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(148, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Unterschrift links prüfen durch";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(29, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(156, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Unterschrift rechts prüfen durch";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(29, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "Nachricht";
            // 
            // txtnachricht
            // 
            this.txtnachricht.Location = new System.Drawing.Point(216, 101);
            this.txtnachricht.Multiline = true;
            this.txtnachricht.Name = "txtnachricht";
            this.txtnachricht.Size = new System.Drawing.Size(287, 146);
            this.txtnachricht.TabIndex = 17;
            // 
            // btntoapproval
            // 
            this.btntoapproval.Location = new System.Drawing.Point(332, 309);
            this.btntoapproval.Name = "btntoapproval";
            this.btntoapproval.Size = new System.Drawing.Size(171, 23);
            this.btntoapproval.TabIndex = 18;
            this.btntoapproval.Text = "zur Prüfung";
            this.btntoapproval.UseVisualStyleBackColor = true;
            this.btntoapproval.Click += new System.EventHandler(this.btntoapproval_Click);
            // 
            // btncancel
            // 
            this.btncancel.Location = new System.Drawing.Point(31, 309);
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new System.Drawing.Size(171, 23);
            this.btncancel.TabIndex = 19;
            this.btncancel.Text = "Abbrechen";
            this.btncancel.UseVisualStyleBackColor = true;
            this.btncancel.Click += new System.EventHandler(this.btncancel_Click);
            // 
            // pxapproval1
            // 
            this.pxapproval1.Image = ((System.Drawing.Image)(resources.GetObject("pxapproval1.Image")));
            this.pxapproval1.InitialImage = ((System.Drawing.Image)(resources.GetObject("pxapproval1.InitialImage")));
            this.pxapproval1.Location = new System.Drawing.Point(509, 19);
            this.pxapproval1.Name = "pxapproval1";
            this.pxapproval1.Size = new System.Drawing.Size(33, 32);
            this.pxapproval1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pxapproval1.TabIndex = 20;
            this.pxapproval1.TabStop = false;
            // 
            // pxapproval2
            // 
            this.pxapproval2.Image = ((System.Drawing.Image)(resources.GetObject("pxapproval2.Image")));
            this.pxapproval2.InitialImage = ((System.Drawing.Image)(resources.GetObject("pxapproval2.InitialImage")));
            this.pxapproval2.Location = new System.Drawing.Point(509, 57);
            this.pxapproval2.Name = "pxapproval2";
            this.pxapproval2.Size = new System.Drawing.Size(33, 32);
            this.pxapproval2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pxapproval2.TabIndex = 21;
            this.pxapproval2.TabStop = false;
            // 
            // frmToApproval
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(557, 347);
            this.Controls.Add(this.pxapproval2);
            this.Controls.Add(this.pxapproval1);
            this.Controls.Add(this.btncancel);
            this.Controls.Add(this.btntoapproval);
            this.Controls.Add(this.txtnachricht);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbboxunterschriftrechts);
            this.Controls.Add(this.cbboxunterschriftlinks);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmToApproval";
            this.Style.MdiChild.IconHorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.Style.MdiChild.IconVerticalAlignment = System.Windows.Forms.VisualStyles.VerticalAlignment.Center;
            this.Text = "Prüfung der Unterschriften";
            this.Load += new System.EventHandler(this.frmToApproval_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cbboxunterschriftrechts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbboxunterschriftlinks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pxapproval1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pxapproval2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Syncfusion.WinForms.ListView.SfComboBox cbboxunterschriftrechts;
        private Syncfusion.WinForms.ListView.SfComboBox cbboxunterschriftlinks;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtnachricht;
        private System.Windows.Forms.Button btntoapproval;
        private System.Windows.Forms.Button btncancel;
        private System.Windows.Forms.PictureBox pxapproval1;
        private System.Windows.Forms.PictureBox pxapproval2;
    }
}
