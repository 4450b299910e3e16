// Stand-in for the Syncfusion WinForms library: the PDF viewer, reduced to what a host needs.
// It does not render pages; it shows the caption and the page count.
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.PdfViewer
{
    public class PdfViewerControl : UserControl
    {
        private static readonly Regex PageObject = new Regex(@"/Type\s*/Page(?![A-Za-z])");
        private readonly Label label = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
        private string caption = "";

        public PdfViewerControl()
        {
            Controls.Add(label);
        }

        public int PageCount { get; private set; }

        public bool IsDocumentLoaded { get; private set; }

        public int ZoomPercentage { get; set; } = 100;

        public string DocumentCaption
        {
            get { return caption; }
            set
            {
                caption = value ?? "";
                ShowState();
            }
        }

        /// <summary>Reads a PDF and counts its pages; data that is not a PDF throws.</summary>
        public new void Load(Stream pdf)
        {
            MemoryStream buffer = new MemoryStream();
            pdf.CopyTo(buffer);
            // Latin-1 keeps one character per byte, so the PDF keywords can be searched as text.
            string text = Encoding.GetEncoding(28591).GetString(buffer.ToArray());
            if (!text.StartsWith("%PDF", StringComparison.Ordinal))
            {
                throw new InvalidDataException("Keine PDF-Datei.");
            }
            PageCount = PageObject.Matches(text).Count;
            IsDocumentLoaded = true;
            ShowState();
        }

        public void Unload()
        {
            PageCount = 0;
            IsDocumentLoaded = false;
            ShowState();
        }

        private void ShowState()
        {
            label.Text = IsDocumentLoaded ? caption + Environment.NewLine + PageCount + " Seite(n)" : caption;
        }
    }
}
