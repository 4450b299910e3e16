/*
 * Edits the profile rows of one employee as a list with detail fields. The constructor fills the
 * signer and team choices, then laden loads the employee's profiles into an updatable table and
 * shows one row, and the list selection copies that row into the fields. New rows and saved field
 * values change only the in-memory table until btnspeichern calls Update_Data, which writes every
 * pending change and is followed by a reload.
 */
using System;
using System.Data;
using OnDoc.Klassen;
using Syncfusion.WinForms.Controls;

namespace OnDoc.Diverses
{
    /// <summary>
    /// The profiles of an employee: name, standard, active, default signers, team and mailing
    /// option; one of them at most is the standard.
    /// </summary>
    public partial class MitarbeiterProfil : SfForm
    {
        int mitarbeiternr;
        /// <summary>
        /// Shared by the team lookup, which is read from dsdaten, and the updatable profile table,
        /// which is read from daten.
        /// </summary>
        Database.DB db = new Database.DB(AppParams.connectionstring);

        public MitarbeiterProfil(int mitarbeiternr)
        {
            InitializeComponent();
            this.Style.TitleBar.BackColor = Theaming.Titelbar();
            this.Style.TitleBar.ForeColor = Theaming.TitelFontColor();
            this.Style.ShadowOpacity = Theaming.ShadowOpacity;
            this.Style.InactiveShadowOpacity = Theaming.InactivShadowOpacity;
            this.mitarbeiternr = mitarbeiternr;
            InputDialog.mitarbeiter_laden(cbunterschriftlinks, cbunterschriftrechts);
            db.add_parameter("@profilnr", "0");
            db.add_parameter("@mitarbeiternr", mitarbeiternr.ToString());
            db.Get_Tabledata("sp_dokumentbearbeitung_team", true);
            cbteam.DisplayMember = "bezeichnung";
            cbteam.ValueMember = "teamnr";
            cbteam.DataSource = db.dsdaten.Tables[0];
            laden(0);
        }

        public void hide_versandstrasse()
        {
            lblversandoption.Visible = false;
            cbversandoption.Visible = false;
        }

        private DataTable profile
        {
            get { return db.daten.Tables[0]; }
        }

        private void laden(int index)
        {
            // The query names @mitarbeiternr but adds no parameter itself; it relies on the one
            // added to db in the constructor.
            db.Get_Tabledata_for_Update("select * from profil where mitarbeiternr=@mitarbeiternr order by profilnr");
            lstprofile.DataSource = profile;
            // Clamps the wanted position to the last row, e.g. index 3 with two rows selects 1;
            // with no rows it becomes -1 and the handler leaves the fields unchanged.
            lstprofile.SelectedIndex = Math.Min(index, profile.Rows.Count - 1);
            lstprofile_SelectedIndexChanged(null, EventArgs.Empty);
        }

        private void lstprofile_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstprofile.SelectedIndex < 0) return;
            DataRow r = profile.Rows[lstprofile.SelectedIndex];
            txtbezeichnung.Text = r["bezeichnung"].ToString();
            chkstandard.Checked = Convert.ToBoolean(r["standard"]);
            chkaktiv.Checked = Convert.ToBoolean(r["aktiv"]);
            cbunterschriftlinks.SelectedValue = r["unterschriftlinks"];
            cbunterschriftrechts.SelectedValue = r["unterschriftrechts"];
            cbteam.SelectedValue = r["teamnr"];
            cbversandoption.Text = r["versandoption"].ToString();
        }

        private void btnneu_Click(object sender, EventArgs e)
        {
            // The row exists only in the table until it is saved; it starts active, not standard,
            // with B2_POST as mailing option.
            DataRow r = profile.NewRow();
            r["mitarbeiternr"] = mitarbeiternr;
            r["bezeichnung"] = "Neues Profil";
            r["standard"] = false;
            r["aktiv"] = true;
            r["versandoption"] = "B2_POST";
            profile.Rows.Add(r);
            lstprofile.SelectedIndex = profile.Rows.Count - 1;
        }

        private void btnspeichern_Click(object sender, EventArgs e)
        {
            int index = lstprofile.SelectedIndex;
            if (index < 0) return;
            // The values are read before any row changes, as a change refreshes the list.
            object[] werte = { txtbezeichnung.Text, chkstandard.Checked, chkaktiv.Checked, cbunterschriftlinks.SelectedValue ?? DBNull.Value,
                cbunterschriftrechts.SelectedValue ?? DBNull.Value, cbteam.SelectedValue ?? DBNull.Value, cbversandoption.Text };
            string[] spalten = { "bezeichnung", "standard", "aktiv", "unterschriftlinks", "unterschriftrechts", "teamnr", "versandoption" };
            // Clearing every row's flag first and then writing the selected row keeps at most one
            // standard; the other order would clear the new one too.
            if (chkstandard.Checked)
            {
                foreach (DataRow r in profile.Rows) r["standard"] = false;
            }
            for (int i = 0; i < spalten.Length; i++) profile.Rows[index][spalten[i]] = werte[i];
            // Writes all pending changes, including the cleared flags and any unsaved new rows,
            // then reloads and reselects the same position.
            db.Update_Data();
            laden(index);
        }
    }
}
