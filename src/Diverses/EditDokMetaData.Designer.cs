using System.Windows.Forms;
using System.Drawing;
using Syncfusion.WinForms.ListView;
using Syncfusion.WinForms.Input;

namespace OnDoc.Diverses
{
    partial class EditDokMetaData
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
            this.label1 = new Label();
            this.txtbezeichnung = new TextBox();
            this.label2 = new Label();
            this.dtdokumentdatum = new SfDateTimeEdit();
            this.label3 = new Label();
            this.cbstatus = new SfComboBox();
            this.label4 = new Label();
            this.cbverantwortlich = new SfComboBox();
            this.label5 = new Label();
            this.cbunterschriftlinks = new SfComboBox();
            this.label6 = new Label();
            this.cbunterschriftrechts = new SfComboBox();
            this.label7 = new Label();
            this.dttermin = new SfDateTimeEdit();
            this.btnspeichern = new Button();
            this.btnabbrechen = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Text = "Bezeichnung";
            this.txtbezeichnung.Location = new Point(140, 12);
            this.txtbezeichnung.Size = new Size(250, 21);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 43);
            this.label2.Text = "Dokumentdatum";
            this.dtdokumentdatum.Location = new Point(140, 40);
            this.dtdokumentdatum.Size = new Size(250, 21);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 71);
            this.label3.Text = "Status";
            this.cbstatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbstatus.Location = new Point(140, 68);
            this.cbstatus.Size = new Size(250, 21);
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 99);
            this.label4.Text = "Verantwortlich";
            this.cbverantwortlich.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbverantwortlich.Location = new Point(140, 96);
            this.cbverantwortlich.Size = new Size(250, 21);
            this.label5.AutoSize = true;
            this.label5.Location = new Point(12, 127);
            this.label5.Text = "Unterschrift links";
            this.cbunterschriftlinks.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbunterschriftlinks.Location = new Point(140, 124);
            this.cbunterschriftlinks.Size = new Size(250, 21);
            this.label6.AutoSize = true;
            this.label6.Location = new Point(12, 155);
            this.label6.Text = "Unterschrift rechts";
            this.cbunterschriftrechts.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbunterschriftrechts.Location = new Point(140, 152);
            this.cbunterschriftrechts.Size = new Size(250, 21);
            this.label7.AutoSize = true;
            this.label7.Location = new Point(12, 183);
            this.label7.Text = "Termin";
            this.dttermin.Location = new Point(140, 180);
            this.dttermin.ShowCheckBox = true;
            this.dttermin.Size = new Size(250, 21);
            this.btnspeichern.Location = new Point(234, 212);
            this.btnspeichern.Size = new Size(75, 23);
            this.btnspeichern.Text = "Speichern";
            this.btnspeichern.Click += new System.EventHandler(this.btnspeichern_Click);
            this.btnabbrechen.DialogResult = DialogResult.Cancel;
            this.btnabbrechen.Location = new Point(315, 212);
            this.btnabbrechen.Size = new Size(75, 23);
            this.btnabbrechen.Text = "Abbrechen";
            this.AcceptButton = this.btnspeichern;
            this.CancelButton = this.btnabbrechen;
            this.ClientSize = new Size(404, 247);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtbezeichnung);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtdokumentdatum);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbstatus);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbverantwortlich);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbunterschriftlinks);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cbunterschriftrechts);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.dttermin);
            this.Controls.Add(this.btnspeichern);
            this.Controls.Add(this.btnabbrechen);
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label label1;
        private TextBox txtbezeichnung;
        private Label label2;
        private SfDateTimeEdit dtdokumentdatum;
        private Label label3;
        private SfComboBox cbstatus;
        private Label label4;
        private SfComboBox cbverantwortlich;
        private Label label5;
        private SfComboBox cbunterschriftlinks;
        private Label label6;
        private SfComboBox cbunterschriftrechts;
        private Label label7;
        private SfDateTimeEdit dttermin;
        private Button btnspeichern;
        private Button btnabbrechen;
    }
}
