/*
 * Handles the purchase-order form's toolbar actions and sets up its orders grid. The import
 * actions show a small wait form, hand it to a third-party file fetch, and then reload the list
 * through MainListData, keeping the current order selected only when exactly one row is selected.
 * The export actions write GridOrders or GridLines to a file with Grid_export.excel and offer to
 * open the result. GridOrders_reset_displaylayout runs from the grid's InitializeLayout event: it
 * hides every column, then shows and orders a fixed set, saves that default layout in
 * df_grid_display and applies the layout stored under ThisName. GridOrders_InitializeRow then
 * fills the derived cells of each row and colours it by status.
 */
using Landaro.Functions;
using Landaro.ThirdParty.Ediva;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.SQLFunc;
using Landaro.Utilities.Loader;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using StatusSortComparer = Landaro.Kob.StatusSortComparer;

namespace Landaro.Shared_forms
{
    public partial class PurchaseOrder : Form
    {

        /// <summary>
        /// Shared by every action that shows progress; each call replaces it with a new instance,
        /// so it only ever refers to the most recent wait form. It is also passed into the import
        /// calls so they can update its text.
        /// </summary>
        public Landaro.Utilities.Loader.WaitFormSmall _runWaitForm;





        /// <summary>
        /// Layout name passed to sel_displaylayout, which applies it after the default layout has
        /// been captured.
        /// </summary>
        string ThisName;
        /// <summary>
        /// Byte snapshot of the layout built in code, taken just before any saved layout is
        /// applied, so it keeps the default arrangement rather than the user's.
        /// </summary>
        byte[] df_grid_display;

        /// <summary>
        /// Runs the file import and then rebuilds the order list; the wait form stays open for both
        /// steps and is closed and disposed at the end.
        /// </summary>
        private void ItemClick_Ediva_get_all()
        {
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Ediva: indlæser");
            // The wait form is passed in so the import can change its text while it runs.
            Landaro.ThirdParty.Ediva.EdivaFiles.get_files(_runWaitForm);
            // The current order is kept only when a row is active and exactly one row is selected;
            // with two selected rows, or none, the list is reloaded with id -1 and
            // SelectRowOn.lastrow.
            if ((GridOrders.ActiveRow != null) && (GridOrders.Selected.Rows.Count == 1))
            {
                MainListData(true, bsHeaderItem.id, SelectRowOn.rowid);
            }
            else
            {
                MainListData(true, -1, SelectRowOn.lastrow);
            }

            _runWaitForm.CloseWaitForm();
            _runWaitForm.Dispose();
        }
        /// <summary>
        /// Same sequence as the other import action: show the wait form, fetch files, reload the
        /// list with the same reselect rule, then close and dispose the wait form.
        /// </summary>
        private void ItemClick_IDSolution_get_all()
        {
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("IDSolution: indlæser");
            Landaro.ThirdParty.IDSolution.IDSolutionFiles.get_files(_runWaitForm);
            if ((GridOrders.ActiveRow != null) && (GridOrders.Selected.Rows.Count == 1))
            {
                MainListData(true, bsHeaderItem.id, SelectRowOn.rowid);
            }
            else
            {
                MainListData(true, -1, SelectRowOn.lastrow);
            }

            _runWaitForm.CloseWaitForm();
            _runWaitForm.Dispose();

        }
        /// <summary>
        /// Asks for a scan id and imports that one document; any exception from the dialog or the
        /// import is logged and not rethrown.
        /// </summary>
        private void ItemClick_IDSolution_get_specific()
        {
            try
            {
                var prompt = new Prompt_single_tbx
                {
                    Text = "Købsordre import",
                    LblTextBox = { Text = "Scannings Id" }
                };
                // Cancelling the dialog skips the import entirely.
                if (prompt.ShowDialog() == DialogResult.OK)
                {
                    // The text box content is passed as typed, so an empty entry still reaches
                    // GetDocument.
                    Landaro.ThirdParty.IDSolution.IDSolutionFiles.GetDocument(prompt.TbxData.Text);
                }
            }
            catch (Exception e_trycatch)
            {
                // The timestamp argument is DateTime.Now as a string, with slashes and spaces
                // turned into underscores and colons removed, giving a value without those
                // characters.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PurchaseOrder.cs ItemClick_bilagscan_get_specific (#FULL)", e_trycatch, "");
            }
        }

