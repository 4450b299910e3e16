/*
 * Shows one document's log entries in a read-only grid, newest first, joined to the name of the
 * employee who made each entry.
 */
using OnDoc.Klassen;
using Syncfusion.WinForms.Controls;

namespace OnDoc.Diverses
{
    /// <summary>The history of a document as DocLog recorded it, newest first.</summary>
    public partial class DokHistory : SfForm
    {
        public DokHistory(string dokumentid)
        {
            InitializeComponent();
            this.Style.TitleBar.BackColor = Theaming.Titelbar();
            this.Style.TitleBar.ForeColor = Theaming.TitelFontColor();
            this.Style.ShadowOpacity = Theaming.ShadowOpacity;
            this.Style.InactiveShadowOpacity = Theaming.InactivShadowOpacity;
            this.Text = "Historie " + dokumentid;
            var db = new Database.DB(AppParams.connectionstring);
            db.add_parameter("@dokumentid", dokumentid);
            // The left join keeps entries whose employee no longer matches a row, leaving
            // Mitarbeiter empty; l.id orders entries with equal timestamps.
            db.Get_Tabledata("select l.datum as Datum, m.name+' '+m.vorname as Mitarbeiter, l.aktion as Aktion, l.meldung as Meldung, l.quelle as Quelle "
                + "from OnDoc_DocLog l left join mitarbeiter m on m.mitarbeiternr=l.mitarbeiternr where l.dokumentid=@dokumentid order by l.datum desc, l.id desc");
            sfDataGrid1.DataSource = db.dsdaten.Tables[0];
        }
    }
}
