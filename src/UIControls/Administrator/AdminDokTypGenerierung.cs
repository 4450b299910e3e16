using System;
using BroadcastListener.Classes;
using Database;
using OnDoc.Klassen;
using Syncfusion.WinForms.Controls;

namespace OnDoc.UIControls.Administrator
{
    /// <summary>
    /// Generates a document of the chosen type through the list: the list hears the broadcast
    /// AdminDokErstellung with the type number and creates the document.
    /// </summary>
    public partial class AdminDokTypGenerierung : SfForm
    {
        public AdminDokTypGenerierung()
        {
            InitializeComponent();
            DB db = new DB(AppParams.connectionstring);
            db.Get_Tabledata("select dokumenttypnr, bezeichnung from dokumenttyp where aktiv=1 order by bezeichnung");
            cbdokumenttyp.DataSource = db.dsdaten.Tables[0];
            cbdokumenttyp.DisplayMember = "bezeichnung";
            cbdokumenttyp.ValueMember = "dokumenttypnr";
        }

        private void btnerstellen_Click(object sender, EventArgs e)
        {
            Factory.Broadcaster().Broadcast("AdminDokErstellung", new SenderInfo("AdminDokErstellung", "", cbdokumenttyp.SelectedValue.ToString()));
        }
    }
}
