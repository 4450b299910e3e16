/*
 * Gathers documents into mailing packages, shows them in a tree with one node per package and its
 * documents beneath, and writes the packages to the database as couverts while handing each
 * document's PDF to an outbox. The constructor takes the caller's package list and builds the
 * tree, and add_doc adds documents later and rebuilds it. Selecting a node loads its package into
 * the four edit fields, and any field change copies all four back into the package held in paket.
 * Removing a document, sending and closing the window each pass the affected document ids to
 * release.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using Database;
using DOCGEN;
using Model;
using OnDoc.Klassen;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.WinForms.Controls;

namespace OnDoc.Versandstrasse
{
    /// <summary>
    /// The mailing line: the packages of the list or of a mail merge, one per recipient, are
    /// edited here and handed to the mailing line as couverts.
    /// </summary>
    public partial class Versandstrasse : SfForm
    {
        /// <summary>
        /// Taken from the first mail merge package in the list, or a new serienbrief if there is
        /// none; the form does not read it again.
        /// </summary>
        public serienbrief sb;
        private readonly List<Versandpaket> pakete;
        /// <summary>
        /// AppSettings returns null if the key is missing, and that value goes unchanged to
        /// Postausgang.
        /// </summary>
        private readonly string outbox = ConfigurationManager.AppSettings["versandstrasse_outbox"];
        /// <summary>
        /// The package the fields currently show; it is null while they are being filled, so
        /// Feld_TextChanged writes nothing back.
        /// </summary>
        private Versandpaket paket;

        public Versandstrasse(List<Versandpaket> pakete)
        {
            InitializeComponent();
            this.Style.TitleBar.BackColor = Theaming.Titelbar();
            this.Style.TitleBar.ForeColor = Theaming.TitelFontColor();
            this.Style.ShadowOpacity = Theaming.ShadowOpacity;
            this.Style.InactiveShadowOpacity = Theaming.InactivShadowOpacity;
            this.pakete = pakete;
            sb = pakete.FirstOrDefault(p => p.isSerienbrief)?.sb ?? new serienbrief();
            fill_tree();
        }

        /// <summary>Puts a document into the package of its partner, or into a new one.</summary>
        public void add_doc(Versanddokument doc, string s)
        {
            // Matches by comparing partnernr as text, so a document with Partnernr "4711" joins
            // the package with partnernr 4711; mail merge packages never take extra documents.
            Versandpaket vp = pakete.FirstOrDefault(p => !p.isSerienbrief && p.partnernr.ToString() == doc.Partnernr);
            if (vp == null)
            {
                // Convert.ToInt32 throws if Partnernr is not numeric; a new package defaults to
                // B2_POST and gets a GUID as PaketNr.
                vp = new Versandpaket { partnernr = Convert.ToInt32(doc.Partnernr), Versandoption = "B2_POST", PaketNr = Guid.NewGuid().ToString() };
                pakete.Add(vp);
            }
            vp.Dokument.Add(doc);
            fill_tree();
        }

        private void fill_tree()
        {
            // The tree is rebuilt from scratch, so the selection is lost; one DB instance serves
            // every lookup in the loop.
            treeViewPakete.Nodes.Clear();
            var db = new DB(AppParams.connectionstring);
            foreach (Versandpaket vp in pakete)
            {
                var node = new TreeNodeAdv { Tag = vp, Text = vp.isSerienbrief ? "Serienbrief " + vp.sb.serienbriefnr : vp.partnernr + " - " + lookup(db, "select bkpar00 from partner where nrpar00=@id", vp.partnernr.ToString()) };
                foreach (Versanddokument doc in vp.Dokument)
                {
                    // A missing Bezeichnung is stored back into the document, so later rebuilds
                    // skip the query.
                    if (doc.Bezeichnung == "")
                        doc.Bezeichnung = lookup(db, "select bezeichnung from dokument where dokumentid=@id", doc.DokumentID);
                    node.Nodes.Add(new TreeNodeAdv { Tag = doc, Text = doc.DokumentID + " - " + doc.Bezeichnung });
                }
                treeViewPakete.Nodes.Add(node);
                node.Expand();
            }
        }

        /// <summary>
        /// Returns the first column of the first row, or "" when there are no rows; the clear is
        /// needed because fill_tree reuses one DB for all calls.
        /// </summary>
        private static string lookup(DB db, string sql, string id)
        {
            db.clear_parameter();
            db.add_parameter("@id", id);
            db.Get_Tabledata(sql);
            return db.dsdaten.Tables[0].Rows.Count > 0 ? db.dsdaten.Tables[0].Rows[0][0].ToString() : "";
        }

        /// <summary>
        /// Opens and disposes its own connection for each document id.
        /// </summary>
        private static void release(string dokumentid)
        {
            using (var db = new DB(AppParams.connectionstring))
            {
                db.add_parameter("@dokumentid", dokumentid);
                db.add_parameter("@mitarbeiter", AppParams.CurrentMitarbeiter.ToString());
                db.add_parameter("@fnkt", "0");
                db.Get_Tabledata("Ondoc_Handle_Versandstrasse_Reserved_Dokcuments", true);
            }
        }

        private void treeViewPakete_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // No field writes back while the fields show the newly selected package.
            paket = null;
            // A document node resolves to its parent package, so clicking a package or any of its
            // documents shows the same fields.
            var vp = (Versandpaket)(e.Node.Parent ?? e.Node).Tag;
            cbVersandoption.Text = vp.Versandoption;
            txtMitteilung.Text = vp.Mitteilung;
            txtGAS.Text = vp.GAS;
            txtGASAdresse.Text = vp.GASAdresse;
            paket = vp;
        }

        private void Feld_TextChanged(object sender, EventArgs e)
        {
            if (paket == null)
                return;
            paket.Versandoption = cbVersandoption.Text;
            paket.Mitteilung = txtMitteilung.Text;
            paket.GAS = txtGAS.Text;
            paket.GASAdresse = txtGASAdresse.Text;
        }

        private void btnEntfernen_Click(object sender, EventArgs e)
        {
            TreeNode node = treeViewPakete.SelectedNode;
            // Only document nodes can be removed; no selection or a package node does nothing.
            if (node?.Parent == null)
                return;
            var vp = (Versandpaket)node.Parent.Tag;
            var doc = (Versanddokument)node.Tag;
            vp.Dokument.Remove(doc);
            // An emptied package is dropped so it does not become a couvert with no documents.
            if (vp.Dokument.Count == 0)
                pakete.Remove(vp);
            release(doc.DokumentID);
            fill_tree();
        }

        /// <summary>
        /// Each package becomes a couvert (status 2 while its documents go to the mailing line,
        /// then 1); a mail merge's package holds the letters of all recipients, each gets its own.
        /// </summary>
        private void btnVersenden_Click(object sender, EventArgs e)
        {
            var db = new DB(AppParams.connectionstring);
            var docget = new DocGet(AppParams.connectionstring);
            var ausgang = new Versandanlage.Postausgang(outbox);
            foreach (Versandpaket vp in pakete)
            {
                // A mail merge package is split by each document's Partnernr, so documents for
                // partners 10, 10 and 20 give two couverts; any other package gives one group
                // keyed by its partnernr.
                foreach (var docs in vp.Dokument.GroupBy(d => vp.isSerienbrief ? d.Partnernr : vp.partnernr.ToString()))
                {
                    db.clear_parameter();
                    db.add_parameter("@paketnr", vp.PaketNr);
                    db.add_parameter("@partnernr", docs.Key);
                    db.add_parameter("@versandoption", vp.Versandoption);
                    db.add_parameter("@mitteilung", vp.Mitteilung);
                    db.add_parameter("@gas", vp.GAS);
                    db.add_parameter("@gasadresse", vp.GASAdresse);
                    db.add_parameter("@serienbriefnr", vp.isSerienbrief ? vp.sb.serienbriefnr.ToString() : "0");
                    db.add_parameter("@mitarbeiternr", AppParams.CurrentMitarbeiter.ToString());
                    db.Exec_SQL("insert into versandcouvert (paketnr, partnernr, versandoption, mitteilung, gas, gasadresse, serienbriefnr, status, mitarbeiternr, erstellt_am) values (@paketnr, @partnernr, @versandoption, @mitteilung, @gas, @gasadresse, @serienbriefnr, 2, @mitarbeiternr, getdate())");
                    // The new couvertnr is read back as the highest number for this package and
                    // employee, directly after the insert.
                    db.Get_Tabledata("select max(couvertnr) from versandcouvert where paketnr=@paketnr and mitarbeiternr=@mitarbeiternr");
                    string couvertnr = db.dsdaten.Tables[0].Rows[0][0].ToString();
                    foreach (Versanddokument doc in docs)
                    {
                        db.clear_parameter();
                        db.add_parameter("@couvertnr", couvertnr);
                        db.add_parameter("@dokumentid", doc.DokumentID);
                        db.Exec_SQL("insert into versandcouvert_dokument (couvertnr, dokumentid) values (@couvertnr, @dokumentid)");
                        // Uses the document content already held if it is not empty, otherwise
                        // fetches the final PDF; each file is named after its DokumentID.
                        ausgang.Uebergeben(couvertnr, doc.DokumentID + ".pdf", doc.dokument != "" ? doc.dokument : docget.GetDocAsFinalPDF(doc.DokumentID).dokument);
                    }
                    // Status goes to 1 only after every document is handed over; @couvertnr is
                    // still bound from the last loop pass, and a group from GroupBy is never
                    // empty.
                    db.Exec_SQL("update versandcouvert set status=1 where couvertnr=@couvertnr");
                    foreach (Versanddokument doc in docs)
                    {
                        release(doc.DokumentID);
                        Logging.DocLog.Info("An die Versandstrasse übergeben, Couvert " + couvertnr, "Versandstrasse", doc.DokumentID, doc.Partnernr, "Versand");
                    }
                }
                // The mail merge is marked with status 1 only after all its recipients' couverts
                // are written.
                if (vp.isSerienbrief)
                    vp.sb.status = 1;
            }
            // Clearing the list leaves FormClosed nothing to release for documents already sent.
            pakete.Clear();
            fill_tree();
            MessageBox.Show("Die Couverts wurden an die Versandstrasse übergeben.", "Versandstrasse", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void Versandstrasse_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Documents still in unsent packages are released when the window closes.
            AppParams.versandstrassewindows_open = false;
            foreach (Versanddokument doc in pakete.SelectMany(p => p.Dokument))
                release(doc.DokumentID);
        }
    }
}
