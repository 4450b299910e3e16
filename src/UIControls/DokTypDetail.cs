/*
 * Shows the details of one document type. Refresh_Details reads the type into a two-column
 * Element/Inhalt grid and, for a single template, renders its stored content as a PDF preview. For
 * a package it lists the package's templates in a second grid, and clicking a row previews that
 * template through sfDataGrid2_CellClick. dokumentpaket and einzeldokument must be set before
 * Refresh_Details, since they pick the layout and the query. opensource writes the type's template
 * to a randomly named temp file and opens it in Word or Excel.
 */
using Database;
using DOCGEN;
using Model;
using OnDoc.Klassen;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Events;
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using VBFileManagement;

namespace OnDoc.UIControls
{
    public partial class DokTypDetail : UserControl
    {
        /// <summary>
        /// Key of the document type; every query in this class filters on it, so it must be set
        /// before Refresh_Details, opensource or a grid click.
        /// </summary>
        public int dokumenttypnr { get; set; } = 0;
        /// <summary>
        /// 0 selects view_ondoc_doctypdetail and 1 the _nativ view; any other value runs neither
        /// query.
        /// </summary>
        public int einzeldokument { get; set; } = 0;
        public bool dokumentpaket { get; set; } = false;
        /// <summary>
        /// Filled by Refresh_Details with the dokument value of the clsdok built from the current
        /// template; stays empty when the type has no Image content.
        /// </summary>
        public string source { get; set; } = "";

        public DokTypDetail()
        {
            InitializeComponent();
            
        }

        /// <summary>
        /// Only dokumenttypnr is set here, so the refresh runs with the default flags: no package,
        /// einzeldokument 0.
        /// </summary>
        public DokTypDetail(int dokumenttypnr)
        {
            InitializeComponent();

            this.dokumenttypnr = dokumenttypnr;

            Refresh_Details();
        }

