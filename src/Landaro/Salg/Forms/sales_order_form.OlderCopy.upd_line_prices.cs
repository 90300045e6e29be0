/*
 * Sales order form handlers: filling the delivery city from a postal code, refreshing line prices
 * from the product master, looking up a product row by number, saving a bottom discount, creating
 * a production order (MPS) from a bill-of-materials line, and laying out two dropdown grids.
 * upd_line_prices chooses which prices to refresh, either from settings or from a prompt. It then
 * loads each grid row as a sales_line_data object from the lines DataSet, applies product prices
 * and recomputes markup and totals. Each changed row is written back to the DataTable and the
 * database, after which the order details and header totals are reloaded. create_mps_table_tmp
 * gathers every problem into a message list and shows them one after another at the end.
 */
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.Utilities.Print;
using Landaro.Utilities.Settings;
using Landaro.DAL;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using SplashScreen;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Landaro.Reports;
using Landaro.Functions;
using Landaro.BusinessLogic;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using FastReport;
using Landaro.Utilities.Enities.address_class;
using Landaro.Utilities.Enities.company_data_class;
using Landaro.Utilities.communication;
using ToolLib;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.Utilities.Excise;
using Landaro.EDI.Utilities;
using static Landaro.Utilities.Enities.sales_line_class;
using static Landaro.Utilities.Enities.sales_head_class;
using MenuLib;

namespace Landaro.Salg.Forms
{
    public partial class sales_order_form : Form
    {
        /// <summary>
        /// Looks up the city for the delivery postal code when the field loses focus; an empty code
        /// leaves the city text as it was.
        /// </summary>
        private void tbLevPostNr_Leave(object sender, EventArgs e)
        {
            if (tbLevPostNr.Text != string.Empty)
            {
                tbLevBy.Text = Landaro.Functions.GlobalFunctionsFunc.get_zity_by_zip_code(tbLevPostNr.Text);
            }
        }

