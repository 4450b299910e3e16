/*
 * Runs a partner search dialog: the constructor points clsPartner at the application connection
 * string, and Load fills the grid from clsPartner. The user searches by number or short name, and
 * each search replaces the grid's data source and reformats it from the static
 * clsPartner.partnerliste. Selection, double-click and the select button all go through
 * get_details, which copies the current row into the public result fields and decides whether that
 * row may be accepted. An accepted row either closes the form with DialogResult.OK or, when
 * keepalive is set, is broadcast while the form stays open.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Database;
using OnDoc.Klassen;
using BroadcastListener;
using BroadcastListener.Classes;
using System.Collections.ObjectModel;
using OnDoc.Helper;
using OnDoc.Diverses;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Events;
using Syncfusion.WinForms.Controls;



namespace OnDoc.UIControls
{
    public partial class Partnersuche : SfForm
    {
        /// <summary>
        /// Result fields for the caller, filled by get_details from the selected row's nrpar00 and
        /// bkpar00 columns; they keep their values even when get_details rejects the row.
        /// </summary>
        public int partnernr = 0;
        public string partnerkurzname = "";

        /// <summary>
        /// When true, btnsuche_Click skips its closing get_details call.
        /// </summary>
        public bool bpperson_changed { get; set; } = false;

        /// <summary>
        /// Taken from the selected row's "saldiert" column, but only after the number checks in
        /// get_details pass.
        /// </summary>
        public bool partnersaldiert = false;

        public bool person = false;

        /// <summary>
        /// Passed to search_partner; get_details also rejects partner numbers below 100000000 when
        /// this is set.
        /// </summary>
        public bool personendokument { get; set; } = false;

        /// <summary>
        /// Passed to search_partner; get_details also rejects partner numbers above 100000000 when
        /// this is set.
        /// </summary>
        public bool bpdokument { get; set; } = false;

        /// <summary>
        /// Turns on the second group of checks in get_details, the number threshold again and the
        /// dokumenttyp "vertrag" lookup for saldiert partners.
        /// </summary>
        public bool check_bp_person { get; set; } = false;

        /// <summary>
        /// Looked up in the dokumenttyp table only when check_bp_person is set and the selected
        /// partner is saldiert.
        /// </summary>
        public int dokumenttypnr { get; set; } = 0;

        ////////Hilfsparameter
        public int personnr = 0;
        public string personkurzname = "";

        /// <summary>
        /// When true, a double-click on an accepted row broadcasts the partner number instead of
        /// closing the form.
        /// </summary>
        public bool keepalive { get; set; } = false;

        /// <summary>
        /// One-shot flag: if a number search returns exactly one row while it is set,
        /// btnsuche_Click clears it and returns with the form still open.
        /// </summary>
        public bool keepopen { get; set; } = false;

        /// <summary>
        /// Sets the connection string before Load queries clsPartner, and also hooks the grid's
        /// TableControl double-click, the only handler that broadcasts in keepalive mode.
        /// </summary>
        public Partnersuche(bool keepalive = false)
        {
            InitializeComponent();
            clsPartner.set_connectionstring(AppParams.connectionstring);
            trefferlistedata.TableControl.DoubleClick += TableControl_DoubleClick;
            this.keepalive = keepalive;
        }

        /// <summary>
        /// A call with exactly three bools binds here rather than to the next constructor, because
        /// C# prefers the overload that needs no default argument; keepalive stays false and
        /// dokumenttypnr stays 0.
        /// </summary>
        public Partnersuche(bool personendokument, bool check_bp_person, bool bpdokument)
        {
            InitializeComponent();
            this.personendokument = personendokument;
            this.check_bp_person = check_bp_person;
            this.bpdokument = bpdokument;
            clsPartner.set_connectionstring(AppParams.connectionstring);
            trefferlistedata.TableControl.DoubleClick += TableControl_DoubleClick;
        }

        /// <summary>
        /// Same as the three-flag constructor, plus the document type used by the saldiert check in
        /// get_details.
        /// </summary>
        public Partnersuche(bool personendokument, bool check_bp_person, bool bpdokument, int dokumenttypnr = 0)
        {
            InitializeComponent();
            this.personendokument = personendokument;
            this.bpdokument = bpdokument;
            this.check_bp_person = check_bp_person;
            clsPartner.set_connectionstring(AppParams.connectionstring);
            trefferlistedata.TableControl.DoubleClick += TableControl_DoubleClick;
            this.dokumenttypnr = dokumenttypnr;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Places the form at the cursor if it fits below it; otherwise it is lifted by its
            // height plus 50. Example: screen height 1080, form height 438, cursor Y 700 is not
            // below 642, so the top goes to 700 - 488 = 212.
            if (System.Windows.Forms.Cursor.Position.Y < System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - this.Height)
            {
                this.SetDesktopLocation(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y);
            }
            else
            {
                this.SetDesktopLocation(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y - (this.Height + 50));
            }
            toolTip1.SetToolTip(btnbpperson, "Partner (BP's) von der Person / Person vom Partner (BP)");
            // FormatTable below is given clsPartner.partnerliste, not the returned value, so both
            // must describe the same table.
            trefferlistedata.DataSource = clsPartner.get_partnerliste();
            try
            {
                TableHelper.FormatTable(ref clsPartner.partnerliste, "Partner", ref trefferlistedata, true);
                trefferlistedata.Columns[0].HeaderText = "Kunden-Nr.";
                try
                {
                    // Widens the first column by 20 pixels; a failure here is ignored so the rest
                    // of the setup still runs.
                    trefferlistedata.Columns[0].Width = trefferlistedata.Columns[0].Width + 20;
                }
                catch
                {
                }
                if (trefferlistedata.RowCount > 0)
                {
                    btnauswaehlen.Enabled = true;
                }
                // Selects the first row so that get_details has a current row to read.
                trefferlistedata.SelectedIndex = 0;
            }
            catch
            {
            }
            // Replaces the designer title and label text at runtime.
            Text = "Kunde suchen";
            lblPartnerNr.Text = "Kunde-Nr";
        }

        private void btnsuche_Click(object sender, EventArgs e)
        {
            if (chkkeepalive.Checked)
            {
                keepopen = true;
            }
            // Number search runs first; if the short-name box is also filled, the name search that
            // follows replaces these results.
            if (txtPartnerNr.Text.Trim() != "")
            {
                // Dots are removed before the numeric test, so "1.234.567" becomes "1234567";
                // non-numeric input skips the number search without a message.
                string partnernrsuche = txtPartnerNr.Text.Replace(".", "").Trim();
                if (global::Helper.DivFnkt.IsNumeric(partnernrsuche))
                {
                    // The third argument is 0 here and 1 for the name search below; it is the only
                    // difference between the two calls.
                    trefferlistedata.DataSource = clsPartner.search_partner(partnernrsuche, 50, 0, personendokument, bpdokument, chksaldiert.Checked);
                    TableHelper.FormatTable(ref clsPartner.partnerliste, "Partner", ref trefferlistedata, true);
                    trefferlistedata.Columns[0].HeaderText = "Kunden-Nr.";
                    try
                    {
                        trefferlistedata.Columns[0].Width = trefferlistedata.Columns[0].Width + 20;
                    }
                    catch
                    {
                    }

                    // A single hit is taken at once: with keepopen set the method returns early,
                    // skipping the reformat and the select-button update below; otherwise the
                    // double-click handler may close the form.
                    if (clsPartner.partnerliste.Rows.Count == 1)
                    {
                        trefferlistedata.SelectedIndex = 0;
                        get_details();
                        if (keepopen)
                        {
                            keepopen = false;
                            return;
                        }
                        else
                        {
                            trefferlistedata_DoubleClick(sender, e);
                        }
                    }
                }
            }
            // Unlike the number search, a single name hit goes straight to the double-click
            // handler without looking at keepopen.
            if (txtKurzname.Text.Trim() != "")
            {
                string partnerkurzname = txtKurzname.Text.Trim();
                trefferlistedata.DataSource = clsPartner.search_partner(partnerkurzname, 50, 1, personendokument, bpdokument, chksaldiert.Checked);
                TableHelper.FormatTable(ref clsPartner.partnerliste, "Partner", ref trefferlistedata, true);
                trefferlistedata.Columns[0].HeaderText = "Kunden-Nr.";
                try
                {
                    trefferlistedata.Columns[0].Width = trefferlistedata.Columns[0].Width + 20;
                }
                catch
                {
                }
                if (clsPartner.partnerliste.Rows.Count == 1)
                {
                    trefferlistedata.SelectedIndex = 0;
                    trefferlistedata_DoubleClick(sender, e);
                }
            }

            // Runs even when both boxes are empty, reformatting whatever table
            // clsPartner.partnerliste holds and selecting its first row.
            try
            {
                TableHelper.FormatTable(ref clsPartner.partnerliste, "Partner", ref trefferlistedata, true);
                try
                {
                    trefferlistedata.Columns[0].Width = trefferlistedata.Columns[0].Width + 20;
                }
                catch
                {
                }
                trefferlistedata.SelectedIndex = 0;

                try
                {
                    if (!bpperson_changed)
                        get_details();
                }
                catch
                {
                }
            }
            catch
            {
            }
            try
            {
                // The select button is enabled only while the grid shows at least one record; an
                // exception counts as none.
                if (trefferlistedata.View.Records.Count > 0)
                    btnauswaehlen.Enabled = true;
                else
                    btnauswaehlen.Enabled = false;
            }
            catch
            {
                btnauswaehlen.Enabled = false;
            }
        }

        /// <summary>
        /// Both text boxes share this handler, so Enter in either one starts a search.
        /// </summary>
        private void txtPartnerNr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnsuche_Click(sender, e);
            }
        }

        /// <summary>
        /// Each selection change refreshes the result fields and the BP/person menu state; errors
        /// are swallowed so browsing never fails.
        /// </summary>
        private void trefferlistedata_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                get_details();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Closes with OK only if get_details accepts the row and keepalive is off; this path never
        /// broadcasts.
        /// </summary>
        private void trefferlistedata_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (get_details())
                {
                    if (!keepalive)
                    {
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the current row, updates the menu state, then applies the rejection rules in order
        /// and returns whether the row may be used. Example: with personendokument set and row
        /// number 12345, it returns false but partnernr already holds 12345.
        /// </summary>
        public bool get_details()
        {
            try
            {
                partnernr = Convert.ToInt32(TableHelper.GetCellCValue(ref trefferlistedata, "nrpar00"));
                partnerkurzname = TableHelper.GetCellCValue(ref trefferlistedata, "bkpar00");
                personpartner_function(partnernr.ToString());
                if (personendokument)
                {
                    if (partnernr < 100000000) return false;
                }
                if (bpdokument)
                {
                    if (partnernr > 100000000) return false;
                }
                // Any failure to read or convert a cell ends in the outer catch and returns false.
                partnersaldiert = Convert.ToBoolean(TableHelper.GetCellCValue(ref trefferlistedata, "saldiert"));
                if (check_bp_person)
                {
                    if (personendokument)
                    {
                        if (partnernr < 99999999)
                        {
                          return false;
                        }
                    }
                    
                    if (partnersaldiert)
                    {
                        // A saldiert partner is refused only when the chosen document type is
                        // marked "vertrag"; the user then gets a message naming the document.
                        Database.DB datenbank = new Database.DB(AppParams.connectionstring);
                        try
                        {
                            datenbank.Get_Tabledata("Select * from dokumenttyp where dokumenttypnr=" + dokumenttypnr.ToString());
                            if (Convert.ToBoolean(datenbank.dsdaten.Tables[0].Rows[0]["vertrag"]) == true)
                            {
                                MessageBox.Show("Das Dokument " + datenbank.dsdaten.Tables[0].Rows[0]["Bezeichnung"].ToString() + " kann nicht für einen saldierten Partner erstellt werden.", "Dokument erstellen", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }

                        }
                        catch
                        {
                            // A missing dokumenttyp row or an unreadable value also refuses the
                            // partner, but without a message.
                            return false;
                        }

                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Uses the same checks as a double-click; a rejected row leaves the form open.
        /// </summary>
        private void btnauswaehlen_Click(object sender, EventArgs e)
        {
            if (get_details())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnabbrechen_Click(object sender, EventArgs e)
        {
            // Cancel is reported as Abort, not Cancel, so callers must check for Abort.
            this.DialogResult = DialogResult.Abort;
            this.Close();
        }

        private void TableControl_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (!get_details())
                {
                    return;
                }
                if (!keepalive)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    // The form stays open and the partner number is sent as text on the
                    // "SBPartnersuche" channel.
                    BroadcastListener.Classes.Factory.Broadcaster().Broadcast("SBPartnersuche", new SenderInfo("Partnersuche", "SelectedPartner", partnernr.ToString()));
                }

            }
            catch
            { }
        }

        private void trefferlistedata_DrawCell(object sender, DrawCellEventArgs e)
        {
            // Draws the "Typ" column itself: value 1 gets the BP icon and any other value the
            // person icon.
            if (e.Column.MappingName == "Typ")
            {
                DataRowBase row = e.DataRow;
                DataRow rowData = (e.DataRow.RowData as DataRowView).Row;
                if (Convert.ToInt32(rowData["Typ"])==1) //1=BP
                {
                    e.Graphics.DrawImage(OnDoc.Properties.Resources.BP_gray_16x16_32, e.Bounds.X + 5, e.Bounds.Y + 3);
                
                }
                else
                {
                    e.Graphics.DrawImage(OnDoc.Properties.Resources.Person_gray_16x16_32, e.Bounds.X + 5, e.Bounds.Y + 3);
                }
                // Because the cell is marked handled, its right and bottom grid lines are drawn
                // here too.
                Pen p = new Pen(Color.LightGray);
                e.Graphics.DrawLine(p, e.Bounds.Right, e.Bounds.Top, e.Bounds.Right, e.Bounds.Bottom);
                e.Graphics.DrawLine(p, e.Bounds.Left, e.Bounds.Bottom, e.Bounds.Right, e.Bounds.Bottom);
                p.Dispose();
                e.Handled = true;
            }
            else
                e.Handled = false;
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ObservableCollection<object> records = trefferlistedata.View.GetSelectedRecords();
            // With no selected record all three items are disabled, so the click handlers below
            // can assume records[0] exists.
            if (records.Count < 1)
            {
                partnerDetailsToolStripMenuItem.Enabled = false;
                personDesKundenToolStripMenuItem.Enabled = false;
                kundenDerPersonToolStripMenuItem.Enabled = false;
            }
            else
            {
                partnerDetailsToolStripMenuItem.Enabled = true;
                 // The number is read from the current row; numbers below 99999999 enable "Person
                 // des BP's", others enable "Partner (BPs) der Person".
                 int partnernr = Convert.ToInt32(TableHelper.GetCellCValue(ref trefferlistedata, "nrpar00"));
                if (partnernr < 99999999)
                {
                    personDesKundenToolStripMenuItem.Enabled = true;
                    kundenDerPersonToolStripMenuItem.Enabled = false;
                }
                else
                {
                    personDesKundenToolStripMenuItem.Enabled = false;
                    kundenDerPersonToolStripMenuItem.Enabled = true;
                }
            }

        }

        private void partnerDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ObservableCollection<object> records = trefferlistedata.View.GetSelectedRecords();
            DataRowView d = records[0] as DataRowView;
            // Opens details for the first column of the first selected record as a modal dialog.
            new PartnerDetails(Convert.ToInt32(d[0]), false).ShowDialog();
        }

        private void chksaldiert_CheckedChanged(object sender, EventArgs e)
        {
            btnsuche_Click(sender, e);
        }

        private void personDesKundenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int pa = 0;
            ObservableCollection<object> records = trefferlistedata.View.GetSelectedRecords();
            DataRowView d = records[0] as DataRowView;
            pa = Convert.ToInt32(d[0]);
            // Mode 8 fills clsPartner.partnerliste; the first result's number is then searched
            // through the normal path with keepopen set, so a single hit stays displayed instead
            // of closing the form.
            clsPartner.partnerderperson(pa, 8);
            if (clsPartner.partnerliste.Rows.Count > 0)
            {
                trefferlistedata.DataSource = clsPartner.partnerliste;
                txtPartnerNr.Text = clsPartner.partnerliste.Rows[0][0].ToString();
                txtKurzname.Text = "";
                keepopen = true;
                btnsuche_Click(sender, e);
            }
        }

        private void kundenDerPersonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int pe = 0;
            ObservableCollection<object> records = trefferlistedata.View.GetSelectedRecords();
            DataRowView d = records[0] as DataRowView;
            pe = Convert.ToInt32(d[0]);
            // Mode 9 shows every result and selects the first one without a new search, so the
            // text boxes keep their old values.
            clsPartner.partnerderperson(pe, 9);
            if (clsPartner.partnerliste.Rows.Count > 0)
            {
                trefferlistedata.DataSource = clsPartner.partnerliste;
                TableHelper.FormatTable(ref clsPartner.partnerliste, "Partner", ref trefferlistedata, true);
                trefferlistedata.SelectedIndex = 0;
                get_details();
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void personDesKundenToolStripMenuItem_EnabledChanged(object sender, EventArgs e)
        {

        }

        private void btnbpperson_Click(object sender, EventArgs e)
        {
            // The menu states set by personpartner_function decide the direction; keepopen is set
            // after the call, so it stays set until a later single-number hit clears it.
            if (kundenDerPersonToolStripMenuItem.Enabled) //Person
            {
                kundenDerPersonToolStripMenuItem_Click(sender, e);
                keepopen = true;
            }
            else if (personDesKundenToolStripMenuItem.Enabled)
            {
                personDesKundenToolStripMenuItem_Click(sender, e); //BP
                keepopen = true;
            }

        }

        /// <summary>
        /// A cell click updates the menu and button state from the clicked row's first column; a
        /// non-numeric value throws and is ignored.
        /// </summary>
        private void trefferlistedata_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                int rowindex = e.DataRow.RowIndex;
                int columnindex = e.DataColumn.ColumnIndex;
                DataRowBase row = e.DataRow;
                DataRow rowData = (e.DataRow.RowData as DataRowView).Row;
                string pnr = rowData[0].ToString();
                personpartner_function(pnr);
            }
            catch { }
        }

        private void personpartner_function(string pnr)
        {
             // Uses the same 99999999 threshold as the context menu; a non-numeric value throws to
             // the caller, which in get_details means the row is rejected.
             int pa=System.Convert.ToInt32(pnr);
                if (pa < 99999999)
                {
                    personDesKundenToolStripMenuItem.Enabled = true;
                    kundenDerPersonToolStripMenuItem.Enabled = false;
                }
                else
                {
                    personDesKundenToolStripMenuItem.Enabled = false;
                    kundenDerPersonToolStripMenuItem.Enabled = true;
                }
            // The BP/person button is enabled only while at least one record is selected.
            ObservableCollection<object> records = trefferlistedata.View.GetSelectedRecords();
            if (records.Count < 1)
            {
                btnbpperson.Enabled = false;
            }
            else
            {
                btnbpperson.Enabled = true;
            }
        }
    }
}
