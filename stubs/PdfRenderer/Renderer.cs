// Stand-in for a PDF renderer (Word/Excel -> PDF): writes the document's text into a plain PDF 1.4,
// one line per paragraph or table row, Helvetica, about 50 lines a page. No layout, no images.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace PdfRenderer
{
    public static class Renderer
    {
        const int LinesPerPage = 50;
        static readonly XNamespace W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
        static readonly XNamespace S = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";

        public static byte[] Render(byte[] document, string extension, string title = "")
        {
            string ext = (extension ?? "").Trim().TrimStart('.').ToLowerInvariant();
            if (ext == "pdf")
            {
                return document;
            }
            return ToPdf(TextLines(document ?? new byte[0], ext), title ?? "");
        }

        /// <summary>The document's text, one string per output line.</summary>
        public static List<string> TextLines(byte[] document, string ext)
        {
            try
            {
                if (ext == "docx" || ext == "docm" || ext == "dotx")
                {
                    using (var zip = new ZipArchive(new MemoryStream(document), ZipArchiveMode.Read))
                    {
                        var body = Load(zip, "word/document.xml");
                        return body == null ? new List<string>()
                            : body.Descendants(W + "p").Select(p => string.Concat(p.Descendants(W + "t").Select(t => t.Value))).ToList();
                    }
                }
                if (ext == "xlsx" || ext == "xlsm")
                {
                    using (var zip = new ZipArchive(new MemoryStream(document), ZipArchiveMode.Read))
                    {
                        var sst = Load(zip, "xl/sharedStrings.xml");
                        var shared = sst == null ? new List<string>()
                            : sst.Root.Elements(S + "si").Select(si => string.Concat(si.Descendants(S + "t").Select(t => t.Value))).ToList();
                        var lines = new List<string>();
                        var sheets = zip.Entries.Where(e => e.FullName.StartsWith("xl/worksheets/") && e.FullName.EndsWith(".xml"))
                            .OrderBy(e => e.FullName.Length).ThenBy(e => e.FullName, StringComparer.Ordinal);
                        foreach (var sheet in sheets)
                        {
                            foreach (var row in Load(zip, sheet.FullName).Descendants(S + "row"))
                            {
                                lines.Add(string.Join("\t", row.Elements(S + "c").Select(c => Cell(c, shared))));
                            }
                        }
                        return lines;
                    }
                }
            }
            catch (InvalidDataException)
            {
                // Not a zip package: the bytes are shown as text.
            }
            return Encoding.UTF8.GetString(document).Replace("\r\n", "\n").Split('\n', '\r').ToList();
        }

        static XDocument Load(ZipArchive zip, string name)
        {
            var entry = zip.GetEntry(name);
            if (entry == null)
            {
                return null;
            }
            using (var s = entry.Open())
            {
                return XDocument.Load(s);
            }
        }

        static string Cell(XElement c, List<string> shared)
        {
            string type = (string)c.Attribute("t"), v = (string)c.Element(S + "v") ?? "";
            if (type == "s")
            {
                int i;
                return int.TryParse(v, out i) && i >= 0 && i < shared.Count ? shared[i] : "";
            }
            if (type == "inlineStr")
            {
                return string.Concat(c.Descendants(S + "t").Select(t => t.Value));
            }
            return v;
        }

        /// <summary>Writes the lines as a PDF 1.4 with Helvetica in WinAnsi encoding.</summary>
        public static byte[] ToPdf(List<string> lines, string title)
        {
            int pages = Math.Max(1, (lines.Count + LinesPerPage - 1) / LinesPerPage);
            var objs = new List<string>();
            objs.Add("<< /Type /Catalog /Pages 2 0 R >>");
            objs.Add("<< /Type /Pages /Kids [" + string.Join(" ", Enumerable.Range(0, pages).Select(p => (6 + 2 * p) + " 0 R")) + "] /Count " + pages + " >>");
            objs.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            objs.Add("<< /Title (" + Escape(title) + ") /Producer (PdfRenderer stand-in) >>");
            for (int p = 0; p < pages; p++)
            {
                var sb = new StringBuilder("BT /F1 10 Tf 14 TL 50 800 Td\n");
                foreach (var line in lines.Skip(p * LinesPerPage).Take(LinesPerPage))
                {
                    sb.Append('(').Append(Escape(line)).Append(") Tj T*\n");
                }
                sb.Append("ET");
                objs.Add("<< /Length " + sb.Length + " >>\nstream\n" + sb + "\nendstream");
                objs.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * p) + " 0 R >>");
            }
            var pdf = new StringBuilder("%PDF-1.4\n%\u00e2\u00e3\u00cf\u00d3\n");
            var offsets = new List<int>();
            for (int i = 0; i < objs.Count; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objs[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objs.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (int o in offsets)
            {
                pdf.Append(o.ToString("D10")).Append(" 00000 n \n");
            }
            pdf.Append("trailer\n<< /Size ").Append(objs.Count + 1).Append(" /Root 1 0 R /Info 4 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            // Every character is below 256 here, so string offsets are byte offsets.
            return Encoding.GetEncoding(28591).GetBytes(pdf.ToString());
        }

        /// <summary>PDF string escaping; tabs become spaces, anything outside printable Latin-1 becomes '?'.</summary>
        static string Escape(string s)
        {
            var sb = new StringBuilder();
            foreach (char ch in s ?? "")
            {
                char c = ch == '\t' ? ' ' : ch;
                if (c == '(' || c == ')' || c == '\\')
                {
                    sb.Append('\\');
                }
                sb.Append(c < 32 || (c >= 127 && c < 160) || c > 255 ? '?' : c);
            }
            return sb.ToString();
        }
    }
}
