using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// One envelope for the mailing line: the documents of one recipient and how they go out.
    /// </summary>
    public class Versandpaket
    {
        public List<Versanddokument> Dokument { get; set; } = new List<Versanddokument>();
        public int partnernr { get; set; }
        public string Versandoption { get; set; } = "";
        public string Mitteilung { get; set; } = "";
        public string GAS { get; set; } = "";
        public string GASAdresse { get; set; } = "";
        public string PaketNr { get; set; } = "";
        public bool isSerienbrief { get; set; }
        public serienbrief sb { get; set; }
    }

    /// <summary>
    /// A document in a mailing-line envelope.
    /// </summary>
    public class Versanddokument
    {
        public string DokumentID { get; set; }
        public string Doktyp { get; set; }
        public string Partnernr { get; set; }
        public int inteintragnr { get; set; }
        public string Bezeichnung { get; set; } = "";
        public string dokument { get; set; } = "";

        public Versanddokument(string dokumentid, string doktyp, string partnernr)
        {
            DokumentID = dokumentid;
            Doktyp = doktyp;
            Partnernr = partnernr;
        }
    }
}
