/*
 * Fills the display-only cells of each gridBilag row from that row's raw codes and ids, using
 * lookup tables the form holds: _dtType, _dtDepartments, _dt_SalesPersons and dt_appusers. Those
 * tables must be loaded before rows are initialized, or the lookups fail or find nothing. Each
 * concern runs in its own try block, so a bad value in one cell leaves the rest of the row intact.
 * Failures are logged through Log_files.Error_log_email, except in the Type block, which blanks
 * its cell silently. The column chooser event is handed to the shared GridColumnChooser helper.
 */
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

        private void gridBilag_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            #region Status
            try
            {
                // A DBNull status gives an empty string and is skipped. A null Value throws on
                // ToString, and a non-numeric value makes int.Parse throw; both are caught and
                // logged below, and StatusTxt is left unchanged.
                if ((e.Row.Cells["OpgStatus"].Value).ToString() != "")
                {
                    OpgaveStatusTypes _fakturaStatusType = 0;
                    _fakturaStatusType = (OpgaveStatusTypes)int.Parse((e.Row.Cells["OpgStatus"].Value).ToString());
                    e.Row.Cells["StatusTxt"].Value = SystemEnums.GetDescription(_fakturaStatusType);
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs gridBilag_InitializeRow (#_betaltypeStr)", ex);
            }

            #endregion Status

            #region Backgroud Colors
            try
            {
                int OpgStatus = 0;
                // Convert.ToString turns null into an empty string, and a failed TryParse leaves
                // OpgStatus at 0. A missing or unreadable status is therefore styled as status 0.
                int.TryParse(Convert.ToString(e.Row.Cells["OpgStatus"].Value), out OpgStatus);
                // The weekday text comes from OpgPlanStartDate. If that date cannot be parsed,
                // DayText is left as it is and the status colouring still runs.
                DateTime _planStartDate;
                if (DateTime.TryParse(Convert.ToString(e.Row.Cells["OpgPlanStartDate"].Value), out _planStartDate))
                    e.Row.Cells["DayText"].Value = GlobalFunctions.GetDayNameThisDateDanish(_planStartDate);
                // StatusSort is the order used for sorting and is not always the status itself:
                // status 2 gets 3 and status 3 gets 2, so status 3 rows sort ahead of status 2
                // rows. The text cell and the row selector always get the same style. A status
                // outside 0 to 6 leaves StatusSort and both styles unchanged.
                switch (OpgStatus)
                {
                    case 0:
                        e.Row.Cells["StatusSort"].Value = 0;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 1";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 1";
                        break;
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
                // Same guard as the status block. An empty or DBNull value leaves AnsvarligInit as
                // it is, while a null or non-numeric value throws and is logged.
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
                // If the type table has no rows, TypeTxt is blanked without calling
                // GetTypeBeskrivelse. A DBNull ProjType is not null, so it reaches
                // GetTypeBeskrivelse as an empty string.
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
                // The nested try also swallows a failure of the fallback itself, for example when
                // the TypeTxt column is absent. An error here is never logged.
                try
                {
                    e.Row.Cells["TypeTxt"].Value = "";
                }
                catch { }
            }
            #endregion Type

            #region Department
            // Department names are filled only when the departments license flag is on. Otherwise
            // department_str keeps whatever value the data source gave it.
            if (LicenseUtils.Departments)
            {
                try
                {
                    int department_id = 0;
                    // Value.ToString is called directly here, so a null department value throws
                    // and the block is logged. A DBNull or non-numeric value just leaves
                    // department_id at 0.
                    if (e.Row.Cells.Exists("department"))
                        int.TryParse(e.Row.Cells["department"].Value.ToString(), out department_id);

                    if (e.Row.Cells.Exists("department_str"))
                    {
                        // An id of 0 means no department and shows an empty cell. The first table
                        // row whose id matches supplies the name. An id with no match shows the
                        // raw number, so department 12 missing from _dtDepartments displays 12.
                        if (department_id != 0)
                        {
                            DataRow row = _dtDepartments.AsEnumerable().Where(data_row => data_row.Field<int>("id") == department_id).FirstOrDefault();
                            if (row != null)
                            {
                                e.Row.Cells["department_str"].Value = row["name"].ToString();
                            }
                            else
                            {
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
                    // Same lookup rule as departments: 0 gives blank, a match gives the name, an
                    // unmatched id such as 7 shows 7.
                    if (sales_person_id != 0)
                    {
                        DataRow row = _dt_SalesPersons.AsEnumerable().Where(data_row => data_row.Field<int>("id") == sales_person_id).FirstOrDefault();
                        if (row != null)
                        {
                            e.Row.Cells["sales_person_str"].Value = row["name"].ToString();
                        }
                        else
                        {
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
                // Archived rows credit the modifying user (m_by), other rows the creating user
                // (c_by). An archived row without an m_by column falls back to c_by. With neither
                // column, the id stays 0 and is still looked up.
                if (is_archive && e.Row.Cells.Exists("m_by"))
                    int.TryParse(e.Row.Cells["m_by"].Value.ToString(), out _BookedBy);
                else if (e.Row.Cells.Exists("c_by"))
                    int.TryParse(e.Row.Cells["c_by"].Value.ToString(), out _BookedBy);

                var query = dt_appusers.AsEnumerable().Where(b => b.Field<int>("id") == _BookedBy).Select(b => new { Loginname = b.Field<string>("Loginname") }).ToList();
                var user = query.FirstOrDefault();
                // When no user matches, AppUserName is not cleared and keeps its current value.
                // With duplicate ids, the first matching user's login name is used.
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

        private void gridBilag_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {

        }

        #endregion

        #region _functions
        private void gridBilag_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            // Passes both grids, the form's name, the event args and df_grid_display to the shared
            // helper, so this grid's column chooser behaves the same way as on other forms that
            // use it.
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, grid_list, this.Name, e, df_grid_display);
        }
        #endregion
    }
}