        public void Refresh_Details()
        {
            DataTable tabletoset = new DataTable();
            tabletoset.Columns.Add("Element");
            tabletoset.Columns.Add("Inhalt");

            // Package mode splits the left column between the detail grid (top) and the template
            // list (fill); otherwise the detail grid fills the column and the list is hidden.
            if (dokumentpaket) {
                sfDataGrid1.Dock = DockStyle.Top;
                groupBox2.Dock = DockStyle.Fill;
                groupBox2.Visible = true;
            }
            else {
                sfDataGrid1.Dock = DockStyle.Fill;
                groupBox2.Visible = false;
            }

            DB db = new DB(AppParams.connectionstring);
            if (einzeldokument == 0)
                db.Get_Tabledata("Select * from view_ondoc_doctypdetail where nr=" + dokumenttypnr, false, true);

            if (einzeldokument == 1)
                db.Get_Tabledata("Select * from view_ondoc_doctypdetail_nativ where nr=" + dokumenttypnr, false, true);
      
            //Paketvorlagen anzeigen
            if (dokumentpaket){
                // For a package, every later step reads this query's result instead, which must
                // have at least one row.
                db.Get_Tabledata("Select [Nr],[Bezeichung],[Beschreibung],[Hinweis],[zwingend],[sort],[ID],[DokTyp] from view_ondoc_docpacdetail where nr=" + dokumenttypnr + " order by sort", false, true);
                // The first four selected columns (Nr, Bezeichung, Beschreibung, Hinweis) of the
                // first row become name/value rows.
                for (int sp=0; sp < 4; sp++ )
                {
                    DataRow dr = tabletoset.NewRow();
                    dr[0] = db.dsdaten.Tables[0].Columns[sp].ColumnName;
                    dr[1] = db.dsdaten.Tables[0].Rows[0][sp].ToString();
                    tabletoset.Rows.Add(dr);
                }
                sfDataGrid1.DataSource = tabletoset;


                // Six removals at index 0 drop Nr through sort from the eight selected columns,
                // leaving ID and DokTyp for the template list; the click handler later reads ID by
                // name.
                db.dsdaten.Tables[0].Columns.RemoveAt(0);
                db.dsdaten.Tables[0].Columns.RemoveAt(0);
                db.dsdaten.Tables[0].Columns.RemoveAt(0);
                db.dsdaten.Tables[0].Columns.RemoveAt(0);
                db.dsdaten.Tables[0].Columns.RemoveAt(0);
                db.dsdaten.Tables[0].Columns.RemoveAt(0);

                sfDataGrid2.DataSource = db.dsdaten.Tables[0];
                db = null;
            }
            else
            {
                // Each column of the first result row becomes one Element/Inhalt row, except
                // Image, whose content drives the preview instead.
                foreach (DataColumn dc in db.dsdaten.Tables[0].Columns)
                {
                    if (dc.ColumnName != "Image")
                    {
                        DataRow dr = tabletoset.NewRow();
                        // Underscores are stripped from the display name, e.g. Dok_Typ shows as
                        // DokTyp.
                        dr[0] = dc.ColumnName.ToString().Replace("_", "");
                        dr[1] = db.dsdaten.Tables[0].Rows[0][dc.ColumnName].ToString();

                        //Prüfen ob Spalte einen Boolean-Wert enthält
                        try
                        {
                            // Boolean columns show as Ja or Nein; if the conversion throws, for
                            // example on a database null, the text already in dr[1] stays.
                            if (dc.DataType==typeof(Boolean))
                            {
                                if (Convert.ToBoolean(db.dsdaten.Tables[0].Rows[0][dc.ColumnName]) == false)
                                    dr[1] = "Nein";
                                else
                                    dr[1] = "Ja";
                            }
                        }
                        catch
                        {
                        }

                        tabletoset.Rows.Add(dr);
                    }
                    else
                    {
                        if (db.dsdaten.Tables[0].Rows[0][dc.ColumnName].ToString() != "")
                        {
                            // The Image content and the Applikation column of the same row feed
                            // both the clsdok, whose dokument goes into source, and the PDF
                            // conversion below.
                            DocGet _doc = new DocGet(AppParams.connectionstring);
                            //Derzeit verwendete Vorlage holen
                            clsdok _dok = new clsdok(db.dsdaten.Tables[0].Rows[0][dc.ColumnName].ToString(), db.dsdaten.Tables[0].Rows[0]["Applikation"].ToString(), "", "");

                            source = _dok.dokument;

                            string DokumentImage = "";
                            // Word and Excel content is converted to PDF and PDF content passes
                            // through; any other Applikation hands an empty string to the preview.
                            switch (db.dsdaten.Tables[0].Rows[0]["Applikation"].ToString().ToUpper())
                            {
                                case "WORD":
                                    DokumentImage = _doc.Convert_Word_To_PDF(db.dsdaten.Tables[0].Rows[0][dc.ColumnName].ToString(), null, false, false);
                                    break;
                                case "EXCEL":
                                    DokumentImage = _doc.Convert_Excel_To_PDF(db.dsdaten.Tables[0].Rows[0][dc.ColumnName].ToString());
                                    break;
                                case "PDF":
                                    DokumentImage = db.dsdaten.Tables[0].Rows[0][dc.ColumnName].ToString();
                                    break;
                            }
                            

                            this.docPreview1.show_base64(DokumentImage, "Dokumenttyp: " + this.dokumenttypnr);

                            _doc = null;
                            _dok= null;
                        }
                    }
                }

                sfDataGrid1.DataSource = tabletoset;
                db = null;
            }
        }

        /// <summary>
        /// Builds length characters, each drawn from the 62 letters and digits; a negative length
        /// gives an empty string.
        /// </summary>
        public string RandomString(int length)
        {
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
            char[] stringChars = new char[Math.Max(length, 0)];
            Random random = new Random();

            for (int i = 0; i < stringChars.Length; i++)
            {
                stringChars[i] = chars[random.Next(chars.Length)];
            }

            return new String(stringChars);
        }

