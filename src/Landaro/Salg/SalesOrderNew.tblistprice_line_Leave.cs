/*
 * Event handlers for the sales order form: line price and cost price validation with markup
 * handling, key and mouse shortcuts, tab switching, changing the customer, unlock prompts on
 * closing, header discount checks, toggling line edit fields, city lookup by postal code and the
 * payment combo layout. The two price Leave handlers share one pattern: parse the box, find the
 * current line row in FAKLIN_TMP, and optionally look up a customer item markup. They then either
 * apply that markup and recalculate the line by markup, or recalculate by total when the price
 * changed. Several handlers read gridBilag.ActiveRow as the current header and push changes back
 * through Upd_head_data, GetData or UdLaesBilag.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Salg
{
    public partial class SalesOrderNew : Form
    {
        /// <summary>
        /// Runs when the list price box loses focus. A non-negative value is matched to the current
        /// line row, and with the markup module flag on a markup is looked up. That markup is
        /// applied only when it is non-zero, not below the current markup, markup is derived from
        /// list price, and the price is non-zero. In every other case the line is recalculated by
        /// total only when the entered price differs from the row's stored list_price.
        /// </summary>
        private void tblistprice_line_Leave(object sender, EventArgs e)
        {
            // The wrapper's cn and da are handed to GetFromAvance below, and the using block
            // disposes the wrapper when the handler exits.
            using (Landaro.DAL.db_conn db = new Landaro.DAL.db_conn())
            {
                Decimal tal = 0.00m;
                Decimal vare_list_price = 0.00m;

                // Clears any earlier error message before validating again.
                ShowError(false, "", "");

                // TryParse sets tal to 0 on failure, so empty or unparsable text is treated as a
                // price of 0 and passes the check below.
                Decimal.TryParse(tblistprice_line.Value.ToString(), out tal);
                if (tal >= 0.00m)
                {
                    // A value of -1 means no line row was resolved. The empty catch turns any
                    // failure, for example _bsLines having no current item, into that value.
                    int __rowindex = -1;
                    try
                    {
                        DataRow __row = ((DataRowView)_bsLines.Current).Row;
                        __rowindex = _dsLines.Tables["FAKLIN_TMP"].Rows.IndexOf(__row);
                    }
                    catch { }
                    if (__rowindex >= 0)
                    {
                        // When set, the looked-up markup is written to the markup box and the line
                        // is recalculated by markup. When clear, the price comparison further down
                        // decides.
                        bool __noCalcDone = false;

                        Decimal __antal = 0.00m, __newAvance = 0.00m;
                        Decimal __current_avance = 0.00m;

                        // The current markup from the box, compared with the looked-up one to
                        // decide whether the lookup replaces it.
                        Decimal.TryParse(tbAvance_line.Value.ToString(), out __current_avance);

                        if(Landaro.Utilities.LicenseUtils.ModAvance)
                        {
                            Decimal.TryParse(tbAntal_line.Value.ToString(), out __antal);
                            // Looks up a markup from the item number, the invoice customer and
                            // currency of the active header row, and the entered quantity. A
                            // result of 0 is treated as no match.
                            Landaro.Functions.ItemCustAvance.GetFromAvance(tbVareNrEdit.Text, gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString(), __antal, 
                                                                            gridBilag.ActiveRow.Cells["Valuta"].Value.ToString(), ref __newAvance, db.cn, db.da);
                            if (__newAvance != 0.00m)
                            {
                                // Example: current markup 20 and lookup 25 with the setting
                                // list_price and price 100 applies 25. A lookup of 15 is below the
                                // current markup, so the price path below runs instead.
                                if (__newAvance >= __current_avance)
                                {
                                    // Only when markup is derived from the list price and the
                                    // price is non-zero is the lookup kept. Otherwise __newAvance
                                    // is reset to 0.
                                    if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price" && tal != 0.00m)
                                        __noCalcDone = true;
                                    else
                                    {
                                        __newAvance = 0.00m;
                                        __noCalcDone = false;
                                    }

                                }
                                else
                                    __noCalcDone = false;

                            }

                            // With the master status flag on, a modal message box shows the
                            // resulting markup before the line is recalculated.
                            if (Landaro.Utilities.GlobalVar.MasterInfo.MasterStatus)
                                MessageBox.Show("Efter avance = Procent:" + __newAvance.ToString());
                        }

                        if (__noCalcDone)
                        {
                            tbAvance_line.Value = __newAvance;
                            CalculateLine(cal_line_approach.avance);
                        }
                        else if (!__noCalcDone)
                        {
                            // When the entered value equals the row's list_price nothing is
                            // recalculated, so leaving the box unchanged leaves the line as it is.
                            Decimal.TryParse(_dsLines.Tables["FAKLIN_TMP"].Rows[__rowindex]["list_price"].ToString(), out vare_list_price);
                            if (tal != vare_list_price)
                            {
                                // A list price of 0 does not trigger a recalculation here, while
                                // the no-row branch below accepts 0.
                                if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price" && tal != 0.00m)
                                    CalculateLine(cal_line_approach.total);
                            }
                        }
                    }
                    else
                    {
                        // Without a resolved row there is no stored price to compare against, so
                        // the total is recalculated whenever markup is derived from list price.
                        // The tal >= 0 test is already true at this point.
                        if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price" && tal >= 0.00m)
                            CalculateLine(cal_line_approach.total);
                    }

                    // Writes the parsed value back, so text that failed to parse becomes 0 in the
                    // box.
                    tblistprice_line.Value = tal;
                }
                else
                {
                    // A negative price shows the error and puts focus back in the box so the user
                    // has to correct it.
                    ShowError(true, "Listepris kan ikke være < 0", "");
                    tblistprice_line.Focus();
                }
            }
        }
        /// <summary>
        /// Return sends a Tab keystroke to move to the next field, F3 jumps to the save button and
        /// Escape clicks cancel. Ctrl+K opens the cost price change dialog for the item while the
        /// line edit template is shown.
        /// </summary>
        private void tbCostprice_line_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
                SendKeys.Send("{TAB}");
            else if (e.KeyCode == Keys.F3)
                buSave.Focus();
            else if (e.KeyCode == Keys.Escape)
                buCancel.PerformClick();

            else if (e.Control && e.KeyCode == Keys.K)
            {
                if (rowEditTemplateLine.IsShown)
                {
                    // The dialog is prefilled with the current cost price and sales price from the
                    // boxes. Values that do not parse become 0.
                    Landaro.Functions.CostPriceChange frm = new Landaro.Functions.CostPriceChange(tbVareNrEdit.Text);

                    Decimal __costPrice = 0.00m;
                    Decimal.TryParse(tbCostprice_line.Value.ToString(), out __costPrice);
                    frm.tbCostPrice.Value = __costPrice;

                    Decimal __noeSalesPrice = 0.00m;
                    Decimal.TryParse(tbPris_line.Value.ToString(), out __noeSalesPrice);
                    frm.tbNowSalesPrice.Value = __noeSalesPrice;

                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        Decimal __newCostPrice = 0.00m;
                        Decimal.TryParse(frm.tbCostPrice.Value.ToString(), out __newCostPrice);
                        // Only a changed cost price is written back and triggers a total
                        // recalculation. Pressing OK with the same value changes nothing.
                        if (__newCostPrice != __costPrice)
                        {
                            tbCostprice_line.Value = __newCostPrice;
                            CalculateLine(cal_line_approach.total);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same flow as the list price handler, but the setting must be cost_price and the stored
        /// value compared is VareKøbsPris. The markup path still requires a non-zero cost price.
        /// The price path here recalculates even for 0, because its check is tal &gt;= 0 rather
        /// than tal != 0.
        /// </summary>
        private void tbCostprice_line_Leave(object sender, EventArgs e)
        {
            using (Landaro.DAL.db_conn db = new Landaro.DAL.db_conn())
            {
                Decimal tal = 0.00m;
                Decimal vare_cost_price = 0.00m;

                ShowError(false, "", "");

                Decimal.TryParse(tbCostprice_line.Value.ToString(), out tal);
                if (tal >= 0.00m)
                {
                    int __rowindex = -1;
                    try
                    {
                        DataRow __row = ((DataRowView)_bsLines.Current).Row;
                        // Resolves the row index the same way as the list price handler. Any
                        // exception leaves -1 and sends control to the no-row branch.
                        __rowindex = _dsLines.Tables["FAKLIN_TMP"].Rows.IndexOf(__row);
                    }
                    catch { }
                    if (__rowindex >= 0)
                    {
                        bool __noCalcDone = false;

                        Decimal __antal = 0.00m, __newAvance = 0.00m;
                        Decimal __current_avance = 0.00m;

                        Decimal.TryParse(tbAvance_line.Value.ToString(), out __current_avance);

                        if (Landaro.Utilities.LicenseUtils.ModAvance)
                        {
                            Decimal.TryParse(tbAntal_line.Value.ToString(), out __antal);
                            // Same markup lookup as for list price: item number, the active
                            // header's customer and currency, and the entered quantity.
                            Landaro.Functions.ItemCustAvance.GetFromAvance(tbVareNrEdit.Text, gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString(), __antal, gridBilag.ActiveRow.Cells["Valuta"].Value.ToString(), ref __newAvance, db.cn, db.da);
                            if (__newAvance != 0.00m)
                            {
                                if (__newAvance >= __current_avance)
                                {
                                    // Keeps the lookup only when markup is derived from the cost
                                    // price and the cost price is non-zero. Otherwise __newAvance
                                    // is reset to 0.
                                    if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price" && tal != 0.00m)
                                        __noCalcDone = true;
                                    else
                                    {
                                        __newAvance = 0.00m;
                                        __noCalcDone = false;
                                    }

                                }
                                else
                                    __noCalcDone = false;

                            }

                            if (Landaro.Utilities.GlobalVar.MasterInfo.MasterStatus)
                                MessageBox.Show("Efter avance = Procent:" + __newAvance.ToString());
                        }

                        if (__noCalcDone)
                        {
                            tbAvance_line.Value = __newAvance;
                            CalculateLine(cal_line_approach.avance);
                        }
                        else if (!__noCalcDone)
                        {
                            // When the entered cost price equals the row's stored VareKøbsPris, no
                            // recalculation happens.
                            Decimal.TryParse(_dsLines.Tables["FAKLIN_TMP"].Rows[__rowindex]["VareKøbsPris"].ToString(), out vare_cost_price);
                            if (tal != vare_cost_price)
                            {
                                if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price" && tal >= 0.00m)
                                    CalculateLine(cal_line_approach.total);
                            }
                        }
                    }
                    else
                    {
                        if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price" && tal >= 0.00m)
                            CalculateLine(cal_line_approach.total);
                    }

                    // Writes the parsed value back, so unparsable text is shown as 0.
                    tbCostprice_line.Value = tal;
                }
                else
                {
                    // A negative cost price shows the error and keeps the user in the box.
                    ShowError(true, "Kostpris kan ikke være < 0", "");
                    tbCostprice_line.Focus();
                }
            }
        }

        #region CARET MOVER

        /// <summary>
        /// Mouse down on the line type combo does nothing.
        /// </summary>
        private void cbLinjeType_MouseDown(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// Each MouseDown handler below selects the whole text of its own box, so typing after a
        /// click replaces the value.
        /// </summary>
        private void tbVareNrEdit_MouseDown(object sender, MouseEventArgs e)
        {
            tbVareNrEdit.SelectAll();
        }
        private void tbBetegnelse_line_MouseDown(object sender, MouseEventArgs e)
        {
            tbBetegnelse_line.SelectAll();
        }
        private void tbAntal_line_MouseDown(object sender, MouseEventArgs e)
        {
            tbAntal_line.SelectAll();
        }
        private void tbLeverNu_line_MouseDown(object sender, MouseEventArgs e)
        {
            tbLeverNu_line.SelectAll();
        }
        private void tbCostprice_line_MouseDown(object sender, MouseEventArgs e)
        {
            tbCostprice_line.SelectAll();
        }
        private void tblistprice_line_MouseDown(object sender, MouseEventArgs e)
        {
            tblistprice_line.SelectAll();
        }
        private void tbAvance_line_MouseDown(object sender, MouseEventArgs e)
        {
            tbAvance_line.SelectAll();
        }
        private void tbPris_line_MouseDown(object sender, MouseEventArgs e)
        {
            tbPris_line.SelectAll();
        }
        private void tbRabatPct_line_MouseDown(object sender, MouseEventArgs e)
        {
            tbRabatPct_line.SelectAll();
        }
        #endregion

        /// <summary>
        /// Tab 0, the document list, focuses gridBilag and passes two pipe-separated lists of tool
        /// keys to the toolbar helper. Tab 1, the lines, focuses gridLines and leaves the toolbar
        /// as it is.
        /// </summary>
        private void mcTab_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {

            if (mcTab.ActiveTab.Index == 0)
            {
                gridBilag.Focus();
                MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
            }
            else if (mcTab.ActiveTab.Index == 1)
            {
                gridLines.Focus();

                // With no lines nothing is activated. Otherwise the last line becomes active and
                // its LeveringsDato cell gets the caret.
                if (gridLines.Rows.Count > 0)
                {
                    gridLines.Rows[gridLines.Rows.Count - 1].Activate();
                    // DisplayLayout.ActiveRow is the row activated on the line above.
                    gridLines.ActiveCell = gridLines.DisplayLayout.ActiveRow.Cells["LeveringsDato"];
                }
            }
        }

        /// <summary>
        /// The customer can be changed only when the form was not opened for a fixed customer, that
        /// is when _debitor_no is empty. Otherwise an information box is shown. On OK, header
        /// totals are recomputed and the data reloaded before the new customer number is reported.
        /// </summary>
        private void btn_change_debitor_Click(object sender, EventArgs e)
        {
            if (_debitor_no == string.Empty)
            {
                int bilagsnr = 0;
                // The document number and id fall back to 0 when they do not parse.
                int.TryParse(tbBilagsnr.Text, out bilagsnr);

                int bilagsid = 0;
                // The id is read from the header table at the binding source position, which is
                // taken to be the header being edited.
                int.TryParse(_dsBilag.Tables["FAKHVD_TMP"].Rows[_bs_heads.Position]["Id"].ToString(), out bilagsid);

                Landaro.Functions.ChangeDebitor frm = new Landaro.Functions.ChangeDebitor(cbFakKundeNr.Text, tbFakNavn.Text, bilagsnr, bilagsid, tbAlfa1.Text, "Faktura", tbValutaInvoice.Text, gridLines.Rows.Count, "SaleOrderNew");
                frm.Text = "Skift Debitor";

                DialogResult ret = frm.ShowDialog();
                if (ret == System.Windows.Forms.DialogResult.OK)
                {
                    // Header data is recomputed and the list reloaded at the same row only when
                    // there is an active row and exactly one row is selected. Otherwise
                    // GetData(-1) reloads without a specific row.
                    if (gridBilag.ActiveRow != null && gridBilag.Selected.Rows.Count == 1)
                    {
                        Decimal total = 0.00M;
                        Decimal enhedsvolume = 0.00M;
                        string goods = "";
                        string fritekst1 = "";
                        string fritekst2 = "";
                        string fritekst3 = "";
                        string fakdato = "";
                        string momskode_fra_debitor = "";

                        Decimal __bundrabat_pct = 0.00m;
                        Decimal.TryParse(this.tbBundRabatPct.Text, out __bundrabat_pct);

                        // The out values are not used here. The call matters for its effect on
                        // _dsBilag, with the first flag false, unlike the true passed from the
                        // discount handler.
                        Landaro.Functions.sales_tools.Upd_head_data(false, false, out total, out enhedsvolume, _bs_heads, ref _dsBilag, _dsLines, __bundrabat_pct
                                                  , out goods, out fritekst1, out fritekst2, out fritekst3
                                                  , out fakdato, out momskode_fra_debitor, (SqlDataAdapter)null);

                        GetData(gridBilag.ActiveRow.ListIndex);
                    }
                    else
                        GetData(-1);

                    MessageBox.Show("Debitor er blevet ændret til: " + frm.new_debitor);
                }
                // The dialog is disposed after either result, once frm.new_debitor has been read.
                frm.Dispose();
            }
            else
                Landaro.Utilities.MessageBoxLandaroUtil.Show("Information!", "Faktura/Ordre kan ikke ændre debitor, når der kaldes fra debitorkartotek", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        }

        /// <summary>
        /// Reloads the list with GetData(-1), then walks every data row of the first band and asks
        /// about each document locked by the current user. On Yes, that row is activated and
        /// UdLaesBilag(false) is called for it. An open form titled with this form's text and that
        /// document number is then closed with its Tag set to CloseFormNow.
        /// </summary>
        private void FindCloseLockedAnnex()
        {
            if (gridBilag.Rows.Count > 0)
            {
                GetData(-1);
                UltraGridBand __band = gridBilag.DisplayLayout.Bands[0];
                foreach (UltraGridRow row in __band.GetRowEnumerator(GridRowType.DataRow))
                {
                    // Locked is read as text, so a value that does not parse as a bool counts as
                    // unlocked.
                    bool __locked = false; bool.TryParse(row.Cells["Locked"].Value.ToString(), out __locked);

                    if (__locked)
                    {
                        if (row.Cells["LockedBy"].Value.ToString() == Landaro.Utilities.GlobalVar._CurrentUser)
                        {
                            DialogResult result;

                            result = DialogResult.No;
                            result = MessageBox.Show("Bilaget " + row.Cells["BilagsNr"].Value + " - " + row.Cells["FakKundeNavn"].Value + " er låst til dig som bruger!\nandre brugere vil ikke kunne tilgå bilaget, hvis du efterlader det låst\n\nSkal det låses op?", "www.vendor.example",
                                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (result == DialogResult.Yes)
                            {
                                gridBilag.ActiveRow = null;
                                gridBilag.Selected.Rows.Clear();

                                Form __frm = Landaro.Utilities.form_tools.DoFormExist(_thisFormText + " - Bilagnr. " + row.Cells["BilagsNr"].Value);
                                // ActiveRow was cleared just above, so this is an empty string.
                                // The comparison further down is then true for any non-empty
                                // document number.
                                string __curbilagsnr = gridBilag.ActiveRow == null ? "" : gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString().Trim();

                                // The prompted row must be active, because UdLaesBilag works on
                                // the active row.
                                gridBilag.Rows[row.Index].Activate();
                                UdLaesBilag(false);

                                if (row.Cells["BilagsNr"].Value.ToString().Trim() != __curbilagsnr)
                                {
                                    if (__frm != null)
                                    {
                                        // If that form runs this closing handler on a tab other
                                        // than the first, the CloseFormNow tag makes it skip its
                                        // own unlock prompt.
                                        __frm.Tag = "CloseFormNow";
                                        __frm.Close();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// On the first tab every document locked by the current user is offered for unlocking. On
        /// other tabs only the active document is offered, unless the form was tagged CloseFormNow.
        /// Closing is not cancelled by any answer.
        /// </summary>
        private void SalesOrderNew_FormClosing(object sender, FormClosingEventArgs e)
        {
            Form frm = (Form)sender;
            // A missing Tag is set to an empty string so the check below can read it; a plain
            // close still gets the single-document prompt.
            if (frm.Tag == null)
                frm.Tag = "";


            if (mcTab.SelectedTab.Index == 0)
                FindCloseLockedAnnex();
            else
            {
                // The sender's Tag is never null here, since it was set above when missing.
                if (mcTab.SelectedTab.Index != 0 && frm.Tag.ToString() != "CloseFormNow")
                {
                    // Both a null active row and one with index -1 skip the prompt.
                    if (gridBilag.ActiveRow != null && gridBilag.ActiveRow.Index != -1)
                    {
                        // A Locked value that does not parse counts as unlocked, so no prompt is
                        // shown.
                        bool __locked = false; bool.TryParse(gridBilag.ActiveRow.Cells["Locked"].Value.ToString(), out __locked);

                        if (__locked)
                        {
                            if (gridBilag.ActiveRow.Cells["LockedBy"].Value.ToString() == Landaro.Utilities.GlobalVar._CurrentUser)
                            {
                                DialogResult result;

                                result = DialogResult.No;
                                result = MessageBox.Show("Bilaget " + gridBilag.ActiveRow.Cells["BilagsNr"].Value + " - " + gridBilag.ActiveRow.Cells["FakKundeNavn"].Value + " er låst til dig som bruger!\nandre brugere vil ikke kunne tilgå bilaget, hvis du efterlader det låst\n\nSkal det låses op?", "www.vendor.example",
                                                         MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (result == DialogResult.Yes)
                                {
                                    // The active row is still the document shown, so
                                    // UdLaesBilag(false) acts on it.
                                    UdLaesBilag(false);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks the header discount when leaving its box. Example: 150 shows the error, resets
        /// the box to 0 and keeps focus there. A value of 12.5 recomputes the header data with
        /// 12.5. Unparsable text becomes 0 and so counts as valid.
        /// </summary>
        private void tbBundRabatPct_Leave(object sender, EventArgs e)
        {
            Decimal __rabat = 0.00m;
            Decimal.TryParse(this.tbBundRabatPct.Text.ToString(), out __rabat);

            if (__rabat > 100.00m || __rabat < 0.00m)
            {
                Utilities.MessageBoxLandaro.Show("Rabat fejl!", "Angivet rabat skal vare >= 0,00 eller <= 100,00", MessageBoxButtons.OK, MessageBoxIcon.Error);
                tbBundRabatPct.Value = 0.00m;
                tbBundRabatPct.Focus();
            }
            else if (__rabat <= 100.00m && __rabat >= 0.00m)
            {
                Decimal total = 0.00M;
                Decimal enhedsvolume = 0.00M;
                string goods = "";
                string fritekst1 = "";
                string fritekst2 = "";
                string fritekst3 = "";
                string fakdato = "";
                string momskode_fra_debitor = "";

                Decimal __bundrabat_pct = 0.00m;
                // The text is parsed again here, giving the same value as __rabat above.
                Decimal.TryParse(this.tbBundRabatPct.Text, out __bundrabat_pct);

                // Output values are not used. The call recomputes header data in _dsBilag from the
                // lines and the new discount.
                Landaro.Functions.sales_tools.Upd_head_data(true, false, out total, out enhedsvolume, _bs_heads, ref _dsBilag, _dsLines, __bundrabat_pct
                                          , out goods, out fritekst1, out fritekst2, out fritekst3
                                          , out fakdato, out momskode_fra_debitor, (SqlDataAdapter)null);
            }
        }

        /// <summary>
        /// Each Enter handler below moves the active cell of the current gridLines row to the
        /// column its box edits, so the grid and the edit box point to the same field. This happens
        /// only when a row and a cell are already active.
        /// </summary>
        private void cbLinjeType_Enter(object sender, EventArgs e)
        {
            if (gridLines.ActiveRow != null && gridLines.ActiveCell != null)
                gridLines.ActiveRow.Cells["LinieType"].Activate();
        }
        private void tbPris_line_Enter(object sender, EventArgs e)
        {
            if (gridLines.ActiveRow != null && gridLines.ActiveCell != null)
                gridLines.ActiveRow.Cells["Pris"].Activate();

            // Selects the box's text on entry so typing replaces the value.
            Utilities.controls.select_all(sender);
        }
        private void tbRabatPct_line_Enter(object sender, EventArgs e)
        {
            if (gridLines.ActiveRow != null && gridLines.ActiveCell != null)
                gridLines.ActiveRow.Cells["RabatPct"].Activate();

            Utilities.controls.select_all(sender);
        }
        private void tbAvance_line_Enter(object sender, EventArgs e)
        {
            if (gridLines.ActiveRow != null && gridLines.ActiveCell != null)
                gridLines.ActiveRow.Cells["Avance"].Activate();

            Utilities.controls.select_all(sender);
        }
        /// <summary>
        /// The total and cost price boxes only select their text and do not move the grid cell.
        /// </summary>
        private void tbIalt_line_Enter(object sender, EventArgs e)
        {
            Utilities.controls.select_all(sender);
        }
        private void tblistprice_line_Enter(object sender, EventArgs e)
        {
            if (gridLines.ActiveRow != null && gridLines.ActiveCell != null)
                gridLines.ActiveRow.Cells["list_price"].Activate();

            Utilities.controls.select_all(sender);
        }
        private void tbCostprice_line_Enter(object sender, EventArgs e)
        {
            Utilities.controls.select_all(sender);
        }

        #region Grid Display Settings

        /// <summary>
        /// Hands the column chooser event to the shared helper, together with the grid settings,
        /// the header grid, the form name and the default settings.
        /// </summary>
        private void BeforeColumnChooserDisplayed(object sender, Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventArgs e)
        {
            Landaro.Functions.GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, gridBilag, this.Name, e, df_grid_display);
        }

        #endregion

        #region Columns in detail

        /// <summary>
        /// With true, the item number box always becomes a tab stop, and each other field's tab
        /// stop comes from its sales setting. When line_price_with_VAT is set, only the VAT price
        /// box takes the price setting and the plain price box keeps its tab stop. With false, tab
        /// stops are cleared and the boxes disabled.
        /// </summary>
        private void TrueFalseColumns(bool _trueOrFalse)
        {
            if (_trueOrFalse)
            {
                tbVareNrEdit.TabStop = true;
                tbLevDato_line.TabStop = Landaro.Parameters.sales_settings.linedate_field_tab;
                cbLinjeType.TabStop = Landaro.Parameters.sales_settings.linetype_field_tab;
                tbBetegnelse_line.TabStop = Landaro.Parameters.sales_settings.description_field_tab;
                tbAntal_line.TabStop = Landaro.Parameters.sales_settings.quantity_field_tab;
                tbLeverNu_line.TabStop = Landaro.Parameters.sales_settings.delivery_now_field_tab;
                cbLokation.TabStop = Landaro.Parameters.sales_settings.location_field_tab;
                cbDim.TabStop = Landaro.Parameters.sales_settings.dimensions_field_tab;
                tbCostprice_line.TabStop = Landaro.Parameters.sales_settings.cost_price_tab;
                tblistprice_line.TabStop = Landaro.Parameters.sales_settings.list_price_tab;
                tbAvance_line.TabStop = Landaro.Parameters.sales_settings.avance_tab;
                if (line_price_with_VAT)
                    tbPris_line_VAT.TabStop = Landaro.Parameters.sales_settings.price_field_tab;
                else
                    tbPris_line.TabStop = Landaro.Parameters.sales_settings.price_field_tab;
                tbRabatPct_line.TabStop = Landaro.Parameters.sales_settings.discount_field_tab;

                // Line type, description and delivery date are not enabled or disabled here, only
                // their tab stops change. The plain price box is toggled whatever
                // line_price_with_VAT holds.
                tbVareNrEdit.Enabled = true;
                tbAntal_line.Enabled = true;
                tbLeverNu_line.Enabled = true;
                cbLokation.Enabled = true;
                cbDim.Enabled = true;
                tbCostprice_line.Enabled = true;
                tblistprice_line.Enabled = true;
                tbAvance_line.Enabled = true;
                tbPris_line.Enabled = true;
                if (line_price_with_VAT) tbPris_line_VAT.Enabled = true;
                tbRabatPct_line.Enabled = true;
            }
            else if(!_trueOrFalse)
            {
                // The description box's tab stop is set only in the true branch, so this branch
                // leaves it as it was.
                tbLevDato_line.TabStop = false;
                cbLinjeType.TabStop = false;
                tbVareNrEdit.TabStop = false;
                tbAntal_line.TabStop = false;
                tbLeverNu_line.TabStop = false;
                cbLokation.TabStop = false;
                cbDim.TabStop = false;
                tbCostprice_line.TabStop = false;
                tblistprice_line.TabStop = false;
                tbAvance_line.TabStop = false;
                if (line_price_with_VAT)
                    tbPris_line_VAT.TabStop = false;
                else
                    tbPris_line.TabStop = false;
                tbRabatPct_line.TabStop = false;

                tbVareNrEdit.Enabled = false;
                tbAntal_line.Enabled = false;
                tbLeverNu_line.Enabled = false;
                cbLokation.Enabled = false;
                cbDim.Enabled = false;
                tbCostprice_line.Enabled = false;
                tblistprice_line.Enabled = false;
                tbAvance_line.Enabled = false;
                tbPris_line.Enabled = false;
                if (line_price_with_VAT) tbPris_line_VAT.Enabled = false;
                tbRabatPct_line.Enabled = false;
            }
        }
        #endregion

        /// <summary>
        /// When the postal code is non-empty, the city is looked up and overwrites whatever city
        /// was typed. An empty code leaves the city unchanged.
        /// </summary>
        private void tbFakPostNr_Leave(object sender, EventArgs e)
        {
            if (tbFakPostNr.Text != string.Empty)
            {
                tbFakBy.Text = Landaro.Functions.GlobalFunctionsFunc.get_zity_by_zip_code(tbFakPostNr.Text);
            }
        }
        /// <summary>
        /// Same lookup for the delivery address.
        /// </summary>
        private void tbLevPostNr_Leave(object sender, EventArgs e)
        {
            if (tbLevPostNr.Text != string.Empty)
            {
                tbLevBy.Text = Landaro.Functions.GlobalFunctionsFunc.get_zity_by_zip_code(tbLevPostNr.Text);
            }
        }

        /// <summary>
        /// Turns on row selectors and hides every column of the payment combo's first band, then
        /// shows only Tekst with caption Betaling, width 180 and left alignment. Clicking a cell
        /// selects a single row.
        /// </summary>
        private void cbBetaling_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int i = 0;

            this.cbBetaling.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.cbBetaling.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.cbBetaling.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;

            UltraGridBand band = e.Layout.Bands[0];
            for (int x = 0; x <= band.Columns.Count - 1; x++)
            {
                band.Columns[x].Hidden = true;
            }
            // i is 1 here, so Tekst takes visible position 1 among the columns.
            i++; band.Columns["Tekst"].Header.Caption = "Betaling"; band.Columns["Tekst"].Width = 180; band.Columns["Tekst"].Header.VisiblePosition = i; band.Columns["Tekst"].Hidden = false; band.Columns["Tekst"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }
    }
}
