/*
 * Lists the active company's booked sales documents (FAKHVD rows) in a grid, optionally limited to
 * one customer and either one document number or a date period. The default period runs from 1
 * January of the current year through today. On load, the form fills the department, sales person
 * and task type pickers from the database and the directory entities, then calls refresh_grid.
 * refresh_grid builds a parameterised query, wraps the result in a new DataSet and BindingSource,
 * rebinds the grid, calls binding_head_table and can reactivate the previously active row by id.
 * GetDataDetails reads one document's head and customer to set line_price_with_VAT and
 * _valuta_label, then binds that document's lines.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;

namespace Landaro.Shared_forms.Sales
{
    public partial class BookedSales : Form
    {
        /// <summary>
        /// refresh_grid replaces this with a new BindingSource on each call, and _bs_head is then
        /// set to the same instance.
        /// </summary>
        private BindingSource bs = new BindingSource();
        private BindingSource _bs_head = new BindingSource();
        private DataSet _ds = new DataSet();
        private byte[] grid_display;
        private byte[] df_grid_display;
        /// <summary>
        /// EndDate is inclusive; refresh_grid adds one day to it for an exclusive upper bound.
        /// </summary>
        private DateTime StartDate = new DateTime(DateTime.Today.Year, 1, 1);
        private DateTime EndDate = DateTime.Today;
        private WaitFormSmall _runWaitForm;
        private DataTable _dtDepartments = new DataTable();
        private DataTable _dt_SalesPersons = new DataTable();
        private DataTable dt_appusers = new DataTable();
        private List<ProjTaskTypes> _TaskTypes = new List<ProjTaskTypes>();
        private bool line_price_with_VAT = false;
        private string _valuta_label = GlobalVar.ActiveStdValuta;
        private System.Drawing.Image _image_documents_exits = new System.Drawing.Bitmap(16, 16);
        private System.Drawing.Image _image_documents = new System.Drawing.Bitmap(16, 16);
        private List<string> _serie_no_list = new List<string>();
        private int WorkOrderNo = 0;
        /// <summary>
        /// "" means no customer filter; the constructor turns a null argument into "".
        /// </summary>
        private readonly string _debitor_no;
        /// <summary>
        /// 0 means no document filter; any other value replaces the date period in the query.
        /// </summary>
        private readonly int _annex_no;

        /// <summary>
        /// The booked sales documents. A customer number limits the list to that customer, and a
        /// document number to that document (in any period); "" and 0 show the current year.
        /// </summary>
        public BookedSales(string debitor_no, int annex_no)
        {
            InitializeComponent();
            // The ribbon is built from the screen's rows (ToolRibbonTab/Group/Tool) under its form name.
            Functions.MenuClass.CreateTab(Name, ultraToolbarsManager1);
            _debitor_no = debitor_no ?? "";
            _annex_no = annex_no;
        }

        private void BookedSales_Load(object sender, EventArgs e)
        {
            using (db_conn conn = new db_conn(Name))
            {
                // Without the departments license, _dtDepartments stays the empty table created
                // with the field, so cbDepartments binds to no rows.
                if (LicenseUtils.Departments)
                    _dtDepartments = db_departments_func.get_all_departments(conn.da);
                _dt_SalesPersons = db_employees_func.get_sales_persons("Name", conn.da);
                dt_appusers = db_app_users_func.get_all_active_users(conn.da);
            }
            using (LandaroStdDirectoriesEntities direntities = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                _TaskTypes = direntities.ProjTaskTypes.Where(w => w.Company == GlobalVar.ActiveId).OrderBy(ob => ob.name).ToList();
            }
            cbDepartments.DataSource = _dtDepartments;
            cbDepartments.DisplayMember = "name";
            cbDepartments.ValueMember = "id";
            cb_SalesPerson.DataSource = _dt_SalesPersons;
            cb_SalesPerson.DisplayMember = "Name";
            cb_SalesPerson.ValueMember = "Id";
            CbTaskType.DataSource = _TaskTypes;
            CbTaskType.DisplayMember = "name";
            CbTaskType.ValueMember = "type_id";
            refresh_grid(false, true);
        }

        /// <summary>
        /// Loads the booked documents (FAKHVD) of the period, or the one document the form was
        /// opened on, into the grid and the detail bindings.
        /// </summary>
        private void refresh_grid(bool reselect_row, bool reload_layout)
        {
            int active_id = 0;
            // The active id is read before the grid gets its new source, because
            // UltraGridRowFinder needs it afterwards to find the row again.
            if (reselect_row && gridBookedSales.ActiveRow != null)
                int.TryParse(Convert.ToString(gridBookedSales.ActiveRow.Cells["id"].Value), out active_id);

            DataTable dt = new DataTable("FAKHVD");
            using (db_conn conn = new db_conn(Name))
            {
                string sql = "SELECT * FROM FAKHVD WHERE Company = @Company";
                // Starts from an empty parameter list so only the parameters added below are sent
                // with this query.
                conn.da.SelectCommand.Parameters.Clear();
                conn.da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                if (_debitor_no != "")
                {
                    sql += " AND FakKundeNr = @FakKundeNr";
                    conn.da.SelectCommand.Parameters.AddWithValue("@FakKundeNr", _debitor_no);
                }
                if (_annex_no != 0)
                {
                    sql += " AND BilagsNr = @BilagsNr";
                    conn.da.SelectCommand.Parameters.AddWithValue("@BilagsNr", _annex_no);
                }
                else
                {
                    // Half-open range: with EndDate 10 March, @EndDate is 11 March 00:00, so
                    // documents at any time on 10 March are included.
                    sql += " AND BilagsDato >= @StartDate AND BilagsDato < @EndDate";
                    conn.da.SelectCommand.Parameters.AddWithValue("@StartDate", StartDate.Date);
                    conn.da.SelectCommand.Parameters.AddWithValue("@EndDate", EndDate.Date.AddDays(1));
                }
                conn.da.SelectCommand.CommandType = CommandType.Text;
                conn.da.SelectCommand.CommandText = sql + " ORDER BY BilagsNr DESC";
                conn.da.Fill(dt);
                // Clearing after the fill leaves the shared SelectCommand without this query's
                // parameters.
                conn.da.SelectCommand.Parameters.Clear();
            }

            // The table is named FAKHVD so that BindingSource data member resolves to it.
            _ds = new DataSet();
            _ds.Tables.Add(dt);
            bs = new BindingSource(_ds, "FAKHVD");
            _bs_head = bs;
            // When reload_layout is true, the grid is unbound first and then bound again to the
            // new source.
            if (reload_layout)
                gridBookedSales.DataSource = null;
            gridBookedSales.DataSource = bs;
            binding_head_table();

            // active_id stays 0 when no reselect was asked for, no row was active or the id did
            // not parse, so no row is searched for.
            if (active_id != 0)
            {
                UltraGridRowFinder(active_id);
            }
        }

        /// <summary>Activates the grid row of the document with the given id, if it is listed.</summary>
        private void UltraGridRowFinder(int id)
        {
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in gridBookedSales.Rows)
            {
                // Both sides are compared as strings, so the match does not depend on the numeric
                // type of the id cell.
                if (Convert.ToString(row.Cells["id"].Value) == id.ToString())
                {
                    gridBookedSales.ActiveRow = row;
                    break;
                }
            }
        }

        /// <summary>
        /// Loads the lines of the booked document with the given id into the lines grid. Prices
        /// show with VAT when the customer has InclMoms; the currency is the document's.
        /// </summary>
        private void GetDataDetails(int Id, db_conn conn)
        {
            DataTable dt_head = db_salgsbilag_func.get_all_fakhvd_by_id(Id, conn.da);
            DataTable dt_lines = db_salgsbilag_func.get_all_faklin_by_FakHvd_id(Id, conn.da);
            // Both values are reset first so a document without head or customer rows does not
            // keep the previous document's VAT setting or currency.
            line_price_with_VAT = false;
            _valuta_label = GlobalVar.ActiveStdValuta;
            if (dt_head.Rows.Count > 0)
            {
                // A missing or blank Valuta column falls back to the active standard currency.
                if (dt_head.Columns.Contains("Valuta") && Convert.ToString(dt_head.Rows[0]["Valuta"]) != "")
                    _valuta_label = Convert.ToString(dt_head.Rows[0]["Valuta"]);
                DataTable dt_debitor = db_debitor_func.get_debitor_by_debitor_no(Convert.ToString(dt_head.Rows[0]["FakKundeNr"]), conn.da);
                if (dt_debitor.Rows.Count != 0)
                    bool.TryParse(dt_debitor.Rows[0]["InclMoms"].ToString(), out line_price_with_VAT);
            }
            // Clearing the source before assigning dt_lines makes the grid bind the new table from
            // scratch.
            gridVarelinjer.DataSource = null;
            gridVarelinjer.DataSource = dt_lines;
        }
    }
}
