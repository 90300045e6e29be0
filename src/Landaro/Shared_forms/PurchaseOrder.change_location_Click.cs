/*
 * Event handlers for a purchase order form. Dropdown grid layouts hide every column, then show a
 * few with captions, widths and order. Leaving a postcode box fills in the city, switching tabs
 * moves focus and toggles the search tool, and the total-check controls re-run check_total.
 * Changing the creditor recalculates totals, saves and reloads the order. Changing the location
 * rewrites each chosen line's Lokation and its single matching inventory transaction inside one
 * connection, then saves the order context once. The handlers share form state such as
 * bsHeaderItem, the inventory DataTables and _runWaitForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SplashScreen;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

using Landaro.DAL;
using ToolLib;
using Landaro.Functions;
using Landaro.Utilities;

using Landaro.ThirdParty;
using Landaro.Utilities.EF;
using System.Data.Entity;
using Landaro.BusinessLogic;
using Landaro.Functions.BooleanParms;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;

namespace Landaro.Shared_forms
{
    public partial class PurchaseOrder : Form
    {
        #region cbMedarIni_line_InitializeLayout       
        /// <summary>
        /// Sets up the initials dropdown: every column is hidden first, so only Initials and Name
        /// show, in that order. Columns added to the source later stay hidden unless named here.
        /// </summary>
        private void cbMedarIni_line_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int colCnt = 0;

            e.Layout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;

                // Each column, hidden or not, is handed to GridFilter.@default inside the loop.
                GridFilter.@default = band.Columns[i];
            }

            // colCnt is incremented before each column is placed, so Initials gets VisiblePosition
            // 1 and Name gets 2.
            colCnt++; band.Columns["Initials"].Header.Caption = "M.Ini";
            band.Columns["Initials"].Width = 60;
            band.Columns["Initials"].Header.VisiblePosition = colCnt;
            band.Columns["Initials"].Hidden = false;
            band.Columns["Initials"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            colCnt++; band.Columns["Name"].Header.Caption = "Navn";
            band.Columns["Name"].Width = 150;
            band.Columns["Name"].Header.VisiblePosition = colCnt;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            // Headers are turned off, so the dropdown shows bare values with no captions.
            e.Layout.Bands[0].ColHeadersVisible = false;
        }
        #endregion

        /// <summary>
        /// Tax code dropdown with the same hide-all-then-reveal pattern: id, vat_short_code and
        /// vat_rate get positions 1, 2 and 3.
        /// </summary>
        void CbTaxCode_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int colCnt = 0;

            e.Layout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;

                GridFilter.@default = band.Columns[i];
            }

            colCnt++; band.Columns["id"].Header.Caption = "id";
            band.Columns["id"].Width = 50;
            band.Columns["id"].Header.VisiblePosition = colCnt;
            band.Columns["id"].Hidden = false;
            band.Columns["id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            colCnt++; band.Columns["vat_short_code"].Header.Caption = "Momskode";
            band.Columns["vat_short_code"].Width = 150;
            band.Columns["vat_short_code"].Header.VisiblePosition = colCnt;
            band.Columns["vat_short_code"].Hidden = false;
            band.Columns["vat_short_code"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            colCnt++; band.Columns["vat_rate"].Header.Caption = "Sats";
            band.Columns["vat_rate"].Width = 150;
            band.Columns["vat_rate"].Header.VisiblePosition = colCnt;
            band.Columns["vat_rate"].Hidden = false;
            band.Columns["vat_rate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            // Unlike the other columns, vat_rate is right-aligned and also passed to
            // GridValues.amount_2_decimal_column.
            GridValues.amount_2_decimal_column(band.Columns["vat_rate"], true);

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            e.Layout.Bands[0].ColHeadersVisible = false;
        }

        void cbIndbetalArt_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int colCnt = 0;

            // Row selector settings go through the control's own DisplayLayout, while the column
            // work below uses e.Layout.
            this.cbIndbetalArt.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.cbIndbetalArt.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;

                GridFilter.@default = band.Columns[i];
            }

            colCnt++; band.Columns["ArtEnumDesc"].Header.Caption = "B.Art";
            band.Columns["ArtEnumDesc"].Width = 60;
            band.Columns["ArtEnumDesc"].Header.VisiblePosition = colCnt;
            band.Columns["ArtEnumDesc"].Hidden = false;
            band.Columns["ArtEnumDesc"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            // Column headers stay visible here, unlike the initials and tax code dropdowns.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        void cbBetaling_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int colCnt = 0;

            // FormattedText lets Tekst cells render formatting markup instead of plain text.
            this.cbBetaling.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.cbBetaling.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            this.cbBetaling.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            UltraGridBand band = e.Layout.Bands[0];
            // Unlike the first three layouts, this loop only hides columns and makes no GridFilter
            // assignment.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
            }

            colCnt++; band.Columns["Tekst"].Header.Caption = "Betaling";
            band.Columns["Tekst"].Width = 180;
            band.Columns["Tekst"].Header.VisiblePosition = colCnt;
            band.Columns["Tekst"].Hidden = false;
            band.Columns["Tekst"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        #region cb_vat_code_InitializeLayout
        /// <summary>
        /// VAT code dropdown: Kode, Tekst and % at positions 1 to 3. vat_rate is left-aligned here,
        /// while the tax code dropdown right-aligns it.
        /// </summary>
        void cb_vat_code_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int colCnt = 0;
            this.cb_vat_code.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.cb_vat_code.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            this.cb_vat_code.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;

            }

            colCnt++; band.Columns["vat_short_code"].Header.Caption = "Kode";
            band.Columns["vat_short_code"].Width = 100;
            band.Columns["vat_short_code"].Header.VisiblePosition = colCnt;
            band.Columns["vat_short_code"].Hidden = false;
            band.Columns["vat_short_code"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            colCnt++; band.Columns["vat_code_txt"].Header.Caption = "Tekst";
            band.Columns["vat_code_txt"].Width = 180;
            band.Columns["vat_code_txt"].Header.VisiblePosition = colCnt;
            band.Columns["vat_code_txt"].Hidden = false;
            band.Columns["vat_code_txt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            colCnt++; band.Columns["vat_rate"].Header.Caption = "%";
            band.Columns["vat_rate"].Width = 80;
            band.Columns["vat_rate"].Header.VisiblePosition = colCnt;
            band.Columns["vat_rate"].Hidden = false;
            band.Columns["vat_rate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }
        #endregion

        #region "tbAdresse_Leave"

        private void tbLevPostNr_Leave(object sender, EventArgs e)
        {
            // An empty postcode leaves the city untouched. Any other text overwrites the city with
            // the lookup result, whatever it returns.
            if (tbLevPostNr.Text != string.Empty)
            {
                tbLevBy.Text = GlobalFunctionsFunc.get_zity_by_zip_code(tbLevPostNr.Text);
            }
        }

        /// <summary>
        /// Same lookup for the invoice address as for the delivery address above.
        /// </summary>
        private void tbFakPostNr_Leave(object sender, EventArgs e)
        {
            if (tbFakPostNr.Text != string.Empty)
            {
                tbFakBy.Text = GlobalFunctionsFunc.get_zity_by_zip_code(tbFakPostNr.Text);
            }
        }
        #endregion

        #region mcTab_SelectedTabChanged
        private void mcTab_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // Tab 0 focuses the orders grid and tab 1 the lines grid. Any other tab leaves focus
            // where it was.
            if (this.mcTab.ActiveTab.Index == 0)
            {
                GridOrders.Focus();

            }

            else if (this.mcTab.ActiveTab.Index == 1) //lines
            {
                GridLines.Focus();
            }

            // Search and its F5 shortcut are live only on tab 0. A null SelectedTab falls to the
            // else branch and disables them.
            if (mcTab.SelectedTab != null && mcTab.SelectedTab.Index == 0)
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
        #endregion
       
        void cb_use_total_check_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box runs check_total at once. Unchecking only clears the error text.
            if (cb_use_total_check.CheckState == CheckState.Checked)
                check_total();
            else
                tbx_total_check_error.Text = "";
        }
        #region cbOrdreStatus_ValueChanged
        private void cbOrdreStatus_ValueChanged(object sender, EventArgs e)
        {

        }
        #endregion

        private void tbx_total_check_value_ValueChanged(object sender, EventArgs e)
        {
            // Runs check_total on every value change, without looking at the use-total checkbox.
            check_total();
        }

        void tbx_total_check_value_Enter(object sender, EventArgs e)
        {
            // Selects all existing text on entry so typing replaces the value. An empty box is
            // skipped.
            if (!string.IsNullOrEmpty(tbx_total_check_value.Text))
            {
                tbx_total_check_value.SelectionStart = 0;
                tbx_total_check_value.SelectionLength = tbx_total_check_value.Text.Length;
            }
        }

        private void cbIndbetalArt_ValueChanged(object sender, EventArgs e)
        {
            set_FIKLeadingZero();
        }

        #region btn_change_kreditor_Click
        private void btn_change_kreditor_Click(object sender, EventArgs e)
        {
            // Archived orders cannot change creditor, and the click does nothing for them.
            if (IsArchive == false)
            {
                int _tmp_tax_code;
                // A null or non-numeric tax_code becomes "" or unparseable text, so TryParse
                // leaves _tmp_tax_code at 0.
                int.TryParse(Convert.ToString(bsHeaderItem.tax_code), out _tmp_tax_code);

                // The dialog receives the current creditor number and name, voucher number, header
                // id, tbAlfa1 text, the literal "Faktura", the invoice currency, the parsed tax
                // code and true.
                var _change_kreditor = new ChangeCreditor(cbFakKundeNr.Text, tbFakNavn.Text, bsHeaderItem.BilagsNr, bsHeaderItem.id, tbAlfa1.Text, "Faktura", tbValutaInvoice.Text, _tmp_tax_code, true);
                _change_kreditor.Text = "Skift kreditor";

                DialogResult _msgresult = _change_kreditor.ShowDialog();
                if (_msgresult == DialogResult.OK)
                {
                    // Totals are recalculated and saved only when exactly one order row is
                    // selected and there is an active row. Otherwise the list is reloaded with -1
                    // and nothing is saved.
                    if (GridOrders.ActiveRow != null && GridOrders.Selected.Rows.Count == 1)
                    {
                        decimal _rabat_total_calc, _rabat_goscom_tmp, _rabat_goscom, _total_moms, _total_to_pay;
                        _rabat_total_calc = 0;
                        _rabat_goscom_tmp = 0;
                        _rabat_goscom = 0;
                        _total_moms = 0;
                        _total_to_pay = 0;

                        decimal _bundrabat_pct = 0;
                        // A blank or invalid discount percent or rounding value parses as 0 and is
                        // passed to CalcTotals_EF as 0.
                        decimal.TryParse(tbBundRabatPct.Text, out _bundrabat_pct);

                        decimal _round_decimal = 0;
                        decimal.TryParse(tbRound.Text, out _round_decimal);

                        // None of the out values are read afterwards; only the call matters, and
                        // the context is saved right after it.
                        PurchaseFunctions.CalcTotals_EF(bsHeaderItem, false, out _rabat_total_calc, out _rabat_goscom_tmp, out _rabat_goscom, out _total_moms, out _total_to_pay, _bundrabat_pct, _round_decimal);

                        // Saving before MainListData means the reload reads what was just
                        // persisted for this header id.
                        SavePurchaseOrderContext();

                        //reload data
                        MainListData(bsHeaderItem.id);

                    }
                    else
                        MainListData(-1);

                    // The confirmation popup shows on both branches and reports new_Kreditor from
                    // the dialog.
                    MessageBoxLandaro_popup.Show(DesktopAlert_header, "Skift kreditor", "Kreditor er blevet ændret til: " + _change_kreditor.new_Kreditor, "SkiftKreditor", "KøbsFaktura", new Size(300, 200));
                }
            }
        }
        #endregion

        private void change_location_Click(object sender, EventArgs e)
        {
            // Both the multi-store and creditor-order modules must be licensed, or the click is
            // ignored.
            if (LicenseUtils.ModMultiStore == true && LicenseUtils.ModKreOrder == true) //ACTIVE
            {
                int tmpLocation = 0;
                change_item_type _range = change_item_type.lines;

                // An order with no lines returns without opening the prompt.
                var cnt_linjer = bsHeaderItem.PurchLine_TMP.Count;
                if (cnt_linjer > 0)
                {

                    var _ff = new Landaro.Functions.prompt.change_to_location_on_lines();
                    // The prompt gets a Copy() of the form's location table rather than the table
                    // itself.
                    _ff._dt_all_locations = _dt_inven_locations.Copy();

                    DialogResult dialogResult = _ff.ShowDialog();

                    if (dialogResult == DialogResult.OK)
                    {
                        // One connection serves every transaction lookup and update in the loop
                        // and is disposed when the block ends, including when the user answers No.
                        using (db_conn conn = new db_conn(this.Name))
                        {
                            //update linjer
                            _range = change_item_type.lines;
                            int _selected_range_id = 0;
                            // The chosen range index is cast straight to change_item_type. An
                            // unparseable value gives 0.
                            int.TryParse(_ff.cb_item_type.Value.ToString(), out _selected_range_id);
                            _range = (change_item_type)_selected_range_id;

                            LagerVareTyper _item_type = LagerVareTyper.VareNr;
                            _item_type = LagerVareTyper.VareNr;             //both is VareNr even though combobox yield GroupVareNr in 2 compare 4digit group

                            // Maps the range index to a line type: 0 and 1 give VareNr, 2
                            // GroupVareNr, 3 CustomerVareNr, 4 SupplierVareNr, and anything else
                            // VareNr. Only non-lines ranges use this value.
                            switch (_selected_range_id)
                            {
                                case 0:
                                    _item_type = LagerVareTyper.VareNr;
                                    break;
                                case 1:
                                    _item_type = LagerVareTyper.VareNr;
                                    break;
                                case 2:
                                    _item_type = LagerVareTyper.GroupVareNr;
                                    break;
                                case 3:
                                    _item_type = LagerVareTyper.CustomerVareNr;
                                    break;
                                case 4:
                                    _item_type = LagerVareTyper.SupplierVareNr;
                                    break;
                                default:
                                    _item_type = LagerVareTyper.VareNr;
                                    break;
                            }

                            tmpLocation = 0;
                            // The target location id is parsed from the prompt. A failed parse
                            // leaves 0, which is then written to the lines as "0".
                            int.TryParse(_ff.cb_to_location.Value.ToString(), out tmpLocation);

                            // Answering No leaves every line and transaction unchanged; the
                            // confirmation comes after the prompt's values are already read.
                            if (MessageBoxLandaroUtil.Show("Information!", "Bemærk: Ændring kan ikke fortrydes!" + "\n\n" + "Er du sikker?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                long _tmp_identification_id_id;
                                int _cnt_linjer;

                                _tmp_identification_id_id = 0;

                                // Starting at -1 lets the first increment give 0 while progress
                                // shows count + 1. With 3 lines the text reads 1/3, 2/3, 3/3.
                                _cnt_linjer = -1;

                                _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                                _runWaitForm.Show();
                                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 50);
                                _runWaitForm.settext1("Retter linjer... [ Købsmodul ]..");

                                foreach (PurchLine_TMP _updrow in bsHeaderItem.PurchLine_TMP)
                                {
                                    _cnt_linjer += 1;
                                    _runWaitForm.settext1("Tjekker og ændre - [ Behandler Linje " + (_cnt_linjer + 1) + "/" + bsHeaderItem.PurchLine_TMP.Count + "]..");

                                    // The lines range changes every line regardless of type. Other
                                    // ranges change only lines whose Varetype matches _item_type.
                                    if (_range == change_item_type.lines)
                                    {
                                        int _tmp_row_varetype = 0;
                                        // A missing or unparseable Varetype counts as 0 before the
                                        // cast to LagerVareTyper.
                                        if (_updrow.Varetype.HasValue) int.TryParse(Convert.ToString(_updrow.Varetype), out _tmp_row_varetype);

                                        LagerVareTyper _varetype = LagerVareTyper.VareNr;
                                        _varetype = (LagerVareTyper)_tmp_row_varetype;

                                        // Lokation holds the location id as text. This in-memory
                                        // change is persisted only by SavePurchaseOrderContext
                                        // after the loop.
                                        _updrow.Lokation = tmpLocation.ToString();
                                        string _lokver_ny_linje = _updrow.VareNr;

                                        _tmp_identification_id_id = 0;
                                        long.TryParse(Convert.ToString(_updrow.identification_id), out _tmp_identification_id_id);

                                        // The inventory transaction is touched only when the line
                                        // has a positive identification_id and VareNr is not "".
                                        // Otherwise only the line's Lokation changes.
                                        if (_tmp_identification_id_id > 0 && _lokver_ny_linje != "")
                                        {
                                            _dt_inven_transact.Clear();
                                            _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, _tmp_identification_id_id);
                                            // Exactly one transaction row must match. With zero or
                                            // several rows the transaction is left alone, but the
                                            // line's Lokation has already been changed.
                                            if (_dt_inven_transact.Rows.Count == 1)
                                            {
                                                _dt_inven_transact.Rows[0]["location_id"] = tmpLocation;
                                                // Writes the row back keyed on "id", then recomputes
                                                // the inventory summary for that product number so
                                                // stock per location follows the move.
                                                DbFunctionsAll.DoUpdate_WOC(_dt_inven_transact, 0, 1, true, "id", conn.cn);
                                                InventoryFunctions.update_invensum_from_inven_transactions_one_product(_lokver_ny_linje, conn.da, false, false);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        int _tmp_row_varetype = 0;
                                        if (_updrow.Varetype.HasValue) int.TryParse(Convert.ToString(_updrow.Varetype), out _tmp_row_varetype);

                                        LagerVareTyper _varetype = LagerVareTyper.VareNr;
                                        _varetype = (LagerVareTyper)_tmp_row_varetype;

                                        // A line of another type is skipped entirely: neither its
                                        // Lokation nor its transaction changes. With range 4, for
                                        // example, only SupplierVareNr lines move.
                                        if (_varetype != _item_type) continue; //continue to next in foreach

                                        _updrow.Lokation = tmpLocation.ToString();
                                        string _lokver_ny_linje = _updrow.VareNr;

                                        _tmp_identification_id_id = 0;
                                        long.TryParse(Convert.ToString(_updrow.identification_id), out _tmp_identification_id_id);

                                        if (_tmp_identification_id_id > 0 && _lokver_ny_linje != "")
                                        {
                                            _dt_inven_transact.Clear();
                                            _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, _tmp_identification_id_id);
                                            if (_dt_inven_transact.Rows.Count == 1)
                                            {
                                                _dt_inven_transact.Rows[0]["location_id"] = tmpLocation;
                                                DbFunctionsAll.DoUpdate_WOC(_dt_inven_transact, 0, 1, true, "id", conn.cn);
                                                InventoryFunctions.update_invensum_from_inven_transactions_one_product(_lokver_ny_linje, conn.da, false, false);
                                            }
                                        }
                                    }

                                }

                                // One save after the loop persists the Lokation changes made on
                                // every line handled above.
                                SavePurchaseOrderContext();

                                _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]");
                                // The wait form is closed and disposed only on the confirmed path,
                                // the only path that creates it.
                                _runWaitForm.CloseWaitForm(200);
                                _runWaitForm.Dispose();
                            }
                        }
                    }

                    // The prompt is disposed whether the user confirmed or cancelled.
                    _ff.Dispose();
                }
            }
        }
    }
}
