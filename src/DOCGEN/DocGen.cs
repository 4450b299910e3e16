/*
 * Creates document records and signs stored Word documents. GenDocID draws a new id from the
 * database, inserts the dokument row by copying toApprove, bearbeitung_zwingend and
 * zu_retournieren from the document type, and reports through docdata.barcode_type whether that
 * type wants a barcode. signdoc loads a stored document through DocGet, writes it to tempdir, puts
 * the signer names into its bookmarks through Word interop and stores the file back with
 * Save_To_DB. The Unterschrift prefix is shared with DocGenerator_from_EDOKA, so generated and
 * signed documents show the same signature text.
 */
using System;
using System.Data;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using Database;
using OnDoc.Klassen;
using Word = Microsoft.Office.Interop.Word;

namespace DOCGEN
{
    /// <summary>
    /// New documents, their signatures and barcodes.
    /// </summary>
    public class DocGen
    {
        /// <summary>What a signature looks like in the signers' bookmarks.</summary>
        internal const string Unterschrift = "gez. ";

        /// <summary>
        /// Every method opens its own DB with this string; no connection is kept between calls.
        /// </summary>
        private readonly string connectionstring;

        public DocGen() : this(AppParams.connectionstring)
        {
        }

        public DocGen(string connectionstring)
        {
            this.connectionstring = connectionstring;
        }

        public DocGen(string connectionstring, string resturi, string apikey) : this(connectionstring)
        {
        }

        /// <summary>
        /// Reserves a new document id and writes the document's row from the data and its type;
        /// sets barcode_type ("1" when the type needs a barcode). "" when it failed.
        /// </summary>
        public string GenDocID(Model.clsDocData docdata)
        {
            try
            {
                var db = new DB(connectionstring);
                // The first column of the first returned row is taken as the new id; no row throws
                // and ends in the catch.
                db.Get_Tabledata("ondoc_new_dokumentid", true);
                string dokumentid = db.dsdaten.Tables[0].Rows[0][0].ToString();
                DateTime datum;
                // Expects a day.month.year text; null or unparsable input falls back to today, and
                // 54 stores it as yyyy-MM-dd.
                if (!DateTime.TryParse(docdata.DokumentDatum, CultureInfo.GetCultureInfo("de-DE"), DateTimeStyles.None, out datum))
                    datum = DateTime.Today;
                db.add_parameter("@dokumentid", dokumentid);
                // Zahl turns null or "" into "0", so unset numbers reach the insert as 0.
                db.add_parameter("@dokumenttypnr", Zahl(docdata.DokumenttypNr));
                db.add_parameter("@partnernr", Zahl(docdata.PartnerNr));
                db.add_parameter("@bezeichnung", docdata.Bezeichnung);
                db.add_parameter("@dokumentdatum", datum.ToString("yyyy-MM-dd"));
                db.add_parameter("@ersteller", Zahl(docdata.Ersteller));
                db.add_parameter("@verantwortlich", Zahl(docdata.Verantwortlich));
                db.add_parameter("@zustaendig", Zahl(docdata.Zustaendig));
                db.add_parameter("@teamnr", Zahl(docdata.Team));
                db.add_parameter("@status", Zahl(docdata.Status));
                db.add_parameter("@links", Zahl(docdata.Unterschrift_Links));
                db.add_parameter("@rechts", Zahl(docdata.Unterschrift_Rechts));
                // Only the exact text "True" gives "1"; "true" or null give "0".
                db.add_parameter("@faksimile", docdata.As_Faksimile == "True" ? "1" : "0");
                // Insert-select copies defaults from dokumenttyp; an unknown type number inserts
                // nothing, and the query at 68 then finds no row, throws, and the method returns
                // "".
                db.Exec_SQL("insert into dokument (dokumentid, dokumenttypnr, nrpar00, bezeichnung, dokumentdatum, erstellt_am, ersteller, mutiertam, mutierer, "
                    + "verantwortlich, zustaendig, teamnr, status, unterschriftlinks, unterschriftrechts, toApprove, bearbeitung_zwingend, faksimile, zu_retournieren) "
                    + "select @dokumentid, dokumenttypnr, @partnernr, @bezeichnung, @dokumentdatum, getdate(), @ersteller, getdate(), @ersteller, "
                    + "@verantwortlich, @zustaendig, @teamnr, @status, @links, @rechts, toapprove, bearbeitung_zwingend, @faksimile, zu_retournieren "
                    + "from dokumenttyp where dokumenttypnr=@dokumenttypnr");
                // No clear_parameter was called, so @dokumenttypnr from 51 is still bound here.
                db.Get_Tabledata("select barcode from dokumenttyp where dokumenttypnr=@dokumenttypnr");
                docdata.barcode_type = Convert.ToBoolean(db.dsdaten.Tables[0].Rows[0][0]) ? "1" : "0";
                return dokumentid;
            }
            catch (Exception ex)
            {
                // "" is the only failure signal, so callers must test for it.
                Logging.Logging.Error("GenDocID: " + ex.Message, "DOCGEN", "");
                return "";
            }
        }

