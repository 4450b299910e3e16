/*
 * Loads every row of OnDoc_Admin_VorlagenSync, highest id first, through the DB helper and binds
 * the first result table to the docked grid when the form loads.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace OnDoc.Diverses
{
    public partial class frmVorlagenuebernahme : Form
    {
        public frmVorlagenuebernahme()
        {
            InitializeComponent();
        }

        private void frmVorlagenuebernahme_Load(object sender, EventArgs e)
        {
            Database.DB myDB = new Database.DB(OnDoc.Klassen.AppParams.connectionstring);
            myDB.Get_Tabledata("select * from OnDoc_Admin_VorlagenSync order by id desc");
            this.sfDataGrid1.DataSource = myDB.dsdaten.Tables[0];
        }
    }
}
