/*
 * Drives the purchase-order list grid (GridOrders) and its context-menu exports.
 * GridOrders_reset_displaylayout first hides every column, then reveals and positions a fixed set,
 * adds two unbound columns, stores the default layout and loads the saved one. InitializeRow fills
 * those unbound columns, computing the check difference and finding the user name in dt_appusers,
 * and colours the status cell. Row activation switches toolbar tools by tab and loads the order's
 * detail and totals through BsList.Current. The stored default layout (df_grid_display) is later
 * handed to the column chooser.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.ThirdParty;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.PurchaseOrderEnities;
using LandaroWindows.Forms;
using LandaroWindows.Functions;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using KontabilModels;
using static LandaroWindows.Functions.PDF_Report;

namespace Landaro.Kob
{
    public partial class PurchaseOrder : Form
    {

// Context menu items (localmenu) START
        private void ItemClick_lines_to_excel()
        {

            // Runs only when an order row is active; a row whose Index is -1 counts as no
            // selection. The export itself takes GridLines, the lines grid, not GridOrders.
            if ((GridOrders.ActiveRow != null) && (GridOrders.ActiveRow.Index != -1))
            {
                // A small wait form stays up during the export and is closed and disposed after
                // either branch.
                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);

                _runWaitForm.settext1("Eksporter til Excel");
                string filename = "";
                // Grid_export.excel returns the chosen path through the ref argument;
                // Process.Start then opens that path with whatever program the system associates
                // with it.
                if (Grid_export.excel(GridLines, ref filename))
                {
                    _runWaitForm.settext1("Eksporter til Excel.. Udført");
                    var result = MessageBoxLandaro.Show("Åbne fil i Excel", "Ønsker du at åbne filen i Excel?", MessageBoxButtons.YesNo, MessageBoxIcon.None);
                    if (result == DialogResult.Yes)
                        System.Diagnostics.Process.Start(filename);
                }
                else
                    _runWaitForm.settext1("Eksport [ 'Fejl' ]");

                _runWaitForm.CloseWaitForm(100);
                _runWaitForm.Dispose();

            }


        }
        private void ItemClick_Lines_to_file()
        {
            if ((GridOrders.ActiveRow != null) && (GridOrders.ActiveRow.Index != -1))
            {
                int _orderid = 0;
                // If the id cell's text is not an integer, TryParse leaves _orderid at 0 and the
                // export dialog still opens, with 0.
                int.TryParse(GridOrders.ActiveRow.Cells["id"].Value.ToString(), out _orderid);

                var order = new Functions.Export_purchase_order(_orderid);
                // The dialog is disposed as soon as its result has been read.
                DialogResult dr = order.ShowDialog();
                order.Dispose();
                if (dr == DialogResult.OK)
                {
                }

            }
            else
                MessageBoxLandaro.Show("Eksport linjer", "Der er ikke valgt nogen købsordre", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

// Context menu items (localmenu) END

// grid start




        void GridOrders_reset_displaylayout()
        {
            // The counter starts at 0 and goes up before each revealed column, so the first
            // revealed column (OrdreStatus) gets position 1.
            int VisiblePosition = 0;
            UltraGridBand band = GridOrders.DisplayLayout.Bands[0];
            // Counts down from the column total so that every column starts with its own position
            // in reverse schema order. With 40 columns, column 0 gets 39, column 1 gets 38 and the
            // last gets 0. Revealed columns later overwrite theirs with 1, 2, 3 and so on.
            int VisiblePosition_invisible_to_end = band.Columns.Count;
            for (int c = 0; c <= band.Columns.Count - 1; c++)
            {
                // Every column starts hidden and left out of the column chooser; only the columns
                // set below with Hidden = false appear by default.
                band.Columns[c].Hidden = true;
                GridFilter.set_default(band.Columns[c], true, Activation.ActivateOnly, FromModul.Purchase);
                band.Columns[c].Header.VisiblePosition = --VisiblePosition_invisible_to_end;
                band.Columns[c].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

                band.Columns[c].MinWidth = 20;

            }



            // Width, MinWidth and MaxWidth are all 120, so the status column keeps a fixed width.
            VisiblePosition++;
            band.Columns["OrdreStatus"].Header.Caption = "Status";
            band.Columns["OrdreStatus"].Width = 120;
            band.Columns["OrdreStatus"].MinWidth = 120;
            band.Columns["OrdreStatus"].MaxWidth = 120;
            band.Columns["OrdreStatus"].Header.VisiblePosition = VisiblePosition;
            band.Columns["OrdreStatus"].Hidden = false;
            band.Columns["OrdreStatus"].CellAppearance.TextHAlign = HAlign.Left;


            VisiblePosition++;
            band.Columns["BilagsNr"].Header.Caption = "BilagNr.";
            band.Columns["BilagsNr"].Width = 50;
            band.Columns["BilagsNr"].MinWidth = 50;
            // The filter cell for the voucher number shows no clear button and places the operator
            // next to the operand.
            band.Columns["BilagsNr"].FilterClearButtonVisible = DefaultableBoolean.False;
            band.Columns["BilagsNr"].FilterOperatorLocation = FilterOperatorLocation.WithOperand;
            band.Columns["BilagsNr"].Header.VisiblePosition = VisiblePosition;
            band.Columns["BilagsNr"].Hidden = false;
            band.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Right;

            VisiblePosition++;
            band.Columns["BilagsDato"].Header.Caption = "Bilagsdato";
            band.Columns["BilagsDato"].Width = 75;
            band.Columns["BilagsDato"].Header.VisiblePosition = VisiblePosition;
            band.Columns["BilagsDato"].Hidden = false;
            band.Columns["BilagsDato"].CellAppearance.TextHAlign = HAlign.Right;

            VisiblePosition++;
            band.Columns["FakKundeNr"].Header.Caption = "KreditorNr.";
            band.Columns["FakKundeNr"].Width = 75;
            band.Columns["FakKundeNr"].Header.VisiblePosition = VisiblePosition;
            band.Columns["FakKundeNr"].Hidden = false;
            band.Columns["FakKundeNr"].CellAppearance.TextHAlign = HAlign.Left;

            VisiblePosition++;
            band.Columns["KreBilagsNr"].Header.Caption = "KreditorBilagsNr";
            band.Columns["KreBilagsNr"].Width = 100;
            band.Columns["KreBilagsNr"].MinWidth = 100;
            band.Columns["KreBilagsNr"].Header.VisiblePosition = VisiblePosition;
            band.Columns["KreBilagsNr"].Hidden = false;
            band.Columns["KreBilagsNr"].CellAppearance.TextHAlign = HAlign.Right;

            VisiblePosition++;
            band.Columns["FakKundeNavn"].Header.Caption = "KreditorNavn";
            band.Columns["FakKundeNavn"].Width = 150;
            band.Columns["FakKundeNavn"].Header.VisiblePosition = VisiblePosition;
            band.Columns["FakKundeNavn"].Hidden = false;
            band.Columns["FakKundeNavn"].CellAppearance.TextHAlign = HAlign.Left;

            VisiblePosition++;
            band.Columns["FakKundeAdr1"].Header.Caption = "KreditorAdresse";
            band.Columns["FakKundeAdr1"].Width = 150;
            band.Columns["FakKundeAdr1"].Header.VisiblePosition = VisiblePosition;
            band.Columns["FakKundeAdr1"].Hidden = false;
            band.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = HAlign.Left;

            VisiblePosition++;
            band.Columns["FakKundePostNr"].Header.Caption = "KreditorPostNr.";
            band.Columns["FakKundePostNr"].Width = 60;
            band.Columns["FakKundePostNr"].Header.VisiblePosition = VisiblePosition;
            band.Columns["FakKundePostNr"].Hidden = false;
            band.Columns["FakKundePostNr"].CellAppearance.TextHAlign = HAlign.Right;

            VisiblePosition++;
            band.Columns["FakKundeBy"].Header.Caption = "KreditorBy";
            band.Columns["FakKundeBy"].Width = 150;
            band.Columns["FakKundeBy"].Header.VisiblePosition = VisiblePosition;
            band.Columns["FakKundeBy"].Hidden = false;
            band.Columns["FakKundeBy"].CellAppearance.TextHAlign = HAlign.Left;



            VisiblePosition++;
            band.Columns["Subtotal"].Header.Caption = "Subtotal";
            band.Columns["Subtotal"].Width = 100;
            band.Columns["Subtotal"].Header.VisiblePosition = VisiblePosition;
            band.Columns["Subtotal"].Hidden = false;
            // Amount columns get the shared number format plus the purchase-module decimal setup;
            // Moms, Ialt, diff and total_check_value repeat the same pair.
            band.Columns["Subtotal"].FormatInfo = tools.NumberFormat(true);
            band.Columns["Subtotal"].amount_decimal_column_purch(false);

            VisiblePosition++;
            band.Columns["Moms"].Header.Caption = "Moms";
            band.Columns["Moms"].Width = 100;
            band.Columns["Moms"].Header.VisiblePosition = VisiblePosition;
            band.Columns["Moms"].Hidden = false;
            band.Columns["Moms"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["Moms"].FormatInfo = tools.NumberFormat(true);
            band.Columns["Moms"].amount_decimal_column_purch(false);

            VisiblePosition++;
            band.Columns["Ialt"].Header.Caption = "I alt";
            band.Columns["Ialt"].Width = 100;
            band.Columns["Ialt"].Header.VisiblePosition = VisiblePosition;
            band.Columns["Ialt"].Hidden = false;
            band.Columns["Ialt"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["Ialt"].FormatInfo = tools.NumberFormat(true);
            band.Columns["Ialt"].amount_decimal_column_purch(false);


            VisiblePosition++;
            band.Columns["LockedBy"].Header.Caption = "Låst af";
            band.Columns["LockedBy"].Width = 75;
            band.Columns["LockedBy"].Header.VisiblePosition = VisiblePosition;
            band.Columns["LockedBy"].Hidden = false;
            band.Columns["LockedBy"].CellAppearance.TextHAlign = HAlign.Left;


            // Hidden 
            band.Columns["PDFEMail"].Header.Caption = "Afsender Email";



            band.Columns["OrdreReference"].Header.Caption = "Vores ref.";

            band.Columns["KundeReference"].Header.Caption = "KreditorRef.";
            band.Columns["KundeReference"].Width = 100;
            band.Columns["KundeReference"].MinWidth = 100;
            // KundeReference is hidden again and gets no new VisiblePosition, so it keeps the one
            // from the loop.
            band.Columns["KundeReference"].Hidden = true;
            band.Columns["KundeReference"].CellAppearance.TextHAlign = HAlign.Left;


            // The counter still advances for hidden columns. LeveringsDato gets 14, Alfa1 15,
            // AppUserName 16 and diff 17, which pushes the visible total_check_value to 18. A
            // column chosen later in the chooser then appears in this slot.
            VisiblePosition++;
            band.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            band.Columns["LeveringsDato"].Width = 75;
            band.Columns["LeveringsDato"].Header.VisiblePosition = VisiblePosition;
            band.Columns["LeveringsDato"].Hidden = true;
            band.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Right;


            VisiblePosition++;
            band.Columns["Alfa1"].Header.Caption = "Ordretekst";
            band.Columns["Alfa1"].Width = 150;
            band.Columns["Alfa1"].Header.VisiblePosition = VisiblePosition;
            band.Columns["Alfa1"].Hidden = true;
            band.Columns["Alfa1"].CellAppearance.TextHAlign = HAlign.Left;


            VisiblePosition++;
            // AppUserName and diff are added as unbound columns only when the bound data lacks
            // them, so repeated layout resets never add them twice. InitializeRow fills both.
            if (!band.Columns.Exists("AppUserName"))
                band.Columns.Add("AppUserName");
            // The same column is captioned as the posting user in the archive view and as the
            // creating user otherwise.
            if (IsArchive)
                band.Columns["AppUserName"].Header.Caption = "Bogført af";
            else
                band.Columns["AppUserName"].Header.Caption = "Oprettet af";
            band.Columns["AppUserName"].Width = 100;
            band.Columns["AppUserName"].Header.VisiblePosition = VisiblePosition;
            band.Columns["AppUserName"].Hidden = true;
            band.Columns["AppUserName"].CellAppearance.TextHAlign = HAlign.Left;

            VisiblePosition++;
            if (!band.Columns.Exists("diff"))
                band.Columns.Add("diff");

            band.Columns["diff"].Header.Caption = "Total check diff";
            band.Columns["diff"].Width = 100;
            band.Columns["diff"].Header.VisiblePosition = VisiblePosition;
            band.Columns["diff"].Hidden = true;
            band.Columns["diff"].FormatInfo = tools.NumberFormat(true);
            band.Columns["diff"].amount_decimal_column_purch(false);

            VisiblePosition++;
            band.Columns["total_check_value"].Header.Caption = "Check beløb";
            band.Columns["total_check_value"].Width = 100;
            band.Columns["total_check_value"].Header.VisiblePosition = VisiblePosition;
            band.Columns["total_check_value"].Hidden = false;
            band.Columns["total_check_value"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["total_check_value"].FormatInfo = tools.NumberFormat(true);
            band.Columns["total_check_value"].amount_decimal_column_purch(false);

            // The bank columns only get captions and stay hidden as the loop left them.
            band.Columns["BankNavn"].Header.Caption = "Bank navn";
            band.Columns["BankRegNr"].Header.Caption = "Bank RegNr.";
            band.Columns["BankKontoNr"].Header.Caption = "Bank KontoNr.";
            band.Columns["BankIBAN"].Header.Caption = "Bank IBAN";
            band.Columns["BankSWITFT"].Header.Caption = "Bank SWITFT";


            // Additional_col holds the thirteen columns revealed first, positions 1 to 13.
            // last_cols names every column configured here plus FakUdlaest. Both arrays, the band
            // and the Purchase module go to the shared default-settings helper.
            string[] Additional_col = new string[] { "OrdreStatus", "BilagsNr", "BilagsDato", "FakKundeNr", "KreBilagsNr", "FakKundeNavn", "FakKundeAdr1", "FakKundePostNr", "FakKundeBy", "Subtotal", "Moms", "Ialt", "LockedBy" };
            string[] last_cols = new string[] { "FakKundeAdr1", "FakKundeBy", "BilagsDato", "BilagsNr", "FakKundeNr", "Alfa1", "FakKundeNavn", "LeveringsDato", "LockedBy", "FakKundePostNr", "OrdreStatus", "FakUdlaest", "Moms", "Subtotal", "Ialt", "OrdreReference", "KundeReference", "PDFEmail", "KreBilagsNr", "total_check_value", "diff", "AppUserName", "BankNavn", "BankRegNr", "BankKontoNr", "BankIBAN", "BankSWITFT" };



            ultragrid.set_grid_column_default_settings(band, last_cols, Additional_col, true, FromModul.Purchase);
            ultragrid.set_grid_override_settings(GridOrders, true, true, true, true, AutoFitStyle.ExtendLastColumn, CellClickAction.EditAndSelectText);


            // Captures the layout built above before any saved layout is applied. The column
            // chooser later receives it as df_grid_display.
            df_grid_display = ultragrid.get_displaylayout(GridOrders);
            // Loads the layout saved under this form's name; a false result leads to one more
            // identical call.
            if (ultragrid.sel_displaylayout(GridOrders, ThisName) == false)
            {
                ultragrid.sel_displaylayout(GridOrders, ThisName);
            }


            // Multi-column header sorting and the status comparer are set after the saved layout
            // is loaded, so these assignments are what remain in effect.
            band.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            // OrdreStatus sorts through StatusSortComparer instead of the default comparison of
            // cell values.
            band.Columns["OrdreStatus"].SortComparer = new Landaro.Utilities.StatusSortComparer();


        }

        /// <summary>
        /// Each InitializeLayout event, for example after the grid is bound again, rebuilds the
        /// whole layout from scratch.
        /// </summary>
        void GridOrders_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            GridOrders_reset_displaylayout();
        }
        void GridOrders_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            decimal _ialt = 0;
            // Values that fail to parse count as 0, so an empty total or check value leaves that
            // term at 0 in the difference.
            decimal.TryParse(e.Row.Cells["ialt"].Value.ToString(), out _ialt);

            decimal _total_check_value = 0;
            decimal.TryParse(e.Row.Cells["total_check_value"].Value.ToString(), out _total_check_value);

            bool _use_total_check = false;
            // bool.TryParse accepts only "True" or "False" in any case; any other text, such as
            // "1", leaves the check off and diff unset.
            bool.TryParse(e.Row.Cells["use_total_check"].Value.ToString(), out _use_total_check);
            // diff is the order total minus the entered check amount, e.g. 1250.00 − 1200.00 =
            // 50.00, written only when the column exists and the check is on.
            if (e.Row.Cells.Exists("diff") && _use_total_check)
                e.Row.Cells["diff"].Value = _ialt - _total_check_value;


            // Each known status gives the status cell a named style and the row selector a
            // matching colour. UdlaestEangifolge and any other status keep the existing
            // appearance.
            if ((int)e.Row.Cells["OrdreStatus_id"].Value == (int)KOBEnum.Status.Draft)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "Rainbow 01 White";
                e.Row.RowSelectorAppearance.BackColor = Color.White;
            }
            else if ((int)e.Row.Cells["OrdreStatus_id"].Value == (int)KOBEnum.Status.Done)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "Rainbow 15 Yellow";
                e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(255, 241, 118);
            }
            else if ((int)e.Row.Cells["OrdreStatus_id"].Value == (int)KOBEnum.Status.Approved)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "Rainbow 12 Light Green";
                e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(174, 213, 129);
            }
            else if ((int)e.Row.Cells["OrdreStatus_id"].Value == (int)KOBEnum.Status.PrintedDraft)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "Rainbow 20 Blue Grey";
                e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(144, 164, 174);
            }
            else if ((int)e.Row.Cells["OrdreStatus_id"].Value == (int)KOBEnum.Status.Sent)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "Rainbow 07 Deep Blue";
                e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(0, 72, 129);
            }
            else if ((int)e.Row.Cells["OrdreStatus_id"].Value == (int)KOBEnum.Status.UdlaestEangifolge)
            {
            }
            // The user lookup runs inside try so that a failure is logged and row initialisation
            // still finishes.
            try //.. #BookedBy
            {
                int _BookedBy = 0;

                // Without a c_by cell, _BookedBy stays 0 and the lookup searches for id 0.
                if (e.Row.Cells.Exists("c_by"))
                    int.TryParse(e.Row.Cells["c_by"].Value.ToString(), out _BookedBy);

                // Finds the user whose id equals c_by; FirstOrDefault gives null when no row
                // matches, and the AppUserName cell is then left unchanged.
                var item = dt_appusers.AsEnumerable().Where(b => b.Field<int>("id") == _BookedBy).Select(b => new { Loginname = b.Field<string>("Loginname") }).ToList().FirstOrDefault();

                if (item != null)
                    if (e.Row.Cells.Exists("AppUserName"))
                        e.Row.Cells["AppUserName"].Value = item.Loginname;
            }
            catch (Exception ex)
            {
                // The second argument is the current time as text, with '/' and spaces turned into
                // '_' and ':' removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PurchaseOrder.cs gridBilag_InitializeRow (#BookedBy)", ex, "");
            }

        }
        void GridOrders_AfterRowActivate(object sender, EventArgs e)
        {
            // An active row with a non-negative index loads that order; otherwise the totals are
            // reset to zero and most tools are switched off.
            if ((GridOrders.ActiveRow != null) && (GridOrders.ActiveRow.Index >= 0))
            {
                // Tab 0 and the other tabs pass opposite pipe-separated tool lists: book, udlæs,
                // print draft and orderflow sit in the second list on tab 0 and in the first list
                // elsewhere.
                if (mcTab.SelectedTab.Index == 0)
                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|refresh|exitform|localmenu|indlæs|delline|search|showposter|documents|showposter|documents", "book|udlæs|print draft|orderflow", ultraToolbarsManager1);
                else
                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("book|udlæs|print draft|orderflow|refresh|documents", "add|delline|indlæs|exitform", ultraToolbarsManager1);

                // Assumes the binding source's current item is the order shown in the active grid
                // row.
                PurchaseOrder_HeaderList row = (PurchaseOrder_HeaderList)BsList.Current;

                this.Text = GetFormTitle(row.BilagsNr.ToString());
                // Any id of 0 or below loads the detail for id 0.
                if (row.id > 0)
                    DetailData(row.id, false);
                else
                    DetailData(0, false);


                // Header totals are refreshed after DetailData has loaded the selected order.
                UpdateHeaderTotals(false);
            }
            else
            {
                // A zero decimal with scale 2, shown as 0.00.
                decimal _value1 = new decimal(0, 0, 0, false, 2);
                // The {0:F2} format has no effect on a string argument, so each box shows the
                // "#,##0.00" result, with the current culture's separators.
                TbSubtotal.Text = string.Format("{0:F2}", _value1.ToString("#,##0.00"));
                tbBundRabatPct.Text = string.Format("{0:F2}", _value1.ToString("#,##0.00"));
                tbFragt.Text = string.Format("{0:F2}", _value1.ToString("#,##0.00"));
                tbMomspligtigt.Text = string.Format("{0:F2}", _value1.ToString("#,##0.00"));
                tbMoms.Text = string.Format("{0:F2}", _value1.ToString("#,##0.00"));
                tbRound.Text = string.Format("{0:F2}", _value1.ToString("#,##0.00"));
                tbTotal.Text = string.Format("{0:F2}", _value1.ToString("#,##0.00"));

                // With no active row, only add, refresh, exitform, localmenu and search are in the
                // first list.
                MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|refresh|exitform|localmenu|search", "indlæs|udlæs|book|delline|print draft|showposter|documents|orderflow", ultraToolbarsManager1);
            }

        }
        void GridOrders_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if ((GridOrders.ActiveRow != null) && (GridOrders.ActiveRow.Index != -1))
            {
                // A double-click opens the order through ToolClick_indlaes only on tab 0; other
                // tabs ignore it.
                if (mcTab.SelectedTab.Index == 0)
                {
                    if ((GridOrders.ActiveRow != null) && (GridOrders.ActiveRow.Index != -1))
                        ToolClick_indlaes();
                }

            }
        }
        void GridOrders_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            if ((GridOrders.ActiveRow != null) && (GridOrders.ActiveRow.Index != -1))
            {
                if (mcTab.SelectedTab.Index == 0)
                {
                    // On tab 0, a double-clicked cell activates and selects its own row, which can
                    // differ from the row active before the click.
                    e.Cell.Row.Activate();
                    e.Cell.Row.Selected = true;
                }
            }
        }
        void GridOrders_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Delete && (GridOrders.ActiveRow != null) && (GridOrders.ActiveRow.Index != -1))
            {
            }
        }

        void GridOrders_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            // Passes the current layout, the form name and the default layout captured in
            // GridOrders_reset_displaylayout to the shared column-chooser handler.
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, GridOrders, ThisName, e, df_grid_display);
        }

        void GridOrders_Leave(object sender, EventArgs e)
        {
            // When focus leaves the grid, the active row is activated and marked selected again.
            if (GridOrders.ActiveRow != null)
            {
                GridOrders.ActiveRow.Activate();
                GridOrders.ActiveRow.Selected = true;
            }
        }

    }
}
