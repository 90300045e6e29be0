/*
 * Handles three UI concerns of the sales order form: it sets up the country drop-down grid,
 * switches the order header's no-excise-tax flag, and enables or disables toolbar and menu items
 * when the main tab changes. When the excise checkbox is turned on while lines exist and the user
 * confirms, the header flag is saved and each line's excise amounts are zeroed. The lines and
 * header totals are then recalculated and written to the temp tables under one tracked
 * transaction, and the lines grid is rebound from a fresh reload. Turning the flag off, or turning
 * it on with no lines, only saves the header. Declining a prompt reverts the checkbox with its
 * handler detached so the revert does not re-enter the handler.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.Metadata.Edm;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;

using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.Enities.direct_order_class;
using static Landaro.Utilities.Enities.sales_head_class;
using static Landaro.Utilities.Enities.sales_line_class;
using static Landaro.Utilities.Enities.SalesOrderEnities;
using Landaro.Utilities.Loader;
using Landaro.Utilities.Models;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.AppStyling.Runtime;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGauge;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.Excel;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinMaskedEdit;
using Newtonsoft.Json;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.TrackBar;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Landaro.Functions.Salgsbilag;
using static Landaro.Utilities.Backup_enums;
using Landaro.Utilities.Enities.SalesOrderEnities.LogSendMail2005;
using Landaro.Utilities.Enities.SalesOrderEnities.SafePay;
using System.Runtime.ConstrainedExecution;
using Landaro.Utilities.Enities;
using Landaro.Utilities.Enities.pdf_utility;
using Landaro.Utilities.Enities.stock_calc_class;
using static Landaro.Utilities.Enities.pdf_utility.pdf_utility_class;
using static Landaro.Utilities.logmail_header;
using static Landaro.Utilities.Backup_enums.SendMail;
using System.Security.Principal;
using Landaro;
using Landaro.BarcodeViaAPI.Models;
using System.Net.Mail;

namespace Landaro.Shared_forms
{
    public partial class sales_order_form : System.Windows.Forms.Form
    {
        #region menu region

        /// <summary>
        /// Hides every column of the country drop-down and then shows only "Name", captioned
        /// "Land", as the single visible column, so whatever extra columns the data source carries
        /// stay out of view.
        /// </summary>
        private void cb_land_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int visiblepos = 0;
            cb_land.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cb_land.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            cb_land.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;
            UltraGridBand band = e.Layout.Bands[0];
            

            // Every column is hidden first, so any column not explicitly re-shown below stays
            // hidden.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
            }
            // visiblepos goes from 0 to 1, making "Name" the first visible column.
            visiblepos += 1;
            band.Columns["Name"].Header.Caption = "Land";
            band.Columns["Name"].Width = 180;
            band.Columns["Name"].Header.VisiblePosition = visiblepos;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;



            // Allows only one row to be selected, and a click on any cell selects that whole row
            // rather than entering the cell.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }




        /// <summary>
        /// Acts only while the lines tab (index 1) is active; on any other tab the method does
        /// nothing and the header flag is not saved. Both checkbox states use header row 0 only,
        /// writing the flag into _head_list, into the header DataSet and to the database through
        /// SaveHeader.
        /// </summary>
        private void rb_no_excise_tax_CheckStateChanged(object sender, EventArgs e)
        {
            switch (mcTabMain.ActiveTab.Index)
            {
                case 1: //lines

                    if (rb_no_excise_tax.Checked == true)
                    {
                        // The confirmation and the full recalculation only happen when the grid
                        // has lines; with an empty grid control falls through to the header-only
                        // save further down.
                        if (GridLines.Rows.Count > 0)
                        {
                            System.Windows.Forms.DialogResult _ret_msg = LandaroMessageBox.Show("Fjern afgift på denne faktura\n" +
                                "Afgift kan ikke sættes automatisk på igen!\n\n"
                                + "Er du sikker?", "Information",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            if (_ret_msg == DialogResult.Yes)
                            {
                                _runWaitForm = new WaitFormSmall();
                                _runWaitForm.Show();
                                _runWaitForm.SetLoaderText("Opdater.. [ Visning ]..", 200);
                                bool upd_ok = true;
                                // Header row 0 is the only row touched. The flag is set in both
                                // the in-memory list and the DataSet row so the two stay
                                // consistent, and changes are accepted before SaveHeader writes
                                // it.
                                using (db_conn cd = new db_conn(this.Name))
                                {
                                    int rw_nr = 0;
                                    _head_list[rw_nr].no_excise_tax = true;
                                    _ds_head.Tables[_head_table_name].Rows[rw_nr]["no_excise_tax"] = true;
                                    _ds_head.EndInit();
                                    _ds_head.AcceptChanges();
                                    SaveHeader(cd, rw_nr);

                                    if (GridLines.Rows.Count > 0)
                                    {
                                        List<sales_head_class.sales_head_data> head_list = null;
                                        // The temp header and line tables are converted into typed
                                        // lists so the booking functions can work on them.
                                        head_list = list_converter.make_sales_head_data_list_from_table(_ds_head.Tables["FAKHVD_TMP"]);
                                        List<sales_line_class.sales_line_data> _line_list = null;
                                        _line_list = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables["FAKLIN_TMP"]);
                                        bool ret = true;
                                        // Zeroes the per-unit and per-line excise amounts,
                                        // including the RV variants, on each line before the lines
                                        // and header totals are recalculated from them.
                                        for (int i = 0; i < _line_list.Count(); i++)
                                        {
                                            _line_list[i].AfgiftPrEnhed = 0.00m;
                                            _line_list[i].AfgiftPrEnhedRV = 0.00m;
                                            _line_list[i].AfgiftPrLine = 0.00m;
                                            _line_list[i].AfgiftPrLineRV = 0.00m;
                                        }
                                        if (ret)
                                        {
                                            // The start of tracking is paired with
                                            // CommitTransAction or RollBackTracking below,
                                            // depending on whether the whole chain of steps
                                            // succeeded.
                                            SqlTracking.StartTracking();
                                            if (_line_list.Count() > 0)
                                            {
                                                // Each step runs only while ret is still true, so
                                                // the first step that returns false skips all later
                                                // steps and leads to the rollback.
                                                ret = BookingFuncs.calc_sales_lines(head_list, _line_list, GlobalVar.round_decimals_to);
                                                if (ret)
                                                {
                                                    ret = BookingFuncs.calc_head_totals(cd.cn, head_list, _line_list, _ds_head.Tables[_head_table_name]);
                                                }
                                                if (ret)
                                                {
                                                    ret = BookingFuncs.calc_head_totals(head_list, _line_list);
                                                }
                                                if (ret)
                                                {
                                                    // The header DataTable is refreshed from the
                                                    // recalculated list, and only when that succeeds is
                                                    // the first header written to the temp header table.
                                                    if (list_converter.update_datatable_from_sales_head_list(head_list, _dt_head))
                                                        ret = db_salgsbilag_func.update_fakhvd_tmp(head_list[0]);
                                                }
                                                if (ret)
                                                {
                                                    // Writes each line back to the temp line table and
                                                    // stops at the first failed write, which then causes
                                                    // a rollback.
                                                    for (int i = 0; i < _line_list.Count(); i++)
                                                    {
                                                        ret = db_salgsbilag_func.update_faklin_tmp(_line_list[i]);

                                                        if (ret == false)
                                                        {
                                                            break;
                                                        }
                                                    }
                                                }
                                                if (ret)
                                                {
                                                    // After the commit the lines grid is rebuilt from
                                                    // scratch: a new BindingSource and DataSet are
                                                    // created, the grid is unbound, and the lines are
                                                    // reloaded by the header id.
                                                    SqlTracking.CommitTransAction();
                                                    _bs_lines = new BindingSource();
                                                    _ds_lines = new DataSet();
                                                    GridLines.DataSource = null;
                                                    _dt_lines = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id,  cd.da);
                                                    // A header id of 0 is treated as a header with no
                                                    // saved lines, so any rows returned are cleared.
                                                    if (_head_list[0].id == 0)
                                                        _dt_lines.Rows.Clear();
                                                    _ds_lines.Tables.Add(_dt_lines);
                                                    _ds_lines.AcceptChanges();
                                                    // The DataMember must match the name of the table
                                                    // that the reload returns, or the grid binds to
                                                    // nothing.
                                                    _bs_lines.DataSource = _ds_lines;
                                                    _bs_lines.DataMember = _line_table_name;
                                                    GridLines.SetDataBinding(_bs_lines, "");
                                                }
                                                else
                                                {
                                                    // On failure the tracked changes are rolled back,
                                                    // the grid keeps its previous data, and upd_ok makes
                                                    // the wait form show the error text.
                                                    SqlTracking.RollBackTracking();
                                                    upd_ok = false;
                                                }
                                            }

                                        }
                                    }
                                }
                                // The wait form shows the success text only when the transaction
                                // was not rolled back.
                                if (upd_ok)
                                    _runWaitForm.SetLoaderText("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                                else
                                    _runWaitForm.SetLoaderText("Opdater.. [ Fejl ]..", 200);
                                // The wait form is closed and disposed on both the success path
                                // and the rollback path of the Yes branch.
                                _runWaitForm.CloseWaitForm(200);
                                _runWaitForm.Dispose();

                                // Leaves the switch so that the header-only save below does not
                                // run a second time; SaveHeader has already been called above.
                                break;
                            }
                            else
                            {
                                // The handler is detached before unchecking, so this programmatic
                                // change does not re-enter the method and run the unchecked
                                // branch; it is reattached afterwards.
                                rb_no_excise_tax.CheckStateChanged -= rb_no_excise_tax_CheckStateChanged;
                                rb_no_excise_tax.Enabled = true;
                                bool temp_check = false;
                                rb_no_excise_tax.Checked = temp_check;
                                rb_no_excise_tax.CheckStateChanged += rb_no_excise_tax_CheckStateChanged;
                                break;
                            }
                        }

                        // Reached only when the grid has no lines: the flag is saved on the header
                        // and there are no lines to recalculate.
                        using (db_conn cd = new db_conn(this.Name))
                        {
                            int rw_nr = 0;
                            _head_list[rw_nr].no_excise_tax = true;
                            _ds_head.Tables[_head_table_name].Rows[rw_nr]["no_excise_tax"] = true;
                            _ds_head.EndInit();
                            _ds_head.AcceptChanges();
                            SaveHeader(cd, rw_nr);
                        }

                    }
                    else if (rb_no_excise_tax.Checked == false)
                    {
                        // Defaults to Yes, so with no lines the flag is cleared without asking.
                        System.Windows.Forms.DialogResult _ret_msg = DialogResult.Yes;
                        if (GridLines.Rows.Count > 0)
                        {
                            _ret_msg = LandaroMessageBox.Show("Afgift kan ikke sættes på eksisterende linjer,\nfor at genskabe afgift på disse linjer skal\nde slettes og oprettes igen!\n\n"
                                + "Er du sikker på du vil have afgift på denne faktura?", "Information",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        }


                        // On No the checkbox is set back to checked with the handler detached, for
                        // the same reason as the decline path above.
                        if (_ret_msg == DialogResult.No)
                        {
                            rb_no_excise_tax.CheckStateChanged -= rb_no_excise_tax_CheckStateChanged;
                            bool temp_check = true;
                            rb_no_excise_tax.Enabled = true;
                            rb_no_excise_tax.Checked = temp_check;
                            rb_no_excise_tax.CheckStateChanged += rb_no_excise_tax_CheckStateChanged;
                            break;
                        }

                        // Clears the flag and saves only the header; the existing lines are not
                        // recalculated here.
                        using (db_conn cd = new db_conn(this.Name))
                        {
                            int rw_nr = 0;
                            _head_list[rw_nr].no_excise_tax = false;
                            _ds_head.Tables[_head_table_name].Rows[rw_nr]["no_excise_tax"] = false;
                            _ds_head.EndInit();
                            _ds_head.AcceptChanges();
                            SaveHeader(cd, rw_nr);
                        }
                    }

                    break;

            }


        }


        /// <summary>
        /// Search is enabled with F5 only on tabs 0 and 1; on other tabs, or when no tab is
        /// selected, it is disabled and its shortcut removed. Tab 0 hides the line-editing controls
        /// and returns early. Any other case, including no selected tab, shows them.
        /// </summary>
        private void mcTab_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            if (mcTabMain.SelectedTab != null)
            {
                if ( mcTabMain.SelectedTab.Index == 0 || mcTabMain.SelectedTab.Index == 1)
                {
                    ultraToolbarsManager1.Tools["search"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["search"].SharedProps.Shortcut = Shortcut.F5;
                }
                else
                {
                    ultraToolbarsManager1.Tools["search"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["search"].SharedProps.Shortcut = Shortcut.None;
                }

            }
            else
            {
                ultraToolbarsManager1.Tools["search"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["search"].SharedProps.Shortcut = Shortcut.None;
            }


            if (mcTabMain.SelectedTab != null)
                if (mcTabMain.SelectedTab.Index == 0)
                {
                    // On tab 0 the line-update menu group is hidden and the bottom discount
                    // percent box is disabled.
                    local_menu.Groups["upd_lines"].Visible = false;

                    tbBundRabatPct.Enabled = false;

                    if (developer_settings.CustomerSetting00003)
                    {
                        // The Shipmondo item is only changed when the customer setting is on and
                        // both the group and the item exist in the menu.
                        if (local_menu.Groups.Exists("Shipmondo") &&  local_menu.Groups["Shipmondo"].Items.Exists("ShipmondoAdd")) {

                            local_menu.Groups["Shipmondo"].Items["ShipmondoAdd"].Visible = false;
                        }
                    }


                    tbBundRabatPct.Enabled = false;
                    return;
                }

            // Reached for every tab other than 0 and also when no tab is selected, so the
            // line-editing controls are shown in both cases.
            local_menu.Groups["upd_lines"].Visible = true;
            tbBundRabatPct.Enabled = true;

            if (developer_settings.CustomerSetting00003)
            {
                if (local_menu.Groups.Exists("Shipmondo") && local_menu.Groups["Shipmondo"].Items.Exists("ShipmondoAdd")) {

                    local_menu.Groups["Shipmondo"].Items["ShipmondoAdd"].Visible = true;
                }
            }
        }

        #endregion
    }
}
