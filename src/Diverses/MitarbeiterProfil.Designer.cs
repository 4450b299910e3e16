using System.Windows.Forms;
using System.Drawing;
using Syncfusion.WinForms.ListView;

namespace OnDoc.Diverses
{
    partial class MitarbeiterProfil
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
            this.lstprofile = new ListBox();
            this.label1 = new Label();
            this.txtbezeichnung = new TextBox();
            this.chkstandard = new CheckBox();
            this.chkaktiv = new CheckBox();
            this.label2 = new Label();
            this.cbunterschriftlinks = new SfComboBox();
            this.label3 = new Label();
            this.cbunterschriftrechts = new SfComboBox();
            this.label4 = new Label();
            this.cbteam = new SfComboBox();
            this.lblversandoption = new Label();
            this.cbversandoption = new ComboBox();
            this.btnneu = new Button();
            this.btnspeichern = new Button();
            this.btnschliessen = new Button();
            this.SuspendLayout();
            this.lstprofile.DisplayMember = "bezeichnung";
            this.lstprofile.Location = new Point(12, 12);
            this.lstprofile.Size = new Size(180, 186);
            this.lstprofile.SelectedIndexChanged += new System.EventHandler(this.lstprofile_SelectedIndexChanged);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(210, 15);
            this.label1.Text = "Bezeichnung";
            this.txtbezeichnung.Location = new Point(330, 12);
            this.txtbezeichnung.Size = new Size(250, 20);
            this.chkstandard.AutoSize = true;
            this.chkstandard.Location = new Point(330, 40);
            this.chkstandard.Text = "Standard";
            this.chkaktiv.AutoSize = true;
            this.chkaktiv.Location = new Point(450, 40);
            this.chkaktiv.Text = "Aktiv";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(210, 71);
            this.label2.Text = "Unterschrift links";
            this.cbunterschriftlinks.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbunterschriftlinks.Location = new Point(330, 68);
            this.cbunterschriftlinks.Size = new Size(250, 21);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(210, 99);
            this.label3.Text = "Unterschrift rechts";
            this.cbunterschriftrechts.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbunterschriftrechts.Location = new Point(330, 96);
            this.cbunterschriftrechts.Size = new Size(250, 21);
            this.label4.AutoSize = true;
            this.label4.Location = new Point(210, 127);
            this.label4.Text = "Team";
            this.cbteam.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbteam.Location = new Point(330, 124);
            this.cbteam.Size = new Size(250, 21);
            this.lblversandoption.AutoSize = true;
            this.lblversandoption.Location = new Point(210, 155);
            this.lblversandoption.Text = "Versandstrasse";
            this.cbversandoption.Items.AddRange(new object[] { "B1", "B2_POST" });
            this.cbversandoption.Location = new Point(330, 152);
            this.cbversandoption.Size = new Size(250, 21);
            this.btnneu.Location = new Point(12, 212);
            this.btnneu.Size = new Size(90, 23);
            this.btnneu.Text = "Neues Profil";
            this.btnneu.Click += new System.EventHandler(this.btnneu_Click);
            this.btnspeichern.Location = new Point(394, 212);
            this.btnspeichern.Size = new Size(90, 23);
            this.btnspeichern.Text = "Speichern";
            this.btnspeichern.Click += new System.EventHandler(this.btnspeichern_Click);
            this.btnschliessen.DialogResult = DialogResult.Cancel;
            this.btnschliessen.Location = new Point(490, 212);
            this.btnschliessen.Size = new Size(90, 23);
            this.btnschliessen.Text = "Schliessen";
            this.CancelButton = this.btnschliessen;
            this.ClientSize = new Size(594, 250);
            this.Controls.Add(this.lstprofile);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtbezeichnung);
            this.Controls.Add(this.chkstandard);
            this.Controls.Add(this.chkaktiv);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbunterschriftlinks);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbunterschriftrechts);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbteam);
            this.Controls.Add(this.lblversandoption);
            this.Controls.Add(this.cbversandoption);
            this.Controls.Add(this.btnneu);
            this.Controls.Add(this.btnspeichern);
            this.Controls.Add(this.btnschliessen);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Profile";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ListBox lstprofile;
        private Label label1;
        private TextBox txtbezeichnung;
        private CheckBox chkstandard;
        private CheckBox chkaktiv;
        private Label label2;
        private SfComboBox cbunterschriftlinks;
        private Label label3;
        private SfComboBox cbunterschriftrechts;
        private Label label4;
        private SfComboBox cbteam;
        private Label lblversandoption;
        private ComboBox cbversandoption;
        private Button btnneu;
        private Button btnspeichern;
        private Button btnschliessen;
    }
}
