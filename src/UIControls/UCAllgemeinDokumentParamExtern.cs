/*
 * Collects the partner for a document that an external system creates, and starts that creation.
 * The dokumenttypnr row in Dokumenttyp_BP_Person_Erstellung decides whether the partner search
 * looks for persons or business partners. The chosen partnernr fills the name label from the
 * partner table and fills both address boxes from OnDoc_sp_partner_detail. gendoc puts partnernr
 * into the uri template and starts the result as a process. check_bp_person checks the digit count
 * of partnernr against the same setting.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace OnDoc.UIControls
{
    public partial class UCAllgemeinDokumentParamExtern : UserControl
    {
        // Properties
        public bool personendokument { get; set; } = false;
        public bool bpdokument { get; set; } = false;
        public int dokumenttypnr { get; set; } = 0;
        public string uri { get; set; } = "";

        public int partnernr { get; set; } = 0;
        /// <summary>
        /// Set by check_bp_person: 0 when there is no conflict, 1 when the type needs a person but
        /// partnernr has fewer than 9 digits, 2 when it needs a non-person but partnernr has more
        /// than 8 digits.
        /// </summary>
        public int bpperson_error_type { get; set; } = 0;
        private bool bpperson_error { get; set; } = false;

        public UCAllgemeinDokumentParamExtern()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The type setting is read again before the dialog opens, so the search gets the current
        /// personendokument and bpdokument flags.
        /// </summary>
        private void btnpartnersuche_Click(object sender, EventArgs e)
        {
            set_personendokument();
            show_partnerdialog();
        }

        public bool set_personendokument()
        {
            Database.DB myDB = new Database.DB(OnDoc.Klassen.AppParams.connectionstring);
            myDB.Get_Tabledata("select * from Dokumenttyp_BP_Person_Erstellung where dokumenttypnr=" + this.dokumenttypnr.ToString());
            // No row for the type means the document goes to a business partner, not a person.
            if (myDB.dsdaten.Tables[0].Rows.Count == 0)
            {
                this.personendokument = false;
                this.bpdokument = true;
            }
            else
            {
                // Column 1 holds the kind: "2" marks a person document and "1" a non-person one,
                // while any other value leaves personendokument as it was. In this branch
                // bpdokument is only ever cleared, so a true left from an earlier call with no row
                // stays.
                if (myDB.dsdaten.Tables[0].Rows[0][1].ToString() == "2") this.personendokument = true;
                if (myDB.dsdaten.Tables[0].Rows[0][1].ToString() == "1") this.personendokument = false;
                if (this.personendokument == true)
                {
                    bpdokument = false;
                }
            }
            return this.personendokument;

        }

        private void show_partnerdialog()
        {
            Partnersuche myPartner = new Partnersuche(this.personendokument, true, this.bpdokument, this.dokumenttypnr);
            myPartner.ShowDialog();
            if (myPartner.DialogResult == DialogResult.OK)
            {
                this.partnernr = myPartner.partnernr;
                // A blue name label shows that the dialog reported a changed
                // person/business-partner choice; otherwise the label is black.
                if (myPartner.bpperson_changed)
                {
                    lblPartner.ForeColor = Color.Blue;
                }
                else lblPartner.ForeColor = System.Drawing.Color.Black;
                this.update_partner();
            }
            // The dialog is disposed after partnernr and bpperson_changed are read, because a form
            // shown with ShowDialog is not disposed when it closes.
            myPartner.Dispose();
        }

        public void update_partner()
        {
            Database.DB myDB = new Database.DB(OnDoc.Klassen.AppParams.connectionstring);
            myDB.Get_Tabledata("Select * from partner where nrpar00=" + this.partnernr.ToString());
            // Rows[0] is read without a count check, so a partnernr with no partner row throws
            // here.
            lblPartner.Text = myDB.dsdaten.Tables[0].Rows[0]["nrpar00"].ToString() + " " + myDB.dsdaten.Tables[0].Rows[0]["bkpar00"].ToString();
            myDB.clear_parameter();
            // Parameters are cleared first because the same DB object is reused; the stored
            // procedure gets the number as a string.
            myDB.add_parameter("@nrpar00", this.partnernr.ToString());
            myDB.Get_Tabledata("OnDoc_sp_partner_detail", true);
            this.txtPartnerInhaber.Text = "";
            this.txtPartnerZusteller.Text = "";
            string adrzust = "";
            // Columns d1 to d7 form the holder address and h1 to h7 the delivery address, one CRLF
            // line each; adrzust joins the h values only to test whether all of them are blank.
            for (int i = 1; i < 8; i++)
            {
                this.txtPartnerInhaber.Text += myDB.dsdaten.Tables[0].Rows[0]["d" + i.ToString()].ToString() + "\r\n";
                this.txtPartnerZusteller.Text += myDB.dsdaten.Tables[0].Rows[0]["h" + i.ToString()].ToString() + "\r\n";
                adrzust += myDB.dsdaten.Tables[0].Rows[0]["h" + i.ToString()].ToString();
            }
            // When all h columns are blank, the delivery box shows a copy of the seven holder
            // lines.
            if (adrzust == "")
            {
                this.txtPartnerZusteller.Text = this.txtPartnerInhaber.Text;
            }
            myDB = null;
        }

        public void Refresh_Details(String uri, String description)
        {
            this.uri = uri;
            lbluridescription.Text = description;
            // Zero means no document type or partner is set yet, so that lookup is skipped; the
            // type flags are set before the partner display.
            if (this.dokumenttypnr != 0)
            {
                set_personendokument();
            }
            if (this.partnernr != 0)
            {
                update_partner();
            }
        }

        public void gendoc()
        {
            try
            {
                String url = "";
                // Every &partnernr& is replaced, so a template ending "id=&partnernr&" with
                // partnernr 12345 becomes "id=12345". Process.Start then opens the string with its
                // registered handler.
                url = uri.Replace("&partnernr&", this.partnernr.ToString());
                System.Diagnostics.Process.Start(url);
            }
            catch (System.Exception ex)
            {
                // Any start failure shows the template before substitution and the exception text;
                // nothing is rethrown.
                String message = "Die Erstellung im externen System konnte nicht gestartet werden ('" + uri + "')" + System.Environment.NewLine + ex.Message;
                MessageBox.Show(message, "Externe Dokumenterstellung", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        public bool check_bp_person()
        {
            Database.DB myDB = new Database.DB(OnDoc.Klassen.AppParams.connectionstring);
            myDB.Get_Tabledata("select * from Dokumenttyp_BP_Person_Erstellung where dokumenttypnr=" + this.dokumenttypnr.ToString());
            this.bpperson_error_type = 0;
            if (myDB.dsdaten.Tables[0].Rows.Count > 0)
            {
                // The rule goes by digit count: person documents need at least 9 digits and others
                // at most 8. For example, 12345678 with kind "2" gives type 1, and 123456789 with
                // kind "1" gives type 2.
                if (myDB.dsdaten.Tables[0].Rows[0][1].ToString() == "2" && this.partnernr.ToString().Length < 9)
                {
                    this.bpperson_error = true;
                    this.bpperson_error_type = 1;
                    return false;
                }
                if (myDB.dsdaten.Tables[0].Rows[0][1].ToString() == "1" && this.partnernr.ToString().Length > 8)
                {
                    this.bpperson_error = true;
                    this.bpperson_error_type = 2;
                    return false;

                }
            }
            return true;
        }

        /// <summary>
        /// The regenerate button starts hidden; once callers show it, each click runs gendoc again
        /// with the current uri and partnernr.
        /// </summary>
        public void Show_Neugenerieren()
        {
            btnErneutGenerierung.Visible = true;
        }
        private void btnErneutGenerierung_Click(object sender, EventArgs e)
        {
            gendoc();
        }

        private void UCAllgemeinDokumentParamExtern_Load(object sender, EventArgs e)
        {

        }
    }
}
