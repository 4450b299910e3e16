/*
 * Shows the current employee's pending approvals on two tabs: documents in approval1 and form
 * letters (Serienbriefe) in serienbrief1, chosen through the tree on the left. On load, approval1
 * is filled first, and the document tab is dropped when it holds nothing. refresh_serienbrief
 * rebuilds the tree from the database, then selects and opens the first entry through
 * update_serienbrief. The tree is rebuilt on load, when the second tab is selected, and when the
 * broadcaster sends "Serienbrief" from "Removesbfromlist". Closing is refused while approval1
 * still has signing work in threaddoks.
 */
using BroadcastListener.Classes;
using BroadcastListener.Interfaces;
using Database;
using OnDoc.Klassen;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;


namespace OnDoc.DocMgmt
{
    public partial class frmBewilligung : Syncfusion.WinForms.Controls.SfForm, IMessageListener1
    {
        /// <summary>
        /// Registers with the broadcaster; Form_Closing unregisters it, and a close that
        /// frmBewilligung_FormClosing cancels registers it again.
        /// </summary>
        public frmBewilligung()
        {
            InitializeComponent();
            Style.TitleBar.BackColor = Theaming.Titelbar();
            Style.TitleBar.ForeColor = Theaming.TitelFontColor();
            Style.ShadowOpacity = Theaming.ShadowOpacity;
            Style.InactiveShadowOpacity = Theaming.InactivShadowOpacity;
            Factory.Broadcaster().AddListener(this);
            Closing += new CancelEventHandler(Form_Closing);
        }

        private void Form_Closing(object sender, CancelEventArgs e)
        {
            Factory.Broadcaster().RemoveListener(this);
        }



        public void OnListen(string message, SenderInfo sender)
        {

            // Only this exact message and sender name pair triggers a refresh; all other
            // broadcasts are ignored.
            if (message == "Serienbrief")
            {
                if (sender.SenderName == "Removesbfromlist")
                {
                    refresh_serienbrief();
                }

            }
        }

        private void frmBewilligung_Load(object sender, EventArgs e)
        {
            approval1.Update_Docs(AppParams.CurrentMitarbeiter);
            // Both branches refresh the form letters. After RemoveAt(0) only one tab is left, and
            // the SelectedIndexChanged handler then never refreshes, so the tree must be filled
            // here.
            if (approval1.anzahl_dokument() == 0)
            {
                tabControlAdv1.TabPages.RemoveAt(0);
                /// auch serienbriefe anschauen
                refresh_serienbrief();
            }
            else
            {
                refresh_serienbrief();
            }


        }



        private void toolStripButtonSchliessen_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void refresh_serienbrief()
        {
            // Clearing first keeps repeated refreshes from adding the same rows twice.
            treeViewAdv1.Nodes.Clear();
            DB db = new DB(AppParams.connectionstring);
            // Rows are limited to those whose approving employee is the current one, sorted by
            // bezeichnung so the tree lists them alphabetically.
            db.Get_Tabledata("Select * from view_relaunch_approval_Serienbrief where mitarbeiter_bewilligung=" + AppParams.CurrentMitarbeiter.ToString()+" order by bezeichnung", false);

            foreach (System.Data.DataRow R in db.dsdaten.Tables[0].Rows)
            {
                
                Syncfusion.Windows.Forms.Tools.TreeNodeAdv N = new Syncfusion.Windows.Forms.Tools.TreeNodeAdv();
                N.Text = R["bezeichnung"].ToString();
                // Tag holds the number as text, which update_serienbrief converts back with
                // Convert.ToInt32. TagObject keeps the whole row, which becomes
                // serienbrief1.approvaldata.
                N.Tag = R["serienbriefnr"].ToString();
                N.TagObject = R;
                treeViewAdv1.Nodes.Add(N);
            }

            
            // update_serienbrief reads SelectedNode, so it runs only when at least one node
            // exists. With an empty result, serienbrief1 functions are switched off instead.
            if (treeViewAdv1.Nodes.Count>0)
            {
                treeViewAdv1.SelectedNode = treeViewAdv1.Nodes[0];
                update_serienbrief();
                serienbrief1.setfunctions(true);
            }
            else
            {
                serienbrief1.setfunctions(false);
            }
           
        }

        private void tabControlAdv1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The refresh runs only when both tabs exist and index 1 (Serienbrief) is chosen. Once
            // the document tab has been removed, the single remaining tab has index 0 and this
            // handler does nothing.
            if ((tabControlAdv1.TabPages.Count>1) && tabControlAdv1.SelectedIndex==1)
            {
                refresh_serienbrief();
            }
        }

        private void treeViewAdv1_NodeMouseClick(object sender, Syncfusion.Windows.Forms.Tools.TreeViewAdvMouseClickEventArgs e)
        {
            update_serienbrief();
        }

        /// <summary>
        /// Needs a selected node. The approval flag and the row are handed over before Init(0) and
        /// open_sb run. An exception from converting Tag or from open_sb is shown.
        /// </summary>
        private void update_serienbrief()
        {
            serienbrief1.approval = true;

            serienbrief1.approvaldata = treeViewAdv1.SelectedNode.TagObject as System.Data.DataRow;
            serienbrief1.Init(0);
            try
            {
                serienbrief1.open_sb(Convert.ToInt32(treeViewAdv1.SelectedNode.Tag));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "OnDoc-Bewilligung", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
           
        }

        private void frmBewilligung_FormClosing(object sender, FormClosingEventArgs e)
        {
            // For example, with 2 entries in threaddoks the message reads "(2)" and the close is
            // cancelled.
            if (approval1.threaddoks.Count() >0)
            {
                MessageBox.Show("Aktuell werden noch Dokumente unterzeichnet ("+approval1.threaddoks.Count().ToString()+") - bitte warten", "OnDoc-Bewilligung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Cancel = true;
                Factory.Broadcaster().AddListener(this);
            }
        }
    }
}
