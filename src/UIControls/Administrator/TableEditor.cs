using System;
using System.Data;
using System.Windows.Forms;
using Database;
using OnDoc.Klassen;
using Syncfusion.WinForms.Controls;

namespace OnDoc.UIControls.Administrator
{
    /// <summary>
    /// The rows of a table in a grid: edited, added, deleted where allowed, and saved.
    /// </summary>
    public partial class TableEditor : SfForm
    {
        private readonly DB db = new DB(AppParams.connectionstring);
        private readonly string table;

        public TableEditor(string table, bool loeschbar)
        {
            InitializeComponent();
            Schluessel(db, table);
            this.table = table;
            Text = table;
            // loeschbar: rows may be deleted. True for the field rules, the EDK routing and the editing
            // locks (deleting a lock releases it); false for the permission groups, which the
            // employee links refer to, and the sysadmins, who must not lock themselves out.
            btnloeschen.Enabled = loeschbar;
            Laden();
        }

        /// <summary>
        /// The primary key column of an existing table. A name that is no table throws, so only
        /// names of existing tables reach the SQL as [identifier].
        /// </summary>
        internal static string Schluessel(DB db, string table)
        {
            db.clear_parameter();
            db.add_parameter("@table", table);
            db.Get_Tabledata("select k.COLUMN_NAME from INFORMATION_SCHEMA.TABLE_CONSTRAINTS c inner join INFORMATION_SCHEMA.KEY_COLUMN_USAGE k "
                + "on k.CONSTRAINT_NAME=c.CONSTRAINT_NAME and k.TABLE_NAME=c.TABLE_NAME and k.TABLE_SCHEMA=c.TABLE_SCHEMA "
                + "where c.CONSTRAINT_TYPE='PRIMARY KEY' and c.TABLE_SCHEMA='dbo' and c.TABLE_NAME=@table");
            db.clear_parameter();
            if (db.dsdaten.Tables[0].Rows.Count == 0)
                throw new ArgumentException("Unbekannte Tabelle: " + table);
            return db.dsdaten.Tables[0].Rows[0][0].ToString();
        }

        private void Laden()
        {
            db.Get_Tabledata_for_Update("select * from [" + table + "]");
            sfDataGrid1.DataSource = db.daten.Tables[0];
        }

        private void btnneu_Click(object sender, EventArgs e)
        {
            db.daten.Tables[0].Rows.Add(db.daten.Tables[0].NewRow());
        }

        private void btnloeschen_Click(object sender, EventArgs e)
        {
            (sfDataGrid1.SelectedItem as DataRowView)?.Row.Delete();
        }

        private void btnspeichern_Click(object sender, EventArgs e)
        {
            try
            {
                db.Update_Data();
                Laden();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Speichern", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
