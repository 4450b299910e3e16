using System;
using System.Data;
using System.Linq;
using Database;
using OnDoc.Helper;
using OnDoc.Klassen;

namespace OnDoc.Diverses
{
    /// <summary>
    /// A partner's addresses, whether the account is closed, and its persons or partners.
    /// </summary>
    public partial class PartnerDetails : Syncfusion.WinForms.Controls.SfForm
    {
        public PartnerDetails(int partnernr, bool nuradresse)
        {
            InitializeComponent();
            DB db = new DB(AppParams.connectionstring);
            db.add_parameter("@nrpar00", partnernr.ToString());
            db.Get_Tabledata("OnDoc_sp_partner_detail", true);
            lblinhaber.Text = Zeilen(db.dsdaten.Tables[0].Rows[0], "d");
            lblzustell.Text = Zeilen(db.dsdaten.Tables[0].Rows[0], "h");
            db.Get_Tabledata("select bkpar00, saldiert from partner where nrpar00=@nrpar00");
            Text = "Partner-Details " + partnernr + " " + db.dsdaten.Tables[0].Rows[0]["bkpar00"];
            lblsaldiert.Visible = Convert.ToBoolean(db.dsdaten.Tables[0].Rows[0]["saldiert"]);
            // true: the addresses only; the partner search passes false and gets the relations too.
            grpbeziehungen.Visible = !nuradresse;
            if (nuradresse)
                return;
            // The search's own list stays as it was.
            DataTable suche = clsPartner.partnerliste;
            clsPartner.partnerderperson(partnernr, partnernr < 100000000 ? 8 : 9);
            DataTable beziehungen = clsPartner.partnerliste;
            clsPartner.partnerliste = suche;
            TableHelper.FormatTable(ref beziehungen, "Partner", ref sfDataGrid1, true);
        }

        private static string Zeilen(DataRow adresse, string art)
        {
            return string.Join(Environment.NewLine, Enumerable.Range(1, 7).Select(i => adresse[art + i].ToString()).Where(z => z.Trim() != ""));
        }
    }
}
