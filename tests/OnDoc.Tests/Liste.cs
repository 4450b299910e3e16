using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using OnDoc.Klassen;
using OnDoc.UICintrols;
using Syncfusion.WinForms.DataGrid;

namespace OnDoc.Tests
{
    /// <summary>
    /// The main window as the program opens it for an employee, and rows chosen in its list as a
    /// person chooses them.
    /// </summary>
    internal static class Liste
    {
        private static frmMain offen;

        /// <summary>Closes the window an earlier test opened, so that it no longer listens.</summary>
        public static DokList Start(int mitarbeiternr, params string[] args)
        {
            Schliessen();
            typeof(Program).GetMethod("Anmelden", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { "mitarbeiternr", mitarbeiternr.ToString() });
            offen = new frmMain(args);
            offen.Show();
            Ui.Pump();
            return Ui.Get<DokList>(offen, "dokList1");
        }

        /// <summary>For Dispose of a test class, so that no window is left listening for other classes' broadcasts.</summary>
        public static void Schliessen()
        {
            if (offen != null)
            {
                BroadcastListener.Classes.Factory.Broadcaster().RemoveListener(Ui.Get<DokList>(offen, "dokList1"));
                offen.Close();
                offen = null;
            }
        }

        public static SfDataGrid Grid(DokList liste)
        {
            return Ui.Get<SfDataGrid>(liste, "sfDataGrid1");
        }

        public static List<string> Dokumente(DokList liste)
        {
            return Grid(liste).View.Records.Select(r => ((DataRowView)r.Data)["dokumentid"].ToString()).ToList();
        }

        /// <summary>
        /// Clicks the first document's row (in the given column), then Ctrl+clicks the others.
        /// </summary>
        public static void Waehle(DokList liste, string[] dokumentids, int spalte = 1)
        {
            SfDataGrid grid = Grid(liste);
            List<DataRow> records = grid.View.Records.Select(r => ((DataRowView)r.Data).Row).ToList();
            DataRow[] rows = dokumentids.Select(id => records.First(r => r["dokumentid"].ToString() == id)).ToArray();
            typeof(SfDataGrid).GetMethod("Select", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(IEnumerable<DataRow>), typeof(DataRow), typeof(bool) }, null).Invoke(grid, new object[] { rows, rows[0], true });
            var click = new System.Windows.Forms.DataGridViewCellMouseEventArgs(spalte, records.IndexOf(rows[0]), 1, 1,
                new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, 1, 1, 0));
            typeof(SfDataGrid).GetMethod("TableCellMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { grid.TableControl, click });
            Ui.Pump();
        }

        public static void Waehle(DokList liste, params string[] dokumentids)
        {
            Waehle(liste, dokumentids, 1);
        }
    }
}
