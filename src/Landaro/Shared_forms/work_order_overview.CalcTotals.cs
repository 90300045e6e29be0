/*
 * Partial of the work order overview form that turns the work order grid into totals, list view
 * choices and saved data. Refresh_wo_listview is the main path: it saves the grid's row state and
 * layout, empties the grid, calls Get_wo_listview, puts back expansion, the active row and the
 * layout, and ends with CalcTotals, which writes the sums into the text boxes. InitializeListOfWo
 * builds the binding list from wo_HeaderList, either flat or as a tree up to three levels deep.
 * SaveWorkOrderContext writes WorkOrdersContext with a bounded retry on concurrency conflicts and
 * uses GetAuditLogData to see which tables have changes. Errors are mostly logged through
 * Log_files.Error_log_email, often with the text from Get_error_detail.
 */
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Parameters;
using Landaro.Utilities.EF;
using Landaro.Functions;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static Landaro.Utilities.Enities.WorkOrderEnities;
using Infragistics.Shared;
using Infragistics.Win;
using System.Reflection;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Validation;
using System.ComponentModel;
using System.Drawing;
using EntityState = System.Data.Entity.EntityState;

namespace Landaro.Shared_forms
{
    public partial class work_order_overview : Form
    {
        #region Calculations
        /// <summary>
        /// Sums the row values the grid enumerator yields for GridRowType.DataRow and shows them in
        /// twelve text boxes. The six hour figures are added for every such row. The six money
        /// figures are added only for rows whose ParentId is 0. Each value is rounded to 2 decimals
        /// (midpoint away from zero) before it is added, so a total equals the sum of the rounded
        /// row figures. For example, two rows of 1.005 hours give 1.01 + 1.01 = 2.02, while
        /// rounding their raw sum would give 2.01.
        /// </summary>
        private void CalcTotals()
        {
            decimal _SumHoursEstimated = 0.00M;
            decimal _SumHoursCalculated = 0.00M;
            decimal _SumHoursEmployee = 0.00M;

            decimal _SumHoursRemaining =  0.00M;
            decimal _SumHoursAdded =  0.00M;
            decimal _SumHoursTotalRemaining = 0.00M;

            decimal _SumCostPrice=  0.00M;
            decimal _SumSubTotal= 0.00M;
            decimal _SumTotal =  0.00M;

            decimal _SumCostPriceRest= 0.00M;
            decimal _SumSubTotalRest= 0.00M;
            decimal _SumTotalRest=  0.00M;
            
            // When Rows is null the loop is skipped, and all twelve boxes show zero formatted as
            // "0.00".
            if (Grid_list.Rows != null) {
                foreach (UltraGridRow row in Grid_list.Rows.GetRowEnumerator(GridRowType.DataRow))
                {
                    decimal A1, B1, C1, D1, E1, F1;
                    decimal _HoursEstimated;
                    decimal _HoursCalculated;
                    decimal _HoursEmployee;
                    decimal _HoursRemaining;
                    decimal _HoursAdded;
                    decimal _HoursTotalRemaining;

                    // Convert.ToString turns null or DBNull into an empty string, and then
                    // TryParse fails and leaves 0. An empty or non-numeric cell therefore counts
                    // as zero instead of throwing. Parsing uses the current culture's number
                    // format.
                    decimal.TryParse(System.Convert.ToString(row.Cells["hours_estimated"].Value), out _HoursEstimated);
                    decimal.TryParse(System.Convert.ToString(row.Cells["hours_calculated"].Value), out _HoursCalculated);
                    decimal.TryParse(System.Convert.ToString(row.Cells["hours_employee"].Value), out _HoursEmployee);
                    decimal.TryParse(System.Convert.ToString(row.Cells["RemainingHours"].Value), out _HoursRemaining);
                    decimal.TryParse(System.Convert.ToString(row.Cells["hours_extra_added"].Value), out _HoursAdded);
                    decimal.TryParse(System.Convert.ToString(row.Cells["TotalRemainingHours"].Value), out _HoursTotalRemaining);

                    A1 = Math.Round(_HoursEstimated, 2, MidpointRounding.AwayFromZero);
                    B1 = Math.Round(_HoursCalculated, 2, MidpointRounding.AwayFromZero);
                    C1 = Math.Round(_HoursEmployee, 2, MidpointRounding.AwayFromZero);
                    D1 = Math.Round(_HoursRemaining, 2, MidpointRounding.AwayFromZero);
                    E1 = Math.Round(_HoursAdded, 2, MidpointRounding.AwayFromZero);
                    F1 = Math.Round(_HoursTotalRemaining, 2, MidpointRounding.AwayFromZero);

                    _SumHoursEstimated += A1;
                    _SumHoursCalculated += B1;
                    _SumHoursEmployee += C1;
                    _SumHoursRemaining += D1;
                    _SumHoursAdded += E1;            
                    _SumHoursTotalRemaining += F1;



                    int _parent_id;
                    // A missing or non-numeric ParentId also parses to 0, so such a row is treated
                    // as top level and its money columns are counted. Rows with any other ParentId
                    // add only to the hour totals.
                    int.TryParse(System.Convert.ToString(row.Cells["ParentId"].Value), out _parent_id);
                    if (_parent_id == 0) {
                        decimal _CostPrice;
                        decimal _SubTotal;
                        decimal _Total;

                        decimal.TryParse(System.Convert.ToString(row.Cells["cost_price"].Value), out _CostPrice);
                        decimal.TryParse(System.Convert.ToString(row.Cells["Subtotal"].Value), out _SubTotal);
                        decimal.TryParse(System.Convert.ToString(row.Cells["Ialt"].Value), out _Total);

                        decimal _CostPriceRest;
                        decimal _SubTotalRest;
                        decimal _TotalRest;

                        // The three "Rest" columns are summed the same way as cost_price, Subtotal
                        // and Ialt, into their own totals.
                        decimal.TryParse(System.Convert.ToString(row.Cells["cost_price_rest"].Value), out _CostPriceRest);
                        decimal.TryParse(System.Convert.ToString(row.Cells["SubtotalRest"].Value), out _SubTotalRest);
                        decimal.TryParse(System.Convert.ToString(row.Cells["IaltRest"].Value), out _TotalRest);

                        decimal A2, B2, C2, D2, E2, F2;

                        A2 = Math.Round(_CostPrice, 2, MidpointRounding.AwayFromZero);
                        B2 = Math.Round(_SubTotal, 2, MidpointRounding.AwayFromZero);
                        C2 = Math.Round(_Total, 2, MidpointRounding.AwayFromZero);
                        D2 = Math.Round(_CostPriceRest, 2, MidpointRounding.AwayFromZero);
                        E2 = Math.Round(_SubTotalRest, 2, MidpointRounding.AwayFromZero);
                        F2 = Math.Round(_TotalRest, 2, MidpointRounding.AwayFromZero);

                        _SumCostPrice += A2;
                        _SumSubTotal += B2;
                        _SumTotal += C2;
                        _SumCostPriceRest += D2;
                        _SumSubTotalRest += E2;
                        _SumTotalRest += F2;
                    }
                }
            }

            // "#,##0.00" always shows two decimals plus group separators from the current culture.
            // Under an English culture, 1234.5 is shown as "1,234.50".
            TbxHoursEstimated.Text = _SumHoursEstimated.ToString("#,##0.00");
            TbxHoursCalculated.Text = _SumHoursCalculated.ToString("#,##0.00");
            TbxHoursEmployee.Text = _SumHoursEmployee.ToString("#,##0.00");

            TbxRemainingHours.Text = _SumHoursRemaining.ToString("#,##0.00");
            TbxHoursExtraAdded.Text = _SumHoursAdded.ToString("#,##0.00");
            TbxTotalRemainingHours.Text = _SumHoursTotalRemaining.ToString("#,##0.00");
                        
            TbxCostPrice.Text = _SumCostPrice.ToString("#,##0.00");
            TbxSubTotal.Text = _SumSubTotal.ToString("#,##0.00");
            TbxTotal.Text = _SumTotal.ToString("#,##0.00");

            TbxCostPriceRest.Text = _SumCostPriceRest.ToString("#,##0.00");
            TbxSubTotalRest.Text = _SumSubTotalRest.ToString("#,##0.00");
            TbxTotalRest.Text = _SumTotalRest.ToString("#,##0.00");
            return;

        }
        #endregion


