using System;
using System.Data;
using Database;
using OnDoc.DocMgmt;
using OnDoc.Klassen;
using Syncfusion.WinForms.ListView;
using Xunit;

namespace OnDoc.Tests
{
    public class ToApprovalTests
    {
        [Fact]
        public void SignersArePreselectedAndBothRequestsWritten()
        {
            AppParams.CurrentMitarbeiter = 1;
            var form = new frmToApproval { dokumentid = "OD00000003" };
            form.Show();
            Ui.Pump();
            var links = Ui.Get<SfComboBox>(form, "cbboxunterschriftlinks");
            var rechts = Ui.Get<SfComboBox>(form, "cbboxunterschriftrechts");
            Assert.Equal(3, ((DataTable)links.DataSource).Rows.Count);
            Assert.Equal(3, ((DataTable)rechts.DataSource).Rows.Count);
            Assert.Equal("1", links.SelectedValue.ToString());
            Assert.Equal("2", rechts.SelectedValue.ToString());

            form.insert_bewilligung();
            form.Close();

            var db = new DB(AppParams.connectionstring);
            db.Get_Tabledata("select bewilligungstyp, mitarbeiter_bewilligung, bewilligt from dokument_bewilligung where dokumentid='OD00000003' and aktiv=1 order by bewilligungstyp", false, true);
            DataRowCollection rows = db.dsdaten.Tables[0].Rows;
            Assert.Equal(2, rows.Count);
            Assert.Equal(1, Convert.ToInt32(rows[0]["mitarbeiter_bewilligung"]));
            Assert.True(Convert.ToBoolean(rows[0]["bewilligt"]));
            Assert.Equal(2, Convert.ToInt32(rows[1]["mitarbeiter_bewilligung"]));
            Assert.False(Convert.ToBoolean(rows[1]["bewilligt"]));
        }
    }
}
