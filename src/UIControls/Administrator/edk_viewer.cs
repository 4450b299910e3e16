/*
 * Reads the whole OnDoc_EDK_Log table once, in the constructor, into a read-only grid filling the
 * form; equal dates show the higher id first.
 */
using Database;
using OnDoc.Klassen;
using Syncfusion.WinForms.Controls;

namespace OnDoc.UIControls.Administrator
{
    /// <summary>
    /// The EDK log, newest entry first.
    /// </summary>
    public partial class edk_viewer : SfForm
    {
        public edk_viewer()
        {
            InitializeComponent();
            DB db = new DB(AppParams.connectionstring);
            db.Get_Tabledata("select * from OnDoc_EDK_Log order by datum desc, id desc");
            sfDataGrid1.DataSource = db.dsdaten.Tables[0];
        }
    }
}
