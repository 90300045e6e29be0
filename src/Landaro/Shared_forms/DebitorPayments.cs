/*
 * Lets the user pick customers of the active company that use the payment service, then pick their
 * open receivable items, and writes a fixed-width collection file from record-builder methods.
 * Load binds the customer grid from an in-memory customer list and a single database read of those
 * customers' receivables. Ticking a customer re-filters that cached receivable list into the item
 * grid, and ticking an item re-evaluates whether the create-file button is enabled. For each grid,
 * InitializeLayout captures a default layout before the saved layout is applied, and Shown
 * captures the resulting layout; both go to the column chooser. The create button writes the
 * records to a temporary file in the working directory, copies its text to output.dat in the
 * chosen folder and deletes the temporary file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolTip;

using Landaro.Utilities;
using Landaro.Utilities.SQL;
using Landaro.Utilities.EF;
using Landaro.Functions;
using Landaro.Parameters;


using Loader = Landaro.Utilities.Loader;
namespace Landaro.Shared_forms
{
    public partial class DebitorPayments : Form
    {
        /// <summary>
        /// Screen for picking customers and their open receivable items and writing a fixed-width
        /// collection file. Customer ticks live in the unbound "MakeThisCustomer" column and item
        /// ticks in "MakeThisCustomerItem". Every record builder reads the creditor number and
        /// company data from shared settings.
        /// </summary>
        public Loader.WaitFormSmall _runWaitForm;
        /// <summary>
        /// Bound to GridCustomers once, in GetCustomerList. Its DataSource is the CustomerList list
        /// object itself.
        /// </summary>
        private BindingSource bs_Customers = new BindingSource();
        /// <summary>
        /// Re-pointed at a freshly filtered list every time a customer tick changes, so the item
        /// grid always shows a new list object.
        /// </summary>
        private BindingSource bs_CustomerItems = new BindingSource();

        /// <summary>
        /// Customer numbers of the active company with the payment-service flag, in ascending
        /// order. It becomes the IN filter for the receivables query.
        /// </summary>
        List<string> CustomerNoList = new List<string>();
        /// <summary>
        /// Every receivable of the flagged customers, read once at load. Customer ticks only filter
        /// this list in memory, so items posted after the form opened do not appear until it is
        /// reopened.
        /// </summary>
        List<Debpost> CustomersReceivables = new List<Debpost>();
        /// <summary>
        /// Stays empty when no customer is flagged or none has a receivable, and the customer grid
        /// is then bound to an empty list.
        /// </summary>
        List<Debitor> CustomerList = new List<Debitor>();
        
        /// <summary>
        /// Layout of the customer grid as it stands after the saved layout is loaded. It is an
        /// empty array until the Shown event fills it.
        /// </summary>
        byte[] grid_display = new byte[0];
        /// <summary>
        /// Factory layout of the customer grid, captured in InitializeLayout before the saved
        /// layout is applied.
        /// </summary>
        byte[] df_grid_display = new byte[0];

        /// <summary>
        /// Item-grid counterpart of grid_display, also filled in Shown.
        /// </summary>
        byte[] grid_display_posts = new byte[0];
        /// <summary>
        /// Item-grid counterpart of df_grid_display, captured in the item grid's InitializeLayout.
        /// </summary>
        byte[] df_grid_display_posts = new byte[0];

        public DebitorPayments()
        {
            InitializeComponent();

            // Styling runs after InitializeComponent, so every designer control is already in
            // this.Controls when it is passed in.
            StyleLayout.InitializeControlsLayout(this.Controls);
        }

        #region Private
        /// <summary>
        /// Binding the customer grid here fires its InitializeLayout and InitializeRow handlers
        /// before the form is first shown.
        /// </summary>
        private void DebitorPayments_Load(System.Object sender, System.EventArgs e)
        {
            //Filling Grid 
            GetCustomerList();
        }

        /// <summary>
        /// Runs after Load, so the customer grid is already bound when the first row is activated
        /// here.
        /// </summary>
        private void DebitorPayments_Shown(System.Object sender, System.EventArgs e)
        {
            //--- Select first Company 
            GridCustomers.Selected.Rows.Clear();
            // The active row and the selection are cleared first, so that after this block at most
            // row 0 is selected. With an empty grid nothing is activated.
            GridCustomers.ActiveRow = null;
            if (GridCustomers.Rows.Count > 0)
            {
                GridCustomers.Rows[0].Activate();
                GridCustomers.Rows[0].Selected = true;
            }

            // The current layouts are captured only after the form is shown, once InitializeLayout
            // and the saved-layout load have both run.
            grid_display = ultragrid.get_displaylayout(GridCustomers);
            grid_display_posts = ultragrid.get_displaylayout(GridCustomerItems);
        }

        /// <summary>
        /// Hides every bound column, then shows six columns in a fixed order: the tick column,
        /// number, name, last movement, balance and overdue balance. Afterwards it captures the
        /// default layout and applies the saved one. It runs on each new binding of the grid, so
        /// every step has to tolerate columns that already exist.
        /// </summary>
        private void GridCustomers_InitializeLayout(System.Object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int colcount = 0;

            Infragistics.Win.UltraWinGrid.UltraGridBand hBand = GridCustomers.DisplayLayout.Bands[0];
            //Hide all columns
            for (int i = 0; i <= hBand.Columns.Count - 1; i++)
            {
                // Every column, including ones added later in this method, starts hidden and
                // excluded from the chooser. Only the five keys in the array are opened to the
                // chooser again.
                hBand.Columns[i].Hidden = true;
                // Each column is handed to GridFilter one at a time as it is hidden.
                GridFilter.@default = hBand.Columns[i];
                hBand.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

                // Any bound column not named here stays out of the column chooser.
                string[] alwaysColumnChooser = { "DebitorNr", "Navn", "SidsteBevaegelse", "DebSaldo", "ForfaldenDebSaldo" };
                // Method-group Equals is an ordinal, case-sensitive match on the column key.
                if (alwaysColumnChooser.Any(hBand.Columns[i].Key.Equals))
                {
                    hBand.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                }
            }
            colcount += 1;

            // The tick column is unbound, so it is added only on the first layout pass. Setting
            // DataType to bool lets the cast in DoubleClickRow work.
            if (!hBand.Columns.Exists("MakeThisCustomer"))
                hBand.Columns.Add("MakeThisCustomer");
            // DataType is set on every pass, including when the column already existed from an
            // earlier binding.
            hBand.Columns["MakeThisCustomer"].DataType = typeof(bool);
            hBand.Columns["MakeThisCustomer"].Width = 100;
            // colcount starts at 1 here, so the visible columns run 1..6 in the order set below.
            hBand.Columns["MakeThisCustomer"].Header.VisiblePosition = colcount;
            hBand.Columns["MakeThisCustomer"].Hidden = false;
            hBand.Columns["MakeThisCustomer"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            hBand.Columns["MakeThisCustomer"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            // ActivateOnly stops the user from typing in the tick cell. Ticks change only through
            // DoubleClickRow, reached by a double-click or by a mouse-up on the checkbox.
            hBand.Columns["MakeThisCustomer"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            hBand.Columns["MakeThisCustomer"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            // Sorting and row filtering are turned off for the tick column, so the filter row
            // never tests tick values.
            hBand.Columns["MakeThisCustomer"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            hBand.Columns["MakeThisCustomer"].AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            
            colcount += 1;
            // DebitorNr and Navn are not guarded by Exists, so the bound data must supply them or
            // these lookups throw.
            hBand.Columns["DebitorNr"].Width = 125;
            hBand.Columns["DebitorNr"].Header.VisiblePosition = colcount;
            hBand.Columns["DebitorNr"].Hidden = false;
            hBand.Columns["DebitorNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            colcount += 1;
            hBand.Columns["Navn"].Width = 350;
            hBand.Columns["Navn"].Header.VisiblePosition = colcount;
            hBand.Columns["Navn"].Hidden = false;
            hBand.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            
            colcount += 1;
            // When the bound data has no column with this key, an empty unbound column is added
            // and shown in its place. The same holds for DebSaldo and ForfaldenDebSaldo below.
            if (!hBand.Columns.Exists("SidsteBevaegelse"))
                hBand.Columns.Add("SidsteBevaegelse");
            hBand.Columns["SidsteBevaegelse"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            hBand.Columns["SidsteBevaegelse"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            // Activation.Disabled makes the three value columns read-only.
            hBand.Columns["SidsteBevaegelse"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            hBand.Columns["SidsteBevaegelse"].Width = 80;
            hBand.Columns["SidsteBevaegelse"].Header.VisiblePosition = colcount;
            hBand.Columns["SidsteBevaegelse"].Hidden = false;
            hBand.Columns["SidsteBevaegelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            hBand.Columns["SidsteBevaegelse"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            
            colcount += 1;
            if (!hBand.Columns.Exists("DebSaldo"))
                hBand.Columns.Add("DebSaldo");
            hBand.Columns["DebSaldo"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            hBand.Columns["DebSaldo"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            hBand.Columns["DebSaldo"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            hBand.Columns["DebSaldo"].Width = 100;
            hBand.Columns["DebSaldo"].Header.VisiblePosition = colcount;
            hBand.Columns["DebSaldo"].Hidden = false;
            // With the current culture's separators, 1234.5 is shown as 1,234.50 and 0 as 0.00.
            hBand.Columns["DebSaldo"].Format = "#,##0.00";
            hBand.Columns["DebSaldo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            hBand.Columns["DebSaldo"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            
            colcount += 1;
            if (!hBand.Columns.Exists("ForfaldenDebSaldo"))
                hBand.Columns.Add("ForfaldenDebSaldo");
            hBand.Columns["ForfaldenDebSaldo"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            hBand.Columns["ForfaldenDebSaldo"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            hBand.Columns["ForfaldenDebSaldo"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            hBand.Columns["ForfaldenDebSaldo"].Width = 100;
            hBand.Columns["ForfaldenDebSaldo"].Header.VisiblePosition = colcount;
            hBand.Columns["ForfaldenDebSaldo"].Hidden = false;
            hBand.Columns["ForfaldenDebSaldo"].Format = "#,##0.00";
            hBand.Columns["ForfaldenDebSaldo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            hBand.Columns["ForfaldenDebSaldo"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;

            // Captions are set after all six columns are guaranteed to exist.
            hBand.Columns["MakeThisCustomer"].Header.Caption = "Valgt";
            hBand.Columns["DebitorNr"].Header.Caption = "DebitorNr.";
            hBand.Columns["Navn"].Header.Caption = "DebitorNavn";
            hBand.Columns["SidsteBevaegelse"].Header.Caption = "S.Bevægelse";
            hBand.Columns["DebSaldo"].Header.Caption = "Saldo";
            hBand.Columns["ForfaldenDebSaldo"].Header.Caption = "Forfalden";
            
            ultragrid.set_grid_override_settings(GridCustomers, true, true, true, true, null, Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText);
            // The default layout is captured before the saved user layout is applied. This keeps
            // df_grid_display as the factory state that the column chooser can fall back to.
            df_grid_display = ultragrid.get_displaylayout(GridCustomers);
            // The form's Name is the key passed both here and to the column chooser.
            ultragrid.sel_displaylayout(GridCustomers, this.Name);
        }

        /// <summary>
        /// Runs for each customer row as it is created or refreshed, and colours the overdue cell
        /// from the two balance values.
        /// </summary>
        private void GridCustomers_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            // These checks guarantee the columns exist before the Cells lookups below. A missing
            // key would throw.
            if (!GridCustomers.DisplayLayout.Bands[0].Columns.Exists("ForfaldenDebSaldo"))
                GridCustomers.DisplayLayout.Bands[0].Columns.Add("ForfaldenDebSaldo");

            if (!GridCustomers.DisplayLayout.Bands[0].Columns.Exists("DebSaldo"))
                GridCustomers.DisplayLayout.Bands[0].Columns.Add("DebSaldo");

            // Example: with a balance of 500 and an overdue amount of 150, the cell turns red.
            // With a balance of 0 and an overdue amount of 150, the else branch writes 0.00 into
            // the overdue cell.
            decimal thisDebSaldo = 0;
            // A failed parse leaves the value at 0, which counts as "no balance" in the test
            // below. Parsing uses the current culture.
            decimal.TryParse(Convert.ToString(e.Row.Cells["DebSaldo"].Value), out thisDebSaldo);
            decimal thisForfaldenDebSaldo = 0;
            decimal.TryParse(Convert.ToString(e.Row.Cells["ForfaldenDebSaldo"].Value), out thisForfaldenDebSaldo);

            // The cell is highlighted only when both the balance and the overdue amount are
            // non-zero. Otherwise the overdue value is forced to 0.00, and that value goes back
            // into the bound row.
            if (thisForfaldenDebSaldo != 0 && thisDebSaldo != 0)
            {
                // Red text is combined with a named style resource for the highlighted state.
                e.Row.Cells["ForfaldenDebSaldo"].Appearance.ForeColor = Color.Red;
                e.Row.Cells["ForfaldenDebSaldo"].Appearance.StyleResourceName = "GridStatus 2 Light";
            }
            else
            {
                // The else branch also sets the colours explicitly, so a row that is
                // re-initialised after losing its overdue amount loses the red as well.
                e.Row.Cells["ForfaldenDebSaldo"].Appearance.ForeColor = Color.Black;
                e.Row.Cells["ForfaldenDebSaldo"].Appearance.BackColor = Color.White;
                e.Row.Cells["ForfaldenDebSaldo"].Value = 0.00M;
            }
        }

        /// <summary>
        /// A double-click on a real data row toggles that customer's tick. The filter row is
        /// ignored.
        /// </summary>
        private void GridCustomers_DoubleClickRow(System.Object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            if (!e.Row.IsFilterRow)
            {
                DoubleClickRow(e.Row);
                // Refresh repaints the grid so the changed tick and style show at once.
                GridCustomers.Refresh();
            }
        }

        private void GridCustomers_MouseUp(object sender, MouseEventArgs e)
        {
            if (GridCustomers.ActiveRow != null)
            {
                if (GridCustomers.ActiveRow.Index != -1)
                {
                    UltraGrid myGrid = (UltraGrid)sender;
                    UIElement element = myGrid.DisplayLayout.UIElement.LastElementEntered;
                    // A mouse-up toggles a tick only when it lands on a checkbox indicator inside
                    // a cell. It toggles the active row, not the row under the pointer.
                    if (element is Infragistics.Win.CheckIndicatorUIElement)
                    {
                        // GetContext walks from the checkbox element to the cell that owns it. The
                        // as cast gives null when there is no owning cell, and then nothing is
                        // toggled.
                        UltraGridCell cell = element.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridCell)) as UltraGridCell;
                        if (cell != null)
                        {
                            DoubleClickRow(GridCustomers.ActiveRow);
                            GridCustomers.Refresh();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Both the layout captured at Shown and the default captured in InitializeLayout are
        /// handed over. Before Shown has run, the first of these is still an empty array.
        /// </summary>
        private void GridCustomers_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, GridCustomers, this.Name, e, df_grid_display);
        }

        /// <summary>
        /// Sets up the item grid in the same way as the customer grid: every column is hidden, the
        /// tick column is added, and the remaining columns are configured through the shared helper
        /// before the saved layout is loaded.
        /// </summary>
        private void GridCustomerItems_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int colcount = 0;

            // Row selectors are switched on here and override the False set for this grid in the
            // designer.
            GridCustomerItems.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            GridCustomerItems.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            GridCustomerItems.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            // Extended selection lets several item rows be selected at once with Shift or Ctrl.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            // These overrides are set before the helper call below, which is passed its own click
            // action and select type.
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            
            UltraGridBand hbandPosts = e.Layout.Bands[0];

            //Hide all columns
            for (int i = 0; i <= hbandPosts.Columns.Count - 1; i++)
            {
                hbandPosts.Columns[i].Hidden = true;
                GridFilter.@default = hbandPosts.Columns[i];
            }
            colcount += 1;

            // The tick column is unbound, so it is created only on the first binding. Later
            // rebinds after customer ticks reuse it.
            if (!hbandPosts.Columns.Exists("MakeThisCustomerItem"))
                hbandPosts.Columns.Add("MakeThisCustomerItem");
            hbandPosts.Columns["MakeThisCustomerItem"].DataType = typeof(bool);
            hbandPosts.Columns["MakeThisCustomerItem"].Width = 100;
            hbandPosts.Columns["MakeThisCustomerItem"].Header.VisiblePosition = colcount;
            hbandPosts.Columns["MakeThisCustomerItem"].Hidden = false;
            hbandPosts.Columns["MakeThisCustomerItem"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            hbandPosts.Columns["MakeThisCustomerItem"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            hbandPosts.Columns["MakeThisCustomerItem"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            hbandPosts.Columns["MakeThisCustomerItem"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            hbandPosts.Columns["MakeThisCustomerItem"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            hbandPosts.Columns["MakeThisCustomerItem"].AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            
            colcount += 1;
            // KontoNr is configured directly and is not guarded by Exists, so the receivable data
            // must supply it.
            hbandPosts.Columns["KontoNr"].Width = 125;
            hbandPosts.Columns["KontoNr"].Header.VisiblePosition = colcount;
            hbandPosts.Columns["KontoNr"].Hidden = false;
            hbandPosts.Columns["KontoNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // The columns listed here are handed to the helper together with the chooser list. The
            // chooser list also names the tick column, which defaultCols leaves out.
            string[] defaultCols = { "KontoNr", "Dato", "Forfaldsdato", "PayDate", "BilagsNr",
                "KreBilagsNr", "Tekst", "Betalingsform", "BelobVAL", "BelobRV", "PayBelobVAL", "PayBelobRV", "PayText", "Valuta", "Kurs",
                "UdlignetAmountVAL", "UdlignetAmountRV", "ErrorText", "pay_together", "MakeCreditorLineIsOk"};

            string[] alwaysColumnChooser = { "KontoNr", "MakeThisCustomerItem", "Dato", "Forfaldsdato", "PayDate", "BilagsNr",
                "KreBilagsNr", "Tekst", "Betalingsform", "BelobVAL", "BelobRV", "PayBelobVAL", "PayBelobRV", "PayText", "Valuta", "Kurs",
                "UdlignetAmountVAL", "UdlignetAmountRV", "ErrorText", "pay_together", "MakeCreditorLineIsOk" };

            ultragrid.set_grid_column_default_settings(hbandPosts, defaultCols, alwaysColumnChooser);

            ultragrid.set_grid_override_settings(GridCustomerItems, true, true, true, true, 0, Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn, Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText, Infragistics.Win.UltraWinGrid.SelectType.Extended, Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.VisibleIndex);
            // Same order as the customer grid: the defaults are captured first, then the saved
            // layout is applied.
            df_grid_display_posts = ultragrid.get_displaylayout(GridCustomerItems);
            ultragrid.sel_displaylayout(GridCustomerItems, this.Name);

            //label
            hbandPosts.Columns["MakeThisCustomerItem"].Header.Caption = "Valgt";
        }

        /// <summary>
        /// Runs for each item row as it is created or refreshed. It reads the due date and the
        /// tick, and styles ticked rows.
        /// </summary>
        private void GridCustomerItems_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            DateTime thisDate = DateTime.Today;
            DateTime thisForfaldsdato;
            // Value.ToString() throws if the cell is null. A failed parse gives DateTime.MinValue,
            // which is replaced with 1 Jan 2001.
            DateTime.TryParse(e.Row.Cells["Forfaldsdato"].Value.ToString(), out thisForfaldsdato);
            if (thisForfaldsdato == new DateTime(1, 1, 1)) thisForfaldsdato = new DateTime(2001, 1, 1);

            bool thisMakeThisCustomerItem = false;
            bool.TryParse(e.Row.Cells["MakeThisCustomerItem"].Value.ToString(), out thisMakeThisCustomerItem);

            // Only the ticked state gets a style here. Removing the style on untick is done in
            // DoubleClickLineRow.
            if (thisMakeThisCustomerItem)
            {
                e.Row.Cells["MakeThisCustomerItem"].Appearance.StyleResourceName = "GridStatus 3";
            }
            
            // UpdateData commits pending cell edits to the bound list.
            GridCustomerItems.UpdateData();
        }

        /// <summary>
        /// A double-click on a real item row toggles its tick. The filter row is ignored.
        /// </summary>
        private void GridCustomerItems_DoubleClickRow(System.Object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            if (!e.Row.IsFilterRow)
            {
                DoubleClickLineRow(e.Row);
                GridCustomerItems.Refresh();
            }
        }

        /// <summary>
        /// Same checkbox mouse-up handling as the customer grid. Here it toggles the active item
        /// row.
        /// </summary>
        private void GridCustomerItems_MouseUp(object sender, MouseEventArgs e)
        {
            if (GridCustomerItems.ActiveRow != null)
            {
                if (GridCustomerItems.ActiveRow.Index != -1)
                {
                    UltraGrid myGrid = (UltraGrid)sender;
                    UIElement element = myGrid.DisplayLayout.UIElement.LastElementEntered;
                    if (element is Infragistics.Win.CheckIndicatorUIElement)
                    {
                        UltraGridCell cell = element.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridCell)) as UltraGridCell;
                        if (cell != null)
                        {
                            DoubleClickLineRow(GridCustomerItems.ActiveRow);
                            GridCustomerItems.Refresh();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passes the item grid's two layout snapshots, captured in Shown and in InitializeLayout.
        /// </summary>
        private void GridCustomerItems_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_posts, GridCustomerItems, this.Name, e, df_grid_display_posts);
        }

        #endregion

        #region Customers
        /// <summary>
        /// Called once from Load. It fills the three cached lists and binds the customer grid.
        /// </summary>
        private void GetCustomerList()
        {
            // Only customers of the active company that have the payment-service flag are
            // included, ordered by customer number.
            CustomerNoList = InMemoryLists.Customers().Where(w => w.Company == GlobalVar.ActiveId && w.supplier_payment_service)
                .OrderBy(o => o.DebitorNr).Select(s => s.DebitorNr).ToList();

            // When no customer is flagged, the database is not opened and CustomerList keeps its
            // initial empty value.
            if (CustomerNoList.Count > 0)
            {
                // The context is disposed at the end of the block, after ToList has already
                // materialised the receivables.
                using (LandaroStdDirectoriesEntities context = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    // Contains becomes an IN list in the generated SQL. All receivables of those
                    // customers are loaded once and filtered in memory afterwards.
                    CustomersReceivables = context.Debpost.Where(w => w.Company == GlobalVar.ActiveId && CustomerNoList.Contains(w.KontoNr)).ToList();

                    if (CustomersReceivables.Count > 0)
                        CustomerList = InMemoryLists.Customers().Where(w => CustomersReceivables.Select(s => s.KontoNr).Contains(w.DebitorNr)).ToList();
                }
            }

            // SetDataBinding fires InitializeLayout and then InitializeRow for each customer row.
            bs_Customers.DataSource = CustomerList;
            GridCustomers.SetDataBinding(bs_Customers, "");
        }

        /// <summary>
        /// Builds the item grid from the ticked customers. It is called after each customer toggle,
        /// so the item grid always reflects the current set of customer ticks.
        /// </summary>
        private void GetCustomerItemList()
        {
            List<string> SelectedCustomers = new List<string>();
            foreach (UltraGridRow thisRow in GridCustomers.Rows)
            {
                bool thisMakeThisCustomer;
                // Convert.ToString turns a null cell into an empty string, TryParse then fails,
                // and the row counts as unticked.
                bool.TryParse(Convert.ToString(thisRow.Cells["MakeThisCustomer"].Value), out thisMakeThisCustomer);

                if (thisMakeThisCustomer)
                {
                    string thisDebitorNr = Convert.ToString(thisRow.Cells["DebitorNr"].Value);
                    // Empty numbers are skipped, and each customer number is added only once.
                    if (thisDebitorNr.Length > 0 && !SelectedCustomers.Contains(thisDebitorNr))
                        SelectedCustomers.Add(thisDebitorNr);
                }
            }

            // This filters the list loaded in GetCustomerList. Nothing is re-read from the
            // database.
            List<Debpost> CustomersReceivablesSelected = CustomersReceivables.Where(w => SelectedCustomers.Contains(w.KontoNr)).ToList();

            // When no customer is ticked, the item grid is bound to an empty list. Rebinding fires
            // the item grid's InitializeLayout and InitializeRow.
            bs_CustomerItems.DataSource = CustomersReceivablesSelected;
            GridCustomerItems.SetDataBinding(bs_CustomerItems, "");
        }
        #endregion

        #region Export
        private void BtnCreateFile_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The relative name puts the temp file in the process's current directory. The
                // seconds timestamp keeps it separate from earlier runs.
                string tempFileName = "temp" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".tmp";
                // The output name is fixed, so each run overwrites output.dat in the chosen
                // folder. When a folder has been picked, the text box already ends in a backslash,
                // and Windows accepts the mixed separators.
                string outputfileName = TbxOutputDir.Text + "/output.dat";

                // Only the date part is kept, so the record builders receive midnight of today.
                DateTime dtNow = DateTime.Now.Date;

                // The using block closes and flushes the writer before the temp file is read back
                // below. Without that, ReadAllText could see partial content.
                using (StreamWriter outputFile = new StreamWriter(tempFileName))
                {
                    // Record order matters: the start record comes first, then the creditor
                    // record, then the detail records, and the end record comes last.
                    outputFile.WriteLine(RecordType000_Debtorinfo_DataDeliveryStart(dtNow));
                    outputFile.WriteLine(RecordType001_Creditor(dtNow));

                    ///TESTCASES
                    outputFile.WriteLine(RecordType580_Collection("123456789", 99.99M));

                    // The end record is written last, after the detail records.
                    outputFile.WriteLine(RecordType999_Debtorinfo_DataDeliveryEnd());
                }


                // Both writers use StreamWriter's default UTF-8 encoding without a byte order
                // mark, and ReadAllText reads the text back with matching detection.
                string fileContent = File.ReadAllText(tempFileName);

                // StreamWriter with a path replaces an existing output.dat instead of appending to
                // it.
                using (StreamWriter outputFile = new StreamWriter(outputfileName))
                {
                    outputFile.Write(fileContent);
                }

                // The delete is reached only when both writes succeed. On an exception the temp
                // file stays behind.
                File.Delete(tempFileName);
            }
            catch (Exception ex)
            {
                // Any failure is only logged, and the user sees no message. The timestamp is
                // stripped of '/', ' ' and ':' so it can be used in a file name.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DebitorPayments.cs buBeregn_Click(#FULL)", ex, "");
            }
        }

        /// <summary>
        /// Flips the customer's tick between true and false, sets or clears the highlight style,
        /// and then rebuilds the item grid from all current customer ticks.
        /// </summary>
        private bool DoubleClickRow(UltraGridRow _thisRow)
        {
            bool isOk = true;

            if (!_thisRow.IsFilterRow)
            {
                // The direct cast throws if the cell is null. It relies on the bool DataType set
                // in InitializeLayout.
                if (!(bool)_thisRow.Cells["MakeThisCustomer"].Value)
                {
                    // The tick is stored in the cell, and the named style marks the row as chosen
                    // until the next toggle.
                    _thisRow.Cells["MakeThisCustomer"].Value = true;
                    _thisRow.Cells["MakeThisCustomer"].Appearance.StyleResourceName = "GridStatus 3";
                    _thisRow.Refresh();

                    // The item grid's selection is reset to its first row here, before
                    // GetCustomerItemList rebinds that grid further down.
                    GridCustomerItems.Selected.Rows.Clear();
                    GridCustomerItems.ActiveRow = null;
                    if (GridCustomerItems.Rows.Count > 0)
                    {
                        GridCustomerItems.Rows[0].Activate();
                        GridCustomerItems.Rows[0].Selected = true;
                    }
                }
                else
                {
                    // Setting StyleResourceName to null removes the highlight given on tick.
                    _thisRow.Cells["MakeThisCustomer"].Value = false; ;
                    _thisRow.Cells["MakeThisCustomer"].Appearance.StyleResourceName = null;
                    _thisRow.Refresh();
                }

                // After the tick flips, the item grid is rebuilt from the ticked customers.
                // Rebinding replaces the item rows, so earlier item ticks are not carried over.
                GridCustomers.PerformAction(UltraGridAction.ReloadRow);

                //get right lines
                GetCustomerItemList();
            }

            return isOk;
        }

        /// <summary>
        /// Flips an item's tick and its style in the same way as DoubleClickRow. It does not rebind
        /// anything; afterwards it rescans the items to decide whether the create button is
        /// enabled.
        /// </summary>
        private bool DoubleClickLineRow(UltraGridRow _thisRow)
        {
            bool isOk = true;

            if (!_thisRow.IsFilterRow)
            {
                // Same direct bool cast as for customers. The cell must hold a bool.
                if (!(bool)_thisRow.Cells["MakeThisCustomerItem"].Value)
                {
                    _thisRow.Cells["MakeThisCustomerItem"].Value = true;
                    _thisRow.Cells["MakeThisCustomerItem"].Appearance.StyleResourceName = "GridStatus 3";
                    _thisRow.Refresh();

                    // After a tick, selection moves to the first item row, not to the row that was
                    // just toggled.
                    GridCustomerItems.Selected.Rows.Clear();
                    GridCustomerItems.ActiveRow = null;
                    if (GridCustomerItems.Rows.Count > 0)
                    {
                        GridCustomerItems.Rows[0].Activate();
                        GridCustomerItems.Rows[0].Selected = true;
                    }
                }
                else
                {
                    _thisRow.Cells["MakeThisCustomerItem"].Value = false; ;
                    _thisRow.Cells["MakeThisCustomerItem"].Appearance.StyleResourceName = null;
                    _thisRow.Refresh();
                }

                GridCustomerItems.PerformAction(UltraGridAction.ReloadRow);

                // The create button is enabled only while at least one item is ticked. This is
                // re-checked on every item toggle.
                BtnCreateFile.Enabled = false;
                // The scan stops at the first ticked row. With no items, or none ticked, the
                // button stays disabled.
                foreach (UltraGridRow thisRow in GridCustomerItems.Rows)
                {
                    bool thisMakeThisCustomer;
                    bool.TryParse(Convert.ToString(thisRow.Cells["MakeThisCustomerItem"].Value), out thisMakeThisCustomer);
                    if (thisMakeThisCustomer)
                    {
                        BtnCreateFile.Enabled = true;
                        break;
                    }
                }
            }

            return isOk;
        }

        /// <summary>
        /// Lets the user choose the output folder. TbxOutputDir is read-only, so this is the only
        /// way its text changes.
        /// </summary>
        private void BtnOutputDir_Click(System.Object sender, System.EventArgs e)
        {
            FolderBrowserDialog fd = new FolderBrowserDialog();
            fd.RootFolder = Environment.SpecialFolder.Desktop;
            fd.Description = "Angiv sti og navn på export fil";
            // The dialog opens at the folder currently shown. When the text is empty, the dialog
            // starts from its root folder.
            fd.SelectedPath = TbxOutputDir.Text; 
            DialogResult result = fd.ShowDialog();
            // The trailing backslash is relied on when the output file name is built.
            if (result == DialogResult.OK) TbxOutputDir.Text = fd.SelectedPath + "\\";
        }

        private void BtnSaveSettings_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
            }
            catch
            {
            }
        }
        #endregion

        #region CbFileFormat
        /// <summary>
        /// Sets up the file-format combo so that only the Description column is visible, sorted
        /// ascending, and no cell can be edited.
        /// </summary>
        private void CbFileFormat_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int colcount = 0;

            CbFileFormat.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            CbFileFormat.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            UltraGridBand myBand = e.Layout.Bands[0];

            //Hide all columns
            for (int i = 0; i <= myBand.Columns.Count - 1; i++)
            {
                // Every column is disabled as well as hidden, so even the one column shown later
                // stays read-only.
                myBand.Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                myBand.Columns[i].Hidden = true;
                GridFilter.@default = myBand.Columns[i];
                myBand.Columns[i].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            }
            colcount += 1;

            // The data must supply a Description column, since the indexer is used without an
            // Exists check.
            myBand.Columns["Description"].Header.Caption = "Bank";
            myBand.Columns["Description"].Width = 170;
            myBand.Columns["Description"].Header.VisiblePosition = colcount;
            myBand.Columns["Description"].Hidden = false;
            myBand.Columns["Description"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // A null description is shown as a single space instead of blank.
            myBand.Columns["Description"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            myBand.Columns["Description"].NullText = " ";
            myBand.Columns["Description"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;

            // Single row selection with row-select on click makes the combo pick exactly one bank
            // format.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            // Column headers are hidden, so only the description text shows in the dropdown.
            e.Layout.Bands[0].ColHeadersVisible = false;
        }
        #endregion

        #region RecordType000_Debtorinfo_DataDeliveryStart
        /// <summary>
        /// Builds the header record by joining fixed strings, today's date parts and the first
        /// eight characters of the company number. Without the three date pieces, the fixed fields
        /// add up to 74 characters. The date pieces are placed between PlaceOfReceiver and
        /// SequenceNumberForDay.
        /// </summary>
        private string RecordType000_Debtorinfo_DataDeliveryStart(DateTime ThisDateTime)
        {
            string RecordType000 = "";
            // Each field's comment ends with "=> n", the running record length after that field.
            // The concatenation order below must match the field order.
            string RecordType = "000";     //Lwg. 311 "r", konstant "000" A(3)  => 003
            string TransactionType = "00000";     //Lwg. 312-316 Transaktionstype, konstant "00000" N(5)   => 008
            string BankTransactionKey100 = "000000000000000";     //Lwg. 317-331 Der skal anvendes nul (0) A(15)  => 023
            string NotApplicable = "       ";     //Lwg. 332-338 Brug Blanke (ubrugelig). A(7)   => 030
            string OutputDate = "      ";     //Lwg. 339-344, YYYYMMDD, i rå ASCII, Filens udtræksdato. Sættes til 000000. Bruges ikke af Nets A(6)  => 036
            string PlaceOfReceiver = "40";     //Lwg. 345-346, "40" for Nordea A(2)   => 038

            string YYMMDD = ThisDateTime.Year.ToString("yy");
            string HHMMSS = ThisDateTime.Year.ToString("mm");
            string DDDDDD = ThisDateTime.Year.ToString("dd");
            string SequenceNumberForDay = " ";     //Lwg. 347, Generelt løbenummer pr. dag. Bruges ikke af Nets A(1)   => 039
            string ADB = "    ";     //Lwg. 348-351, "ADB" A(4)   => 043
            string Placeholder = " ";     //Lwg. 352 Placeholder A(1)   => 044
            string Currency = "DAN";     //Lwg. 353-355, "DAN" A(3)   => 047
            string Placeholder70 = "         ";     //Lwg. 356-364 Placeholder A(9)   => 056
            // Substring(0, 8) throws if the stored company number is shorter than 8 characters.
            // When called from BtnCreateFile_Click, that exception ends up in its catch block and
            // no file is written.
            string CompanyId = InMemoryLists.CompanyInfo().CvrNr.Substring(0, 8);     //Lwg. 365-372, Virksomhedens CVR-nr. N(8)   => 064
            string Placeholder2 = "X";     //Lwg. 373, Placeholder A(1)   => 065
            string BankAccount = "         ";     //Lwg. 374-382, Placeholder bankkontonr. A(9)   => 074

            // The order of the pieces must follow the field layout, because positions are defined
            // only by the accumulated lengths.
            RecordType000 = RecordType + TransactionType + BankTransactionKey100 + NotApplicable + OutputDate + PlaceOfReceiver + YYMMDD + HHMMSS + DDDDDD + SequenceNumberForDay
                                                            + ADB + Placeholder + Currency + Placeholder70 + CompanyId + Placeholder2 + BankAccount;

            return RecordType000;
        }
        #endregion
        #region RecordType001_Creditor
        /// <summary>
        /// Builds the creditor record. It starts with 3 + 5 + 15 = 23 fixed characters of type,
        /// creditor number and bank key, followed by the date parts, fourteen zeros and trailing
        /// spaces.
        /// </summary>
        private string RecordType001_Creditor(DateTime ThisDateTime)
        {
            string RecordType001_Creditor;

            string RecordType = "001";     //Lwg. 311 "r", konstant "001"
            // Substring(0, 5) throws if the configured creditor number has fewer than 5
            // characters. Every record builder takes the same 5 characters, so all records in one
            // file carry the same creditor number.
            string CreditorNo = sales_settings.ls_payment_creditor_no.Substring(0, 5);     //Lwg. 312-316 Return af Avtalegiro og Indbetalingskort (se også Appendiks), Opgaveudbyders Kreditor nr.
            string BankTransactionKey = "000000000000000";     //Lwg. 317-331 Der skal anvendes nul (0)
            string YYMMDD = ThisDateTime.Year.ToString("yy");
            string HHMMSS = ThisDateTime.Year.ToString("mm");
            string DDDDDD = ThisDateTime.Year.ToString("dd");

            string Placeholder = "                                     ";     //Lwg. 365-399 Placeholder

            // The pieces are joined in this order: type, creditor, key, the three date parts, a
            // fixed 14-zero block, and then the padding.
            RecordType001_Creditor = RecordType + CreditorNo + BankTransactionKey + YYMMDD + HHMMSS + DDDDDD + "00000000000000" + Placeholder;

            return RecordType001_Creditor;
        }
        #endregion
        #region RecordType540_CancellationOfMandate
        /// <summary>
        /// Builds a record of type 540 from the shared creditor number and one customer number.
        /// </summary>
        private string RecordType540_CancellationOfMandate(string ThisCustomerNo)
        {
            string RecordType540_CancellationOfMandate;
            //Lg. Posttype (540)

            string RecordType = "540";     //Lwg. 311 "r", konstant "540" A(3)   => 003
            // As in the other builders, the first five characters of the configured creditor
            // number are used, and a shorter setting throws.
            string CreditorNo = sales_settings.ls_payment_creditor_no.Substring(0, 5);     //Lwg. 312-316 Opgaveudbyders kreditornr. Bestemt af Nordea. N(5)   => 008
            // The customer number is left-padded with zeros to 15 characters, so "42" becomes
            // thirteen zeros followed by "42". A number longer than 15 characters is kept whole
            // and shifts the rest of the record.
            string DebtorId = ThisCustomerNo.PadLeft(15, '0'); //0000000000000
            string Placeholder = "000000000000000000000000000000000";     //Lwg. 337-367 Placeholder
            string Placeholder79 = "                        ";

            // The record is type, creditor, then the 15-character customer number, followed by
            // filler.
            RecordType540_CancellationOfMandate = RecordType + CreditorNo + DebtorId + Placeholder + Placeholder79;
            return RecordType540_CancellationOfMandate;
        }
        #endregion
        #region RecordType580_Collection
        /// <summary>
        /// Builds a collection record. The amount is converted to øre and zero-padded to 11 digits
        /// after the customer number and the zero filler.
        /// </summary>
        private string RecordType580_Collection(string ThisCustomerNo, decimal ThisAmount)
        {
            string RecordType580_Collection;
            //Lg. Posttype (580)

            string RecordType = "580";     //Lwg. 311 "r", konstant "580" A(3)   => 003
            string CreditorNo = sales_settings.ls_payment_creditor_no.Substring(0, 5);     //Lwg. 312-316 Egen Kreditor nr. Bekendt af debitor. N(5)   => 008
            string DebtorId = ThisCustomerNo.PadLeft(15, '0'); //0000000000000

            string Placeholder = "0000000000000000000000";     //Lwg. 332-353 Placeholder
            //Lwg. 354-364, Beløb i ører til debitor (AvtaleGiro) N(11)   => 064
            long iAmount = Convert.ToInt64(Math.Round(ThisAmount * 100, 0));
            string Amount = Convert.ToString(iAmount).PadLeft(11, '0');
            string Payback = "                        ";     //Lwg. 365-368 Placeholder A(4)   => 068

            RecordType580_Collection = RecordType + CreditorNo + DebtorId + Placeholder + Amount + Payback;
            return RecordType580_Collection;
        }

        #endregion
        #region RecordType585_Disbursement
        /// <summary>
        /// Builds a record with the same layout as the collection record, apart from the type code
        /// 585. The amount is converted in the same way.
        /// </summary>
        private string RecordType585_Disbursement(string ThisCustomerNo, decimal ThisAmount)
        {
            string RecordType585_Disbursement;
            string RecordType;
            
            //Lg. Posttype (585)
            RecordType = "585";     //Lwg. 311 "r", konstant "585" A(3)   => 003
            string CreditorNo = sales_settings.ls_payment_creditor_no.Substring(0, 5);     //Lwg. 312-316 Opgaveudbyders kreditornr., Bestemt af Nordea. N(5)   => 008
            string DebtorId = ThisCustomerNo.PadLeft(15, '0'); //0000000000000

            string Placeholder = "0000000000000000000000";     //Lwg. 332-353 Placeholder
            // The amount in øre is rounded half to even and zero-padded to 11 digits, exactly as
            // in RecordType580_Collection.
            long iAmount = Convert.ToInt64(Math.Round(ThisAmount * 100, 0));
            string Amount = Convert.ToString(iAmount).PadLeft(11, '0');
            //Lwg. 354-364 Beløb i ører til debitor (AvtaleGiro) N(11)   => 064
            string Payback = "                        ";     //Lwg. 365-368 Brug blanke (ubrugelig) A(4)   => 068
            RecordType585_Disbursement = RecordType + CreditorNo + DebtorId + Placeholder + Amount + Payback;
            return RecordType585_Disbursement;
        }
        #endregion
        #region RecordType595_ChangeToMandate
        /// <summary>
        /// Builds a type 595 record that carries the old customer number, a five-zero block and the
        /// new customer number, each number padded to 15 characters.
        /// </summary>
        private string RecordType595_ChangeToMandate(string ThisCustomerNo, string ThisNewCustomerNo)
        {
            string RecordType595_ChangeToMandate;

            //Lg. Posttype (595)
            string RecordType = "595";     //Lwg. 311 "r", konstant "595" A(3)   => 003
            string CreditorNo = sales_settings.ls_payment_creditor_no.Substring(0, 5);     //Lwg. 312-316 Opgaveudbyders kreditornr. Bestemt af Nordea. N(5)   => 008
            string RightDebtorId = ThisCustomerNo.PadLeft(15, '0'); //0000000000000
            string Placeholder = "00000";     //URD A(5)   => 028
            // The new number is padded the same way as the old one, to 15 characters.
            string DebtorId = ThisNewCustomerNo.PadLeft(15, '0'); //0000000000000

            string PlaceholderEnd = "                                     ";      //Placeholder

            RecordType595_ChangeToMandate = RecordType + CreditorNo + RightDebtorId + Placeholder + DebtorId + PlaceholderEnd;
            return RecordType595_ChangeToMandate;
        }
        #endregion
        #region RecordType999_Debtorinfo_DataDeliveryEnd
        private string RecordType999_Debtorinfo_DataDeliveryEnd()
        {
            string RecordType999;
            //Lg. Posttype (999)
            string RecordType = "999";
            // The same five-character creditor number as in every other record, so a short setting
            // throws here as well.
            string CreditorNo = sales_settings.ls_payment_creditor_no.Substring(0, 5);
            string BankKey = "999999999999999";
            string UpdateNoUnAllocatedItemsRT015 = "_______";
            string TotalAmount = "_____________";
            string Placeholder = "_____________";     //Lwg. 352-364 Total bet. i ører på løfter RT055 (kun RT056, ikke 057) N(13)
            string Placeholder35B = "                        ";

            // The end record is built from constant filler, with no values from the detail
            // records.
            RecordType999 = RecordType + CreditorNo + BankKey + UpdateNoUnAllocatedItemsRT015 + TotalAmount + Placeholder + Placeholder35B;

            return RecordType999;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The designer components are disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Fills the space below the top panel and holds panel4 with both grids.
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel AbbCharging_Fill_Panel;
        private System.Windows.Forms.Panel panel4;
        /// <summary>
        /// Docked to the top of panel4 at 242 pixels high. GridCustomerItems fills the space below
        /// it.
        /// </summary>
        private UltraGrid GridCustomers;
        private PictureBox pictureBox9;
        private PictureBox pictureBox6;
        /// <summary>
        /// AllowUpdate is False in the designer. Ticks reach this grid only through code that sets
        /// cell values.
        /// </summary>
        private UltraGrid GridCustomerItems;
        private UltraPanel ultraPanel3;
        private UltraPanel ultraPanel4;
        /// <summary>
        /// A drop-down list, so the user can only pick an existing row. Its only wired handler is
        /// InitializeLayout.
        /// </summary>
        private UltraCombo CbFileFormat;
        private UltraButton BtnOutputDir;
        /// <summary>
        /// Read-only in the designer. BtnOutputDir_Click sets its text and BtnCreateFile_Click
        /// reads it.
        /// </summary>
        private UltraTextEditor TbxOutputDir;
        private UltraToolTipManager ToolTips;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _DebitorPayments_UltraFormManager_Dock_Area_Left;
        /// <summary>
        /// Attached to this form in InitializeComponent. The four dock areas below give the form
        /// its frame on each side.
        /// </summary>
        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _DebitorPayments_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _DebitorPayments_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _DebitorPayments_UltraFormManager_Dock_Area_Bottom;
        private UltraButton BtnSaveSettings;
        /// <summary>
        /// Starts disabled in the designer. It is enabled only by the scan in DoubleClickLineRow.
        /// </summary>
        private UltraButton BtnCreateFile;
        private UltraPanel PnlTop;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;

        /// <summary>
        /// Creates and places every control and wires the grid, button and form events. Each
        /// BeginInit and SuspendLayout call at the start is paired with EndInit and ResumeLayout at
        /// the end.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DebitorPayments));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            this.AbbCharging_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.GridCustomerItems = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.GridCustomers = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.BtnCreateFile = new Infragistics.Win.Misc.UltraButton();
            this.BtnOutputDir = new Infragistics.Win.Misc.UltraButton();
            this.TbxOutputDir = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.CbFileFormat = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraPanel4 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.BtnSaveSettings = new Infragistics.Win.Misc.UltraButton();
            this.ToolTips = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this._DebitorPayments_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._DebitorPayments_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._DebitorPayments_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._DebitorPayments_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this.PnlTop = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.AbbCharging_Fill_Panel.ClientArea.SuspendLayout();
            this.AbbCharging_Fill_Panel.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridCustomerItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridCustomers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxOutputDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbFileFormat)).BeginInit();
            this.ultraPanel4.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.PnlTop.ClientArea.SuspendLayout();
            this.PnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // AbbCharging_Fill_Panel
            // 
            // 
            // AbbCharging_Fill_Panel.ClientArea
            // 
            this.AbbCharging_Fill_Panel.ClientArea.Controls.Add(this.panel4);
            this.AbbCharging_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.AbbCharging_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AbbCharging_Fill_Panel.Location = new System.Drawing.Point(8, 161);
            this.AbbCharging_Fill_Panel.Name = "AbbCharging_Fill_Panel";
            this.AbbCharging_Fill_Panel.Size = new System.Drawing.Size(1369, 531);
            this.AbbCharging_Fill_Panel.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.GridCustomerItems);
            this.panel4.Controls.Add(this.GridCustomers);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1369, 531);
            this.panel4.TabIndex = 623;
            // 
            // GridCustomerItems
            // 
            this.GridCustomerItems.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.GridCustomerItems.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridCustomerItems.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridCustomerItems.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridCustomerItems.DisplayLayout.GroupByBox.Hidden = true;
            this.GridCustomerItems.DisplayLayout.MaxColScrollRegions = 1;
            this.GridCustomerItems.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridCustomerItems.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.GridCustomerItems.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.GridCustomerItems.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridCustomerItems.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.GridCustomerItems.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridCustomerItems.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridCustomerItems.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridCustomerItems.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            this.GridCustomerItems.DisplayLayout.Override.CellPadding = 0;
            this.GridCustomerItems.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.GridCustomerItems.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnEnterKeyOrLeaveCell;
            this.GridCustomerItems.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridCustomerItems.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridCustomerItems.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridCustomerItems.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.None;
            this.GridCustomerItems.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.GridCustomerItems.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.GridCustomerItems.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridCustomerItems.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridCustomerItems.DisplayLayout.UseFixedHeaders = true;
            this.GridCustomerItems.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.GridCustomerItems.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.GridCustomerItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridCustomerItems.Location = new System.Drawing.Point(0, 242);
            this.GridCustomerItems.Name = "GridCustomerItems";
            this.GridCustomerItems.Size = new System.Drawing.Size(1367, 287);
            this.GridCustomerItems.TabIndex = 623;
            this.GridCustomerItems.Text = "ultraGrid1";
            this.GridCustomerItems.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridCustomerItems_InitializeLayout);
            this.GridCustomerItems.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridCustomerItems_InitializeRow);
            this.GridCustomerItems.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.GridCustomerItems_DoubleClickRow);
            this.GridCustomerItems.BeforeColumnChooserDisplayed += GridCustomerItems_BeforeColumnChooserDisplayed;
            this.GridCustomerItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GridCustomerItems_MouseUp);
            // 
            // GridCustomers
            // 
            this.GridCustomers.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridCustomers.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridCustomers.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridCustomers.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridCustomers.DisplayLayout.GroupByBox.Hidden = true;
            this.GridCustomers.DisplayLayout.MaxColScrollRegions = 1;
            this.GridCustomers.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridCustomers.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.GridCustomers.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.GridCustomers.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridCustomers.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.GridCustomers.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridCustomers.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridCustomers.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridCustomers.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            this.GridCustomers.DisplayLayout.Override.CellPadding = 0;
            this.GridCustomers.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.GridCustomers.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridCustomers.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridCustomers.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridCustomers.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.None;
            this.GridCustomers.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.GridCustomers.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.GridCustomers.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridCustomers.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridCustomers.DisplayLayout.UseFixedHeaders = true;
            this.GridCustomers.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.GridCustomers.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.GridCustomers.Dock = System.Windows.Forms.DockStyle.Top;
            this.GridCustomers.Location = new System.Drawing.Point(0, 0);
            this.GridCustomers.Name = "GridCustomers";
            this.GridCustomers.Size = new System.Drawing.Size(1367, 242);
            this.GridCustomers.TabIndex = 548;
            this.GridCustomers.Text = "ultraGrid1";
            this.GridCustomers.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridCustomers_InitializeLayout);
            this.GridCustomers.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridCustomers_InitializeRow);
            this.GridCustomers.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.GridCustomers_DoubleClickRow);
            this.GridCustomers.BeforeColumnChooserDisplayed += GridCustomers_BeforeColumnChooserDisplayed;
            this.GridCustomers.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GridCustomers_MouseUp);
            //
            //BtnCreateFile
            //
            appearance1.StyleResourceName = "btn_green_120_40";
            this.BtnCreateFile.Appearance = appearance1;
            this.BtnCreateFile.Enabled = false;
            this.BtnCreateFile.Location = new System.Drawing.Point(377, 76);
            this.BtnCreateFile.Name = "BtnCreateFile";
            this.BtnCreateFile.Padding = new System.Drawing.Size(3, 0);
            this.BtnCreateFile.ShowOutline = false;
            this.BtnCreateFile.Size = new System.Drawing.Size(120, 40);
            this.BtnCreateFile.TabIndex = 691;
            this.BtnCreateFile.Text = "Dan fil";
            this.BtnCreateFile.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnCreateFile.Click += BtnCreateFile_Click;
            //
            // BtnOutputDir
            //
            appearance2.Image = resources.GetObject("appearance19.Image");
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.BtnOutputDir.Appearance = appearance2;
            this.BtnOutputDir.Location = new System.Drawing.Point(295, 73);
            this.BtnOutputDir.Name = "BtnOutputDir";
            this.BtnOutputDir.Padding = new System.Drawing.Size(3, 0);
            this.BtnOutputDir.ShowOutline = false;
            this.BtnOutputDir.Size = new System.Drawing.Size(25, 25);
            this.BtnOutputDir.TabIndex = 671;
            this.BtnOutputDir.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnOutputDir.Click += BtnOutputDir_Click;
            // 
            // TbxOutputDir
            // 
            this.TbxOutputDir.Location = new System.Drawing.Point(37, 74);
            this.TbxOutputDir.Name = "TbxOutputDir";
            this.TbxOutputDir.ReadOnly = true;
            this.TbxOutputDir.Size = new System.Drawing.Size(252, 21);
            this.TbxOutputDir.TabIndex = 20;
            // 
            // CbFileFormat
            // 
            this.CbFileFormat.AutoSize = false;
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbFileFormat.DisplayLayout.Appearance = appearance3;
            this.CbFileFormat.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbFileFormat.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance4.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance4.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance4.BorderColor = System.Drawing.SystemColors.Window;
            this.CbFileFormat.DisplayLayout.GroupByBox.Appearance = appearance4;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbFileFormat.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
            this.CbFileFormat.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance6.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance6.BackColor2 = System.Drawing.SystemColors.Control;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbFileFormat.DisplayLayout.GroupByBox.PromptAppearance = appearance6;
            this.CbFileFormat.DisplayLayout.MaxColScrollRegions = 1;
            this.CbFileFormat.DisplayLayout.MaxRowScrollRegions = 1;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbFileFormat.DisplayLayout.Override.ActiveCellAppearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Highlight;
            appearance8.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbFileFormat.DisplayLayout.Override.ActiveRowAppearance = appearance8;
            this.CbFileFormat.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbFileFormat.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            this.CbFileFormat.DisplayLayout.Override.CardAreaAppearance = appearance9;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbFileFormat.DisplayLayout.Override.CellAppearance = appearance10;
            this.CbFileFormat.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.CbFileFormat.DisplayLayout.Override.CellPadding = 0;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.CbFileFormat.DisplayLayout.Override.GroupByRowAppearance = appearance11;
            appearance12.TextHAlignAsString = "Left";
            this.CbFileFormat.DisplayLayout.Override.HeaderAppearance = appearance12;
            this.CbFileFormat.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbFileFormat.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            this.CbFileFormat.DisplayLayout.Override.RowAppearance = appearance13;
            this.CbFileFormat.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbFileFormat.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
            this.CbFileFormat.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbFileFormat.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbFileFormat.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbFileFormat.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.CbFileFormat.Location = new System.Drawing.Point(37, 27);
            this.CbFileFormat.Name = "CbFileFormat";
            this.CbFileFormat.Size = new System.Drawing.Size(252, 23);
            this.CbFileFormat.TabIndex = 10;
            this.CbFileFormat.InitializeLayout += CbFileFormat_InitializeLayout;
            // 
            // ultraPanel4
            // 
            appearance15.StyleResourceName = "DefaultLineSeparator";
            this.ultraPanel4.Appearance = appearance15;
            this.ultraPanel4.Location = new System.Drawing.Point(346, 30);
            this.ultraPanel4.Name = "ultraPanel4";
            this.ultraPanel4.Size = new System.Drawing.Size(2, 91);
            this.ultraPanel4.TabIndex = 638;
            // 
            // ultraPanel3
            // 
            appearance16.StyleResourceName = "DefaultLineSeparator";
            this.ultraPanel3.Appearance = appearance16;
            this.ultraPanel3.Location = new System.Drawing.Point(11, 30);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(2, 91);
            this.ultraPanel3.TabIndex = 637;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(11, 6);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(20, 20);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox6.TabIndex = 616;
            this.pictureBox6.TabStop = false;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox9.Image")));
            this.pictureBox9.Location = new System.Drawing.Point(346, 6);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(20, 20);
            this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox9.TabIndex = 618;
            this.pictureBox9.TabStop = false;
            //
            //BtnSaveSettings
            //
            appearance17.StyleResourceName = "btn_blue_120_40";
            this.BtnSaveSettings.Appearance = appearance17;
            this.BtnSaveSettings.Location = new System.Drawing.Point(377, 30);
            this.BtnSaveSettings.Name = "BtnSaveSettings";
            this.BtnSaveSettings.Padding = new System.Drawing.Size(3, 0);
            this.BtnSaveSettings.ShowOutline = false;
            this.BtnSaveSettings.Size = new System.Drawing.Size(120, 40);
            this.BtnSaveSettings.TabIndex = 690;
            this.BtnSaveSettings.Text = "Gem opsæt";
            this.BtnSaveSettings.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnSaveSettings.Click += BtnSaveSettings_Click;
            // 
            // ToolTips
            // 
            this.ToolTips.ContainingControl = this;
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // _DebitorPayments_UltraFormManager_Dock_Area_Left
            // 
            this._DebitorPayments_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DebitorPayments_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DebitorPayments_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._DebitorPayments_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DebitorPayments_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._DebitorPayments_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._DebitorPayments_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._DebitorPayments_UltraFormManager_Dock_Area_Left.Name = "_DebitorPayments_UltraFormManager_Dock_Area_Left";
            this._DebitorPayments_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 660);
            // 
            // _DebitorPayments_UltraFormManager_Dock_Area_Right
            // 
            this._DebitorPayments_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DebitorPayments_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DebitorPayments_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._DebitorPayments_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DebitorPayments_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._DebitorPayments_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._DebitorPayments_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(1377, 32);
            this._DebitorPayments_UltraFormManager_Dock_Area_Right.Name = "_DebitorPayments_UltraFormManager_Dock_Area_Right";
            this._DebitorPayments_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 660);
            // 
            // _DebitorPayments_UltraFormManager_Dock_Area_Top
            // 
            this._DebitorPayments_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DebitorPayments_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DebitorPayments_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._DebitorPayments_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DebitorPayments_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._DebitorPayments_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._DebitorPayments_UltraFormManager_Dock_Area_Top.Name = "_DebitorPayments_UltraFormManager_Dock_Area_Top";
            this._DebitorPayments_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(1385, 32);
            // 
            // _DebitorPayments_UltraFormManager_Dock_Area_Bottom
            // 
            this._DebitorPayments_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DebitorPayments_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DebitorPayments_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._DebitorPayments_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DebitorPayments_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._DebitorPayments_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._DebitorPayments_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 692);
            this._DebitorPayments_UltraFormManager_Dock_Area_Bottom.Name = "_DebitorPayments_UltraFormManager_Dock_Area_Bottom";
            this._DebitorPayments_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(1385, 8);
            // 
            // PnlTop
            // 
            //
            // PnlTop.ClientArea
            //
            this.PnlTop.ClientArea.Controls.Add(this.pictureBox6);
            this.PnlTop.ClientArea.Controls.Add(this.BtnCreateFile);
            this.PnlTop.ClientArea.Controls.Add(this.BtnSaveSettings);
            this.PnlTop.ClientArea.Controls.Add(this.pictureBox9);
            this.PnlTop.ClientArea.Controls.Add(this.ultraPanel3);
            this.PnlTop.ClientArea.Controls.Add(this.ultraPanel4);
            this.PnlTop.ClientArea.Controls.Add(this.CbFileFormat);
            this.PnlTop.ClientArea.Controls.Add(this.TbxOutputDir);
            this.PnlTop.ClientArea.Controls.Add(this.BtnOutputDir);
            this.PnlTop.ClientArea.Controls.Add(this.ultraLabel1);
            this.PnlTop.ClientArea.Controls.Add(this.ultraLabel2);
            this.PnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlTop.Location = new System.Drawing.Point(8, 32);
            this.PnlTop.Name = "PnlTop";
            this.PnlTop.Size = new System.Drawing.Size(1369, 129);
            this.PnlTop.TabIndex = 693;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(37, 12);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(51, 14);
            this.ultraLabel1.TabIndex = 693;
            this.ultraLabel1.Text = "Fil format";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(37, 59);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(76, 14);
            this.ultraLabel2.TabIndex = 694;
            this.ultraLabel2.Text = "Output mappe";
            // 
            // DebitorPayments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1385, 700);
            this.Controls.Add(this.AbbCharging_Fill_Panel);
            this.Controls.Add(this.PnlTop);
            this.Controls.Add(this._DebitorPayments_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._DebitorPayments_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._DebitorPayments_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._DebitorPayments_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DebitorPayments";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Kreditor betalinger";
            this.Load += new System.EventHandler(this.DebitorPayments_Load);
            this.Shown += new System.EventHandler(this.DebitorPayments_Shown);
            this.AbbCharging_Fill_Panel.ClientArea.ResumeLayout(false);
            this.AbbCharging_Fill_Panel.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridCustomerItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridCustomers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxOutputDir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbFileFormat)).EndInit();
            this.ultraPanel4.ResumeLayout(false);
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.PnlTop.ClientArea.ResumeLayout(false);
            this.PnlTop.ClientArea.PerformLayout();
            this.PnlTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
