namespace Model
{
    /// <summary>
    /// An HTML mail as the REST service's API/SendHTMLMail takes it.
    /// </summary>
    public class EMail
    {
        public string empfaenger { get; set; } = "";
        public string betreff { get; set; } = "";
        public string body { get; set; } = "";
        public string absender { get; set; } = "";
    }

    /// <summary>
    /// Upload of a document to the archive.
    /// </summary>
    public class OnBaseDocUpload
    {
        public class OnBaseDokument
        {
        }
    }
}
