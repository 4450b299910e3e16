/*
 * Reads every dokument_bewilligung row of one document in the constructor, joined with the
 * approving employee's name, and binds the first result table to the grid.
 */
using Database;
using OnDoc.Klassen;

namespace OnDoc.windows
{
    /// <summary>
    /// The notes of all approvals of a document, newest first.
    /// </summary>
    public partial class ApprovalNotes : Syncfusion.WinForms.Controls.SfForm
    {
        public ApprovalNotes(string dokumentid)
        {
            InitializeComponent();
            Text = "Bewilligungs-History " + dokumentid;
            DB db = new DB(AppParams.connectionstring);
            db.add_parameter("@dokumentid", dokumentid);
            // The left join keeps approvals whose employee number matches no mitarbeiter row. Rows
            // with the same mutiert_am are then ordered by id, so their order stays fixed.
            db.Get_Tabledata("select b.mutiert_am as Datum, m.name + ' ' + m.vorname as Mitarbeiter, b.betreff as Betreff, b.notizgrund as Grund, b.notiz as Notiz "
                + "from dokument_bewilligung b left join mitarbeiter m on m.mitarbeiternr=b.mitarbeiter_bewilligung where b.dokumentid=@dokumentid order by b.mutiert_am desc, b.id desc");
            sfDataGrid1.DataSource = db.dsdaten.Tables[0];
        }
    }
}
