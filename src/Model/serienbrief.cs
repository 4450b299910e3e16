using System.Data;

namespace Model
{
    /// <summary>
    /// One mail-merge letter: its type and template, the recipients (table 0) and the fields the
    /// template uses (table "UsedFelder").
    /// </summary>
    public class serienbrief
    {
        public int serienbriefnr { get; set; }
        public int dokumenttypnr { get; set; }
        public string filename { get; set; } = "";
        public string VorlageBase64 { get; set; } = "";
        public int status { get; set; }
        public DataSet dsempfaenger { get; set; } = new DataSet();
    }
}
