/*
 * Edits the dokumenttyp table in the grid and, for the selected type, its template and its row in
 * Dokumenttyp_BP_Person_Erstellung through two combos. Two DB objects hold the two tables loaded
 * for update: db holds the types and dbregel holds the rules. Edits to either stay in memory until
 * Speichern writes both and reloads them. The template combo is filled in the constructor, before
 * Laden, so that it can show a value for the first type.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Database;
using OnDoc.Klassen;
using Syncfusion.WinForms.Controls;

namespace OnDoc.UIControls.Administrator
{
    /// <summary>
    /// The document types: designation, flags and URI edited in the grid, template and the
    /// person/partner rule (Dokumenttyp_BP_Person_Erstellung) of the chosen type in the combos.
    /// </summary>
    public partial class Dokumenttyp : SfForm
    {
        private readonly DB db = new DB(AppParams.connectionstring);
        private readonly DB dbregel = new DB(AppParams.connectionstring);

        public Dokumenttyp()
        {
            InitializeComponent();
            db.Get_Tabledata("select office_vorlagenr, bezeichnung from office_vorlage order by bezeichnung");
            cbvorlage.DataSource = db.dsdaten.Tables[0];
            cbvorlage.DisplayMember = "bezeichnung";
            cbvorlage.ValueMember = "office_vorlagenr";
            Laden();
        }

        private void Laden()
        {
            // The rules are loaded before the types, so any selection handler that runs while the
            // grid is bound finds the rule table already there.
            dbregel.Get_Tabledata_for_Update("select * from Dokumenttyp_BP_Person_Erstellung");
            db.Get_Tabledata_for_Update("select * from dokumenttyp order by dokumenttypnr");
            sfDataGrid1.DataSource = db.daten.Tables[0];
            sfDataGrid1.SelectedIndex = 0;
        }

        private DataRow Typ => (sfDataGrid1.SelectedItem as DataRowView)?.Row;

        private DataRow Regel()
        {
            // This needs a selected type, because Typ is dereferenced. Select sees only current
            // rows, so a rule that has been deleted but not yet saved is not found and Regel
            // returns null.
            DataRow[] rows = dbregel.daten.Tables[0].Select("dokumenttypnr=" + Typ["dokumenttypnr"]);
            return rows.Length > 0 ? rows[0] : null;
        }

        private void sfDataGrid1_SelectionChanged(object sender, Syncfusion.WinForms.DataGrid.Events.SelectionChangedEventArgs e)
        {
            // Rebinding after saving clears the selection before the first row is chosen again.
            if (Typ == null)
                return;
            cbvorlage.SelectedValue = Typ["office_vorlagenr"];
            // With no rule the index is 0 (Standard). Otherwise the stored erstellung value is
            // used directly as the combo index, so 1 selects Partner and 2 selects Person.
            cberstellung.SelectedIndex = Convert.ToInt32(Regel()?["erstellung"] ?? 0);
        }

        private void cbvorlage_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Only the in-memory row changes here, and the database is updated on Speichern.
            Typ["office_vorlagenr"] = cbvorlage.SelectedValue;
        }

        /// <summary>Index 0: no rule (a partner document), 1 partner, 2 person.</summary>
        private void cberstellung_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The old rule is removed first, so a type never has more than one rule row. Standard
            // leaves it removed, and any other index adds a row with the type number and the
            // index, in the table's column order.
            Regel()?.Delete();
            if (cberstellung.SelectedIndex > 0)
                dbregel.daten.Tables[0].Rows.Add(Typ["dokumenttypnr"], cberstellung.SelectedIndex);
        }

        private void btnspeichern_Click(object sender, EventArgs e)
        {
            try
            {
                // Types are written before rules, so if the rule update throws, the type changes
                // are already saved. On any error Laden is skipped and the unsaved edits stay on
                // screen.
                db.Update_Data();
                dbregel.Update_Data();
                Laden();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Speichern", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
