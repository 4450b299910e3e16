namespace OnDoc.UIControls.Administrator
{
    partial class Dokumenttyp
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
            this.sfDataGrid1 = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            this.panel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.cbvorlage = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cberstellung = new System.Windows.Forms.ComboBox();
            this.btnspeichern = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.sfDataGrid1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sfDataGrid1
            // 
            this.sfDataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sfDataGrid1.Name = "sfDataGrid1";
            this.sfDataGrid1.SelectionChanged += new Syncfusion.WinForms.DataGrid.Events.SelectionChangedEventHandler(this.sfDataGrid1_SelectionChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cbvorlage);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cberstellung);
            this.panel1.Controls.Add(this.btnspeichern);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(900, 32);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Name = "label1";
            this.label1.Text = "Vorlage";
            // 
            // cbvorlage
            // 
            this.cbvorlage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbvorlage.Name = "cbvorlage";
            this.cbvorlage.Size = new System.Drawing.Size(200, 21);
            this.cbvorlage.SelectionChangeCommitted += new System.EventHandler(this.cbvorlage_SelectionChangeCommitted);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Name = "label2";
            this.label2.Text = "Erstellung für";
            // 
            // cberstellung
            // 
            this.cberstellung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cberstellung.Items.AddRange(new object[] { "Standard", "Partner", "Person" });
            this.cberstellung.Name = "cberstellung";
            this.cberstellung.SelectionChangeCommitted += new System.EventHandler(this.cberstellung_SelectionChangeCommitted);
            // 
            // btnspeichern
            // 
            this.btnspeichern.Name = "btnspeichern";
            this.btnspeichern.Text = "Speichern";
            this.btnspeichern.Click += new System.EventHandler(this.btnspeichern_Click);
            // 
            // Dokumenttyp
            // 
            this.ClientSize = new System.Drawing.Size(900, 450);
            this.Controls.Add(this.sfDataGrid1);
            this.Controls.Add(this.panel1);
            this.Name = "Dokumenttyp";
            this.Text = "Dokumenttypen";
            ((System.ComponentModel.ISupportInitialize)(this.sfDataGrid1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Syncfusion.WinForms.DataGrid.SfDataGrid sfDataGrid1;
        private System.Windows.Forms.FlowLayoutPanel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbvorlage;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cberstellung;
        private System.Windows.Forms.Button btnspeichern;
    }
}
