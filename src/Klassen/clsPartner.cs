using System.Data;
using Database;

namespace OnDoc.Klassen
{
    /// <summary>
    /// Partner search: business partners have numbers below 100000000, persons above. partnerliste
    /// holds the last result (nrpar00, bkpar00, saldiert, Typ 1 = partner, 2 = person).
    /// </summary>
    public static class clsPartner
    {
        public static DataTable partnerliste = new DataTable();
        private static string connectionstring = "";

        private const string Spalten = "select top 50 nrpar00, bkpar00, saldiert, case when nrpar00 < 100000000 then 1 else 2 end as Typ, ort from partner";

        public static void set_connectionstring(string value)
        {
            connectionstring = value;
        }

        /// <summary>
        /// The list shown before a search: partners whose accounts are not closed.
        /// </summary>
        public static DataTable get_partnerliste()
        {
            return Suche(new DB(connectionstring), Spalten + " where saldiert=0 order by bkpar00");
        }

        /// <summary>
        /// By number (mode 0, the number's beginning) or short name (mode 1, a part of it), at most
        /// max hits; only persons for a person document, only partners for a partner document,
        /// closed accounts only when asked.
        /// </summary>
        public static DataTable search_partner(string text, int max, int mode, bool personendokument, bool bpdokument, bool saldiert)
        {
            var db = new DB(connectionstring);
            db.add_parameter("@suche", mode == 0 ? text + "%" : "%" + text + "%");
            string sql = Spalten.Replace("top 50", "top " + max) + (mode == 0 ? " where cast(nrpar00 as char(20)) like @suche" : " where bkpar00 like @suche");
            if (personendokument)
                sql += " and nrpar00 >= 100000000";
            if (bpdokument)
                sql += " and nrpar00 < 100000000";
            if (!saldiert)
                sql += " and saldiert=0";
            return Suche(db, sql + " order by nrpar00");
        }

        /// <summary>
        /// Mode 8: the persons of the partner nr; mode 9: the partners of the person nr.
        /// </summary>
        public static void partnerderperson(int nr, int mode)
        {
            var db = new DB(connectionstring);
            db.add_parameter("@nr", nr.ToString());
            Suche(db, Spalten + (mode == 8
                ? " where nrpar00 in (select Person_Nummer from Partner_Rel where Aktiv=1 and BP_Nr=@nr)"
                : " where nrpar00 in (select BP_Nr from Partner_Rel where Aktiv=1 and Person_Nummer=@nr)") + " order by nrpar00");
        }

        private static DataTable Suche(DB db, string sql)
        {
            db.Get_Tabledata(sql);
            partnerliste = db.dsdaten.Tables[0];
            return partnerliste;
        }
    }
}
