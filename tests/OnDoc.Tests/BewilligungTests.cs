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
            new DB(AppParams.connectionstring).Exec_SQL("insert into dokument_bewilligung (dokumentid, mitarbeiter_bewilligung, bewilligungstyp, erstellt_am, mutiert_am, mutierer, aktiv) "
                + "values ('OD00000009', 3, 1, getdate(), getdate(), 1, 1)");
            var form = new frmBewilligung();
            form.Show();
            var approval = Ui.Get<Approval>(form, "approval1");
            var grid = Ui.Get<SfDataGrid>(approval, "sfDataGrid1");
            grid.SelectedItem = ((DataTable)grid.DataSource).Select("dokumentid='OD00000009'").Single();
            Ui.Get<TextBox>(approval, "txtbetreff").Text = "Adresse";
            Ui.Get<TextBox>(approval, "txtnotizgrund").Text = "Die Adresse ist veraltet";
            Ui.Invoke(approval, "btnablehnen_Click");
            form.Close();

            DataRow pruefung = Zeile("select abgelehnt, bewilligt, betreff, notizgrund, mutierer from dokument_bewilligung where dokumentid=@id and mitarbeiter_bewilligung=3", "OD00000009");
            Assert.Equal(new object[] { true, false, "Adresse", "Die Adresse ist veraltet", 3 }, pruefung.ItemArray);
            Assert.False(Convert.ToBoolean(Zeile("select approved from dokument where dokumentid=@id", "OD00000009")[0]));
        }
    }
}
