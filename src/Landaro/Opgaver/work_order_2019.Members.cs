using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.Data_class.WO;

namespace Landaro.Opgaver
{
    /// <summary>
    /// The fields, enums and methods that the pieces of work_order_2019 use and no piece held,
    /// written from their callers.
    /// </summary>
    public partial class work_order_2019
    {
        /// <summary>The tabs of mcTab: the list of orders, then the order itself.</summary>
        public enum TabIndexer { Liste = 0, Bilag = 1 }

        /// <summary>The tabs of tcThisBilag: the overview of the order comes first.</summary>
        public enum BilagTabsIndexer { Overblik = 0 }

        /// <summary>LineType of an invoice line made from the order, numbered as WorkOrderInvoiceLineType.</summary>
        public enum LineFromOrderType { Konto = 1, Varenr = 2 }

        /// <summary>The bilagstype of DBOpgavebilagFunc.Task_assembly_lines: work orders are type 0.</summary>
        public enum Task_assembly_session { work_order = 0 }

        /// <summary>The first field of DbFunctionsAll.DoInsert: 0 inserts every column after the identity.</summary>
        public enum CrudTypesDoInsert { InsertOnly = 0 }

        /// <summary>The report kind of db_reports_func.get_report_multi_reports: 1 the print reports.</summary>
        public enum RepMultiPreviewType { Print = 1 }

        /// <summary>
        /// Column captions by key, in the language the user has chosen (TranslationManager).
        /// </summary>
        private static class Translate
        {
            public static string GetString(string key) => TranslationManager.Translate(key);
        }

        /// <summary>
        /// The digit group and the decimals of the amount columns' format ("###,###,###,###.00");
        /// the screen's NumberFormat gives their separators.
        /// </summary>
        private readonly Lazy<string> Digit_separator = new Lazy<string>(() => "###");
        private readonly Lazy<string> dec_amount = new Lazy<string>(() => "00");

        private int BilagsNr = 0;
        private Image _image_documents;
        private Image _image_documents_exits;
        private SplashScreen.CWaitFormSmall _runWaitForm = new SplashScreen.CWaitFormSmall();
        private ChangeSet cs_context_detail;

        private Work_order_tmp_detail current_wo_tmp_header;
        private Work_order_detail current_wo_header;
        private Work_order_tmp_lines current_wo_tmp_line;

        private List<Work_order_tmp_list> list_work_ordre_tmp = new List<Work_order_tmp_list>();
        private List<Work_order_list> list_work_ordre = new List<Work_order_list>();
        private List<Debitor> list_debtors = new List<Debitor>();
        private List<Department> list_department = new List<Department>();
        private List<Dimensioner> list_dimensions = new List<Dimensioner>();
        private List<Medarbejder> list_employees = new List<Medarbejder>();
        private List<BETALBET> list_payments = new List<BETALBET>();
        private List<ProjTaskType> list_project_types = new List<ProjTaskType>();
        private List<VareSalgPrisKode> list_sales_price_code = new List<VareSalgPrisKode>();

        /// <summary>
        /// Reads the orders of the active company into the list grid: the open orders, or the
        /// archived ones when the screen shows the archive. A refresh reads them from a new context.
        /// </summary>
        private void get_wo_listview(bool with_refresh)
        {
            if (with_refresh) wo_list = new DataContext(GlobalVar.ConnectionString);

            if (is_archive)
            {
                list_work_ordre = wo_list.GetTable<Work_order_list>().Where(wo => wo.Company == GlobalVar.ActiveId).OrderBy(wo => wo.BilagsNr).ToList();
                grid_list.SetDataBinding(list_work_ordre, "");
            }
            else
            {
                list_work_ordre_tmp = wo_list.GetTable<Work_order_tmp_list>().Where(wo => wo.Company == GlobalVar.ActiveId).OrderBy(wo => wo.BilagsNr).ToList();
                grid_list.SetDataBinding(list_work_ordre_tmp, "");
            }
        }

