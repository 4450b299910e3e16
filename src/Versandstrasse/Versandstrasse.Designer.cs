namespace OnDoc.Versandstrasse
{
    partial class Versandstrasse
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
            this.treeViewPakete = new Syncfusion.Windows.Forms.Tools.TreeViewAdv();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbVersandoption = new Syncfusion.WinForms.ListView.SfComboBox();
            this.txtMitteilung = new System.Windows.Forms.TextBox();
            this.txtGAS = new System.Windows.Forms.TextBox();
            this.txtGASAdresse = new System.Windows.Forms.TextBox();
            this.btnEntfernen = new Syncfusion.WinForms.Controls.SfButton();
            this.btnVersenden = new Syncfusion.WinForms.Controls.SfButton();
            ((System.ComponentModel.ISupportInitialize)(this.treeViewPakete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVersandoption)).BeginInit();
            this.SuspendLayout();
            // 
            // treeViewPakete
            // 
            this.treeViewPakete.HideSelection = false;
            this.treeViewPakete.Location = new System.Drawing.Point(12, 12);
            this.treeViewPakete.Name = "treeViewPakete";
            this.treeViewPakete.Size = new System.Drawing.Size(360, 400);
            this.treeViewPakete.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewPakete_AfterSelect);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(390, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Versandoption";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(390, 45);
            this.label2.Name = "label2";
            this.label2.Text = "Mitteilung";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(390, 155);
            this.label3.Name = "label3";
            this.label3.Text = "GAS";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(390, 185);
            this.label4.Name = "label4";
            this.label4.Text = "GAS-Adresse";
            // 
            // cbVersandoption
            // 
            this.cbVersandoption.Items.AddRange(new object[] { "B1", "B2_POST" });
            this.cbVersandoption.Location = new System.Drawing.Point(490, 12);
            this.cbVersandoption.Name = "cbVersandoption";
            this.cbVersandoption.Size = new System.Drawing.Size(250, 21);
            this.cbVersandoption.TextChanged += new System.EventHandler(this.Feld_TextChanged);
            // 
            // txtMitteilung
            // 
            this.txtMitteilung.Location = new System.Drawing.Point(490, 42);
            this.txtMitteilung.Multiline = true;
            this.txtMitteilung.Name = "txtMitteilung";
            this.txtMitteilung.Size = new System.Drawing.Size(250, 100);
            this.txtMitteilung.TextChanged += new System.EventHandler(this.Feld_TextChanged);
            // 
            // txtGAS
            // 
            this.txtGAS.Location = new System.Drawing.Point(490, 152);
            this.txtGAS.Name = "txtGAS";
            this.txtGAS.Size = new System.Drawing.Size(250, 20);
            this.txtGAS.TextChanged += new System.EventHandler(this.Feld_TextChanged);
            // 
            // txtGASAdresse
            // 
            this.txtGASAdresse.Location = new System.Drawing.Point(490, 182);
            this.txtGASAdresse.Multiline = true;
            this.txtGASAdresse.Name = "txtGASAdresse";
            this.txtGASAdresse.Size = new System.Drawing.Size(250, 60);
            this.txtGASAdresse.TextChanged += new System.EventHandler(this.Feld_TextChanged);
            // 
            // btnEntfernen
            // 
            this.btnEntfernen.Location = new System.Drawing.Point(12, 420);
            this.btnEntfernen.Name = "btnEntfernen";
            this.btnEntfernen.Size = new System.Drawing.Size(160, 28);
            this.btnEntfernen.Text = "Dokument entfernen";
            this.btnEntfernen.Click += new System.EventHandler(this.btnEntfernen_Click);
            // 
            // btnVersenden
            // 
            this.btnVersenden.Location = new System.Drawing.Point(590, 420);
            this.btnVersenden.Name = "btnVersenden";
            this.btnVersenden.Size = new System.Drawing.Size(150, 28);
            this.btnVersenden.Text = "Versenden";
            this.btnVersenden.Click += new System.EventHandler(this.btnVersenden_Click);
            // 
            // Versandstrasse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 460);
            this.Controls.Add(this.btnVersenden);
            this.Controls.Add(this.btnEntfernen);
            this.Controls.Add(this.txtGASAdresse);
            this.Controls.Add(this.txtGAS);
            this.Controls.Add(this.txtMitteilung);
            this.Controls.Add(this.cbVersandoption);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.treeViewPakete);
            this.Name = "Versandstrasse";
            this.Text = "Versandpakete";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Versandstrasse_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.treeViewPakete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVersandoption)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Syncfusion.Windows.Forms.Tools.TreeViewAdv treeViewPakete;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private Syncfusion.WinForms.ListView.SfComboBox cbVersandoption;
        private System.Windows.Forms.TextBox txtMitteilung;
        private System.Windows.Forms.TextBox txtGAS;
        private System.Windows.Forms.TextBox txtGASAdresse;
        private Syncfusion.WinForms.Controls.SfButton btnEntfernen;
        private Syncfusion.WinForms.Controls.SfButton btnVersenden;
    }
}
