/*
 * Drives the work order form's line grid, the line-profit settings tab and the push of a work
 * order to Reeft. set_line_cell_colors locks or unlocks each cell of a grid row and colours it
 * according to its FakturaLineTypes value, and GenProductValueList attaches a product dropdown to
 * a grid layout once. Entering the "WoSettings" tab copies the header's line-profit settings into
 * the *Check fields; leaving it compares the header against that copy and recalculates line profit
 * only when something relevant changed, then refreshes the copy. submit_changes commits a LINQ to
 * SQL DataContext and logs concurrency conflicts. send_to_reeft rebuilds the header from the
 * database before sending, while send_to_reeft_optimized sends the in-memory header with cached
 * lookup lists.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;    // Så man i stedet for System.Windows.Forms.MessageBox.Show kan bruge bare MessageBox.Show
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

using ToolLib;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.DAL;
using Landaro.ThirdParty;
using SplashScreen;

namespace Landaro.Opgaver
{
    public partial class work_order_2021 : Form
    {
        #region -- Fixes cell colors, grid headers, and work type edits according to type och invoice type --
        /// <summary>
        /// Called with the row from an InitializeRow event. NonInvoice rows keep only
        /// LeveringsDato, LinieType, VareNr and Betegnelse editable and grey out the rest. Every
        /// other line type makes all listed cells editable, except Lokation, which depends on
        /// whether the line is Employee or Product.
        /// </summary>
        private void set_line_cell_colors(InitializeRowEventArgs e, FakturaLineTypes invoice_line_type)
        {
            // _enabledBack is only ever assigned to ForeColor, so it is the dark text colour of
            // editable cells. _disabledColor and _selectedColor hold the same grey, used as back
            // and fore colour of locked cells.
            Color _disabledColor = Color.FromArgb(240, 240, 240);
            Color _selectedColor = Color.FromArgb(240, 240, 240);
            Color _non_invoice_color = Color.FromArgb(179, 229, 252);
            Color _enabledColor = Color.FromArgb(255, 255, 255);
            Color _enabledBack = Color.FromArgb(45, 45, 45);

            // Every cell is set in both branches because InitializeRow can run again on a row
            // whose type has changed. Cell settings persist on the cell object, so a cell not
            // reset here would keep its earlier state.
            if (invoice_line_type == FakturaLineTypes.NonInvoice)
            {
                e.Row.Cells["LeveringsDato"].Activation = Activation.AllowEdit;
                e.Row.Cells["LeveringsDato"].Appearance.BackColor = _enabledColor;
                e.Row.Cells["LeveringsDato"].Appearance.ForeColor = _enabledBack;

                e.Row.Cells["LinieType"].Activation = Activation.AllowEdit;
                e.Row.Cells["LinieType"].Appearance.BackColor = _enabledColor;
                e.Row.Cells["LinieType"].Appearance.ForeColor = _enabledBack;

                e.Row.Cells["art_id"].Activation = Activation.Disabled;
                e.Row.Cells["art_id"].Appearance.BackColor = _disabledColor;
                e.Row.Cells["art_id"].Appearance.ForeColor = _selectedColor;

                e.Row.Cells["VareNr"].Activation = Activation.AllowEdit;
                e.Row.Cells["VareNr"].Appearance.BackColor = _enabledColor;
                e.Row.Cells["VareNr"].Appearance.ForeColor = _enabledBack;
                // Tab skips VareNr on non-invoice lines; the else branch sets TabStop back to True
                // so a row switched to another type is tabbable again.
                e.Row.Cells["VareNr"].TabStop = DefaultableBoolean.False;

                e.Row.Cells["Betegnelse"].Activation = Activation.AllowEdit;
                e.Row.Cells["Betegnelse"].Appearance.BackColor = _enabledColor;
                e.Row.Cells["Betegnelse"].Appearance.ForeColor = _enabledBack;

                e.Row.Cells["note"].Activation = Activation.Disabled;
                e.Row.Cells["note"].Appearance.BackColor = _disabledColor;
                e.Row.Cells["note"].Appearance.ForeColor = _selectedColor;

                e.Row.Cells["Antal"].Activation = Activation.Disabled;
                e.Row.Cells["Antal"].Appearance.BackColor = _disabledColor;
                e.Row.Cells["Antal"].Appearance.ForeColor = _selectedColor;

                // Goes through the cell to its Row, so this sets the whole row's text colour to
                // light blue (179, 229, 252) to mark a non-invoice line. Cells given their own
                // ForeColor in this method keep that colour instead.
                e.Row.Cells["Antal"].Row.Appearance.ForeColor = _non_invoice_color;

                e.Row.Cells["Dim"].Activation = Activation.Disabled;
                e.Row.Cells["Dim"].Appearance.BackColor = _disabledColor;
                e.Row.Cells["Dim"].Appearance.ForeColor = _selectedColor;

                e.Row.Cells["Enhed"].Activation = Activation.Disabled;
                e.Row.Cells["Enhed"].Appearance.BackColor = _disabledColor;
                e.Row.Cells["Enhed"].Appearance.ForeColor = _selectedColor;

                e.Row.Cells["Lokation"].Activation = Activation.Disabled;
                e.Row.Cells["Lokation"].Appearance.BackColor = _disabledColor;
                e.Row.Cells["Lokation"].Appearance.ForeColor = _selectedColor;

                e.Row.Cells["VareKøbsPris"].Activation = Activation.Disabled;
                e.Row.Cells["VareKøbsPris"].Appearance.BackColor = _disabledColor;
                e.Row.Cells["VareKøbsPris"].Appearance.ForeColor = _selectedColor;

                e.Row.Cells["list_price"].Activation = Activation.Disabled;
                e.Row.Cells["list_price"].Appearance.BackColor = _disabledColor;
                e.Row.Cells["list_price"].Appearance.ForeColor = _selectedColor;

                e.Row.Cells["Avance"].Activation = Activation.Disabled;
                e.Row.Cells["Avance"].Appearance.BackColor = _disabledColor;
                e.Row.Cells["Avance"].Appearance.ForeColor = _selectedColor;

                e.Row.Cells["PrisRV"].Activation = Activation.Disabled;
                e.Row.Cells["PrisRV"].Appearance.BackColor = _disabledColor;
                e.Row.Cells["PrisRV"].Appearance.ForeColor = _selectedColor;

                e.Row.Cells["RabatPct"].Activation = Activation.Disabled;
                e.Row.Cells["RabatPct"].Appearance.BackColor = _disabledColor;
                e.Row.Cells["RabatPct"].Appearance.ForeColor = _selectedColor;

                e.Row.Cells["IaltRV"].Activation = Activation.Disabled;
                e.Row.Cells["IaltRV"].Appearance.BackColor = _disabledColor;
                e.Row.Cells["IaltRV"].Appearance.ForeColor = _selectedColor;
                // Disabled cells draw their text with ForeColorDisabled rather than ForeColor, so
                // IaltRV sets both to get the same grey.
                e.Row.Cells["IaltRV"].Appearance.ForeColorDisabled = _selectedColor;

                e.Row.Cells["NotatText"].Activation = Activation.Disabled;
                e.Row.Cells["NotatText"].Appearance.BackColor = _disabledColor;
                e.Row.Cells["NotatText"].Appearance.ForeColor = _selectedColor;

                e.Row.Cells["LinieNr"].Activation = Activation.Disabled;
                e.Row.Cells["LinieNr"].Appearance.BackColor = _disabledColor;
                e.Row.Cells["LinieNr"].Appearance.ForeColor = _selectedColor;
            }
            else
            {
                // Covers every type other than NonInvoice, including Employee, Product and any
                // further enum values.
                e.Row.Cells["LeveringsDato"].Activation = Activation.AllowEdit;
                e.Row.Cells["LeveringsDato"].Appearance.BackColor = _enabledColor;
                e.Row.Cells["LeveringsDato"].Appearance.ForeColor = _enabledBack;

                e.Row.Cells["LinieType"].Activation = Activation.AllowEdit;
                e.Row.Cells["LinieType"].Appearance.BackColor = _enabledColor;
                e.Row.Cells["LinieType"].Appearance.ForeColor = _enabledBack;

                e.Row.Cells["art_id"].Activation = Activation.AllowEdit;
                e.Row.Cells["art_id"].Appearance.BackColor = _enabledColor;
                e.Row.Cells["art_id"].Appearance.ForeColor = _enabledBack;

                e.Row.Cells["VareNr"].Activation = Activation.AllowEdit;
                e.Row.Cells["VareNr"].Appearance.BackColor = _enabledColor;
                e.Row.Cells["VareNr"].Appearance.ForeColor = _enabledBack;
                e.Row.Cells["VareNr"].TabStop = DefaultableBoolean.True;

                e.Row.Cells["Betegnelse"].Activation = Activation.AllowEdit;
                e.Row.Cells["Betegnelse"].Appearance.BackColor = _enabledColor;
                e.Row.Cells["Betegnelse"].Appearance.ForeColor = _enabledBack;

                e.Row.Cells["note"].Activation = Activation.AllowEdit;
                e.Row.Cells["note"].Appearance.BackColor = _enabledColor;
                e.Row.Cells["note"].Appearance.ForeColor = _enabledBack;

                e.Row.Cells["Antal"].Activation = Activation.AllowEdit;
                e.Row.Cells["Antal"].Appearance.BackColor = _enabledColor;
                e.Row.Cells["Antal"].Appearance.ForeColor = _enabledBack;

                e.Row.Cells["Dim"].Activation = Activation.AllowEdit;
                e.Row.Cells["Dim"].Appearance.BackColor = _enabledColor;
                e.Row.Cells["Dim"].Appearance.ForeColor = _enabledBack;

                e.Row.Cells["Enhed"].Activation = Activation.AllowEdit;
                e.Row.Cells["Enhed"].Appearance.BackColor = _enabledColor;
                e.Row.Cells["Enhed"].Appearance.ForeColor = _enabledBack;

                // Lokation is only touched for Employee and Product. Any other type leaves
                // Lokation with whatever activation and colours it had before.
                if (invoice_line_type == FakturaLineTypes.Employee)
                {
                    e.Row.Cells["Lokation"].Activation = Activation.AllowEdit;
                    e.Row.Cells["Lokation"].Appearance.BackColor = _enabledColor;
                    e.Row.Cells["Lokation"].Appearance.ForeColor = _enabledBack;
                }
                else if (invoice_line_type == FakturaLineTypes.Product)
                {
                    // On product lines Lokation is locked yet keeps the white back colour and dark
                    // text of editable cells.
                    e.Row.Cells["Lokation"].Activation = Activation.Disabled;
                    e.Row.Cells["Lokation"].Appearance.BackColor = _enabledColor;
                    e.Row.Cells["Lokation"].Appearance.ForeColor = _enabledBack;
                }

                e.Row.Cells["VareKøbsPris"].Activation = Activation.AllowEdit;
                e.Row.Cells["VareKøbsPris"].Appearance.BackColor = _enabledColor;
                e.Row.Cells["VareKøbsPris"].Appearance.ForeColor = _enabledBack;

                e.Row.Cells["list_price"].Activation = Activation.AllowEdit;
                e.Row.Cells["list_price"].Appearance.BackColor = _enabledColor;
                e.Row.Cells["list_price"].Appearance.ForeColor = _enabledBack;

                e.Row.Cells["Avance"].Activation = Activation.AllowEdit;
                e.Row.Cells["Avance"].Appearance.BackColor = _enabledColor;
                e.Row.Cells["Avance"].Appearance.ForeColor = _enabledBack;

                e.Row.Cells["PrisRV"].Activation = Activation.AllowEdit;
                e.Row.Cells["PrisRV"].Appearance.BackColor = _enabledColor;
                e.Row.Cells["PrisRV"].Appearance.ForeColor = _enabledBack;

                e.Row.Cells["RabatPct"].Activation = Activation.AllowEdit;
                e.Row.Cells["RabatPct"].Appearance.BackColor = _enabledColor;
                e.Row.Cells["RabatPct"].Appearance.ForeColor = _enabledBack;

                e.Row.Cells["IaltRV"].Activation = Activation.AllowEdit;
                e.Row.Cells["IaltRV"].Appearance.BackColor = _enabledColor;
                e.Row.Cells["IaltRV"].Appearance.ForeColor = _enabledBack;
                // Set alongside ForeColor so the total reads dark even when the grid draws IaltRV
                // as disabled.
                e.Row.Cells["IaltRV"].Appearance.ForeColorDisabled = _enabledBack;

                e.Row.Cells["NotatText"].Activation = Activation.AllowEdit;
                e.Row.Cells["NotatText"].Appearance.BackColor = _enabledColor;
                e.Row.Cells["NotatText"].Appearance.ForeColor = _enabledBack;

                e.Row.Cells["LinieNr"].Activation = Activation.AllowEdit;
                e.Row.Cells["LinieNr"].Appearance.BackColor = _enabledColor;
                e.Row.Cells["LinieNr"].Appearance.ForeColor = _enabledBack;
            }
        }
        #endregion

        #region -- Form is Prep for employee work line entry --
        /// <summary>
        /// Adds a "ValueListProducts" list to the layout only if none exists, so repeated calls for
        /// the same layout do not duplicate it. Each item stores VareNr as data value and shows
        /// Navn from GlobalVar._dtStaticVare. Returns true whether the list was added or already
        /// present, and false if any exception occurs.
        /// </summary>
        private Boolean GenProductValueList(UltraGridLayout layout)
        {
            try
            {
                // This instance is replaced by the one returned from ValueLists.Add; only the
                // returned list is attached to the layout.
                ValueList pProductList = new ValueList();

                if (!layout.ValueLists.Exists("ValueListProducts"))
                {
                    pProductList = layout.ValueLists.Add("ValueListProducts");
                    foreach (DataRow r_product in GlobalVar._dtStaticVare.Rows)
                        pProductList.ValueListItems.Add(r_product["VareNr"], Convert.ToString(r_product["Navn"]));

                    // Attributterne kan man også genfinde ved at holde ctrl nede under designeren, Og klikke på autosuggest charms ikonet (åbner dropdown med det samme)
                    pProductList.AutoSuggestHighlightAppearance.ForeColor = Color.Blue;
                    // The auto-suggest highlight colours apply only to the newly created list, not
                    // to one that already existed.
                    pProductList.AutoSuggestHighlightSelectedAppearance.BackColor = Color.Yellow;
                }
                return true;
            }
            catch (Exception)
            {
                // The exception is discarded; callers learn of the failure only from the false
                // return.
                return false;
            }
        }

        /// <summary>
        /// Fires after the tab switch. Index 0 refreshes the work order list. The "WoSettings" tab
        /// snapshots the header's line-profit settings into the *Check fields, which
        /// LoopLinesCalclineProfit later compares against to detect edits made on that tab.
        /// </summary>
        private void mcTab_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            /*
             * Refresh Calc profit value -> Workorder Opsætning tektfelterne.
             */
            if (mcTab.SelectedTab != null && mcTab.SelectedTab.Index == 0)
                refresh_wo_listview(true, true, "mcTab_SelectedTabChanged", false);
            else if (mcTab.SelectedTab != null && mcTab.SelectedTab.Key == "WoSettings")
            {
                // With no current header the previous snapshot stays in place.
                if (CurrentWo_TmpHeader != null)
                {
                    UseCalcLineProfitCheck = CurrentWo_TmpHeader.UseCalcLineProfit.Value;
                    CalcLineProfitPriceTypeCheck = CurrentWo_TmpHeader.CalcLineProfitPriceType;
                    CalcLineProfitProductCheck = CurrentWo_TmpHeader.CalcLineProfitProduct.Value;
                    CalcLineProfitServicesCheck = CurrentWo_TmpHeader.CalcLineProfitServices.Value;
                    CalcLineProfitCollectionCheck = CurrentWo_TmpHeader.CalcLineProfitCollection.Value;
                    CalcLineProfitBOMCheck = CurrentWo_TmpHeader.CalcLineProfitBOM.Value;
                    UseCalcLineProfitProductCheck = CurrentWo_TmpHeader.UseCalcLineProfitProduct.Value;
                    UseCalcLineProfitServicesCheck = CurrentWo_TmpHeader.UseCalcLineProfitServices.Value;
                    UseCalcLineProfitCollectionCheck = CurrentWo_TmpHeader.UseCalcLineProfitCollection.Value;
                    UseCalcLineProfitBOMCheck = CurrentWo_TmpHeader.UseCalcLineProfitBOM.Value;
                }
            }

            /*
             * Show/hide search - F5
             */
            if (mcTab.SelectedTab != null && mcTab.SelectedTab.Index == 0)
            {
                // Search and its F5 shortcut are live only on the first tab. On any other tab the
                // tool is disabled and the shortcut cleared, so F5 does nothing there.
                ultraToolbarsManager1.Tools["search"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["search"].SharedProps.Shortcut = Shortcut.F5;
            }
            else
            {
                ultraToolbarsManager1.Tools["search"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["search"].SharedProps.Shortcut = Shortcut.None;
            }

        }

        /// <summary>
        /// Fires before the selection moves, so SelectedTab is still the tab being left. The
        /// recalculation therefore runs when the user leaves "WoSettings", after the settings on it
        /// may have been edited.
        /// </summary>
        private void mcTab_SelectedTabChanging(object sender, SelectedTabChangingEventArgs e)
        {
            /*
             * Recalculate line profit for all wo lines when change of setting.
             * Hvis UseCalcLineProfit er sat, og:
             *   CalcLineProfitPriceType er ændret.
             *   CalcLineProfitProduct er ændret.
             *   CalcLineProfitServices er ændret.
             *   CalcLineProfitCollection er ændret.
             *   CalcLineProfitBOM er ændret.
             * Hvis UseCalcLineProfitProduct er ændret.
             * Hvis UseCalcLineProfitServices er ændret.
             * Hvis UseCalcLineProfitCollection er ændret.
             * Hvis UseCalcLineProfitBOM er ændret.
             */
            if (mcTab.SelectedTab != null && mcTab.SelectedTab.Key == "WoSettings")
                LoopLinesCalclineProfit(false);            

        }

        /// <summary>
        /// Recalculates and saves line profit for all lines of the current header, either
        /// unconditionally (AvoidValueCheck true) or when the settings differ from the snapshot.
        /// The five CalcLineProfit* settings count only while UseCalcLineProfit is on; the four
        /// UseCalcLineProfit* flags count regardless. Example: with UseCalcLineProfit off, changing
        /// CalcLineProfitProduct triggers nothing, but toggling UseCalcLineProfitBOM does. Returns
        /// true when no recalculation ran or there is no header, otherwise the result of
        /// WoFunctions.LoopLinesCalcProfit.
        /// </summary>
        private Boolean LoopLinesCalclineProfit(Boolean AvoidValueCheck)
        {
            // Runs before the header check, so it happens even when nothing is recalculated.
            Remove_tmp_line();

            Boolean success = true;
            if (CurrentWo_TmpHeader != null)
            {
                // The && groups the five calculation settings under UseCalcLineProfit; the four
                // Use* comparisons sit outside that group and are each enough on their own.
                if (AvoidValueCheck ||
                    (CurrentWo_TmpHeader.UseCalcLineProfit.Value &&
                     (CalcLineProfitPriceTypeCheck != CurrentWo_TmpHeader.CalcLineProfitPriceType ||
                      CalcLineProfitProductCheck != CurrentWo_TmpHeader.CalcLineProfitProduct.Value ||
                      CalcLineProfitServicesCheck != CurrentWo_TmpHeader.CalcLineProfitServices.Value ||
                      CalcLineProfitCollectionCheck != CurrentWo_TmpHeader.CalcLineProfitCollection.Value ||
                      CalcLineProfitBOMCheck != CurrentWo_TmpHeader.CalcLineProfitBOM.Value)) ||
                    UseCalcLineProfitProductCheck != CurrentWo_TmpHeader.UseCalcLineProfitProduct.Value ||
                    UseCalcLineProfitServicesCheck != CurrentWo_TmpHeader.UseCalcLineProfitServices.Value ||
                    UseCalcLineProfitCollectionCheck != CurrentWo_TmpHeader.UseCalcLineProfitCollection.Value ||
                    UseCalcLineProfitBOMCheck != CurrentWo_TmpHeader.UseCalcLineProfitBOM.Value)
                {
                    // A small wait form is shown for the whole recalculation and passed into
                    // LoopLinesCalcProfit together with the context and header.
                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);

                    // Function that recalculate and save profit percentage back to OPGLIN_TMP table!
                    success = Landaro.Functions.WoFunctions.LoopLinesCalcProfit(WorkOrdersContext, CurrentWo_TmpHeader, CurrentWo_TmpHeader.Id, _runWaitForm);

                    // Refreshing the snapshot after the recalculation makes the next tab change
                    // compare against the new values, so unchanged settings do not trigger a
                    // second pass.
                    UseCalcLineProfitCheck = CurrentWo_TmpHeader.UseCalcLineProfit.Value;
                    CalcLineProfitPriceTypeCheck = CurrentWo_TmpHeader.CalcLineProfitPriceType;
                    CalcLineProfitProductCheck = CurrentWo_TmpHeader.CalcLineProfitProduct.Value;
                    CalcLineProfitServicesCheck = CurrentWo_TmpHeader.CalcLineProfitServices.Value;
                    CalcLineProfitCollectionCheck = CurrentWo_TmpHeader.CalcLineProfitCollection.Value;
                    CalcLineProfitBOMCheck = CurrentWo_TmpHeader.CalcLineProfitBOM.Value;
                    UseCalcLineProfitProductCheck = CurrentWo_TmpHeader.UseCalcLineProfitProduct.Value;
                    UseCalcLineProfitServicesCheck = CurrentWo_TmpHeader.UseCalcLineProfitServices.Value;
                    UseCalcLineProfitCollectionCheck = CurrentWo_TmpHeader.UseCalcLineProfitCollection.Value;
                    UseCalcLineProfitBOMCheck = CurrentWo_TmpHeader.UseCalcLineProfitBOM.Value;

                    // CloseWaitForm(200) closes the form and Dispose then releases it; a new one
                    // is created on each pass.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
            }
            return success;
        }

        /// <summary>
        /// The manual button bypasses the change check and always recalculates when a header is
        /// loaded.
        /// </summary>
        private void BrnReCalcLineProfit_Click(object sender, EventArgs e)
        {
            LoopLinesCalclineProfit(true);
        }
        #endregion

        /// <summary>
        /// Commits all pending changes of a LINQ to SQL DataContext. The change-set counts are
        /// written to the debug output before submitting. Returns true on success and false on an
        /// optimistic concurrency conflict, after logging each conflicting object. Any other
        /// exception is not caught and reaches the caller.
        /// </summary>
        private bool submit_changes(DataContext DC)
        {
            try
            {
                // Counts are logged only when at least one insert, update or delete is pending.
                ChangeSet cs = DC.GetChangeSet();
                if ((cs.Updates.Count > 0 || cs.Inserts.Count > 0 || cs.Deletes.Count > 0))
                    Debug.WriteLine("Inserts: " + cs.Inserts.Count + "   Deletes: " + cs.Deletes.Count + "   Updates: " + cs.Updates.Count);
                DC.SubmitChanges();
                return true;
            }
            catch (ChangeConflictException ex)
            {
                // Read again after the failed submit, the change set shows the changes still
                // pending in the context.
                ChangeSet cs = DC.GetChangeSet();
                if ((cs.Updates.Count > 0 || cs.Inserts.Count > 0 || cs.Deletes.Count > 0))
                    Debug.WriteLine("Inserts: " + cs.Inserts.Count + "   Deletes: " + cs.Deletes.Count + "   Updates: " + cs.Updates.Count);
                Console.WriteLine("Optimistic concurrency error.");
                Console.WriteLine(ex.Message);
                // DC.ChangeConflicts holds one entry per object whose stored values no longer
                // matched during SubmitChanges.
                foreach (ObjectChangeConflict occ in DC.ChangeConflicts)
                    Debug.WriteLine("Conflict on " + occ.Object);
                return false;
            }
        }


        /// <summary>
        /// Decides validity from the cell's column key. When isValid ends up false, the cell is
        /// made active again and its value is rolled back to OriginalValue, so the grid shows the
        /// last accepted value.
        /// </summary>
        private Boolean Validate_InvoiceCell(UltraGridCell current_Cell)
        {
            Boolean isValid = true;
            String cell_key = current_Cell.Column.Key;

            if (cell_key == "VareNr")
            {
            }
            // Refresh redraws the cell so the restored value is visible at once.
            if (!isValid)
            {
                current_Cell.Activate();
                current_Cell.Value = current_Cell.OriginalValue;
                current_Cell.Refresh();
            }
            return isValid;
        }

        #region --  work page -- // Send to reeft/pCloud
        /// <summary>
        /// Sends the current work order to Reeft only when the mobile-sync checkbox is ticked;
        /// otherwise it just shows a notice. Pending form edits are saved first, and the header is
        /// then read back from OPGHVD_TMP so that the data sent matches the database. The given
        /// adapter and connection are used when both are non-null; otherwise a db_conn is opened
        /// for the read.
        /// </summary>
        private Boolean send_to_reeft(SqlDataAdapter da, SqlConnection cn, mobile_work_order_action _action, Boolean _only_lines, Boolean _show_message_box)
        {
            Boolean b_success = false;
            if (checkbox_sync_to_mobil.Checked)
            {
                Remove_tmp_line();
                // Moving focus to tcThisBilag before saving lets an editor that still has focus
                // hand its value over first.
                tcThisBilag.Focus();
                
                // Saved before the header is read through a SqlDataAdapter, so the row read back
                // includes the form's pending edits.
                WorkOrdersContext.SaveChanges();

                // Header totals are recalculated only when exactly one list row is selected and
                // one is active.
                if (grid_list.ActiveRow != null && grid_list.Selected.Rows.Count == 1)
                    Calc_and_upd_header_total("send_to_reeft");

                int _bilagstype = 0;
                int _bilagsnr = 0;
                try
                {
                    _bilagstype = cbBilagsType.SelectedIndex;
                    // Non-numeric text in tbBilagsNr, for example "abc", makes Convert.ToInt32
                    // throw, which lands in the catch below, so nothing is sent.
                    _bilagsnr = Convert.ToInt32(tbBilagsNr.Text);

                    if (da != null && cn != null)
                    {
                        DataTable dt = db_work_order_func.get_OPGHVD_TMP(0, _bilagsnr, da);
                        // Exactly one header row must match; zero or several rows skip the send
                        // without a message.
                        if (dt.Rows.Count == 1)
                        {
                            // An empty Reeft folder setting stops the send and shows a setup
                            // warning instead.
                            if (Landaro.Parameters.workorder_settings.wo_landaro_2_reeft_folder != "")
                            {
                                if (Landaro.ThirdParty.Reeft.landaro_2_reeft.wo_head(dt, _only_lines))
                                {
                                    // Lines with no mobil_id are stamped "sent_to_reeft" while
                                    // lines that already have one keep it. These edits and
                                    // is_sync_to_mobil are made after the SaveChanges above, so
                                    // they stay pending until the context is saved again.
                                    foreach (OPGLIN_TMP r_line in CurrentWo_TmpHeader.WoLineTmp)
                                        if (r_line.mobil_id == "" || r_line.mobil_id == null)
                                            r_line.mobil_id = "sent_to_reeft";  // Used to determine if pcloud folder should be created if not exits.
                                    
                                    CurrentWo_TmpHeader.is_sync_to_mobil = checkbox_sync_to_mobil.Checked;

                                    // Only for testing purpose!
                                    if (_show_message_box)
                                    {
                                        // Messages appear only for the create and update_header
                                        // actions, and only when _show_message_box is true.
                                        if (_action == mobile_work_order_action.create)
                                            MessageBoxLandaroUtil.Show("Information!", "Arbejdsordre " + _bilagsnr + " er sendt til Reeft!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        else if (_action == mobile_work_order_action.update_header)
                                            MessageBoxLandaroUtil.Show("Information!", "Arbejdsordre " + _bilagsnr + " er sendt/opdateret til Reeft!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                            }
                            else
                            {
                                MessageBoxLandaroUtil.Show("Advarsel!", "Landaro2Reeft mangler opsætting af mappe til reeft connector!\nHandling: gå til Landaro systemopsætning/arbejdsordre, og udfør\nden nødvendige opsætning!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    else
                    {
                        // The using block disposes the db_conn as soon as the header read and the
                        // send are done.
                        using (db_conn db = new db_conn(this.Name))
                        {
                            DataTable dt = db_work_order_func.get_OPGHVD_TMP(0, _bilagsnr, db.da);
                            if (dt.Rows.Count == 1)
                            {
                                if (Landaro.Parameters.workorder_settings.wo_landaro_2_reeft_folder != "")
                                {
                                    if (Landaro.ThirdParty.Reeft.landaro_2_reeft.wo_head(dt, _only_lines))
                                    {
                                        foreach (OPGLIN_TMP r_line in CurrentWo_TmpHeader.WoLineTmp)
                                            if (r_line.mobil_id == "" || r_line.mobil_id == null)
                                                r_line.mobil_id = "sent_to_reeft"; // Used to determine if pcloud folder should be created if not exits.

                                        CurrentWo_TmpHeader.is_sync_to_mobil = checkbox_sync_to_mobil.Checked;

                                        // Only for testing purpose!
                                        if (_show_message_box)
                                        {
                                            if (_action == mobile_work_order_action.create)
                                                MessageBoxLandaroUtil.Show("Information!", "Arbejdsordre " + _bilagsnr + " er sendt til Reeft!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            else if (_action == mobile_work_order_action.update_header)
                                                MessageBoxLandaroUtil.Show("Information!", "Arbejdsordre " + _bilagsnr + " er sendt/opdateret til Reeft!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                    }
                                }
                                else
                                {
                                    MessageBoxLandaroUtil.Show("Advarsel!", "Landaro2Reeft mangler opsætting af mappe til reeft connector!\nHandling: gå til Landaro systemopsætning/arbejdsordre, og udfør\nden nødvendige opsætning!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                }
                catch
                {
                    _bilagstype = cbBilagsType.SelectedIndex;
                    _bilagsnr = 0;
                }
            }
            else
            {
                MessageBoxLandaroUtil.Show("Information!", "Mobil app synkronisering mangler markering", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return b_success;
        }

        /// <summary>
        /// Same checkbox, save and total steps as send_to_reeft, but the work order is built from
        /// the in-memory CurrentWo_TmpHeader with the cached list_debtors, list_employees and
        /// list_department instead of a database read. No lines are stamped with mobil_id here.
        /// With no current header, nothing is sent and no message is shown.
        /// </summary>
        private Boolean send_to_reeft_optimized(mobile_work_order_action _action, Boolean _only_lines, Boolean _show_message_box)
        {
            Boolean b_success = false;
            if (checkbox_sync_to_mobil.Checked)
            {
                Remove_tmp_line();
                tcThisBilag.Focus();

                WorkOrdersContext.SaveChanges();

                if (grid_list.ActiveRow != null && grid_list.Selected.Rows.Count == 1)
                    Calc_and_upd_header_total("send_to_reeft_optimized");

                int _bilagstype = 0;
                int _bilagsnr = 0;
                try
                {
                    _bilagstype = cbBilagsType.SelectedIndex;
                    // The parsed number is used here only in the confirmation text, but a
                    // non-numeric value still throws and skips the send.
                    _bilagsnr = Convert.ToInt32(tbBilagsNr.Text);

                    if (CurrentWo_TmpHeader != null)
                    {
                        if (Landaro.Parameters.workorder_settings.wo_landaro_2_reeft_folder != "")
                        {
                            if (Landaro.ThirdParty.Reeft.landaro_2_reeft.wo_head_optimized(CurrentWo_TmpHeader, list_debtors, list_employees, list_department, _only_lines))
                            {
                                // Set only after wo_head_optimized reports success; like the other
                                // route, this happens after SaveChanges and stays pending.
                                CurrentWo_TmpHeader.is_sync_to_mobil = checkbox_sync_to_mobil.Checked;

                                // Only for testing purpose!
                                if (_show_message_box)
                                {
                                    if (_action == mobile_work_order_action.create)
                                        MessageBoxLandaroUtil.Show("Information!", "Arbejdsordre " + _bilagsnr + " er sendt til Reeft!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    else if (_action == mobile_work_order_action.update_header)
                                        MessageBoxLandaroUtil.Show("Information!", "Arbejdsordre " + _bilagsnr + " er sendt/opdateret til Reeft!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                        }
                        else
                        {
                            MessageBoxLandaroUtil.Show("Advarsel!", "Landaro2Reeft mangler opsætting af mappe til reeft connector!\nHandling: gå til Landaro systemopsætning/arbejdsordre, og udfør\nden nødvendige opsætning!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                catch
                {
                    _bilagstype = cbBilagsType.SelectedIndex;
                    _bilagsnr = 0;
                }
            }
            else
            {
                // Shown when the mobile-sync checkbox is not ticked; no saving or sending happens
                // in that case.
                MessageBoxLandaroUtil.Show("Information!", "Mobil app synkronisering mangler markering", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return b_success;
        }
        #endregion
    }
}
