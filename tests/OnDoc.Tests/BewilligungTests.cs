/*
 * Exercises rejection in the approval workflow from the reviewer's form through to the document
 * list and the database. It first seeds a pending check on OD00000009 for employee 3. Then, acting
 * as each reviewer in turn, it opens frmBewilligung, selects the document in the Approval
 * control's grid, fills in subject and reason and calls the private reject handler. Next it opens
 * the document list grouped by Status and reads each check cell's tooltip through the grid's
 * non-public tooltip handler, and checks that a rejected right check is painted red. Finally it
 * reads the stored check and the document's approved flag back from the database.
 * AppParams.CurrentMitarbeiter is shared static state, so it is set before each form is created.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Database;
using OnDoc.DocMgmt;
using OnDoc.Klassen;
using OnDoc.UIControls;
using Syncfusion.WinForms.DataGrid;
using Xunit;

namespace OnDoc.Tests
{
    public class BewilligungTests
    {
        private static DataRow Zeile(string sql, string id)
        {
            var db = new DB(AppParams.connectionstring);
            db.add_parameter("@id", id);
            db.Get_Tabledata(sql);
            return db.dsdaten.Tables[0].Rows[0];
        }

        [Fact]
        public void RejectionStoresTheReason()
        {
            AppParams.CurrentMitarbeiter = 3;
            // The inserted row gives employee 3 a pending check on OD00000009, so the first pass
            // of the loop can find that document in employee 3's approval grid.
            new DB(AppParams.connectionstring).Exec_SQL("insert into dokument_bewilligung (dokumentid, mitarbeiter_bewilligung, bewilligungstyp, erstellt_am, mutiert_am, mutierer, aktiv) "
                + "values ('OD00000009', 3, 1, getdate(), getdate(), 1, 1)");
            foreach (var pruefer in new[] { Tuple.Create(3, "OD00000009", "Die Adresse ist veraltet"), Tuple.Create(1, "OD00000004", "Die Unterschrift fehlt") })
            {
                AppParams.CurrentMitarbeiter = pruefer.Item1;
                var form = new frmBewilligung();
                form.Show();
                var approval = Ui.Get<Approval>(form, "approval1");
                var grid = Ui.Get<SfDataGrid>(approval, "sfDataGrid1");
                // The row is picked by id from the grid's bound DataTable; Single throws if the
                // reviewer has no pending check for that document or has it twice.
                grid.SelectedItem = ((DataTable)grid.DataSource).Select("dokumentid='" + pruefer.Item2 + "'").Single();
                Ui.Get<TextBox>(approval, "txtbetreff").Text = "Adresse";
                Ui.Get<TextBox>(approval, "txtnotizgrund").Text = pruefer.Item3;
                // btnablehnen_Click is private, so Ui.Invoke calls it by name, as if the reject
                // button were clicked.
                Ui.Invoke(approval, "btnablehnen_Click");
                form.Close();
            }

            // In the grouped list a rejected check's cell shows its own document's reason; a rejected right check is red.
            var liste = Liste.Start(1);
            var trefferliste = Liste.Grid(liste);
            trefferliste.GroupColumnDescriptions.Add("Status");
            Ui.Pump();
            // Grouping by Status inserts caption elements, so this searches the top-level group's
            // display elements and skips non-record entries; the result is the display index the
            // tooltip handler gets as its row, or -1 if the id is absent.
            Func<string, int> zeile = dokumentid => trefferliste.View.TopLevelGroup.DisplayElements.FindIndex(z => z.IsRecords && ((DataRowView)((Syncfusion.Data.RecordEntry)z).Data)["dokumentid"].ToString() == dokumentid);
            Func<string, string, string> tooltip = (dokumentid, spalte) =>
            {
                // The event args are built by reflection with empty tooltip text, the display row
                // and the column index; the non-public TableCellToolTipTextNeeded handler then
                // writes ToolTipText, which the lambda returns.
                var args = (DataGridViewCellToolTipTextNeededEventArgs)Activator.CreateInstance(typeof(DataGridViewCellToolTipTextNeededEventArgs), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new object[] { "", zeile(dokumentid), trefferliste.TableControl.Columns[spalte].Index }, null);
                typeof(SfDataGrid).GetMethod("TableCellToolTipTextNeeded", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(trefferliste, new object[] { trefferliste.TableControl, args });
                return args.ToolTipText;
            };
            Assert.Contains("Die Adresse ist veraltet", tooltip("OD00000009", "Prüfung_Links"));
            Assert.Contains("Die Unterschrift fehlt", tooltip("OD00000004", "Prüfung_Rechts"));
            // The second list is opened with a showdoc link for OD00000004, and the colour check
            // below reads row 0 of its table control.
            trefferliste = Liste.Grid(Liste.Start(1, "ondoc::?funktion=showdoc&id=OD00000004"));
            DataGridViewColumn rechts = trefferliste.TableControl.Columns["Prüfung_Rechts"];
            // Moving the right-check column to display position 2 puts its cell inside the
            // control's width before the control is drawn to a bitmap.
            rechts.DisplayIndex = 2;
            System.Drawing.Rectangle zelle = trefferliste.TableControl.GetCellDisplayRectangle(rechts.Index, 0, false);
            using (var bild = new System.Drawing.Bitmap(trefferliste.TableControl.Width, trefferliste.TableControl.Height))
            {
                trefferliste.TableControl.DrawToBitmap(bild, new System.Drawing.Rectangle(0, 0, bild.Width, bild.Height));
                // The sampled pixel lies 2 px in from the cell's left edge and 3 px above its
                // bottom, clear of the grid lines and text, and must be exactly red.
                Assert.Equal(System.Drawing.Color.Red.ToArgb(), bild.GetPixel(zelle.X + 2, zelle.Bottom - 3).ToArgb());
            }
            Liste.Schliessen();

            DataRow pruefung = Zeile("select abgelehnt, bewilligt, betreff, notizgrund, mutierer from dokument_bewilligung where dokumentid=@id and mitarbeiter_bewilligung=3", "OD00000009");
            // The check must be flagged rejected and not approved, carry the subject and reason
            // typed in the form, and name employee 3 as mutierer.
            Assert.Equal(new object[] { true, false, "Adresse", "Die Adresse ist veraltet", 3 }, pruefung.ItemArray);
            // A rejected check leaves the document itself unapproved.
            Assert.False(Convert.ToBoolean(Zeile("select approved from dokument where dokumentid=@id", "OD00000009")[0]));
        }
    }
}
