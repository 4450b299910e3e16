/*
 * Ribbon, grid and tooltip handlers of the document list control set the document filter (by
 * responsible employee, partner or document ID), switch the logged-in employee, and manage named
 * grid views stored as Base64 layouts in mitarbeiter_gridsettings. Each filter handler first calls
 * Filter_Loeschen, so only one filter holds at a time. It then sets one of the shared fields
 * partnernr, forMaNr or Search_Docid and reloads through refresh_dokumente. Views come from the
 * Ansichten table and are applied by refresh_view. After every data-source change, document
 * actions are enabled only if records exist, and the first record's ID, partner number and status
 * columns are passed to update_ansicht.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BroadcastListener.Interfaces;
using Database;
using OnDoc.Diverses;
using OnDoc.Helper;
using OnDoc.Klassen;
using OnDoc.UIControls;
using OnDoc.UIControls.Administrator;
using OnDoc.UICintrols;
using Model;

namespace OnDoc.UICintrols
{
    public partial class DokList : UserControl
                                   , IMessageListener1
    {
        #region Funktionen

        /// <summary>
        /// Applies the general security settings first. Admin panels and the save-view button are
        /// then shown only when AppParams.isSysadmin is true, and the login button follows
        /// AppParams.showlogin. The login handler calls this again, so visibility matches the newly
        /// logged-in user.
        /// </summary>
        public void set_functions()
        {
            OnDoc.Helper.Security sec = new OnDoc.Helper.Security();
            sec.set_security_general(this);
            sec = null;

            
            ribbonVorlagen.Visible = AppParams.isSysadmin;

            ribbonBerechtigung.Visible = AppParams.isSysadmin;
            ribbonpanelanalyse.Visible = AppParams.isSysadmin;

            RibbonPanelDiverses.Visible = true;
            ribbonPanel3.Visible = AppParams.isSysadmin;
            ribbonPanel4.Visible = AppParams.isSysadmin;
            // Net effect: the admin tab ends up visible for every user. Only the panels inside it
            // depend on the sysadmin flag set above.
            RibbonTabAdmin.Visible = false;
            RibbonTabAdmin.Visible = true;
            ribbonSaveGridView.Enabled = AppParams.isSysadmin;
            ribbonSaveGridView.Visible = AppParams.isSysadmin;
            ribbonAnmelden.Visible = AppParams.showlogin;

            // Processes pending window messages so the visibility changes are handled before the
            // method returns.
            Application.DoEvents();
        }
        #endregion
        #region Ribbon Events
        #region Logging
        private void ribbon2_DockChanged(object sender, EventArgs e)
        {

        }

        private void DokList_DockChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns without opening anything when GetDoc yields a document with an empty dokument
        /// string. Otherwise the document is handed to OpenDoc.
        /// </summary>
        private void wordInterOPEditToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clsdok d = GetDoc();
            if (d.dokument == "") return;

            OpenDoc(d, true, true);
        }
        #endregion
        #region Ribbon_Daten
        /// <summary>
        /// Filters by responsible employee. The dialog's result is converted to an integer for
        /// forMaNr, and its display text goes into the filter label.
        /// </summary>
        private void ribbonGroupMitarbeiter_Click(object sender, EventArgs e)
        {
            Diverses.InputDialog ip = new Diverses.InputDialog(true, "Verantwortlicher Mitarbeiter wählen", "Mitarbeiter wählen");
            ip.ShowDialog();
            
            if (ip.DialogResult== DialogResult.OK)
            {
                // Clearing first resets partnernr and Search_Docid as well, so this filter never
                // combines with an earlier one.
                Filter_Loeschen();

                RibbonFilterLabel.Text = ip.resulttext;
                forMaNr=Convert.ToInt32(ip.result);
                RibbonFilterLabel.Visible = true;
                RibbonFilterDelete.Visible = true;

                refresh_dokumente();
            }
        }

        /// <summary>
        /// Filters by a partner picked in Partnersuche. The handler shows the partner number and
        /// short name, the new-partner-document button and the saldiert markers, then reloads the
        /// list.
        /// </summary>
        private void ribbonButton3_Click_1(object sender, EventArgs e)
        {
            OnDoc.UIControls.Partnersuche p = new Partnersuche(true);
            p.ShowDialog();
            if (p.DialogResult == DialogResult.OK)
            {
                Filter_Loeschen();
                partnernr = p.partnernr;
                RibbonFilterLabel.Text = p.partnernr + " " + p.partnerkurzname ;
                RibbonFilterLabel.Visible = true;
                RibbonFilterDelete.Visible = true;
                ribbonbuttonnewparterdoc.Visible = true;
                // A saldiert partner shows both the partner and the person saldiert labels;
                // otherwise both are hidden.
                if (p.partnersaldiert)
                {
                    RibbonPartnerSaldiert.Visible = true;
                    ribbonPersonSaldiert.Visible = true;
                }
                else
                {
                    RibbonPartnerSaldiert.Visible = false;
                    ribbonPersonSaldiert.Visible = false;
                }

                // Partner numbers below 100000000 show the bp symbol and also load person data
                // through refresh_person. Numbers of 100000000 and above show the person symbol
                // only. For example, 12345 takes the first branch and 100000001 the second.
                if(p.partnernr<100000000)
                {
                    ribbonbuttonbpsymbol.Visible = true;
                    ribbonbuttonpersonsymbol.Visible = false;
                    refresh_person();
                }
                else
                {
                    ribbonbuttonbpsymbol.Visible = false;
                    ribbonbuttonpersonsymbol.Visible = true;
                }
                refresh_dokumente();
            }

        }

        /// <summary>
        /// Filters by one document ID. The dialog text is stored as entered in Search_Docid and
        /// shown in the filter label.
        /// </summary>
        private void ribbonDokumntID_Click(object sender, EventArgs e)
        {

            OnDoc.Diverses.InputDialog ip = new Diverses.InputDialog("Dokument-ID","Gesuchte Dokument-ID","");
            ip.ShowDialog();
            if (ip.DialogResult == DialogResult.OK)
            {
                Filter_Loeschen();

                Search_Docid= ip.result;
                RibbonFilterLabel.Text = ip.result;
                RibbonFilterLabel.Visible = true;
                RibbonFilterDelete.Visible = true;

                refresh_dokumente();
            }
        }

        private void RibbonFilterDelete_Click(object sender, EventArgs e)
        {
            Filter_Loeschen();
            refresh_dokumente();
        }
        /// <summary>
        /// Resets every filter field to 0 or an empty string and hides the filter label, the delete
        /// button and the partner-related ribbon items. It does not reload; each caller runs
        /// refresh_dokumente afterwards.
        /// </summary>
        private void Filter_Loeschen()
        {
            partnernr = 0;
            forMaNr = 0;
            Search_Docid ="";
            RibbonFilterLabel.Visible = false;
            RibbonFilterLabel.Text = "";
            RibbonPartnerSaldiert.Visible = false;
            ribbonPersonSaldiert.Visible = false;
            ribbonbuttonPartnerlist.Visible = true;
            ribbonbuttonnewparterdoc.Visible = false;
            ribbonGroupPerson.Visible = false;
            RibbonFilterDelete.Visible = false;
            ribbonbuttonbpsymbol.Visible = false;
            ribbonbuttonpersonsymbol.Visible = false;
            ribbonbuttonPartnerlist.Visible = false;
           
        }




        #endregion
        #region Ribbon_Login
        /// <summary>
        /// On a confirmed login, the chosen employee becomes AppParams.CurrentMitarbeiter and the
        /// control's mitarbeiternr. The employee's tgnummer is read from mitarbeiter, and sysadmin
        /// rights are decided from ondoc_admin.
        /// </summary>
        private void ribbonbuttonlogin_Click(object sender, EventArgs e)
        {
            Diverses.frmLogin lg = new Diverses.frmLogin();
            lg.ShowDialog();
            if (lg.DialogResult == DialogResult.OK)
            {
                AppParams.CurrentMitarbeiter = lg.selectedmitarbeiternr;
                DB db = new DB(AppParams.connectionstring);
                mitarbeiternr = AppParams.CurrentMitarbeiter;
                db.Get_Tabledata("Select * from mitarbeiter where mitarbeiternr=" + AppParams.CurrentMitarbeiter.ToString());
              
                AppParams.currenttgnummer = db.dsdaten.Tables[0].Rows[0]["tgnummer"].ToString();
                // Single quotes in the tgnummer are doubled so the value stays one SQL string
                // literal.
                db.Get_Tabledata("select count(*) from ondoc_admin where tgnummer='" +  AppParams.currenttgnummer.Replace("'", "''") + "'");

                // Any matching ondoc_admin row grants sysadmin rights. A count of 2 gives true; a
                // count of 0 gives false.
                if (Convert.ToInt32(db.dsdaten.Tables[0].Rows[0][0]) > 0)
                {
                    AppParams.isSysadmin = true;
                  
                }
                else
                {
                    AppParams.isSysadmin = false;
                }
                db = null;
                // Profile and document list are reloaded for the new user. Only then does
                // set_functions redo the ribbon visibility from the isSysadmin value just set.
                load_Profile();

                refresh_dokumente("", false);
                set_functions();
             

            }

            
        }
        #endregion
        #region Ribbon_Ansichten

        /// <summary>
        /// Applies one stored view row. The grid is scrolled to its first row, the Base64
        /// gridsettings are decoded, the placeholder is substituted, and the layout is
        /// deserialized. Preview mode, attribute pane and splitter are then restored from the row's
        /// Preview, Attributes and SplitterDistance columns. Any exception ends the method silently
        /// at the step where it occurred.
        /// </summary>
        private void refresh_view(DataRow dataRow)
        {
            try
            {
                sfDataGrid1.TableControl.ScrollRows.ScrollInView(Syncfusion.WinForms.DataGrid.DataGridIndexResolver.ResolveToRowIndex(sfDataGrid1.TableControl, 0));
                sfDataGrid1.TableControl.UpdateScrollBars();
                string Base64EncodedString = dataRow["gridsettings"].ToString();
                // A gridsettings value that is not valid Base64 throws here, so the whole view is
                // skipped. The bytes are replaced below.
                byte[] Base64DecodedBytes = System.Convert.FromBase64String(Base64EncodedString);

                string data = OnDoc.Helper.Strings.Base64Decode(Base64EncodedString);
                // The placeholder @today@ in a saved layout becomes the current date with time
                // 00:00:00 (format yyyy-MM-ddT00:00:00). A stored layout can therefore refer to
                // the day on which it is loaded.
                string today = DateTime.Now.ToString("yyyy-MM-ddT00:00:00");
                data = data.Replace("@today@", today);

                // Round-tripping the substituted text through Base64 yields the byte array that
                // Deserialize reads.
                data = OnDoc.Helper.Strings.Base64Encode(data);
                Base64DecodedBytes = System.Convert.FromBase64String(data);

                // An empty layout is not applied. The combo box falls back to its standard entry
                // (index 1 for sysadmins, 0 otherwise), and currentview stays as it was.
                if (data == "")
                {
                        
                    if (AppParams.isSysadmin)
                    {
                        ribbonCBAnsicht.SelectedIndex = 1;
                    }
                    else
                    {
                        ribbonCBAnsicht.SelectedIndex = 0;
                    }
                
                    return;
                }
               
                // currentview changes only once a non-empty layout is about to be applied.
                currentview = dataRow;
                using( MemoryStream stream = new MemoryStream(Base64DecodedBytes))
                {
                    sfDataGrid1.Deserialize(stream);
                }
                
                // These are set after Deserialize, so tooltips and the top filter row hold
                // regardless of the saved layout.
                sfDataGrid1.ShowToolTip = true;
                sfDataGrid1.FilterRowPosition = Syncfusion.WinForms.DataGrid.Enums.RowPosition.Top;

                
                // The Preview column is the preview combo's index. An Attributes value of 1 means
                // the attribute pane is shown.
                tsrbvorschau.SelectedIndex = Convert.ToInt32(dataRow["Preview"]);
                RibbonButtonAttributeEinAusblenden.Checked = Convert.ToInt32(dataRow["Attributes"]) == 1;

                
                Logging.Logging.Debug("Vorschau selectedind", "", "");
                // The splitter is moved only when a preview mode other than index 0 is active and
                // the stored distance is non-zero. The preview's zoom is then reapplied for the
                // new size.
                if (tsrbvorschau.SelectedIndex != 0)
                {
                    if (Convert.ToInt32(dataRow["SplitterDistance"]) != 0)
                    {
                        splitContainer1.SplitterDistance = Convert.ToInt32(dataRow["SplitterDistance"]);
                        docPreview1.set_zoom();
                    }
                }

                show_hide_attribute();
                // With no records, Records[0] throws, and the catch clears the selected document
                // ID instead.
                try
                {
                    sfDataGrid1.SelectedItem = sfDataGrid1.View.Records[0];
                    sfDataGrid1.SelectedIndex = 0;
                }
          
                catch
                {
                    selected_dokumentid = "";
                }
                Application.DoEvents();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Decodes URL-safe Base64 into UTF-8 text. It maps '_' and '-' back to '/' and '+' and
        /// restores padding from the length modulo 4. For example, "YWI" (length 3) becomes "YWI="
        /// and decodes to "ab", while "YQ" (length 2) becomes "YQ==" and gives "a". A remainder of
        /// 1 gets no padding, and FromBase64String throws.
        /// </summary>
        public static string Decode(string text)
        {
            text = text.Replace('_', '/').Replace('-', '+');
            switch (text.Length % 4)
            {
                case 2: text += "=="; break;
                case 3: text += "="; break;
            }

            byte[] buffer = Convert.FromBase64String(text);
            return System.Text.Encoding.UTF8.GetString(buffer);
        }
        #endregion
        #region Einstellungen
        private void ribbonButton4_Click(object sender, EventArgs e)
        {
           

        }

        /// <summary>
        /// Each dropdown item's Tag holds a view id. The value -999 routes to the standard-view
        /// handler; any other id applies the matching Ansichten row after filters, grouping,
        /// selection and sorting are cleared. A non-numeric Tag throws inside the try, so the view
        /// stays unchanged.
        /// </summary>
        private void ribbonCBAnsicht_DropDownItemClicked(object sender, RibbonItemEventArgs e)
        {
            try
            {
                int viewid = Convert.ToInt32(e.Item.Tag);
                if(viewid == -999)
                {
                    RibbonButtonViewStandard_Click(sender, e);
                    return;
                }
                // If several rows share the id, each is applied in turn and the last one wins.
                foreach (DataRow dr in Ansichten.Rows)
                {
                    if (Convert.ToInt32(dr["id"]) == viewid)
                    {
                        sfDataGrid1.ClearFilters();
                        sfDataGrid1.ClearGrouping();
                        sfDataGrid1.ClearSelection();
                        sfDataGrid1.ClearSorting();
                        refresh_view(dr);

                    }
                }
            }
            catch (Exception)
            {
            }
        }
        private void RibbonButtonViewStandard_Click(object sender, EventArgs e)
        {
            sfDataGrid1.ClearFilters();
            sfDataGrid1.ClearGrouping();
            sfDataGrid1.ClearSelection();
            sfDataGrid1.ClearSorting();

            // The standard entry is index 1 for sysadmins, who see the -102 view before it, and 0
            // for everyone else. The combo box's own selection handling is expected to load it.
            ribbonCBAnsicht.SelectedIndex = AppParams.isSysadmin ? 1 : 0;
        }
        /// <summary>
        /// Serializes the current grid layout to Base64 and inserts it as a new row for the current
        /// employee. The row also holds the view name, the standard flag, the preview index, the
        /// attribute flag and the splitter distance.
        /// </summary>
        private void RibbonButtonViewSave_Click(object sender, EventArgs e)
        {
            OnDoc.Diverses.SaveAnsicht sa = new SaveAnsicht();
            sa.ShowDialog();

            if (sa.DialogResult == DialogResult.OK)
            {
                MemoryStream stream = new MemoryStream();
               
                sfDataGrid1.Serialize(stream);
                string gridsettings = System.Convert.ToBase64String(stream.ToArray());
             
                DB db = new DB(AppParams.connectionstring);

                // Saving as standard first clears the standard flag on all of this employee's
                // stored views. Only the row inserted below then carries it.
                if (sa.alsStandard == 1)
                {
                    db.Exec_SQL("Update mitarbeiter_gridsettings set standard=0 where mitarbeiterid=" +
                                AppParams.CurrentMitarbeiter);

                }

                // The splitter distance is stored only while a preview is shown. Otherwise it is
                // 0, which refresh_view reads as "leave the splitter where it is".
                int splitterdis = 0;
                if (tsrbvorschau.SelectedIndex != 0)
                {
                    splitterdis = splitContainer1.SplitterDistance;
                }

                int showattributes = 0;
                if (RibbonButtonAttributeEinAusblenden.Checked)
                {
                    showattributes = 1;
                }

                // Selecting id = -1 supplies the column layout for NewRow. Columns are then filled
                // by position, so indices 1 to 9 must match the table's column order; column 0 is
                // not set here.
                db.Get_Tabledata_for_Update("Select * from mitarbeiter_gridsettings where id = -1");
                DataRow dr = db.daten.Tables[0].NewRow();
                dr[1] = AppParams.CurrentMitarbeiter;
                dr[2] = DateTime.Now;
                dr[3] = true;
                dr[4] = sa.selectedtext;
                dr[5] = gridsettings;
                dr[6] = sa.alsStandard;
                dr[7] = tsrbvorschau.SelectedIndex;
                dr[8] = showattributes;
                dr[9] = splitterdis;

                db.daten.Tables[0].Rows.Add(dr);
                db.Update_Data();

                db = null;

                // refresh_ansichten gets the new view's name only for a non-standard view. A
                // standard view calls it without a name.
                if (sa.alsStandard != 1)
                {
                    refresh_ansichten(sa.selectedtext);
                }
                else
                {
                    refresh_ansichten();
                }
            }
        }

        /// <summary>
        /// Views with a negative Tag id are refused with a message. Deletion of any other view is
        /// soft: aktiv is set to 0 on every Ansichten row whose bezeichnung equals the selected
        /// item's text, so all views with that name are deactivated.
        /// </summary>
        private void RibbonButtonViewDelete_Click(object sender, EventArgs e)
        {

            int viewid = Convert.ToInt32(ribbonCBAnsicht.SelectedItem.Tag);

            if(viewid <0)
            {
                MessageBox.Show("Die gewählte Standard-Ansicht kann nicht gelöscht werden","Ansicht löschen", MessageBoxButtons.OK,MessageBoxIcon.Information);
                return;
            }

            if (MessageBox.Show("Aktuelle Ansicht löschen?", "Ansicht löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                DB db = new DB(AppParams.connectionstring);

                foreach (DataRow dr in Ansichten.Rows)
                {
                    if (dr["bezeichnung"].ToString() == ribbonCBAnsicht.SelectedItem.Text)
                    {
                        db.Exec_SQL("Update mitarbeiter_gridsettings set aktiv=0 where id=" + dr["id"].ToString());
                    }
                }
                db = null;
                // The combo is moved to the standard entry before the view list is rebuilt.
                ribbonCBAnsicht.SelectedIndex = AppParams.isSysadmin ? 1 : 0;
                refresh_ansichten();
            }
        }
        /// <summary>
        /// Only views tagged -100 or -101 can be overwritten. After confirmation, the current grid
        /// layout replaces that row's gridsettings in place. Preview, Attributes and
        /// SplitterDistance keep their stored values, and other views are left untouched without a
        /// message.
        /// </summary>
        private void ribbonButton4_Click_1(object sender, EventArgs e)
        {
            string ansicht = ribbonCBAnsicht.SelectedItem.Text.Trim();
            string tag = ribbonCBAnsicht.SelectedItem.Tag.ToString();
            
            if(tag=="-100"||tag=="-101")
            {
                if (MessageBox.Show("Standard-Ansicht " + ansicht + " überschreiben?", "Ansichten", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    MemoryStream stream = new MemoryStream();
                    sfDataGrid1.Serialize(stream);
                    string gridsettings = System.Convert.ToBase64String(stream.ToArray());
                    DB db = new DB(AppParams.connectionstring);
                    // Base64 text contains only letters, digits, '+', '/' and '=', so it fits
                    // inside the quoted SQL literal unchanged.
                    db.Exec_SQL("Update mitarbeiter_gridsettings set gridsettings='" + gridsettings + "'  where id=" + tag);
                    db = null;
                }
            }
           
        }
        #endregion
        #region DokumenteBearbeiten
        private void archivierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RibbonButtonArchivToOnBase_Click(sender, e);
        }
        private void ribbonButtonNativVorlagen_Click(object sender, EventArgs e)
        {
            OnDoc.Diverses.NativVorlagen f = new NativVorlagen();
            f.Show();
        }
        /// <summary>
        /// When checked, the attribute pane dokwerte1 is 300 pixels wide and takes the grid group
        /// panel's height and colour. Its values load only when a document ID is set and the grid
        /// has records. When unchecked, a width of 0 hides the pane.
        /// </summary>
        private void show_hide_attribute()
        {
            if (RibbonButtonAttributeEinAusblenden.Checked)
            {
                dokwerte1.Width = 300;
                dokwerte1.set_panelheight(sfDataGrid1.GroupPanel.Height, sfDataGrid1.GroupPanel.BackColor);
              
                if (selected_dokumentid != null )
                {
                    if (selected_dokumentid != "" && get_selected_records() > 0)
                    {
                        dokwerte1.Update_Werte(selected_dokumentid);
                    }
                }
            }
            else
            { dokwerte1.Width = 0;
                RibbonButtonAttributeEinAusblenden.Checked = false;
            }
        }
        /// <summary>
        /// The ribbon button and the context-menu item share this toggle. The flipped check state
        /// is applied to the pane and then handed to update_currentview.
        /// </summary>
        private void attributeAnzeigenVersteckenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (RibbonButtonAttributeEinAusblenden.Checked)
            {
                RibbonButtonAttributeEinAusblenden.Checked = false;
            }
            else
            {
                RibbonButtonAttributeEinAusblenden.Checked = true;
            }
            show_hide_attribute();
            update_currentview();
        }

        private void RibbonButtonAttributeEinAusblenden_Click(object sender, EventArgs e)
        {
            attributeAnzeigenVersteckenToolStripMenuItem_Click(sender, e);
        }

      

        #endregion
        #endregion

        private void sfDataGrid1_CurrentCellActivated(object sender, Syncfusion.WinForms.DataGrid.Events.CurrentCellActivatedEventArgs e)
        {

        }

        private void sfDataGrid1_ToolTipOpening(object sender, Syncfusion.WinForms.DataGrid.Events.ToolTipOpeningEventArgs e)
        {
        }

        /// <summary>
        /// The grid's built-in copy is cancelled, and copying goes through the context-menu handler
        /// instead, so both paths produce the same clipboard content.
        /// </summary>
        private void sfDataGrid1_CopyContent(object sender, Syncfusion.WinForms.DataGrid.Events.CutCopyPasteEventArgs e)
        {
            e.Cancel=true;
            zellenwertInZwischenablageKopierenToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// For a "Abgelehnt" status in either review column, the most recent rejection of that side
        /// (bewilligungstyp 1 left, 2 right, abgelehnt=1, newest mutiert_am first) is shown as an
        /// orange tooltip.
        /// </summary>
        private void sfDataGrid1_ToolTipOpening_1(object sender, Syncfusion.WinForms.DataGrid.Events.ToolTipOpeningEventArgs e)
        {
            switch(e.Column.MappingName.ToLower())
            {
                case "prüfung_rechts":
                    if(e.DisplayText.Contains("Abgelehnt"))
                    {
                        // The grid row index (header and filter row included) is resolved to the
                        // record index; with grouping it indexes the group's display elements.
                        int recordIndex = Syncfusion.WinForms.DataGrid.DataGridIndexResolver.ResolveToRecordIndex(sfDataGrid1.TableControl, e.RowIndex);
                        // Under grouping, the resolved index points into DisplayElements and is
                        // cast to RecordEntry; without grouping, GetRecordAt looks it up directly.
                        // Either way, the record's data is read as a DataRowView.
                        var element = sfDataGrid1.View.TopLevelGroup != null ? (Syncfusion.Data.RecordEntry)sfDataGrid1.View.TopLevelGroup.DisplayElements[recordIndex] : sfDataGrid1.View.GetRecordAt(recordIndex);
                        DataRowView dataRowView = element.Data as DataRowView;
                        string dokumentid = dataRowView["dokumentid"].ToString();

                        DB db = new DB(AppParams.connectionstring);
                        // The right-side tooltip lists the rejection date and the reason
                        // (Notizgrund). The left side below also adds betreff.
                        db.Get_Tabledata("select top 1 betreff, notizgrund, mutiert_am from dokument_bewilligung where dokumentid='" + dokumentid.Replace("'", "''") + "' and bewilligungstyp=2 and abgelehnt=1 order by mutiert_am desc");

                        // With no matching rejection row, Rows[0] throws, and the catch leaves the
                        // tooltip without the extra item.
                        try
                        {
                            var tti = new Syncfusion.WinForms.Controls.ToolTipItem();
                            tti.Text = db.dsdaten.Tables[0].Rows[0]["mutiert_am"].ToString( ) + Environment.NewLine + Environment.NewLine + db.dsdaten.Tables[0].Rows[0]["Notizgrund"].ToString();
                            System.Drawing.Font headerFont = new System.Drawing.Font(tti.Style.Font.FontFamily, 10, FontStyle.Bold);
                            tti.Style.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
                            tti.Style.BackColor = Color.FromArgb(255, 102, 0);
                            tti.Style.Font = headerFont;
                            e.ToolTipInfo.Items.Add(tti);
                            db = null;
                        }
                        catch { }
                }
                    break;
                case "prüfung_links":
                    if (e.DisplayText.Contains("Abgelehnt"))
                    {
                        int recordIndex = Syncfusion.WinForms.DataGrid.DataGridIndexResolver.ResolveToRecordIndex(sfDataGrid1.TableControl, e.RowIndex);
                        var element = sfDataGrid1.View.TopLevelGroup != null ? (Syncfusion.Data.RecordEntry)sfDataGrid1.View.TopLevelGroup.DisplayElements[recordIndex] : sfDataGrid1.View.GetRecordAt(recordIndex);
                        DataRowView dataRowView = element.Data as DataRowView;
                        string dokumentid = dataRowView["dokumentid"].ToString();

                        DB db = new DB(AppParams.connectionstring);
                        db.Get_Tabledata("select top 1 betreff, notizgrund, mutiert_am from dokument_bewilligung where dokumentid='" + dokumentid.Replace("'", "''") + "' and bewilligungstyp=1 and abgelehnt=1 order by mutiert_am desc");

                        try
                        {
                            var tti = new Syncfusion.WinForms.Controls.ToolTipItem();
                            tti.Text = db.dsdaten.Tables[0].Rows[0]["mutiert_am"].ToString( ) +
                                       Environment.NewLine + Environment.NewLine + 
                                       db.dsdaten.Tables[0].Rows[0]["betreff"].ToString( ) +
                                       Environment.NewLine + Environment.NewLine + 
                                       db.dsdaten.Tables[0].Rows[0]["Notizgrund"].ToString();
                            System.Drawing.Font headerFont = new System.Drawing.Font(tti.Style.Font.FontFamily, 10, FontStyle.Bold);
                            tti.Style.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
                            tti.Style.BackColor = Color.FromArgb(255, 102, 0);
                            tti.Style.Font = headerFont;
                            e.ToolTipInfo.Items.Add(tti);
                        }
                        catch { }
                        db = null;
                    }
                    break;
            }
        }

        private void ribbonButtonVorlagenfeldregel_Click(object sender, EventArgs e)
        {
            TableEditor f = new OnDoc.UIControls.Administrator.TableEditor("Vorlagenfeldregel", true);
            f.Show();
        }

        /// <summary>
        /// Counts all records in the grid's view, not only the selected ones. A missing view or any
        /// exception gives 0, which callers treat as an empty list.
        /// </summary>
        public int get_selected_records()
        {
            try
            {
                return sfDataGrid1.View.Records.Count;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Clears the details and the preview first. An empty view disables every document action
        /// and clears the three selection fields. Otherwise the actions are enabled, the first
        /// record is selected, and its dokumentid, partner-nr and status columns feed
        /// update_ansicht. An exception, such as a null column value, ends the handler silently
        /// after the steps already done.
        /// </summary>
        private void sfDataGrid1_DataSourceChanged(object sender, Syncfusion.WinForms.DataGrid.Events.DataSourceChangedEventArgs e)
        {
            try
            {
                dokwerte1.clear_details();
                docPreview1.clear_viewer();

                if(get_selected_records()==0)
                {
                    RibbonButtonEditEditDoc.Enabled = false;
                    ribbibButtonShowDoc.Enabled = false;
                    RibbonButtonEditDelete.Enabled=false;
                    RibbonButtonZuweisen.Enabled = false;
                    ribbonButtonToApproval.Enabled = false;
                    RibbonButtonArchivToOnBase.Enabled = false;
                    ribbonButtonVersandstrasse.Enabled = false;
                    dokumentBearbeitenToolStripMenuItem.Enabled = false;
                    dokumentLöschenToolStripMenuItem.Enabled = false;
                    druckenToolStripMenuItem.Enabled = false;
                    dokumentKopierenToolStripMenuItem.Enabled = false;
                    attributeAnzeigenVersteckenToolStripMenuItem.Enabled = false;
                    historyToolStripMenuItem.Enabled = false;
                    archivierenToolStripMenuItem.Enabled = false;
                    zellenwertInZwischenablageKopierenToolStripMenuItem.Enabled = false;
                    selected_dokumentid = "";
                    selected_partnernr = "";
                    selected_cellvalue = "";

                }
                else
                { 
                    RibbonButtonEditEditDoc.Enabled = true;
                    ribbibButtonShowDoc.Enabled = true;
                    RibbonButtonEditDelete.Enabled = true;
                    RibbonButtonZuweisen.Enabled = true;
                    ribbonButtonToApproval.Enabled = true;
                    RibbonButtonArchivToOnBase.Enabled = true;
                    ribbonButtonVersandstrasse.Enabled = true;
                    dokumentBearbeitenToolStripMenuItem.Enabled = true;
                    dokumentLöschenToolStripMenuItem.Enabled = true;
                    archivierenToolStripMenuItem.Enabled = true;
                    zellenwertInZwischenablageKopierenToolStripMenuItem.Enabled = true;
                    druckenToolStripMenuItem.Enabled = true;
                    dokumentKopierenToolStripMenuItem.Enabled = true;
                    attributeAnzeigenVersteckenToolStripMenuItem.Enabled = true;
                    historyToolStripMenuItem.Enabled = true;
                    sfDataGrid1.SelectedItem = sfDataGrid1.View.Records[0];
                    try
                    {
                        sfDataGrid1.SelectedIndex = 0;
                    }
                    catch
                    {

                    }
                    // The record is read back at SelectedIndex, which the lines above set to 0.
                    object item = sfDataGrid1.View.Records.GetItemAt(sfDataGrid1.SelectedIndex);
                    selected_dokumentid = sfDataGrid1.View.GetPropertyAccessProvider().GetValue(item,"dokumentid").ToString();
                    selected_partnernr = sfDataGrid1.View.GetPropertyAccessProvider().GetValue(item,"partner-nr").ToString();

                    selected_cellvalue = selected_dokumentid;
                    // These four status columns decide, through update_ansicht, which ribbon
                    // actions fit the selected document.
                    string bearbZwingend = sfDataGrid1.View.GetPropertyAccessProvider().GetValue(item,"Bearbeitung_Zwingend").ToString();
                    string toApprove =sfDataGrid1.View.GetPropertyAccessProvider().GetValue(item,"toapprove").ToString( );
                    string approved =sfDataGrid1.View.GetPropertyAccessProvider().GetValue(item,"approved").ToString( );
                    string faksimilemail =sfDataGrid1.View.GetPropertyAccessProvider().GetValue(item,"faksimile").ToString( );
                    
                    update_ansicht(bearbZwingend, toApprove, approved, faksimilemail);
                }



            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// The changed filter is recorded in the current view first, and then the document list is
        /// reloaded.
        /// </summary>
        private void sfDataGrid1_FilterChanged(object sender, Syncfusion.WinForms.DataGrid.Events.FilterChangedEventArgs e)
        {
            update_currentview();
            refresh_dokumente();
        }
        /// <summary>
        /// Follows the same empty/non-empty logic as the data-source handler, with two differences.
        /// It touches fewer actions: the print, copy, attribute and history items keep their state.
        /// It has no try/catch, so a missing column or an empty selection throws to the caller.
        /// </summary>
        public void dokpaket_update_grid()
        {
            if (get_selected_records() == 0)
            {
                RibbonButtonEditEditDoc.Enabled = false;
                ribbibButtonShowDoc.Enabled = false;
                RibbonButtonEditDelete.Enabled = false;
                RibbonButtonZuweisen.Enabled = false;
                ribbonButtonToApproval.Enabled = false;
                RibbonButtonArchivToOnBase.Enabled = false;
                ribbonButtonVersandstrasse.Enabled = false;
                dokumentBearbeitenToolStripMenuItem.Enabled = false;
                dokumentLöschenToolStripMenuItem.Enabled = false;
                archivierenToolStripMenuItem.Enabled = false;
                zellenwertInZwischenablageKopierenToolStripMenuItem.Enabled = false;
                selected_dokumentid = "";
                selected_partnernr = "";
                selected_cellvalue = "";

            }
            else
            {
                RibbonButtonEditEditDoc.Enabled = true;
                ribbibButtonShowDoc.Enabled = true;
                RibbonButtonEditDelete.Enabled = true;
                RibbonButtonZuweisen.Enabled = true;
                ribbonButtonToApproval.Enabled = true;
                RibbonButtonArchivToOnBase.Enabled = true;
                ribbonButtonVersandstrasse.Enabled = true;
                dokumentBearbeitenToolStripMenuItem.Enabled = true;
                dokumentLöschenToolStripMenuItem.Enabled = true;
                archivierenToolStripMenuItem.Enabled = true;
                zellenwertInZwischenablageKopierenToolStripMenuItem.Enabled = true;
                
                sfDataGrid1.SelectedItem = sfDataGrid1.View.Records[0];
                sfDataGrid1.SelectedIndex = 0;
                object item = sfDataGrid1.View.Records.GetItemAt(sfDataGrid1.SelectedIndex);

                selected_dokumentid = sfDataGrid1.View.GetPropertyAccessProvider().GetValue(item,"dokumentid").ToString();
                selected_partnernr = sfDataGrid1.View.GetPropertyAccessProvider().GetValue(item,"partner-nr").ToString();

                selected_cellvalue = selected_dokumentid;
                string bearbZwingend = sfDataGrid1.View.GetPropertyAccessProvider().GetValue(item,"Bearbeitung_Zwingend").ToString();
                string toApprove = sfDataGrid1.View.GetPropertyAccessProvider().GetValue(item,"toapprove").ToString();
                string approved = sfDataGrid1.View.GetPropertyAccessProvider().GetValue(item,"approved").ToString();
                string faksimilemail = sfDataGrid1.View.GetPropertyAccessProvider().GetValue(item,"faksimile").ToString();
                update_ansicht(bearbZwingend, toApprove, approved, faksimilemail);
            }
        }

        #region Administration
        /// <summary>
        /// Opens the table editor on ondoc_admin, the table the login handler counts to grant
        /// sysadmin rights.
        /// </summary>
        private void ribbonButtonSysadmins_Click(object sender, EventArgs e)
        {
            TableEditor f = new OnDoc.UIControls.Administrator.TableEditor("ondoc_admin", false);
            f.Show();
        }

        private void ribbonbuttonedklog_Click(object sender, EventArgs e)
        {
            OnDoc.UIControls.Administrator.edk_viewer ed = new edk_viewer();
            ed.Show();
        }
        #endregion

    }

}
