/*
 * Fills the display-only columns of each booked-sales grid row as the grid initializes it. The
 * numeric document type and creation source become their enum descriptions, and the department,
 * sales person, task type and booking user ids become names. The names come from lookup tables
 * held on the form (_dtDepartments, _dt_SalesPersons, _TaskTypes, dt_appusers). Each lookup
 * section has its own try/catch that logs and carries on, so a failure in one still lets the later
 * columns be filled.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using DataTable = System.Data.DataTable;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Shared_forms.Sales
{
    public partial class BookedSales : Form
    {
        private void gridBookedSales_InitializeRow(
          object sender,
          InitializeRowEventArgs e)
        {
            ReportDocTyper result = new ReportDocTyper();
            // Convert.ToString turns a null cell into an empty string, and TryParse then leaves i
            // at 0, so the row falls back to enum value 0.
            int.TryParse(Convert.ToString(e.Row.Cells["BilagsType"].Value), out var i);
            result = (ReportDocTyper)i;
            UltraGridBand band = gridBookedSales.DisplayLayout.Bands[0];
            // The description is upper-cased so that the comparison below matches however it is
            // cased; for example "Kreditnota" becomes "KREDITNOTA" and gets the "GridStatus 4"
            // style.
            if (band.Columns.Exists("Btype"))
            {
                e.Row.Cells["Btype"].Value = result.GetDescription().ToUpper();
                if (e.Row.Cells["Btype"].Value.ToString() == "KREDITNOTA")
                    e.Row.Cells["Btype"].Appearance.StyleResourceName = "GridStatus 4";
            }
            FakturaCreatedFrom result2 = new FakturaCreatedFrom();
            // If the text is not numeric, i2 stays 0 and the description of FakturaCreatedFrom
            // value 0 is shown.
            int.TryParse(e.Row.Cells["CreatedFrom"].Value.ToString(), out var i2);
            result2 = (FakturaCreatedFrom)i2;
            if (band.Columns.Exists("CreatedFromStr"))
                e.Row.Cells["CreatedFromStr"].Value = result2.GetDescription();
            // Department names are only resolved when LicenseUtils.Departments is true; otherwise
            // department_str keeps whatever it held.
            if (LicenseUtils.Departments)
            {
                int result3 = 0;
                try
                {
                    if (e.Row.Cells.Exists("department"))
                        int.TryParse(e.Row.Cells["department"].Value.ToString(), out result3);
                    if (e.Row.Cells.Exists("department_str"))
                    {
                        // Id 0 means no department and shows an empty string; an id missing from
                        // _dtDepartments shows the raw number, so id 7 with no matching row
                        // displays 7.
                        if (result3 != 0)
                        {
                            // Field<int>("id") expects a non-null int id column; any exception
                            // here lands in the catch below and leaves this column unset.
                            DataRow dataRow = _dtDepartments.AsEnumerable().Where(data_row => (data_row.Field<int>("id") == result3)).FirstOrDefault();
                            if (dataRow != null)
                                e.Row.Cells["department_str"].Value = dataRow["name"].ToString();
                            else
                                e.Row.Cells["department_str"].Value = result3;
                        }
                        else
                            e.Row.Cells["department_str"].Value = "";
                    }
                }
                catch (Exception ex)
                {
                    // The second argument is the current time with '/' and ' ' replaced by '_' and
                    // ':' removed; the failing id is passed along so the log shows which value
                    // broke.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "BookedSales.cs gridBilag_InitializeRow (#department_str)", ex, "department_id: " + result3.ToString());
                }
            }

            // Sales persons follow the same rules as departments, but without a license check.
            int result4 = 0;
            try
            {
                if (e.Row.Cells.Exists("sales_person"))
                    int.TryParse(Convert.ToString(e.Row.Cells["sales_person"].Value), out result4);
                if (e.Row.Cells.Exists("sales_person_str"))
                {
                    if (result4 != 0)
                    {
                        DataRow dataRow = _dt_SalesPersons.AsEnumerable().Where(data_row => (data_row.Field<int>("id") == result4)).FirstOrDefault();
                        if (dataRow != null)
                            e.Row.Cells["sales_person_str"].Value = dataRow["name"].ToString();
                        else
                            e.Row.Cells["sales_person_str"].Value = result4;
                    }
                    else
                        e.Row.Cells["sales_person_str"].Value = "";
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                "BookedSales.cs gridBilag_InitializeRow (#sales_person)", ex, "sales_person_id: " + result4.ToString());
            }

            int result5 = 0;
            try
            {
                if (e.Row.Cells.Exists("TaskType"))
                int.TryParse(e.Row.Cells["TaskType"].Value.ToString(), out result5);
                if (e.Row.Cells.Exists("TaskType_str"))
                {
                    if (result5 != 0)
                    {
                        // Task types are matched on type_id in an in-memory collection rather than
                        // a DataTable; an unknown id shows the number itself.
                        ProjTaskTypes pt = _TaskTypes.Where(w => w.type_id == result5).FirstOrDefault();
                        if (pt != null)
                            e.Row.Cells["TaskType_str"].Value = pt.name;
                        else
                            e.Row.Cells["TaskType_str"].Value = result5;
                    }
                    else
                        e.Row.Cells["TaskType_str"].Value = "";
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                "BookedSales.cs gridBilag_InitializeRow (#TaskType_str)", ex, "TastType: " + result5.ToString());
            }

            try
            {
                int _BookedBy = 0;
                // If m_by is absent or not numeric, _BookedBy stays 0, and the query then finds
                // only a user whose id is 0.
                if (e.Row.Cells.Exists("m_by")) int.TryParse(e.Row.Cells["m_by"].Value.ToString(), out _BookedBy);


                var last =
                    (from b in dt_appusers.AsEnumerable()
                     where b.Field<int>("id") == _BookedBy
                     select new {
                        Loginname = b.Field<string>("Loginname"), }).
                        ToList().
                        FirstOrDefault();
                // When no user matches, AppUserName is left unchanged rather than cleared, unlike
                // the other name columns.
                if (last != null && e.Row.Cells.Exists("AppUserName"))
                    e.Row.Cells["AppUserName"].Value = last.Loginname;
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                "BookSales.cs gridBilag_InitializeRow (#BookedBy)", ex, "");
            }
        }
    }
}
