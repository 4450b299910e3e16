/*
 * Lists the documents reserved in versandstrasse_reserviert with their designation, the reserving
 * employee and the reservation time, oldest first, and releases the selected one through a stored
 * procedure. Laden runs once at construction and again after every release, so the grid shows the
 * table as it stands after the call.
 */
using System;
using Database;
using OnDoc.Helper;
using OnDoc.Klassen;
using Syncfusion.WinForms.Controls;

namespace OnDoc.UIControls.Administrator
{
    /// <summary>
    /// The documents reserved for the mailing line; the chosen one's reservation released.
    /// </summary>
    public partial class Admin_Taableeditor : SfForm
    {
        private readonly DB db = new DB(AppParams.connectionstring);

        public Admin_Taableeditor()
        {
            InitializeComponent();
            Laden();
        }

        private void Laden()
        {
            db.clear_parameter();
            // The inner join leaves out reservations whose document row is missing, while the left
            // join keeps reservations whose employee number has no match, with no employee name.
            db.Get_Tabledata("select r.dokumentid, d.bezeichnung as Dokument, m.name + ' ' + m.vorname as Mitarbeiter, r.reserviert_am "
                + "from versandstrasse_reserviert r inner join dokument d on d.dokumentid=r.dokumentid "
                + "left join mitarbeiter m on m.mitarbeiternr=r.mitarbeiternr order by r.reserviert_am");
            sfDataGrid1.DataSource = db.dsdaten.Tables[0];
        }

        private void btnfreigeben_Click(object sender, EventArgs e)
        {
            // The document id is read from the selected row, so a click with nothing selected does
            // nothing.
            if (sfDataGrid1.SelectedItem == null)
                return;
            db.clear_parameter();
            db.add_parameter("@dokumentid", TableHelper.GetCellCValue(ref sfDataGrid1, "dokumentid"));
            db.add_parameter("@mitarbeiter", AppParams.CurrentMitarbeiter.ToString());
            // The procedure gets the selected document id, the current employee and the function
            // value 0, and its result table is not read here.
            db.add_parameter("@fnkt", "0");
            db.Get_Tabledata("Ondoc_Handle_Versandstrasse_Reserved_Dokcuments", true);
            Laden();
        }
    }
}
