/*
 * Validates and post-processes a single edited cell of the work-order line grid, then recalculates
 * the line or opens lookup dialogs depending on the column and the line's LinieType.
 * ValidateDataCellInGrid returns false and fills an error message for input it rejects; for
 * unknown item numbers it can hand over to ShowActiveCellValueList. For Finans lines,
 * ShowActiveCellValueList writes the chosen account and calls ValidateDataCellInGrid again, so the
 * two methods can call each other. The fields current_cell_key, current_cell_value and
 * _current_cell are shared state between them. Ctrl_F and the two note popups are separate dialog
 * helpers that read and write the active row.
 */
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;
using SplashScreen;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ToolLib;

namespace Landaro.Shared_forms
{
    public partial class work_order_2021 : Form
    {
        /// <summary>
        /// Returns true unless a check fails, so cells that are not inspected always pass;
        /// errormessage is only written on failure, except in the unknown-item path, where
        /// answering Yes clears it.
        /// </summary>
        private bool ValidateDataCellInGrid(UltraGridCell _cell, ref string errormessage)
        {
            // Starts optimistic: any exception caught below is only logged and leaves result as it
            // was, normally true.
            bool result = true;

            try
            {
                // Only validates when the cell belongs to the column recorded in current_cell_key,
                // so a call for any other column returns true without checks.
                if (_cell != null && current_cell_key == _cell.Column.Key.ToString())
                {
                    // Skips validation when neither Value nor Text differs from the value
                    // remembered in current_cell_value, so an unchanged cell is not recalculated
                    // again.
                    if (current_cell_value != _cell.Value.ToString() || current_cell_value != _cell.Text.ToString())
                    {
                        if (grid_lines.ActiveRow != null && grid_lines.ActiveCell != null)
                        {
                            string str_fink_type = "";
                            string str_fink_konto_type = "";

                            // The switch uses the _current_cell field, not the _cell argument, and
                            // lowercases its key, so the case labels below must stay lowercase.
                            switch (_current_cell.Column.Key.ToLower())
                            {
                                case "leveringsdato":
                                    #region
                                    {
                                        try
                                        {
                                            // If the stored value cannot be parsed, _date stays
                                            // DateTime.MinValue, which then differs from any
                                            // parsed date and forces the write at the end of this
                                            // block.
                                            DateTime _date;
                                            DateTime.TryParse(grid_lines.ActiveRow.Cells["LeveringsDato"].Value.ToString(), out _date);
                                            string tekst = grid_lines.ActiveRow.Cells["LeveringsDato"].Text;

                                            DateTime dt;
                                            // The masked text can keep underscore placeholders;
                                            // for example "15-__-____" becomes 15 plus the month
                                            // and year of Addrow_date after the three replacements
                                            // below.
                                            if (!DateTime.TryParse(tekst, out dt))
                                            {
                                                // The order matters: the year placeholder "-____" is
                                                // replaced first so that the later "-__-" and "__-"
                                                // patterns do not match inside it.
                                                tekst = tekst.Replace("-____", "-" + Addrow_date.Year);
                                                tekst = tekst.Replace("-__-", "-" + Addrow_date.Month + "-");
                                                tekst = tekst.Replace("__-", Addrow_date.Day + "-");
                                            }

                                            // Text that still does not parse falls back to
                                            // Addrow_date instead of failing validation.
                                            if (!DateTime.TryParse(tekst, out dt))
                                                dt = Addrow_date;

                                            // Writes only when the date actually changed, which
                                            // avoids marking the cell dirty for an unchanged
                                            // value.
                                            if (_date != dt)
                                                grid_lines.ActiveRow.Cells["LeveringsDato"].Value = dt;
                                        }
                                        catch
                                        {
                                            result = false;
                                            errormessage = "Den tastede dato er ikke lovlig!";
                                        }
                                    }
                                    #endregion
                                    break;

                                case "varenr":
                                    #region

                                    if (result)
                                    {
                                        // On Vare lines the VareNr column holds an item number; on
                                        // Finans lines the same column holds an account number and
                                        // is checked against the account data instead.
                                        if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Vare")
                                        {
                                            if (!string.IsNullOrEmpty(grid_lines.ActiveRow.Cells["VareNr"].Text))
                                            {
                                                // The database lookup and recalculation run only
                                                // when the active cell has pending changes, so
                                                // tabbing through an untouched item number does not
                                                // reload it.
                                                if (grid_lines.ActiveCell.DataChanged)
                                                {
                                                    DataTable dt_prod = new DataTable();
                                                    using (var conn = new Landaro.DAL.db_conn(this.Name))
                                                    {
                                                        // Looks up the typed number, passing the inventory
                                                        // setting product_active_if_not_active through to
                                                        // the lookup; an empty result table means the item
                                                        // was not found.
                                                        dt_prod = Landaro.DAL.db_products_func.get_product_by_no(grid_lines.ActiveRow.Cells["VareNr"].Text, Landaro.Parameters.inventory_settings.product_active_if_not_active, conn.da, conn.cn);
                                                    }
                                                    if (dt_prod.Rows.Count > 0)
                                                    {
                                                        decimal dec_curr_cost_price = 0.00M;
                                                        decimal dec_prod_cost_price = 0.00M;
                                                        decimal.TryParse(grid_lines.ActiveRow.Cells["VareKøbsPris"].Value.ToString(), out dec_curr_cost_price);
                                                        // Writes back the number as stored in the database,
                                                        // so the cell takes the stored form of what was
                                                        // typed.
                                                        grid_lines.ActiveRow.Cells["VareNr"].Value = dt_prod.Rows[0]["VareNr"].ToString();

                                                        // A cost price already on the line is kept; the
                                                        // item's StdKost is copied only when the current
                                                        // cost is zero or unparsable, and a DBNull StdKost
                                                        // becomes 0.
                                                        if (dec_curr_cost_price == 0.00M)
                                                        {
                                                            dec_prod_cost_price = dt_prod.Rows[0]["StdKost"] != DBNull.Value ? (decimal)dt_prod.Rows[0]["StdKost"] : 0.00M;
                                                            grid_lines.ActiveRow.Cells["VareKøbsPris"].Value = dec_prod_cost_price;
                                                            // The side text box shows the cost with group
                                                            // separators and two decimals, for example 1234.5 as
                                                            // 1,234.50 under a culture that uses those
                                                            // separators.
                                                            tbLinjeKostPris.Text = string.Format("{0:F2}", dec_prod_cost_price.ToString("#,##0.00"));
                                                        }

                                                        // Recalculates the whole line from its first cell
                                                        // after the item and cost have been set, so prices
                                                        // and totals reflect the new item.
                                                        BeregnLinje(cal_line_approach.from_first_cell, true);


                                                        tbLinjeVareType.Text = "";
                                                        short short_vare_type = -1;
                                                        // An empty or non-numeric Varetype becomes -1, which
                                                        // clears the type text box just like any value other
                                                        // than 0 or 1.
                                                        if (!short.TryParse(grid_lines.ActiveRow.Cells["Varetype"].Value.ToString(), out short_vare_type))
                                                            short_vare_type = -1;

                                                        switch (short_vare_type)
                                                        {
                                                            case -1:
                                                                tbLinjeVareType.Text = "";
                                                                break;

                                                            case 0:
                                                                tbLinjeVareType.Text = "Vare";
                                                                break;

                                                            case 1:
                                                                tbLinjeVareType.Text = "Ydelse";
                                                                break;

                                                            default:
                                                                tbLinjeVareType.Text = "";
                                                                break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // For an unknown item the user decides: Yes accepts
                                                        // the cell for now and opens the item search; No
                                                        // rejects the cell but leaves errormessage
                                                        // unchanged.
                                                        if (MessageBox.Show("Vare findes ikke!" + Environment.NewLine + "Vil du søge i varekartotek?", "www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                        {
                                                            result = true;
                                                            errormessage = "";
                                                            ShowActiveCellValueList();
                                                        }
                                                        else
                                                        {
                                                            result = false;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Finans")
                                        {
                                            str_fink_type = "";
                                            // Finans checks run in order (account name exists,
                                            // account type is "Konto", account not blocked); each
                                            // runs only if the previous passed, so errormessage
                                            // always describes the first failure.
                                            str_fink_type = this.GetFinanskontoNavn(_cell.Text.ToString());
                                            if (str_fink_type == "")
                                            {
                                                result = false;
                                                errormessage = "Konto findes ikke, eller kontonummer mangler ";
                                            }

                                            if (result) //* check kontotype konto  (else Finansbudget, Statistik, Overskrift)
                                            {
                                                // Any account type other than "Konto" is rejected,
                                                // and the message includes the type that was found.
                                                str_fink_konto_type = this.GetFinanskontoKontoType(_cell.Text.ToString());
                                                if (str_fink_konto_type != "Konto")
                                                {
                                                    result = false;
                                                    errormessage = "Bogføring ikke tilladt på konti af typen " + str_fink_konto_type + "";
                                                }
                                            }

                                            if (result) //* og IkkeBrugt
                                            {
                                                if (this.GetFinanskontoBlocked(_cell.Text.ToString()))
                                                {
                                                    result = false;
                                                    errormessage = "Direkte bogføring ikke tilladt på konto [Spærret] ";
                                                }
                                            }
                                        }
                                    }

                                    #endregion
                                    break;

                                case "varekøbspris":   //* varens kostpris (samt kun finanslinje, som skal have kostpris sat
                                case "list_price":
                                case "avance":
                                    #region

                                    // Price and margin edits are only processed on Vare and Finans
                                    // lines, and only when the edited cell is non-empty and has
                                    // pending changes.
                                    if ((grid_lines.ActiveRow.Cells["LinieType"].Text == "Vare") || (grid_lines.ActiveRow.Cells["LinieType"].Text == "Finans"))
                                    {
                                        if (!string.IsNullOrEmpty(_cell.Text))
                                        {
                                            if (_cell.DataChanged)
                                            {
                                                decimal curr_avance_procent = 0.00M;
                                                decimal show_price = 0.00M;
                                                bool calc_aft_cust_avance = false;

                                                decimal _cost_price = 0.00M;
                                                decimal _antal = 0.00M;

                                                // If UseCalcLineProfit is null, reading .Value
                                                // throws; the outer catch logs it and the method
                                                // returns true with nothing recalculated.
                                                bool? use_cal_line_profit = CurrentWo_TmpHeader.UseCalcLineProfit;
                                                // With line-profit calculation on, a single
                                                // recalculation from the cost or sales price
                                                // replaces all of the margin logic below.
                                                if (use_cal_line_profit.Value)
                                                {
                                                    BeregnLinje(cal_line_approach.from_cost_price_or_sales_price_other, true); // Beregn Fortjeneste
                                                }
                                                else
                                                {
                                                    // Without the ModAvance license flag, and with
                                                    // line-profit calculation off, edits to these three
                                                    // columns trigger no recalculation at all.
                                                    if (Landaro.Utilities.LicenseUtils.ModAvance)
                                                    {
                                                        if (_cell.Column.Key == "VareKøbsPris" || _cell.Column.Key == "list_price")
                                                        {
                                                            decimal prisrv = 0.00M;
                                                            decimal vare_kost_ = 0.00M;
                                                            decimal list_price_ = 0.00M;

                                                            // Each unparsable value stays 0; note that avance is
                                                            // read from the displayed Text, while the others are
                                                            // read from Value.
                                                            decimal.TryParse(grid_lines.ActiveRow.Cells["PrisRV"].Value.ToString(), out prisrv);
                                                            decimal.TryParse(grid_lines.ActiveRow.Cells["VareKøbsPris"].Value.ToString(), out vare_kost_);
                                                            decimal.TryParse(grid_lines.ActiveRow.Cells["list_price"].Value.ToString(), out list_price_);
                                                            decimal.TryParse(grid_lines.ActiveRow.Cells["avance"].Text, out curr_avance_procent);

                                                            if (Landaro.Utilities.LicenseUtils.ModAvance)
                                                            {
                                                                using (var conn = new Landaro.DAL.db_conn(this.Name))
                                                                {
                                                                    decimal.TryParse(grid_lines.ActiveRow.Cells["Antal"].Value.ToString(), out _antal);
                                                                    // GetFromAvance fills _cost_price by reference from
                                                                    // the item, the invoice customer FakKundeNr, the
                                                                    // quantity and the currency; a nonzero result counts
                                                                    // as a customer-specific margin.
                                                                    Landaro.Functions.ItemCustAvance.GetFromAvance(grid_lines.ActiveRow.Cells["VareNr"].Value.ToString(), CurrentWo_TmpHeader.FakKundeNr, _antal, CurrentWo_TmpHeader.Valuta, ref _cost_price, conn.cn, conn.da);
                                                                    if (_cost_price != 0.00M)
                                                                    {
                                                                        // The Avance cell is overwritten, rounded to five
                                                                        // decimals away from zero, only when the returned
                                                                        // value is larger than the current avance; the
                                                                        // customer path below is still taken either way.
                                                                        if (_cost_price > curr_avance_procent)
                                                                        {
                                                                            grid_lines.ActiveRow.Cells["Avance"].Value = (Math.Round(_cost_price, 5, MidpointRounding.AwayFromZero));
                                                                        }
                                                                        calc_aft_cust_avance = true;
                                                                    }

                                                                    // When MasterStatus is set, the returned value is
                                                                    // shown in a message box.
                                                                    if (GlobalVar.MasterInfo.MasterStatus)
                                                                    {
                                                                        MessageBox.Show("Efter avance = Procent:" + _cost_price.ToString());
                                                                    }
                                                                }
                                                            }

                                                            // With a customer margin found, the line is
                                                            // recalculated only when the edited column matches
                                                            // the cal_avance_from setting: VareKøbsPris with
                                                            // "cost_price" or list_price with "list_price".
                                                            if (calc_aft_cust_avance)
                                                            {
                                                                if (_cell.Column.Key == "VareKøbsPris" && Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                                    BeregnLinje(cal_line_approach.from_cost_price_or_sales_price_other, true); // we need cust_avance!!!
                                                                else if (_cell.Column.Key == "list_price" && Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                                    BeregnLinje(cal_line_approach.from_cost_price_or_sales_price_other, true); // we need cust_avance!!!
                                                            }
                                                            else if (!calc_aft_cust_avance)
                                                            {
                                                                if (_cell.Column.Key == "VareKøbsPris" && Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                                {
                                                                    // An empty or zero avance is derived from PrisRV;
                                                                    // for example PrisRV 150 with cost 100 gives (150 /
                                                                    // 100 - 1) * 100 = 50.
                                                                    if (curr_avance_procent == Decimal.Zero)
                                                                    {
                                                                        // A zero or negative cost would make the ratio
                                                                        // undefined or meaningless, so the margin is set to
                                                                        // 100 instead.
                                                                        if (vare_kost_ > 0.00M)
                                                                            show_price = Math.Round((prisrv / vare_kost_ - Decimal.One) * 100, 5, MidpointRounding.AwayFromZero);
                                                                        else
                                                                            show_price = 100.00M; //* saettes til 100 procent i stedet for "uendeligt"
                                                                        curr_avance_procent = show_price;
                                                                    }
                                                                    else
                                                                    {
                                                                        // A margin the user already entered is kept and only
                                                                        // written back to the Avance cell.
                                                                        show_price = curr_avance_procent;
                                                                    }
                                                                    grid_lines.ActiveRow.Cells["Avance"].Value = show_price;
                                                                }
                                                                else if (_cell.Column.Key == "list_price" && Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                                {
                                                                    if (curr_avance_procent == Decimal.Zero)
                                                                    {
                                                                        // Same derivation as above, based on list_price; for
                                                                        // example PrisRV 90 with list price 100 gives -10.
                                                                        if (list_price_ > 0.00M)
                                                                            show_price = Math.Round((prisrv / list_price_ - Decimal.One) * 100, 5, MidpointRounding.AwayFromZero);
                                                                        else
                                                                            show_price = 100.00M; //* saettes til 100 procent i stedet for "uendeligt"
                                                                        curr_avance_procent = show_price;
                                                                    }
                                                                    else
                                                                    {
                                                                        show_price = curr_avance_procent;
                                                                    }
                                                                    grid_lines.ActiveRow.Cells["Avance"].Value = show_price;
                                                                }

                                                                // Without a customer margin, the line is always
                                                                // recalculated from its first cell, even if neither
                                                                // column and setting pair matched.
                                                                BeregnLinje(cal_line_approach.from_first_cell, true);
                                                            }

                                                        }
                                                        else if (_cell.Column.Key == "avance")
                                                        {
                                                            BeregnLinje(cal_line_approach.from_cost_price_or_sales_price_other, true);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    #endregion
                                    break;

                                case "rabatpct":
                                    #region

                                    decimal dec_rabat = 0.00M;
                                    // Text that does not parse counts as 0 and is accepted.
                                    decimal.TryParse(_cell.Text, out dec_rabat);

                                    // Accepts 0 to 100 inclusive; for example 100 passes while 120
                                    // or -5 fail with the range message.
                                    if (dec_rabat > 100.00M || dec_rabat < 0.00M)
                                    {
                                        result = false;
                                        errormessage = "Angivet rabat skal være >= 0,00 eller <= 100,00!";
                                    }
                                    else
                                    {
                                        result = true;
                                    }
                                    #endregion
                                    break;

                                default:
                                    result = true;
                                    break;
                            }
                        }
                        else
                        {
                            // Without an active row or cell, the edit is accepted without checks.
                            result = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, using a timestamp with slashes, spaces and colons
                // replaced so that it can be part of a name; the method still returns the current
                // result.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs ValidateDataCellInGrid (#FULL)", ex, get_error_detail(""));
            }
            return result;
        }


        /// <summary>
        /// Opens the lookup for the active cell: an item search or an account search for
        /// VareNr/Betegnelse, or the dropdown for Lokation, LinieType and Dim; the result is always
        /// written to the VareNr cell.
        /// </summary>
        private void ShowActiveCellValueList()
        {
            string ValText = "";
            string _errormessage = "";

            if (grid_lines.ActiveRow != null && grid_lines.ActiveCell != null)
            {
                // Updates the shared _current_cell field, which the switch in
                // ValidateDataCellInGrid reads.
                _current_cell = grid_lines.ActiveCell;
                if (_current_cell.Column.Key == "VareNr" || _current_cell.Column.Key == "Betegnelse")
                {
                    // Tekst lines use the same item search as Vare lines, so a chosen item number
                    // is written into VareNr on either line type.
                    if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Vare" || grid_lines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                    {
                        // The wait form is created, shown and disposed around the loading step,
                        // and the field is replaced on each call.
                        _runWaitForm = new CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Indlæser.. [ Vare ]..", 500);
                        using (var conn = new Landaro.DAL.db_conn())
                        {
                            // Reloads the static product list (argument true) before the search
                            // dialog uses it.
                            Landaro.Utilities.ProductTools.GetStaticProductsList(true);
                        }
                        _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        DialogResult _dialog_result = DialogResult.None;
                        // The search starts from the current VareNr text, and its result is used
                        // only when the dialog returns OK.
                        string result_tmp = Landaro.Functions.F5_search.search_of_products(grid_lines.ActiveRow.Cells["VareNr"].Text, ref _dialog_result, this.Name);
                        if (_dialog_result == DialogResult.OK)
                        {
                            ValText = result_tmp;
                        }

                        if (ValText != "")
                        {
                            // VareNr is activated whether or not a value was chosen, so focus
                            // always returns to the item column.
                            grid_lines.ActiveRow.Cells["VareNr"].Activate();
                            grid_lines.ActiveRow.Cells["VareNr"].Value = ValText;
                        }
                        else
                            grid_lines.ActiveRow.Cells["VareNr"].Activate();
                    }
                    else if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Finans")
                    {
                        _runWaitForm = new CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Indlæser.. [ Finanskonti ]..", 500);
                        // The account table is cached in dt_finans and loaded from the database
                        // only while it is empty.
                        if (dt_finans.Rows.Count == 0)
                            dt_finans = Landaro.DAL.DBFinansKontiFunc.GetAllFianskonti();
                        _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        DialogResult _dialog_result = DialogResult.None;
                        string result_tmp = Landaro.Functions.F5_search.search_of_accounts(dt_finans, "", ref _dialog_result, "KontoNr");
                        if (_dialog_result == DialogResult.OK)
                        {
                            if (result_tmp != "")
                                ValText = result_tmp;
                        }

                        if (ValText != "")
                        {
                            grid_lines.ActiveRow.Cells["VareNr"].Activate();
                            // VareNr is activated before its value is set, so the validation call
                            // below receives the VareNr cell as the active cell.
                            grid_lines.ActiveRow.Cells["VareNr"].Value = ValText;

                            // Validates the chosen account at once; on success TAB moves to the
                            // next cell, on failure a message appears only if one was set.
                            if (!ValidateDataCellInGrid(grid_lines.ActiveCell, ref _errormessage))
                            {
                                if (!string.IsNullOrEmpty(_errormessage))
                                    MessageBox.Show(_errormessage + " !", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                SendKeys.Send("{TAB}");
                            }
                        }
                    }
                }
                else if (_current_cell.Column.Key == "Lokation" || _current_cell.Column.Key == "LinieType" || _current_cell.Column.Key == "Dim")
                {
                    // These columns have dropdown lists, so the lookup key just opens or closes
                    // the dropdown.
                    grid_lines.PerformAction(UltraGridAction.ToggleDropdown);
                }
            }
        }


        /// <summary>
        /// Returns the fixed text chosen from the KundeSalgFast list, or an empty string when the
        /// dialog is not confirmed with OK.
        /// </summary>
        private string Ctrl_F()
        {
            string ValText = "";

            using (var conn = new Landaro.DAL.db_conn(this.Name))
            {
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Indlæser.. [ Faste tekster ]..", 500);
                // Loads the fixed texts for the KundeSalgFast category through the connection
                // opened above.
                DataTable _fixed_texts = Landaro.DAL.db_text_archiv_func.Get_form_fixed_texts((short)Landaro.Utilities.fixed_texts.KundeSalgFast, conn.da);
                _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                DialogResult _dialog_result = DialogResult.None;
                // The search starts with an empty filter and searches the Text column.
                string result_tmp = Landaro.Functions.F5_search.search_of_fixed_text(_fixed_texts, "", ref _dialog_result, "Text");
                if (_dialog_result == DialogResult.OK)
                    ValText = result_tmp;
            }

            return ValText;
        }
                

        /// <summary>
        /// Edits the active row's Betegnelse in a note dialog and returns any text produced by
        /// update_line, or an empty string.
        /// </summary>
        private string longtext_dialog_popup()
        {
            string result_text = "";

            Landaro.Functions.NotatForm notatform = new Landaro.Functions.NotatForm(Landaro.Utilities.fixed_texts.KundeSalgFast);
            // The dialog opens with the current Betegnelse, and Select(0, 0) puts the caret at the
            // start with nothing selected.
            notatform.tbNotat.Text = grid_lines.ActiveRow.Cells["Betegnelse"].Value.ToString();
            notatform.tbNotat.Select(0, 0);

            DialogResult dresult = notatform.ShowDialog();
            if (dresult == DialogResult.OK)
            {
                // The confirmed text goes to the tracked entity CurrentWo_TmpLine, not to the grid
                // cell.
                CurrentWo_TmpLine.Betegnelse = notatform.tbNotat.Text;
                if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                {
                    // Collects the tracked entries in state Added and, next, those in state
                    // Modified; the context is saved only if either list is non-empty, which
                    // avoids a save call without changes.
                    List<System.Data.Entity.Infrastructure.DbEntityEntry> detected_add = WorkOrdersContext.ChangeTracker.Entries()
                            .Where(x => x.State != System.Data.Entity.EntityState.Unchanged && x.State == System.Data.Entity.EntityState.Added)
                            .ToList();
                    List<System.Data.Entity.Infrastructure.DbEntityEntry> detected_modf = WorkOrdersContext.ChangeTracker.Entries()
                            .Where(x => x.State != System.Data.Entity.EntityState.Unchanged && x.State == System.Data.Entity.EntityState.Modified)
                            .ToList();

                    if (detected_add.Count > 0 || detected_modf.Count > 0)
                        SaveWorkOrderContext();
                    // After saving, update_line is called with Keys.Down and "LeveringsDato", and
                    // it may fill result_text, which this method returns.
                    update_line(Keys.Down, ref result_text, "LeveringsDato");
                }
            }
            else
            {
                if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                {
                    // On cancel, a Tekst line gets LinieType value 1 and focus moves to the
                    // LinieType cell.
                    grid_lines.ActiveRow.Cells["LinieType"].Value = 1; //* altid 1=Tekst ved Stjernetekst, om det er en tabsom er valgt 
                    Landaro.Utilities.GridFunction.select_cell(grid_lines, grid_lines.ActiveRow.Cells["LinieType"], false);
                }
            }
            // Forms shown with ShowDialog are not disposed when they close, so the dialog is
            // disposed here after its text has been read.
            notatform.Dispose();

            return result_text;
        }
        
        


        /// <summary>
        /// Edits the active row's note cell in the same note dialog; the cell changes only on OK,
        /// and the method returns an empty string.
        /// </summary>
        private string line_note_dialog_popup()
        {
            string result_text = "";
            Landaro.Functions.NotatForm notatform = new Landaro.Functions.NotatForm(Landaro.Utilities.fixed_texts.KundeSalgFast);
            // The dialog starts with the current note, so confirming without edits writes the same
            // text back.
            notatform.tbNotat.Text = grid_lines.ActiveRow.Cells["note"].Value.ToString();
            notatform.tbNotat.Select(0, 0);
            DialogResult dresult = notatform.ShowDialog();

            if (dresult == DialogResult.OK)
            {
                grid_lines.ActiveRow.Cells["note"].Value = notatform.tbNotat.Text;
            }
            
            notatform.Dispose();

            return result_text;
        }
    }
}
