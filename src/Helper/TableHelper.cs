using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Database;
using OnDoc.Klassen;
using Syncfusion.WinForms.DataGrid;

namespace OnDoc.Helper
{
    public static class TableHelper
    {
        /// <summary>
        /// Binds the table to the grid and applies the named layout of OnDoc_Gridlayout (kept in
        /// Int_Gridsettings.Grids): captions and widths of the columns it lists; with
        /// nurLayoutSpalten the columns it does not list are hidden.
        /// </summary>
        public static void FormatTable(ref DataTable table, string layout, ref SfDataGrid grid, bool nurLayoutSpalten)
        {
            if (Int_Gridsettings.Grids == null)
            {
                var db = new DB(AppParams.connectionstring);
                db.Get_Tabledata("select layout, spalte, caption, breite from OnDoc_Gridlayout order by layout, reihenfolge");
                Int_Gridsettings.Grids = db.dsdaten.Tables[0];
            }
            grid.DataSource = table;
            DataRow[] spalten = Int_Gridsettings.Grids.Rows.Cast<DataRow>().Where(r => r["layout"].ToString() == layout).ToArray();
            for (int i = 0; i < grid.Columns.Count; i++)
            {
                GridColumn column = grid.Columns[i];
                DataRow spalte = spalten.FirstOrDefault(r => string.Equals(r["spalte"].ToString(), column.MappingName, StringComparison.OrdinalIgnoreCase));
                if (spalte == null)
                {
                    column.Visible = !nurLayoutSpalten;
                    continue;
                }
                column.Visible = true;
                column.HeaderText = spalte["caption"].ToString();
                if (Convert.ToInt32(spalte["breite"]) > 0)
                    column.Width = Convert.ToInt32(spalte["breite"]);
            }
        }

        /// <summary>
        /// The value of the column in the grid's selected row.
        /// </summary>
        public static string GetCellCValue(ref SfDataGrid grid, string column)
        {
            return grid.View.GetPropertyAccessProvider().GetValue(grid.CurrentItem ?? grid.View.Records.GetItemAt(grid.SelectedIndex), column).ToString();
        }
    }

    public class Security
    {
        /// <summary>
        /// The ribbon functions of the list that the permission groups govern (the flag columns
        /// of Relaunch_Berechtigungsgruppe, named after the list's controls) are visible when one
        /// of the current employee's groups grants them.
        /// </summary>
        public void set_security_general(Control form)
        {
            var db = new DB(AppParams.connectionstring);
            db.add_parameter("@mitarbeiternr", AppParams.CurrentMitarbeiter.ToString());
            db.Get_Tabledata("select g.* from Relaunch_Berechtigungsgruppe g inner join Relaunch_Berechtigungsgruppe_Mitarbeiter m on m.berechtigungsgruppeid=g.id "
                + "where g.aktiv=1 and m.mitarbeiternr=@mitarbeiternr");
            DataTable gruppen = db.dsdaten.Tables[0];
            foreach (DataColumn funktion in gruppen.Columns)
            {
                var control = form.GetType().GetField(funktion.ColumnName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(form);
                if (funktion.DataType != typeof(bool) || funktion.ColumnName == "aktiv" || control == null)
                    continue;
                bool erlaubt = gruppen.Rows.Cast<DataRow>().Any(r => Convert.ToBoolean(r[funktion]));
                control.GetType().GetProperty("Visible").SetValue(control, erlaubt);
            }
        }
    }
}
