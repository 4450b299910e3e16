namespace Model
{
    /// <summary>
    /// A document on its way between database, REST service and Office: the content as base64,
    /// its file extension, its name and its kind (D Word, X Excel, P PDF).
    /// </summary>
    public class clsdok
    {
        public string dokument { get; set; }
        public string extension { get; set; }
        public string dokumentname { get; set; }
        public string doktype { get; set; }

        public clsdok(string dokument, string extension, string dokumentname, string doktype = "")
        {
            this.dokument = dokument;
            this.extension = extension;
            this.dokumentname = dokumentname;
            this.doktype = doktype;
        }
    }
}