        /// <summary>
        /// fill the status list view with the work order statuses
        /// </summary>
        private void FillControlsWithWoStatus()
        {
            // The instance is created only so that GetType can give the enum type to EnumToList,
            // which returns Id and Name pairs.
            OpgaveStatusTypes _ListItems = new OpgaveStatusTypes();
            List<EnumValueClass> Selection = SystemEnums.EnumToList(_ListItems.GetType());

            try
            {
                // The check-state handler is detached while items are cleared and added.
                // Otherwise, setting each new item to Checked would run
                // LvWorkOrderStatus_ItemCheckStateChanged once per item. The handler is attached
                // again after the loop.
                LvWorkOrderStatus.ItemCheckStateChanged -= new ItemCheckStateChangedEventHandler(LvWorkOrderStatus_ItemCheckStateChanged);
                LvWorkOrderStatus.Items.Clear();
                LvWorkOrderStatus.View = UltraListViewStyle.List;
                LvWorkOrderStatus.ViewSettingsList.ImageSize = Size.Empty;

                foreach (EnumValueClass _searchType in Selection)
                {
                    // Every status except Deleted gets an item. The item's key is the Id as a
                    // string, its Tag holds the int Id, and it starts checked, so by default all
                    // listed statuses are selected.
                    if (_searchType.Id != (int)OpgaveStatusTypes.Deleted) {
                        UltraListViewItem _worktypeItem = LvWorkOrderStatus.Items.Add(Convert.ToString(_searchType.Id), _searchType.Name);
                        _worktypeItem.Tag = _searchType.Id;
                        _worktypeItem.CheckState = CheckState.Checked;
                    }
                }
                LvWorkOrderStatus.ItemCheckStateChanged += new ItemCheckStateChangedEventHandler(LvWorkOrderStatus_ItemCheckStateChanged);
            }
            catch
            {
            }
        }