        /// <summary>
        /// Loads the order with the given id, or with 0 the order of the active list row, from a new
        /// context into current_wo_tmp_header (current_wo_header in the archive) and binds it;
        /// with_lines binds its lines to the line grid as well.
        /// </summary>
        private void get_current_wo(int wo_id, bool with_lines)
        {
            if (wo_id == 0 && grid_list.ActiveRow != null)
                int.TryParse(Convert.ToString(grid_list.ActiveRow.Cells["Id"].Value), out wo_id);

            wo_detail = new DataContext(GlobalVar.ConnectionString);
            wo_hvd_id = wo_id;

            if (is_archive)
            {
                current_wo_header = wo_detail.GetTable<Work_order_detail>().Where(wo => wo.Id == wo_id).FirstOrDefault();
                bs_current_wo_header.DataSource = current_wo_header;
                if (with_lines && current_wo_header != null) bs_current_wo_lines.DataSource = current_wo_header.Work_order_lines;
            }
            else
            {
                current_wo_tmp_header = wo_detail.GetTable<Work_order_tmp_detail>().Where(wo => wo.Id == wo_id).FirstOrDefault();
                bs_current_wo_header.DataSource = current_wo_tmp_header;
                if (with_lines && current_wo_tmp_header != null) bs_current_wo_lines.DataSource = current_wo_tmp_header.Work_order_tmp_lines;
            }
        }

