/*
 * Holds one mail-merge letter at a time: open_sb loads its row, recipients and template, and every
 * recipient change, template save or generation writes back through update_serienbriefdaten.
 * Generate fills the template per recipient, either as a preview for the editor or as numbered
 * PDFs stored in the database and the print-stack folder. The partner search and the template
 * editor answer through broadcasts received in OnListen, which acts only while the matching field
 * is set. In approval mode the control records the check's decision through Approval.Entscheiden.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using BroadcastListener.Classes;
using Database;
using DOCGEN.Generator;
using OnDoc.DocMgmt;
using OnDoc.Klassen;
using Syncfusion.Windows.Forms.Tools;

namespace OnDoc.UIControls
{
    /// <summary>
    /// A mail-merge letter of a document type: its recipients (table 0 of sb.dsempfaenger, kept
    /// with the used fields as DataSet XML in edex_sb_serienbrief.daten), its Word template, the
    /// letters generated for the recipients, their dispatch and the letter's signature check.
    /// </summary>
    public partial class Serienbrief
    {
        public Model.serienbrief sb = new Model.serienbrief();
        /// <summary>
        /// Set before Init, which picks the ribbon panel from it; approvaldata must then hold the
        /// check row whose id entscheiden decides.
        /// </summary>
        public bool approval = false;
        public DataRow approvaldata;
        private bool IsPreview = false;
        private string PreviewFilename = "";
        private int profilnr = 0;
        /// <summary>
        /// Only open_sb sets this, so Generate uses name, signers and approved as they were when
        /// the letter was opened.
        /// </summary>
        private DataRow sbdaten;
        /// <summary>
        /// Non-null only while the partner search dialog is open, which is what lets OnListen
        /// accept its partners.
        /// </summary>
        private Partnersuche partnersuche;
        /// <summary>
        /// The open template editor; OnListen clears it on save, so later editor messages are
        /// ignored.
        /// </summary>
        private SerienbriefBearbeitung bearbeitung;

        /// <summary>
        /// Columns of a new recipient table; Partnernr, Status and IntEintragnr are int, the rest
        /// string. Generate takes Status 1 as to dispatch, update_zahlen counts Status 2 as sent.
        /// </summary>
        private static readonly string[] Spalten = { "Partnernr", "Kurzbezeichnung", "Anrede", "Name", "Vorname", "Strasse", "PLZ", "Ort",
            "Zustelladresse", "Briefanrede1", "Briefanrede2", "Status", "FehlerCD", "BLKunde", "Dokument_gedruckt", "Aktiv", "DokumentID",
            "DokumentIDBDR", "Ersteller", "Fehlercode", "DruckjobID", "IntEintragnr" };

        public Serienbrief()
        {
            InitializeComponent();
            // Listens from creation on; removal on Disposed keeps the broadcaster from holding a
            // disposed control.
            Factory.Broadcaster().AddListener(this);
            Disposed += (s, e) => Factory.Broadcaster().RemoveListener(this);
        }

        /// <summary>
        /// Empties the control for the profile; in approval mode only the check's functions show.
        /// </summary>
        public void Init(int profilnr)
        {
            this.profilnr = profilnr;
            ribbonPanelSerienbrief.Visible = !approval;
            ribbonPanelPruefung.Visible = approval;
            lblLocation.Text = AppParams.tempdir;
            treeviewDruckstapel.Nodes.Clear();
            grpDruckstapel.Visible = false;
            // Keeps the whole control disabled until open_sb has loaded a letter.
            setfunctions(false);
        }

        public void setfunctions(bool aktiv)
        {
            Enabled = aktiv;
        }

        /// <summary>
        /// A new letter of the type, signed by the profile's signers.
        /// </summary>
        public void create_new_sb(int dokumenttypnr)
        {
            var db = new DB(AppParams.connectionstring);
            db.add_parameter("@dokumenttypnr", dokumenttypnr.ToString());
            db.add_parameter("@profilnr", profilnr.ToString());
            db.add_parameter("@ma", AppParams.CurrentMitarbeiter.ToString());
            // Name and toapprove come from the type, the signers from the profile; the left join
            // with isnull gives 0 for each signer the profile lacks.
            db.Exec_SQL("insert into edex_sb_serienbrief (bezeichnung, dokumenttypnr, profilnr, ersteller, erstellt_am, mutiert_am, mutierer, unterschriftlinks, unterschriftrechts, toApprove) "
                + "select t.bezeichnung, t.dokumenttypnr, @profilnr, @ma, getdate(), getdate(), @ma, isnull(p.unterschriftlinks, 0), isnull(p.unterschriftrechts, 0), t.toapprove "
                + "from dokumenttyp t left join profil p on p.profilnr=@profilnr where t.dokumenttypnr=@dokumenttypnr");
            // The new letter's number is taken as the highest serienbriefnr this employee created.
            db.Get_Tabledata("select max(serienbriefnr) from edex_sb_serienbrief where ersteller=@ma");
            open_sb(Convert.ToInt32(db.dsdaten.Tables[0].Rows[0][0]));
        }

        public void open_sb(int serienbriefnr)
        {
            var db = new DB(AppParams.connectionstring);
            db.add_parameter("@nr", serienbriefnr.ToString());
            db.Get_Tabledata("select * from edex_sb_serienbrief where serienbriefnr=@nr");
            sbdaten = db.dsdaten.Tables[0].Rows[0];
            sb = new Model.serienbrief { serienbriefnr = serienbriefnr, dokumenttypnr = Convert.ToInt32(sbdaten["dokumenttypnr"]), status = Convert.ToInt32(sbdaten["status"]) };
            // A letter without saved data starts with an empty table built from Spalten; otherwise
            // the XML is read with its schema, bringing back column types and the UsedFelder
            // table.
            if (sbdaten["daten"] == DBNull.Value)
            {
                DataTable t = sb.dsempfaenger.Tables.Add("Empfaenger");
                foreach (string spalte in Spalten)
                {
                    t.Columns.Add(spalte, spalte == "Partnernr" || spalte == "Status" || spalte == "IntEintragnr" ? typeof(int) : typeof(string));
                }
            }
            else
            {
                sb.dsempfaenger.ReadXml(new StringReader(sbdaten["daten"].ToString()), XmlReadMode.ReadSchema);
            }
            // sb.filename is the name OnListen requires in the editor's messages; the next line
            // reads the first cell db.dsdaten holds after this call as the Base64 template.
            sb.filename = db.get_sb_vorlage(serienbriefnr, AppParams.tempdir);
            sb.VorlageBase64 = db.dsdaten.Tables[0].Rows[0][0].ToString();
            ribbonButtonVersandstrasse.Enabled = check_versandstrasse();
            update_grid();
            update_zahlen();
            setfunctions(true);
        }

        /// <summary>
        /// The recipients and the used fields, with the template when mitvorlage, and the status.
        /// </summary>
        private void update_serienbriefdaten(bool mitvorlage)
        {
            var xml = new StringWriter();
            // Written with its schema so open_sb's ReadSchema restores the tables and their column
            // types.
            sb.dsempfaenger.WriteXml(xml, XmlWriteMode.WriteSchema);
            var db = new DB(AppParams.connectionstring);
            db.add_parameter("@nr", sb.serienbriefnr.ToString());
            // The row is read for update, changed in memory and written back by Update_Data;
            // vorlage is overwritten only when mitvorlage, decoded from Base64.
            db.Get_Tabledata_for_Update("select serienbriefnr, daten, vorlage, status, mutiert_am, mutierer from edex_sb_serienbrief where serienbriefnr=@nr");
            DataRow r = db.daten.Tables[0].Rows[0];
            r["daten"] = xml.ToString();
            r["status"] = sb.status;
            r["mutiert_am"] = DateTime.Now;
            r["mutierer"] = AppParams.CurrentMitarbeiter;
            if (mitvorlage)
            {
                r["vorlage"] = Convert.FromBase64String(sb.VorlageBase64);
            }
            db.Update_Data();
        }

        private void update_grid()
        {
            sfDataGridEmpfaenger.DataSource = sb.dsempfaenger.Tables[0];
        }

        private void update_zahlen()
        {
            DataTable t = sb.dsempfaenger.Tables[0];
            // isnull also counts DBNull ids as missing. Example: 5 recipients, 3 with an id, 1
            // with Status 2 give "Empfänger: 5   Erstellt: 3   Versandt: 1".
            lblZahlen.Text = "Empfänger: " + t.Rows.Count + "   Erstellt: " + t.Select("isnull(DokumentID,'')<>''").Length + "   Versandt: " + t.Select("Status=2").Length;
        }

        private void init_progressbar(string text, int max)
        {
            lblZahlen.Text = text;
            progressBar1.Maximum = max;
            progressBar1.Value = 0;
            progressBar1.Visible = true;
            // Repaints now, since generation runs on the UI thread and blocks normal painting
            // until it ends.
            Refresh();
        }

        private void add_progress()
        {
            // Step is 1, so with Maximum set to the recipient count each letter advances the bar
            // by one.
            progressBar1.PerformStep();
        }

        private void finish_progress()
        {
            progressBar1.Visible = false;
            update_zahlen();
        }

        /// <summary>
        /// Generates the letters of all recipients to dispatch into the print stack and stores them.
        /// </summary>
        private void merge()
        {
            Generate(0, false);
            // Generate gives new document ids to the recipient rows in memory only; saving here
            // keeps them, so a later run reuses them.
            update_serienbriefdaten(false);
        }

        /// <summary>
        /// The letter of recipient empfaengernr (0: of all to dispatch) as PDF: the template filled
        /// with the type's fields for the recipient's partner and the TMSB_n placeholders with their
        /// fields' values. A preview is shown; otherwise each letter gets a document id, goes
        /// into the print stack (folder lblLocation) and into edex_sb_serienbrief_dokument.
        /// </summary>
        private void Generate(int empfaengernr, bool preview)
        {
            DataTable t = sb.dsempfaenger.Tables[0];
            // Example: empfaengernr 3 selects "IntEintragnr=3", 0 selects every row with Status 1.
            DataRow[] empfaenger = t.Select(empfaengernr > 0 ? "IntEintragnr=" + empfaengernr : "Status=1");
            var db = new DB(AppParams.connectionstring);
            db.add_parameter("@nr", sb.serienbriefnr.ToString());
            // Loaded for update so a regenerated letter can replace its earlier row.
            db.Get_Tabledata_for_Update("select * from edex_sb_serienbrief_dokument where serienbriefnr=@nr");
            var ids = new DB(AppParams.connectionstring);
            var generator = new DocGenerator_from_EDOKA(AppParams.connectionstring);
            var regeln = new DB(AppParams.connectionstring);
            regeln.add_parameter("@dokumenttypnr", sb.dokumenttypnr.ToString());
            regeln.add_parameter("@type", "0");
            regeln.Get_Tabledata("sp_edex_sb_get_standardvorlagenfelder", true, false);
            init_progressbar("Serienbriefe erstellen", empfaenger.Length);
            foreach (DataRow r in empfaenger)
            {
                // A preview id is built and never stored, e.g. letter 17, recipient 3 gives
                // "SB17_3", so previews take no real document id.
                string dokumentid = preview ? "SB" + sb.serienbriefnr + "_" + r["IntEintragnr"] : r["DokumentID"].ToString();
                if (dokumentid == "")
                {
                    // Written back into the row, so regenerating a recipient keeps its document
                    // id.
                    ids.Get_Tabledata("ondoc_new_dokumentid", true);
                    r["DokumentID"] = dokumentid = ids.dsdaten.Tables[0].Rows[0][0].ToString();
                }
                var docdata = new Model.clsDocData { DokumenttypNr = sb.dokumenttypnr.ToString(), PartnerNr = r["Partnernr"].ToString(), Bezeichnung = sbdaten["bezeichnung"].ToString(),
                    Unterschrift_Links = sbdaten["unterschriftlinks"].ToString(), Unterschrift_Rechts = sbdaten["unterschriftrechts"].ToString(), Result_as_PDF = "True" };
                // A placeholder of a standard field (its rule's number) gets the rule's value for
                // the recipient's partner, one of a document-specific field (0) the recipient's column.
                Dictionary<string, string> werte = generator.Feldwerte(dokumentid, docdata, docdata.PartnerNr, Convert.ToBoolean(sbdaten["approved"]));
                var platzhalter = new Dictionary<string, string>();
                // Without a UsedFelder table there are no placeholders. Column 1 of a field names
                // a recipient column, column 3 is its placeholder key.
                foreach (DataRow feld in sb.dsempfaenger.Tables.Contains("UsedFelder") ? sb.dsempfaenger.Tables["UsedFelder"].Select("beginntextmarke like 'TMSB%'") : new DataRow[0])
                {
                    string wert = "";
                    if (feld[0].ToString() != "0")
                    {
                        // TryGetValue sets wert to null when the name is missing, hence the ??
                        // below; with several matching rules the last one decides, and with none
                        // wert keeps its initial value.
                        foreach (DataRow regel in regeln.dsdaten.Tables[0].Select("vorlagenfeldregelnr=" + Convert.ToInt32(feld[0])))
                            werte.TryGetValue(regel["Feldname"].ToString(), out wert);
                    }
                    else if (t.Columns.Contains(feld[1].ToString()))
                    {
                        wert = r[feld[1].ToString()].ToString();
                    }
                    platzhalter[feld[3].ToString()] = wert ?? "";
                }
                // docdata is passed by ref and the returned dokument is Base64, decoded to the
                // letter's bytes.
                byte[] brief = Convert.FromBase64String(generator
                    .Generate_Doc_EDOKA(dokumentid, ref docdata, false, 0, Convert.ToBoolean(sbdaten["approved"]), sb.VorlageBase64, platzhalter).dokument);
                if (preview)
                {
                    // tempdir and lblLocation.Text are joined to file names directly, so they must
                    // end with a path separator.
                    string datei = IsPreview ? PreviewFilename : AppParams.tempdir + dokumentid + ".pdf";
                    File.WriteAllBytes(datei, brief);
                    ids.Save_To_DB(dokumentid, datei, "", 0);
                    if (IsPreview)
                    {
                        var f = new frmDocPreview();
                        f.Show();
                        f.docPreview1.Show_Doc(dokumentid);
                    }
                    else
                    {
                        // Only OnListen asks for previews, and only while bearbeitung is set, so
                        // the editor is there to receive it.
                        bearbeitung.Update_Preview(dokumentid);
                    }
                }
                else
                {
                    // Earlier rows of the same id are deleted so a regenerated letter keeps one
                    // row.
                    foreach (DataRow alt in db.daten.Tables[0].Select("dokumentid='" + dokumentid + "'"))
                    {
                        alt.Delete();
                    }
                    // Values follow the column order of the select * above; the first column is
                    // left null.
                    db.daten.Tables[0].Rows.Add(null, sb.serienbriefnr, dokumentid, r["Partnernr"], brief, DateTime.Now);
                    File.WriteAllBytes(lblLocation.Text + dokumentid + ".pdf", brief);
                    treeviewDruckstapel.Nodes.Add(new TreeNodeAdv { Text = r["Partnernr"] + " " + r["Kurzbezeichnung"], Tag = dokumentid });
                }
                add_progress();
            }
            // One Update_Data writes all inserts and deletes of the run; a preview changes nothing
            // here.
            db.Update_Data();
            finish_progress();
        }

        /// <summary>
        /// A partner chosen in the partner search becomes a recipient; the saved editor stores the
        /// used fields and the template; the editor's preview is the letter of its chosen recipient.
        /// The editor's messages name its template file, so only the mail merge that opened it acts.
        /// </summary>
        public void OnListen(string message, SenderInfo sender)
        {
            if (message == "SBPartnersuche" && partnersuche != null)
            {
                empfaenger_hinzufuegen(sender.Details);
            }
            else if (message == "BtnSBVorschauSave" && bearbeitung != null && sender.Details == sb.filename)
            {
                // Unloaded and cleared first, so the editor's later messages no longer match; then
                // the saved file becomes the template and is stored with it.
                bearbeitung.unload_document();
                bearbeitung = null;
                sb.VorlageBase64 = Convert.ToBase64String(File.ReadAllBytes(sb.filename));
                update_serienbriefdaten(true);
            }
            else if (message == "BtnSBVorschau" && bearbeitung != null && sender.Details == sb.filename)
            {
                sb.VorlageBase64 = Convert.ToBase64String(File.ReadAllBytes(sender.Details));
                foreach (DataRow r in sb.dsempfaenger.Tables[0].Select())
                {
                    // sender.Function names the chosen recipient by the first two columns joined
                    // by a space, Partnernr and Kurzbezeichnung in a table built from Spalten,
                    // e.g. "12345 ABC"; every matching row gets a preview.
                    if (r[0] + " " + r[1] == sender.Function)
                    {
                        Generate(Convert.ToInt32(r["IntEintragnr"]), true);
                    }
                }
            }
        }

        private void empfaenger_hinzufuegen(string partnernr)
        {
            DataTable t = sb.dsempfaenger.Tables[0];
            var db = new DB(AppParams.connectionstring);
            db.add_parameter("@partnernr", partnernr);
            db.add_parameter("@ma", AppParams.CurrentMitarbeiter.ToString());
            // Only the queried columns are copied; DokumentID and the others stay DBNull. An
            // unknown partner has no row, so Rows[0] throws before anything is added.
            db.Get_Tabledata("select nrpar00 as Partnernr, bkpar00 as Kurzbezeichnung, anrede as Anrede, name as Name, vorname as Vorname, strasse as Strasse, plz as PLZ, "
                + "ort as Ort, briefanrede as Briefanrede1, banklagernd*1 as BLKunde, 1 as Status, @ma as Ersteller from partner where nrpar00=@partnernr");
            DataRow r = t.NewRow();
            foreach (DataColumn c in db.dsdaten.Tables[0].Columns)
            {
                r[c.ColumnName] = db.dsdaten.Tables[0].Rows[0][c];
            }
            // The next number is the highest plus one, e.g. rows 1, 2 and 5 give 6; the first
            // recipient gets 1.
            r["IntEintragnr"] = t.Rows.Count == 0 ? 1 : (int)t.Compute("max(IntEintragnr)", "") + 1;
            t.Rows.Add(r);
            update_serienbriefdaten(false);
            update_zahlen();
        }

        /// <summary>
        /// The partner search as a dialog: a double click adds its partner while it stays open
        /// (OnListen), "Auswählen und schliessen" adds the chosen one.
        /// </summary>
        private void ribbonButtonEmpfaenger_Click(object sender, EventArgs e)
        {
            // Set before ShowDialog, since OnListen adds partners only while this is set, and
            // cleared after so later broadcasts are ignored.
            partnersuche = new Partnersuche(true);
            if (partnersuche.ShowDialog() == DialogResult.OK)
            {
                empfaenger_hinzufuegen(partnersuche.partnernr.ToString());
            }
            partnersuche = null;
        }

        private void ribbonButtonVorlage_Click(object sender, EventArgs e)
        {
            bearbeitung = new SerienbriefBearbeitung(sb);
            bearbeitung.Show();
        }

        private void ribbonButtonToApproval_Click(object sender, EventArgs e)
        {
            new frmToApproval { serienbriefnr = sb.serienbriefnr.ToString() }.ShowDialog();
        }

        private void ribbonButtonBewilligen_Click(object sender, EventArgs e)
        {
            entscheiden(true, "");
        }

        private void ribbonButtonAblehnen_Click(object sender, EventArgs e)
        {
            // A rejection needs a reason from the dialog; cancelling decides nothing. Approval
            // goes without one.
            var f = new Diverses.InputDialog("Serienbrief ablehnen", "Begründung", "");
            if (f.ShowDialog() == DialogResult.OK)
            {
                entscheiden(false, f.result);
            }
        }

        private void entscheiden(bool bewilligt, string grund)
        {
            // The return value is not used here, so no signing follows as it does for documents;
            // on rejection the subject is fixed.
            Approval.Entscheiden("serienbrief_bewilligung", "edex_sb_serienbrief", "serienbriefnr", sb.serienbriefnr.ToString(), approvaldata["id"].ToString(),
                bewilligt, bewilligt ? "" : "Serienbrief abgelehnt", grund);
            Factory.Broadcaster().Broadcast("Serienbrief", new SenderInfo("Removesbfromlist", ""));
        }

        /// <summary>
        /// Stops listening and closes the partner search and the template editor with its Word.
        /// </summary>
        public void dispose()
        {
            Factory.Broadcaster().RemoveListener(this);
            // Either may not be open, hence the null-conditional calls; the editor unloads its
            // document before closing.
            partnersuche?.Close();
            bearbeitung?.unload_document();
            bearbeitung?.Close();
        }
    }
}