        /// <summary>
        /// Runs three steps in order: look up the type's office_vorlagenr, get that template's
        /// application type and file extension, then write the template to a temp file and open it.
        /// </summary>
        public void opensource()
        {
            DB _db = new DB(AppParams.connectionstring);
            _db.Get_Tabledata("Select office_vorlagenr from dokumenttyp where dokumenttypnr=" + dokumenttypnr, false, true);
            string _vorlagenummer = _db.dsdaten.Tables[0].Rows[0][0].ToString();


            VBFileManagement.VBFileManagement _vbf = new VBFileManagement.VBFileManagement();
            _db.Get_ApplicationType_from_Vorlage(Convert.ToInt32(_vorlagenummer));
            string _apptype = _db.dsdaten.Tables[0].Rows[0][0].ToString();
            string _ext = _db.dsdaten.Tables[0].Rows[0][1].ToString();

            // The name is tempdir, twelve random characters, a dot and the extension; nothing is
            // inserted between tempdir and the random part.
            string _tempfile = AppParams.tempdir + RandomString(12) + "." + _ext;

            _vbf.Get_From_DB(Convert.ToInt32(_vorlagenummer), _tempfile, AppParams.connectionstring, false);
            _vbf = null;

            // The first letter of the type picks the program: W or D opens Word, E or X opens
            // Excel, anything else leaves the file written but unopened; the type must be
            // non-empty for Substring.
            if (_apptype.ToUpper().Substring(0, 1) == "W" || _apptype.ToUpper().Substring(0, 1) == "D")
            {
                var psi = new ProcessStartInfo();
                psi.FileName = "winword.exe";
                psi.Arguments = "/n \"" + _tempfile + "\"";

                Process process = new Process();
                process.StartInfo = psi;
                process.Start();
            }

            if (_apptype.ToUpper().Substring(0, 1) == "E" || _apptype.ToUpper().Substring(0, 1) == "X")
            {
                var psi = new ProcessStartInfo();
                psi.FileName = "excel.exe";
                psi.Arguments = " \"" + _tempfile + "\"";

                Process process = new Process();
                process.StartInfo = psi;
                process.Start();
            }
            _db = null;
        }

        /// <summary>
        /// Previews the package template behind the clicked row: its id comes from the bound
        /// DataRow, its type and content are fetched for this package and id, then converted as in
        /// Refresh_Details.
        /// </summary>
        private void sfDataGrid2_CellClick(object sender, CellClickEventArgs e)
        {
            string _id = "";
            string _apptype = "";
            string _vorlagenmemo = "";
            
            try
            {
                int rowIndex = e.DataRow.RowIndex;
                int colIndex = e.DataColumn.ColumnIndex;
                DataRowBase _r = e.DataRow;
                // If the clicked row has no bound DataRowView this yields null, and the resulting
                // exception is caught below, leaving the preview unchanged.
                DataRow _rwdat = (e.DataRow.RowData as DataRowView).Row;
                _id = Convert.ToInt32(_rwdat["id"]).ToString();


                DB _db = new DB(OnDoc.Klassen.AppParams.connectionstring);
                _db.Get_Tabledata("Select apptype,image from view_ondoc_docpacdetail where nr= " + dokumenttypnr + " and id=" + _id, false, true);
                _apptype = _db.dsdaten.Tables[0].Rows[0][0].ToString().ToUpper();
                _vorlagenmemo = _db.dsdaten.Tables[0].Rows[0][1].ToString();
                _db = null;


                DocGet _doc = new DocGet(OnDoc.Klassen.AppParams.connectionstring);
                string _dokument_base64 = "";
                switch (_apptype)
                {
                    case "WORD":
                        _dokument_base64 = _doc.Convert_Word_To_PDF(_vorlagenmemo, null, false, false);
                        break;
                    case "EXCEL":
                        _dokument_base64 = _doc.Convert_Excel_To_PDF(_vorlagenmemo);
                        break;
                    case "PDF":
                        _dokument_base64 = _vorlagenmemo;
                        break;
                }

                docPreview1.show_base64(_dokument_base64, "Dokumenttyp: " + dokumenttypnr);
                _doc = null;
            }
            catch
            {
            }

        }
    }
}
