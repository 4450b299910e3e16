using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DOCGEN;
using Model;
using OnDoc.Klassen;

namespace OnDoc.UIControls
{
    /// <summary>
    /// Shows a document as PDF; its toolbar opens the shown document in its program.
    /// </summary>
    public partial class DocPreview : UserControl
    {
        private string dokumentid = "";

        /// <summary>
        /// Zoom in percent for set_zoom; 0 keeps the viewer's own.
        /// </summary>
        public int ZoomPercentage { get; set; }

        public DocPreview()
        {
            InitializeComponent();
        }

        /// <summary>
        /// An empty or unknown id clears the viewer.
        /// </summary>
        public void Show_Doc(string dokumentid)
        {
            Anzeigen(new DocGet(AppParams.connectionstring).GetDocAsPDF(dokumentid).dokument, dokumentid, dokumentid);
        }

        public void show_base64(string base64pdf, string caption)
        {
            Anzeigen(base64pdf, caption, "");
        }

        public void clear_viewer()
        {
            Anzeigen("", "", "");
        }

        public void Hide_Editbuttons()
        {
            toolStrip1.Visible = false;
        }

        public void set_zoom()
        {
            if (ZoomPercentage > 0)
                pdfViewerControl1.ZoomPercentage = ZoomPercentage;
        }

        private void Anzeigen(string base64pdf, string caption, string dokumentid)
        {
            if (string.IsNullOrEmpty(base64pdf))
            {
                pdfViewerControl1.Unload();
                caption = dokumentid = "";
            }
            else
            {
                pdfViewerControl1.Load(new MemoryStream(Convert.FromBase64String(base64pdf)));
                set_zoom();
            }
            pdfViewerControl1.DocumentCaption = caption;
            this.dokumentid = dokumentid;
            btnoeffnen.Enabled = dokumentid != "";
        }

        /// <summary>
        /// Opens a copy of the stored document in Word, Excel or the PDF program, under its own name
        /// so that a copy being edited stays untouched.
        /// </summary>
        private void btnoeffnen_Click(object sender, EventArgs e)
        {
            clsdok dok = new DocGet(AppParams.connectionstring).GetDoc(dokumentid);
            string datei = new global::Helper.clsFileHelper().save_temp_file(dok.dokument, dokumentid, AppParams.tempdir, dok.extension, "Vorschau_" + dok.dokumentname);
            if (dok.doktype == "P")
                Process.Start(datei);
            else
                Process.Start(dok.doktype == "X" ? "excel.exe" : "winword.exe", "\"" + datei + "\"");
        }
    }
}
