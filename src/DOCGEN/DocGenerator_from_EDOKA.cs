/*
 * Fills a document type's Office template and returns it as a clsdok. Generate_Doc_EDOKA loads the
 * template in base64 together with its extension and apptype. For Word templates it writes a temp
 * file, opens it in Word, writes each value from Feldwerte, with platzhalter overriding, into the
 * bookmark of the same name, then reads the saved file back. Feldwerte reads the partner, the two
 * signers and the active field rules, both the global ones (dokumenttypnr 0) and those of this
 * type, and maps each rule's lookup code to a value. Templates of other apptypes, and nurVorlage
 * requests, come back unfilled, optionally converted by DocGet.ToPdf.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Database;
using Model;
using OnDoc.Klassen;
using Word = Microsoft.Office.Interop.Word;

namespace DOCGEN.Generator
{
    /// <summary>
    /// Generates a document from its type's Office template: the template's bookmarks are filled
    /// after the field rules (Vorlagenfeldregel) of the type with the partner's address, the date,
    /// the signers and the values of the creation dialog.
    /// </summary>
    public class DocGenerator_from_EDOKA
    {
        private readonly string connectionstring;
        /// <summary>
        /// Used by plain concatenation with file names, so it must end with a path separator.
        /// </summary>
        private readonly string tempdir;

        public DocGenerator_from_EDOKA(string connectionstring)
            : this(connectionstring, AppParams.tempdir, AppParams.RESTURI, AppParams.apikey, AppParams.Office_Fill_DocIO)
        {
        }

        /// <summary>
        /// The templates are filled through Word whatever fill engine is configured.
        /// </summary>
        public DocGenerator_from_EDOKA(string connectionstring, string tempdir, string resturi, string apikey, bool office_fill_docio)
        {
            this.connectionstring = connectionstring;
            this.tempdir = tempdir;
        }

        /// <summary>
        /// The generated document (as PDF when docdata.Result_as_PDF is "True"). nurVorlage gives
        /// the template unfilled, partnernr other than 0 fills it for that partner instead of
        /// docdata's, mitUnterschriften signs it at once. vorlage64 (base64) replaces the type's
        /// template, platzhalter gives further bookmarks their values.
        /// </summary>
        public clsdok Generate_Doc_EDOKA(string dokumentid, ref clsDocData docdata, bool nurVorlage, int partnernr, bool mitUnterschriften,
            string vorlage64 = null, Dictionary<string, string> platzhalter = null)
        {
            var db = new DB(connectionstring);
            db.add_parameter("@dokumenttypnr", docdata.DokumenttypNr);
            db.Get_Tabledata("select dbo.BinaryToBase64(v.vorlage) as vorlage, v.extension, v.apptype from dokumenttyp t "
                + "inner join office_vorlage v on v.office_vorlagenr=t.office_vorlagenr where t.dokumenttypnr=@dokumenttypnr");
            // A type without a joined template has no row, and the exception goes to the caller
            // because nothing here catches it.
            DataRow vorlage = db.dsdaten.Tables[0].Rows[0];
            string extension = vorlage["extension"].ToString();
            // vorlage64 replaces only the content; extension and apptype still come from the
            // type's template.
            string dokument = vorlage64 ?? vorlage["vorlage"].ToString();

            if (!nurVorlage && vorlage["apptype"].ToString() == "WORD")
            {
                string filename = tempdir + dokumentid + "_generiert." + extension;
                File.WriteAllBytes(filename, Convert.FromBase64String(dokument));
                var word = new Word.Application();
                Word.Document doc = word.Documents.Open(filename);
                // partnernr 0 means docdata.PartnerNr is used.
                Dictionary<string, string> werte = Feldwerte(dokumentid, docdata, partnernr != 0 ? partnernr.ToString() : docdata.PartnerNr, mitUnterschriften);
                // Caller values replace rule values of the same key and add new keys; a null
                // platzhalter adds nothing.
                foreach (KeyValuePair<string, string> feld in platzhalter ?? new Dictionary<string, string>())
                    werte[feld.Key] = feld.Value;
                foreach (KeyValuePair<string, string> feld in werte)
                {
                    // Keys without a matching bookmark are skipped, so rules may name fields that
                    // a template lacks.
                    if (doc.Bookmarks.Exists(feld.Key))
                        doc.Bookmarks[feld.Key].Range.Text = feld.Value;
                }
                doc.Save();
                doc.Close();
                word.Quit();
                // Read back after Word has saved and closed the file, so the returned base64 holds
                // the filled content.
                dokument = Convert.ToBase64String(File.ReadAllBytes(filename));
                File.Delete(filename);
            }
            // Only the exact text "True" asks for PDF; the result then always gets the extension
            // "pdf" and doktype "P".
            if (docdata.Result_as_PDF == "True")
                return new clsdok(DocGet.ToPdf(dokument, extension, dokumentid), "pdf", dokumentid + ".pdf", "P");
            return new clsdok(dokument, extension, dokumentid + "." + extension, DocGet.Doktype(extension));
        }

        /// <summary>
        /// Bookmark name → value, after the type's field rules and their lookups.
        /// </summary>
        public Dictionary<string, string> Feldwerte(string dokumentid, clsDocData docdata, string partnernr, bool mitUnterschriften)
        {
            // One DB carries @partnernr, @links and @rechts for both queries that follow.
            var db = new DB(connectionstring);
            db.add_parameter("@partnernr", partnernr);
            db.add_parameter("@links", docdata.Unterschrift_Links);
            db.add_parameter("@rechts", docdata.Unterschrift_Rechts);
            db.Get_Tabledata("select anrede, vorname, name, strasse, plz, ort, briefanrede from partner where nrpar00=@partnernr");
            // An unknown partner gives null, and every &PA_ lookup then yields null, so those
            // bookmarks keep their template text.
            DataRow partner = db.dsdaten.Tables[0].Rows.Count > 0 ? db.dsdaten.Tables[0].Rows[0] : null;
            // When both signers are the same employee, one row comes back and both lookups at 253
            // and 254 find it.
            db.Get_Tabledata("select mitarbeiternr, vorname, name from mitarbeiter where mitarbeiternr in (@links, @rechts)");
            var namen = new Dictionary<string, string>();
            foreach (DataRow ma in db.dsdaten.Tables[0].Rows)
                namen[ma[0].ToString()] = (mitUnterschriften ? DocGen.Unterschrift : "") + ma[1] + " " + ma[2];

            // Drops the partner and signer parameters, so the rule query is bound to
            // @dokumenttypnr only.
            db.clear_parameter();
            db.add_parameter("@dokumenttypnr", docdata.DokumenttypNr);
            db.Get_Tabledata("select feldname, datentyp, lookup from Vorlagenfeldregel where aktiv=1 and (dokumenttypnr=0 or dokumenttypnr=@dokumenttypnr)");
            var werte = new Dictionary<string, string>();
            foreach (DataRow regel in db.dsdaten.Tables[0].Rows)
            {
                string wert;
                switch (regel["lookup"].ToString())
                {
                    case "&PA_ANREDE": wert = partner?["anrede"].ToString(); break;
                    // Trim removes the leading space left when the partner has no first name.
                    case "&PA_NAME": wert = partner == null ? null : (partner["vorname"] + " " + partner["name"]).Trim(); break;
                    case "&PA_STRASSE": wert = partner?["strasse"].ToString(); break;
                    case "&PA_PLZORT": wert = partner == null ? null : partner["plz"] + " " + partner["ort"]; break;
                    case "&PA_BRIEFANREDE": wert = partner?["briefanrede"].ToString(); break;
                    case "&DO_BEZEICHNUNG": wert = docdata.Bezeichnung; break;
                    case "&DO_ID": wert = dokumentid; break;
                    // A signer number with no matching row sets wert to null, so the field is left
                    // out.
                    case "&MA_LINKS": namen.TryGetValue(docdata.Unterschrift_Links, out wert); break;
                    case "&MA_RECHTS": namen.TryGetValue(docdata.Unterschrift_Rechts, out wert); break;
                    // Any other lookup gives the document date if the rule's datentyp is "DATUM",
                    // otherwise null.
                    default: wert = regel["datentyp"].ToString() == "DATUM" ? Datum(docdata.DokumentDatum) : null; break;
                }
                // Null values are never added, so their bookmarks keep the template's text.
                if (wert != null)
                    werte[regel["feldname"].ToString()] = wert;
            }
            return werte;
        }

        private static string Datum(string datum)
        {
            DateTime wert;
            // Parsed as day.month.year and returned as dd.MM.yyyy; unparsable or null input gives
            // today's date.
            return DateTime.TryParse(datum, System.Globalization.CultureInfo.GetCultureInfo("de-DE"), System.Globalization.DateTimeStyles.None, out wert)
                ? wert.ToString("dd.MM.yyyy") : DateTime.Today.ToString("dd.MM.yyyy");
        }
    }
}
