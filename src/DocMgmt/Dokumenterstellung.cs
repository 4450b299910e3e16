/*
 * Collects the settings for a new document (delivery, dates, responsible staff, signatures, team,
 * status and document-specific values), fills the choices from the database on load and hands them
 * to the generator. Opened with an existing document id, it shows that document's stored values
 * and records the follow-up the user picks. The constructors set partnernr, dokumenttypnr and
 * profilnr, which Load then uses for its queries and header. btnErstellen_Click either runs
 * Dokument_Erstellen or acts on the existing document. Either way it sets DocFunction and filename
 * and closes, and the caller reads those two fields afterwards.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OnDoc.Klassen;
namespace OnDoc.DocMgmt
{
    public partial class Dokumenterstellung : Syncfusion.WinForms.Controls.SfForm
    {
        /// <summary>
        /// Partner, type and profile all stay 0 here, so Load skips the partner, type and profile
        /// lookups and runs its other queries with 0.
        /// </summary>
        public Dokumenterstellung()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Public, so a caller may set the partner before the form loads. 0 means no partner
        /// header.
        /// </summary>
        public int partnernr = 0;
        /// <summary>
        /// Only the three-argument constructor sets profilnr. Otherwise it stays 0: no profile
        /// signatures are preselected, and Refresh_Team asks for the teams of profile 0.
        /// </summary>
        int profilnr = 0;
        int dokumenttypnr = 0;

        /// <summary>
        /// What the caller does next: 0 nothing, release the lock (also on cancel), 1 open,
        /// 3 and 5 nothing, 4 archive, 6 this form opened filename itself.
        /// </summary>
        public int DocFunction = 0;
        /// <summary>
        /// Set by the document-id constructor or by GenDocID in Dokument_Erstellen. The caller
        /// reads it after the form closes.
        /// </summary>
        public string dokumentid = "";
        public bool interop = false;
        public bool runmacros = false;
        /// <summary>
        /// Full path of the file written to AppParams.tempdir by btnErstellen_Click or
        /// Dokument_Erstellen. It stays empty when no file was written.
        /// </summary>
        public string filename = "";

        /// <summary>The row of the existing document the form was opened for, else null.</summary>
        DataRow dokument;

        /// <summary>
        /// Only stores the three numbers. All database work waits for Load.
        /// </summary>
        public Dokumenterstellung(int PartnerNr, int Dokumenttpynr, int Profilnr)
        {
            partnernr = PartnerNr;
            dokumenttypnr = Dokumenttpynr;
            profilnr = Profilnr;
            InitializeComponent();
        }

        /// <summary>
        /// Opens the form for an existing document: its values are shown and the radio buttons
        /// choose the follow-up instead of a generation.
        /// </summary>
        public Dokumenterstellung(string dokumentid)
        {
            this.dokumentid = dokumentid;
            Database.DB db = new Database.DB(AppParams.connectionstring);
            // Rows[0] throws if no row has this id. The query runs before InitializeComponent, so
            // a failure ends construction before any control exists.
            db.add_parameter("@dokumentid", dokumentid);
            db.Get_Tabledata("select * from dokument where dokumentid=@dokumentid");
            dokument = db.dsdaten.Tables[0].Rows[0];
            // Convert.ToInt32 throws if nrpar00 or dokumenttypnr is null in the row.
            partnernr = Convert.ToInt32(dokument["nrpar00"]);
            dokumenttypnr = Convert.ToInt32(dokument["dokumenttypnr"]);
            InitializeComponent();
            btnErstellen.Text = "Ausführen";
        }

        private void Dokumenterstellung_Load(object sender, EventArgs e)
        {
            //Load combobox data

            // Postzustellung
            Database.DB db = new Database.DB(AppParams.connectionstring);
            // Only active entries are listed, sorted by name. The stored value is nreintrag.
            db.Get_Tabledata("Select nreintrag, bezeichnung from Postzustellung where aktiv=1 order by bezeichnung", false,true,null);
            cbboxpostzustellung.DataSource = db.dsdaten.Tables[0];
            cbboxpostzustellung.ValueMember = "nreintrag";
            cbboxpostzustellung.DisplayMember = "bezeichnung";

            // Zustaendige

            db.clear_parameter();
            db.add_parameter("@partnernr", partnernr.ToString());
            // The adviser list depends on the partner. With partnernr 0 the procedure receives
            // "0".
            db.Get_Tabledata("sp_dokumentbearbeitung_kube",true,false,null);
            cbboxzustaendigkube.DataSource = db.dsdaten.Tables[0];
            cbboxzustaendigkube.DisplayMember = "name";
            cbboxzustaendigkube.ValueMember = "mitarbeiternr";
            db.clear_parameter();
            // Runs with no parameters after clear_parameter. Its table also feeds the three views
            // bound below.
            db.Get_Tabledata("SP_Dokumentbearbeitung_Mitarbeiter", true,false,null);
            cbboxzustaendigmitarbeiter.DataSource = db.dsdaten.Tables[0];
            cbboxzustaendigmitarbeiter.DisplayMember = "name";
            cbboxzustaendigmitarbeiter.ValueMember = "mitarbeiternr";
            // Refresh_Team reads this selection later, and if it leaves no selection, the ToString
            // there throws.
            cbboxzustaendigmitarbeiter.SelectedValue = OnDoc.Klassen.AppParams.CurrentMitarbeiter;


            // Unterschriften

            cbboxunterschriftlinks.DataSource = new DataView(db.dsdaten.Tables[0]);
            // The signature and responsible boxes bind to the employee table fetched just above,
            // each through its own view, so a choice in one box moves no other. They must stay
            // bound before the status query runs on the same DB object.
            cbboxunterschriftlinks.DisplayMember = "name";
            cbboxunterschriftlinks.ValueMember = "mitarbeiternr";
            cbboxunterschriftrechts.DataSource = new DataView(db.dsdaten.Tables[0]);
            cbboxunterschriftrechts.DisplayMember = "name";
            cbboxunterschriftrechts.ValueMember = "mitarbeiternr";
            cbboxverantwortlich.DataSource = new DataView(db.dsdaten.Tables[0]);
            cbboxverantwortlich.DisplayMember = "name";
            cbboxverantwortlich.ValueMember = "mitarbeiternr";
            cbboxverantwortlich.SelectedValue = OnDoc.Klassen.AppParams.CurrentMitarbeiter;
            db.clear_parameter();
            db.add_parameter("dokumenttypnr", dokumenttypnr.ToString());
            db.add_parameter("@dokumentid", "");
            db.add_parameter("@fnkt", "1");
            db.add_parameter("@mitarbeiternr", OnDoc.Klassen.AppParams.CurrentMitarbeiter.ToString());
            db.add_parameter("@bck", "0");
            // Asks for the status choices of function 1 with an empty document id, for the current
            // employee.
            db.Get_Tabledata("SP_Dokumentbearbeitung_StatusSelektion",true,false,null);
            cbboxstatus.DataSource = db.dsdaten.Tables[0];
            cbboxstatus.DisplayMember = "Bezeichnung";
            cbboxstatus.ValueMember = "dokumentstatusnr";
            // Picks the second status the procedure returns, not the first. An existing document's
            // status overrides this further down.
            cbboxstatus.SelectedIndex = 1;


            //fill header
            if (partnernr != 0)
            {
                // Header shows number and short name. For example, partner 4711 with bkpar00
                // "MUSTER" gives "4711 MUSTER". Rows[0] throws if the partner is missing.
                db.Get_Tabledata("Select * from partner where nrpar00=" + partnernr.ToString(),false,true,null);
                lblPartner.Text = db.dsdaten.Tables[0].Rows[0]["nrpar00"].ToString() + " " + db.dsdaten.Tables[0].Rows[0]["bkpar00"].ToString();
            }
            if (dokumenttypnr != 0)
            {
                db.Get_Tabledata("Select * from dokumenttyp where dokumenttypnr=" + dokumenttypnr.ToString(),false,true,null);
                // The description defaults to the document type's name. For an existing document
                // it is replaced near the end of Load.
                txtbezeichnung.Text = db.dsdaten.Tables[0].Rows[0]["Bezeichnung"].ToString();
            }
            if(profilnr!=0)
            {
                // The profile's signature columns preselect the two signature boxes.
                db.Get_Tabledata("Select * from profil where profilnr=" + profilnr.ToString(),false,true,null);
                int unterschriftLinks = 0;
                int unterschriftRechts = 0;
                try
                {
                    // An empty or null column makes Convert.ToInt32 throw. The catch then leaves
                    // the box unchanged. Each side has its own try, so a missing left signature
                    // does not stop the right one.
                    unterschriftLinks = Convert.ToInt32(db.dsdaten.Tables[0].Rows[0]["unterschriftlinks"].ToString());
                    cbboxunterschriftlinks.SelectedValue = unterschriftLinks;
                }
                catch { unterschriftLinks = 0; }
                try
                {
                    unterschriftRechts = Convert.ToInt32(db.dsdaten.Tables[0].Rows[0]["unterschriftrechts"].ToString());
                    cbboxunterschriftrechts.SelectedValue = unterschriftRechts;
                }
                catch { unterschriftRechts = 0; }
            }

            // fill datagrid

            gridDokwertlist.DataSource = db.Get_DokumentWertList("", dokumenttypnr);
            // Only the first three columns stay visible. Columns 5 and 6 stay in each row because
            // QueryImageCellStyle reads them.
            for (int i = 3; i < gridDokwertlist.Columns.Count; i++)
            {
                gridDokwertlist.Columns[i].Visible = false;
            }
            // Name and second column are read-only. Only the third column can be edited.
            gridDokwertlist.Columns[0].AllowEditing = false;
            gridDokwertlist.Columns[1].AllowEditing = false;
            // Widths are fractions of the grid width. At the designer width of 525 this gives
            // 183.75, 78.75 and 183.75, leaving about 79 pixels for the image column added below.
            gridDokwertlist.Columns[0].Width = gridDokwertlist.Width * 0.35;
            gridDokwertlist.Columns[1].Width = gridDokwertlist.Width * 0.15;
            gridDokwertlist.Columns[2].Width = gridDokwertlist.Width * 0.35;

            // Appended after the hidden columns. Its images come from the QueryImageCellStyle
            // handler attached below, not from bound data.
            gridDokwertlist.Columns.Add(new Syncfusion.WinForms.DataGrid.GridImageColumn()
            {
                MappingName = "S",
                ImageLayout = ImageLayout.Center,
            });
            gridDokwertlist.Columns["S"].Width = 25;

            //set icons per row

            gridDokwertlist.QueryImageCellStyle += gridDokwertlist_QueryImageCellStyle;

            // Only drops the local reference. Refresh_Team opens its own DB object.
            db = null;

            // Teams depend on the profile and the employee selected in cbboxzustaendigmitarbeiter
            // above, so this must run after that. Setting index 0 throws if the procedure returns no team.
            Refresh_Team();
            cbboxteam.SelectedIndex = 0;
            // Runs last, so the stored values of an existing document replace every default set
            // above, including profile signatures, status index and team.
            if (dokument != null)
            {
                txtbezeichnung.Text = dokument["bezeichnung"].ToString();
                // A null or DBNull date fails the cast to DateTime?, so the control shows today
                // instead.
                DateDokumentDatum.Value = dokument["dokumentdatum"] as DateTime? ?? DateTime.Today;
                cbboxpostzustellung.SelectedValue = dokument["postzustellung"];
                cbboxstatus.SelectedValue = dokument["status"];
                cbboxverantwortlich.SelectedValue = dokument["verantwortlich"];
                cbboxzustaendigmitarbeiter.SelectedValue = dokument["zustaendig"];
                cbboxunterschriftlinks.SelectedValue = dokument["unterschriftlinks"];
                cbboxunterschriftrechts.SelectedValue = dokument["unterschriftrechts"];
                cbboxteam.SelectedValue = dokument["teamnr"];
                // Convert.ToBoolean throws InvalidCastException when faksimile is DBNull.
                cbdigitaleunterschriften.Checked = Convert.ToBoolean(dokument["faksimile"]);
            }
        }

        /// <summary>
        /// Picks a per-row icon for column "S" from the hidden columns 5 (data type) and 6
        /// (lookup). Each check has its own try, so a short string only drops that check.
        /// </summary>
        private void gridDokwertlist_QueryImageCellStyle(object sender, Syncfusion.WinForms.DataGrid.Events.QueryImageCellStyleEventArgs e)
        {
            System.Data.DataRowView datarow = (System.Data.DataRowView)e.Record;
            string datentyp = datarow.Row.ItemArray[5].ToString();
            string lookup = datarow.Row.ItemArray[6].ToString();
            try
            {
                // A data type starting with DATUM in any case gets the calendar and stops here. A
                // type shorter than five characters throws in Substring and falls through to the
                // lookup checks.
                if (datentyp.ToUpper().Substring(0, 5) == "DATUM")
                {
                    e.Image = System.Drawing.Image.FromFile(Application.StartupPath + "\\images\\calendar.png");
                    return;
                }
            }
            catch { }
            try
            {
                // Any non-blank lookup gets the search icon first.
                if (lookup.Trim() != "")
                {
                    e.Image = System.Drawing.Image.FromFile(Application.StartupPath + "\\images\\Search.png");
                }
                // A lookup starting with &PA replaces the search icon with the partner icon. For
                // example, "&PARTNER" shows the partner icon. "X" keeps the search icon because
                // Substring throws, and an empty lookup shows no image.
                if (lookup.Substring(0, 3).ToUpper() == "&PA")
                {
                    e.Image = System.Drawing.Image.FromFile(Application.StartupPath + "\\images\\Partner.png");
                }

            }
            catch { }
        }

        /// <summary>
        /// Rebinds the team list for the current profile and the employee chosen in
        /// cbboxzustaendigmitarbeiter. Nothing calls it again when that choice changes.
        /// </summary>
        private void Refresh_Team()
        {
            Database.DB db = new Database.DB(AppParams.connectionstring);
            db.clear_parameter();
            db.add_parameter("@profilnr", profilnr.ToString());
            // Throws NullReferenceException when no employee is selected.
            db.add_parameter("@mitarbeiternr", cbboxzustaendigmitarbeiter.SelectedValue.ToString());
            db.Get_Tabledata("sp_dokumentbearbeitung_team",true,false,null);
            cbboxteam.DataSource = null;
            cbboxteam.DataSource = db.dsdaten.Tables[0];
            cbboxteam.ValueMember = "teamnr";
            cbboxteam.DisplayMember = "bezeichnung";
        }

        /// <summary>
        /// For an existing document this carries out the chosen follow-up: "als PDF speichern"
        /// stores the document as PDF here, the others are left to the caller.
        /// </summary>
        private void btnErstellen_Click(object sender, EventArgs e)
        {
            // Without a stored document row, the form generates a new document and opens it when
            // direct editing is chosen.
            if (dokument == null)
            {
                Dokument_Erstellen(true);
                return;
            }
            if (rbasPDF.Checked)
            {
                // Plain concatenation, so tempdir must end with a separator. For example,
                // "C:\temp\" and id "ABC" give "C:\temp\ABC.pdf".
                filename = AppParams.tempdir + dokumentid + ".pdf";
                File.WriteAllBytes(filename, Convert.FromBase64String(new DOCGEN.DocGet(AppParams.connectionstring).GetDocAsPDF(dokumentid).dokument));
                new Database.DB(AppParams.connectionstring).Save_To_DB(dokumentid, filename, "", AppParams.CurrentMitarbeiter);
            }
            // Direct edit maps to 1 and PDF archive maps to 4. Every other choice, including "als
            // PDF speichern" and "später bearbeiten", maps to 0.
            DocFunction = rbDokumentbearbeiten.Checked ? 1 : rbasPDFarchivieren.Checked ? 4 : 0;
            Close();
        }

        /// <summary>
        /// This collects the form values and generates the document, then saves or opens it
        /// according to the chosen usage. Any combo box without a selection throws on
        /// SelectedValue.ToString(). Without showdocument nothing is opened.
        /// </summary>
        public void Dokument_Erstellen(bool showdocument)
        {
            Model.clsDocData docdata = new Model.clsDocData();

            docdata.PartnerNr = partnernr.ToString();
            docdata.UseEDOKA_Values = "True";
            docdata.DokumenttypNr = dokumenttypnr.ToString();
            // Each of these throws NullReferenceException when its box has no selection, before
            // anything is generated.
            docdata.Unterschrift_Links = cbboxunterschriftlinks.SelectedValue.ToString();
            docdata.Unterschrift_Rechts = cbboxunterschriftrechts.SelectedValue.ToString();
            docdata.Verantwortlich= cbboxverantwortlich.SelectedValue.ToString();
            docdata.Team = cbboxteam.SelectedValue.ToString();

            // The adviser box is used only when its radio button is checked. Otherwise the
            // employee box is used, also when neither radio is checked, which is how the designer
            // leaves them.
            if(rbzustaendigkube.Checked)
            {
                docdata.Zustaendig = cbboxzustaendigkube.SelectedValue.ToString();
            }
            else
            {
                docdata.Zustaendig = cbboxzustaendigmitarbeiter.SelectedValue.ToString();
            }
            docdata.Status = cbboxstatus.SelectedValue.ToString();
            docdata.Ersteller = Klassen.AppParams.CurrentMitarbeiter.ToString();
            // Passes the date as the control's display text, not as a DateTime value.
            docdata.DokumentDatum = DateDokumentDatum.DateTimeText.ToString();
            docdata.Bezeichnung = txtbezeichnung.Text;
            docdata.UseEDOKA_Values = "True";

            // Both PDF choices ask the generator for PDF. Otherwise the field is empty, not
            // "False" as for As_Faksimile.
            if (rbasPDFarchivieren.Checked || rbasPDF.Checked)
            {
                docdata.Result_as_PDF = "True";
            }
            else
            {
                docdata.Result_as_PDF = "";
            }
            if (cbdigitaleunterschriften.Checked == true)
            {
                docdata.As_Faksimile = "True";
            }
            else
            {
                docdata.As_Faksimile = "False";
            }
         
            DOCGEN.DocGen gen = new DOCGEN.DocGen(Klassen.AppParams.connectionstring);
            // An empty id means nothing was generated. The block below is skipped, the form stays
            // open and DocFunction keeps its value.
            dokumentid = gen.GenDocID(docdata);

            docdata.Dokumentid = dokumentid;
            if (dokumentid != "")
            {
                // The barcode value is looked up only when barcode_type is "1" at this point. The
                // content is taken from column 1 of the first returned row.
                if(docdata.barcode_type=="1")
                {
                    Database.DB db = new Database.DB(AppParams.connectionstring);
                    db.clear_parameter();
                    db.add_parameter("@dokumentid", dokumentid);
                    db.add_parameter("@DokumentidBR", "");
                    db.Get_Tabledata("sp_get_barcodetype_and_value", true, false, null);
                    docdata.barcode_content = db.dsdaten.Tables[0].Rows[0][1].ToString();
                    db = null;
                }
                DOCGEN.Generator.DocGenerator_from_EDOKA gen_doc = new DOCGEN.Generator.DocGenerator_from_EDOKA(AppParams.connectionstring,
                    AppParams.tempdir, AppParams.RESTURI, OnDoc.Klassen.AppParams.apikey,
                    OnDoc.Klassen.AppParams.Office_Fill_DocIO);

                Model.clsdok result = new Model.clsdok("", "", "");
                // docdata is passed by ref, so the generator may change it. result.dokument holds
                // the file as Base64, and result.extension holds its type.
                result = gen_doc.Generate_Doc_EDOKA(dokumentid, ref docdata, false, 0,false);

                // The four usage radios share groupBox9, so only one of the following branches
                // runs.
                if (rbDokumentbearbeiten.Checked)
                {
                    // open as word direct user can print from this
                    string newfname = AppParams.tempdir+dokumentid + "."+ result.extension;
                    File.WriteAllBytes(newfname,Convert.FromBase64String(result.dokument));
                    Database.DB db = new Database.DB(AppParams.connectionstring);
                    db.Save_To_DB(docdata.Dokumentid,newfname,"",0);
                    db = null;
                    filename = newfname;
                    // 3 means the file was written and stored without being shown. The value
                    // becomes 6 once Word has been started.
                    DocFunction = 3;
                    if (showdocument)
                    {
                        // The path is quoted so folders containing spaces reach Word as one
                        // argument. The caller registers the file with the process watch.
                        System.Diagnostics.Process.Start("winword.exe", "\"" + newfname + "\"");
                        DocFunction = 6;
                    }
                }
                if (rbasPDFarchivieren.Checked || rbasPDF.Checked)
                {
                    // Result_as_PDF was set for these options, so the file gets a pdf extension
                    // whatever the generator reported.
                    result.extension = "pdf";
                    string newfname = AppParams.tempdir  + dokumentid + "." + result.extension;
                    File.WriteAllBytes(newfname, Convert.FromBase64String(result.dokument));
                    Database.DB db = new Database.DB(AppParams.connectionstring);
                    db.Save_To_DB(docdata.Dokumentid, newfname, "", 0);
                    filename = newfname;
                    // Storing as PDF gives 3, archiving gives 4.
                    DocFunction = rbasPDF.Checked ? 3 : 4;
                }
                if (rbEditlater.Checked)
                {
                    string newfname = AppParams.tempdir + dokumentid + "."+result.extension;
                    File.WriteAllBytes(newfname, Convert.FromBase64String(result.dokument));
                    Database.DB db = new Database.DB(AppParams.connectionstring);
                    db.Save_To_DB(docdata.Dokumentid, newfname, "", 0);
                    db = null;
                    filename = newfname;
                    // 5 marks a document kept for later editing. Its file keeps the generator's
                    // own extension.
                    DocFunction = 5;
                }

                // Reached only when an id was generated. The caller then reads filename and
                // DocFunction.
                Close();
            }
           
        }

        private void gridDokwertlist_Click(object sender, EventArgs e)
        {
            
        }

        private void gridDokwertlist_CellDoubleClick(object sender, Syncfusion.WinForms.DataGrid.Events.CellClickEventArgs e)
        {
            // The current grid row is turned into a record index. -1 marks a header or other
            // non-data row, and nothing is written then.
            int record_nr=   Syncfusion.WinForms.DataGrid.DataGridIndexResolver.ResolveToRecordIndex(gridDokwertlist.TableControl, gridDokwertlist.CurrentCell.RowIndex);
            if (record_nr != -1)
            {
                // Writes a fixed text into the third column of the resolved record.
                Set_CellValue(record_nr, "Gaga");
            }
        }
        private void Set_CellValue(int row, string wert)
        {
            // Turns the record index back into a row index, assuming one header row. For example,
            // record 4 becomes row 5, which resolves to record 4 again.
            int record_index = row+1;

            //desired column index and convert to its MappingName.
            var columnIndex = Syncfusion.WinForms.DataGrid.DataGridIndexResolver.ResolveToGridVisibleColumnIndex(this.gridDokwertlist.TableControl,2);
          
            // Fixes the column to index 2, the editable third column, whatever the resolver
            // returned.
            columnIndex = 2;
            if (columnIndex < 0)
                return;

            var mappingName = this.gridDokwertlist.Columns[columnIndex].MappingName;
            var recordIndex = Syncfusion.WinForms.DataGrid.DataGridIndexResolver.ResolveToRecordIndex(gridDokwertlist.TableControl, record_index);
         
            if (recordIndex < 0)
                return;
            object record;
            //When grouping applied (still include blank cell)
            if (this.gridDokwertlist.View.TopLevelGroup != null)
            {
                //end user cannot edit group summary rows (return directly)
                Syncfusion.Data.NodeEntry nodeEntry = this.gridDokwertlist.View.TopLevelGroup.DisplayElements[recordIndex];
                // Caption and summary entries of a grouped view carry no record, so nothing is
                // written for them.
                if (!nodeEntry.IsRecords)
                    return;
                //get the record based on the current record. 
                record = (nodeEntry as Syncfusion.Data.RecordEntry).Data;
            }
            else
                // When grouping removed (all columns are visible)
                record = this.gridDokwertlist.View.Records.GetItemAt(recordIndex);
            //with the current record and mappingname update the value in the underlying collection
            this.gridDokwertlist.View.GetPropertyAccessProvider().SetValue(record, mappingName, "Modified Value");
        }
        private void gridDokwertlist_CellClick(object sender, Syncfusion.WinForms.DataGrid.Events.CellClickEventArgs e)
        {
            var columnIndex = Syncfusion.WinForms.DataGrid.DataGridIndexResolver.ResolveToGridVisibleColumnIndex(this.gridDokwertlist.TableControl, 2);
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            // Abort tells the caller nothing was done. DocFunction stays at its last value, which
            // is 0 unless Dokument_Erstellen already set it.
            DialogResult = System.Windows.Forms.DialogResult.Abort;
            Close();
        }
    }

}
