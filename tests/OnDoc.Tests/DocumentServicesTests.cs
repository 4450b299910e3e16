/*
 * Calls the document services directly, without the UI. GenDocID creates a document record from a
 * clsDocData, and DocGenerator_from_EDOKA renders that record to Word or PDF. DocGet returns
 * stored files as they are or converted to PDF, and clsPartner searches partners and persons.
 * Documents come back Base64-encoded in clsdok.dokument; Bookmark writes one to the temp folder
 * and reads a bookmark's text through Word interop.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using Database;
using DOCGEN;
using Model;
using OnDoc.Klassen;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace OnDoc.Tests
{
    public class DocumentServicesTests
    {
        /// <summary>
        /// Decodes the document into a uniquely named .docx in tempdir, opens it in Word and
        /// returns the named bookmark's text; a missing bookmark makes the Bookmarks lookup fail.
        /// </summary>
        internal static string Bookmark(string base64, string name)
        {
            string file = AppParams.tempdir + Guid.NewGuid() + ".docx";
            File.WriteAllBytes(file, Convert.FromBase64String(base64));
            var doc = new Word.Application().Documents.Open(file);
            string text = doc.Bookmarks[name].Range.Text;
            doc.Close();
            return text;
        }

        private static DataRow Row(string sql)
        {
            var db = new DB(AppParams.connectionstring);
            db.Get_Tabledata(sql);
            return db.dsdaten.Tables[0].Rows[0];
        }

        [Fact]
        public void GeneratedDocumentHoldsThePartnersData()
        {
            var docdata = new clsDocData
            {
                PartnerNr = "1000300", DokumenttypNr = "1", Unterschrift_Links = "1", Unterschrift_Rechts = "2",
                Verantwortlich = "1", Team = "1", Zustaendig = "1", Status = "2", Ersteller = "1",
                DokumentDatum = "24.12.2026", Bezeichnung = "Weihnachtsgruss", As_Faksimile = "True"
            };
            // Besides returning the new id, GenDocID sets docdata.barcode_type and stores
            // As_Faksimile in the document's faksimile column.
            string dokumentid = new DocGen(AppParams.connectionstring).GenDocID(docdata);
            Assert.Equal("1", docdata.barcode_type);
            Assert.Equal("True", Row("select faksimile from dokument where dokumentid='" + dokumentid + "'")[0].ToString());

            clsdok dok = new DOCGEN.Generator.DocGenerator_from_EDOKA(AppParams.connectionstring, AppParams.tempdir, AppParams.RESTURI, AppParams.apikey, false)
                .Generate_Doc_EDOKA(dokumentid, ref docdata, false, 0, false);
            Assert.Equal("docx", dok.extension);
            Assert.Equal("Beispiel GmbH", Bookmark(dok.dokument, "Partner_Name"));
            Assert.Equal("3011 Bern", Bookmark(dok.dokument, "Partner_PLZOrt"));
            Assert.Equal("24.12.2026", Bookmark(dok.dokument, "Datum"));
            Assert.Equal("Anna Muster", Bookmark(dok.dokument, "Unterschrift_Links"));
            Assert.Equal(dokumentid, Bookmark(dok.dokument, "Dokumentid"));

            docdata.Result_as_PDF = "True";
            clsdok pdf = new DOCGEN.Generator.DocGenerator_from_EDOKA(AppParams.connectionstring).Generate_Doc_EDOKA(dokumentid, ref docdata, false, 0, false);
            Assert.Equal("pdf", pdf.extension);
            // A PDF file starts with the four ASCII bytes "%PDF".
            Assert.StartsWith("%PDF", Encoding.ASCII.GetString(Convert.FromBase64String(pdf.dokument), 0, 4));
        }

        [Fact]
        public void StoredDocumentComesAsItIsAndAsPdf()
        {
            var get = new DocGet(AppParams.connectionstring);
            clsdok excel = get.GetDoc("OD00000002");
            Assert.Equal("xlsx", excel.extension);
            Assert.Equal("X", excel.doktype);
            // GetDoc must return the stored bytes unchanged, compared byte for byte with the seed
            // file in the repository.
            Assert.Equal(File.ReadAllBytes(Ui.Repo("db/files/kalkulation_muster.xlsx")), Convert.FromBase64String(excel.dokument));

            clsdok pdf = get.GetDocAsPDF("OD00000002");
            Assert.Equal("P", pdf.doktype);
            // The check runs on the raw bytes, so 1200 must appear as plain ASCII text in the PDF.
            Assert.Contains("1200", Encoding.ASCII.GetString(Convert.FromBase64String(pdf.dokument)));
            // An unknown id yields an empty extension rather than an exception.
            Assert.Equal("", get.GetDoc("OD99999999").extension);
        }

        [Fact]
        public void PartnerSearchObeysThePersonPartnerRule()
        {
            // The connection string is set statically and must be set before search_partner is
            // called.
            clsPartner.set_connectionstring(AppParams.connectionstring);
            Assert.Equal(new[] { 1000208 }, clsPartner.search_partner("1000208", 50, 0, false, false, false).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["nrpar00"])));
            // With 1 instead of 0 as the third argument, "Muster" matches one Typ 1 row and one
            // Typ 2 row.
            DataTable muster = clsPartner.search_partner("Muster", 50, 1, false, false, false);
            Assert.Equal(new[] { 1000208, 100000001 }, muster.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["nrpar00"])));
            Assert.Equal(new[] { 1, 2 }, muster.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["Typ"])));
            // With the fourth flag set only 100000001 is left, and with the fifth flag only
            // 1000208.
            Assert.Equal(new[] { 100000001 }, clsPartner.search_partner("Muster", 50, 1, true, false, false).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["nrpar00"])));
            Assert.Equal(new[] { 1000208 }, clsPartner.search_partner("Muster", 50, 1, false, true, false).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["nrpar00"])));
            Assert.Empty(clsPartner.search_partner("Alt", 50, 1, false, false, false).Rows);
            // The two "Alt" matches are returned only when the last flag is set.
            Assert.Equal(2, clsPartner.search_partner("Alt", 50, 1, false, false, true).Rows.Count);
            // partnerderperson fills the static partnerliste, whose first row is read next.
            clsPartner.partnerderperson(1000208, 8);
            Assert.Equal(100000001, Convert.ToInt32(clsPartner.partnerliste.Rows[0]["nrpar00"]));
        }
    }
}
