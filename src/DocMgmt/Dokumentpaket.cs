/*
 * Loads the active document packages into the combo box and shows the chosen one in the detail
 * panel. On the create button it reads the package's templates in sort order and makes one
 * document per template for the partner held by the partner panel. Templates whose document type
 * has a non-empty uri are run through the panel's own generation. All others go through a hidden
 * creation form, and their ids are collected. The collected ids then become the filter of the
 * embedded list, which is reloaded from view_dokumentpaket.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using OnDoc.Klassen;
using OnDoc.UIControls;
using Syncfusion.WinForms.Controls;

namespace OnDoc.DocMgmt
{
    /// <summary>
    /// Shows the chosen document package with its templates, generates them for the partner
    /// chosen in the partner panel and lists the new documents in the embedded document list;
    /// templates of types created outside start there through the panel.
    /// </summary>
    public partial class Dokumentpaket : SfForm
    {
        /// <summary>
        /// Profile number handed to every creation form the create button opens.
        /// </summary>
        int profilnr = 0;

        /// <summary>
        /// Zero for package and partner means nothing is preselected, because the main constructor
        /// skips both on zero.
        /// </summary>
        public Dokumentpaket(int profilnr) : this(0, 0, profilnr)
        {
        }

        public Dokumentpaket(int dokumentpaketnr, int partnernr, int profilnr)
        {
            this.profilnr = profilnr;
            // Creates the controls and wires the selection handler, so the combo box binding and
            // preselection below work on live controls.
            InitializeComponent();
            this.Style.TitleBar.BackColor = Theaming.Titelbar();
            this.Style.TitleBar.ForeColor = Theaming.TitelFontColor();
            this.Style.ShadowOpacity = Theaming.ShadowOpacity;
            this.Style.InactiveShadowOpacity = Theaming.InactivShadowOpacity;
            var db = new Database.DB(AppParams.connectionstring);
            // Only active packages, sorted by name. The number is bound as the value so it can be
            // preselected and passed on.
            db.Get_Tabledata("select dokumentpaketnr, bezeichnung from dokumentpaket where aktiv=1 order by bezeichnung");
            cbboxpaket.DataSource = db.dsdaten.Tables[0];
            cbboxpaket.DisplayMember = "bezeichnung";
            cbboxpaket.ValueMember = "dokumentpaketnr";
            if (dokumentpaketnr != 0)
                cbboxpaket.SelectedValue = dokumentpaketnr;
            if (partnernr != 0)
            {
                // The number has to be set before update_partner, which reloads the panel for it.
                ucExtern.partnernr = partnernr;
                ucExtern.update_partner();
            }
        }

        /// <summary>Shows the chosen package's properties and templates.</summary>
        private void cbboxpaket_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Does nothing while no item is selected or the item is not a bound row.
            if (cbboxpaket.SelectedItem is DataRowView paket)
            {
                dokTypDetail1.dokumenttypnr = Convert.ToInt32(paket["dokumentpaketnr"]);
                dokTypDetail1.Refresh_Details();
            }
        }

        private void Dokumentpaket_Load(object sender, EventArgs e)
        {
            dokList1.hide_panels();
            dokList1.set_vorschau_aus_dp();
        }

        /// <summary>
        /// Creates one document per template of the package through the creation form's
        /// non-interactive path and shows them in the list.
        /// </summary>
        private void btnErstellen_Click(object sender, EventArgs e)
        {
            // Zero means no partner was given to the constructor or chosen in the panel, so
            // creation stops here.
            int partnernr = ucExtern.partnernr;
            if (partnernr == 0)
            {
                MessageBox.Show("Bitte zuerst den Partner wählen.", "Dokumentpaket erstellen", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            var db = new Database.DB(AppParams.connectionstring);
            db.add_parameter("@dokumentpaketnr", cbboxpaket.SelectedValue.ToString());
            // isnull turns a missing uri into an empty string, so the check below is a plain
            // string comparison.
            db.Get_Tabledata("select p.dokumenttypnr, p.DokTyp, isnull(t.uri,'') as uri from view_ondoc_docpacdetail p "
                + "inner join dokumenttyp t on t.dokumenttypnr=p.dokumenttypnr where p.Nr=@dokumentpaketnr order by p.sort");
            var ids = new List<string>();
            foreach (DataRow vorlage in db.dsdaten.Tables[0].Rows)
            {
                int dokumenttypnr = Convert.ToInt32(vorlage["dokumenttypnr"]);
                // Documents made this way are not added to ids, so they do not appear in the
                // filtered list shown afterwards.
                if (vorlage["uri"].ToString() != "")
                {
                    ucExtern.dokumenttypnr = dokumenttypnr;
                    ucExtern.Refresh_Details(vorlage["uri"].ToString(), vorlage["DokTyp"].ToString());
                    ucExtern.Show_Neugenerieren();
                    // Grows the panel from its designer height of 150 so the regenerate area fits.
                    ucExtern.Height = 280;
                    ucExtern.gendoc();
                    continue;
                }
                var erstellung = new Dokumenterstellung(partnernr, dokumenttypnr, profilnr);
                // Show raises the form's Load before it is hidden, and Dokument_Erstellen then
                // runs with the form invisible.
                erstellung.Show();
                erstellung.Visible = false;
                erstellung.Dokument_Erstellen(false);
                erstellung.Dispose();
                ids.Add(erstellung.dokumentid);
            }
            dokList1.partnernr = partnernr;
            // Ids A1 and B2 give dokumentid in ('A1','B2').
            dokList1.datafilter = "dokumentid in ('" + string.Join("','", ids) + "')";
            dokList1.refresh_dokumente("view_dokumentpaket");
            // Runs after the reload, so the grid is adjusted on the new rows.
            dokList1.dokpaket_update_grid();
        }
    }
}
