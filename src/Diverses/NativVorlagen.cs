/*
 * Lists the native document types in a grid, shows the selected one in the detail control and
 * opens it from there, by the button or by a double-click on a row.
 */
using System;
using System.Data;
using OnDoc.Klassen;
using Syncfusion.WinForms.Controls;
using Syncfusion.WinForms.DataGrid.Events;

namespace OnDoc.Diverses
{
    /// <summary>
    /// The native templates (document types served as single files): the chosen one is shown in
    /// the details and opened in its program.
    /// </summary>
    public partial class NativVorlagen : SfForm
    {
        public NativVorlagen()
        {
            InitializeComponent();
            this.Style.TitleBar.BackColor = Theaming.Titelbar();
            this.Style.TitleBar.ForeColor = Theaming.TitelFontColor();
            this.Style.ShadowOpacity = Theaming.ShadowOpacity;
            this.Style.InactiveShadowOpacity = Theaming.InactivShadowOpacity;
            var db = new Database.DB(AppParams.connectionstring);
            db.Get_Tabledata("select nr as Nr, Bezeichnung, Beschreibung from view_ondoc_doctypdetail_nativ order by nr");
            sfDataGrid1.DataSource = db.dsdaten.Tables[0];
            sfDataGrid1.SelectedIndex = 0;
        }

        private void sfDataGrid1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sfDataGrid1.SelectedItem == null) return;
            // The grid rows are DataRowViews of the loaded table, so the aliased column Nr gives
            // the document type number, and the details are refreshed after it is set.
            dokTypDetail1.dokumenttypnr = Convert.ToInt32(((DataRowView)sfDataGrid1.SelectedItem)["Nr"]);
            dokTypDetail1.Refresh_Details();
        }

        private void btnoeffnen_Click(object sender, EventArgs e)
        {
            // Opens whatever type the detail control last received from the selection.
            dokTypDetail1.opensource();
        }
    }
}
