/*
 * Event handlers for a chart-of-accounts form. They cover picking an account range, renumbering an
 * account across stored data, tab switching that turns a toolbar tool on or off, field validation,
 * month-period selection that reloads data, and layout and editing for a budget grid. Renumbering
 * and the period pickers finish by calling GetData with the list index of the active account row,
 * so the display follows the changed data. The budget grid handlers share bs_budget and ds_budget.
 * A row update stamps m_date and m_by and then saves through DoInsertUpdateCancel, a cancel
 * reverts through the same call, and an empty grid gets a new row on click, double-click or
 * cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using Landaro.Utilities;          
using ToolLib;

using Landaro.DAL;
using Landaro.Parameters;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Landaro.Functions;
using Infragistics.Win.Printing;
using Z.BulkOperations;
using Infragistics.Win.UltraWinPrintPreviewDialog;
using System.ComponentModel;

using Infragistics.Win.UltraWinTabControl;

namespace NorraRix
{
    public partial class ChartOfAccounts : Form
    {
        /// <summary>
        /// Checks the chosen "from" account against the current account in tKontoNr. If "from" is
        /// larger (for example from 2000 with current 1000), the choice is cleared and focus goes
        /// back to tbCFrom. Otherwise the range ends at the current account.
        /// </summary>
        private void tbCFrom_AfterCloseUp(object sender, EventArgs e)
        {
            // Convert.ToInt32 throws on empty, non-numeric or out-of-range text in either box, so
            // any such input lands in the catch and shows the generic account-choice message.
            try
            {
                int iTo = Convert.ToInt32(tKontoNr.Text);
                int iFra = Convert.ToInt32(tbCFrom.Text);
                if (iFra > iTo)
                {
                    MessageBox.Show("Fra konto " + iFra.ToString() + " er større end " + iTo.ToString());
                    tbCFrom.Text = "";
                    this.ActiveControl = tbCFrom;
                }
                else
                    tbCTo.Text = tKontoNr.Text;
            }
            catch
            { MessageBox.Show("Fejl i konto valg "); }

        }

        /// <summary>
        /// Renumbers the account in tKontoNr to the number in eNytKontoNr as a chain of guarded
        /// steps. It stops if there are open cash journals or if the new number already exists. If
        /// the account has no postings, only the account row is renamed. Otherwise the postings are
        /// moved first and then the account. Journal lines are updated only after both steps
        /// succeed.
        /// </summary>
        private void bNytKontoNr_Click(object sender, EventArgs e)
        {
            if (!DBKasseKladdeFunc.HarÅbneKladder())
            {
                if (!DBFinansKontiFunc.FinansKontoFindes(eNytKontoNr.Text))
                {
                    if (!DBFinansKontiFunc.HarFinansKontoPoster(tKontoNr.Text))
                    {
                        if (DBFinansKontiFunc.RetKontoNr(tKontoNr.Text, eNytKontoNr.Text))
                        MessageBox.Show("Kontonummerændringen er gennemført");
                    }
                    else
                    {
                        // Postings move before the account itself, so the account rename below
                        // runs only when the postings already carry the new number.
                        if (DBFinansKontiFunc.RetKontoNrPoster(tKontoNr.Text, eNytKontoNr.Text))
                        {
                            if (DBFinansKontiFunc.RetKontoNr(tKontoNr.Text, eNytKontoNr.Text))
                            {
                                // The journal's debit and contra-account columns are rewritten
                                // only when the journal has lines, and only after the account
                                // rename has succeeded.
                                if (DBKasseKladdeFunc.HarKladdePoster())
                                {
                                    DBKasseKladdeFunc.RetDebetFinansKontoNr(tKontoNr.Text, eNytKontoNr.Text);
                                    DBKasseKladdeFunc.RetModkontoFinansKontoNr(tKontoNr.Text, eNytKontoNr.Text);
                                }
                                MessageBox.Show("Kontonummerændringen er gennemført");
                            }
                            else
                            {
                                // The account rename failed after the postings were moved, so the
                                // same call runs with the arguments swapped to point the postings
                                // back at the old number.
                                DBFinansKontiFunc.RetKontoNrPoster(eNytKontoNr.Text,tKontoNr.Text);
                                MessageBox.Show("Kontonummerændringen kunne ikke gennemføres");
                            }
                        }
                        else
                        {
                            MessageBox.Show("Kontonummerændringen kunne ikke gennemføres");
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Det angivne 'Nye' Kontonummer findes i forvejen, Kontonummerændring afbrydes");

                }
            }
            else
            {
                MessageBox.Show("Der er åbne kassekladder i systemet, Kontonummerændring afbrydes");
            }
            // Whatever the outcome, the rename controls are hidden again and the new-number box is
            // cleared, so the next rename starts empty.
            lNytKontoNr.Visible = false;
            eNytKontoNr.Visible = false;
            bNytKontoNr.Visible = false;
            eNytKontoNr.Text = "";
            //- Så skal grid'en ligeledes fyldes med den nye data
            System.Int32 lrow = gridKonti.ActiveRow.ListIndex;
            // Reloads the account data at the active row's list index so the grid shows the number
            // as it now stands.
            GetData(lrow);
        }

        private void tKontoNr_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only checks that non-empty input parses as an int. The text is left as typed, so input
        /// such as "12a" shows the message again on every further keystroke until it is corrected.
        /// Numbers too large for int also land in the catch.
        /// </summary>
        private void eNytKontoNr_TextChanged(object sender, EventArgs e)
        {
            if (eNytKontoNr.Text != "")
            {
                int icount = 0;
                try
                {
                    icount = Convert.ToInt32(eNytKontoNr.Text);
                }
                catch
                { MessageBox.Show("Kontonr må kun indeholde tal !!! "); }

            }
        }

        /// <summary>
        /// Tab index 1 prepares the edit controls. Tab index 2 enables the "transakt" tool only
        /// when gridPoster has rows. Every other tab disables the tool.
        /// </summary>
        private void mcTab_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            try
            {
                if (mcTab.SelectedTab != null)
                {

                    if (mcTab.SelectedTab.Index == 1)
                        SetEditControls();
                    else if (mcTab.SelectedTab.Index == 2)
                    {


                        if (gridPoster.Rows.Count > 0)
                        {
                            ultraToolbarsManager1.Tools["transakt"].SharedProps.Enabled = true;
                        }
                        else
                        {
                            ultraToolbarsManager1.Tools["transakt"].SharedProps.Enabled = false;
                        }
                    }
                    else
                    {
                        ultraToolbarsManager1.Tools["transakt"].SharedProps.Enabled = false;
                    }

                }
            }
            catch (Exception ex)
            {
                // Context for the error log is collected in its own try, so a failure while
                // reading the current account row still lets the original exception be logged with
                // whatever context was gathered.
                string Ex_add = "";
                try
                {
                    // Finds the current FinansKonti row through the binding source to read its
                    // account_no for the log text.
                    DataRow dr = ((DataRowView)_bsFinans.Current).Row;
                    int rowIndex = _dsFinans.Tables["FinansKonti"].Rows.IndexOf(dr);
                    string account_no = _dsFinans.Tables["FinansKonti"].Rows[rowIndex]["account_no"].ToString();

                    Ex_add = Environment.NewLine + "mcTab.SelectedTab: " + mcTab.SelectedTab + Environment.NewLine
                        + "gridPoster.Rows.Count: " + gridPoster.Rows.Count + Environment.NewLine
                        + "account_no: " + account_no + Environment.NewLine;
                }
                catch
                { }

                // The timestamp has '/' and spaces turned into underscores and colons removed
                // before it is passed to the logger with the handler label and context.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ChartOfAccounts.cs mcTab_SelectedTabChanged (#transakt)", ex, Ex_add);

            }
        }

        private void mcTab_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Passes the account grid, its display settings and its default display settings to the
        /// shared column chooser, keyed by the form name.
        /// </summary>
        private void BeforeColumnChooserDisplayed_konti(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_konti, gridKonti, this.Name, e, df_grid_display_konti);
        }

        /// <summary>
        /// Same as the account grid handler, but with the postings grid and its own display
        /// settings.
        /// </summary>
        private void BeforeColumnChooserDisplayed_poster(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_poster, gridPoster, this.Name, e, df_grid_display_poster);
        }



        /// <summary>
        /// Validates the account number fields. A field is skipped when read-only, and eNytKontoNr
        /// is also skipped when hidden, meaning the rename controls are not shown. Otherwise, if
        /// earlier checks passed, the number must pass the format check and must not already exist.
        /// A failure sets IsValid to false with a caption and message.
        /// </summary>
        private void val_account_Validating(object sender, Infragistics.Win.Misc.ValidatingEventArgs e)
        {
            bool isValid;
            switch (e.Control.Name)
            {
                case "tKontoNr":
                    // isValid is only assigned in the else branch; the compiler accepts this
                    // because the read-only branch leaves the switch through break before isValid
                    // is read.
                    if (tKontoNr.ReadOnly)
                        break;
                    else
                        isValid = e.IsValid;
                    if (isValid)
                    {
                        string Errtxt = "";
                        // Errtxt is filled by the format check and shown as the notification text
                        // when the check fails.
                        if (!Validatecontent.Validate_account_no(tKontoNr.Text, ref Errtxt))
                        {
                            e.IsValid = false;
                            e.ValidationSettings.NotificationSettings.Caption = "Kontonummer!";
                            e.ValidationSettings.NotificationSettings.Text = Errtxt;
                        }
                        else
                        {
                            // An existing number is rejected because this field creates a new
                            // account. The same rule applies to the rename field below.
                            if (Validatecontent.Validate_account_no_exist(tKontoNr.Text))
                            {
                                e.IsValid = false;
                                e.ValidationSettings.NotificationSettings.Caption = "Kontonummer!";
                                e.ValidationSettings.NotificationSettings.Text = "Kontonummer " + tKontoNr.Text +
                                    " findes i forvejen, kan ikke oprettes igen!";
                            }
                        }
                    }
                    break;
                case "eNytKontoNr":
                    if (eNytKontoNr.ReadOnly || !eNytKontoNr.Visible)
                        break;
                    else
                        isValid = e.IsValid;
                    if (isValid)
                    {
                        string Errtxt = "";
                        if (!Validatecontent.Validate_account_no(eNytKontoNr.Text, ref Errtxt))
                        {
                            e.IsValid = false;
                            e.ValidationSettings.NotificationSettings.Caption = "Kontonummer!";
                            e.ValidationSettings.NotificationSettings.Text = Errtxt;
                        }
                        else
                        {
                            if (Validatecontent.Validate_account_no_exist(eNytKontoNr.Text))
                            {
                                e.IsValid = false;
                                e.ValidationSettings.NotificationSettings.Caption = "Kontonummer!";
                                e.ValidationSettings.NotificationSettings.Text = "Kontonummer " + eNytKontoNr.Text +
                                    " findes i forvejen, kan ikke oprettes igen!";
                            }
                        }
                    }
                    break;

                // The group field gets no checks here, so its incoming IsValid is left as it is.
                case "eGruppe":
                    break;

                default:
                    break;
            }
            bool val2 = e.IsValid;

        }

        /// <summary>
        /// Re-reads both month combos into period_from_month and period_to_month. TryParse leaves
        /// DateTime.MinValue in a field whose value does not parse, so nothing happens until a "to"
        /// month is set. A "to" month earlier than "from" is moved up to the "from" index instead
        /// of reloading here.
        /// </summary>
        private void cb_month_from_ValueChanged(object sender, EventArgs e)
        {
            object month_from_value = cb_month_from.Value;
            DateTime.TryParse(Convert.ToString(month_from_value), out period_from_month);

            object month_to_value = cb_month_to.Value;
            DateTime.TryParse(Convert.ToString(month_to_value), out period_to_month);

            // A MinValue "to" month means no valid "to" selection yet, so no comparison or reload
            // is done.
            if (period_to_month != DateTime.MinValue)
            {
                if (period_to_month < period_from_month)
                {
                    // For example, from March with to January sets the "to" combo to March's
                    // index.
                    cb_month_to.SelectedIndex = cb_month_from.SelectedIndex;
                }
                else
                {
                    // Data reloads for the active account only when there is an active row.
                    if (gridKonti.ActiveRow != null)
                    {
                        int lrow = gridKonti.ActiveRow.ListIndex;
                        GetData(lrow);
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the "from" handler for the "to" combo. When "to" is earlier than "from", the
        /// user is told, and the "from" combo is pulled back to the "to" index instead. For
        /// example, from March with to January sets "from" to January.
        /// </summary>
        private void cb_month_to_ValueChanged(object sender, EventArgs e)
        {
            object month_from_value = cb_month_from.Value;
            DateTime.TryParse(Convert.ToString(month_from_value), out period_from_month);

            object month_to_value = cb_month_to.Value;
            DateTime.TryParse(Convert.ToString(month_to_value), out period_to_month);

            // Acts only once the "from" month has parsed to a real date.
            if (period_from_month != DateTime.MinValue)
            {
                if (period_to_month < period_from_month)
                {
                    MessageBoxLandaro.Show("Periode", "Periode: \"Fra\" måned skal være fra før eller den samme som \"Til og med\" måned");
                    cb_month_from.SelectedIndex = cb_month_to.SelectedIndex;
                }
                else
                {
                    if (gridKonti.ActiveRow != null)
                    {
                        int lrow = gridKonti.ActiveRow.ListIndex;
                        GetData(lrow);
                    }
                }
            }
        }

        /// <summary>
        /// Changing the budget year only recomputes the budget date; the grids are not reloaded
        /// here.
        /// </summary>
        private void cb_budget_account_years_ValueChanged(object sender, EventArgs e)
        {
            get_budget_date();
        }

        /// <summary>
        /// Lays out the tax-code dropdown. Every column is hidden first. Then id, vat_short_code
        /// and vat_rate are shown at visible positions 1, 2 and 3, and the rate is right-aligned
        /// with two decimals. A click selects one whole row.
        /// </summary>
        private void cb_tax_code_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int layout = 0;
            cb_tax_code.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_tax_code.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha =
                       Infragistics.Win.Alpha.Opaque;

            // Only the first band is configured; the dropdown shows a flat list.
            UltraGridBand _ugb = e.Layout.Bands[0];

            // set visable layout
            for (int i = 0; i <= _ugb.Columns.Count - 1; i++)
            {
                _ugb.Columns[i].Hidden = true;
                GridFilter.@default = _ugb.Columns[i];
            }

            layout++;
            _ugb.Columns["id"].Header.Caption = "id";
            _ugb.Columns["id"].Width = 50;
            _ugb.Columns["id"].Header.VisiblePosition = layout;
            _ugb.Columns["id"].Hidden = false;
            _ugb.Columns["id"].CellAppearance.TextHAlign = HAlign.Left;

            layout++;
            _ugb.Columns["vat_short_code"].Header.Caption = "Momskode";
            _ugb.Columns["vat_short_code"].Width = 150;
            _ugb.Columns["vat_short_code"].Header.VisiblePosition = layout;
            _ugb.Columns["vat_short_code"].Hidden = false;
            _ugb.Columns["vat_short_code"].CellAppearance.TextHAlign = HAlign.Left;

            layout++;
            _ugb.Columns["vat_rate"].Header.Caption = "Sats";
            _ugb.Columns["vat_rate"].Width = 150;
            _ugb.Columns["vat_rate"].Header.VisiblePosition = layout;
            _ugb.Columns["vat_rate"].Hidden = false;
            _ugb.Columns["vat_rate"].CellAppearance.TextHAlign = HAlign.Right;
            // Formats the rate as a two-decimal amount column through the shared helper.
            GridValues.amount_2_decimal_column(_ugb.Columns["vat_rate"],true);

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Builds the budget grid layout. It rebuilds the period value lists, hides and unsorts
        /// every column, and then shows period_value as a fixed-width dropdown and budget_amount as
        /// an editable amount at positions 1 and 2. Shared override settings are applied last.
        /// </summary>
        private void grid_budget_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

            UltraGridLayout layout = e.Layout;
            // Clearing the value lists first means the Exists checks below always find nothing, so
            // both lists are rebuilt each time the layout initializes. The month list is therefore
            // taken fresh from the financial year.
            layout.ValueLists.Clear();

            if (!layout.ValueLists.Exists("vl_period_type"))
            {
                ValueList vl = layout.ValueLists.Add("vl_period_type");
                vl.ValueListItems.Add(0, "Måned");
            }

            if (!layout.ValueLists.Exists("vl_period_value"))
            {
                string first_month, last_month;
                // Each returned combobox_values item becomes one list entry, with ValueMember as
                // the stored value and DisplayMember as the shown text. The first and last month
                // outputs are not used here.
                List<combobox_values> comboBoxList = get_financial_year_months(false, true, out first_month, out last_month);
                ValueList vl_period_value = layout.ValueLists.Add("vl_period_value");
                foreach (combobox_values cm in comboBoxList)
                {
                    vl_period_value.ValueListItems.Add(cm.ValueMember, cm.DisplayMember);
                }
            }

            layout.Override.SelectTypeRow = SelectType.Single;

            UltraGridBand ugb = layout.Bands[0];
            ugb.Layout.CaptionVisible = DefaultableBoolean.False;
            ugb.Layout.Override.RowSelectors = DefaultableBoolean.True;
            ugb.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;
            ugb.Layout.TabNavigation = TabNavigation.NextCell;  // Disable Tab insert new row in this layout

            // lrow counts visible positions, so each shown column increments it before taking its
            // position.
            int lrow = 0;

            // set visable layout
            for (int i = 0; i <= ugb.Columns.Count - 1; i++)
            {
                ugb.Columns[i].Hidden = true;
                GridFilter.@default = ugb.Columns[i];
                // Sorting is disabled on every column, including those shown below, so the budget
                // rows keep their data order.
                ugb.Columns[i].SortIndicator = SortIndicator.Disabled;
            }

            lrow = 0;

            // ----------------------------------------------------------------------------------------------------------
            //  period_value
            // ----------------------------------------------------------------------------------------------------------
            lrow++;
            ugb.Columns["period_value"].Header.Caption = "Period value";
            ugb.Columns["period_value"].Width = 120;
            ugb.Columns["period_value"].Header.VisiblePosition = lrow;
            ugb.Columns["period_value"].Hidden = false;
            ugb.Columns["period_value"].CellAppearance.TextHAlign = HAlign.Left;
            ugb.Columns["period_value"].ValueList = layout.ValueLists["vl_period_value"];
            // An empty period value is stored as an empty string rather than DBNull and shown as a
            // single space.
            ugb.Columns["period_value"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            ugb.Columns["period_value"].NullText = " ";
            ugb.Columns["period_value"].SortIndicator = SortIndicator.Disabled;
            // DropDownList restricts the cell to entries from vl_period_value; free text cannot be
            // typed.
            ugb.Columns["period_value"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ugb.Columns["period_value"].TabStop = true;
            ugb.Columns["period_value"].MinWidth = 120; ugb.Columns["period_value"].MaxWidth = 120;
            ugb.Columns["period_value"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

            // ----------------------------------------------------------------------------------------------------------
            //  budget_amount
            // ----------------------------------------------------------------------------------------------------------
            lrow++;
            ugb.Columns["budget_amount"].Header.Caption = "Budget beløb";
            ugb.Columns["budget_amount"].Width = 100;
            ugb.Columns["budget_amount"].Header.VisiblePosition = lrow;
            ugb.Columns["budget_amount"].Hidden = false;
            ugb.Columns["budget_amount"].SortIndicator = SortIndicator.Disabled;
            // Whether the amount column is a tab stop follows the workorder price_field_tab
            // setting rather than being fixed here.
            ugb.Columns["budget_amount"].TabStop = Landaro.Parameters.workorder_settings.price_field_tab;
            GridValues.amount_decimal_column(ugb.Columns["budget_amount"], false);
            ugb.Columns["budget_amount"].MinWidth = 90; ugb.Columns["budget_amount"].MaxWidth = 100;
            ugb.Columns["budget_amount"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

            // The shared override settings are applied after the columns are configured, with the
            // last column extended to fill the width and clicks entering edit mode with text
            // selected.
            ultragrid.set_grid_override_settings(grid_budget, true, true, false, false, AutoFitStyle.ExtendLastColumn, CellClickAction.EditAndSelectText);

        }

        /// <summary>
        /// Double-clicking adds a new budget row through the same routine used when the grid is
        /// empty.
        /// </summary>
        private void grid_budget_DoubleClick(object sender, EventArgs e)
        {
            InsertNewRowIntoGrid();
        }

        /// <summary>
        /// Every column case is empty, so a cell edit has no effect of its own; saving happens when
        /// the row update completes.
        /// </summary>
        private void grid_budget_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (grid_budget.ActiveRow != null)
            {
                if (grid_budget.ActiveRow.Index != -1)
                {
                    string colName = e.Cell.Column.Key.ToLower();
                    switch (colName)
                    {
                        case "period_type":
                            break;
                        case "period_value":
                            break;
                        case "budget_amount":
                            break;

                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Saves the budget row that was just committed. It finds the current binding-source row in
        /// finance_budget, stamps m_date with the current time and m_by with the current user while
        /// the dataset holds added or modified rows, and then saves through the shared
        /// insert/update/cancel routine.
        /// </summary>
        private void grid_budget_AfterRowUpdate(object sender, RowEventArgs e)
        {
            // bs_budget.Current is cast to DataRowView, so the binding source must be positioned
            // on a finance_budget row when the grid commits.
            DataRow dr = ((DataRowView)bs_budget.Current).Row;
            int rowIndex = ds_budget.Tables["finance_budget"].Rows.IndexOf(dr);
            int current_position = bs_budget.Position;



            bool data_updated = ds_budget.HasChanges(DataRowState.Modified);
            bool data_added = ds_budget.HasChanges(DataRowState.Added);

            // HasChanges checks the whole dataset, not just this row, so any pending added or
            // modified row triggers the stamp on the current row.
            if (ds_budget.HasChanges(DataRowState.Added) || ds_budget.HasChanges(DataRowState.Modified))
            {
                ds_budget.Tables["finance_budget"].Rows[rowIndex]["m_date"] = DateTime.Now;
                ds_budget.Tables["finance_budget"].Rows[rowIndex]["m_by"] = GlobalVar._CurrentUserId;
            }

            // The added and modified branches write the same two audit columns with the same
            // values as the block above.
            if (data_added)
            {
                ds_budget.Tables["finance_budget"].Rows[rowIndex]["m_date"] = DateTime.Now;
                ds_budget.Tables["finance_budget"].Rows[rowIndex]["m_by"] = GlobalVar._CurrentUserId;
            }
            else if (data_updated && !data_added)
            {
                ds_budget.Tables["finance_budget"].Rows[rowIndex]["m_date"] = DateTime.Now;
                ds_budget.Tables["finance_budget"].Rows[rowIndex]["m_by"] = GlobalVar._CurrentUserId;
            }

            // "save" with the "Id" key column writes the pending finance_budget changes through
            // bs_budget.
            int lcase = DbFunctionsAll.DoInsertUpdateCancel("save", bs_budget, ds_budget, "finance_budget", 1, true, "Id");
        }

        /// <summary>
        /// Reverts the budget changes through the shared routine with "cancel" and refreshes the
        /// grid. A fresh row is added if the grid is now empty. Then the previously active row
        /// index, or the last row when none was active, is activated and selected again.
        /// </summary>
        private void grid_budget_AfterCellCancelUpdate(object sender, CellEventArgs e)
        {
            int lactive_row = -1;

            int lcase = DbFunctionsAll.DoInsertUpdateCancel("cancel", bs_budget, ds_budget, "finance_budget", 1, true, "Id");

            grid_budget.PerformAction(UltraGridAction.Refresh);

            // Keeps the grid from being left empty after a cancel, so there is always a row to
            // type into.
            if (grid_budget.Rows.Count == 0)
            {
                InsertNewRowIntoGrid();
            }

            if (grid_budget.ActiveRow != null)
            {
                lactive_row = grid_budget.ActiveRow.Index;
            }

            // Clearing the active row and selection first lets the activation below start from a
            // clean state.
            grid_budget.ActiveRow = null;
            grid_budget.Selected.Rows.Clear();

            // The remembered index may no longer exist after the cancel removed rows, so
            // activation is wrapped and a failure is logged rather than thrown.
            try
            {
                if (lactive_row != -1)
                {
                    grid_budget.Rows[lactive_row].Activate();
                    grid_budget.ActiveRow.Selected = true;
                }
                else if (grid_budget.Rows.Count > 0)
                {
                    grid_budget.Rows[grid_budget.Rows.Count - 1].Activate();
                    grid_budget.ActiveRow.Selected = true;
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs gridFakLin_AfterCellCancelUpdate (#ActivateRow)", ex, "");
            }

        }

        /// <summary>
        /// Runs the line validation on the active cell before it loses focus. The message is
        /// discarded and e.Cancel is never set, so focus moves on whatever the result.
        /// </summary>
        private void grid_budget_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            string msg = "";
            if ((grid_budget.ActiveRow != null) && (grid_budget.ActiveRow.Index != -1))
                Validate_line_cell(grid_budget.ActiveCell, ref msg);
        }

        /// <summary>
        /// Leaving the grid removes the temporary row.
        /// </summary>
        private void grid_budget_Leave(object sender, EventArgs e)
        {
            remove_tmp_row();
        }

        /// <summary>
        /// Clicking an empty grid inserts a first row so the user has somewhere to enter a budget
        /// line.
        /// </summary>
        private void grid_budget_MouseClick(object sender, MouseEventArgs e)
        {
            if (grid_budget.Rows.Count == 0)
                InsertNewRowIntoGrid();
        }

        private void grid_budget_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {

        }

    }
}
