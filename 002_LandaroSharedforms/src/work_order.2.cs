using System;
using System.Windows.Forms;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Landaro.DAL;
using Infragistics.Win.UltraWinToolbars;
using System.Data;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Reports;
using System.Linq;

namespace Landaro.Shared_forms
{
    public partial class work_order : Form
    {
        #region _events

        /// <summary>
        /// Runs once for every row the grid builds. Each region has its own try block, so a bad
        /// value in one column only blanks that column and does not stop the rest of the row from
        /// being filled in.
        /// </summary>
        private void gridBilag_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            #region Status
            try
            {
                // Rows with an empty status keep whatever StatusTxt they already have.
                if ((e.Row.Cells["OpgStatus"].Value).ToString() != "")
                {
                    OpgaveStatusTypes _fakturaStatusType = 0;
                    _fakturaStatusType = (OpgaveStatusTypes)int.Parse((e.Row.Cells["OpgStatus"].Value).ToString());
                    e.Row.Cells["StatusTxt"].Value = SystemEnums.GetDescription(_fakturaStatusType);
                }
            }
            catch (Exception ex)
            {
                // The timestamp has '/', spaces and ':' replaced, presumably because it is used as
                // a file name, and those characters are not allowed in Windows file names.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs gridBilag_InitializeRow (#_betaltypeStr)", ex);
            }

            #endregion Status

