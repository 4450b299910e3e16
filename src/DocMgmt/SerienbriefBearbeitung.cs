/*
 * Lets the user place mail-merge placeholders into a Word template opened through Office interop,
 * beside grids of the fields that can be used and the ones already in the document. On load it
 * reads the standard fields for the letter's document type from the database and derives
 * document-specific fields from the recipient table's extra columns. It then opens the template in
 * a visible Word instance and lists its bookmarks and fields. Clicking a field row remembers its
 * rule number and label in regelnr and regelbez, which the context-menu handlers insert at the
 * Word cursor as a new TMSB_n bookmark. Saving or previewing copies the used-field list into the
 * letter's dataset as table UsedFelder and announces it through the broadcaster.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using OnDoc.Klassen;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.WinForms.DataGrid;
using Microsoft.Office.Interop.Word;
using Syncfusion.WinForms.DataGrid.Events;
using System.Threading;

namespace OnDoc.DocMgmt
{
    public partial class SerienbriefBearbeitung : Syncfusion.WinForms.Controls.SfForm
    {
        /// <summary>
        /// Word instance and template set by load_document; every insert, cursor, unload and
        /// preview action works on them, so Word must be open before those actions run.
        /// </summary>
        private Microsoft.Office.Interop.Word.Application word;
        private Microsoft.Office.Interop.Word.Document doc;
        
        /// <summary>
        /// Standard fields from the database: column 0 holds the rule number and column 1 the
        /// label, and regel_suchen also filters it by Bezeichnung and Feldname.
        /// </summary>
        DataTable StdFelder = new DataTable();
        DataTable IDVFelder = new DataTable();
        /// <summary>
        /// Placeholders found in the template plus those inserted in this session, with columns
        /// Regelnr, Bezeichnung, Feldname, beginntextmarke and endetextmarke.
        /// </summary>
        DataTable UsedFelder = new DataTable();
        
        int dokumenttypnr = 0;
        public Model.serienbrief sb = new Model.serienbrief();
        /// <summary>
        /// Together with regelbez, the last row clicked in a field grid; the insert handlers read
        /// both, so inserting before any click uses 0 and an empty label.
        /// </summary>
        int regelnr = 0;
        string regelbez = "";

        public SerienbriefBearbeitung()
        {            
            InitializeComponent();
            this.Style.TitleBar.BackColor = OnDoc.Klassen.Theaming.Titelbar();
            this.Style.TitleBar.ForeColor = OnDoc.Klassen.Theaming.TitelFontColor();
            this.Style.ShadowOpacity = OnDoc.Klassen.Theaming.ShadowOpacity;
            this.Style.InactiveShadowOpacity = OnDoc.Klassen.Theaming.InactivShadowOpacity;
        }
        /// <summary>
        /// Stores the letter whose template file, recipients and document type drive the whole
        /// form.
        /// </summary>
        public SerienbriefBearbeitung(Model.serienbrief sb)
        {
            InitializeComponent();
            this.Style.TitleBar.BackColor = OnDoc.Klassen.Theaming.Titelbar();
            this.Style.TitleBar.ForeColor = OnDoc.Klassen.Theaming.TitelFontColor();
            this.Style.ShadowOpacity = OnDoc.Klassen.Theaming.ShadowOpacity;
            this.Style.InactiveShadowOpacity = OnDoc.Klassen.Theaming.InactivShadowOpacity;
            this.sb = sb;
        }

        /// <summary>
        /// Hands a document path to the preview control, which the form shows only after the
        /// preview button is used.
        /// </summary>
        public void Update_Preview(String document)
        {
            
            docPreview1.Show_Doc(document);

        }
        DataTable get_idvwerte()
        {
            // Builds document-specific fields from the recipient table: each column of the first
            // table whose caption, compared in upper case, is not one of the fixed recipient
            // columns below becomes a row with that caption as Feldname and an empty Wert. A
            // column "Betrag" yields ("Betrag", ""), while "Vorname" is skipped.
            DataTable idvtable = new DataTable();
            idvtable.Columns.Add("Feldname");
            idvtable.Columns.Add("Wert");
            
            for (int i = 0; i <= this.sb.dsempfaenger.Tables[0].Columns.Count-1 ;i++)
            {
                switch (this.sb.dsempfaenger.Tables[0].Columns[i].Caption.ToUpper())
                {
                    case "PARTNERNR":
                        break;
                    case "KURZBEZEICHNUNG":
                        break;
                    case "ANREDE":
                        break;
                    case "NAME":
                        break;
                    case "VORNAME":
                        break;
                    case "STRASSE":
                        break;
                    case "PLZ":
                        break;
                    case "ORT":
                        break;
                    case "ZUSTELLADRESSE":
                        break;
                    case "BRIEFANREDE1":
                        break;
                    case "BRIEFANREDE2":
                        break;
                    case "STATUS":
                        break;
                    case "FEHLERCD":
                        break;
                    case "BLKUNDE":
                        break;
                    case "DOKUMENT_GEDRUCKT":
                        break;
                    case "AKTIV":
                        break;
                    case "DOKUMENTID":
                        break;
                    case "DOKUMENTIDBDR":
                        break;
                    case "ERSTELLER":
                        break;
                    case "FEHLERCODE":
                        break;
                    case "DRUCKJOBID":
                        break;
                    default:
                        DataRow nr = idvtable.NewRow();
                        nr[0] = this.sb.dsempfaenger.Tables[0].Columns[i].Caption;
                        nr[1] = "";
                        idvtable.Rows.Add(nr);
                        break;
                }
               
            }

            return idvtable;
        }
        private void format_standardgrid()
        {
            // Column widths are shares of the grid width, so with the designed width of 373 the
            // rule-number column gets 37.3 and the label 317.05 pixels; the grid needs at least
            // two columns, and the filter handler reapplies this after rebinding.
            this.sfdatagridstandard.RowHeight = 17;
            sfdatagridstandard.Columns[0].Width = this.sfdatagridstandard.Width * 0.10;
            this.sfdatagridstandard.Columns[1].Width = this.sfdatagridstandard.Width * 0.85;
                        
        }
        private void SerienbriefBearbeitung_Load(object sender, EventArgs e)
        {
            // Standard fields must be loaded before init_used_felder, because get_usedfelder looks
            // each placeholder up in StdFelder.
            StdFelder = this.get_vorlagenfelder(this.sb.dokumenttypnr,0);
            // Keeps the form above other windows, including the Word window that init_used_felder
            // opens.
            this.TopMost = true;
            foreach (DataRow dr in StdFelder.Rows )
            {
                // Labels with line breaks are flattened to one line for the fixed 17-pixel grid
                // rows; AcceptChanges then marks these edits as unchanged.
                dr[1] = dr[1].ToString().Replace(Environment.NewLine," ");                
            }
            StdFelder.AcceptChanges();
            sfdatagridstandard.DataSource = StdFelder;

            foreach (DataRow dr in this.sb.dsempfaenger.Tables[0].Rows)
            {
                // Each recipient is shown as its first two columns joined by a space; the selected
                // text travels with the preview broadcast.
                this.tscomboboxbp.Items.Add(dr[0].ToString() + " " + dr[1].ToString());
            }
            if (this.tscomboboxbp.Items.Count > 0)
            {
                this.tscomboboxbp.SelectedIndex = 0;
            }

            #region StdFormat
            this.format_standardgrid();
           
            #endregion

            IDVFelder = this.get_idvwerte();
            sfdatagridDokspezifisch.DataSource = IDVFelder;
            sfdatagridDokspezifisch.RowHeight = 17;



            #region BenutzteFelder
            // Opens Word visibly and keeps it open for inserting and positioning; the grid is
            // bound only afterwards because get_usedfelder replaces UsedFelder with a new table.
            init_used_felder(true);
            foreach (DataRow dr in UsedFelder.Rows)
            {
                dr[1] = dr[1].ToString().Replace(Environment.NewLine, " ");
            }
            this.sfdatagridUsed.RowHeight = 17;
            sfdatagridUsed.DataSource = UsedFelder;
            #endregion

        }
        private DataTable get_vorlagenfelder(int dokumenttypnr, int type)
        {
            Database.DB db = new Database.DB(OnDoc.Klassen.AppParams.connectionstring);
            db.clear_parameter();
            // The stored procedure receives the letter's document type and the type number as
            // strings; the first table of the result is returned.
            db.add_parameter("@dokumenttypnr", this.sb.dokumenttypnr.ToString());
            db.add_parameter("@type", type.ToString());
            db.Get_Tabledata("sp_edex_sb_get_standardvorlagenfelder", true, false, null);
            return db.dsdaten.Tables[0];
        }
       
        public void unload_document()
        {
            //Word aus dem Arbeitsspeicher freigeben
            doc.Close(false);
            doc = null;
            // Quits Word without saving after closing the template unsaved; the word field is not
            // cleared, so load_document must run again before any further document action.
            word.Quit(false);
        }
        public void load_document(bool word_visible)
        {
            // Each call starts a separate Word instance.
            word = new Microsoft.Office.Interop.Word.Application();
            doc = new Microsoft.Office.Interop.Word.Document();
            word.Documents.Open(this.sb.filename);
            // Waits one second after opening before taking the active document as doc.
            Thread.Sleep(1000);
            doc = word.ActiveDocument;
            word.Visible = word_visible;
            word.WindowState = Microsoft.Office.Interop.Word.WdWindowState.wdWindowStateMaximize;           
        }
        public DataTable init_used_felder(bool word_visible)
        {
            //Dokument laden, da felder benötigt werden
            load_document(word_visible);
            get_usedfelder(ref UsedFelder);
            // With a hidden Word the placeholders are read and the instance is closed again at
            // once; Load passes true, so Word stays open there.
            if (!word_visible)
            {
                this.unload_document();
            }
            return UsedFelder;
        }

        /// <summary>
        /// The bookmarks and fields of the open template, each with the standard field it shows:
        /// found by its name, a TMSB_n placeholder by its text.
        /// </summary>
        public void get_usedfelder(ref DataTable usedfelder)
        {
            // Creates a fresh table, so the caller's reference now points at a new object and a
            // grid bound to the old one is not updated.
            usedfelder = new DataTable();
            foreach (string spalte in new[] { "Regelnr", "Bezeichnung", "Feldname", "beginntextmarke", "endetextmarke" })
            {
                usedfelder.Columns.Add(spalte);
            }
            foreach (Bookmark tm in doc.Bookmarks)
            {
                // TMSB bookmarks are matched by the text they cover, which insert_tm set to the
                // rule's label; other bookmarks by their name as Feldname. Each row gets the rule
                // number or 0, the TMSB text or the rule's label, and the bookmark name as
                // beginntextmarke.
                string text = tm.Name.StartsWith("TMSB") ? tm.Range.Text : null;
                DataRow regel = text != null ? regel_suchen("Bezeichnung", text) : regel_suchen("Feldname", tm.Name);
                usedfelder.Rows.Add(regel?[0] ?? 0, text ?? regel?[1], "", tm.Name, "");
            }
            foreach (Field feld in doc.Fields)
            {
                // The field name is the second word of the field code, so " MERGEFIELD Betrag "
                // gives "Betrag" and a one-word code gives ""; a field without a matching rule
                // keeps its name as label.
                string name = feld.Code.Text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Skip(1).FirstOrDefault() ?? "";
                DataRow regel = regel_suchen("Feldname", name);
                usedfelder.Rows.Add(regel?[0] ?? 0, regel?[1] ?? name, name, "", "");
            }
        }

        private DataRow regel_suchen(string spalte, string wert)
        {
            // Puts the value in single quotes and doubles any quote inside it, so O'Neil becomes
            // 'O''Neil'; returns the first matching row or null.
            return StdFelder.Select(spalte + "='" + wert.Replace("'", "''") + "'").FirstOrDefault();
        }

        /// <summary>
        /// Inserts the placeholder text row[1] at the cursor as bookmark row[3] and saves the
        /// template.
        /// </summary>
        public void insert_tm(ref DataRow row)
        {
            // Replaces the selection with the label, bookmarks the range that now holds it and
            // saves at once, so the text under each TMSB bookmark is what get_usedfelder later
            // matches against Bezeichnung.
            Range bereich = word.Selection.Range;
            bereich.Text = row[1].ToString();
            word.ActiveDocument.Bookmarks.Add(row[3].ToString(), bereich);
            word.ActiveDocument.Save();
        }
        //prüft, ob Gridinhalt leer ist
        public bool grid_empty(ref SfDataGrid grid)
        {
            if (grid.RowCount > 0)
            {
                return false;
            }
            else
                return true;        
        }
        //prüft, ob eine Zeile angeklickt wurde
        private bool Row_Selected(ref SfDataGrid grid)
        {
            if (grid_empty(ref grid))
            {
                return false;
            }
            else
            {
                var rec = grid.View.GetSelectedRecords();   //Record der selektiert worden ist.
                if (rec.Count < 1)
                {
                    return false;                    
                }
                else
                    return true;
            }
        }

        public void cursor_positionieren(ref SfDataGrid grid)
        {
            if (!Row_Selected(ref grid) ){
                return;
            }
            // For each selected row Word jumps to the field named in Feldname, then to the
            // bookmark in beginntextmarke, so a row with both ends at the bookmark.
            var rec = grid.View.GetSelectedRecords();   //Record der selektiert worden ist.
            foreach (var row in rec)
            {
                DataRowView dv = (row as DataRowView);
                if (dv["Feldname"].ToString()!= "")
                {
                    word.Selection.GoTo(Microsoft.Office.Interop.Word.WdGoToItem.wdGoToField, Type.Missing, Type.Missing,dv["Feldname"].ToString());
                }
                if (dv["beginntextmarke"].ToString() != "")
                {
                    word.Selection.GoTo(Microsoft.Office.Interop.Word.WdGoToItem.wdGoToBookmark, Type.Missing, Type.Missing, dv["beginntextmarke"].ToString());
                }
                if (dv["endetextmarke"].ToString() != "")
                {
                }
            }
        }

        public void cursorImDokumentPositionierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cursor_positionieren(ref sfdatagridUsed);
        }
        private void platzhalterImDokumentEinfügenToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            
            // The next placeholder number is the count of listed rows whose bookmark starts with
            // TMSB: with TMSB_0 and TMSB_1 listed, the new bookmark is TMSB_2. A row whose check
            // throws is not counted.
            int anzahl = 0;

            for (int i = 0; i <= UsedFelder.Rows.Count - 1; i++)
            {
                try
                {
                  

                    if (OnDoc.Helper.Strings.Left(UsedFelder.Rows[i]["beginntextmarke"].ToString(),4) == "TMSB")
                    {
                        anzahl ++;
                    }
                }
                catch {}
            }


          

            string textmarke = "TMSB_" + anzahl.ToString();


            DataRow nr = UsedFelder.NewRow();
            // Document-specific placeholders carry rule number 0 and, as label, the column name
            // chosen in that grid.
            nr[0] = 0;
            nr[1] = regelbez;
            nr[2] = "";
            nr[3] = textmarke;
            nr[4] = "";
            // insert_tm takes row[1] as the text to insert and row[3] as the bookmark name.
            UsedFelder.Rows.Add(nr);
            insert_tm(ref nr);
           
        }

        private void platzhalterImDokumentEinfügenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Counts TMSB rows exactly like the document-specific handler, so both menus share one
            // numbering.
            int anzahl = 0;

            for (int i = 0; i <= UsedFelder.Rows.Count - 1; i++)
            {
                try
                {


                    if (OnDoc.Helper.Strings.Left(UsedFelder.Rows[i]["beginntextmarke"].ToString(), 4) == "TMSB")
                    {
                        anzahl++;
                    }
                }
                catch { }
            }





            string textmarke = "TMSB_" + anzahl.ToString();


            DataRow nr = UsedFelder.NewRow();
            // Takes the rule number from the last click in the standard grid, stored as text.
            nr[0] = regelnr.ToString();
            nr[1] = regelbez;
            nr[2] = "";
            nr[3] = textmarke;
            nr[4] = "";
            UsedFelder.Rows.Add(nr);
            insert_tm(ref nr);
         
        }

        private void sfdatagridstandard_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                // A click on the header, or on a row whose column 0 is not a number, throws before
                // either field changes, so the earlier choice stays.
                DataRow feld = (e.DataRow.RowData as DataRowView).Row;
                
                regelnr = System.Convert.ToInt32(feld[0].ToString());
                regelbez = feld[1].ToString();

            }
            catch {}
        }
        private void sfdatagridDokspezifisch_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                DataRow feld = (e.DataRow.RowData as DataRowView).Row;

                // Document-specific fields have no rule number, so 0 marks them and column 0 holds the
                // field name. A row without data (the header) throws, and the selection is kept.
                regelnr = 0;
                regelbez = feld[0].ToString();
            }
            catch {}
              
            
          
        }
    
        private void update_Used_Felder()
        {
            // Accepting first makes the imported copies arrive as unchanged rows.
            this.UsedFelder.AcceptChanges();
            // The target table is created once with UsedFelder's column names; later calls reuse
            // it and only replace its rows.
            if (sb.dsempfaenger.Tables["UsedFelder"] == null)
            {
                sb.dsempfaenger.Tables.Add("UsedFelder");

                foreach (DataColumn sp in UsedFelder.Columns)
                {
                    sb.dsempfaenger.Tables["UsedFelder"].Columns.Add(sp.ColumnName);
                }
            }
            sb.dsempfaenger.Tables["UsedFelder"].Rows.Clear();
            for (int i = 0; i < UsedFelder.Rows.Count; i++)
            {                
                sb.dsempfaenger.Tables["UsedFelder"].ImportRow(UsedFelder.Rows[i]);
            }



            sb.dsempfaenger.Tables["UsedFelder"].AcceptChanges();
            
        }
        private void toolStripButtonSpeichern_Click(object sender, EventArgs e)
        {
            // Copies the list into the letter before the broadcast and close, so sb holds the
            // current placeholders; Word itself is not closed here.
            update_Used_Felder();

            //Nachricht verschicken an den Broadcaster
            BroadcastListener.Classes.Factory.Broadcaster().Broadcast("BtnSBVorschauSave", new BroadcastListener.Classes.SenderInfo("Speichern", "Speichern", sb.filename ) );

            this.Close();
        }

        private void toolStripTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
           
        }

        private void txtfilter_KeyDown(object sender, KeyEventArgs e)
        {
            // Runs on each key release, as KeyUp is wired to it, and shows the standard fields
            // whose Bezeichnung contains the typed text. If the text makes the filter expression
            // invalid, the filter falls back to like '%'; the grid is unbound first so the new
            // view is taken, then re-formatted.
            DataView dv = new DataView(StdFelder);

            try
            {
                dv.RowFilter = "Bezeichnung like '%" + this.txtfilter.Text.Replace("'", "''") + "%'";
            }
            catch
            {
                dv.RowFilter = "Bezeichnung like '%'";
            }

            sfdatagridstandard.DataSource = null ;
            sfdatagridstandard.DataSource = dv;
            format_standardgrid();
            
        }

        private void toolStripButtonVorschau_Click(object sender, EventArgs e)
        {
            update_Used_Felder();
            // Saves the template, then writes a copy with ".tmp" appended, so brief.docx gives
            // brief.docx.tmp; after SaveAs2 the active document is that copy, so Close closes the
            // copy and the original is reopened after the configured pause.
            string filenameorg = this.word.ActiveDocument.FullName;
            this.word.ActiveDocument.Save();
            word.ActiveDocument.SaveAs2(word.ActiveDocument.FullName + ".tmp");
            this.word.ActiveDocument.Close();

            Thread.Sleep(AppParams.OfficeSpleep1);
            word.Documents.Open(filenameorg);

            this.docPreview1.Visible = true;
            // Widens the form to three group-box widths, 387 giving 1161, so the preview docked to
            // fill gets space; the broadcast carries the selected recipient text and the original
            // path.
            this.Width = groupBox2.Width * 3;

            //Nachricht verschicken an den Broadcaster
            BroadcastListener.Classes.Factory.Broadcaster().Broadcast("BtnSBVorschau", new BroadcastListener.Classes.SenderInfo("Serienbriefbearbeitung", this.tscomboboxbp.Text, filenameorg ));
            
        }
        private void toolStripButtonVorschauSchliessen_Click(object sender, EventArgs e)
        {
            this.docPreview1.Visible = false;
            // Returns to one group-box width plus 10, so 387 gives 397.
            this.Width = groupBox2.Width + 10;
        }

        private void SerienbriefBearbeitung_ResizeEnd(object sender, EventArgs e)
        {
            
        }

        private void SerienbriefBearbeitung_Resize(object sender, EventArgs e)
        {
            // Without a preview the group box fills the form and the grids follow its width less
            // 10; with the preview visible it docks left so docPreview1 takes the rest.
            if (!this.docPreview1.Visible)
            {
                this.groupBox2.Dock = DockStyle.Fill;
                this.sfdatagridDokspezifisch.Width = this.groupBox2.Width - 10;
                this.sfdatagridstandard.Width = this.groupBox2.Width - 10;
                this.sfdatagridUsed.Width = this.groupBox2.Width - 10;
            }
            else
            {
                this.groupBox2.Dock = DockStyle.Left;
            }
            
        }                        
    }
}
