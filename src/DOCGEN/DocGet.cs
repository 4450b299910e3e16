using System;
using Database;
using Model;

namespace DOCGEN
{
    /// <summary>
    /// Reads stored documents, as they are or turned into PDF.
    /// </summary>
    public class DocGet
    {
        private readonly string connectionstring;

        public DocGet(string connectionstring)
        {
            this.connectionstring = connectionstring;
        }

        /// <summary>
        /// The stored document; an empty extension when there is none.
        /// </summary>
        public clsdok GetDoc(string dokumentid)
        {
            var db = new DB(connectionstring);
            db.add_parameter("@dokumentid", dokumentid);
            db.Get_Tabledata("select dbo.BinaryToBase64(inhalt) as dokument, extension from dokumentinhalt where dokumentid=@dokumentid");
            if (db.dsdaten.Tables[0].Rows.Count == 0)
                return new clsdok("", "", "", "");
            string extension = db.dsdaten.Tables[0].Rows[0]["extension"].ToString();
            return new clsdok(db.dsdaten.Tables[0].Rows[0]["dokument"].ToString(), extension, dokumentid + "." + extension, Doktype(extension));
        }

        public clsdok GetDocAsPDF(string dokumentid)
        {
            clsdok dok = GetDoc(dokumentid);
            if (dok.extension == "" || dok.doktype == "P")
                return dok;
            return new clsdok(ToPdf(dok.dokument, dok.extension, dokumentid), "pdf", dokumentid + ".pdf", "P");
        }

        /// <summary>
        /// The PDF that goes to the archive: the stored document, signed where it was signed.
        /// </summary>
        public clsdok GetDocAsFinalPDF(string dokumentid)
        {
            return GetDocAsPDF(dokumentid);
        }

        /// <summary>
        /// Embedding fonts and keeping form fields are options of a layout renderer; the renderer
        /// here writes the document's text only.
        /// </summary>
        public string Convert_Word_To_PDF(string dokument, string titel, bool embedfonts, bool preserveformfields)
        {
            return ToPdf(dokument, "docx", titel ?? "");
        }

        public string Convert_Excel_To_PDF(string dokument)
        {
            return ToPdf(dokument, "xlsx", "");
        }

        internal static string Doktype(string extension)
        {
            switch (extension.ToUpper().Substring(0, 1))
            {
                case "X":
                    return "X";
                case "P":
                    return "P";
                default:
                    return "D";
            }
        }

        internal static string ToPdf(string dokument, string extension, string titel)
        {
            return Convert.ToBase64String(PdfRenderer.Renderer.Render(Convert.FromBase64String(dokument), extension, titel));
        }
    }
}
