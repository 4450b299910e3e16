/*
 * Shows the attributes of one document in the upper grid and its active approval entries in a
 * bottom group that collapses to zero height when there are none. Update_Werte loads both and
 * keeps the document id, which the approval grid's context menu later passes to ApprovalNotes.
 */
using Database;
using OnDoc.Diverses;
using OnDoc.Klassen;
using OnDoc.windows;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Events;
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OnDoc.UIControls
{
    public partial class Dokwerte : UserControl
    {
        /// <summary>
        /// Set only by Update_Werte with a non-empty id; null until then, which is what the history
        /// menu would pass.
        /// </summary>
        private string dokumentid { get; set; } 

        public Dokwerte()
        {
            InitializeComponent();
        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }

        public void clear_details()
        {
            this.sfDataGrid1.DataSource = null;
        }

        public void set_panelheight(Int32 height,Color background)
        {
            this.panel1.Height = height;
            this.panel1.BackColor = background;
        }

        public void Update_Werte(string dokumentid)
        {
            // An empty id clears only the attribute grid; the stored id and the approval grid keep
            // their previous state.
            if (dokumentid == "")
            {
                sfDataGrid1.DataSource = null;
            }
            else
            {
                this.dokumentid = dokumentid;
                DB _db = new DB(AppParams.connectionstring);

                // Parameters are cleared first so none from an earlier call reach the stored
                // procedure.
                _db.clear_parameter();
                _db.add_parameter("@dokumentid", dokumentid);
                _db.Get_Tabledata("sp_ondoc_get_dokumentdetails", true, false);
                sfDataGrid1.DataSource = _db.dsdaten.Tables[0];


                // Assumes the procedure returns at least two columns.
                sfDataGrid1.Columns[0].Width = 120;
                sfDataGrid1.Columns[1].Width = 170;

                // Single quotes in the id are doubled so it stays one SQL string literal.
                _db.Get_Tabledata("Select * from dokumentbewilligung where aktiv=1 and dokumentid='" + dokumentid.Replace("'", "''") + "'", false, true);

                if (_db.dsdaten.Tables[0].Rows.Count > 0)
                {
                    grppruefung.Height = 150;
                    this.Height = 150;

                    sfdatagridpruefung.DataSource = _db.dsdaten.Tables[0];
                    // Only the first three columns stay visible; column 0 gets the width left
                    // after 80 + 80 and a 10-pixel margin, e.g. 375 − 170 = 205.
                    for (int i = 3; i < sfdatagridpruefung.ColumnCount; i++)
                        sfdatagridpruefung.Columns[i].Visible = false;

                    sfdatagridpruefung.Columns[2].Width = 80;
                    sfdatagridpruefung.Columns[1].Width = 80;
                    sfdatagridpruefung.Columns[0].Width = sfdatagridpruefung.Width - 170;

                }
                else
                {
                    // Zero height hides the approval group while it stays docked at the bottom.
                    this.grppruefung.Height = 0;
                }

                _db = null;
            }
        }

        private void sfDataGrid1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.C))
            {
            }
        }

        private void sfDataGrid1_CopyCellContent(object sender, CellCutCopyPasteEventArgs e)
        {
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {

        }

        private void notizHistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new ApprovalNotes(dokumentid).Show();
        }
    }
}
