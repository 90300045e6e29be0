/*
 * Handles key, layout and check events for the combo boxes and check boxes of
 * landaro_settings_form. Pressing F5 in an account or product field opens a search through
 * F5_search, and the field's text is replaced only when the search reports OK and returns a
 * non-empty value. The InitializeLayout handlers hide every column of a combo's drop-down grid,
 * then show, caption and order a fixed set of columns and choose how rows are selected.
 * BindUltraCombo binds a combo to the financial accounts of type "Konto" plus one blank entry and
 * wires the shared cb_InitializeLayout, cb_RowSelected and cb_Leave handlers to it. Account lists
 * are rebuilt from InMemoryLists.FinancialAccounts() on each call, while service products are kept
 * in the _dt_service_products field after their first load.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using Landaro.Utilities;
using Landaro.Functions;
using Infragistics.Win.UltraWinEditors;
using Landaro.Utilities.Loader;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Landaro.DAL;
using Landaro.Utilities.EF;

namespace Landaro.Shared_forms 
{
    public partial class landaro_settings_form : Form
{
       

        #region GRIG_BINDING
        /// <summary>
        /// Opens the account search for the excise tax field on F5; it acts only while this combo
        /// has focus and is editable, so F5 on a read-only field does nothing.
        /// </summary>
        private void cb_excise_tax_item_no_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5 && cb_excise_tax_item_no.Focused && !cb_excise_tax_item_no.ReadOnly)
            {
                // Starts as None so that only an OK set by the search through the ref parameter
                // can lead to a change of the text.
                DialogResult result = DialogResult.None;

                // The list is rebuilt on every F5 press, keeping only entries whose KontoType is
                // "Konto", sorted by account_no, so it reflects InMemoryLists at the moment of the
                // search.
                List<FinansKonti> fin_accounts_match = (from w in InMemoryLists.FinancialAccounts()
                                                        where w.KontoType == "Konto"
                                                        orderby w.account_no
                                                        select w).ToList();

                // The current text goes in as the starting search value; the string "KontoNr"
                // matches the name of a FinansKonti property.
                string account_selected = F5_search.search_of_accounts(fin_accounts_match, cb_excise_tax_item_no.Text, ref result, "KontoNr");
                // A cancelled search or an empty pick leaves whatever the user typed in the field.
                if (result == DialogResult.OK && account_selected != "")
                {
                    cb_excise_tax_item_no.Text = account_selected;
                }
            }
        }

        /// <summary>
        /// Same F5 account search as the excise tax field, for the detail print field, with the
        /// same focus and read-only checks.
        /// </summary>
        private void cb_detail_print_item_no_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5 && cb_detail_print_item_no.Focused && !cb_detail_print_item_no.ReadOnly)
            {
                DialogResult result = DialogResult.None;

                List<FinansKonti> fin_accounts_match = (from w in InMemoryLists.FinancialAccounts()
                                                        where w.KontoType == "Konto"
                                                        orderby w.account_no
                                                        select w).ToList();

                // The outcome comes back in two parts: the returned text and the DialogResult
                // written through ref result.
                string account_selected = F5_search.search_of_accounts(fin_accounts_match, cb_detail_print_item_no.Text, ref result, "KontoNr");
                if (result == DialogResult.OK && account_selected != "")
                {
                    cb_detail_print_item_no.Text = account_selected;
                }
            }
        }

        /// <summary>
        /// Same F5 account search again, for the detail diff field; a change to the filter or sort
        /// here has to be repeated in the two handlers above to keep all three lists alike.
        /// </summary>
        private void cb_detail_diff_item_no_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5 && cb_detail_diff_item_no.Focused && !cb_detail_diff_item_no.ReadOnly)
            {
                DialogResult result = DialogResult.None;

                List<FinansKonti> fin_accounts_match = (from w in InMemoryLists.FinancialAccounts()
                                                        where w.KontoType == "Konto"
                                                        orderby w.account_no
                                                        select w).ToList(); 

                string account_selected = F5_search.search_of_accounts(fin_accounts_match, cb_detail_diff_item_no.Text, ref result, "KontoNr");
                if (result == DialogResult.OK && account_selected != "")
                {
                    cb_detail_diff_item_no.Text = account_selected;
                }
            }
        }

        /// <summary>
        /// Sets up the service product drop-down: every column is hidden first, then only VareNr
        /// and Navn are shown, so any other column in the bound data stays hidden; the bound data
        /// must have columns with those two keys.
        /// </summary>
        private void cb_wo_service_product_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int ord = 0;
            UltraGridBand ugb = e.Layout.Bands[0];
            for (int i = 0; i <= ugb.Columns.Count - 1; i++)
            {
                ugb.Columns[i].Hidden = true;
                // Every column is passed to GridFilter.setFilterColumns, including those that stay
                // hidden.
                GridFilter.setFilterColumns(ugb.Columns[i]);
            }

            // ord goes from 0 to 1 here and from 1 to 2 on the next line, giving VareNr
            // VisiblePosition 1 and Navn 2; NoEdit keeps the cells read-only in the drop-down.
            ord += 1; ugb.Columns["VareNr"].Header.Caption = "VareNr"; ugb.Columns["VareNr"].Width = 100; ugb.Columns["VareNr"].Header.VisiblePosition = ord; ugb.Columns["VareNr"].Hidden = false; ugb.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left; ugb.Columns["VareNr"].CellActivation = Activation.NoEdit; ugb.Columns["VareNr"].SortIndicator = SortIndicator.Descending;
            ord += 1; ugb.Columns["Navn"].Header.Caption = "Navn"; ugb.Columns["Navn"].Width = 250; ugb.Columns["Navn"].Header.VisiblePosition = ord; ugb.Columns["Navn"].Hidden = false; ugb.Columns["Navn"].CellAppearance.TextHAlign = HAlign.Left; ugb.Columns["Navn"].CellActivation = Activation.NoEdit; ugb.Columns["Navn"].SortIndicator = SortIndicator.Descending;

            // Extended selection allows more than one row to be selected, and a click on any cell
            // selects its whole row.
            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Takes the combo from sender, so it can serve any UltraCombo it is attached to; a sender
        /// of another type makes the cast throw. Unlike the account handlers it checks read-only
        /// but not focus.
        /// </summary>
        private void cb_wo_service_product_KeyDown(object sender, KeyEventArgs e)
        {
            // The connection is created for every key that reaches this handler and disposed when
            // the using block ends, also on an exception; only the F5 branch uses its da.
            using (db_conn conn = new db_conn(this.Name))
            {
                UltraCombo cb = (UltraCombo)sender;
                 
                if (e.KeyCode == Keys.F5 && !cb.ReadOnly)
                {
                    // The wait form is shown while the products may be loaded, then closed and
                    // disposed before the search opens, so it is not left over the search.
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();

                    _runWaitForm.SetLoaderText("Indlæser.. [ Konti ]..", 100);
                    // Loads only while the table has no rows: the first F5 press queries through
                    // conn.da and later presses reuse _dt_service_products. If the query returns
                    // no rows, the next F5 press queries again.
                    if (_dt_service_products.Rows.Count == 0)
                    {
                        _dt_service_products = db_products_func.get_all_service_products(conn.da);
                    }

                    _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 100);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    DialogResult result = DialogResult.None;
                    string matchtxt;

                    // The search gets the combo text and the form name, and reports OK or not
                    // through ref result.
                    matchtxt = F5_search.search_of_products(cb.Text, ref result, this.Name);

                    if (result == DialogResult.OK && matchtxt != "")
                    {
                        cb.Text = matchtxt;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the product search, not the account search, and unlike the first three handlers has
        /// no focus check.
        /// </summary>
        private void cb_buy_book_item_no_finans_lines_KeyDown(object sender, KeyEventArgs e)
        {
            // Does nothing for any key but F5, or while the field is read-only.
            if (e.KeyCode != Keys.F5 || cb_buy_book_item_no_finans_lines.ReadOnly)
                return;

            // account_selected stays empty unless the search returns OK with non-empty text, so
            // the second if writes the field only in that case.
            string account_selected = "";
            DialogResult result = DialogResult.None;
            string matchtxt = Landaro.Functions.F5_search.search_of_products(cb_buy_book_item_no_finans_lines.Text, ref result, this.Name);
            if (result == DialogResult.OK && matchtxt != "")
            {
                account_selected = matchtxt;
            }

            if (account_selected != "")
            {
                cb_buy_book_item_no_finans_lines.Text = account_selected;
            }
        }

        /// <summary>
        /// Enables the four update-before-book check boxes only while this option is checked.
        /// Unchecking only disables them and leaves their Checked values as they were, so code
        /// reading them still sees the last state.
        /// </summary>
        private void cb_sales_opt_upd_line_prices_before_book_CheckedChanged(object sender, EventArgs e)
        {
            bool _check_state = cb_sales_opt_upd_line_prices_before_book.Checked;

            cb_sales_auto_upd_line_prices_before_book.Enabled = _check_state;
            cb_sales_upd_cost_prices_before_book.Enabled = _check_state;
            cb_sales_upd_list_prices_before_book.Enabled = _check_state;
            cb_sales_upd_sales_prices_before_book.Enabled = _check_state;

        }

        /// <summary>
        /// Sets up the reference type drop-down: row selectors on and formatted text display, then
        /// only ID (position 1, width 50) and Description (position 2, captioned "Type") shown;
        /// single selection allows one row at a time.
        /// </summary>
        private void cb_wo_emp_draft_refrence_type_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int ord = 0;

            // These settings go on the combo's own DisplayLayout, while the selection settings at
            // the end go through e.Layout.
            cb_wo_emp_draft_refrence_type.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_wo_emp_draft_refrence_type.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;
            cb_wo_emp_draft_refrence_type.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            UltraGridBand ugb = e.Layout.Bands[0];

            for (int i = 0; i <= ugb.Columns.Count - 1; i++)
            {
                ugb.Columns[i].Hidden = true;
                GridFilter.setFilterColumns(ugb.Columns[i]);
            }
            ord += 1; ugb.Columns["ID"].Header.Caption = "Id"; ugb.Columns["ID"].Width = 50; ugb.Columns["ID"].Header.VisiblePosition = ord; ugb.Columns["ID"].Hidden = false; ugb.Columns["ID"].CellAppearance.TextHAlign = HAlign.Left;
            ord += 1; ugb.Columns["Description"].Header.Caption = "Type"; ugb.Columns["Description"].Width = 150; ugb.Columns["Description"].Header.VisiblePosition = ord; ugb.Columns["Description"].Hidden = false; ugb.Columns["Description"].CellAppearance.TextHAlign = HAlign.Left;
 

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Sets up a VAT code drop-down with six visible columns in positions 1 to 6:
        /// vat_short_code, vat_code_txt, vat_account, vat_import_offset_account, vat_rate and
        /// vat_free_rate. Code and description are left aligned, account and rate columns right
        /// aligned.
        /// </summary>
        private void cb_finance_default_no_vat_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int ord = 0;

            cb_finance_default_no_vat.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_finance_default_no_vat.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;
            cb_finance_default_no_vat.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;
 
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            UltraGridBand ugb = e.Layout.Bands[0];

            for (int i = 0; i <= ugb.Columns.Count - 1; i++)
            {
                ugb.Columns[i].Hidden = true;
                GridFilter.setFilterColumns(ugb.Columns[i]);
            }
            // ord runs from 1 on this line to 6 on the vat_free_rate line, which fixes the column
            // order left to right.
            ord += 1; ugb.Columns["vat_short_code"].Header.Caption = "Kode"; ugb.Columns["vat_short_code"].Width = 80; ugb.Columns["vat_short_code"].Header.VisiblePosition = ord; ugb.Columns["vat_short_code"].Hidden = false; ugb.Columns["vat_short_code"].CellAppearance.TextHAlign = HAlign.Left;
            ord += 1; ugb.Columns["vat_code_txt"].Header.Caption = "Beskrivelse"; ugb.Columns["vat_code_txt"].Width = 150; ugb.Columns["vat_code_txt"].Header.VisiblePosition = ord; ugb.Columns["vat_code_txt"].Hidden = false; ugb.Columns["vat_code_txt"].CellAppearance.TextHAlign = HAlign.Left;
            ord += 1; ugb.Columns["vat_account"].Header.Caption = "Konto"; ugb.Columns["vat_account"].Width = 80; ugb.Columns["vat_account"].Header.VisiblePosition = ord; ugb.Columns["vat_account"].Hidden = false; ugb.Columns["vat_account"].CellAppearance.TextHAlign = HAlign.Right;
            ord += 1; ugb.Columns["vat_import_offset_account"].Header.Caption = "modkonto"; ugb.Columns["vat_import_offset_account"].Width = 80; ugb.Columns["vat_import_offset_account"].Header.VisiblePosition = ord; ugb.Columns["vat_import_offset_account"].Hidden = false; ugb.Columns["vat_import_offset_account"].CellAppearance.TextHAlign = HAlign.Right;
            ord += 1; ugb.Columns["vat_rate"].Header.Caption = "%Sats"; ugb.Columns["vat_rate"].Width = 80; ugb.Columns["vat_rate"].Header.VisiblePosition = ord; ugb.Columns["vat_rate"].Hidden = false; ugb.Columns["vat_rate"].CellAppearance.TextHAlign = HAlign.Right;
            ord += 1; ugb.Columns["vat_free_rate"].Header.Caption = "%Fri"; ugb.Columns["vat_free_rate"].Width = 80; ugb.Columns["vat_free_rate"].Header.VisiblePosition = ord; ugb.Columns["vat_free_rate"].Hidden = false; ugb.Columns["vat_free_rate"].CellAppearance.TextHAlign = HAlign.Right;

        }

        /// <summary>
        /// Same layout as the no-VAT combo, for the sales VAT combo; the three VAT layouts are
        /// written out separately, so a change to one has to be made in each to keep them alike.
        /// </summary>
        private void cb_finance_default_sales_vat_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int ord = 0;

            cb_finance_default_sales_vat.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_finance_default_sales_vat.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;
            cb_finance_default_sales_vat.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;
 
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            UltraGridBand ugb = e.Layout.Bands[0];
            for (int i = 0; i <= ugb.Columns.Count - 1; i++)
            {
                ugb.Columns[i].Hidden = true;
                GridFilter.setFilterColumns(ugb.Columns[i]);
            }
            ord += 1; ugb.Columns["vat_short_code"].Header.Caption = "Kode"; ugb.Columns["vat_short_code"].Width = 80; ugb.Columns["vat_short_code"].Header.VisiblePosition = ord; ugb.Columns["vat_short_code"].Hidden = false; ugb.Columns["vat_short_code"].CellAppearance.TextHAlign = HAlign.Left;
            ord += 1; ugb.Columns["vat_code_txt"].Header.Caption = "Beskrivelse"; ugb.Columns["vat_code_txt"].Width = 150; ugb.Columns["vat_code_txt"].Header.VisiblePosition = ord; ugb.Columns["vat_code_txt"].Hidden = false; ugb.Columns["vat_code_txt"].CellAppearance.TextHAlign = HAlign.Left;
            ord += 1; ugb.Columns["vat_account"].Header.Caption = "Konto"; ugb.Columns["vat_account"].Width = 80; ugb.Columns["vat_account"].Header.VisiblePosition = ord; ugb.Columns["vat_account"].Hidden = false; ugb.Columns["vat_account"].CellAppearance.TextHAlign = HAlign.Right;
            ord += 1; ugb.Columns["vat_import_offset_account"].Header.Caption = "modkonto"; ugb.Columns["vat_import_offset_account"].Width = 80; ugb.Columns["vat_import_offset_account"].Header.VisiblePosition = ord; ugb.Columns["vat_import_offset_account"].Hidden = false; ugb.Columns["vat_import_offset_account"].CellAppearance.TextHAlign = HAlign.Right;
            ord += 1; ugb.Columns["vat_rate"].Header.Caption = "%Sats"; ugb.Columns["vat_rate"].Width = 80; ugb.Columns["vat_rate"].Header.VisiblePosition = ord; ugb.Columns["vat_rate"].Hidden = false; ugb.Columns["vat_rate"].CellAppearance.TextHAlign = HAlign.Right;
            ord += 1; ugb.Columns["vat_free_rate"].Header.Caption = "%Fri"; ugb.Columns["vat_free_rate"].Width = 80; ugb.Columns["vat_free_rate"].Header.VisiblePosition = ord; ugb.Columns["vat_free_rate"].Hidden = false; ugb.Columns["vat_free_rate"].CellAppearance.TextHAlign = HAlign.Right;
        }

        /// <summary>
        /// Same layout again, for the purchases VAT combo.
        /// </summary>
        private void cb_finance_default_purchases_vat_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int ord = 0;

            cb_finance_default_purchases_vat.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_finance_default_purchases_vat.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;
            cb_finance_default_purchases_vat.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;
 
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            UltraGridBand ugb = e.Layout.Bands[0];
            for (int i = 0; i <= ugb.Columns.Count - 1; i++)
            {
                ugb.Columns[i].Hidden = true;
                GridFilter.setFilterColumns(ugb.Columns[i]);
            }
            ord += 1; ugb.Columns["vat_short_code"].Header.Caption = "Kode"; ugb.Columns["vat_short_code"].Width = 80; ugb.Columns["vat_short_code"].Header.VisiblePosition = ord; ugb.Columns["vat_short_code"].Hidden = false; ugb.Columns["vat_short_code"].CellAppearance.TextHAlign = HAlign.Left;
            ord += 1; ugb.Columns["vat_code_txt"].Header.Caption = "Beskrivelse"; ugb.Columns["vat_code_txt"].Width = 150; ugb.Columns["vat_code_txt"].Header.VisiblePosition = ord; ugb.Columns["vat_code_txt"].Hidden = false; ugb.Columns["vat_code_txt"].CellAppearance.TextHAlign = HAlign.Left;
            ord += 1; ugb.Columns["vat_account"].Header.Caption = "Konto"; ugb.Columns["vat_account"].Width = 80; ugb.Columns["vat_account"].Header.VisiblePosition = ord; ugb.Columns["vat_account"].Hidden = false; ugb.Columns["vat_account"].CellAppearance.TextHAlign = HAlign.Right;
            ord += 1; ugb.Columns["vat_import_offset_account"].Header.Caption = "modkonto"; ugb.Columns["vat_import_offset_account"].Width = 80; ugb.Columns["vat_import_offset_account"].Header.VisiblePosition = ord; ugb.Columns["vat_import_offset_account"].Hidden = false; ugb.Columns["vat_import_offset_account"].CellAppearance.TextHAlign = HAlign.Right;
            ord += 1; ugb.Columns["vat_rate"].Header.Caption = "%Sats"; ugb.Columns["vat_rate"].Width = 80; ugb.Columns["vat_rate"].Header.VisiblePosition = ord; ugb.Columns["vat_rate"].Hidden = false; ugb.Columns["vat_rate"].CellAppearance.TextHAlign = HAlign.Right;
            ord += 1; ugb.Columns["vat_free_rate"].Header.Caption = "%Fri"; ugb.Columns["vat_free_rate"].Width = 80; ugb.Columns["vat_free_rate"].Header.VisiblePosition = ord; ugb.Columns["vat_free_rate"].Hidden = false; ugb.Columns["vat_free_rate"].CellAppearance.TextHAlign = HAlign.Right;
        }
        #endregion

        #region  EVENTS

        /// <summary>
        /// Binds the given combo to the account list and wires its shared handlers; _display and
        /// _value must name FinansKonti properties, used as the shown text and the returned value.
        /// </summary>
        private void BindUltraCombo(UltraCombo _cb, string _display, string _value)
        {
            _cb.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            _cb.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;

            // Removing each handler before adding it keeps exactly one subscription of each, even
            // if BindUltraCombo runs again for the same combo; removing a handler that is not
            // attached does nothing.
            _cb.InitializeLayout -= new InitializeLayoutEventHandler(cb_InitializeLayout);
            _cb.InitializeLayout += new InitializeLayoutEventHandler(cb_InitializeLayout);
            _cb.RowSelected -= new RowSelectedEventHandler(cb_RowSelected);
            _cb.RowSelected += new RowSelectedEventHandler(cb_RowSelected);
            _cb.Leave -= new EventHandler(cb_Leave);
            _cb.Leave += new EventHandler(cb_Leave);

            // Same filter and sort as the F5 account searches, so the drop-down and the search
            // offer the same accounts.
            List<FinansKonti> fin_accounts_match = (from w in InMemoryLists.FinancialAccounts()
                                                    where w.KontoType == "Konto"
                                                    orderby w.account_no
                                                    select w).ToList();
            // A blank entry with empty KontoNr and Beskrivelse and account_no 0 gives the list an
            // empty choice. It is added after the orderby has run, so it stays last although its
            // account_no of 0 would otherwise sort first.
            FinansKonti dummy = new FinansKonti();
            dummy.Beskrivelse = "";
            dummy.KontoNr = "";
            dummy.account_no = 0;
            fin_accounts_match.Add(dummy);

            _cb.SetDataBinding(fin_accounts_match, null);
            _cb.DisplayMember = _display;
            _cb.ValueMember = _value;
        }

        /// <summary>
        /// Shared layout for combos bound by BindUltraCombo: KontoNr is shown as "Konto" at
        /// position 1 and Beskrivelse as "Kontonavn" at position 2, both read-only, and every other
        /// FinansKonti column, such as account_no and KontoType, stays hidden.
        /// </summary>
        private void cb_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int ord = 0;
            UltraGridBand ugb = e.Layout.Bands[0];
            for (int i = 0; i <= ugb.Columns.Count - 1; i++)
            {
                ugb.Columns[i].Hidden = true;
                GridFilter.setFilterColumns(ugb.Columns[i]);
            }

            ord += 1; ugb.Columns["KontoNr"].Header.Caption = "Konto"; ugb.Columns["KontoNr"].Width = 100; ugb.Columns["KontoNr"].Header.VisiblePosition = ord; ugb.Columns["KontoNr"].Hidden = false; ugb.Columns["KontoNr"].CellAppearance.TextHAlign = HAlign.Left; ugb.Columns["KontoNr"].CellActivation = Activation.NoEdit; ugb.Columns["KontoNr"].SortIndicator = SortIndicator.Descending;
            ord += 1; ugb.Columns["Beskrivelse"].Header.Caption = "Kontonavn"; ugb.Columns["Beskrivelse"].Width = 250; ugb.Columns["Beskrivelse"].Header.VisiblePosition = ord; ugb.Columns["Beskrivelse"].Hidden = false; ugb.Columns["Beskrivelse"].CellAppearance.TextHAlign = HAlign.Left; ugb.Columns["Beskrivelse"].CellActivation = Activation.NoEdit; ugb.Columns["Beskrivelse"].SortIndicator = SortIndicator.Descending;

 

            // Extended selection and whole-row clicks match the service product drop-down.
            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }
      

        #endregion
    }
}