            #region Backgroud Colors
            try
            {
                int OpgStatus = 0;
                // An empty or non-numeric status parses to 0, so such rows get the status 0 style
                // and sort value.
                int.TryParse(Convert.ToString(e.Row.Cells["OpgStatus"].Value), out OpgStatus);
                // The weekday text comes from OpgPlanStartDate. If that date cannot be parsed, the
                // rest of this block, including the status colouring, is skipped for the row.
                e.Row.Cells["DayText"].Value = GlobalFunctions.GetDayNameThisDateDanish(DateTime.Parse(e.Row.Cells["OpgPlanStartDate"].Value.ToString()));
                switch (OpgStatus)
                {
                    case 0:
                        e.Row.Cells["StatusSort"].Value = 0;
                        // The style set on StatusTxt here is read back in
                        // gridBilag_AfterRowActivate to colour the active and selected row.
                        // Removing it would leave those rows with the default look.
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 1";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 1";
                        break;
                    // StatusSort is not always the same as the status. Status 2 sorts as 3 and
                    // status 3 sorts as 2, so sorting on StatusSort puts status 3 before status 2.
                    // Statuses outside 0 to 6 get no sort value and no style.
                    case 1:
                        e.Row.Cells["StatusSort"].Value = 1;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 4";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 4";
                        break;
                    case 2:
                        e.Row.Cells["StatusSort"].Value = 3;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 3";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 3";
                        break;
                    case 3:
                        e.Row.Cells["StatusSort"].Value = 2;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 5";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 5";
                        break;
                    case 4:
                        e.Row.Cells["StatusSort"].Value = 4;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 2";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 2";
                        break;
                    case 5:
                        e.Row.Cells["StatusSort"].Value = 5;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 7";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 7";
                        break;
                    case 6:
                        e.Row.Cells["StatusSort"].Value = 6;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 8";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 8";
                        break;
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs grid_list_InitializeRow (#OpgStatus color)", ex);
            }
            #endregion Backgroud Colors

            #region OpgAnsvarlig
            try
            {
                if (e.Row.Cells["OpgAnsvarlig"].Value.ToString() != "")
                {
                    int _medarbejderid = int.Parse(e.Row.Cells["OpgAnsvarlig"].Value.ToString());
                    e.Row.Cells["AnsvarligInit"].Value = GetMedarbejderUserNameFromId(_medarbejderid);
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs gridBilag_InitializeRow (#GetMedarbejderUserNameFromId)", ex);
            }
            #endregion OpgAnsvarlig

            #region Type
            try
            {
                // With no type rows loaded, every row shows an empty type text instead of running
                // a lookup.
                if (_dtType.Rows.Count > 0)
                {
                    if (e.Row.Cells["ProjType"].Value != null)
                    {
                        e.Row.Cells["TypeTxt"].Value = GetTypeBeskrivelse(e.Row.Cells["ProjType"].Value.ToString());
                    }
                    else
                    {
                        e.Row.Cells["TypeTxt"].Value = "";
                    }
                }
                else
                {
                    e.Row.Cells["TypeTxt"].Value = "";
                }
            }
            catch
            {
                // If the type lookup throws, the cell is cleared instead. That clearing is guarded
                // too, so a missing TypeTxt column cannot make the event fail.
                try
                {
                    e.Row.Cells["TypeTxt"].Value = "";
                }
                catch { }
            }
            #endregion Type

            #region Department
            // Department columns are only filled when departments are licensed. Otherwise
            // department_str is left as loaded.
            if (LicenseUtils.Departments)
            {
                try
                {
                    int department_id = 0;
                    if (e.Row.Cells.Exists("department"))
                        int.TryParse(e.Row.Cells["department"].Value.ToString(), out department_id);

                    if (e.Row.Cells.Exists("department_str"))
                    {
                        // An id of 0 means no department, so the cell is shown empty.
                        if (department_id != 0)
                        {
                            DataRow row = _dtDepartments.AsEnumerable().Where(data_row => data_row.Field<int>("id") == department_id).FirstOrDefault();
                            if (row != null)
                            {
                                e.Row.Cells["department_str"].Value = row["name"].ToString();
                            }
                            else
                            {
                                // An id with no matching row in _dtDepartments is shown as the raw
                                // number, so the value stays visible.
                                e.Row.Cells["department_str"].Value = department_id;
                            }
                        }
                        else
                        {
                            e.Row.Cells["department_str"].Value = "";
                        }
                    }

                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs gridBilag_InitializeRow (#department_str)", ex);
                }
            }
            #endregion Department

            #region Sales Person
            try
            {
                int sales_person_id = 0;
                if (e.Row.Cells.Exists("sales_person"))
                    int.TryParse(Convert.ToString(e.Row.Cells["sales_person"].Value), out sales_person_id);

                if (e.Row.Cells.Exists("sales_person_str"))
                {
                    if (sales_person_id != 0)
                    {
                        DataRow row = _dt_SalesPersons.AsEnumerable().Where(data_row => data_row.Field<int>("id") == sales_person_id).FirstOrDefault();
                        if (row != null)
                        {
                            e.Row.Cells["sales_person_str"].Value = row["name"].ToString();
                        }
                        else
                        {
                            // An unknown salesperson id is shown as the number, in the same way as
                            // departments.
                            e.Row.Cells["sales_person_str"].Value = sales_person_id;
                        }
                    }
                    else
                    {
                        e.Row.Cells["sales_person_str"].Value = "";
                    }
                }

            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs gridBilag_InitializeRow (#sales_person)", ex);
            }
            #endregion Sales Person

            #region BookedBy
            try
            {
                int _BookedBy = 0;
                // Archive rows show who last modified the order (m_by). Live rows show who created
                // it (c_by). If neither column exists, _BookedBy stays 0.
                if (is_archive && e.Row.Cells.Exists("m_by"))
                    int.TryParse(e.Row.Cells["m_by"].Value.ToString(), out _BookedBy);
                else if (e.Row.Cells.Exists("c_by"))
                    int.TryParse(e.Row.Cells["c_by"].Value.ToString(), out _BookedBy);

                var query = dt_appusers.AsEnumerable().Where(b => b.Field<int>("id") == _BookedBy).Select(b => new { Loginname = b.Field<string>("Loginname") }).ToList();
                var user = query.FirstOrDefault();
                // When no user matches, AppUserName is left unchanged rather than cleared.
                if (user != null)
                {
                    if (e.Row.Cells.Exists("AppUserName"))
                    {
                        e.Row.Cells["AppUserName"].Value = user.Loginname;
                    }
                }
                    
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs gridBilag_InitializeRow (#BookedBy)", ex);
            }
            #endregion BookedBy
        }

        private void gridBilag_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Index -1 is checked to exclude the grid's special rows, such as the add row.
            if (grid_list.ActiveRow != null && grid_list.ActiveRow.Index != -1)
            {
                // Double-click does nothing while the second main tab is selected.
                if (mcTab.SelectedTab.Index != 1)
                {
                    // Both tab controls are reset to their first tab before the order is loaded,
                    // so it always opens on its main view.
                    if (tcThisBilag.SelectedTab.Index != 0)
                    {
                        tcThisBilag.SelectedTab = tcThisBilag.Tabs[0];
                        tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
                    }

                    if (tcOpgaveTekster.SelectedTab.Index != 0)
                    {
                        tcOpgaveTekster.SelectedTab = tcOpgaveTekster.Tabs[0];
                        tcOpgaveTekster.ActiveTab = tcOpgaveTekster.Tabs[0];
                    }
                    using (db_conn conn = new db_conn(Name))
                        IndlaesBilag(conn.da);
                }
            }
        }

        private void gridBilag_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {

        }

        private void gridBilag_AfterRowActivate(object sender, EventArgs e)
        {
            if (grid_list.ActiveRow != null && grid_list.ActiveRow.Index != -1)
            {
                // The selection colour follows the status style set in InitializeRow, so the
                // active row keeps its status colour.
                string _statusFarve = grid_list.ActiveRow.Cells["StatusTxt"].Appearance.StyleResourceName;
                grid_list.DisplayLayout.Bands[0].Override.SelectedRowAppearance.StyleResourceName = _statusFarve;
                grid_list.DisplayLayout.Bands[0].Override.ActiveRowAppearance.StyleResourceName = _statusFarve;
                grid_list.DisplayLayout.Bands[0].Override.ActiveRowCellAppearance.StyleResourceName = _statusFarve;
                // One connection is shared by every load below and is disposed when the block
                // ends.
                using (db_conn conn = new db_conn(Name))
                {
                    // The lines grid selection is cleared first, so no line from the previous
                    // order stays active while the new one loads.
                    grid_lines.ActiveRow = null;
                    grid_lines.Selected.Rows.Clear();
                    SetMedarbejder(conn.da);
                    lOpgaveOgKunde.Text = grid_list.ActiveRow.Cells["BilagsNr"].Value.ToString() + " ( " + grid_list.ActiveRow.Cells["FakKundeNavn"].Value.ToString() + " )";

                    int _work_order_id = 0;
                    try
                    {
                        // A BilagsNr that is not a whole number gives id 0. That 0 is then passed
                        // to the other-orders query and shown in the archive title.
                        _work_order_id = int.Parse(grid_list.ActiveRow.Cells["BilagsNr"].Value.ToString());
                    } catch
                    {
                        _work_order_id = 0;
                    }


                    int CreatedFrom = -1;
                    int.TryParse(grid_list.ActiveRow.Cells["CreatedFrom"].Value.ToString(), out CreatedFrom);

                    _dt_inven_locations = new DataTable();
                    _dt_inven_locations = db_inven_locations_func.get_all_inven_locations(conn.da);

                    string doc_folder_path = grid_list.ActiveRow.Cells["doc_folder_path"].Value.ToString();

                    bool documents = false;
                    int directoryAttach = 0;
                    int doc_folder = 0;
                    // Files in the order's document folder are only counted when that setting is
                    // on. Otherwise only stored attachments count.
                    if (generally_settings.doc_folder_wo_active)
                    {
                        doc_folder = Document_tools.CountFilesInDirectory(doc_folder_path);
                    }
                    documents = db_documents_func.document_exist(grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), 1, 3, grid_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), conn.da, ref directoryAttach);
                    // For example, 2 attachments and 3 folder files give 5. Any count above 0
                    // marks documents as present, even if document_exist returned false.
                    int count_directoryAttach = directoryAttach + doc_folder;
                    if (count_directoryAttach > 0)
                    {
                        documents = true;
                    }
                    RibbonMenu.Documents(ultraToolbarsManager1, "documents", documents, count_directoryAttach, _image_documents_exits, _image_documents);
                    cb_inven_locations.DataSource = _dt_inven_locations;
                    cb_inven_locations.DisplayMember = "LocationName";
                    cb_inven_locations.ValueMember = "id";
                    cbProjArter.Enabled = false;
                    cbProjArter.DataSource = null;

                    if (is_archive)
                    {
                        this.Text = "Arbejdsordre ARKIV:  ( " + _work_order_id + " )";
                    }
                    
                    // The other-orders grid is cleared before the query, so a failed query does
                    // not leave the previous customer's orders on screen.
                    gridAndreOpgaver.DataSource = null;
                    try
                    {
                        _dtAndreOpgaveHvd = db_work_order_func.get_other_work_orders_by_debitor(grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), _work_order_id, conn.da);
                        gridAndreOpgaver.DataSource = _dtAndreOpgaveHvd;
                        // With no other orders for the customer, the tab is disabled and its
                        // caption gets a "(-)" prefix.
                        if (_dtAndreOpgaveHvd.Rows.Count > 0)
                        {
                            tcThisBilag.Tabs[2].Text = "Andre opgaver ( " + (grid_list.ActiveRow.Cells["FakKundeNavn"].Value.ToString()) + " )";
                            tcThisBilag.Tabs[2].Enabled = true;
                        }
                        else
                        {
                            tcThisBilag.Tabs[2].Text = "(-) Andre opgaver ( " + (grid_list.ActiveRow.Cells["FakKundeNavn"].Value.ToString()) + " )";
                            tcThisBilag.Tabs[2].Enabled = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        LandaroMessageBox.Show(ex.Message);
                    }
                    load_notes(conn.da);
                }
            }
        }
        #endregion

        #region _functions
        private void gridBilag_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            // Column chooser setup is handed to the shared helper along with both grids and the
            // form name.
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, grid_list, this.Name, e, df_grid_display);
        }
        #endregion
    }
}