        /// <summary>
        /// Binds the header fields of the order panel to the loaded order. The old bindings are
        /// cleared first, so that binding again does not bind a property twice.
        /// </summary>
        private void bind_header_details()
        {
            string _err_step = "error_step: 1";
            try
            {
                Control[] header_controls = { tbBilagsNr, cbBilagsDato, cbLevDato, cbForfald, cbFakKundeNr, tbFakNavn, tbFakPostNr, tbFakBy, cbBetaling, cbPrisKode, cbDim, CbDimension, tbOpgBeskrivelse, tbOpgLoesning, tbOpgInternTxt, Cb_wo_status, Cb_responsible, Cb_planned_start_date, Cb_planned_start_time, Cb_planned_end_date, Cb_planned_end_time, Cb_type, Cb_departments, checkbox_sync_to_mobil, tbMomsPct, tbSubtotal, tbTotal, tbPDFMail };
                foreach (Control c in header_controls) c.DataBindings.Clear();

                _err_step = "error_step: 2";
                tbBilagsNr.DataBindings.Add("Text", bs_current_wo_header, "BilagsNr", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                cbBilagsDato.DataBindings.Add("Value", bs_current_wo_header, "BilagsDato", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                cbLevDato.DataBindings.Add("Value", bs_current_wo_header, "LeveringsDato", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                cbForfald.DataBindings.Add("Value", bs_current_wo_header, "ForfaldsDato", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                cbFakKundeNr.DataBindings.Add("Value", bs_current_wo_header, "FakKundeNr", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                tbFakNavn.DataBindings.Add("Text", bs_current_wo_header, "FakKundeNavn", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                tbFakPostNr.DataBindings.Add("Text", bs_current_wo_header, "FakKundePostNr", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                tbFakBy.DataBindings.Add("Text", bs_current_wo_header, "FakKundeBy", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                cbBetaling.DataBindings.Add("Value", bs_current_wo_header, "BetalBetNr", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                cbPrisKode.DataBindings.Add("Value", bs_current_wo_header, "DebPrisKode", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                cbDim.DataBindings.Add("Value", bs_current_wo_header, "Dim", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                CbDimension.DataBindings.Add("Value", bs_current_wo_header, "Dim", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                _err_step = "error_step: 3";
                tbOpgBeskrivelse.DataBindings.Add("Text", bs_current_wo_header, "OpgBeskrivelse", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                tbOpgLoesning.DataBindings.Add("Text", bs_current_wo_header, "OpgLoesning", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                tbOpgInternTxt.DataBindings.Add("Text", bs_current_wo_header, "OpgInternTxt", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                Cb_wo_status.DataBindings.Add("Value", bs_current_wo_header, "OpgStatus", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                Cb_responsible.DataBindings.Add("Value", bs_current_wo_header, "OpgAnsvarlig", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                // The date and the time editor of a planned date share one DateTime field.
                Cb_planned_start_date.DataBindings.Add("Value", bs_current_wo_header, "OpgPlanStartDate", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                Cb_planned_start_time.DataBindings.Add("Value", bs_current_wo_header, "OpgPlanStartDate", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                Cb_planned_end_date.DataBindings.Add("Value", bs_current_wo_header, "OpgPlanSlutDate", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                Cb_planned_end_time.DataBindings.Add("Value", bs_current_wo_header, "OpgPlanSlutDate", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                Cb_type.DataBindings.Add("Value", bs_current_wo_header, "ProjType", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                Cb_departments.DataBindings.Add("Value", bs_current_wo_header, "department", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                checkbox_sync_to_mobil.DataBindings.Add("Checked", bs_current_wo_header, "sync_to_mobil", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                _err_step = "error_step: 4";
                tbMomsPct.DataBindings.Add("Text", bs_current_wo_header, "MomsPct", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                tbSubtotal.DataBindings.Add("Text", bs_current_wo_header, "Subtotal", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                tbTotal.DataBindings.Add("Text", bs_current_wo_header, "Ialt", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                tbPDFMail.DataBindings.Add("Text", bs_current_wo_header, "PDFEmail", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2019.cs bind_header_details (#FULL)", ex, get_error_detail(_err_step));
            }
        }

        /// <summary>
        /// The order id and number for an error log. Reading them never throws, so logging cannot
        /// hide the first error; they stay 0 when no order is loaded.
        /// </summary>
        private string get_error_detail(string exstra_msg)
        {
            int wo_id = 0;
            int wo_no = 0;
            bool wo_is_null = current_wo_tmp_header == null;
            if (!wo_is_null)
            {
                wo_id = current_wo_tmp_header.Id;
                wo_no = current_wo_tmp_header.BilagsNr;
            }

            return "wo_id: " + wo_id + Environment.NewLine +
                    "wo_no: " + wo_no + Environment.NewLine +
                    "DC_is_null: " + wo_is_null.ToString() + Environment.NewLine +
                    exstra_msg + Environment.NewLine;
        }

        /// <summary>
        /// Fills the employee list, each employee checked when the order already has a row for
        /// that MedarbejderId.
        /// </summary>
        private void SetMedarbejder(SqlDataAdapter da)
        {
            employee_is_beeing_set = true;
            try
            {
                dt_WO_employees = db_work_order_func.get_work_order_employees_by_hvd_id(wo_hvd_id, false, da);
                Lv_employees.Items.Clear();

                foreach (var ob in list_employees.OrderBy(ob => ob.Name))
                {
                    _foundMedarbejder = 0;
                    if (dt_WO_employees != null)
                    {
                        foreach (DataRow dr in dt_WO_employees.Rows)
                        {
                            if (dr["MedarbejderId"].ToString() == ob.Id.ToString())
                            {
                                _foundMedarbejder = 1;
                                break;
                            }
                        }
                    }

                    Infragistics.Win.UltraWinListView.UltraListViewItem newItem = Lv_employees.Items.Add(Convert.ToString(ob.Id), ob.Name);
                    newItem.Tag = ob.Id;
                    newItem.CheckState = _foundMedarbejder == 1 ? CheckState.Checked : CheckState.Unchecked;
                }
            }
            finally
            {
                employee_is_beeing_set = false;
            }
        }

        /// <summary>
        /// The responsible employee and his dimension are written to the order only when a
        /// dimension is found for the chosen employee ("0" is stored as an empty Dim).
        /// </summary>
        private void Cb_responsible_ValueChanged(object sender, EventArgs e)
        {
            int employee_id = 0;
            int.TryParse(Convert.ToString(Cb_responsible.Value), out employee_id);
            string dim = Landaro.Functions.global.get_dim_from_employee(employee_id);

            if (!string.IsNullOrEmpty(dim) && current_wo_tmp_header != null)
            {
                current_wo_tmp_header.OpgAnsvarlig = employee_id;
                current_wo_tmp_header.Dim = dim.Trim() == "0" ? "" : dim;
            }
        }

        /// <summary>
        /// Loads the notes of the order (text archive of the module "Arbejdsordre" and its
        /// number), newest first, into the notes binding source. With no number there are none.
        /// </summary>
        private void load_notes(SqlDataAdapter da)
        {
            _dsnotes = new DataSet();
            _bsnotes = new BindingSource();
            _dtnotes = new DataTable();
            if (!string.IsNullOrEmpty(tbBilagsNr.Text))
            {
                _dtnotes = db_text_archiv_func.GetTextArchiv_by_modul_form_relation("Arbejdsordre", "Arbejdsordre", tbBilagsNr.Text, "c_date DESC", da);
                _dsnotes.Tables.Add(_dtnotes);
                _dsnotes.AcceptChanges();
                _bsnotes.DataSource = _dsnotes;
                _bsnotes.DataMember = _dtnotes.TableName;
            }
        }

        /// <summary>
        /// Saves the pending changes of a context (WoFunctions.Submit_Changes).
        /// </summary>
        private bool submit_changes(DataContext dc) => WoFunctions.Submit_Changes(dc);

        /// <summary>
        /// Recalculates the totals of the loaded order from its saved lines, as
        /// WoFunctions.CalcAndUpdateArbejdsOrdreTotal does for a header table, and saves them.
        /// </summary>
        private void Calc_and_upd_header_total()
        {
            if (current_wo_tmp_header == null) return;

            submit_changes(wo_detail);
            decimal subtotal = DBOpgavebilagFunc.GetTotalOpgave(current_wo_tmp_header.BilagsType, current_wo_tmp_header.BilagsNr, "Ialt");
            decimal momspligtigt = DBOpgavebilagFunc.GetMomspligtigTotalOpgave(current_wo_tmp_header.BilagsType, current_wo_tmp_header.BilagsNr, "Ialt");
            decimal moms_pct = current_wo_tmp_header.MomsPct ?? 0.00m;
            decimal cash_pct = current_wo_tmp_header.BundRabatPct ?? 0.00m;
            decimal cash_discount = 0.00m;

            if (cash_pct > 0)
            {
                cash_discount = Math.Round((subtotal / 100) * cash_pct, 2, MidpointRounding.AwayFromZero);
                momspligtigt = momspligtigt - cash_discount;
            }
            decimal moms_beloeb = current_wo_tmp_header.MomsKode == 1 ? Math.Round(momspligtigt * moms_pct / 100, 2, MidpointRounding.AwayFromZero) : 0.00m;

            current_wo_tmp_header.KontantRabat = cash_discount;
            current_wo_tmp_header.Subtotal = subtotal;
            current_wo_tmp_header.Momspligtigt = momspligtigt;
            current_wo_tmp_header.Moms = moms_beloeb;
            current_wo_tmp_header.Ialt = subtotal - cash_discount + moms_beloeb;
            submit_changes(wo_detail);

            tbSubtotal.Text = subtotal.ToString("N2");
            tbTotal.Text = (current_wo_tmp_header.Ialt ?? 0.00m).ToString("N2");
        }

        /// <summary>
        /// Checks every cell of every line with ValidateDataCellInGrid; the first cell that fails
        /// is selected and its message shown.
        /// </summary>
        private bool Validate_InvoiceLines()
        {
            foreach (UltraGridRow row in grid_lines.Rows)
            {
                foreach (UltraGridCell cell in row.Cells)
                {
                    string errormessage = "";
                    row.Activate();
                    if (!ValidateDataCellInGrid(cell, ref errormessage))
                    {
                        if (!string.IsNullOrEmpty(errormessage)) MessageBox.Show(errormessage + " !", "Arbejdsordre", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        GridFunction.select_cell(grid_lines, cell, false);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The order's header must name a customer and a date before it can be closed; the
        /// missing fields are listed in errorValidation.
        /// </summary>
        private bool validate_header(out string errorValidation)
        {
            errorValidation = "";
            if (current_wo_tmp_header == null) { errorValidation = "Ingen arbejdsordre valgt"; return false; }
            if (string.IsNullOrEmpty(current_wo_tmp_header.FakKundeNr)) errorValidation += "Kundenummer skal udfyldes" + Environment.NewLine;
            if (current_wo_tmp_header.BilagsDato == null) errorValidation += "Dato skal udfyldes" + Environment.NewLine;
            return errorValidation == "";
        }

        /// <summary>
        /// Shows the order panel while an order is open and the list while none is.
        /// </summary>
        private void setcontrols(bool wo_open)
        {
            pLinjer.Visible = wo_open;
            mcTab.Tabs[(int)TabIndexer.Bilag].Enabled = wo_open;
            if (!wo_open) mcTab.SelectedTab = mcTab.Tabs[(int)TabIndexer.Liste];
        }

        /// <summary>
        /// Moves the grid's active cell by the key after a line was edited: Down goes to the given
        /// column of the next line, other keys to the next cell. errormessage tells why it could not.
        /// </summary>
        private void update_line(Keys key, ref string errormessage, string column)
        {
            if (grid_lines.ActiveRow == null) { errormessage = "Ingen linje valgt"; return; }

            if (key == Keys.Down)
            {
                UltraGridRow next = grid_lines.ActiveRow.GetSibling(SiblingRow.Next);
                if (next != null) GridFunction.select_cell(grid_lines, next.Cells[column], false);
            }
            else
            {
                grid_lines.PerformAction(UltraGridAction.NextCell);
            }
        }

        /// <summary>
        /// Releases the orders that the current user left locked, so that they can be opened again.
        /// </summary>
        private void FindCloseLockedAnnex()
        {
            foreach (Work_order_tmp_list wo in wo_list.GetTable<Work_order_tmp_list>().Where(wo => wo.Company == GlobalVar.ActiveId && wo.Locked == true && wo.LockedBy == GlobalVar._CurrentUser))
            {
                wo.Locked = false;
                wo.LockedBy = "";
            }
            submit_changes(wo_list);
        }

        /// <summary>
        /// The toolbar's tools, by the keys that the screen enables and disables, run the pieces'
        /// own actions: open (indlæs) and close (udlæs) the order, book, delete, refresh and print a draft.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key.ToLower())
            {
                case "indlæs":
                    load_wo("ultraToolbarsManager1_ToolClick indlæs");
                    break;
                case "udlæs":
                    unload_wo(true);
                    break;
                case "book":
                    ToolClick_book();
                    break;
                case "delline":
                    ToolClick_delete();
                    break;
                case "refresh":
                    ToolClick_refresh();
                    break;
                case "print draft":
                    ToolClick_print_draft();
                    break;
                case "exitform":
                    Close();
                    break;
            }
        }

        private void grid_lines_KeyDown(object sender, KeyEventArgs e)
        {
            string _select = "";
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Down)
            {
                update_line(e.KeyCode == Keys.Enter ? Keys.Right : Keys.Down, ref _select, grid_lines.ActiveCell?.Column.Key ?? "LinieType");
                e.Handled = true;
            }
        }

        private void mcTab_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            if (e.Tab != null && e.Tab.Index == (int)TabIndexer.Bilag && current_wo_tmp_header == null && grid_list.ActiveRow != null)
                get_current_wo(0, true);
        }

        private void tcThisBilag_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            if (e.Tab != null && e.Tab.Index == (int)BilagTabsIndexer.Overblik) Calc_and_upd_header_total();
        }

        private void tcThisBilag_Click(object sender, EventArgs e)
        {
            grid_lines.Focus();
        }

        private string GetFinanskontoNavn(string _kontoNr) => GetFinanskontoValue(_kontoNr, "Beskrivelse");

        private string GetFinanskontoKontoType(string _kontoNr) => GetFinanskontoValue(_kontoNr, "KontoType");

        private bool GetFinanskontoBlocked(string _kontoNr) => GetFinanskontoValue(_kontoNr, "Blocked") == true.ToString();

        /// <summary>
        /// A column of the account in the loaded chart of accounts (dt_finans); empty when the
        /// account is not there.
        /// </summary>
        private string GetFinanskontoValue(string _kontoNr, string column)
        {
            DataRow konto = dt_finans.Columns.Contains("KontoNr") ? dt_finans.AsEnumerable().FirstOrDefault(r => r["KontoNr"].ToString() == _kontoNr) : null;
            return konto == null ? "" : konto[column].ToString();
        }
    }
}