        /// <summary>
        /// Refreshes cost, list and sales prices on every item line from the product table.
        /// keep_focus_on_grid picks the control that gets focus at the end. An empty grid returns
        /// before any prompt, focus change or total calculation.
        /// </summary>
        private void upd_line_prices(bool keep_focus_on_grid )
        {
            grid_sales_order_list.Focus();
            // Runs before the row count check, so both the count and the loop below see the grid
            // after RemoveTmpLine has run.
            RemoveTmpLine(true);

            if (GridLines.Rows.Count == 0)
            {
                return;
            }
            
                // The sales settings give the default choice of which of the three prices to
                // refresh; the prompt below can change them.
                bool use_cost_price = Landaro.Parameters.sales_settings.upd_cost_prices_before_book;
                bool use_list_price = Landaro.Parameters.sales_settings.upd_list_prices_before_book;
                bool use_sales_price = Landaro.Parameters.sales_settings.upd_sales_prices_before_book;

                DialogResult _yn = DialogResult.None;

                // In auto mode the prompt is skipped and the settings are used exactly as if the
                // user had pressed OK.
                if (Landaro.Parameters.sales_settings.auto_upd_line_prices_before_book)
                {
                _yn = DialogResult.OK;
                GridLines.Refresh();
                }
                else
                {
                    // The checkboxes start from the settings and are read back after the dialog
                    // closes whatever its result, but the loop below only uses them on OK.
                    using (Landaro.Functions.Prompt_upd_line_prices _dest = new Landaro.Functions.Prompt_upd_line_prices())
                    {
                        _dest.cb_cost_price.Checked = use_cost_price;
                        _dest.cb_list_price.Checked = use_list_price;
                        _dest.cb_sales_price.Checked = use_sales_price;

                        _yn = _dest.ShowDialog();

                        use_cost_price = _dest.cb_cost_price.Checked;
                        use_list_price = _dest.cb_list_price.Checked;
                        use_sales_price = _dest.cb_sales_price.Checked;
                    }
                }

                // Any result other than OK skips the loop and the detail reload, but the focus
                // change and header total calculation after this block still run.
                if (_yn == DialogResult.OK)
                {

                // A small wait form stays up for the whole loop and is closed and disposed once
                // every row is done.
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, @"Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 50);
                _runWaitForm.settext1(@"Opdatere priserne på linjerne");


                UltraGridBand _band_l = GridLines.DisplayLayout.Bands[0];

                // Walks the data rows of the first band. For each row the old prices are read from
                // the cells: a null cell becomes "" through Convert.ToString, TryParse fails and
                // the old value is 0.
                foreach (UltraGridRow _dr_l_working in _band_l.GetRowEnumerator(GridRowType.DataRow))
                {
                    object _line_cost_old = _dr_l_working.Cells["VareKøbsPris"].Value;
                    decimal _d_cost_old = 0;
                    decimal.TryParse(Convert.ToString(_line_cost_old), out _d_cost_old);

                    object _line_list_old = _dr_l_working.Cells["list_price"].Value;
                    decimal _d_list_old = 0;
                    decimal.TryParse(Convert.ToString(_line_list_old), out _d_list_old);

                    object _line_sales_old = _dr_l_working.Cells["Pris"].Value;
                    decimal _d_sales_old = 0;
                    decimal.TryParse(Convert.ToString(_line_sales_old), out _d_sales_old);

                    int _id = -1;
                    // On a failed parse int.TryParse sets _id to 0, not to the -1 it was
                    // initialised with.
                    int.TryParse(_dr_l_working.Cells["id"].Value.ToString(), out _id);

                    List<sales_line_data> _line_l = null;
                    // Builds the line object for this id from the lines table; only its first
                    // element is used from here on.
                    _line_l = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name],_id);

                    // Only item lines with a non-empty item number are refreshed; every other line
                    // type is left untouched, including its totals.
                    if (_line_l[0].LinieType == (int)FakturaLineTypes.Vare)//Vare
                    {
                        if (!string.IsNullOrEmpty(_line_l[0].VareNr))
                        {
                            // One connection per item line, used both for the product lookup and
                            // for writing the row back.
                            using (DAL.db_conn _db = new DAL.db_conn(this.Name))
                            {
                                DataTable _dv_data = DAL.db_products_func.get_product_by_no(_line_l[0].VareNr, false, _db.cn);

                                // When the product is not found the whole row is skipped, so its
                                // markup and totals are not recalculated either.
                                if (_dv_data.Rows.Count > 0)
                                {
                                    List<DataColumn> _dc_l = new List<DataColumn>();

                                    if (use_cost_price)
                                    {
                                        object _cost_price_new = _dv_data.Rows[0]["StdKost"];
                                        decimal _d_cost_price_new = 0;
                                        decimal.TryParse(Convert.ToString(_cost_price_new), out _d_cost_price_new);


                                        // A new price is taken only when it differs from the old
                                        // one and is not zero, so a zero in the product table
                                        // never wipes a price. Example: old 120, StdKost 0 keeps
                                        // 120; StdKost 95 sets 95.
                                        if (_d_cost_old != _d_cost_price_new && _d_cost_price_new != 0)
                                                _line_l[0].VareKøbsPris = _d_cost_price_new;
                                    }

                                    if (use_list_price)
                                    {
                                            // The list price comes from the product's
                                            // StdKostDiscount column and follows the same
                                            // differ-and-nonzero rule.
                                            object _list_price_new = _dv_data.Rows[0]["StdKostDiscount"];
                                        decimal _d_list_price_new = 0;
                                        decimal.TryParse(Convert.ToString(_list_price_new), out _d_list_price_new);
                                        
                                            if (_d_list_old != _d_list_price_new && _d_list_price_new != 0)
                                                _line_l[0].list_price = _d_list_price_new;
                                        }

                                        // The sales price comes from StdSalg. PrisRV is then
                                        // always recalculated: through calc_sales_line_price_RV
                                        // with the first header when Pris is positive, otherwise
                                        // it is set equal to Pris.
                                        if (use_sales_price)
                                        {
                                            object _sales_price_new = _dv_data.Rows[0]["StdSalg"];
                                        decimal _d_sales_price_new = 0;
                                        decimal.TryParse(Convert.ToString(_sales_price_new), out _d_sales_price_new);

                                        if (_d_sales_old != _d_sales_price_new && _d_sales_price_new != 0)
                                                _line_l[0].Pris = _d_sales_price_new;

                                            if((decimal)_line_l[0].Pris > new decimal(0.00))
                                            order_calculate.calc_sales_line_price_RV(_head_list[0], _line_l[0]);
                                            else _line_l[0].PrisRV = _line_l[0].Pris;
                                    }

                                decimal _avance = 0;


                                // _avance starts at zero, so this block always runs and the markup
                                // is always rebuilt from the current prices according to
                                // cal_avance_from.
                                if (_avance == new decimal(0.00))
                                {
                                    // Markup over cost in percent. Example: Pris 150, cost 100
                                    // gives (150/100 - 1) * 100 = 50. A cost of zero or less gives
                                    // a fixed 100.
                                    if (sales_settings.cal_avance_from == "cost_price")
                                    {
                                            if (_line_l[0].VareKøbsPris > new decimal(0.00))
                                        {
                                                _avance = ((decimal)_line_l[0].Pris / (decimal)_line_l[0].VareKøbsPris - 1) * 100;
                                        }
                                        else
                                            _avance = new decimal(100.00);
                                    }


                                    // Same formula against the list price. If cal_avance_from is
                                    // neither "cost_price" nor "list_price", the markup stays 0
                                    // and 0 is stored on the line.
                                    if (sales_settings.cal_avance_from == "list_price")
                                    {
                                            if (_line_l[0].list_price > new decimal(0.00))
                                        {
                                                _avance = (
                                         (decimal)_line_l[0].Pris / (decimal)_line_l[0].list_price - 1) * 100;
                                        }
                                        else
                                            _avance = new decimal(100.00);
                                    }
                                }


                                _line_l[0].avance = _avance;

                                // Line total, excise total (which also needs the first header) and
                                // VAT total are computed after the prices and markup have been
                                // set, so they use the refreshed values.
                                order_calculate.calc_sales_line_total(_line_l[0]);

                                order_calculate.calc_sales_line_excise_total(_head_list[0], _line_l[0]);

                                order_calculate.calc_sales_line_vat_total(_line_l[0]);

                                // The AfterCellUpdate handler is detached while the bound table
                                // row is rewritten, so GridLines_AfterCellUpdate does not fire for
                                // the cells changed here; it is reattached right after.
                                GridLines.AfterCellUpdate -= new CellEventHandler(this.GridLines_AfterCellUpdate);

                                // The row position in the DataTable is taken from the grid row's
                                // bound data row, so grid sorting or filtering does not matter.
                                int _table_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(((DataRowView)_dr_l_working.ListObject).Row);
                                // The database update runs only when copying the line object into
                                // the table row reports success. It passes the row index, the row
                                // count 1 and the "id" key column on the same connection.
                                if (list_converter.update_datatable_from_sales_line_list<sales_line_data>(_line_l, _ds_lines, _line_table_name, _table_row_index))
                                {

                                    DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _table_row_index, 1, true, @"id", _db.cn);
                                        }

                                GridLines.AfterCellUpdate += new CellEventHandler(this.GridLines_AfterCellUpdate);

                                Line.Refresh();

                            }//if (_dv_data.Rows.Count > 0)
                        }// using (DAL.db_conn _db = new DAL.db_conn(this.Name))
                        }
                    }//Vare
                }//foreach row in sales lines