        /// <summary>
        /// Opens the document overview as a modal dialog; exceptions are logged the same way as in
        /// the other import actions.
        /// </summary>
        private void ItemClick_IDSolution_get_overview()
        {
            try
            {
                new ThirdParty.IDSolution.ListOfDocuments { Text = "Købsordre import overblik" }.ShowDialog();
            }
            catch (Exception e_trycatch)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PurchaseOrder.cs ItemClick_IDSolution_get_overview (#FULL)", e_trycatch, "");
            }
        }

        /// <summary>
        /// Exports the whole orders grid and, on success, offers to open the written file.
        /// </summary>
        private void ItemClick_list_to_excel()
        {
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Eksporter til Excel");
            // Filled by Grid_export.excel through ref; it is only used when the export returns
            // true.
            string excelPath = "";

            if (Grid_export.excel(GridOrders, ref excelPath))
            {
                _runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");
                if (LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Process.Start with a file path opens it in the application associated with
                    // its file type.
                    Process.Start(excelPath);
                }
            }
            else
            {
                // On failure only the wait-form text changes, and the form is closed straight
                // after, so the message may barely show.
                _runWaitForm.SetLoaderText("Eksport [ 'Fejl' ]");
            }

            _runWaitForm.CloseWaitForm();
            _runWaitForm.Dispose();
        }
        /// <summary>
        /// Exports the lines grid, but only when the orders grid has an active row whose Index is
        /// not -1; otherwise nothing happens and no message is shown.
        /// </summary>
        private void ItemClick_lines_to_excel()
        {
            if (GridOrders.ActiveRow != null && GridOrders.ActiveRow.Index != -1) {   
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Eksporter til Excel");
                string excelPath = "";

                if (Grid_export.excel(GridLines, ref excelPath))
                {
                    _runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");
                    if (LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        Process.Start(excelPath);
                    }
                }
                else
                {
                    _runWaitForm.SetLoaderText("Eksport [ 'Fejl' ]");
                }

                _runWaitForm.CloseWaitForm();
                _runWaitForm.Dispose();
            }

        }
        /// <summary>
        /// Opens the export dialog for the active order. Unlike the lines export, it shows a
        /// message when no order is active.
        /// </summary>
        private void ItemClick_Lines_to_file()
        {
            if (GridOrders.ActiveRow != null && GridOrders.ActiveRow.Index != -1) {
                var _PurchId = 0;
                // A DBNull id becomes an empty string, which TryParse rejects, so _PurchId stays 0
                // and the dialog is opened with 0.
                int.TryParse(GridOrders.ActiveRow.Cells["id"].Value.ToString(), out _PurchId);

                var prompt = new Export_purchase_order(_PurchId);
                prompt.ShowDialog();
                // Disposed right after the modal dialog returns, because ShowDialog does not
                // dispose the form.
                prompt.Dispose();
            }
            else
            {
                LandaroMessageBox.Show("Der er ikke valgt nogen købsordre", "Eksport linjer", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Builds the default orders layout. Every column is first hidden and given a reversed
        /// position, then the chosen columns are captioned, sized and placed from position 1
        /// upward. The shared grid helpers then run, the layout is snapshotted, and the saved
        /// layout is applied.
        /// </summary>
        private void GridOrders_reset_displaylayout()
        {
            // Incremented before each placed column, so the first one, OrdreStatus, gets position
            // 1.
            int displaypos = 0;
            UltraGridBand gridBand = GridOrders.DisplayLayout.Bands[0];

            // Counts down from the column count. With 40 columns, column 0 gets position 39 and
            // column 39 gets 0, so columns not placed later keep this reversed order.
            int iCol_position = gridBand.Columns.Count;
            for (int i = 0; i <= gridBand.Columns.Count - 1; i++)
            {
                gridBand.Columns[i].Hidden = true;
                // Filter defaults are set for every column before any column-specific filter
                // settings below.
                GridFilter.set_default(gridBand.Columns[i], true);
                gridBand.Columns[i].Header.VisiblePosition = iCol_position = iCol_position - 1;
                // All columns start excluded from the column chooser; the helper called at the end
                // receives the lists of columns it works on.
                gridBand.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                // The 20-pixel minimum applies to every column unless a block below raises it.
                gridBand.Columns[i].MinWidth = 20;
            }

            // The visible positions traced from here are OrdreStatus 1, BilagsNr 2, BilagsDato 3,
            // ForfaldsDato 4, LeveringsDato 5, FakKundeNr 6, KreBilagsNr 7, requisition_number 8,
            // FakKundeNavn 9, FakKundeAdr1 10, FakKundePostNr 11, FakKundeBy 12, FakKundeLand 13,
            // Subtotal 14, Moms 15, Ialt 16, LockedBy 17, Alfa1 18, AppUserName 19, diff 20,
            // total_check_value 21.
            displaypos++;
            gridBand.Columns["OrdreStatus"].Header.Caption = "Status";
            gridBand.Columns["OrdreStatus"].Width = 120;
            gridBand.Columns["OrdreStatus"].MinWidth = 120;
            gridBand.Columns["OrdreStatus"].Header.VisiblePosition = displaypos;
            gridBand.Columns["OrdreStatus"].Hidden = false;
            gridBand.Columns["OrdreStatus"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            displaypos++;
            gridBand.Columns["BilagsNr"].Header.Caption = "BilagNr.";
            gridBand.Columns["BilagsNr"].Width = 50;
            gridBand.Columns["BilagsNr"].MinWidth = 50;
            // BilagsNr is the only column given its own filter row settings: no clear button, and
            // the operator shown with the operand.
            gridBand.Columns["BilagsNr"].FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
            gridBand.Columns["BilagsNr"].FilterOperatorLocation = FilterOperatorLocation.WithOperand;
            gridBand.Columns["BilagsNr"].Header.VisiblePosition = displaypos;
            gridBand.Columns["BilagsNr"].Hidden = false;
            gridBand.Columns["BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            displaypos++;

            gridBand.Columns["BilagsDato"].Header.Caption = "Bilagsdato";
            gridBand.Columns["BilagsDato"].Width = 100;
            gridBand.Columns["BilagsDato"].Header.VisiblePosition = displaypos;
            gridBand.Columns["BilagsDato"].Hidden = false;
            gridBand.Columns["BilagsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            displaypos++;
            gridBand.Columns["ForfaldsDato"].Header.Caption = "Forfaldsdato";
            gridBand.Columns["ForfaldsDato"].Width = 100;
            gridBand.Columns["ForfaldsDato"].Header.VisiblePosition = displaypos;
            gridBand.Columns["ForfaldsDato"].Hidden = false;
            gridBand.Columns["ForfaldsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            displaypos++;
            gridBand.Columns["LeveringsDato"].Header.Caption = "Leveringsdato";
            gridBand.Columns["LeveringsDato"].Width = 100;
            gridBand.Columns["LeveringsDato"].Header.VisiblePosition = displaypos;
            gridBand.Columns["LeveringsDato"].Hidden = false;
            gridBand.Columns["LeveringsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            displaypos++;
            gridBand.Columns["FakKundeNr"].Header.Caption = "KreditorNr.";
            gridBand.Columns["FakKundeNr"].Width = 75;
            gridBand.Columns["FakKundeNr"].Header.VisiblePosition = displaypos;
            gridBand.Columns["FakKundeNr"].Hidden = false;
            gridBand.Columns["FakKundeNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            displaypos++;
            gridBand.Columns["KreBilagsNr"].Header.Caption = "KreditorBilagsNr";
            gridBand.Columns["KreBilagsNr"].Width = 100;
            gridBand.Columns["KreBilagsNr"].MinWidth = 100;
            gridBand.Columns["KreBilagsNr"].Header.VisiblePosition = displaypos;
            gridBand.Columns["KreBilagsNr"].Hidden = false;
            gridBand.Columns["KreBilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            displaypos++;
            gridBand.Columns["requisition_number"].Header.Caption = "Rekv. nr.";
            gridBand.Columns["requisition_number"].Width = 100;
            gridBand.Columns["requisition_number"].MinWidth = 100;
            gridBand.Columns["requisition_number"].Header.VisiblePosition = displaypos;
            gridBand.Columns["requisition_number"].Hidden = false;
            gridBand.Columns["requisition_number"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            displaypos++;
            gridBand.Columns["FakKundeNavn"].Header.Caption = "KreditorNavn";
            gridBand.Columns["FakKundeNavn"].Width = 150;
            gridBand.Columns["FakKundeNavn"].Header.VisiblePosition = displaypos;
            gridBand.Columns["FakKundeNavn"].Hidden = false;
            gridBand.Columns["FakKundeNavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            displaypos++;
            gridBand.Columns["FakKundeAdr1"].Header.Caption = "KreditorAdresse";
            gridBand.Columns["FakKundeAdr1"].Width = 150;
            gridBand.Columns["FakKundeAdr1"].Header.VisiblePosition = displaypos;
            gridBand.Columns["FakKundeAdr1"].Hidden = false;
            gridBand.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            displaypos++;
            gridBand.Columns["FakKundePostNr"].Header.Caption = "KreditorPostNr.";
            gridBand.Columns["FakKundePostNr"].Width = 60;
            gridBand.Columns["FakKundePostNr"].Header.VisiblePosition = displaypos;
            gridBand.Columns["FakKundePostNr"].Hidden = false;
            gridBand.Columns["FakKundePostNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            displaypos++;
            gridBand.Columns["FakKundeBy"].Header.Caption = "KreditorBy";
            gridBand.Columns["FakKundeBy"].Width = 150;
            gridBand.Columns["FakKundeBy"].Header.VisiblePosition = displaypos;
            gridBand.Columns["FakKundeBy"].Hidden = false;
            gridBand.Columns["FakKundeBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            displaypos++;
            gridBand.Columns["FakKundeLand"].Header.Caption = "KreditorLand";
            gridBand.Columns["FakKundeLand"].Width = 150;
            gridBand.Columns["FakKundeLand"].Header.VisiblePosition = displaypos;
            gridBand.Columns["FakKundeLand"].Hidden = false;
            gridBand.Columns["FakKundeLand"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            displaypos++;
            gridBand.Columns["Subtotal"].Header.Caption = "Subtotal";
            gridBand.Columns["Subtotal"].Width = 100;
            gridBand.Columns["Subtotal"].Header.VisiblePosition = displaypos;
            gridBand.Columns["Subtotal"].Hidden = false;
            // The number format is set before amount_decimal_column_purch, so that helper runs on
            // a column that already has this FormatInfo.
            gridBand.Columns["Subtotal"].FormatInfo = tools.NumberFormat();
            GridValues.amount_decimal_column_purch(gridBand.Columns["Subtotal"]);

            displaypos++;
            gridBand.Columns["Moms"].Header.Caption = "Moms";
            gridBand.Columns["Moms"].Width = 100;
            gridBand.Columns["Moms"].Header.VisiblePosition = displaypos;
            gridBand.Columns["Moms"].Hidden = false;
            gridBand.Columns["Moms"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            gridBand.Columns["Moms"].FormatInfo = tools.NumberFormat();
            GridValues.amount_decimal_column_purch(gridBand.Columns["Moms"]);

            displaypos++;
            gridBand.Columns["Ialt"].Header.Caption = "I alt";
            gridBand.Columns["Ialt"].Width = 100;
            gridBand.Columns["Ialt"].Header.VisiblePosition = displaypos;
            gridBand.Columns["Ialt"].Hidden = false;
            gridBand.Columns["Ialt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            gridBand.Columns["Ialt"].FormatInfo = tools.NumberFormat();
            GridValues.amount_decimal_column_purch(gridBand.Columns["Ialt"]);

            displaypos++;
            gridBand.Columns["LockedBy"].Header.Caption = "Låst af";
            gridBand.Columns["LockedBy"].Width = 75;
            gridBand.Columns["LockedBy"].Header.VisiblePosition = displaypos;
            gridBand.Columns["LockedBy"].Hidden = false;
            gridBand.Columns["LockedBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // These columns only get a caption; they stay hidden and keep the reversed position
            // from the first loop.
            gridBand.Columns["PDFEMail"].Header.Caption = "Afsender Email";

            gridBand.Columns["OrdreReference"].Header.Caption = "Vores ref.";

            // KundeReference is sized but explicitly kept hidden and gets no new position.
            gridBand.Columns["KundeReference"].Header.Caption = "KreditorRef.";
            gridBand.Columns["KundeReference"].Width = 100;
            gridBand.Columns["KundeReference"].MinWidth = 100;
            gridBand.Columns["KundeReference"].Hidden = true;
            gridBand.Columns["KundeReference"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            displaypos++;
            // Alfa1 takes position 18 but stays hidden, so the order is ready if a user shows it.
            gridBand.Columns["Alfa1"].Header.Caption = "Ordretekst";
            gridBand.Columns["Alfa1"].Width = 150;
            gridBand.Columns["Alfa1"].Header.VisiblePosition = displaypos;
            gridBand.Columns["Alfa1"].Hidden = true;
            gridBand.Columns["Alfa1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            displaypos++;
            // AppUserName is added as an unbound column when the data source lacks it, because
            // GridOrders_InitializeRow fills it from dt_appusers.
            if (!gridBand.Columns.Exists("AppUserName"))
            {
                gridBand.Columns.Add("AppUserName");
            }
            // The same column is labelled as the booking user in the archive view and as the
            // creating user otherwise.
            if (IsArchive)
            {
                gridBand.Columns["AppUserName"].Header.Caption = "Bogført af";
            }
            else
            {
                gridBand.Columns["AppUserName"].Header.Caption = "Oprettet af";
            }
            gridBand.Columns["AppUserName"].Width = 100;
            gridBand.Columns["AppUserName"].Header.VisiblePosition = displaypos;
            gridBand.Columns["AppUserName"].Hidden = true;
            gridBand.Columns["AppUserName"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            displaypos++;
            // diff is also added unbound when missing; GridOrders_InitializeRow writes the total
            // minus the check amount into it.
            if (!gridBand.Columns.Exists("diff"))
            {
                gridBand.Columns.Add("diff");
            }
            gridBand.Columns["diff"].Header.Caption = "Total check diff";
            gridBand.Columns["diff"].Width = 100;
            gridBand.Columns["diff"].Header.VisiblePosition = displaypos;
            gridBand.Columns["diff"].Hidden = true;
            gridBand.Columns["diff"].FormatInfo = tools.NumberFormat();
            GridValues.amount_decimal_column_purch(gridBand.Columns["diff"]);

            displaypos++;
            gridBand.Columns["total_check_value"].Header.Caption = "Check beløb";
            gridBand.Columns["total_check_value"].Width = 100;
            gridBand.Columns["total_check_value"].Header.VisiblePosition = displaypos;
            gridBand.Columns["total_check_value"].Hidden = false;
            gridBand.Columns["total_check_value"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            gridBand.Columns["total_check_value"].FormatInfo = tools.NumberFormat();
            GridValues.amount_decimal_column_purch(gridBand.Columns["total_check_value"]);

            // The bank and scan columns only get captions and stay hidden.
            gridBand.Columns["BankNavn"].Header.Caption = "Bank navn";
            gridBand.Columns["BankRegNr"].Header.Caption = "Bank RegNr.";
            gridBand.Columns["BankKontoNr"].Header.Caption = "Bank KontoNr.";
            gridBand.Columns["BankIBAN"].Header.Caption = "Bank IBAN";
            gridBand.Columns["BankSWITFT"].Header.Caption = "Bank SWITFT";

            gridBand.Columns["scan_id"].Header.Caption = "Scan id";


            // The 13 names here are all among the 31 names in the second list; both arrays go to
            // set_grid_column_default_settings.
            string[] visible_group_filter = new string[] { "OrdreStatus", "BilagsNr", "BilagsDato", "FakKundeNr", "KreBilagsNr", "FakKundeNavn", "FakKundeAdr1", "FakKundePostNr", "FakKundeBy", "Subtotal", "Moms", "Ialt", "LockedBy" };
            string[] trans_group_filter = new string[] { "FakKundeAdr1", "FakKundeBy", "BilagsDato", "ForfaldsDato", "LeveringsDato", "BilagsNr", "FakKundeNr", "Alfa1", "FakKundeNavn", "LockedBy", "FakKundePostNr", "OrdreStatus", "FakUdlaest", "Moms", "Subtotal", "Ialt", "OrdreReference", "KundeReference", "PDFEmail", "KreBilagsNr", "total_check_value", "diff", "AppUserName", "BankNavn", "BankRegNr", "BankKontoNr", "BankIBAN", "BankSWITFT" , "FakKundeLand", "requisition_number", "scan_id" };

            Functions.ultragrid.set_grid_column_default_settings(gridBand, trans_group_filter, visible_group_filter);

            Functions.ultragrid.set_grid_override_settings(GridOrders, true, true, true, true, AutoFitStyle.ExtendLastColumn, CellClickAction.CellSelect);

            // The snapshot must come before sel_displaylayout so df_grid_display holds this
            // code-built layout and not the applied saved one.
            df_grid_display = Functions.ultragrid.get_displaylayout(GridOrders);
            Functions.ultragrid.sel_displaylayout(GridOrders, ThisName);

            // Set after the saved layout is applied, so multi-column header sorting is enabled
            // whatever that layout contains.
            gridBand.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;

            // Status sorting goes through StatusSortComparer rather than comparing the caption
            // text.
            gridBand.Columns["OrdreStatus"].SortComparer = new StatusSortComparer();
        }
        /// <summary>
        /// Rebuilds the default layout each time the grid raises InitializeLayout, which happens
        /// when its data source is bound.
        /// </summary>
        private void GridOrders_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            GridOrders_reset_displaylayout();
        }

        /// <summary>
        /// Fills the derived cells of one row and colours it by status. The grid raises this event
        /// for each row as it is created and again when its values change, so it must be safe to
        /// run more than once.
        /// </summary>
        private void GridOrders_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            decimal tmdec;
            tmdec = 0;
            // Unparsable or empty values leave these locals at 0 or false, so a blank total counts
            // as 0.
            decimal.TryParse(e.Row.Cells["ialt"].Value.ToString(), out tmdec);
            decimal _check_totalValue;
            _check_totalValue = 0;
            decimal.TryParse(e.Row.Cells["total_check_value"].Value.ToString(), out _check_totalValue);
            bool _use_total_check;
            _use_total_check = false;
            bool.TryParse(e.Row.Cells["use_total_check"].Value.ToString(), out _use_total_check);
            // diff is only written when the row uses the total check. For example, a total of
            // 1250.00 and a check value of 1200.00 give 50.00; when the check is not used, diff
            // keeps whatever value it already had.
            if (e.Row.Cells.Exists("diff") && _use_total_check)
            {
                e.Row.Cells["diff"].Value = (tmdec - _check_totalValue);
            }


            // The cast needs the cell to hold a boxed int; this code is outside the try blocks, so
            // an exception here is not caught in this method.
            if (((int)e.Row.Cells["OrdreStatus_id"].Value) == (int)Landaro.Utilities.OrdreStatus_e.Oprettet)
            {
                // Oprettet, Godkendt, Delvis, Bogfoert and PostetGEN map to GridStatus 1, 4, 3
                // Light, 6 and 7, applied to both the status cell and the row selector. Any other
                // status leaves both styles unchanged.
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "GridStatus 1";
                e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 1";
            }
            else if (((int)e.Row.Cells["OrdreStatus_id"].Value) == (int)Landaro.Utilities.OrdreStatus_e.Godkendt)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "GridStatus 4";
                e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 4";
            }
            else if (((int)e.Row.Cells["OrdreStatus_id"].Value) == (int)Landaro.Utilities.OrdreStatus_e.Delvis)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "GridStatus 3 Light";
                e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 3 Light";
            }
            else if (((int)e.Row.Cells["OrdreStatus_id"].Value) == (int)Landaro.Utilities.OrdreStatus_e.Bogfoert)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "GridStatus 6";
                e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 6";
            }
            else if (((int)e.Row.Cells["OrdreStatus_id"].Value) == (int)Landaro.Utilities.OrdreStatus_e.PostetGEN)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "GridStatus 7";
                e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 7";
            }

            try
            {
                int _BookedBy = 0;
                // Without a c_by column the id stays 0, and the lookup below only matches a user
                // with id 0.
                if (e.Row.Cells.Exists("c_by"))
                {
                    int.TryParse(e.Row.Cells["c_by"].Value.ToString(), out _BookedBy);
                }
                // FirstOrDefault returns null when no user has that id, and AppUserName is then
                // left untouched. A DBNull id in dt_appusers makes Field<int> throw, which the
                // catch below logs.
                var _appuser = dt_appusers.AsEnumerable().Where(b => b.Field<int>("id") == _BookedBy).Select(b => new { Loginname = b.Field<string>("Loginname") }).ToList().FirstOrDefault();
                if (_appuser != null && e.Row.Cells.Exists("AppUserName"))
                {
                    e.Row.Cells["AppUserName"].Value = _appuser.Loginname;
                }
            }
            catch (Exception e_trycatch)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PurchaseOrder.cs gridBilag_InitializeRow (#BookedBy)", e_trycatch, "");
            }

            try
            {
                string _LockedBy = "";
                if (e.Row.Cells.Exists("LockedBy"))
                {
                    // The current LockedBy text and the m_by id are passed to GetLockedBy, and its
                    // result replaces the cell value.
                    _LockedBy = Convert.ToString(e.Row.Cells["LockedBy"].Value);
                }
                int _LockedBy_ID = 0;
                if (e.Row.Cells.Exists("m_by"))
                {
                    int.TryParse(Convert.ToString(e.Row.Cells["m_by"].Value), out _LockedBy_ID);
                }
                // Written even when LockedBy does not exist; the resulting exception is logged by
                // the catch below.
                e.Row.Cells["LockedBy"].Value = GetLockedBy(_LockedBy, _LockedBy_ID);
            }
            catch (Exception e_trycatch)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PurchaseOrder.cs gridBilag_InitializeRow (#LockedBy)", e_trycatch, "");
            }


            // Commits the cell values written above to the bound data row.
            e.Row.Update();

        }
    }
}
