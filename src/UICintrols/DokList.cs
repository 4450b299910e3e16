/*
 * A WinForms user control that shows a document list in a Syncfusion data grid, with ribbon and
 * context-menu actions and an embedded or separate preview. load_Profile fills the profile combo
 * for the current employee and then calls refresh_ansichten, which loads the saved grid views and
 * applies one of them. refresh_edk_partner sets the partner filter, looks up a linked person when
 * needed, and calls refresh_dokumente. refresh_dokumente queries the documents by partner or
 * person, profile, document type and employee, then formats and binds the grid. A cell click
 * stores the selected document and partner and calls update_ansicht, which enables or disables
 * actions from the row's flags and updates the preview. Most methods share partnernr, personnr,
 * profilnr, datafilter, currentview and selected_dokumentid, and a profile must be selected before
 * an unfiltered refresh_dokumente.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using OnDoc.UIControls;
using OnDoc.Klassen;
using System.Globalization;
using System.Data.OleDb;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Diagnostics;
using System.Threading;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf.Interactive;
using Syncfusion.Pdf.Parsing;
using System.Runtime.CompilerServices;
using System.Management;

namespace OnDoc.UICintrols
{
    public partial class DokList : UserControl, BroadcastListener.Interfaces.IMessageListener1
    {
        Versandstrasse.Versandstrasse vs;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Context menu for data rows. sfDataGrid1_CellClick assigns it to the grid after a click
        /// on a row that carries a document.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip ctxMenuDokList;
        private System.Windows.Forms.ToolStripMenuItem dokumentAnzeigenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dokumentBearbeitenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem barcodeDemoToolStripMenuItem;
        private System.Windows.Forms.ToolStripComboBox tsrbvorschau;
        private System.Windows.Forms.ToolStripMenuItem vertragPDFDEMOToolStripMenuItem;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblTitel;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton tsbtnpreviewno;
        private System.Windows.Forms.ToolStripButton tsbtnpreviewbottom;
        private System.Windows.Forms.ToolStripButton tsbtnpreviewright;
        private System.Windows.Forms.RibbonPanel ribbonPanel2;
        private System.Windows.Forms.Ribbon ribbon2;
        private System.Windows.Forms.RibbonTab RibbonTabUserFunctions;
        private System.Windows.Forms.RibbonPanel ribbonPanelVorschau;
        private System.Windows.Forms.RibbonButton RibbonBtnVorschauNo;
        private System.Windows.Forms.RibbonButton RibbonBtnVorschauUnten;
        private System.Windows.Forms.RibbonButton RibbonButtonVorschauRechts;
        private System.Windows.Forms.RibbonPanel RibbonPanelBearbeiten;
        private System.Windows.Forms.RibbonButton RibbonButtonEditEditDoc;
        private System.Windows.Forms.RibbonButton RibbonButtonEditDelete;
        private System.Windows.Forms.RibbonPanel RibbonPanelArchiv;
        private System.Windows.Forms.RibbonButton RibbonButtonArchivToOnBase;
        private System.Windows.Forms.RibbonPanel RibbonPanelExit;
        private System.Windows.Forms.RibbonButton RibbonButtonExit;
        private System.Windows.Forms.RibbonPanel RibbonPanelProfil;
        private System.Windows.Forms.RibbonItemGroup ribbonItemGroup1;
        private System.Windows.Forms.RibbonLabel ribbonLabel1;
        private System.Windows.Forms.RibbonComboBox RibbonCBProfil;
        private System.Windows.Forms.RibbonButton ribbonButton1;
        private System.Windows.Forms.RibbonPanel RibbonPanelCreate;
        private System.Windows.Forms.RibbonButton RibbonButtonCreateNewPaket;
        private System.Windows.Forms.RibbonButton RibbonButtonCreateNewSerienbrief;
        private System.Windows.Forms.RibbonTab RibbonTabAdmin;
        private System.Windows.Forms.RibbonPanel RibbonPanelDoklist;
        private System.Windows.Forms.RibbonButton RibbonButtonRefresh;
        private System.Windows.Forms.RibbonButton RibbonButtonZuweisen;
        private Syncfusion.Pdf.PdfConfig pdfConfig1;
        private System.Windows.Forms.ToolStripMenuItem dokumentLöschenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem archivierenToolStripMenuItem;
        private System.Windows.Forms.RibbonButton RibbonBtnVorschauSepparat;
        private System.Windows.Forms.RibbonButton RibbonButtonNewDoc;
        private System.Windows.Forms.RibbonButton RibbonButtonEditPaket;
        private System.Windows.Forms.RibbonButton RibbonButtonEditSerienbrief;
        private System.Windows.Forms.RibbonButton RibbonButtonCreateNewDoc;
        private System.Windows.Forms.ToolStripMenuItem zellenwertInZwischenablageKopierenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem druckenToolStripMenuItem;
        private System.Windows.Forms.RibbonPanel ribbonVorlagen;
        private System.Windows.Forms.RibbonButton RibbonButtonDokumenttyp;
        private System.Windows.Forms.RibbonButton RibbonButtonVorlagen;
        private System.Windows.Forms.RibbonPanel RibbonPanelDemo;
        private System.Windows.Forms.RibbonButton RibbonButtonTest1;
        private System.Windows.Forms.RibbonPanel RibbonPanelSuche;
        private System.Windows.Forms.RibbonItemGroup ribbonGroupMitarbeiter;
        private System.Windows.Forms.RibbonPanel ribbonBerechtigung;
        private System.Windows.Forms.RibbonButton RibbonButtonBerechtigungsgruppe;
        private System.Windows.Forms.RibbonButton ribbonButton2;
        private System.Windows.Forms.ToolStripMenuItem pDFGenerierenToolStripMenuItem;
        private System.Windows.Forms.RibbonPanel ribbonPannelDiverseVorlagen;
        private System.Windows.Forms.RibbonButton ribbonButtonNativ;
        private System.Windows.Forms.ToolStripMenuItem dokumentAnVersandstrasseToolStripMenuItem;
        private System.Windows.Forms.RibbonButton ribbonButtonVersandstrasse;
        private System.Windows.Forms.RibbonButton RibbonButtonFavoriten;
        private System.Windows.Forms.RibbonPanel RibbonPannelAproval;
        private System.Windows.Forms.RibbonButton ribbonButtonToApproval;
        /// <summary>
        /// refresh_dokumente enables it after each unfiltered reload of the grid.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.RibbonButton ribbonButtonRefresh_Bewilligungen;
        private System.Windows.Forms.RibbonPanel RibbonPanelDiverses;
        private System.Windows.Forms.RibbonButton ribbonButtonBCK;
        private System.Windows.Forms.ToolStripMenuItem wordInterOPEditToolStripMenuItem;
        private System.Windows.Forms.RibbonButton ribbonButtonGetMA;
        private System.Windows.Forms.RibbonButton ribbonDokumntID;
        private System.Windows.Forms.RibbonButton ribbonButton3;
        private System.Windows.Forms.RibbonItemGroup RibbonGroupFilter;
        private System.Windows.Forms.RibbonLabel RibbonFilterLabel;
        private System.Windows.Forms.RibbonButton RibbonFilterDelete;
        private System.Windows.Forms.RibbonButton RibbonPartnerSaldiert;
        private System.Windows.Forms.RibbonPanel ribbonAnmelden;
        private System.Windows.Forms.RibbonButton ribbonbuttonlogin;
        private System.Windows.Forms.RibbonButton ribbonButton5;
        private System.Windows.Forms.RibbonPanel RibbonPannelAnsicht;
        private System.Windows.Forms.RibbonItemGroup ribbonItemGroup2;
        private System.Windows.Forms.RibbonLabel ribboncomboboxansicht;
        private System.Windows.Forms.RibbonComboBox ribbonCBAnsicht;
        private System.Windows.Forms.RibbonItemGroup ribbonItemGroup3;
        private System.Windows.Forms.RibbonButton RibbonButtonViewStandard;
        private System.Windows.Forms.RibbonButton RibbonButtonViewSave;
        private System.Windows.Forms.RibbonButton RibbonButtonViewDelete;
        private System.Windows.Forms.RibbonButton ribbonSaveGridView;
        private System.Windows.Forms.RibbonTab ribbonTabDokpaket_Serienbrief;
        private System.Windows.Forms.RibbonTab ribbonTabAnsicht;
        private System.Windows.Forms.RibbonTab ribbonTabProfil;
        private System.Windows.Forms.RibbonTab RibbonTabNativVorlagen;
        private System.Windows.Forms.RibbonPanel ribbonPanelNativVorlagen;
        private System.Windows.Forms.RibbonButton ribbonButtonNativVorlagen;
        private System.Windows.Forms.ToolStripMenuItem attributeAnzeigenVersteckenToolStripMenuItem;
        private System.Windows.Forms.RibbonPanel ribbonPanelAttribute;
        private System.Windows.Forms.RibbonButton RibbonButtonAttributeEinAusblenden;
        private System.Windows.Forms.RibbonButton ribbonButtonVorlagenfeldregel;
        private System.Windows.Forms.RibbonButton ribbonButtonSysadmins;
        private System.Windows.Forms.RibbonPanel ribbonpanelanalyse;
        private System.Windows.Forms.RibbonButton ribbonbuttonedklog;
        private System.Windows.Forms.RibbonButton ribbonbuttonedkverarbeitung;
        private Syncfusion.Pdf.PdfConfig pdfConfig2;
        /// <summary>
        /// Attribute value panel. update_ansicht refreshes it for the selected document only while
        /// its width is above zero, so a collapsed panel does not reload.
        /// </summary>
        private OnDoc.UIControls.Dokwerte dokwerte1;
        private System.Windows.Forms.RibbonPanel ribbonPanel1;
        private System.Windows.Forms.RibbonButton ribbonButton6;
        private System.Windows.Forms.RibbonPanel ribbonPanelZuweisung;
        private System.Windows.Forms.ToolStripMenuItem historyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dokumentKopierenToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.RibbonItemGroup ribbonItemGroupApproveCounter;
        private System.Windows.Forms.RibbonButton ribbonButtonApproval;
        private System.Windows.Forms.RibbonLabel ribbonLabelToApprove;
        /// <summary>
        /// Main document grid. Its rows are DataRowViews of the table returned by Get_Dokumente,
        /// and the handlers read the columns "dokumentid", "Partner-Nr" and the approval flags from
        /// them.
        /// </summary>
        private Syncfusion.WinForms.DataGrid.SfDataGrid sfDataGrid1;
        /// <summary>
        /// Embedded preview. update_ansicht fills it only when no separate preview window is open
        /// and a preview position other than "Keine Vorschau" is set.
        /// </summary>
        private OnDoc.UIControls.DocPreview docPreview1;
        private System.Windows.Forms.RibbonPanel ribbonPanel3;
        private System.Windows.Forms.RibbonButton ribbonButton4;
        private System.Windows.Forms.ToolStripMenuItem dokumentFürPartnerErstellenToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem zurUnterschriftenPrüfungToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem gruppenÖffnenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gruppenSchliessenToolStripMenuItem;
        /// <summary>
        /// Context menu for rows without document data. sfDataGrid1_CellClick assigns it to the
        /// grid when reading a document from the clicked row fails.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip ctxMenuGroups;
        private System.Windows.Forms.ToolStripMenuItem gruppenÖffnenToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem gruppenSchliessenToolStripMenuItem1;
        private System.Windows.Forms.RibbonButton ribbonbuttonnewparterdoc;
        private System.Windows.Forms.ToolStripMenuItem dokumentUnterzeichnenToolStripMenuItem;
        private System.Windows.Forms.RibbonButton ribbibButtonShowDoc;
        private System.Windows.Forms.RibbonPanel ribbonPanelNeu;
        private System.Windows.Forms.RibbonPanel ribbonPanel4;
        private System.Windows.Forms.RibbonButton ribbonButtonDokinBearbeitung;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.RibbonButton ribbonbtnqdf;
        private System.Windows.Forms.RibbonItemGroup ribbonGroupPerson;
        private System.Windows.Forms.RibbonLabel ribbonLabelPerson;
        private System.Windows.Forms.RibbonButton ribbonPersonSaldiert;
        private System.Windows.Forms.RibbonButton ribbonFilterDeletePerson;
        private System.Windows.Forms.RibbonButton ribbonButtonNewPersonDok;
        private System.Windows.Forms.RibbonButton ribbonbuttonPartnerlist;
        private System.Windows.Forms.RibbonButton ribbonbuttonPersonlist;
        private System.Windows.Forms.RibbonButton ribbonbuttonbpsymbol;
        private System.Windows.Forms.RibbonButton ribbonbuttonpersonsymbol;
        private System.Windows.Forms.RibbonButton ribbonbuttonpersonpersonsymbol;
        private System.Windows.Forms.RibbonButton ribbonbuttonpostausgang;
        private System.Windows.Forms.ToolStripMenuItem zumVersandpaketHinzufügenToolStripMenuItem;
        private System.Windows.Forms.RibbonPanel RibbonPrinter;
        private System.Windows.Forms.RibbonButton ribbonbuttonPrinterSettings;
        private System.Windows.Forms.ToolStripMenuItem dokumentLinkPerMailVersendenToolStripMenuItem;
        private System.Windows.Forms.RibbonButton rbbtnvsreserveddoks;
        private System.Windows.Forms.ToolStripMenuItem dokumenteZuAndermKundeUmteilenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dokumentMetaDatenBearbeitenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem unterschriftTestsToolStripMenuItem;

        /// <summary>
        /// Document type passed to Get_Dokumente on every reload.
        /// </summary>
        public int docartnr { get; set; }
        /// <summary>
        /// Overwritten from the Tag of the selected profile combo entry at the start of every
        /// reload.
        /// </summary>
        public int profilnr { get; set; }

        public int mitarbeiternr { get; set; }
        /// <summary>
        /// Set by a cell click and by the show-document handler. It is reset to "" when a click
        /// lands on a row without document data.
        /// </summary>
        public string selected_dokumentid { get; set; }

        public string selected_partnernr { get; set; }
        /// <summary>
        /// Partner key for Get_Dokumente. It stays 0 until refresh_edk_partner stores a partner.
        /// </summary>
        public int partnernr { get; set; } = 0;

        /// <summary>
        /// Reset to 0 by refresh_edk_partner. refresh_person sets it only when the person lookup
        /// returns a row, and refresh_dokumente uses it as the query key only when called with
        /// person = true.
        /// </summary>
        public int personnr { get; set; } = 0;

        public string personbezeichnung { get; set; } = "";

        /// <summary>
        /// Employee number passed to Get_Dokumente.
        /// </summary>
        public int forMaNr { get; set; } = 0;

        public string selected_cellvalue { get; set; }

        /// <summary>
        /// Row of Ansichten whose layout refresh_view applies after a reload. refresh_ansichten
        /// sets it to the standard row, and update_currentview runs before each reload.
        /// </summary>
        private DataRow currentview { get; set; }
        /// <summary>
        /// The Ansichten row with id -102. refresh_dokumente applies it instead of currentview only
        /// for the layout "view_dokumentpaket" in the filtered path.
        /// </summary>
        private DataRow paketview { get; set; }
        /// <summary>
        /// A copy of the saved-view result, so its rows stay usable after the database object is
        /// dropped.
        /// </summary>
        private DataTable Ansichten { get; set; }

        /// <summary>
        /// Preview mode. The value "Keine Vorschau" makes update_ansicht skip every preview update.
        /// </summary>
        private string vorschauposition = "";

        /// <summary>
        /// True while the separate preview window is open. update_ansicht then broadcasts the
        /// document id instead of showing it in docPreview1, and OnListen sets it back to false
        /// when that window reports WindowClosed.
        /// </summary>
        private bool Separate_Vorschau_offen = false;

        /// <summary>
        /// Row filter expression in DataColumn expression syntax. When it is not empty,
        /// refresh_dokumente takes the filtered path, and an invalid expression throws when it is
        /// assigned to the DefaultView.
        /// </summary>
        public string datafilter { get; set; } = "";
        public bool interop { get; set; } = false;
        public bool runmacros { get; set; } = false;

        /// <summary>
        /// Document id search term passed to Get_Dokumente.
        /// </summary>
        public string Search_Docid { get; set; } = "";

        private System.ComponentModel.IContainer components = null;

        public DokList()
        {
            // Sets the culture of the whole calling thread, not only this control, before the
            // components are created, so German date and number formats apply to everything
            // created afterwards on this thread.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            InitializeComponent();
            // Registers this control with the broadcaster so OnListen receives messages from the
            // separate preview window and from the admin document creation, until it is disposed.
            BroadcastListener.Classes.Factory.Broadcaster().AddListener(this);
            Disposed += (s, e) => BroadcastListener.Classes.Factory.Broadcaster().RemoveListener(this);
            pos_elements();
            // Hooks the filter popup so date filters use Monday as the first day of the week.
            sfDataGrid1.FilterPopupShowing += SfDataGrid1_FilterPopupShowing;
        }

        /// <summary>
        /// Only date-time columns are changed. Filter popups of every other column type keep their
        /// default settings.
        /// </summary>
        private void SfDataGrid1_FilterPopupShowing(object sender, Syncfusion.WinForms.DataGrid.Events.FilterPopupShowingEventArgs e)
        {
            if (e.Column is Syncfusion.WinForms.DataGrid.GridDateTimeColumn)
            {
                e.Control.DatePicker.FirstDayOfWeek = DayOfWeek.Monday;

            }

        }

        /// <summary>
        /// Gives the two audit columns "Erstellt am" and "Mutiert am" a short date plus short time
        /// pattern. The cast relies on the grid having generated a GridDateTimeColumn for them,
        /// because a null result would make the next line throw.
        /// </summary>
        private void datagrid_AutoGeneratingColumn(object sender, Syncfusion.WinForms.DataGrid.Events.AutoGeneratingColumnArgs e)
        {
            if (e.Column.MappingName == "Erstellt am" || e.Column.MappingName == "Mutiert am")
            {
                Syncfusion.WinForms.DataGrid.GridDateTimeColumn column = e.Column as Syncfusion.WinForms.DataGrid.GridDateTimeColumn;
                column.Pattern = Syncfusion.WinForms.Input.Enums.DateTimePattern.ShortDateShortTime;
            }

        }


        /// <summary>
        /// Dispatches on the sender name. Senders other than PreviewWindow and AdminDokErstellung,
        /// and PreviewWindow functions other than WindowClosed, leave the control unchanged.
        /// </summary>
        public void OnListen(string message, BroadcastListener.Classes.SenderInfo sender)
        {
            if (sender.SenderName == "PreviewWindow")
            {
                if (sender.Function == "WindowClosed")
                {
                    // Later selections go back to the embedded preview.
                    Separate_Vorschau_offen = false;
                }
            }

            if (sender.SenderName == "AdminDokErstellung")
            {
                // Details must be an integer string. Convert.ToInt32 throws on any other text, and
                // this handler does not catch the exception.
                createnewdoc(0, Convert.ToInt32(sender.Details), false, "Yes", "Yes");
                
            }
        }





        private void DokList_Load(object sender, EventArgs e)
        {
            // Starts the preview combo on its first entry when the control loads.
            tsrbvorschau.SelectedIndex = 0;
        }



        /// <summary>
        /// Rebuilds the profile combo from the active profiles of the current employee, with the
        /// profile number in each entry's Tag. If several rows are marked standard, the last one
        /// stays selected. If none is, nothing is selected and an unfiltered refresh_dokumente
        /// cannot read a profile.
        /// </summary>
        public void load_Profile()
        {
            RibbonCBProfil.DropDownItems.Clear();
            Database.DB database = new Database.DB(OnDoc.Klassen.AppParams.connectionstring);
            // Removes tables left over from earlier queries before the result is read through
            // Tables[0].
            database.dsdaten.Tables.Clear();
            database.Get_Tabledata("Select profilnr, bezeichnung, standard from profil where aktiv=1 and mitarbeiternr=" + AppParams.CurrentMitarbeiter + "", false, true);
            foreach (DataRow r in database.dsdaten.Tables[0].Rows)
            {

                System.Windows.Forms.RibbonLabel new_hrp = new System.Windows.Forms.RibbonLabel();     // Neu anlegen
                new_hrp.Text = r["bezeichnung"].ToString();
                new_hrp.Tag = Convert.ToInt32(r["profilnr"]);
                RibbonCBProfil.DropDownItems.Add(new_hrp);     // in die Listbox schieben
                if (Convert.ToBoolean(r["standard"]))
                {
                    RibbonCBProfil.SelectedItem = new_hrp;
                }

            }
            database = null;
            // Loading the profiles also reloads the saved views, so both combos stay consistent
            // after a profile reload.
            refresh_ansichten();

        }

        /// <summary>
        /// Rebuilds the view combo from the employee's saved grid views and applies one of them. r,
        /// the row to apply, is the last row in loop order that has id -101, is marked standard
        /// (only when Bezeichnung is empty), or has the text Bezeichnung. For rows [-101, 5
        /// standard] view 5 is applied, while for [5 standard, -101] view -101 is applied even
        /// though currentview is view 5.
        /// </summary>
        private void refresh_ansichten(string Bezeichnung = "")
        {
            ribbonCBAnsicht.DropDownItems.Clear();
            Database.DB database = new Database.DB(OnDoc.Klassen.AppParams.connectionstring);
            database.clear_parameter();
            database.add_parameter("@maid", AppParams.CurrentMitarbeiter.ToString());
            database.Get_Tabledata("sp_ondoc_get_magridveiw", true, false);
            // DataTable.Copy copies both the structure and the rows.
            Ansichten = database.dsdaten.Tables[0].Copy();
            DataRow r = null;
            int ndx = 0;
            int selectedindex = 0;
            foreach (DataRow x in Ansichten.Rows)
            {
                System.Windows.Forms.RibbonLabel new_hrp = new System.Windows.Forms.RibbonLabel();     // Neu anlegen
                new_hrp.Text = x["bezeichnung"].ToString();
                new_hrp.Tag = Convert.ToInt32(x["id"]);
                // The -102 view appears in the combo only for sysadmins, yet paketview is set from
                // it for every user.
                if ((int)new_hrp.Tag == -102 && AppParams.isSysadmin) { ribbonCBAnsicht.DropDownItems.Add(new_hrp); }       // in die Listbox schieben 

                if ((int)new_hrp.Tag == -102) { paketview = x; }
                if ((int)new_hrp.Tag == -101) { r = x; }
                if ((int)new_hrp.Tag != -102) { ribbonCBAnsicht.DropDownItems.Add(new_hrp); }       // in die Listbox schieben   

                // A named request (non-empty Bezeichnung) does not change the combo selection or
                // currentview. It only picks the layout to apply.
                if (Convert.ToBoolean(x["standard"]) && Bezeichnung == "")
                {
                    ribbonCBAnsicht.SelectedItem = new_hrp;
                    // ndx counts the rows listed in the combo box, so it is this entry's index.
                    selectedindex = ndx;
                    r = x;
                    currentview = x;
                }
                if (new_hrp.Text == Bezeichnung) { r = x; }
                // ndx is incremented after its use, so it counts only the rows actually added to
                // the combo, which skips -102 for non-sysadmins.
                if (ribbonCBAnsicht.DropDownItems.Contains(new_hrp)) { ndx += 1; }
            }
            // Index 0 is already selected through SelectedItem above, so only a later position is
            // set again. If that index is rejected, the entry before it is used instead.
            if (selectedindex > 0)
            {
                try
                {
                    ribbonCBAnsicht.SelectedIndex = selectedindex;
                }
                catch
                {
                    ribbonCBAnsicht.SelectedIndex = selectedindex - 1;
                }
            }

            database = null;
            // If no row qualified, refresh_view is not called and the grid keeps its current
            // layout.
            if (r != null)
            {
                refresh_view(r);
            }


        }
        







        #region Dokumentenhandling
        /// <summary>
        /// True when the grid has no rows at all.
        /// </summary>
        public bool grid_empty()
        {
            if (sfDataGrid1.RowCount > 0) { return false; } else return true;
        }

        /// <summary>
        /// Checks for an empty grid first, before it asks the view for selected records.
        /// </summary>
        public bool row_selected()
        {
            if (grid_empty()) { return false; }
            else
            {
                ObservableCollection<object> selectedRows = sfDataGrid1.View.GetSelectedRecords();
                if (selectedRows.Count < 1) { return false; } else return true;
            }


        }

        /// <summary>
        /// Deletes every record in the grid's view through dokument_loeschen, in view order. An
        /// exception ends the loop silently, so the records after the failing one stay undeleted.
        /// </summary>
        public void delete_doks_in_list()
        {
            try
            {
                Syncfusion.Data.RecordsList rl = sfDataGrid1.View.Records;
                foreach (Syncfusion.Data.RecordEntry record in rl)
                {
                    DataRowView dr2 = record.Data as DataRowView;
                    //Datenbank Dokument löschen
                    string dokumentid = dr2["dokumentid"].ToString();

                    dokument_loeschen(dokumentid);
                }

            }
            catch
            {
            }
        }
        /// <summary>
        /// Sets the list to one partner. It clears personnr and any existing filter, shows the
        /// partner's number and first column (bkpar00) in the filter label, and shows the saldiert
        /// marker when the partner row says so. A partner number missing from the table makes
        /// Rows[0] throw, and the catch leaves the documents unreloaded.
        /// </summary>
        public void refresh_edk_partner(int partnernr)
        {

            personnr = 0;
            Database.DB database = new Database.DB(OnDoc.Klassen.AppParams.connectionstring);
            try
            {
                database.Get_Tabledata("Select bkpar00, saldiert from partner where nrpar00=" + partnernr.ToString() + "", false, true);
                // Filter_Loeschen runs before the new partner number is stored, and the number is
                // assigned right after it.
                Filter_Loeschen();
                this.partnernr = partnernr;
                RibbonFilterLabel.Text = partnernr.ToString() + " " + database.dsdaten.Tables[0].Rows[0][0].ToString();
                RibbonFilterLabel.Visible = true;
                RibbonFilterDelete.Visible = true;
                ribbonbuttonnewparterdoc.Visible = true;
                if (Convert.ToBoolean(database.dsdaten.Tables[0].Rows[0][1]))
                {
                    RibbonPartnerSaldiert.Visible = true;
                }
                else
                {
                    RibbonPartnerSaldiert.Visible = false;
                    // The person saldiert marker is hidden only here. refresh_person does not set
                    // it when the partner itself is saldiert.
                    ribbonPersonSaldiert.Visible = false;
                }
                // Numbers below 100000000 get a person lookup. For example 4711 calls
                // refresh_person, while 123456789 skips it.
                if (this.partnernr < 100000000) // Wenn Person
                {
                    refresh_person();
                }
                // Reloads with person = false, so the query uses partnernr even when a person was
                // found.
                refresh_dokumente();
            }
            catch
            {
            }
            finally
            {
                database = null;
            }

        }
        /// <summary>
        /// Looks up the person linked to partnernr through sp_ondoc_bp_person and uses only the
        /// first returned row. The group is hidden first, so it stays hidden when the procedure
        /// returns no rows or throws.
        /// </summary>
        public void refresh_person()
        {
            ribbonGroupPerson.Visible = false;
            Database.DB database = new Database.DB(OnDoc.Klassen.AppParams.connectionstring);
            try
            {
                database.clear_parameter();
                database.add_parameter("@partnernr", partnernr.ToString());
                database.Get_Tabledata("sp_ondoc_bp_person", true, false);

                if (database.dsdaten.Tables[0].Rows.Count > 0)
                {
                    personnr = Convert.ToInt32(database.dsdaten.Tables[0].Rows[0]["pers_nr"]);
                    personbezeichnung = database.dsdaten.Tables[0].Rows[0]["person_kurzname"].ToString();
                    ribbonLabelPerson.Text = personnr.ToString() + " " + personbezeichnung;
                    ribbonGroupPerson.Visible = true;
                    ribbonbuttonPartnerlist.Visible = true;
                }


            }
            catch
            {
            }
            finally
            {
                database = null;
            }
        }
        /// <summary>
        /// Reloads the grid. With a datafilter it delegates to refresh_dokumente_filtered and
        /// applies paketview for "view_dokumentpaket" or currentview otherwise. Without a
        /// datafilter it queries, formats, binds and applies currentview. The unfiltered path
        /// requires a selected profile, because a missing SelectedItem throws here without a catch.
        /// </summary>
        public void refresh_dokumente(string layout = "", bool person=false)
        {
            // Runs first, so both paths apply the view that is current at this moment.
            update_currentview();
            if (datafilter != "")
            {
                refresh_dokumente_filtered(layout);
                if (layout== "view_dokumentpaket")
                {
                    refresh_view(paketview);
                } else
                {
                    refresh_view(currentview);
                }
                
            }
            else
            {
                Database.DB database = new Database.DB(OnDoc.Klassen.AppParams.connectionstring);


                int index = RibbonCBProfil.SelectedIndex;
                profilnr = Convert.ToInt32(RibbonCBProfil.SelectedItem.Tag.ToString());

                DataTable tbl = new DataTable();
                Logging.Logging.Debug("Get_Dokumente","","");
                // The person flag only switches the key given to Get_Dokumente between personnr
                // and partnernr. Every other argument stays the same.
                if (!person)
                {
                    tbl = database.Get_Dokumente(partnernr, docartnr, profilnr, forMaNr, Search_Docid,false);
                }else
                {
                    tbl = database.Get_Dokumente(personnr, docartnr, profilnr, forMaNr, Search_Docid,false);
                }
                
                // An empty layout falls back to "trefferliste_relaunch". In this path
                // "view_dokumentpaket" still applies currentview, not paketview.
                if (layout == "")
                {
                    layout = "trefferliste_relaunch";

                }
                Helper.TableHelper.FormatTable(ref tbl, layout, ref sfDataGrid1, true);
                sfDataGrid1.DataSource = tbl;
                // Group rows are expanded automatically, so a grouped view shows all its documents
                // right away.
                sfDataGrid1.View.AutoExpandGroups = true;
                timer1.Enabled = true;
                Logging.Logging.Debug("refresh_view", "", "");
                refresh_view(currentview);
                
            }


        }
        /// <summary>
        /// Queries by partnernr only, with no person option, and restricts the table's DefaultView
        /// with datafilter. The rows themselves stay in the table. If no profile is selected, the
        /// profiles are reloaded once, and the reload also rebuilds and reapplies the saved views.
        /// </summary>
        public void refresh_dokumente_filtered(string layout = "")
        {

            Database.DB database = new Database.DB(OnDoc.Klassen.AppParams.connectionstring);

            int index = RibbonCBProfil.SelectedIndex;
            try
            {
                profilnr = Convert.ToInt32(RibbonCBProfil.SelectedItem.Tag.ToString());
            }
            catch
            {
                load_Profile();
                profilnr = Convert.ToInt32(RibbonCBProfil.SelectedItem.Tag.ToString());
            }

           
            DataTable tbl = new DataTable();

            tbl = database.Get_Dokumente(partnernr, docartnr, profilnr, forMaNr, Search_Docid,false);

            tbl.DefaultView.RowFilter = datafilter;

            

            if (layout == "")
            {
                layout = "trefferliste_relaunch";

            }
            // The filtered table goes to FormatTable by reference together with the grid. This
            // method does not assign DataSource itself.
            Helper.TableHelper.FormatTable(ref tbl, layout, ref sfDataGrid1, true);

        }


        

        /// <summary>
        /// Enables actions from the row's flags, which arrive as bool text "True" or "False", or ""
        /// for a DB null. Approval actions need faksimile "True". Archiving and the Versandstrasse
        /// are blocked when processing is mandatory, or when the row is to be approved and approved
        /// is exactly "False". For example ("False","True","False",…) is blocked, while
        /// ("False","True","",…) is allowed.
        /// </summary>
        private void update_ansicht(string bearbeitung_zwingend, string toApprove, string approved, string faksimile)
        {
            if (dokwerte1.Width >0)
            {
                dokwerte1.Update_Werte(selected_dokumentid);
            }
            ribbonButtonToApproval.Enabled = false;
            zurUnterschriftenPrüfungToolStripMenuItem.Enabled = false;
            if (faksimile== "True")
            {
                ribbonButtonToApproval.Enabled = true;
                zurUnterschriftenPrüfungToolStripMenuItem.Enabled = true;
            }

            if (bearbeitung_zwingend== "True")
            {
                RibbonButtonArchivToOnBase.Enabled = false;
                ribbonButtonVersandstrasse.Enabled = false;
                archivierenToolStripMenuItem.Enabled = false;
            }
            else
            {
                if (toApprove == "True" && approved == "False")
                {
                    RibbonButtonArchivToOnBase.Enabled = false;
                    ribbonButtonVersandstrasse.Enabled = false;
                    archivierenToolStripMenuItem.Enabled = false;
                }
                else
                {
                    RibbonButtonArchivToOnBase.Enabled = true;
                    ribbonButtonVersandstrasse.Enabled = true;
                    archivierenToolStripMenuItem.Enabled = true;
                }
                
            }
            
            
            
            if (vorschauposition == "Keine Vorschau")
            {
            }
            else
            {
                if (Separate_Vorschau_offen)
                {
                    // The separate window receives the document id as the message, with sender
                    // "Doklist" and function "UpdateView".
                    BroadcastListener.Classes.Factory.Broadcaster().Broadcast(selected_dokumentid, new BroadcastListener.Classes.SenderInfo("Doklist", "UpdateView"));
                }
                else
                {
                    // Nothing is shown in the embedded preview while AppParams.StartApp is set.
                    if (!OnDoc.Klassen.AppParams.StartApp)
                    {
                        docPreview1.Show_Doc(selected_dokumentid);
                        docPreview1.Hide_Editbuttons();
                    }
                }

            }
        }










        #endregion

        /// <summary>
        /// Reads the clicked row's document id, partner number, cell value and flags, then updates
        /// actions and preview. A row whose RowData is not a DataRowView, such as a group caption,
        /// makes the cast yield null, and the catch then clears the selection and shows the group
        /// menu.
        /// </summary>
        private void sfDataGrid1_CellClick(object sender, Syncfusion.WinForms.DataGrid.Events.CellClickEventArgs e)
        {
            string dokid = "";
            try
            {
                int rowindex = e.DataRow.RowIndex;
                int columnindex = e.DataColumn.ColumnIndex;
                var row = e.DataRow;
                DataRow rw = (e.DataRow.RowData as System.Data.DataRowView).Row;

                dokid = rw["dokumentid"].ToString();


                selected_dokumentid = dokid;
                selected_partnernr = rw["Partner-Nr"].ToString();
                // The grid's column index need not match the table's column order (grouping adds
                // indent columns), so the value is read by the column's mapping name.
                selected_cellvalue = rw[e.DataColumn.GridColumn.MappingName].ToString();
                selected_cellvalue = sfDataGrid1.View.GetPropertyAccessProvider().GetValue(e.DataRow.RowData, e.DataColumn.GridColumn.MappingName).ToString();

                update_ansicht(rw["Bearbeitung_Zwingend"].ToString(), rw["toapprove"].ToString(), rw["approved"].ToString(), rw["faksimile"].ToString());


                // The context menu shown next matches the kind of row last clicked.
                sfDataGrid1.ContextMenuStrip = ctxMenuDokList;
            }
            catch
            {
                selected_dokumentid = "";
                selected_partnernr = "";
                sfDataGrid1.ContextMenuStrip = ctxMenuGroups;
            }
        }

        /// <summary>
        /// Opens every selected document one after the other. GetDoc takes no argument, so
        /// selected_dokumentid is set before each call and afterwards holds the last selected row's
        /// id. An exception ends the loop for the remaining rows.
        /// </summary>
        private void dokumentAnzeigenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (!row_selected()) { return; }
                ObservableCollection<object> selectedRows = sfDataGrid1.View.GetSelectedRecords();
                foreach (object row in selectedRows)
                {
                    DataRowView dr = row as DataRowView;
                    string dokumentid = dr["dokumentid"].ToString();

                    selected_dokumentid = dokumentid;
                   Logging.DocLog.Info("Dokument-Anzeige", "OnDoc", selected_dokumentid, "", "Dokument-Anzeige");
                    Model.clsdok d = GetDoc();
                    OpenDoc(d);
                    
                }

            }
            catch
            {
            }
        }

       
        /// <summary>
        /// Asks for confirmation only when more than one row is selected, and answering No opens
        /// none. Each document is then handed to dokument_bearbeiten, and an exception skips the
        /// remaining rows.
        /// </summary>
        private void dokumentBearbeitenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            
            try
            {
                if (!row_selected()) { return; }
                ObservableCollection<object> selectedRows = sfDataGrid1.View.GetSelectedRecords();
                if (selectedRows.Count > 1)
                {
                    if (MessageBox.Show("Mehrere Dokumente zum Bearbeiten öffnen?", "Dokument bearbeiten", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) { return; }
                } 
                foreach (object row in selectedRows)
                {
                    DataRowView dr = row as DataRowView;
                    string dokumentid = dr["dokumentid"].ToString();

                    dokument_bearbeiten(dokumentid);
                }

            }
            catch
            {
            }
        }






        #region fufis

        /// <summary>
        /// Returns the integer scalar of dbo.check_versandcouvert for the document. Single quotes
        /// are doubled and a null id becomes an empty string before being placed in the query. Any
        /// exception returns 0, so callers cannot tell a failure from a 0 result.
        /// </summary>
        public int check_couvert(string dokumentid) // Prüft, ob das Dokument im Versand enthalten ist
        {
            int result = 0;
            Database.DB database = new Database.DB(OnDoc.Klassen.AppParams.connectionstring);
            try
            {
                database.clear_parameter();
                database.add_parameter("@dokumentid", dokumentid);
                database.Get_Tabledata("select dbo.check_versandcouvert('" + (dokumentid ?? "").Replace("'", "''") + "')", false, true);
                return Convert.ToInt32(database.dsdaten.Tables[0].Rows[0][0]);


            }
            catch
            {
                return 0;
            }
            finally
            {
                // Runs after either return and releases the database object reference.
                database = null;
            }
        }
        #endregion
    }
}
