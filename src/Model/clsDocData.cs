namespace Model
{
    /// <summary>
    /// What a new document is generated from: partner, type, signers, responsible people and the
    /// values shown in the creation dialog.
    /// </summary>
    public class clsDocData
    {
        public string PartnerNr { get; set; } = "";
        public string UseEDOKA_Values { get; set; } = "";
        public string DokumenttypNr { get; set; } = "";
        public string Unterschrift_Links { get; set; } = "";
        public string Unterschrift_Rechts { get; set; } = "";
        public string Verantwortlich { get; set; } = "";
        public string Team { get; set; } = "";
        public string Zustaendig { get; set; } = "";
        public string Status { get; set; } = "";
        public string Ersteller { get; set; } = "";
        public string DokumentDatum { get; set; } = "";
        public string Bezeichnung { get; set; } = "";
        public string Result_as_PDF { get; set; } = "";
        public string As_Faksimile { get; set; } = "";
        public string Dokumentid { get; set; } = "";
        public string barcode_type { get; set; } = "";
        public string barcode_content { get; set; } = "";
    }
}
