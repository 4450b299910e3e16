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

        /// <summary>Opens the list's menu with a right click on the current row (in the given column), then clicks the entry.</summary>
        public static void Menue(DokList liste, string eintrag, int spalte = 1)
        {
            SfDataGrid grid = Grid(liste);
            int zeile = grid.CurrentCell.RowIndex - 1;
            grid.TableControl.FirstDisplayedScrollingRowIndex = zeile;
            System.Drawing.Rectangle zelle = grid.TableControl.GetCellDisplayRectangle(spalte, zeile, false);
            Ui.Maus(grid.TableControl, 0x204, zelle.X + 5, zelle.Y + 5);
            var menue = Ui.Get<System.Windows.Forms.ContextMenuStrip>(liste, "ctxMenuDokList");
            Ui.Get<System.Windows.Forms.ToolStripMenuItem>(liste, eintrag).PerformClick();
            menue.Close();
        }

        /// <summary>Clicks the document's row, then double-clicks it.</summary>
        public static void Doppelklick(DokList liste, string dokumentid)
        {
            Waehle(liste, dokumentid);
            SfDataGrid grid = Grid(liste);
            var klick = new System.Windows.Forms.DataGridViewCellMouseEventArgs(1, Dokumente(liste).IndexOf(dokumentid), 1, 1,
                new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 2, 1, 1, 0));
            typeof(SfDataGrid).GetMethod("TableCellMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { grid.TableControl, klick });
        }
    }
}
