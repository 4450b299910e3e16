using System.Windows.Forms;

namespace OnDoc.UICintrols
{
    partial class DokList
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new ToolStrip();
            this.splitContainer1 = new SplitContainer();
            this.ctxMenuDokList = new ContextMenuStrip(this.components);
            this.dokumentAnzeigenToolStripMenuItem = new ToolStripMenuItem();
            this.dokumentBearbeitenToolStripMenuItem = new ToolStripMenuItem();
            this.barcodeDemoToolStripMenuItem = new ToolStripMenuItem();
            this.tsrbvorschau = new ToolStripComboBox();
            this.vertragPDFDEMOToolStripMenuItem = new ToolStripMenuItem();
            this.panel2 = new Panel();
            this.lblTitel = new Label();
            this.toolStripLabel1 = new ToolStripLabel();
            this.tsbtnpreviewno = new ToolStripButton();
            this.tsbtnpreviewbottom = new ToolStripButton();
            this.tsbtnpreviewright = new ToolStripButton();
            this.ribbonPanel2 = new RibbonPanel();
            this.ribbon2 = new Ribbon();
            this.RibbonTabUserFunctions = new RibbonTab();
            this.ribbonPanelVorschau = new RibbonPanel();
            this.RibbonBtnVorschauNo = new RibbonButton();
            this.RibbonBtnVorschauUnten = new RibbonButton();
            this.RibbonButtonVorschauRechts = new RibbonButton();
            this.RibbonPanelBearbeiten = new RibbonPanel();
            this.RibbonButtonEditEditDoc = new RibbonButton();
            this.RibbonButtonEditDelete = new RibbonButton();
            this.RibbonPanelArchiv = new RibbonPanel();
            this.RibbonButtonArchivToOnBase = new RibbonButton();
            this.RibbonPanelExit = new RibbonPanel();
            this.RibbonButtonExit = new RibbonButton();
            this.RibbonPanelProfil = new RibbonPanel();
            this.ribbonItemGroup1 = new RibbonItemGroup();
            this.ribbonLabel1 = new RibbonLabel();
            this.RibbonCBProfil = new RibbonComboBox();
            this.ribbonButton1 = new RibbonButton();
            this.RibbonPanelCreate = new RibbonPanel();
            this.RibbonButtonCreateNewPaket = new RibbonButton();
            this.RibbonButtonCreateNewSerienbrief = new RibbonButton();
            this.RibbonTabAdmin = new RibbonTab();
            this.RibbonPanelDoklist = new RibbonPanel();
            this.RibbonButtonRefresh = new RibbonButton();
            this.RibbonButtonZuweisen = new RibbonButton();
            this.pdfConfig1 = new Syncfusion.Pdf.PdfConfig();
            this.dokumentLöschenToolStripMenuItem = new ToolStripMenuItem();
            this.archivierenToolStripMenuItem = new ToolStripMenuItem();
            this.RibbonBtnVorschauSepparat = new RibbonButton();
            this.RibbonButtonNewDoc = new RibbonButton();
            this.RibbonButtonEditPaket = new RibbonButton();
            this.RibbonButtonEditSerienbrief = new RibbonButton();
            this.RibbonButtonCreateNewDoc = new RibbonButton();
            this.zellenwertInZwischenablageKopierenToolStripMenuItem = new ToolStripMenuItem();
            this.druckenToolStripMenuItem = new ToolStripMenuItem();
            this.ribbonVorlagen = new RibbonPanel();
            this.RibbonButtonDokumenttyp = new RibbonButton();
            this.RibbonButtonVorlagen = new RibbonButton();
            this.RibbonPanelDemo = new RibbonPanel();
            this.RibbonButtonTest1 = new RibbonButton();
            this.RibbonPanelSuche = new RibbonPanel();
            this.ribbonGroupMitarbeiter = new RibbonItemGroup();
            this.ribbonBerechtigung = new RibbonPanel();
            this.RibbonButtonBerechtigungsgruppe = new RibbonButton();
            this.ribbonButton2 = new RibbonButton();
            this.pDFGenerierenToolStripMenuItem = new ToolStripMenuItem();
            this.ribbonPannelDiverseVorlagen = new RibbonPanel();
            this.ribbonButtonNativ = new RibbonButton();
            this.dokumentAnVersandstrasseToolStripMenuItem = new ToolStripMenuItem();
            this.ribbonButtonVersandstrasse = new RibbonButton();
            this.RibbonButtonFavoriten = new RibbonButton();
            this.RibbonPannelAproval = new RibbonPanel();
            this.ribbonButtonToApproval = new RibbonButton();
            this.timer1 = new Timer(this.components);
            this.ribbonButtonRefresh_Bewilligungen = new RibbonButton();
            this.RibbonPanelDiverses = new RibbonPanel();
            this.ribbonButtonBCK = new RibbonButton();
            this.wordInterOPEditToolStripMenuItem = new ToolStripMenuItem();
            this.ribbonButtonGetMA = new RibbonButton();
            this.ribbonDokumntID = new RibbonButton();
            this.ribbonButton3 = new RibbonButton();
            this.RibbonGroupFilter = new RibbonItemGroup();
            this.RibbonFilterLabel = new RibbonLabel();
            this.RibbonFilterDelete = new RibbonButton();
            this.RibbonPartnerSaldiert = new RibbonButton();
            this.ribbonAnmelden = new RibbonPanel();
            this.ribbonbuttonlogin = new RibbonButton();
            this.ribbonButton5 = new RibbonButton();
            this.RibbonPannelAnsicht = new RibbonPanel();
            this.ribbonItemGroup2 = new RibbonItemGroup();
            this.ribboncomboboxansicht = new RibbonLabel();
            this.ribbonCBAnsicht = new RibbonComboBox();
            this.ribbonItemGroup3 = new RibbonItemGroup();
            this.RibbonButtonViewStandard = new RibbonButton();
            this.RibbonButtonViewSave = new RibbonButton();
            this.RibbonButtonViewDelete = new RibbonButton();
            this.ribbonSaveGridView = new RibbonButton();
            this.ribbonTabDokpaket_Serienbrief = new RibbonTab();
            this.ribbonTabAnsicht = new RibbonTab();
            this.ribbonTabProfil = new RibbonTab();
            this.RibbonTabNativVorlagen = new RibbonTab();
            this.ribbonPanelNativVorlagen = new RibbonPanel();
            this.ribbonButtonNativVorlagen = new RibbonButton();
            this.attributeAnzeigenVersteckenToolStripMenuItem = new ToolStripMenuItem();
            this.ribbonPanelAttribute = new RibbonPanel();
            this.RibbonButtonAttributeEinAusblenden = new RibbonButton();
            this.ribbonButtonVorlagenfeldregel = new RibbonButton();
            this.ribbonButtonSysadmins = new RibbonButton();
            this.ribbonpanelanalyse = new RibbonPanel();
            this.ribbonbuttonedklog = new RibbonButton();
            this.ribbonbuttonedkverarbeitung = new RibbonButton();
            this.pdfConfig2 = new Syncfusion.Pdf.PdfConfig();
            this.dokwerte1 = new OnDoc.UIControls.Dokwerte();
            this.ribbonPanel1 = new RibbonPanel();
            this.ribbonButton6 = new RibbonButton();
            this.ribbonPanelZuweisung = new RibbonPanel();
            this.historyToolStripMenuItem = new ToolStripMenuItem();
            this.dokumentKopierenToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.ribbonItemGroupApproveCounter = new RibbonItemGroup();
            this.ribbonButtonApproval = new RibbonButton();
            this.ribbonLabelToApprove = new RibbonLabel();
            this.sfDataGrid1 = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            this.docPreview1 = new OnDoc.UIControls.DocPreview();
            this.ribbonPanel3 = new RibbonPanel();
            this.ribbonButton4 = new RibbonButton();
            this.dokumentFürPartnerErstellenToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripSeparator();
            this.zurUnterschriftenPrüfungToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem3 = new ToolStripSeparator();
            this.gruppenÖffnenToolStripMenuItem = new ToolStripMenuItem();
            this.gruppenSchliessenToolStripMenuItem = new ToolStripMenuItem();
            this.ctxMenuGroups = new ContextMenuStrip(this.components);
            this.gruppenÖffnenToolStripMenuItem1 = new ToolStripMenuItem();
            this.gruppenSchliessenToolStripMenuItem1 = new ToolStripMenuItem();
            this.ribbonbuttonnewparterdoc = new RibbonButton();
            this.dokumentUnterzeichnenToolStripMenuItem = new ToolStripMenuItem();
            this.ribbibButtonShowDoc = new RibbonButton();
            this.ribbonPanelNeu = new RibbonPanel();
            this.ribbonPanel4 = new RibbonPanel();
            this.ribbonButtonDokinBearbeitung = new RibbonButton();
            this.toolStripMenuItem4 = new ToolStripSeparator();
            this.ribbonbtnqdf = new RibbonButton();
            this.ribbonGroupPerson = new RibbonItemGroup();
            this.ribbonLabelPerson = new RibbonLabel();
            this.ribbonPersonSaldiert = new RibbonButton();
            this.ribbonFilterDeletePerson = new RibbonButton();
            this.ribbonButtonNewPersonDok = new RibbonButton();
            this.ribbonbuttonPartnerlist = new RibbonButton();
            this.ribbonbuttonPersonlist = new RibbonButton();
            this.ribbonbuttonbpsymbol = new RibbonButton();
            this.ribbonbuttonpersonsymbol = new RibbonButton();
            this.ribbonbuttonpersonpersonsymbol = new RibbonButton();
            this.ribbonbuttonpostausgang = new RibbonButton();
            this.zumVersandpaketHinzufügenToolStripMenuItem = new ToolStripMenuItem();
            this.RibbonPrinter = new RibbonPanel();
            this.ribbonbuttonPrinterSettings = new RibbonButton();
            this.dokumentLinkPerMailVersendenToolStripMenuItem = new ToolStripMenuItem();
            this.rbbtnvsreserveddoks = new RibbonButton();
            this.dokumenteZuAndermKundeUmteilenToolStripMenuItem = new ToolStripMenuItem();
            this.dokumentMetaDatenBearbeitenToolStripMenuItem = new ToolStripMenuItem();
            this.unterschriftTestsToolStripMenuItem = new ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.sfDataGrid1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.ctxMenuDokList.SuspendLayout();
            this.ctxMenuGroups.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbon2
            // 
            this.ribbon2.Name = "ribbon2";
            this.ribbon2.Size = new System.Drawing.Size(1200, 135);
            this.ribbon2.Tabs.Add(this.RibbonTabUserFunctions);
            this.ribbon2.Tabs.Add(this.ribbonTabDokpaket_Serienbrief);
            this.ribbon2.Tabs.Add(this.ribbonTabAnsicht);
            this.ribbon2.Tabs.Add(this.ribbonTabProfil);
            this.ribbon2.Tabs.Add(this.RibbonTabNativVorlagen);
            this.ribbon2.Tabs.Add(this.RibbonTabAdmin);
            this.ribbon2.Click += this.ribbon2_Click;
            this.ribbon2.DockChanged += this.ribbon2_DockChanged;
            // 
            // RibbonTabUserFunctions
            // 
            this.RibbonTabUserFunctions.Panels.Add(this.ribbonPanelNeu);
            this.RibbonTabUserFunctions.Panels.Add(this.RibbonPanelBearbeiten);
            this.RibbonTabUserFunctions.Panels.Add(this.ribbonPanelZuweisung);
            this.RibbonTabUserFunctions.Panels.Add(this.RibbonPanelArchiv);
            this.RibbonTabUserFunctions.Panels.Add(this.ribbonPanel2);
            this.RibbonTabUserFunctions.Panels.Add(this.RibbonPannelAproval);
            this.RibbonTabUserFunctions.Panels.Add(this.RibbonPanelSuche);
            this.RibbonTabUserFunctions.Panels.Add(this.RibbonPanelDoklist);
            this.RibbonTabUserFunctions.Panels.Add(this.RibbonPanelExit);
            this.RibbonTabUserFunctions.Text = "Dokumente";
            // 
            // ribbonPanelNeu
            // 
            this.ribbonPanelNeu.Items.Add(this.RibbonButtonNewDoc);
            this.ribbonPanelNeu.Items.Add(this.RibbonButtonFavoriten);
            this.ribbonPanelNeu.Items.Add(this.ribbonbuttonnewparterdoc);
            this.ribbonPanelNeu.Text = "Neu";
            this.RibbonButtonNewDoc.Text = "Neues Dokument";
            this.RibbonButtonNewDoc.Click += this.RibbonButtonNewDoc_Click;
            this.RibbonButtonNewDoc.DoubleClick += this.RibbonButtonNewDoc_DoubleClick;
            this.RibbonButtonFavoriten.Text = "Favoriten";
            this.RibbonButtonFavoriten.Click += this.RibbonButtonFavoriten_Click;
            this.ribbonbuttonnewparterdoc.Text = "Dokument für Partner";
            this.ribbonbuttonnewparterdoc.Visible = false;
            this.ribbonbuttonnewparterdoc.Click += this.ribbonbuttonnewparterdoc_Click;
            // 
            // RibbonPanelBearbeiten
            // 
            this.RibbonPanelBearbeiten.Items.Add(this.ribbibButtonShowDoc);
            this.RibbonPanelBearbeiten.Items.Add(this.RibbonButtonEditEditDoc);
            this.RibbonPanelBearbeiten.Items.Add(this.RibbonButtonEditDelete);
            this.RibbonPanelBearbeiten.Text = "Bearbeiten";
            this.ribbibButtonShowDoc.Text = "Anzeigen";
            this.ribbibButtonShowDoc.Click += this.ribbibButtonShowDoc_Click;
            this.RibbonButtonEditEditDoc.Text = "Bearbeiten";
            this.RibbonButtonEditEditDoc.Click += this.dokumentBearbeitenToolStripMenuItem_Click;
            this.RibbonButtonEditDelete.Text = "Löschen";
            this.RibbonButtonEditDelete.Click += this.RibbonButtonEditDelete_Click;
            // 
            // ribbonPanelZuweisung
            // 
            this.ribbonPanelZuweisung.Items.Add(this.RibbonButtonZuweisen);
            this.ribbonPanelZuweisung.Text = "Verantwortung";
            this.RibbonButtonZuweisen.Text = "Zuweisen";
            this.RibbonButtonZuweisen.Click += this.RibbonButtonZuweisen_Click;
            // 
            // RibbonPanelArchiv
            // 
            this.RibbonPanelArchiv.Items.Add(this.RibbonButtonArchivToOnBase);
            this.RibbonPanelArchiv.Text = "Archiv";
            this.RibbonButtonArchivToOnBase.Text = "Archivieren";
            this.RibbonButtonArchivToOnBase.Click += this.RibbonButtonArchivToOnBase_Click;
            // 
            // ribbonPanel2
            // 
            this.ribbonPanel2.Items.Add(this.ribbonButtonVersandstrasse);
            this.ribbonPanel2.Items.Add(this.ribbonbuttonpostausgang);
            this.ribbonPanel2.Text = "Versand";
            this.ribbonButtonVersandstrasse.Text = "Versandstrasse";
            this.ribbonButtonVersandstrasse.Click += this.ribbonButtonVersandstrasse_Click;
            this.ribbonbuttonpostausgang.Text = "Postausgang";
            this.ribbonbuttonpostausgang.Click += this.ribbonbuttonpostausgang_Click;
            // 
            // RibbonPannelAproval
            // 
            this.RibbonPannelAproval.Items.Add(this.ribbonButtonToApproval);
            this.RibbonPannelAproval.Items.Add(this.ribbonItemGroupApproveCounter);
            this.RibbonPannelAproval.Items.Add(this.ribbonButtonRefresh_Bewilligungen);
            this.RibbonPannelAproval.Text = "Unterschriftenprüfung";
            this.ribbonButtonToApproval.Text = "Zur Prüfung";
            this.ribbonButtonToApproval.Click += this.ribbonButtonToApproval_Click;
            this.ribbonItemGroupApproveCounter.Items.Add(this.ribbonButtonApproval);
            this.ribbonItemGroupApproveCounter.Items.Add(this.ribbonLabelToApprove);
            this.ribbonButtonApproval.Text = "Prüfen";
            this.ribbonButtonApproval.Click += this.ribbonButtonApproval_Click_1;
            this.ribbonLabelToApprove.Visible = false;
            this.ribbonButtonRefresh_Bewilligungen.Text = "Aktualisieren";
            this.ribbonButtonRefresh_Bewilligungen.Click += this.ribbonButtonRefresh_Bewilligungen_Click;
            // 
            // RibbonPanelSuche
            // 
            this.RibbonPanelSuche.Items.Add(this.ribbonButton3);
            this.RibbonPanelSuche.Items.Add(this.ribbonGroupMitarbeiter);
            this.RibbonPanelSuche.Items.Add(this.ribbonDokumntID);
            this.RibbonPanelSuche.Items.Add(this.RibbonGroupFilter);
            this.RibbonPanelSuche.Items.Add(this.ribbonbuttonPartnerlist);
            this.RibbonPanelSuche.Items.Add(this.ribbonGroupPerson);
            this.RibbonPanelSuche.Text = "Suche";
            this.ribbonButton3.Text = "Partner";
            this.ribbonButton3.Click += this.ribbonButton3_Click_1;
            this.ribbonGroupMitarbeiter.Items.Add(this.ribbonButtonGetMA);
            this.ribbonGroupMitarbeiter.Click += this.ribbonGroupMitarbeiter_Click;
            this.ribbonButtonGetMA.Text = "Mitarbeiter";
            this.ribbonButtonGetMA.Click += this.ribbonGroupMitarbeiter_Click;
            this.ribbonDokumntID.Text = "Dokument-ID";
            this.ribbonDokumntID.Click += this.ribbonDokumntID_Click;
            this.RibbonGroupFilter.Items.Add(this.ribbonbuttonbpsymbol);
            this.RibbonGroupFilter.Items.Add(this.ribbonbuttonpersonsymbol);
            this.RibbonGroupFilter.Items.Add(this.RibbonFilterLabel);
            this.RibbonGroupFilter.Items.Add(this.RibbonPartnerSaldiert);
            this.RibbonGroupFilter.Items.Add(this.RibbonFilterDelete);
            this.ribbonbuttonbpsymbol.Text = "Partner";
            this.ribbonbuttonbpsymbol.Visible = false;
            this.ribbonbuttonpersonsymbol.Text = "Person";
            this.ribbonbuttonpersonsymbol.Visible = false;
            this.RibbonFilterLabel.Visible = false;
            this.RibbonPartnerSaldiert.Text = "Saldiert";
            this.RibbonPartnerSaldiert.Visible = false;
            this.RibbonFilterDelete.Text = "Filter löschen";
            this.RibbonFilterDelete.Visible = false;
            this.RibbonFilterDelete.Click += this.RibbonFilterDelete_Click;
            this.ribbonbuttonPartnerlist.Text = "Partnerdokumente";
            this.ribbonbuttonPartnerlist.Visible = false;
            this.ribbonbuttonPartnerlist.Click += this.ribbonbuttonPartnerlist_Click;
            this.ribbonGroupPerson.Items.Add(this.ribbonbuttonpersonpersonsymbol);
            this.ribbonGroupPerson.Items.Add(this.ribbonLabelPerson);
            this.ribbonGroupPerson.Items.Add(this.ribbonPersonSaldiert);
            this.ribbonGroupPerson.Items.Add(this.ribbonbuttonPersonlist);
            this.ribbonGroupPerson.Items.Add(this.ribbonButtonNewPersonDok);
            this.ribbonGroupPerson.Items.Add(this.ribbonFilterDeletePerson);
            this.ribbonGroupPerson.Visible = false;
            this.ribbonbuttonpersonpersonsymbol.Text = "Person";
            this.ribbonPersonSaldiert.Text = "Saldiert";
            this.ribbonPersonSaldiert.Visible = false;
            this.ribbonbuttonPersonlist.Text = "Personendokumente";
            this.ribbonbuttonPersonlist.Click += this.ribbonbuttonPersonlist_Click;
            this.ribbonButtonNewPersonDok.Text = "Dokument für Person";
            this.ribbonButtonNewPersonDok.Click += this.ribbonButtonNewPersonDok_Click;
            this.ribbonFilterDeletePerson.Text = "Filter löschen";
            this.ribbonFilterDeletePerson.Click += this.RibbonFilterDelete_Click;
            // 
            // RibbonPanelDoklist
            // 
            this.RibbonPanelDoklist.Items.Add(this.RibbonButtonRefresh);
            this.RibbonPanelDoklist.Text = "Liste";
            this.RibbonButtonRefresh.Text = "Aktualisieren";
            this.RibbonButtonRefresh.Click += this.RibbonButtonRefresh_Click;
            // 
            // RibbonPanelExit
            // 
            this.RibbonPanelExit.Items.Add(this.RibbonButtonExit);
            this.RibbonPanelExit.Text = "Programm";
            this.RibbonButtonExit.Text = "Beenden";
            this.RibbonButtonExit.Click += this.RibbonButtonExit_Click;
            // 
            // ribbonTabDokpaket_Serienbrief
            // 
            this.ribbonTabDokpaket_Serienbrief.Panels.Add(this.RibbonPanelCreate);
            this.ribbonTabDokpaket_Serienbrief.Text = "Dokumentpaket / Serienbrief";
            this.RibbonPanelCreate.Items.Add(this.RibbonButtonCreateNewDoc);
            this.RibbonPanelCreate.Items.Add(this.RibbonButtonCreateNewPaket);
            this.RibbonPanelCreate.Items.Add(this.RibbonButtonCreateNewSerienbrief);
            this.RibbonPanelCreate.Items.Add(this.RibbonButtonEditPaket);
            this.RibbonPanelCreate.Items.Add(this.RibbonButtonEditSerienbrief);
            this.RibbonPanelCreate.Text = "Erstellen";
            this.RibbonButtonCreateNewDoc.Text = "Dokument";
            this.RibbonButtonCreateNewDoc.Click += this.RibbonButtonCreateNewDoc_Click;
            this.RibbonButtonCreateNewPaket.Text = "Dokumentpaket";
            this.RibbonButtonCreateNewPaket.Click += this.RibbonButtonCreateNewPaket_Click;
            this.RibbonButtonCreateNewSerienbrief.Text = "Serienbrief";
            this.RibbonButtonCreateNewSerienbrief.Click += this.RibbonButtonCreateNewSerienbrief_Click;
            this.RibbonButtonEditPaket.Text = "Dokumentpaket bearbeiten";
            this.RibbonButtonEditPaket.Visible = false;
            this.RibbonButtonEditSerienbrief.Text = "Serienbrief bearbeiten";
            this.RibbonButtonEditSerienbrief.Visible = false;
            // 
            // ribbonTabAnsicht
            // 
            this.ribbonTabAnsicht.Panels.Add(this.ribbonPanelVorschau);
            this.ribbonTabAnsicht.Panels.Add(this.ribbonPanelAttribute);
            this.ribbonTabAnsicht.Panels.Add(this.RibbonPannelAnsicht);
            this.ribbonTabAnsicht.Panels.Add(this.ribbonPanel1);
            this.ribbonTabAnsicht.Text = "Ansicht";
            this.ribbonPanelVorschau.Items.Add(this.RibbonBtnVorschauNo);
            this.ribbonPanelVorschau.Items.Add(this.RibbonBtnVorschauUnten);
            this.ribbonPanelVorschau.Items.Add(this.RibbonButtonVorschauRechts);
            this.ribbonPanelVorschau.Items.Add(this.RibbonBtnVorschauSepparat);
            this.ribbonPanelVorschau.Text = "Vorschau";
            this.RibbonBtnVorschauNo.Text = "Keine";
            this.RibbonBtnVorschauNo.Click += this.RibbonBtnVorschauNo_Click;
            this.RibbonBtnVorschauUnten.Text = "Unten";
            this.RibbonBtnVorschauUnten.Click += this.RibbonBtnVorschauUnten_Click;
            this.RibbonButtonVorschauRechts.Text = "Rechts";
            this.RibbonButtonVorschauRechts.Click += this.RibbonButtonVorschauRechts_Click;
            this.RibbonBtnVorschauSepparat.Text = "Eigenes Fenster";
            this.RibbonBtnVorschauSepparat.Click += this.RibbonBtnVorschauSepparat_Click;
            this.ribbonPanelAttribute.Items.Add(this.RibbonButtonAttributeEinAusblenden);
            this.ribbonPanelAttribute.Text = "Attribute";
            this.RibbonButtonAttributeEinAusblenden.Text = "Ein-/Ausblenden";
            this.RibbonButtonAttributeEinAusblenden.Click += this.RibbonButtonAttributeEinAusblenden_Click;
            this.RibbonPannelAnsicht.Items.Add(this.ribbonItemGroup2);
            this.RibbonPannelAnsicht.Items.Add(this.ribbonItemGroup3);
            this.RibbonPannelAnsicht.Items.Add(this.ribbonSaveGridView);
            this.RibbonPannelAnsicht.Text = "Ansichten";
            this.ribbonItemGroup2.Items.Add(this.ribboncomboboxansicht);
            this.ribbonItemGroup2.Items.Add(this.ribbonCBAnsicht);
            this.ribboncomboboxansicht.Text = "Ansicht";
            this.ribbonCBAnsicht.DropDownItemClicked += this.ribbonCBAnsicht_DropDownItemClicked;
            this.ribbonItemGroup3.Items.Add(this.RibbonButtonViewStandard);
            this.ribbonItemGroup3.Items.Add(this.RibbonButtonViewSave);
            this.ribbonItemGroup3.Items.Add(this.RibbonButtonViewDelete);
            this.RibbonButtonViewStandard.Text = "Standard";
            this.RibbonButtonViewStandard.Click += this.RibbonButtonViewStandard_Click;
            this.RibbonButtonViewSave.Text = "Speichern";
            this.RibbonButtonViewSave.Click += this.RibbonButtonViewSave_Click;
            this.RibbonButtonViewDelete.Text = "Löschen";
            this.RibbonButtonViewDelete.Click += this.RibbonButtonViewDelete_Click;
            this.ribbonSaveGridView.Text = "Standard-Ansicht überschreiben";
            this.ribbonSaveGridView.Click += this.ribbonButton4_Click_1;
            this.ribbonPanel1.Items.Add(this.ribbonButton6);
            this.ribbonPanel1.Text = "Liste";
            this.ribbonButton6.Text = "Aktualisieren";
            this.ribbonButton6.Click += this.ribbonButton6_Click;
            // 
            // ribbonTabProfil
            // 
            this.ribbonTabProfil.Panels.Add(this.RibbonPanelProfil);
            this.ribbonTabProfil.Panels.Add(this.ribbonAnmelden);
            this.ribbonTabProfil.Panels.Add(this.RibbonPrinter);
            this.ribbonTabProfil.Text = "Profil";
            this.RibbonPanelProfil.Items.Add(this.ribbonItemGroup1);
            this.RibbonPanelProfil.Items.Add(this.ribbonButton1);
            this.RibbonPanelProfil.Text = "Profil";
            this.ribbonItemGroup1.Items.Add(this.ribbonLabel1);
            this.ribbonItemGroup1.Items.Add(this.RibbonCBProfil);
            this.ribbonLabel1.Text = "Profil";
            this.RibbonCBProfil.Click += this.RibbonCBProfil_Click;
            this.RibbonCBProfil.DropDownItemClicked += this.RibbonCBProfil_DropDownItemClicked;
            this.ribbonButton1.Text = "Mitarbeiterprofil";
            this.ribbonButton1.Click += this.ribbonButton1_Click;
            this.ribbonAnmelden.Items.Add(this.ribbonbuttonlogin);
            this.ribbonAnmelden.Items.Add(this.ribbonButton5);
            this.ribbonAnmelden.Text = "Anmelden";
            this.ribbonbuttonlogin.Text = "Anmelden";
            this.ribbonbuttonlogin.Click += this.ribbonbuttonlogin_Click;
            this.ribbonButton5.Visible = false;
            this.RibbonPrinter.Items.Add(this.ribbonbuttonPrinterSettings);
            this.RibbonPrinter.Text = "Drucker";
            this.ribbonbuttonPrinterSettings.Text = "Druckereinstellungen";
            this.ribbonbuttonPrinterSettings.Click += this.ribbonbuttonPrinterSettings_Click;
            // 
            // RibbonTabNativVorlagen
            // 
            this.RibbonTabNativVorlagen.Panels.Add(this.ribbonPanelNativVorlagen);
            this.RibbonTabNativVorlagen.Text = "Native Vorlagen";
            this.ribbonPanelNativVorlagen.Items.Add(this.ribbonButtonNativVorlagen);
            this.ribbonPanelNativVorlagen.Text = "Vorlagen";
            this.ribbonButtonNativVorlagen.Text = "Native Vorlagen";
            this.ribbonButtonNativVorlagen.Click += this.ribbonButtonNativVorlagen_Click;
            // 
            // RibbonTabAdmin
            // 
            this.RibbonTabAdmin.Panels.Add(this.ribbonVorlagen);
            this.RibbonTabAdmin.Panels.Add(this.ribbonPannelDiverseVorlagen);
            this.RibbonTabAdmin.Panels.Add(this.ribbonBerechtigung);
            this.RibbonTabAdmin.Panels.Add(this.ribbonpanelanalyse);
            this.RibbonTabAdmin.Panels.Add(this.ribbonPanel4);
            this.RibbonTabAdmin.Panels.Add(this.ribbonPanel3);
            this.RibbonTabAdmin.Panels.Add(this.RibbonPanelDiverses);
            this.RibbonTabAdmin.Panels.Add(this.RibbonPanelDemo);
            this.RibbonTabAdmin.Text = "Administration";
            this.ribbonVorlagen.Items.Add(this.RibbonButtonDokumenttyp);
            this.ribbonVorlagen.Items.Add(this.RibbonButtonVorlagen);
            this.ribbonVorlagen.Items.Add(this.ribbonButtonVorlagenfeldregel);
            this.ribbonVorlagen.Text = "Vorlagen";
            this.RibbonButtonDokumenttyp.Text = "Dokumenttypen";
            this.RibbonButtonDokumenttyp.Click += this.RibbonButtonDokumenttyp_Click;
            this.RibbonButtonVorlagen.Text = "Office-Vorlagen";
            this.RibbonButtonVorlagen.Click += this.RibbonButtonVorlagen_Click;
            this.ribbonButtonVorlagenfeldregel.Text = "Vorlagenfeldregeln";
            this.ribbonButtonVorlagenfeldregel.Click += this.ribbonButtonVorlagenfeldregel_Click;
            this.ribbonPannelDiverseVorlagen.Items.Add(this.ribbonButtonNativ);
            this.ribbonPannelDiverseVorlagen.Text = "Diverse Vorlagen";
            this.ribbonButtonNativ.Text = "Native Vorlagen";
            this.ribbonButtonNativ.Click += this.ribbonButtonNativ_Click;
            this.ribbonBerechtigung.Items.Add(this.RibbonButtonBerechtigungsgruppe);
            this.ribbonBerechtigung.Items.Add(this.ribbonButton2);
            this.ribbonBerechtigung.Items.Add(this.ribbonButtonSysadmins);
            this.ribbonBerechtigung.Text = "Berechtigungen";
            this.RibbonButtonBerechtigungsgruppe.Text = "Berechtigungsgruppen";
            this.RibbonButtonBerechtigungsgruppe.Click += this.RibbonButtonBerechtigungsgruppe_Click;
            this.ribbonButton2.Text = "Gruppen-Mitarbeiter";
            this.ribbonButton2.Click += this.ribbonButton2_Click;
            this.ribbonButtonSysadmins.Text = "Sysadmins";
            this.ribbonButtonSysadmins.Click += this.ribbonButtonSysadmins_Click;
            this.ribbonpanelanalyse.Items.Add(this.ribbonbuttonedklog);
            this.ribbonpanelanalyse.Items.Add(this.ribbonbuttonedkverarbeitung);
            this.ribbonpanelanalyse.Items.Add(this.ribbonbtnqdf);
            this.ribbonpanelanalyse.Text = "Analyse";
            this.ribbonbuttonedklog.Text = "EDK-Log";
            this.ribbonbuttonedklog.Click += this.ribbonbuttonedklog_Click;
            this.ribbonbuttonedkverarbeitung.Text = "EDK-Verarbeitung";
            this.ribbonbuttonedkverarbeitung.Click += this.ribbonbuttonedkverarbeitung_Click;
            this.ribbonbtnqdf.Text = "QDF-Log";
            this.ribbonbtnqdf.Click += this.ribbonbtnqdf_Click;
            this.ribbonPanel4.Items.Add(this.ribbonButtonDokinBearbeitung);
            this.ribbonPanel4.Items.Add(this.rbbtnvsreserveddoks);
            this.ribbonPanel4.Text = "Sperren";
            this.ribbonButtonDokinBearbeitung.Text = "Dokumente in Bearbeitung";
            this.ribbonButtonDokinBearbeitung.Click += this.ribbonButtonDokinBearbeitung_Click;
            this.rbbtnvsreserveddoks.Text = "Für Versandstrasse reserviert";
            this.rbbtnvsreserveddoks.Click += this.rbbtnvsreserveddoks_Click;
            this.ribbonPanel3.Items.Add(this.ribbonButton4);
            this.ribbonPanel3.Text = "Testgenerierung";
            this.ribbonPanel3.Click += this.ribbonPanel3_Click;
            this.ribbonButton4.Text = "Dokumenttypen";
            this.ribbonButton4.Click += this.ribbonPanel3_Click;
            this.RibbonPanelDiverses.Items.Add(this.ribbonButtonBCK);
            this.RibbonPanelDiverses.Text = "Diverses";
            this.ribbonButtonBCK.Text = "BCK-Barcodes";
            this.ribbonButtonBCK.Click += this.ribbonButton3_Click;
            this.RibbonPanelDemo.Items.Add(this.RibbonButtonTest1);
            this.RibbonPanelDemo.Text = "Demo";
            this.RibbonButtonTest1.Text = "Drucktest";
            this.RibbonButtonTest1.Click += this.RibbonButtonTest1_Click;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripLabel1,
            this.tsrbvorschau,
            this.tsbtnpreviewno,
            this.tsbtnpreviewbottom,
            this.tsbtnpreviewright});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Visible = false;
            this.toolStripLabel1.Text = "Vorschau";
            this.tsrbvorschau.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tsrbvorschau.Items.AddRange(new object[] {
            "Keine Vorschau",
            "Vorschau unten",
            "Vorschau rechts",
            "Eigenes Fenster"});
            this.tsrbvorschau.Name = "tsrbvorschau";
            this.tsrbvorschau.SelectedIndexChanged += this.tsrbvorschau_SelectedIndexChanged;
            this.tsrbvorschau.TextChanged += this.tsrbvorschau_TextChanged;
            this.tsbtnpreviewno.Text = "Keine";
            this.tsbtnpreviewno.Click += this.RibbonBtnVorschauNo_Click;
            this.tsbtnpreviewbottom.Text = "Unten";
            this.tsbtnpreviewbottom.Click += this.RibbonBtnVorschauUnten_Click;
            this.tsbtnpreviewright.Text = "Rechts";
            this.tsbtnpreviewright.Click += this.RibbonButtonVorschauRechts_Click;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblTitel);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1200, 24);
            this.lblTitel.Dock = DockStyle.Fill;
            this.lblTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lblTitel.Name = "lblTitel";
            this.lblTitel.Text = "Dokumentliste";
            this.lblTitel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.sfDataGrid1);
            this.splitContainer1.Panel1.Controls.Add(this.dokwerte1);
            this.splitContainer1.Panel2.Controls.Add(this.docPreview1);
            this.splitContainer1.Size = new System.Drawing.Size(1200, 566);
            this.splitContainer1.SplitterDistance = 400;
            // 
            // sfDataGrid1
            // 
            this.sfDataGrid1.AllowEditing = false;
            this.sfDataGrid1.AllowFiltering = true;
            this.sfDataGrid1.AllowResizingColumns = true;
            this.sfDataGrid1.ContextMenuStrip = this.ctxMenuDokList;
            this.sfDataGrid1.Dock = DockStyle.Fill;
            this.sfDataGrid1.Name = "sfDataGrid1";
            this.sfDataGrid1.ShowGroupDropArea = true;
            this.sfDataGrid1.AutoGeneratingColumn += this.datagrid_AutoGeneratingColumn;
            this.sfDataGrid1.CellClick += this.sfDataGrid1_CellClick;
            this.sfDataGrid1.CellDoubleClick += this.sfDataGrid1_CellDoubleClick;
            this.sfDataGrid1.ColumnResizing += this.sfDataGrid1_ColumnResizing;
            this.sfDataGrid1.CopyContent += this.sfDataGrid1_CopyContent;
            this.sfDataGrid1.CurrentCellActivated += this.sfDataGrid1_CurrentCellActivated;
            this.sfDataGrid1.DataSourceChanged += this.sfDataGrid1_DataSourceChanged;
            this.sfDataGrid1.DrawCell += this.sfDataGrid1_DrawCell;
            this.sfDataGrid1.FilterChanged += this.sfDataGrid1_FilterChanged;
            this.sfDataGrid1.KeyDown += this.sfDataGrid1_KeyDown;
            this.sfDataGrid1.SelectionChanged += this.sfDataGrid1_SelectionChanged;
            this.sfDataGrid1.ToolTipOpening += this.sfDataGrid1_ToolTipOpening_1;
            // 
            // dokwerte1
            // 
            this.dokwerte1.Dock = DockStyle.Right;
            this.dokwerte1.Name = "dokwerte1";
            this.dokwerte1.Size = new System.Drawing.Size(0, 400);
            // 
            // docPreview1
            // 
            this.docPreview1.Dock = DockStyle.Fill;
            this.docPreview1.Name = "docPreview1";
            this.docPreview1.ZoomPercentage = 0;
            // 
            // ctxMenuDokList
            // 
            this.ctxMenuDokList.Items.AddRange(new ToolStripItem[] {
            this.dokumentAnzeigenToolStripMenuItem,
            this.dokumentBearbeitenToolStripMenuItem,
            this.wordInterOPEditToolStripMenuItem,
            this.dokumentMetaDatenBearbeitenToolStripMenuItem,
            this.dokumentKopierenToolStripMenuItem,
            this.dokumentLöschenToolStripMenuItem,
            this.toolStripMenuItem1,
            this.dokumentFürPartnerErstellenToolStripMenuItem,
            this.dokumenteZuAndermKundeUmteilenToolStripMenuItem,
            this.toolStripMenuItem2,
            this.archivierenToolStripMenuItem,
            this.druckenToolStripMenuItem,
            this.pDFGenerierenToolStripMenuItem,
            this.dokumentAnVersandstrasseToolStripMenuItem,
            this.zumVersandpaketHinzufügenToolStripMenuItem,
            this.dokumentLinkPerMailVersendenToolStripMenuItem,
            this.zurUnterschriftenPrüfungToolStripMenuItem,
            this.dokumentUnterzeichnenToolStripMenuItem,
            this.unterschriftTestsToolStripMenuItem,
            this.toolStripMenuItem4,
            this.zellenwertInZwischenablageKopierenToolStripMenuItem,
            this.attributeAnzeigenVersteckenToolStripMenuItem,
            this.historyToolStripMenuItem,
            this.barcodeDemoToolStripMenuItem,
            this.vertragPDFDEMOToolStripMenuItem,
            this.toolStripMenuItem3,
            this.gruppenÖffnenToolStripMenuItem,
            this.gruppenSchliessenToolStripMenuItem});
            this.ctxMenuDokList.Name = "ctxMenuDokList";
            this.ctxMenuDokList.Opening += this.ctxMenuDokList_Opening;
            this.dokumentAnzeigenToolStripMenuItem.Text = "Dokument anzeigen";
            this.dokumentAnzeigenToolStripMenuItem.Click += this.dokumentAnzeigenToolStripMenuItem_Click;
            this.dokumentBearbeitenToolStripMenuItem.Text = "Dokument bearbeiten";
            this.dokumentBearbeitenToolStripMenuItem.Click += this.dokumentBearbeitenToolStripMenuItem_Click;
            this.wordInterOPEditToolStripMenuItem.Text = "In Word bearbeiten (Interop)";
            this.wordInterOPEditToolStripMenuItem.Click += this.wordInterOPEditToolStripMenuItem_Click;
            this.dokumentMetaDatenBearbeitenToolStripMenuItem.Text = "Metadaten bearbeiten";
            this.dokumentMetaDatenBearbeitenToolStripMenuItem.Click += this.dokumentMetaDatenBearbeitenToolStripMenuItem_Click;
            this.dokumentKopierenToolStripMenuItem.Text = "Dokument kopieren";
            this.dokumentKopierenToolStripMenuItem.Click += this.dokumentKopierenToolStripMenuItem_Click;
            this.dokumentLöschenToolStripMenuItem.Text = "Dokument löschen";
            this.dokumentLöschenToolStripMenuItem.Click += this.dokumentLöschenToolStripMenuItem_Click;
            this.dokumentFürPartnerErstellenToolStripMenuItem.Text = "Dokument für Partner erstellen";
            this.dokumentFürPartnerErstellenToolStripMenuItem.Click += this.dokumentFürPartnerErstellenToolStripMenuItem_Click;
            this.dokumenteZuAndermKundeUmteilenToolStripMenuItem.Text = "Dokumente zu anderem Kunden umteilen";
            this.dokumenteZuAndermKundeUmteilenToolStripMenuItem.Click += this.dokumenteZuAndermKundeUmteilenToolStripMenuItem_Click;
            this.archivierenToolStripMenuItem.Text = "Archivieren";
            this.archivierenToolStripMenuItem.Click += this.archivierenToolStripMenuItem_Click;
            this.druckenToolStripMenuItem.Text = "Drucken";
            this.druckenToolStripMenuItem.Click += this.druckenToolStripMenuItem_Click;
            this.pDFGenerierenToolStripMenuItem.Text = "PDF generieren";
            this.pDFGenerierenToolStripMenuItem.Click += this.pDFGenerierenToolStripMenuItem_Click;
            this.dokumentAnVersandstrasseToolStripMenuItem.Text = "An Versandstrasse";
            this.dokumentAnVersandstrasseToolStripMenuItem.Click += this.dokumentAnVersandstrasseToolStripMenuItem_Click;
            this.zumVersandpaketHinzufügenToolStripMenuItem.Text = "Zum Versandpaket hinzufügen";
            this.zumVersandpaketHinzufügenToolStripMenuItem.Visible = false;
            this.zumVersandpaketHinzufügenToolStripMenuItem.Click += this.zumVersandpaketHinzufügenToolStripMenuItem_Click;
            this.dokumentLinkPerMailVersendenToolStripMenuItem.Text = "Dokument-Link per Mail versenden";
            this.dokumentLinkPerMailVersendenToolStripMenuItem.Click += this.dokumentLinkPerMailVersendenToolStripMenuItem_Click;
            this.zurUnterschriftenPrüfungToolStripMenuItem.Text = "Zur Unterschriftenprüfung";
            this.zurUnterschriftenPrüfungToolStripMenuItem.Click += this.zurUnterschriftenPrüfungToolStripMenuItem_Click;
            this.dokumentUnterzeichnenToolStripMenuItem.Text = "Dokument unterzeichnen";
            this.dokumentUnterzeichnenToolStripMenuItem.Click += this.dokumentUnterzeichnenToolStripMenuItem_Click;
            this.unterschriftTestsToolStripMenuItem.Text = "Unterschrift testen";
            this.unterschriftTestsToolStripMenuItem.Click += this.unterschriftTestsToolStripMenuItem_Click;
            this.zellenwertInZwischenablageKopierenToolStripMenuItem.Text = "Zellenwert in Zwischenablage kopieren";
            this.zellenwertInZwischenablageKopierenToolStripMenuItem.Click += this.zellenwertInZwischenablageKopierenToolStripMenuItem_Click;
            this.attributeAnzeigenVersteckenToolStripMenuItem.Text = "Attribute anzeigen/verstecken";
            this.attributeAnzeigenVersteckenToolStripMenuItem.Click += this.attributeAnzeigenVersteckenToolStripMenuItem_Click;
            this.historyToolStripMenuItem.Text = "History";
            this.historyToolStripMenuItem.Click += this.historyToolStripMenuItem_Click;
            this.barcodeDemoToolStripMenuItem.Text = "Barcode-Demo";
            this.barcodeDemoToolStripMenuItem.Click += this.barcodeDemoToolStripMenuItem_Click;
            this.vertragPDFDEMOToolStripMenuItem.Text = "Vertrag-PDF-Demo";
            this.vertragPDFDEMOToolStripMenuItem.Click += this.vertragPDFDEMOToolStripMenuItem_Click;
            this.gruppenÖffnenToolStripMenuItem.Text = "Gruppen öffnen";
            this.gruppenÖffnenToolStripMenuItem.Click += this.gruppenÖffnenToolStripMenuItem_Click;
            this.gruppenSchliessenToolStripMenuItem.Text = "Gruppen schliessen";
            this.gruppenSchliessenToolStripMenuItem.Click += this.gruppenSchliessenToolStripMenuItem_Click;
            // 
            // ctxMenuGroups
            // 
            this.ctxMenuGroups.Items.AddRange(new ToolStripItem[] {
            this.gruppenÖffnenToolStripMenuItem1,
            this.gruppenSchliessenToolStripMenuItem1});
            this.ctxMenuGroups.Name = "ctxMenuGroups";
            this.gruppenÖffnenToolStripMenuItem1.Text = "Gruppen öffnen";
            this.gruppenÖffnenToolStripMenuItem1.Click += this.gruppenÖffnenToolStripMenuItem1_Click;
            this.gruppenSchliessenToolStripMenuItem1.Text = "Gruppen schliessen";
            this.gruppenSchliessenToolStripMenuItem1.Click += this.gruppenSchliessenToolStripMenuItem1_Click;
            // 
            // timer1
            // 
            this.timer1.Interval = 10000;
            this.timer1.Tick += this.timer1_Tick;
            // 
            // DokList
            // 
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.ribbon2);
            this.Name = "DokList";
            this.Size = new System.Drawing.Size(1200, 700);
            this.Load += this.DokList_Load;
            this.DockChanged += this.DokList_DockChanged;
            ((System.ComponentModel.ISupportInitialize)(this.sfDataGrid1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ctxMenuDokList.ResumeLayout(false);
            this.ctxMenuGroups.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