                    // The final text is shown before the wait form is closed and disposed.
                    _runWaitForm.settext1(@"Priserne på linjerne er opdateret..", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();


                // Reloads the order details for the order list's active row; an id that cannot be
                // parsed gives 0.
                using (DAL.db_conn _db = new DAL.db_conn(this.Name))
                {
                    int _id = 0;
                    int.TryParse(grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), out _id);
                    GetDataDetails(_id, _db);
                }

                }//if (_yn == DialogResult.OK)

                // Focus goes back to the order list or to the invoice name field, whether or not
                // prices were updated.
                if (keep_focus_on_grid)
                    grid_sales_order_list.Focus();
                else
                    tbFakNavn.Focus();

                // Header totals are recalculated every time this point is reached, including after
                // a cancelled prompt.
                using (DAL.db_conn _db = new DAL.db_conn(this.Name))
                {
                    calc_head_totals(_db.cn);
                }
        }
        
        /// <summary>
        /// Returns the first row of _dtV whose VareNr equals the given number, or null when none
        /// matches or Select throws. A null number is searched as an empty string. Single quotes
        /// are doubled so the filter stays valid: "AB'1" becomes VareNr='AB''1'.
        /// </summary>
        private DataRow GetVaren(string _vareNr, DataTable _dtV)
        {
            DataRow _varenR;
            try
            {
                DataRow[] _varerow = _dtV.Select("VareNr='" + (_vareNr ?? string.Empty).Replace("'", "''") + "'");
                if (_varerow.Length > 0)
                {
                    _varenR = _varerow[0];
                }
                else
                {
                    _varenR = null;
                }
            }
            catch
            {
                _varenR = null;
            }
            return _varenR;
        }

        /// <summary>
        /// Saves the bottom discount percent when the field loses focus. Text that does not parse
        /// under the current culture becomes 0. The value is set on both the header object and row
        /// 0 of the header table, changes are accepted, the header is saved for row 0 and the
        /// totals are recalculated.
        /// </summary>
        private void tbBundRabatPct_Leave(object sender, EventArgs e)
        {
            using (DAL.db_conn _db = new DAL.db_conn(this.Name))
            {
                int _row_id = 0;

                string _x = tbBundRabatPct.Text;
                decimal _y;
                decimal.TryParse(System.Convert.ToString(_x), out _y);

                _head_list[0].BundRabatPct = _y;

                // Only header row 0 is written, matching _head_list[0]; the form works with a
                // single header row here.
                _ds_head.Tables[_head_table_name].Rows[_row_id]["BundRabatPct"] = _y;
                _ds_head.EndInit();
                _ds_head.AcceptChanges();

                int _s = SaveHeader(_db, _row_id);

                calc_head_totals(_db.cn);
            }
        }

        private void tbBundRabatPct_Enter(object sender, EventArgs e)
        {}
        
        /// <summary>
        /// Shows the "create_mps" menu entry only when the production licence flag is set and hides
        /// it otherwise. ToolStripItemCollection returns null for an unknown key, so a missing
        /// entry throws on Visible and is logged. The log name is the current time with "/", spaces
        /// and ":" removed.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            if (LicenseUtils.ModProduktion_2)
            {
                try
                {
                    context_menu_lines.Items["create_mps"].Visible = true;
                }
                catch (Exception _e)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Fejl ved vis højreklik salg -faktura/ordre [false]!", _e, "");
                }
            }
            else
            {
                try
                {
                    context_menu_lines.Items["create_mps"].Visible = false;
                }
                catch (Exception _e)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Fejl ved vis højreklik salg -faktura/ordre [false]!", _e, "");
                }
            }
        }
        
        /// <summary>
        /// Tries to create a production order for the active line. It returns true when the order
        /// was created or the user declined at the prompt, and false in every other case. All
        /// failures, including those reported by the module call, end in the message display at the
        /// bottom.
        /// </summary>
        private bool create_mps_table_tmp()
        {
            bool _good = false;

            List<string> _error_txt = new List<string>();
            string _lastError = "";
            int prod_ordre_nr = 0;

            List<string> _commandText = new List<string>();

            RemoveTmpLine(true);

            if (GridLines.ActiveRow != null && GridLines.ActiveRow.Index != -1 && grid_sales_order_list.ActiveRow != null)
            {
                string _EkspNr = "";

                // An EkspNr starting with "P|" marks a line that already has a production order.
                // Example: "P|1234" splits into two parts and 1234 is named in the message. With
                // more than one '|' the number is left empty.
                _EkspNr = GridLines.ActiveRow.Cells["EkspNr"].Value.ToString();

                if (_EkspNr.StartsWith("P|"))
                {
                    char[] _splittov = { '|' };
                    string[] _splitList = _EkspNr.Split(_splittov);
                    string _mpsOrder = "";
                    if (_splitList.Length == 2)
                        _mpsOrder = _splitList[1];
                    _error_txt.Add("Produktion " + _mpsOrder + " er oprette til denne linje! ");
                }
                else if (!_EkspNr.StartsWith("P|"))
                {
                    decimal _l_antal = 0;
                    int _header_id = 0,
                        _row_dt = 0,
                        _line_id = 0;
                    string _l_txt;


                    // Ids from the active order row and the active line stay 0 when their cell is
                    // null or does not parse.
                    if (grid_sales_order_list.ActiveRow.Cells["id"].Value != null)
                        int.TryParse(grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), out _header_id);

                    if (GridLines.ActiveRow.Cells["id"].Value != null)
                        int.TryParse(GridLines.ActiveRow.Cells["id"].Value.ToString(), out _line_id);


                    int _defalut_location = Parameters.inventory_settings.default_location;
                    
                    // The line's location is used only when it is positive. A null cell keeps -1
                    // and a parsed "0" also falls back to the inventory default location.
                    int _Lokatio = -1;
                    if (GridLines.ActiveRow.Cells["Lokation"].Value != null)
                                int.TryParse(GridLines.ActiveRow.Cells["Lokation"].Value.ToString(), out _Lokatio);
                    if (!(_Lokatio > 0)) _Lokatio = _defalut_location;



                    _l_txt = GridLines.ActiveRow.Cells["Betegnelse"].Value.ToString();
                    decimal.TryParse(GridLines.ActiveRow.Cells["Antal"].Value.ToString(), out _l_antal);
                    string _vareNr = "";

                    FakturaLineTypes _linietype = FakturaLineTypes.Information;
                    LagerVareTyper _varetype = LagerVareTyper.Variabel;

                    int _varetype_tmp = 0;
                    // The line type comes from LinieType; text that does not parse gives 0, which
                    // is cast to the enum.
                    int.TryParse(GridLines.ActiveRow.Cells["LinieType"].Value.ToString(), out _varetype_tmp);
                    _linietype = (FakturaLineTypes)_varetype_tmp;

                    _row_dt = 0;
                    // BilagsNr from the line is passed to the module as _row_dt.
                    if (GridLines.ActiveRow.Cells["BilagsNr"].Value != null)
                        int.TryParse(GridLines.ActiveRow.Cells["BilagsNr"].Value.ToString(), out _row_dt);

                    if (_linietype == FakturaLineTypes.Vare)//Vare
                    {
                        int _item_varetype = 0;
                        if(GridLines.ActiveRow.Cells["Varetype"].Value != null)
                        int.TryParse(GridLines.ActiveRow.Cells["Varetype"].Value.ToString(), out _item_varetype);
                        _varetype = (LagerVareTyper)_item_varetype;

                        _vareNr = "";
                        _vareNr = GridLines.ActiveRow.Cells["VareNr"].Value.ToString();

                        // Only bill-of-materials items with a number qualify, and the line must
                        // already have a positive id.
                        if (_varetype == LagerVareTyper.Stykliste && _vareNr != "")
                        {
                            if (_line_id > 0)
                            {
                                // Answering No at the prompt sets _good to true, so no error is
                                // shown for a declined creation.
                                if (MessageBoxLandaroUtil.Show("Opret produktion", "Vare nr. " + _vareNr + " Antal: " + _l_antal.ToString(GlobalVar.use_decimals_format) + System.Environment.NewLine + System.Environment.NewLine + "Vil du oprette en produktion?",
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    using (DAL.db_conn _db = new DAL.db_conn(this.Name))
                                    {
                                        // On success the module fills prod_ordre_nr through ref.
                                        // The line is marked "P|" plus that number, so a second
                                        // attempt on the same line is caught by the check above.
                                        if (Landaro.Functions.module_functions.create_mps_table_from_module(_vareNr, _l_antal, _Lokatio, _row_dt, _header_id, _line_id, _l_txt, MPSCreatedFrom.Sales, ref prod_ordre_nr, ref _error_txt, ref _lastError, ref _commandText, _db.da, _db.cn, true))
                                        {
                                            GridLines.ActiveRow.Cells["EkspNr"].Value = "P|" + prod_ordre_nr;

                                            // The note gets "MPS:<nr>" alone, or as a prefix when
                                            // the combined text stays under 150 characters;
                                            // otherwise the note is left unchanged. Example: note
                                            // "Haster", nr 57 gives "MPS:57 Haster".
                                            if (GridLines.ActiveRow.Cells["note"].Value.ToString() == "")
                                                GridLines.ActiveRow.Cells["note"].Value = @"MPS:" + prod_ordre_nr;
                                            else
                                            {
                                                string _temp_nr = @"MPS:" + prod_ordre_nr + @" " + GridLines.ActiveRow.Cells["note"].Value.ToString();

                                                if (_temp_nr.Length < 150)
                                                    GridLines.ActiveRow.Cells["note"].Value = @"MPS:" + prod_ordre_nr + @" " + GridLines.ActiveRow.Cells["note"].Value;
                                            }

                                            // Commits the edited cells to the grid's data source.
                                            GridLines.UpdateData();
                                            _good = true;

                                            MessageBoxLandaro_popup.Show(DesktopAlert_header, "Produktion", "MPS nr.:(" + prod_ordre_nr + ")  Vare nr.:" + _vareNr + Environment.NewLine + "Antal:" + _l_antal.ToString(GlobalVar.use_decimals_format) + Environment.NewLine + "er oprettet",
                                                        @"MPS nr. " + prod_ordre_nr, @"MPS" + prod_ordre_nr, new Size(300, 200));
                                        }
                                    }//using (DAL.db_conn _db = new DAL.db_conn(this.Name))
                                }
                                else _good = true;
                            }
                            else
                            {
                                _good = false;
                                _error_txt.Add("Produktion kan kun oprettes på gemte linjer, tryk F3, og prøv igen!");
                            }
                        }
                        else
                        {
                            // Both messages can be added together when the number is empty and the
                            // item is not a bill of materials.
                            _good = false;

                            if (_vareNr == "")
                                _error_txt.Add("Varenummer skal udfyldes!");

                            if (!(_varetype == LagerVareTyper.Stykliste))
                                _error_txt.Add("Kun vare af typen STYKLISTE, kan oprette produktion!");

                        }
                    }
                    else
                    {
                        _good = false;

                        _error_txt.Add("Produktion kan kun oprettes på linjetype Vare!");
                    }
                }
            }
            else
            {
                        // With no active line only this message is added; _good stays false, so it
                        // is shown below.
                        _error_txt.Add("Ingen aktiv linje valgt!");
            }



            if (!_good)
            {

                        // More than one message is stepped through with custom Yes/No captions: No
                        // stops early, and the loop ends after the last one. Example: three
                        // errors, Yes then No shows errors 1 and 2. A failure with an empty list
                        // shows the generic message instead.
                        if (_error_txt.Count() > 0)
                        {
                            if (_error_txt.Count() > 1)
                            {
                                MessageBoxButton_caption_Landaro boxcap = new MessageBoxButton_caption_Landaro();
                                boxcap.use_MessageBoxButtonYes_caption = true;
                                boxcap.MessageBoxButtonYes_caption = "Vis næste meddelse";
                                boxcap.MessageBoxButtonNo_caption = "Vis ikke flere meddelser";


                                bool _stop = false;
                                int _index = 0;
                                while (!_stop)
                {
                    _index++;

                    DialogResult _result;

                                    _result = MessageBoxLandaroUtil.Show_caption("Fejlmeddelser!", "Oprettelesfejl: " + _index + " af " + _error_txt.Count() + "\n\n" + _error_txt[_index - 1]
                        , MessageBoxButtons.YesNo, MessageBoxIcon.Question, boxcap);

                    if (_result == DialogResult.No)
                    {
                        
                        _stop = true;
                    }
                                    if (_index == _error_txt.Count()) _stop = true;

                }
                        // The custom button captions are reset after the loop so later message
                        // boxes get their normal captions.
                        if (boxcap.use_MessageBoxButtonYes_caption) MessageBoxLandaroUtil.nulstil_caption();
                            }
                    else MessageBoxLandaroUtil.Show("Fejlmeddelser!", "Oprettelesfejl:\n\n" + _error_txt[0],
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                        MessageBoxLandaroUtil.Show("Fejlmeddelser!", "Der opstod en fejl under oprettelse!",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
           
            }


            return _good;

        }

        /// <summary>
        /// Checks the licence again at click time; the result of create_mps_table_tmp is not used
        /// here.
        /// </summary>
        private void create_mps_Click(object sender, EventArgs e)
        {
            if (LicenseUtils.ModProduktion_2)
            {
                create_mps_table_tmp();
            }
            else MessageBoxLandaroUtil.Show("Licenstjek", "Landaro Business+ [Produktion] licens mangler!!\n\nKontakt din Landaro Business+ forhandler.", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        /// <summary>
        /// Hides every column of the delivery dropdown and then shows only delevery_name, with a
        /// caption, width and first visible position. Each column is also assigned in turn to
        /// GridFilter.@default.
        /// </summary>
        private void cb_delivery_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int _vispos = 0;

            cb_delivery.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_delivery.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;


            UltraGridBand _band = e.Layout.Bands[0];


            for (int i = 0; i <= _band.Columns.Count - 1; i++)
            {
                _band.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.@default = _band.Columns[i];
            }

            _vispos = _vispos + 1;
            _band.Columns["delevery_name"].Header.Caption = "Leveringmåde";
            _band.Columns["delevery_name"].Width = 150;
            _band.Columns["delevery_name"].Header.VisiblePosition = _vispos;
            _band.Columns["delevery_name"].Hidden = false;
            _band.Columns["delevery_name"].CellAppearance.TextHAlign = HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;//necessary to override SelectTypeRow = SelectType.ExtendedAutoDrag;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

        }

        /// <summary>
        /// Replaces the invoice text with the result of the long-text popup, then puts the caret at
        /// the start of the field.
        /// </summary>
        private void btn_name_popup_Click(object sender, EventArgs e)
        {
            tb_invoice_text.Text = Landaro.Functions.@global.longtext_dialog_popup(tb_invoice_text.Text);
            tb_invoice_text.Refresh();
            tb_invoice_text.Focus();
            tb_invoice_text.Select(0, 0);
        }

        /// <summary>
        /// Hides every column of the sales person dropdown and shows only Name as plain text, with
        /// a caption, width and first visible position; rows are picked whole and singly.
        /// </summary>
        private void cb_SalesPerson_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int _vispos = 0;

            cb_SalesPerson.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_SalesPerson.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            cb_SalesPerson.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.PlainText;


            UltraGridBand _band = e.Layout.Bands[0];


            for (int i = 0; i <= _band.Columns.Count - 1; i++)
            {
                _band.Columns[i].Hidden = true;
            }

            _vispos = _vispos + 1;
            _band.Columns["Name"].Header.Caption = "Navn";
            _band.Columns["Name"].Width = 180;
            _band.Columns["Name"].Header.VisiblePosition = _vispos;
            _band.Columns["Name"].Hidden = false;
            _band.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;//necessary to override SelectTypeRow = SelectType.ExtendedAutoDrag;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

        }
    }//class
}//namespace
