/*
 * Edits a many-to-many link: for the row selected in table1, every row of table2 gets a checkbox
 * that shows whether linktable joins the two. The key columns come from TableEditor.Schluessel and
 * the link table's column names come from Linkspalte, all fixed in the constructor. Selecting a
 * table1 row fills the checkboxes from linktable, and Speichern replaces all of that row's links
 * with the checked ones. zeilen2 is the single copy of table2 that both steps share.
 */
using System;
using System.Data;
using System.Linq;
using Database;
using OnDoc.Helper;
using OnDoc.Klassen;
using Syncfusion.WinForms.Controls;
using Syncfusion.WinForms.DataGrid;

namespace OnDoc.UIControls.Administrator
{
    /// <summary>
    /// For the row chosen in table1, the rows of table2 linked to it through linktable, checked
    /// in the column "verbunden", changed and saved.
    /// </summary>
    public partial class Verbindungseditor : SfForm
    {
        private readonly DB db = new DB(AppParams.connectionstring);
        private readonly string linktable, key1, key2, spalte1, spalte2;
        private readonly DataTable zeilen2;

        public Verbindungseditor(string table1, string table2, string linktable)
        {
            InitializeComponent();
            TableEditor.Schluessel(db, linktable);
            key1 = TableEditor.Schluessel(db, table1);
            key2 = TableEditor.Schluessel(db, table2);
            spalte1 = Linkspalte(table1, key1);
            spalte2 = Linkspalte(table2, key2);
            this.linktable = linktable;
            Text = table1 + " - " + table2;
            db.Get_Tabledata("select * from [" + table2 + "]");
            zeilen2 = db.dsdaten.Tables[0];
            // The checkbox column exists only in memory and is moved to ordinal 0, so it shows
            // first and is never written to table2.
            zeilen2.Columns.Add("verbunden", typeof(bool)).SetOrdinal(0);
            sfDataGrid2.DataSource = zeilen2;
            // Only the checkbox is editable, and the table2 data is read-only in this form.
            foreach (GridColumn column in sfDataGrid2.Columns)
                column.AllowEditing = column.MappingName == "verbunden";
            db.Get_Tabledata("select * from [" + table1 + "]");
            sfDataGrid1.DataSource = db.dsdaten.Tables[0];
            sfDataGrid1.SelectedIndex = 0;
        }

        /// <summary>
        /// The link table's column for a table: a key named id as the last part of the table name
        /// followed by id (Relaunch_Berechtigungsgruppe: berechtigungsgruppeid), another key by
        /// its own name (mitarbeiternr).
        /// </summary>
        private static string Linkspalte(string table, string key)
        {
            // For a name without an underscore, LastIndexOf gives -1 and the whole name is kept,
            // so Mitarbeiter with key id gives Mitarbeiterid.
            return key == "id" ? table.Substring(table.LastIndexOf('_') + 1) + key : key;
        }

        /// <summary>
        /// This is the key of the selected table1 row as text, used both to read its links and to
        /// rewrite them.
        /// </summary>
        private string Auswahl => TableHelper.GetCellCValue(ref sfDataGrid1, key1);

        private void sfDataGrid1_SelectionChanged(object sender, Syncfusion.WinForms.DataGrid.Events.SelectionChangedEventArgs e)
        {
            db.clear_parameter();
            db.add_parameter("@id", Auswahl);
            db.Get_Tabledata("select [" + spalte2 + "] from [" + linktable + "] where [" + spalte1 + "]=@id");
            // Linked keys and table2 keys are compared as strings, so a numeric key 7 matches a
            // stored "7".
            var verbunden = db.dsdaten.Tables[0].Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToList();
            foreach (DataRow row in zeilen2.Rows)
                row["verbunden"] = verbunden.Contains(row[key2].ToString());
        }

        private void btnspeichern_Click(object sender, EventArgs e)
        {
            string id = Auswahl;
            db.clear_parameter();
            db.add_parameter("@id", id);
            // Every existing link of the selected row is deleted first. Then one row is inserted
            // for each table2 row whose verbunden is true, and rows that are false or DBNull are
            // skipped by the Select filter.
            db.Exec_SQL("delete from [" + linktable + "] where [" + spalte1 + "]=@id");
            foreach (DataRow row in zeilen2.Select("verbunden = true"))
            {
                db.clear_parameter();
                db.add_parameter("@id", id);
                db.add_parameter("@nr", row[key2].ToString());
                db.Exec_SQL("insert into [" + linktable + "] ([" + spalte1 + "], [" + spalte2 + "]) values (@id, @nr)");
            }
        }
    }
}
