/*
 * Shows the documents handed in through doks, lets the user pick a new customer and reassigns each
 * document to it. The caller fills doks before showing the form; the first entry's partnernr
 * stands for the old customer in the label, in the search choice and in the log text. Umteilen
 * stays disabled until a search returns OK, so neuerpartner is set whenever documents are updated.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OnDoc.Klassen;
using OnDoc.UIControls;
using Syncfusion.WinForms.Controls;

namespace OnDoc.Diverses
{
    /// <summary>
    /// Moves the listed documents of one customer to another one chosen in the partner search
    /// (a person's documents to a person, a partner's to a partner) and records it in the history.
    /// </summary>
    public partial class PartnerUmteilung : SfForm
    {
        public class dokument
        {
            public string partnernr, dokumenttyp, dokumentid;
        }

        public List<dokument> doks = new List<dokument>();
        int neuerpartner;

        public PartnerUmteilung()
        {
            InitializeComponent();
            this.Style.TitleBar.BackColor = Theaming.Titelbar();
            this.Style.TitleBar.ForeColor = Theaming.TitelFontColor();
            this.Style.ShadowOpacity = Theaming.ShadowOpacity;
            this.Style.InactiveShadowOpacity = Theaming.InactivShadowOpacity;
        }

        private void PartnerUmteilung_Load(object sender, EventArgs e)
        {
            foreach (dokument d in doks)
                lstdokumente.Items.Add(d.dokumentid + "  " + d.dokumenttyp);
            var db = new Database.DB(AppParams.connectionstring);
            db.add_parameter("@nr", doks[0].partnernr);
            db.Get_Tabledata("select bkpar00 from partner where nrpar00=@nr");
            // Shows the number followed by the bkpar00 value, or only the number when no partner
            // row matches.
            lblbisher.Text = doks[0].partnernr + " " + (db.dsdaten.Tables[0].Rows.Count > 0 ? db.dsdaten.Tables[0].Rows[0][0] : "");
        }

        private void btnsuche_Click(object sender, EventArgs e)
        {
            // Numbers from 100000000 up count as persons: 123456789 gives true, 4711 gives false;
            // the flag and its inverse set up the search.
            bool person = Convert.ToInt32(doks[0].partnernr) >= 100000000;
            var suche = new Partnersuche(person, false, !person);
            if (suche.ShowDialog() != DialogResult.OK) return;
            neuerpartner = suche.partnernr;
            lblneu.Text = suche.partnernr + " " + suche.partnerkurzname;
            btnok.Enabled = true;
        }

        private void btnok_Click(object sender, EventArgs e)
        {
            var db = new Database.DB(AppParams.connectionstring);
            foreach (dokument d in doks)
            {
                // Parameters are cleared for each document so each update carries only its own
                // three values; the log reuses both label texts.
                db.clear_parameter();
                db.add_parameter("@nr", neuerpartner.ToString());
                db.add_parameter("@mitarbeiternr", AppParams.CurrentMitarbeiter.ToString());
                db.add_parameter("@dokumentid", d.dokumentid);
                db.Exec_SQL("update dokument set nrpar00=@nr, mutiertam=getdate(), mutierer=@mitarbeiternr where dokumentid=@dokumentid");
                Logging.DocLog.Info("Umgeteilt von " + lblbisher.Text + " zu " + lblneu.Text, "PartnerUmteilung", d.dokumentid, neuerpartner.ToString(), "Kunde umgeteilt");
            }
            // Setting DialogResult closes the modal dialog with OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}