        /// <summary>
        /// Fills LvEmployees from list_employees, using the same detach, fill and reattach order as
        /// the status list. Each employee becomes a checked item keyed by its Id string, with the
        /// Id in Tag.
        /// </summary>
        private void FillControlsWithEmployees()
        {

            try
            {
                LvEmployees.ItemCheckStateChanged -= new ItemCheckStateChangedEventHandler(LvEmployees_ItemCheckStateChanged);
                LvEmployees.Items.Clear();
                LvEmployees.View = UltraListViewStyle.List;
                LvEmployees.ViewSettingsList.ImageSize = Size.Empty;

                foreach (Medarbejder employee in list_employees)
                {
                    UltraListViewItem _employeeItem = LvEmployees.Items.Add(Convert.ToString(employee.Id), employee.Name);
                    _employeeItem.Tag = employee.Id;
                    _employeeItem.CheckState = CheckState.Checked;
                }
                LvEmployees.ItemCheckStateChanged += new ItemCheckStateChangedEventHandler(LvEmployees_ItemCheckStateChanged);
            }
            catch
            {
            }
        }


        /// <summary>
        /// Copies a sequence of objects into a DataTable that has one column per public property.
        /// The columns come from the runtime type of the first element, so an empty or null
        /// sequence gives a table with no columns and no rows. Later elements must expose the same
        /// properties. If one does not, the exception is logged and the table is returned holding
        /// the rows added so far.
        /// </summary>
        public DataTable LINQToDataTable<T>(IEnumerable<T> varlist)
        {
            DataTable dtReturn = new DataTable();
            try
            {
                // column names 
                PropertyInfo[] oProps = null;
                if (varlist == null) return dtReturn;

                foreach (T rec in varlist)
                {
                    // Use reflection to get property names, to create table, Only first time, others will follow 
                    if (oProps == null)
                    {
                        oProps = ((Type)rec.GetType()).GetProperties();
                        foreach (PropertyInfo pi in oProps)
                        {
                            Type colType = pi.PropertyType;

                            // DataColumn does not accept Nullable<T> as a column type, so a
                            // nullable property such as int? is given a column of its underlying
                            // type int. Its null values are handled below.
                            if ((colType.IsGenericType) && (colType.GetGenericTypeDefinition()
                                   == typeof(Nullable<>)))
                            {
                                colType = colType.GetGenericArguments()[0];
                            }

                            dtReturn.Columns.Add(new DataColumn(pi.Name, colType));
                        }
                    }

                    DataRow dr = dtReturn.NewRow();
                    foreach (PropertyInfo pi in oProps)
                    {
                        // A null property value is stored as DBNull.Value, which is how a DataRow
                        // marks a missing value.
                        dr[pi.Name] = pi.GetValue(rec, null) == null ? DBNull.Value : pi.GetValue
                        (rec, null);
                    }
                    dtReturn.Rows.Add(dr);
                }
            }
            catch (Exception ex) {
                // The timestamp string has '/' and spaces replaced by '_' and ':' removed. It
                // serves as the second argument to the logger, and Get_error_detail adds the
                // current work order context.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", (DateTime.Now).ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "work_order_overview.cs LINQToDataTable (#FULL)",
                    ex, Get_error_detail(""));
            }

