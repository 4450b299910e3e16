/*
 * Loads the whole OnDoc_QDF_Log table once, when the form is built, into a read-only grid that
 * fills the window.
 */
using OnDoc.Klassen;
using Syncfusion.WinForms.Controls;

namespace OnDoc.Diverses
{
    /// <summary>The log of the quick document functions, newest first.</summary>
    public partial class qdfLog : SfForm
    {
        public qdfLog()
        {
            InitializeComponent();
            this.Style.TitleBar.BackColor = Theaming.Titelbar();
            this.Style.TitleBar.ForeColor = Theaming.TitelFontColor();
            this.Style.ShadowOpacity = Theaming.ShadowOpacity;
            this.Style.InactiveShadowOpacity = Theaming.InactivShadowOpacity;
            var db = new Database.DB(AppParams.connectionstring);
            // Sorting by id as well keeps entries with the same datum in a fixed order.
            db.Get_Tabledata("select * from OnDoc_QDF_Log order by datum desc, id desc");
            sfDataGrid1.DataSource = db.dsdaten.Tables[0];
        }
    }
}
