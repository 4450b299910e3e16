using System;
using System.Data;
using System.Windows.Forms;
using OnDoc.Klassen;
using Syncfusion.WinForms.Controls;

namespace OnDoc.DocMgmt
{
    /// <summary>
    /// Choice of a document type (the active ones that are no native templates, with favoriten
    /// only the employee's favourites); the selected type's details show beside the list.
    /// </summary>
    public partial class DokTypSelect : SfForm
    {
        /// <summary>The kind of templates listed: 1 document types, 2 the types of mail merges.</summary>
        public int vorlagentype = 1;
        public int dokumenttypnr = 0;
        private readonly bool favoriten;

        public DokTypSelect(bool favoriten)
        {
            InitializeComponent();
            this.Style.TitleBar.BackColor = Theaming.Titelbar();
            this.Style.TitleBar.ForeColor = Theaming.TitelFontColor();
            this.Style.ShadowOpacity = Theaming.ShadowOpacity;
            this.Style.InactiveShadowOpacity = Theaming.InactivShadowOpacity;
            this.favoriten = favoriten;
        }

        /// <summary>The list is read when the form opens, after the caller has set vorlagentype.</summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            var db = new Database.DB(AppParams.connectionstring);
            db.add_parameter("@mitarbeiternr", AppParams.CurrentMitarbeiter.ToString());
            db.Get_Tabledata("select dokumenttypnr as Nr, bezeichnung as Bezeichnung from dokumenttyp where aktiv=1 and nativ=0"
                + (vorlagentype == 2 ? " and serienbrief=1" : "")
                + (favoriten ? " and dokumenttypnr in (select dokumenttypnr from Mitarbeiter_Favoriten where mitarbeiternr=@mitarbeiternr)" : "")
                + " order by bezeichnung");
            sfDataGrid1.DataSource = db.dsdaten.Tables[0];
            sfDataGrid1.SelectedIndex = 0;
        }

        private void sfDataGrid1_SelectionChanged(object sender, EventArgs e)
        {
            if (sfDataGrid1.SelectedItem == null)
                return;
            dokumenttypnr = Convert.ToInt32(((DataRowView)sfDataGrid1.SelectedItem)["Nr"]);
            dokTypDetail1.dokumenttypnr = dokumenttypnr;
            dokTypDetail1.Refresh_Details();
        }

        private void btnok_Click(object sender, EventArgs e)
        {
            if (dokumenttypnr != 0)
                DialogResult = DialogResult.OK;
        }
    }
}