            return dtReturn;
        }


        #region Refresh_lists
        /// <summary>
        /// Rebuilds Grid_list and then restores what the user saw. It saves each row's Id,
        /// expansion and active flag (reselect_row) and the display layout (reload_layout), then
        /// empties the grid and calls Get_wo_listview(with_refresh). It then restores expansion and
        /// the active row by matching Id and finishes with CalcTotals. came_from and the active
        /// row's BilagsNr are used only in the error message.
        /// </summary>
        private void Refresh_wo_listview(Boolean reselect_row, bool reload_layout, string came_from,
           Boolean with_refresh, bool AddLineIfNone, Boolean ScrollToSelectedRow, Boolean ReloadFromMobil)
        {
            int bilags_type = 0;
            int bilags_nr = 0;

            using (db_conn conn = new db_conn(Name))
            {
                try
                {
                    // Every data row is stored here, not only the selected ones, because expansion
                    // is restored for all rows. The old row object is kept so that its Expanded
                    // value can be read after rebinding. Rows whose Id does not parse are stored
                    // with Id 0.
                    List<UltraGridRowList> _selectedrows = new List<UltraGridRowList>();
                    // Gem info om valgte linier.
                    if (reselect_row)
                    {
                        if (Grid_list.Rows != null)
                        {
                            foreach (UltraGridRow selected_row in Grid_list.Rows.GetRowEnumerator(GridRowType.DataRow))
                            {
                                int.TryParse(Convert.ToString(selected_row.Cells["Id"].Value), out int _id);
                                UltraGridRowList _NewRow = new UltraGridRowList
                                {
                                    Id = _id,
                                    Row = selected_row,
                                    IsActiveRow = selected_row.IsActiveRow,
                                };
                                _selectedrows.Add(_NewRow);
                            }
                        }
                    }



                    // The layout copy is taken before DataSource is set to null, so that column
                    // settings can be loaded back onto the new band structure with
                    // PropertyCategories.All.
                    UltraGridLayout _gridlayout = new UltraGridLayout();
                    if (reload_layout)
                    {
                        _gridlayout.CopyFrom(Grid_list.DisplayLayout);
                    }

                    try
                    {
                        // The active row's BilagsType and BilagsNr are read before the grid is
                        // emptied. Any failure resets both to 0, so the error message at the end
                        // still has numbers.
                        if (Grid_list.ActiveRow != null)
                        {
                            int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["BilagsType"].Value), out bilags_type);
                            int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["BilagsNr"].Value), out bilags_nr);
                        }
                    }
                    catch {
                        bilags_type = 0;
                        bilags_nr = 0;
                    }

                    // Selection and the active row are cleared before the data source is removed,
                    // so that nothing refers to rows of the old binding.
                    Grid_list.Selected.Rows.Clear();
                    Grid_list.ActiveRow = null;
                    Grid_list.DataSource = null;
                    

                    Get_wo_listview(with_refresh);

             
                    if (reload_layout)
                        Grid_list.DisplayLayout.Load(_gridlayout, PropertyCategories.All);

                    current_employee.settings = GlobalVar._CurrentMedarbejderId;
                    try
                    {
                        if (reselect_row)
                        { // gå til valgte rækker
                            if (Grid_list.Rows != null)
                            {
                                bool _rowActivated = false;
                                // Rows are matched to the saved list by Id, and FirstOrDefault
                                // takes the first saved entry when Ids repeat. Rows with no saved
                                // entry keep their default expansion.
                                foreach (UltraGridRow selected_row in Grid_list.Rows.GetRowEnumerator(GridRowType.DataRow))
                                {
                                    int.TryParse(Convert.ToString(selected_row.Cells["Id"].Value), out int Id);

                                    // Søg efter rækken i selected rows
                                    UltraGridRowList _seleted_row = _selectedrows.FirstOrDefault(w => w.Id == Id);
                                    if (_seleted_row != null)
                                    {
                                        selected_row.Expanded = _seleted_row.Row.Expanded;

                                        if (_seleted_row.IsActiveRow)
                                        {
                                            // In the tree view the active row is restored only if
                                            // it ends up expanded. In the flat view it is always
                                            // restored. Only the first match is activated, because
                                            // of the _rowActivated flag.
                                            if (!_rowActivated && ((GridViewStyle == ViewStyle.MultiBand) && (selected_row.Expanded == true) ||
                                              (GridViewStyle == ViewStyle.SingleBand)))
                                            {

                                                selected_row.Selected = true;
                                                selected_row.Activate();
                                                _rowActivated = true;
                                            }
                                        }
                                    }
                                }
                            }
                            // Scrolling happens only inside the reselect_row branch. If no row was
                            // activated, ActiveRow is null and ScrollRowToMiddle returns at once.
                            if (ScrollToSelectedRow)
                            {
                                // Flyt den valgte linie ind i midten.
                                ScrollRowToMiddle(Grid_list.ActiveRow);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure while restoring rows is logged separately, so CalcTotals still
                        // runs after it.
                        Landaro.Utilities.Log_files.Error_log_email("TryCatch", (DateTime.Now).ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                            "work_order_overview.cs refresh_wo_listview (#grid_list.Rows.FirstOrDefault)",
                            ex, Get_error_detail(""));
                    }


                    // The totals are recalculated after every refresh that reaches this point, so
                    // they match the newly bound rows.
                    CalcTotals();
                    return;
                }
                catch (Exception ex)
                {
                    // On the outer failure path the message carries came_from and bilags_nr, and
                    // CalcTotals is not called.
                    string extramsg = "";
                    try
                    {
                        extramsg = Environment.NewLine + "Came_from: " + came_from + Environment.NewLine +
                                   "bnr: " + bilags_nr.ToString() + Environment.NewLine;
                    }
                    catch { }
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", (DateTime.Now).ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "work_order_overview.cs refresh_wo_listview (#refresh grid)",
                        ex, extramsg);
                    return;
                }  
            }
        }
        
        
        /// <summary>
        /// Keeps only the customers from InMemoryLists.Customers(false) whose Company equals
        /// GlobalVar.ActiveId and whose is_active is 1. If this throws, list_debtors keeps its
        /// previous value.
        /// </summary>
        private void Refresh_debtors()
        {
            try {
                list_debtors = InMemoryLists.Customers(false).Where(w => w.Company == GlobalVar.ActiveId && w.is_active == 1).ToList();
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", (DateTime.Now).ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                   "work_order_overview.cs refresh_debtors (#FULL)",
                   ex, "");
            }
        }

        /// <summary>
        /// Looks up the employee with the given Id in list_employees and returns its Initials. It
        /// returns "" when no employee matches, when the Initials are null or empty, or when the
        /// lookup throws.
        /// </summary>
        private string GetMedarbejderUserNameFromId(int _medarbejderId)
        {
            string _medarbejderUsername = "";
            try
            {
                Medarbejder foundEmployee = list_employees.Where(emp => emp.Id == _medarbejderId).FirstOrDefault();
                string _username = "";
                if (foundEmployee != null)
                {
                    _username = foundEmployee.Initials;
                }

                if (!string.IsNullOrEmpty(_username))
                    _medarbejderUsername = _username;
            }
            catch
            {
                _medarbejderUsername = "";
            }         

            return _medarbejderUsername;
        }

        /// <summary>
        /// Builds one AuditLog for each entry the change tracker holds in state Added, Deleted or
        /// Modified, so Unchanged and Detached entries are left out. ObjectContext.GetObjectType
        /// maps an Entity Framework proxy type to its entity type, so TableName is the entity class
        /// name, not the proxy name. State holds the enum name, for example "Modified".
        /// </summary>
        public static List<AuditLog> GetAuditLogData(LandaroStdDirectoriesEntities Context)
            {
            List<AuditLog> _AuditLog = new List<AuditLog>();
            foreach (var item in Context.ChangeTracker.Entries().Where(x => x.State == EntityState.Added || x.State == EntityState.Deleted || x.State == EntityState.Modified))
            {
                if (item.Entity != null)
                {
                    string tableName = string.Empty;
                    string entityState = string.Empty;

                    switch (item.State)
                    {
                        case EntityState.Added:
                            tableName = System.Data.Entity.Core.Objects.ObjectContext.GetObjectType(item.Entity.GetType()).Name;
                            entityState = item.State.ToString();
                            _AuditLog.Add(new AuditLog { TableName = tableName, State = entityState });
                            break;
                        case EntityState.Deleted:
                            tableName = System.Data.Entity.Core.Objects.ObjectContext.GetObjectType(item.Entity.GetType()).Name;
                            entityState = item.State.ToString();
                            _AuditLog.Add(new AuditLog { TableName = tableName, State = entityState });
                            break;
                        case EntityState.Modified:
                            tableName = System.Data.Entity.Core.Objects.ObjectContext.GetObjectType(item.Entity.GetType()).Name;
                            entityState = item.State.ToString();
                            _AuditLog.Add(new AuditLog { TableName = tableName, State = entityState });
                            break;
                    }
                }
            }
            return _AuditLog;
        }

        /// <summary>
        /// Saves WorkOrdersContext and returns the number of rows SaveChanges reports, or 0 if no
        /// attempt succeeds. On a DbUpdateConcurrencyException the conflicting entry is reloaded
        /// from the database, which replaces its in-memory values, and the save is tried again.
        /// Validation errors and any other exception end the method after they are logged.
        /// </summary>
        private int SaveWorkOrderContext()
        {
            int RetVal = 0;
            try
            {
                bool _saveFailed;
                int _index = 0;
                do
                {
                    _index += 1;
                    // Caps the retries at ten attempts. After a tenth failed attempt _index
                    // becomes 11, the loop stops and RetVal is still 0.
                    if (_index > 10) break;
                    _saveFailed = false;
                    try
                    {
                        List <AuditLog> auditLog = GetAuditLogData(WorkOrdersContext);

                        if (CurrentWo_TmpHeader != null)
                        {
                            // UpdWorkorderLine runs before each save attempt, but only when a
                            // current temp header exists and an entry for an entity named
                            // OPGHVD_TMP or OPGLIN_TMP is pending.
                            if (auditLog.Where(w => w.TableName == "OPGHVD_TMP" || w.TableName == "OPGLIN_TMP").Any())
                            {
                                Landaro.Functions.WoFunctions.UpdWorkorderLine(CurrentWo_TmpHeader);
                            }
                        }

                        WorkOrdersContext.ChangeTracker.Entries().Where(x => x.State != EntityState.Unchanged && x.State == EntityState.Added).ToList();
                        WorkOrdersContext.ChangeTracker.Entries().Where(x => x.State != EntityState.Unchanged && x.State == EntityState.Modified).ToList();
                        RetVal = WorkOrdersContext.SaveChanges();
                    }
                    catch (DbUpdateConcurrencyException ex)
                    {
                        // Single() expects exactly one failed entry. With several entries it
                        // throws InvalidOperationException, which is logged by the general catch
                        // below, and the method returns 0.
                        _saveFailed = true;
                        // Update the values of the entity that failed to save from the store
                        ex.Entries.Single().Reload();
                    }
                } while (_saveFailed);

            }

            catch (DbEntityValidationException dbEx)
            {
                // Flattens every validation error into one string that names the entity type, its
                // state and each failing property with its message. This is logged with a null
                // exception object.
                string _error_str_extra = "";
                foreach (DbEntityValidationResult vre in dbEx.EntityValidationErrors)
                {
                    _error_str_extra += string.Format("Entity of type \"{0}\" in state \"{1}\" has the following validation errors:",
                        vre.Entry.Entity.GetType().Name, vre.Entry.State);
                    foreach (DbValidationError ve in vre.ValidationErrors)
                    {
                        _error_str_extra += string.Format("- Property: \"{0}\", Error: \"{1}\"",
                            ve.PropertyName, ve.ErrorMessage);
                    }
                }

                Landaro.Utilities.Log_files.Error_log_email("TryCatch", (DateTime.Now).ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                   "work_order_overview.cs SaveWorkOrderContext (#FULL)",
                   null, _error_str_extra);
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", (DateTime.Now).ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                   "work_order_overview.cs SaveWorkOrderContext (#FULL)",
                   ex, "");
            }

            return RetVal;
        }

        #endregion

        /// <summary>
        /// Scrolls so that the given row's top-level ancestor sits about halfway down the visible
        /// area. With a 400-pixel row area and 20-pixel rows, 20 rows fit, so the code walks back
        /// 10 visible siblings and makes that row the first row of the active scroll region. The
        /// walk stops early when there is no earlier sibling, for example near the top of the list.
        /// The method does nothing when the row is null or the grid's UI elements do not exist yet.
        /// </summary>
        private void ScrollRowToMiddle(UltraGridRow row)
        {
            if (row == null)
                return;

            UltraGrid grid = (UltraGrid)row.Band.Layout.Grid;
            UIElement gridElement = grid.DisplayLayout.UIElement;

            if (gridElement == null)
                return;

            UIElement gridArea = gridElement.GetDescendant(typeof(RowColRegionIntersectionUIElement));

            if (gridArea == null)
                return;

            // Get the ammount of rows as we need to move about half rows in the grid
            int rowsAmmount = gridArea.Rect.Height / row.Height;

            // Find the parent row
            UltraGridRow parent = row;
            // The walk climbs to the topmost ancestor, so for a child row the sibling steps below
            // count rows in the root band.
            while (parent != null)
            {
                if (parent.ParentRow == null)
                    break;
                parent = parent.ParentRow;
            }

            UltraGridRow firstRow = parent;

            // Find the first visible row in the grid
            for (int i = 0; i < (rowsAmmount / 2); ++i)
            {
                if (firstRow.HasPrevSibling(false, true)) // Be sure that PrevSibling row should be Visible
                    firstRow = firstRow.GetSibling(SiblingRow.Previous, false, true); // set exclude filtered out rows to false and exclude hidden rows to true
            }

            // Scroll to the first row
            grid.ActiveRowScrollRegion.FirstRow = firstRow;
        }

        #region CRUD_master_list
        /// <summary>
        /// Builds a multi-line context string for error logs. It contains the current temp header's
        /// Id and BilagsNr, and DC_is_null is true when there is no header. In that case, or when a
        /// value does not parse as an int, wo_id and wo_no stay 0. exstra_msg is added at the end
        /// as given.
        /// </summary>
        private string Get_error_detail(string exstra_msg)
        {
            int wo_id = 0, wo_no = 0;
            bool DAL_debitor_is_null = false;

            #region Get_values
            try { 
                if (CurrentWo_TmpHeader != null)
                {
                    DAL_debitor_is_null = false;

                    int.TryParse(Convert.ToString(CurrentWo_TmpHeader.Id), out wo_id);
                    int.TryParse(Convert.ToString(CurrentWo_TmpHeader.BilagsNr), out wo_no);
                }
                else
                {
                    DAL_debitor_is_null = true;
                }
            }
            catch { }
            #endregion

            return
                Environment.NewLine +
              "wo_id: " + wo_id.ToString() + Environment.NewLine +
              "wo_no: " + wo_no.ToString() + Environment.NewLine +
              "DC_is_null: " + DAL_debitor_is_null.ToString() + Environment.NewLine +
                exstra_msg +
                Environment.NewLine;
        }        

        #endregion


        #region DataBinding

        /// <summary>
        /// Builds wo_HeaderBindingSource from wo_HeaderList, calling MainListData first when
        /// with_refresh is true. In MultiBand view with data, only rows with ParentId 0 are bound
        /// at the top. Their children and grandchildren are attached through SubItemList, so rows
        /// nested deeper than two levels below a root are not reachable in the tree. Rows whose
        /// parent is not in the list are left out of the tree.
        /// </summary>
        private void InitializeListOfWo(bool with_refresh)
        {
            wo_HeaderBindingList = new BindingList<WorkOrder_HeaderList>();
            wo_HeaderBindingList.AllowNew = true;
            wo_HeaderBindingList.AllowRemove = false;
            wo_HeaderBindingList.RaiseListChangedEvents= true;
            wo_HeaderBindingList.AllowEdit = true;

            if (with_refresh)
                MainListData();

            if (GridViewStyle == ViewStyle.MultiBand && wo_HeaderList.Count > 0)
            {
                List <WorkOrder_HeaderList> _TreeMasterlist = wo_HeaderList.Where(w => w.ParentId == 0).ToList();
                wo_HeaderBindingList = new BindingList<WorkOrder_HeaderList>(_TreeMasterlist);
                foreach (WorkOrder_HeaderList Item in wo_HeaderBindingList)
                {
                    // Each lookup scans the whole wo_HeaderList, so the cost grows with the list
                    // size times the number of parents. SubItemList is set on the same objects
                    // wo_HeaderList holds, so the flat list also sees the change.
                    List <WorkOrder_HeaderList> _TreeList = wo_HeaderList.Where(w => w.ParentId == Item.Id).ToList();
                    if (_TreeList.Count > 0)
                    {
                        Item.SubItemList= _TreeList;

                        foreach (WorkOrder_HeaderList SubItem in _TreeList)
                        {
                            List < WorkOrder_HeaderList> _TreeList2 = wo_HeaderList.Where(w => w.ParentId == SubItem.Id).ToList();
                            if (_TreeList2.Count > 0)
                            {
                                SubItem.SubItemList = _TreeList2;
                            }
                        }
                    }
                }

                wo_HeaderBindingSource = new BindingSource(wo_HeaderBindingList, null);
                return;



            }

            // An empty wo_HeaderList also lands here in MultiBand view, giving an empty flat
            // binding list and a new binding source.
            if (GridViewStyle == ViewStyle.SingleBand || wo_HeaderList.Count == 0)
            {
                wo_HeaderBindingList = new BindingList<WorkOrder_HeaderList>(wo_HeaderList);
                wo_HeaderBindingSource = new BindingSource(wo_HeaderBindingList, null);
            }

        }

        #endregion
    }
}
