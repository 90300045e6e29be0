/*
 * A dialog that shows one temporary work-order header and lets the user assign employees to it. On
 * Load it fills the lookup combos, reads the header row whose Id equals wo_head_id, binds every
 * field to that entity, and builds the employee check list. Field edits flow through the
 * BindingSource straight into the tracked entity, and nothing in this class submits them. Checking
 * or unchecking an employee writes to the database at once through the employee DataTable. The
 * load steps must run in the order shown, because each one needs data prepared by the step before
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using ToolLib;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.Data_class.WO;

namespace Landaro.Functions.WorkOrder
{
    public partial class CreateWorkOrderFromPrompt : System.Windows.Forms.Form
    {
        /// <summary>
        /// The header entity being edited, loaded by get_wo from wo_detail. It is null when no row
        /// matches wo_head_id, and most handlers dereference it without checking.
        /// </summary>
        public Work_order_tmp_detail current_wo_tmp_header;
        /// <summary>
        /// Id of the header to load. The caller sets it before the form loads. It is also used as
        /// the work-order key for employee rows.
        /// </summary>
        public int wo_head_id = 0;

        /// <summary>
        /// Sits between current_wo_tmp_header and the controls. bind_header_details binds every
        /// control to this source, and get_wo sets its DataSource to the entity.
        /// </summary>
        BindingSource bs_current_wo_header = new BindingSource();
        /// <summary>
        /// Public context that tracks current_wo_tmp_header. get_wo replaces it with a fresh
        /// instance before the query, so the entity belongs to the new context.
        /// </summary>
        public System.Data.Linq.DataContext wo_detail = new System.Data.Linq.DataContext(Landaro.Utilities.GlobalVar.ConnectionString);
        System.Data.Linq.ChangeSet cs_context_detail;
        /// <summary>
        /// A separate context used only for the read-only lookup lists (employees, types,
        /// departments, dimensions), so those entities stay out of wo_detail.
        /// </summary>
        System.Data.Linq.DataContext wo_values = new System.Data.Linq.DataContext(Landaro.Utilities.GlobalVar.ConnectionString);

        /// <summary>
        /// Active employees of the current company, ordered by Name. ControlData_Load fills it, and
        /// both SetMedarbejder and the check handler read it.
        /// </summary>
        private List<Medarbejder> list_employees;
        private List<ProjTaskType> list_project_types;
        private List<Department> list_department;
        private List<Dimensioner> list_dimensions;

        DataTable dt_wo_status = new DataTable();
        /// <summary>
        /// Used only for its type, to turn the enum into a DataTable of status choices.
        /// </summary>
        private OpgaveStatusTypes _OpgaveStatusTypes = OpgaveStatusTypes.none;

        DataTable dt_SalesPersons = new DataTable();

        /// <summary>
        /// Guard flag. SetMedarbejder holds it true while it sets CheckState values, so
        /// Lv_employees_ItemCheckStateChanged does not insert or delete rows for those changes.
        /// </summary>
        bool employee_is_beeing_set = false;
        /// <summary>
        /// Employee assignments for wo_head_id, loaded by SetMedarbejder. The check handler keeps
        /// it in step with the database by adding or removing rows and calling AcceptChanges.
        /// </summary>
        DataTable dt_WO_employees = new DataTable();
        /// <summary>
        /// Per-employee match flag, reset to 0 for each employee: 1 means a row in dt_WO_employees
        /// has that employee's Id.
        /// </summary>
        private int _foundMedarbejder = 0;


        #region constructors

        /// <summary>
        /// Only builds the controls. All data loading waits for the Load event, so wo_head_id can
        /// be set after construction.
        /// </summary>
        public CreateWorkOrderFromPrompt()
        {
            InitializeComponent();
        }

        #endregion


        #region events
        /// <summary>
        /// The order matters. ControlData_Load sets the combo data sources and list_employees.
        /// build_wo_details loads the entity and then uses list_employees to build the check list.
        /// bind_header_details binds to the entity now held by the BindingSource, so each binding's
        /// ReadValue finds matching rows in the combos.
        /// </summary>
        private void CreateWorkOrderFromPrompt_Load(object sender, EventArgs e)
        {
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbOpgaveInfo, "enable");

            ControlData_Load("CreateWorkOrderFromPrompt_Load");
            build_wo_details("CreateWorkOrderFromPrompt_Load");
            bind_header_details("CreateWorkOrderFromPrompt_Load");


            // The caption is the annex number followed by the customer name in brackets. For
            // example, BilagsNr 1042 shows as "1042 ( " + name + " )". The caption is left at its
            // designer text when no header was found.
            if (current_wo_tmp_header != null)
                lOpgaveOgKunde.Text = current_wo_tmp_header.BilagsNr + " ( " + current_wo_tmp_header.FakKundeNavn + " )"; ;
        }

        /// <summary>
        /// F6 closes with OK, the same result as the Ok (F6) button.
        /// </summary>
        private void CreateWorkOrderFromPrompt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F6)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Ends the dialog with Cancel.
        /// </summary>
        private void buCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The designer also sets DialogResult.OK on the button. This handler sets it explicitly
        /// and closes.
        /// </summary>
        private void buOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion

        #region functions

        /// <summary>
        /// Hides the department and dimension controls when their license module is off, and skips
        /// loading those lists in that case. It fills the status, responsible, sales person, type,
        /// department and dimension combos. It must run before bind_header_details, because each
        /// bound Value is matched against these data sources.
        /// </summary>
        private void ControlData_Load(string camefrom)
        {
            if (!Landaro.Utilities.LicenseUtils.ModDepartments)
            {
                this.lblDepartments.Visible = false;
                this.Cb_departments.Visible = false;
            }

            if (!Landaro.Utilities.LicenseUtils.ModDim)
            {
                this.LblDimension.Visible = false;
                this.CbDimension.Visible = false;
            }


            #region Set status and default value

            // The enum becomes a DataTable, which must have an "id" column and a "Description"
            // column.
            dt_wo_status = SystemEnums.EnumToDataTable(_OpgaveStatusTypes.GetType());
            Cb_wo_status.DataSource = dt_wo_status;

            // Walks backwards, so a deleted row that drops out of Rows does not shift the rows
            // still to be visited. This removes Fakturaklar from the choices the user can pick.
            for (int i = dt_wo_status.Rows.Count - 1; i >= 0; i--)
            {
                DataRow dr = dt_wo_status.Rows[i];
                if ((int)dr["id"] == (int)OpgaveStatusTypes.Fakturaklar)
                    dr.Delete();
            }

            // "ID" here and "id" in the loop name the same column, since DataTable column lookup
            // falls back to a case-insensitive match.
            Cb_wo_status.DisplayMember = "Description";
            Cb_wo_status.ValueMember = "ID";
            // Selects the first status as a placeholder. The OpgStatus binding in
            // bind_header_details replaces it once the entity is bound.
            Cb_wo_status.SelectedIndex = 0;

            #endregion

            #region Set Employee
            // Only active employees of the active company are loaded. An employee assigned to the
            // order who is inactive therefore gets no list item or combo entry.
            list_employees = wo_values.GetTable<Medarbejder>()
                            .Where(emp => emp.Company == Landaro.Utilities.GlobalVar.ActiveId && emp.IsActive == true)
                            .Select(wo_employees => wo_employees)
                            .OrderBy(ob => ob.Name)
                            .ToList();

            Cb_responsible.DataSource = list_employees;
            Cb_responsible.DisplayMember = "Name";
            Cb_responsible.ValueMember = "Id";

            // Sales persons come through the DAL over a short-lived connection, sorted by the
            // "Name" argument. The DataTable stays as the combo source after the connection is
            // disposed.
            using (Landaro.DAL.db_conn dbc = new Landaro.DAL.db_conn(this.Name))
            {
                dt_SalesPersons = Landaro.DAL.db_employees_func.get_sales_persons("Name", dbc.da);


                cb_SalesPerson.DataSource = dt_SalesPersons;
                cb_SalesPerson.DisplayMember = "Name";
                cb_SalesPerson.ValueMember = "Id";
            }

            list_project_types = wo_values.GetTable<ProjTaskType>()
                                    .Where(type => type.Company == Landaro.Utilities.GlobalVar.ActiveId)
                                    .Select(wo_types => wo_types)
                                    .OrderBy(ob => ob.name)
                                    .ToList();

            Cb_type.DataSource = list_project_types;
            Cb_type.DisplayMember = "name";
            Cb_type.ValueMember = "type_id";

            // Departments load only under the department license. Without it, Cb_departments is
            // hidden and has no data source, though bind_header_details still binds it.
            if (Landaro.Utilities.LicenseUtils.ModDepartments)
            {
                list_department = wo_values.GetTable<Department>()
                                    .Where(emp => emp.Company == Landaro.Utilities.GlobalVar.ActiveId)
                                    .Select(wo_department => wo_department)
                                    .OrderBy(ob => ob.name)
                                    .ToList();

                Cb_departments.DataSource = list_department;
                Cb_departments.DisplayMember = "name";
                Cb_departments.ValueMember = "id";
            }


            // Dimensions load only under the dimension license and are ordered by Value.
            if (Landaro.Utilities.LicenseUtils.ModDim)
            {
                list_dimensions = wo_values.GetTable<Dimensioner>()
                                    .Where(dim => dim.Company == Landaro.Utilities.GlobalVar.ActiveId)
                                    .Select(wo_dimention => wo_dimention)
                                    .OrderBy(ob => ob.Value)
                                    .ToList();

                CbDimension.DataSource = list_dimensions;
                CbDimension.DisplayMember = "Value";
                CbDimension.ValueMember = "id";
            }
            #endregion





        }

        /// <summary>
        /// Loads the header and then the employee check list. The nested try blocks keep the two
        /// steps apart: a failure in get_wo is logged, and the second block still runs. If the
        /// header is null, reading BilagsNr throws, the inner catch logs whatever values were
        /// gathered, and SetMedarbejder is not called. The outer catch only logs.
        /// </summary>
        private void build_wo_details(string camefrom)
        {
            try
            {
                try
                {
                    get_wo(camefrom + "\build_wo_details");
                }
                catch (Exception ex)
                {
                    // The log file name is DateTime.Now as text, with "/" and " " turned into "_"
                    // and ":" removed. For example, a value shaped like "dd/MM/yyyy HH:mm:ss"
                    // becomes "dd_MM_yyyy_HHmmss". The same pattern is used in every catch in this
                    // class.
                    Log_files.Error_log_email("TryCatch", (DateTime.Now.ToString()).Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CreateWorkOrderFromPrompt.cs build_wo_details (#get_current_wo)", ex, get_error_detail("camefrom: " + camefrom));
                }

                int annex_no = 0;
                string debtor_no = "";
                string debtor_name = "";
                int project_no = 0;
                int project_hvd_id = 0;
                // TryParse writes 0 to its out value on failure. So -1 only survives into the log
                // when an exception occurs before that parse.
                int CreatedFrom = -1;
                try
                {
                    annex_no = current_wo_tmp_header.BilagsNr;

                    debtor_no = current_wo_tmp_header.FakKundeNr;
                    debtor_name = current_wo_tmp_header.FakKundeNavn;


                    // Convert.ToString turns null into an empty string, and TryParse then yields
                    // 0. So a missing project number or id logs as 0 rather than throwing.
                    int.TryParse(System.Convert.ToString(current_wo_tmp_header.proj_no), out project_no);
                    int.TryParse(System.Convert.ToString(current_wo_tmp_header.proj_hvd_id), out project_hvd_id);
                    int.TryParse(System.Convert.ToString(current_wo_tmp_header.CreatedFrom), out CreatedFrom);


                    // SetMedarbejder needs the adapter from this connection, and the connection is
                    // disposed as soon as the list is built.
                    using (Landaro.DAL.db_conn dbc = new Landaro.DAL.db_conn(this.Name))
                    {
                        SetMedarbejder(dbc.da);

                    }
                }
                catch (Exception ex)
                {
                    string error_msg = "annex_no: " + annex_no + Environment.NewLine +
                                        "debtor_no: " + debtor_no + Environment.NewLine +
                                        "debtor_name: " + debtor_name + Environment.NewLine +
                                        "project_no: " + project_no + Environment.NewLine +
                                        "project_hvd_id: " + project_hvd_id + Environment.NewLine +
                                        "CreatedFrom: " + CreatedFrom + Environment.NewLine +
                                        "camefrom: " + camefrom + Environment.NewLine;
                    Log_files.Error_log_email("TryCatch", (DateTime.Now.ToString()).Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CreateWorkOrderFromPrompt.cs build_wo_details (#is_archive)", ex, get_error_detail(error_msg));
                }

            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", (DateTime.Now.ToString()).Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CreateWorkOrderFromPrompt.cs build_wo_details (#FULL)", ex, "");
            }

        }

        /// <summary>
        /// Rebinds every header field to bs_current_wo_header with OnPropertyChanged, so each edit
        /// is written into the entity at once. ReadValue after each Add pushes the current entity
        /// value into the control immediately. _err_step records the last step reached, so the log
        /// shows where a failure happened. The check passes whenever the field initializer's
        /// BindingSource is still assigned.
        /// </summary>
        private void bind_header_details(string camefrom)
        {
            string _err_step = "error_step: 1";
            try
            {
                if (this.bs_current_wo_header != null)
                {
                    _err_step = "error_step: 2";
                    // Existing bindings must go first. WinForms throws when a second binding
                    // targets the same control property, so calling this method twice would fail
                    // without these clears.
                    ToolLib.DbFunctionsAll.ClearBindingInControl(gbOpgaveInfo);

                    Tbx_wo_description.DataBindings.Clear();
                    tbOpgInternTxt.DataBindings.Clear();
                    tbOpgLoesning.DataBindings.Clear();

                    _err_step = "error_step: 3";
                    // The dimension combo's Value is tied to Dim. Cb_responsible_ValueChanged also
                    // writes Dim directly on the entity.
                    CbDimension.DataBindings.Add("Value", this.bs_current_wo_header, "Dim", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    _err_step = "error_step: 5";

                    _err_step = "error_step: 6";
                    cbBilagsDato_info.DataBindings.Clear();
                    cbBilagsDato_info.DataBindings.Add("Value", this.bs_current_wo_header, "BilagsDato", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    _err_step = "error_step: 7";

                    _err_step = "error_step: 8";

                    _err_step = "error_step: 9";

                    _err_step = "error_step: 10";
                    tbKundeRef_fp.DataBindings.Add("Text", this.bs_current_wo_header, "KundeReference", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    _err_step = "error_step: 11";
                    tbx_opg_title.DataBindings.Add("Text", this.bs_current_wo_header, "OpgTitle", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    Tbx_wo_description.DataBindings.Add("Text", this.bs_current_wo_header, "OpgBeskrivelse", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbOpgLoesning.DataBindings.Add("Text", this.bs_current_wo_header, "OpgLoesning", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbOpgInternTxt.DataBindings.Add("Text", this.bs_current_wo_header, "OpgInternTxt", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    _err_step = "error_step: 12";
                    // Cb_wo_status was given a default SelectedIndex in ControlData_Load. This
                    // binding overwrites it with the entity's OpgStatus, which must be one of the
                    // remaining ID values.
                    Cb_wo_status.DataBindings.Add("Value", this.bs_current_wo_header, "OpgStatus", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    cbOprettetDato.DataBindings.Add("Value", this.bs_current_wo_header, "OpgCreatedDate", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    Cb_responsible.DataBindings.Add("Value", this.bs_current_wo_header, "OpgAnsvarlig", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    _err_step = "error_step: 13";
                    // The date and time editors share OpgPlanStartDate. The date editor shows the
                    // day and the time editor shows hh:mm in 15-minute spin steps, and a change in
                    // either one writes back the whole DateTime.
                    Cb_planned_start_date.DataBindings.Add("Value", this.bs_current_wo_header, "OpgPlanStartDate", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    Cb_planned_start_time.DataBindings.Add("Value", this.bs_current_wo_header, "OpgPlanStartDate", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    _err_step = "error_step: 14";
                    // The planned end value is bound to both editors in the same way as the start
                    // value.
                    Cb_planned_end_date.DataBindings.Add("Value", this.bs_current_wo_header, "OpgPlanSlutDate", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    Cb_planned_end_time.DataBindings.Add("Value", this.bs_current_wo_header, "OpgPlanSlutDate", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    // Cb_type's value member is type_id. Cb_type_AfterCloseUp reads the department
                    // cell of the type row the user picks.
                    Cb_type.DataBindings.Add("Value", this.bs_current_wo_header, "ProjType", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    Cb_departments.DataBindings.Add("Value", this.bs_current_wo_header, "department", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    checkbox_is_fixed_price.DataBindings.Add("Checked", this.bs_current_wo_header, "is_fixed_price", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    _err_step = "error_step: 15";

                    _err_step = "error_step: 16";
                    tbAlfa2.DataBindings.Add("Text", this.bs_current_wo_header, "Alfa2", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbAlfa3.DataBindings.Add("Text", this.bs_current_wo_header, "Alfa3", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbAlfa4.DataBindings.Add("Text", this.bs_current_wo_header, "Alfa4", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    tbAlfa5.DataBindings.Add("Text", this.bs_current_wo_header, "Alfa5", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    cb_SalesPerson.DataBindings.Add("Value", this.bs_current_wo_header, "sales_person", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    _err_step = "error_step: 17";
                    checkbox_sync_to_mobil.DataBindings.Add("Checked", this.bs_current_wo_header, "sync_to_mobil", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                    _err_step = "error_step: 19";

                }

            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", (DateTime.Now.ToString()).Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CreateWorkOrderFromPrompt.cs bind_header_details (#FULL)", ex, get_error_detail(_err_step));
            }

        }

        /// <summary>
        /// Takes the change set of the old context, then creates a new context and loads the first
        /// header whose Id equals wo_head_id. FirstOrDefault gives null when nothing matches, and
        /// that null becomes the BindingSource data source. Any exception is logged, and
        /// current_wo_tmp_header keeps its previous value.
        /// </summary>
        private void get_wo(string camefrom)
        {
            string _err_step = "error_step: 1";
            try
            {
                cs_context_detail = wo_detail.GetChangeSet();
                _err_step = "error_step: 2";
                wo_detail = new System.Data.Linq.DataContext(Landaro.Utilities.GlobalVar.ConnectionString);

                current_wo_tmp_header = wo_detail.GetTable<Work_order_tmp_detail>().Where(wo => wo.Id == this.wo_head_id).FirstOrDefault();

                _err_step = "error_step: 3";
                this.bs_current_wo_header.DataSource = current_wo_tmp_header;

                _err_step = "error_step: 5";
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", (DateTime.Now.ToString()).Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CreateWorkOrderFromPrompt.cs get_current_wo (#FULL)", ex, get_error_detail(_err_step + Environment.NewLine + "wo_head_id: " + this.wo_head_id));
            }
        }

        /// <summary>
        /// Builds the detail text added to error logs. When the header is null, the member access
        /// throws inside the try. The empty catch then leaves wo_id and wo_no at 0, and DC_is_null
        /// is reported as True.
        /// </summary>
        private string get_error_detail(string exstra_msg)
        {
            int wo_id = 0;
            int wo_no = 0;
            bool wo_is_null = false;

            try
            {
                if (current_wo_tmp_header == null)
                    wo_is_null = true;

                int.TryParse(System.Convert.ToString(current_wo_tmp_header.Id), out wo_id);
                int.TryParse(System.Convert.ToString(current_wo_tmp_header.BilagsNr), out wo_no);

            }
            catch { }

            return "wo_id: " + wo_id + Environment.NewLine +
                    "wo_no: " + wo_no + Environment.NewLine +
                    "DC_is_null: " + wo_is_null.ToString() + Environment.NewLine +
                    exstra_msg + Environment.NewLine;
        }

        /// <summary>
        /// Fills Lv_employees with one item per entry in list_employees, keyed and tagged by
        /// employee Id. An item starts checked when dt_WO_employees has a row whose MedarbejderId
        /// matches that Id as text. The lookup is a linear scan per employee, so the cost grows
        /// with employees times assignment rows. The guard flag is cleared on both the error path
        /// and the normal path.
        /// </summary>
        private void SetMedarbejder(System.Data.SqlClient.SqlDataAdapter da)
        {
            employee_is_beeing_set = true;
            try
            {
                // The false argument is passed through to the DAL call. The result may be null,
                // which the loop below allows for.
                dt_WO_employees = Landaro.DAL.db_work_order_func.get_work_order_employees_by_hvd_id(wo_head_id, false, da);

                Lv_employees.Items.Clear();

                Lv_employees.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
                // An empty image size keeps the list view from reserving room for item icons.
                Lv_employees.ViewSettingsList.ImageSize = Size.Empty;


                foreach (var ob in list_employees.OrderBy(ob => ob.Name))
                {
                    _foundMedarbejder = 0;

                    if (dt_WO_employees != null)
                    {
                        foreach (System.Data.DataRow dr in dt_WO_employees.Rows)
                        {
                            if (dr["MedarbejderId"].ToString() == ob.Id.ToString())
                            {
                                _foundMedarbejder = 1;
                                break;
                            }
                        }
                    }


                    // The key is the Id as text. Tag holds the numeric Id that the check handler
                    // parses back.
                    Infragistics.Win.UltraWinListView.UltraListViewItem newItem = Lv_employees.Items.Add(Convert.ToString(ob.Id), ob.Name);
                    newItem.Tag = ob.Id;

                    if (_foundMedarbejder == 0)
                        newItem.CheckState = CheckState.Unchecked;

                    else if (_foundMedarbejder == 1)
                        newItem.CheckState = CheckState.Checked;
                }


            }
            catch (Exception ex)
            {
                employee_is_beeing_set = false;
                Log_files.Error_log_email("TryCatch", (DateTime.Now.ToString()).Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CreateWorkOrderFromPrompt.cs SetMedarbejder (#FULL)", ex, get_error_detail("wo_head_id: " + this.wo_head_id));
            }
            employee_is_beeing_set = false;
        }

        #endregion

        #region grid events
        /// <summary>
        /// Hides every column the data source produces, and its filter, then shows only Username
        /// (width 100) and Name (width 150), in that order. The columns must exist on Medarbejder
        /// under these exact names, or the indexer throws.
        /// </summary>
        private void Cb_responsible_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int i = 0;
            Cb_responsible.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            Cb_responsible.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;


            UltraGridBand band = e.Layout.Bands[0];

            for (int c = 0; c <= band.Columns.Count - 1; c++)
            {
                band.Columns[c].Hidden = true; //hide all colmns
                Landaro.Utilities.GridFilter.SetColumnsFilterNotVisible(band.Columns[c]); //filter
            }

            //Columns      
            i += 1; //Column Username
            band.Columns["Username"].Header.Caption = "Bruger";
            band.Columns["Username"].Width = 100;
            band.Columns["Username"].Header.VisiblePosition = i;
            band.Columns["Username"].Hidden = false;
            band.Columns["Username"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i += 1; //Column Name
            band.Columns["Name"].Header.Caption = "Navn";
            band.Columns["Name"].Width = 150;
            band.Columns["Name"].Header.VisiblePosition = i;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

        }

        /// <summary>
        /// Looks up a dimension for the newly chosen employee and, when one comes back, stores both
        /// the employee and the dimension on the entity. A returned "0" is stored as an empty Dim.
        /// If the lookup returns an empty string, neither OpgAnsvarlig nor Dim is written here, and
        /// the binding alone carries the employee change.
        /// </summary>
        private void Cb_responsible_ValueChanged(object sender, EventArgs e)
        {
            string dim = "";
            object objEmp = Cb_responsible.Value;
            int employee_id = 0;
            int.TryParse(System.Convert.ToString(objEmp), out employee_id);
            dim = Landaro.Functions.global.get_dim_from_employee(employee_id);

            if (!string.IsNullOrEmpty(dim))
            {
                current_wo_tmp_header.OpgAnsvarlig = employee_id;
                if (dim.Trim() == "0")
                    current_wo_tmp_header.Dim = "";
                else
                    current_wo_tmp_header.Dim = dim.ToString();
            }

        }

        /// <summary>
        /// Runs when the type drop-down closes. Under the department license, if no department is
        /// chosen yet, it copies the department cell of the picked type row into Cb_departments. A
        /// department the user already chose is never overwritten. Any error, such as a missing
        /// department column, is swallowed.
        /// </summary>
        private void Cb_type_AfterCloseUp(object sender, EventArgs e)
        {
            try
            {
                if (Landaro.Utilities.LicenseUtils.ModDepartments)
                {
                    // indsæt afdeling fra guiden automatisk
                    if (Cb_departments.Text == "")
                    {
                        if (Cb_type.ActiveRow != null)
                        {
                            Cb_departments.Value = Cb_type.ActiveRow.Cells["department"].Value;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows only the name column, captioned Type, as read-only with a descending sort
        /// indicator. All other columns are hidden, and their filters are hidden too.
        /// </summary>
        private void Cb_type_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int i = 0;
            Cb_type.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            Cb_type.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            Cb_type.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;  // remove red bar

            UltraGridBand band = e.Layout.Bands[0];
            for (int c = 0; c <= band.Columns.Count - 1; c++)
            {
                band.Columns[c].Hidden = true; //hide all colmns
                Landaro.Utilities.GridFilter.SetColumnsFilterNotVisible(band.Columns[c]); //filter
            }

            //Columns      
            i += 1; //Column Name
            band.Columns["name"].Header.Caption = "Type";
            band.Columns["name"].Width = 150;
            band.Columns["name"].Hidden = false;
            band.Columns["name"].Header.VisiblePosition = i;
            band.Columns["name"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            band.Columns["name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["name"].CellActivation = Activation.NoEdit;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        /// <summary>
        /// Runs its layout only under the department license, mirroring the list loading, and shows
        /// the name column captioned Afdeling as read-only.
        /// </summary>
        private void Cb_departments_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            if (Landaro.Utilities.LicenseUtils.ModDepartments)
            {
                int i = 0;
                Cb_departments.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
                Cb_departments.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
                Cb_departments.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;  // remove red bar

                UltraGridBand band = e.Layout.Bands[0];
                for (int c = 0; c <= band.Columns.Count - 1; c++)
                {
                    band.Columns[c].Hidden = true; //hide all colmns
                    Landaro.Utilities.GridFilter.SetColumnsFilterNotVisible(band.Columns[c]); //filter
                }

                //Columns      
                i += 1; //Column Name
                band.Columns["name"].Header.Caption = "Afdeling";
                band.Columns["name"].Width = 150;
                band.Columns["name"].Hidden = false;
                band.Columns["name"].Header.VisiblePosition = i;
                band.Columns["name"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
                band.Columns["name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                band.Columns["name"].CellActivation = Activation.NoEdit;

                e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
                e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            }
        }

        /// <summary>
        /// Every column becomes read-only, hidden, filter-less and marked descending. Then only
        /// Value is shown, with its sort indicator cleared and column headers hidden. Empty values
        /// are treated as an empty string and display as a single space, so a blank dimension still
        /// shows as a row.
        /// </summary>
        private void CbDimension_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int i = 0;

            CbDimension.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            CbDimension.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            UltraGridBand band = e.Layout.Bands[0];
            for (int c = 0; c <= band.Columns.Count - 1; c++)
            {
                band.Columns[c].CellActivation = Activation.NoEdit;
                band.Columns[c].Hidden = true; //hide all colmns
                Landaro.Utilities.GridFilter.SetColumnsFilterNotVisible(band.Columns[c]); //filter
                band.Columns[c].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            }

            //Columns      
            i += 1; //Column Name
            band.Columns["Value"].Header.Caption = "Dim";
            band.Columns["Value"].Width = 80;

            band.Columns["Value"].Header.VisiblePosition = i;
            band.Columns["Value"].Hidden = false;
            band.Columns["Value"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Value"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["Value"].NullText = " ";

            band.Columns["Value"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.None;


            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            e.Layout.Bands[0].ColHeadersVisible = false;
        }

        /// <summary>
        /// Persists each user check change at once. A check inserts a new assignment row for this
        /// employee and work order. An uncheck deletes the matching row. Nothing happens while
        /// SetMedarbejder is filling the list. First throws if the tagged Id is not in
        /// list_employees, so a non-null ansat always passes the check below. Errors are logged and
        /// do not roll back the check mark.
        /// </summary>
        private void Lv_employees_ItemCheckStateChanged(object sender, Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventArgs e)
        {
            if (employee_is_beeing_set == false)
            {
                int employee_id;
                object objTag = e.Item.Tag;
                int.TryParse(System.Convert.ToString(objTag), out employee_id);
                Medarbejder ansat = list_employees.Where(emp => emp.Id == employee_id).First();
                if (ansat != null)
                {
                    string employee_name = ansat.Name;
                    try
                    {
                        // Reading BilagsNr throws when the header is null, so no insert or delete
                        // runs without a loaded header.
                        int bilagsnr = current_wo_tmp_header.BilagsNr;
                        if (e.Item.CheckState == CheckState.Checked)
                        {
                            DataRow dr = dt_WO_employees.NewRow();
                            dr["Company"] = GlobalVar.ActiveId;
                            dr["MedarbejderId"] = employee_id;
                            dr["OpgaveId"] = this.wo_head_id;
                            dr["Archived"] = 0;
                            dr["c_date"] = DateTime.Now;
                            dr["c_by"] = GlobalVar._CurrentUserId;

                            dt_WO_employees.Rows.Add(dr);

                            // Inserts only the row just added, which is the last index.
                            // AcceptChanges then marks it unchanged, so it is not inserted again
                            // on a later call.
                            int o = DbFunctionsAll.DoInsert(dt_WO_employees, dt_WO_employees.Rows.Count - 1, 1, true);
                            dt_WO_employees.AcceptChanges();

                        }
                        else if (e.Item.CheckState == CheckState.Unchecked)
                        {
                            {
                                using (Landaro.DAL.db_conn dbc = new Landaro.DAL.db_conn(this.Name))
                                {
                                    bool _insertok = true;
                                    if (_insertok == true)
                                    {
                                        int _rowindex = -1;

                                        int rowindex = -1;
                                        // The whole table is scanned and each match overwrites
                                        // _rowindex, so the last matching row wins. For example,
                                        // MedarbejderId values 3, 7, 7 with employee 7 give index
                                        // 2.
                                        foreach (DataRow dr in dt_WO_employees.Rows)
                                        {

                                            rowindex += 1;
                                            if (dr["MedarbejderId"].ToString() == employee_id.ToString())
                                            {
                                                _rowindex = rowindex;
                                            }
                                        }

                                        int o = DbFunctionsAll.DoDelete(dt_WO_employees, _rowindex, "Id");
                                        // The local row is removed only when the database delete
                                        // reports exactly one row, which keeps the table and the
                                        // database in step.
                                        if (o == 1)
                                        {
                                            dt_WO_employees.Rows[_rowindex].Delete();
                                            dt_WO_employees.AcceptChanges();
                                        }

                                    }
                                }
                            }

                        }

                    }
                    catch (Exception ex)
                    {
                        Log_files.Error_log_email("TryCatch", (DateTime.Now.ToString()).Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CreateWorkOrderFromPrompt.cs Lv_employees_ItemCheckStateChanged (#FULL)", ex, get_error_detail("employee_id: " + employee_id + Environment.NewLine + "wo_head_id: " + this.wo_head_id));
                    }
                }

            }
        }

        /// <summary>
        /// Gives the list focus whenever the pointer enters one of its elements, unless it already
        /// has focus.
        /// </summary>
        private void Lv_employees_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            if (!Lv_employees.Focused) Lv_employees.Focus();
        }

        /// <summary>
        /// Shows only the Name column, captioned Navn, 180 wide, with row selectors on. Unlike the
        /// other combos, it leaves the column filters as they are.
        /// </summary>
        private void cb_SalesPerson_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int i = 0;

            cb_SalesPerson.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cb_SalesPerson.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            cb_SalesPerson.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;  // remove red bar
            UltraGridBand band = e.Layout.Bands[0];
            for (int c = 0; c <= band.Columns.Count - 1; c++)
            {
                band.Columns[c].Hidden = true; //hide all colmns
            }

            //Columns      
            i += 1; //Column Name
            band.Columns["Name"].Header.Caption = "Navn";
            band.Columns["Name"].Width = 180;

            band.Columns["Name"].Header.VisiblePosition = i;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }
        #endregion
    }
}
