/*
 * Lists the Office templates and moves the selected template's file between disk and the
 * office_vorlage table. Import loads only the selected row for update, replaces its content,
 * extension and change time, writes it back and reloads the list. Export passes the template
 * number and the chosen path to VBFileManagement. Both need a selected row, because Vorlagenr
 * reads office_vorlagenr from it.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Database;
using OnDoc.Helper;
using OnDoc.Klassen;
using Syncfusion.WinForms.Controls;

namespace OnDoc.UIControls.Administrator
{
    /// <summary>
    /// The Office templates; the chosen one's file imported into the database or exported.
    /// </summary>
    public partial class OfficeVorlage : SfForm
    {
        private readonly DB db = new DB(AppParams.connectionstring);

        public OfficeVorlage()
        {
            InitializeComponent();
            Laden();
        }

        private void Laden()
        {
            db.Get_Tabledata("select office_vorlagenr, bezeichnung, apptype, extension, aktiv, mutiert_am from office_vorlage order by office_vorlagenr");
            sfDataGrid1.DataSource = db.dsdaten.Tables[0];
        }

        private int Vorlagenr => Convert.ToInt32(TableHelper.GetCellCValue(ref sfDataGrid1, "office_vorlagenr"));

        private void btnimport_Click(object sender, EventArgs e)
        {
            // Nothing happens unless a row is selected and the file dialog is confirmed.
            if (sfDataGrid1.SelectedItem == null || openFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            db.clear_parameter();
            db.add_parameter("@nr", Vorlagenr.ToString());
            db.Get_Tabledata_for_Update("select office_vorlagenr, vorlage, extension, mutiert_am from office_vorlage where office_vorlagenr=@nr");
            db.clear_parameter();
            // The query filters on the selected number, so Rows[0] is that template's row.
            DataRow row = db.daten.Tables[0].Rows[0];
            row["vorlage"] = File.ReadAllBytes(openFileDialog1.FileName);
            // The extension is stored without its dot, so brief.dotx gives dotx, and a file
            // without an extension gives an empty string.
            row["extension"] = Path.GetExtension(openFileDialog1.FileName).TrimStart('.');
            // The change time is the local time at import.
            row["mutiert_am"] = DateTime.Now;
            db.Update_Data();
            Laden();
        }

        private void btnexport_Click(object sender, EventArgs e)
        {
            // Only the template number identifies which stored file Get_From_DB writes to the
            // chosen path.
            if (sfDataGrid1.SelectedItem != null && saveFileDialog1.ShowDialog() == DialogResult.OK)
                new VBFileManagement.VBFileManagement().Get_From_DB(Vorlagenr, saveFileDialog1.FileName, AppParams.connectionstring, false);
        }
    }
}