        /// <summary>
        /// Signs a Word document: the bookmarks of its left and right signer get their signature,
        /// and the document is stored again. False when it is no Word document, has no signature
        /// bookmark or could not be stored.
        /// </summary>
        public bool signdoc(string dokumentid, string tempdir)
        {
            try
            {
                Model.clsdok dok = new DocGet(connectionstring).GetDoc(dokumentid);
                // Only documents of doktype "D" are handled; other types return false before any
                // file is written.
                if (dok.doktype != "D")
                    return false;
                var db = new DB(connectionstring);
                db.add_parameter("@dokumentid", dokumentid);
                // Left joins keep the row when a signer is not set; the null names then join to "
                // ", which Sign trims to "" and rejects.
                db.Get_Tabledata("select l.vorname, l.name, r.vorname, r.name from dokument d left join mitarbeiter l on l.mitarbeiternr=d.unterschriftlinks "
                    + "left join mitarbeiter r on r.mitarbeiternr=d.unterschriftrechts where d.dokumentid=@dokumentid");
                DataRow signer = db.dsdaten.Tables[0].Rows[0];
                // Plain concatenation, so tempdir must end with a path separator.
                string filename = tempdir + dokumentid + "_signiert." + dok.extension;
                File.WriteAllBytes(filename, Convert.FromBase64String(dok.dokument));
                var word = new Word.Application();
                Word.Document doc = word.Documents.Open(filename);
                // The single | evaluates both calls, so the right bookmark is filled even when the
                // left one already succeeded; signed is true if either was.
                bool signed = Sign(doc, "Unterschrift_Links", signer[0] + " " + signer[1]) | Sign(doc, "Unterschrift_Rechts", signer[2] + " " + signer[3]);
                doc.Save();
                doc.Close();
                word.Quit();
                // The file is always saved by Word, but it is stored back only when at least one
                // signature was written.
                if (signed)
                    db.Save_To_DB(dokumentid, filename, "", 0);
                File.Delete(filename);
                return signed;
            }
            catch (Exception ex)
            {
                Logging.Logging.Error("signdoc: " + ex.Message, "DOCGEN", dokumentid);
                return false;
            }
        }

        private static bool Sign(Word.Document doc, string bookmark, string name)
        {
            // Returns false, changing nothing, when the bookmark is missing or the name is blank
            // after trimming.
            if (!doc.Bookmarks.Exists(bookmark) || name.Trim() == "")
                return false;
            doc.Bookmarks[bookmark].Range.Text = Unterschrift + name.Trim();
            return true;
        }

        /// <summary>
        /// The document id as a barcode, a PNG in base64.
        /// </summary>
        public string Barcodetest(string dokumentid)
        {
            // The image from Bild is written to memory as PNG and returned in base64; both objects
            // are disposed by the using blocks.
            using (var image = new BarcodeLib.Barcode().Bild(dokumentid))
            using (var stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        private static string Zahl(string value)
        {
            // Only null and "" become "0"; whitespace such as " " passes through unchanged.
            return string.IsNullOrEmpty(value) ? "0" : value;
        }
    }
}
