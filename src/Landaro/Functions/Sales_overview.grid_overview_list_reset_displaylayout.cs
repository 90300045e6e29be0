/*
 * Sets up how the sales overview grid looks and handles the form's buttons and check boxes. The
 * layout method sets the first band's columns one by one: width, filter UI, position, visibility,
 * alignment, number format and finally captions. It also adds an unbound text column that the
 * InitializeRow handler fills for each row from the hidden numeric product type. The event
 * handlers reload data, export either of two grids to Excel behind a wait form, and re-query the
 * line list from one of four sources picked by _showThisType, rebinding the grid only when rows
 * come back.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Utilities;
using SplashScreen;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using ToolLib;

namespace Landaro.Functions
{
    public partial class Sales_overview : Form
    {

        #region Metoder

        /// <summary>
        /// Expects band 0 to already hold the bound columns quantity, product_no, product_type,
        /// text and the four price columns, because only product_type_display is checked for and
        /// created here. Each column gets the same filter, display and NoEdit settings, so the grid
        /// is read-only.
        /// </summary>
        private void grid_overview_list_reset_displaylayout()
        {
            // Raised by one before each column, so the visible positions run 1 to 9 in the order
            // below: quantity 1, product_no 2, product_type 3, product_type_display 4, text 5,
            // purchase_price 6, sales_price 7, purchase_price_total 8, sales_price_total 9.
            int col_pos = 0;
            UltraGridBand ugb = grid_overview_list.DisplayLayout.Bands[0];
            col_pos += 1;
            ugb.Columns["quantity"].Width = 40;
            ugb.Columns["quantity"].MinWidth = 40;
            ugb.Columns["quantity"].FilterClearButtonVisible = DefaultableBoolean.False;
            ugb.Columns["quantity"].FilterOperatorLocation = FilterOperatorLocation.AboveOperand;
            ugb.Columns["quantity"].Header.VisiblePosition = col_pos;
            ugb.Columns["quantity"].Hidden = false;
            ugb.Columns["quantity"].CellAppearance.TextHAlign = HAlign.Center;
            ugb.Columns["quantity"].Style = ColumnStyle.Default;
            ugb.Columns["quantity"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            ugb.Columns["quantity"].CellActivation = Activation.NoEdit;
            col_pos += 1;
            ugb.Columns["product_no"].Width = 70;
            ugb.Columns["product_no"].MinWidth = 70;
            ugb.Columns["product_no"].FilterClearButtonVisible = DefaultableBoolean.False;
            ugb.Columns["product_no"].FilterOperatorLocation = FilterOperatorLocation.AboveOperand;
            ugb.Columns["product_no"].Header.VisiblePosition = col_pos;
            ugb.Columns["product_no"].Hidden = false;
            ugb.Columns["product_no"].CellAppearance.TextHAlign = HAlign.Left;
            ugb.Columns["product_no"].Style = ColumnStyle.Default;
            ugb.Columns["product_no"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            ugb.Columns["product_no"].CellActivation = Activation.NoEdit;

            col_pos += 1;
            ugb.Columns["product_type"].Width = 70;
            ugb.Columns["product_type"].MinWidth = 70;
            ugb.Columns["product_type"].FilterClearButtonVisible = DefaultableBoolean.False;
            ugb.Columns["product_type"].FilterOperatorLocation = FilterOperatorLocation.AboveOperand;
            ugb.Columns["product_type"].Header.VisiblePosition = col_pos;
            // The raw numeric type stays in the band but is hidden, and it gets no caption below.
            // grid_overview_list_InitializeRow still reads it to build the readable text shown in
            // product_type_display.
            ugb.Columns["product_type"].Hidden = true;
            ugb.Columns["product_type"].CellAppearance.TextHAlign = HAlign.Left;
            ugb.Columns["product_type"].Style = ColumnStyle.Default;
            ugb.Columns["product_type"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            ugb.Columns["product_type"].CellActivation = Activation.NoEdit;

            col_pos += 1;
            // The Exists check lets this method run again after a rebind without adding a second
            // column of the same name. The added column is unbound, so its cells are filled only
            // by InitializeRow.
            if (!ugb.Columns.Exists("product_type_display"))
                ugb.Columns.Add("product_type_display");
            ugb.Columns["product_type_display"].Width = 70;
            ugb.Columns["product_type_display"].MinWidth = 70;
            ugb.Columns["product_type_display"].FilterClearButtonVisible = DefaultableBoolean.False;
            ugb.Columns["product_type_display"].FilterOperatorLocation = FilterOperatorLocation.AboveOperand;
            ugb.Columns["product_type_display"].Header.VisiblePosition = col_pos;
            ugb.Columns["product_type_display"].Hidden = false;
            ugb.Columns["product_type_display"].CellAppearance.TextHAlign = HAlign.Left;
            ugb.Columns["product_type_display"].Style = ColumnStyle.Default;
            ugb.Columns["product_type_display"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            // Typed as string because it holds the enum description text, not the numeric code.
            ugb.Columns["product_type_display"].DataType = typeof(string);
            ugb.Columns["product_type_display"].CellActivation = Activation.NoEdit;

            col_pos += 1;
            ugb.Columns["text"].Width = 150;
            ugb.Columns["text"].MinWidth = 150;
            ugb.Columns["text"].FilterClearButtonVisible = DefaultableBoolean.False;
            ugb.Columns["text"].FilterOperatorLocation = FilterOperatorLocation.AboveOperand;
            ugb.Columns["text"].Header.VisiblePosition = col_pos;
            ugb.Columns["text"].Hidden = false;
            ugb.Columns["text"].CellAppearance.TextHAlign = HAlign.Left;
            ugb.Columns["text"].Style = ColumnStyle.Default;
            ugb.Columns["text"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            ugb.Columns["text"].CellActivation = Activation.NoEdit;

            col_pos += 1;
            ugb.Columns["purchase_price"].Width = 40;
            ugb.Columns["purchase_price"].MinWidth = 40;
            ugb.Columns["purchase_price"].FilterClearButtonVisible = DefaultableBoolean.False;
            ugb.Columns["purchase_price"].FilterOperatorLocation = FilterOperatorLocation.AboveOperand;
            ugb.Columns["purchase_price"].Header.VisiblePosition = col_pos;
            ugb.Columns["purchase_price"].Hidden = false;
            ugb.Columns["purchase_price"].CellAppearance.TextHAlign = HAlign.Right;
            ugb.Columns["purchase_price"].Style = ColumnStyle.Default;
            ugb.Columns["purchase_price"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            ugb.Columns["purchase_price"].CellActivation = Activation.NoEdit;
            // In this .NET custom format the commas and dot map to the current culture's group and
            // decimal separators, and it always shows two decimals. For example, 1234.5 shows as
            // 1,234.50 in an English culture. Since # shows no leading zero, 0.5 shows as .50. The
            // three other price columns use the same format.
            ugb.Columns["purchase_price"].Format = "###,###,###,###.00";

            col_pos += 1;
            ugb.Columns["sales_price"].Width = 40;
            ugb.Columns["sales_price"].MinWidth = 40;
            ugb.Columns["sales_price"].FilterClearButtonVisible = DefaultableBoolean.False;
            ugb.Columns["sales_price"].FilterOperatorLocation = FilterOperatorLocation.AboveOperand;
            ugb.Columns["sales_price"].Header.VisiblePosition = col_pos;
            ugb.Columns["sales_price"].Hidden = false;
            ugb.Columns["sales_price"].CellAppearance.TextHAlign = HAlign.Right;
            ugb.Columns["sales_price"].Style = ColumnStyle.Default;
            ugb.Columns["sales_price"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            ugb.Columns["sales_price"].CellActivation = Activation.NoEdit;
            ugb.Columns["sales_price"].Format = "###,###,###,###.00";

            col_pos += 1;
            ugb.Columns["purchase_price_total"].Width = 60;
            ugb.Columns["purchase_price_total"].MinWidth = 60;
            ugb.Columns["purchase_price_total"].FilterClearButtonVisible = DefaultableBoolean.False;
            ugb.Columns["purchase_price_total"].FilterOperatorLocation = FilterOperatorLocation.AboveOperand;
            ugb.Columns["purchase_price_total"].Header.VisiblePosition = col_pos;
            ugb.Columns["purchase_price_total"].Hidden = false;
            ugb.Columns["purchase_price_total"].CellAppearance.TextHAlign = HAlign.Right;
            ugb.Columns["purchase_price_total"].Style = ColumnStyle.Default;
            ugb.Columns["purchase_price_total"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            ugb.Columns["purchase_price_total"].CellActivation = Activation.NoEdit;
            ugb.Columns["purchase_price_total"].Format = "###,###,###,###.00";

            col_pos += 1;
            ugb.Columns["sales_price_total"].Width = 60;
            ugb.Columns["sales_price_total"].MinWidth = 60;
            ugb.Columns["sales_price_total"].FilterClearButtonVisible = DefaultableBoolean.False;
            ugb.Columns["sales_price_total"].FilterOperatorLocation = FilterOperatorLocation.AboveOperand;
            ugb.Columns["sales_price_total"].Header.VisiblePosition = col_pos;
            ugb.Columns["sales_price_total"].Hidden = false;
            ugb.Columns["sales_price_total"].CellAppearance.TextHAlign = HAlign.Right;
            ugb.Columns["sales_price_total"].Style = ColumnStyle.Default;
            ugb.Columns["sales_price_total"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            ugb.Columns["sales_price_total"].CellActivation = Activation.NoEdit;
            ugb.Columns["sales_price_total"].Format = "###,###,###,###.00";

            // Captions are set after all columns are configured, product_type_display included, so
            // every column the caption lines name exists by this point.
            ugb.Columns["quantity"].Header.Caption = "Antal";

            ugb.Columns["product_no"].Header.Caption = "Varenr.";
            ugb.Columns["product_type_display"].Header.Caption = "Varetype";

            ugb.Columns["text"].Header.Caption = "Beskrivelse";

            ugb.Columns["purchase_price"].Header.Caption = "Købspris";

            ugb.Columns["sales_price"].Header.Caption = "Salgspris";

            ugb.Columns["purchase_price_total"].Header.Caption = "Samlet købspris";
            ugb.Columns["sales_price_total"].Header.Caption = "Samlet salgspris";

            // Applied as the last step, after every per-column setting above.
            ultragrid.set_grid_override_settings(
                grid_overview_list, true, true, true, false);
        }

        #endregion

        #region Events Handling

        /// <summary>
        /// Reloads the grid through GetData for whatever source _showThisType currently names. The
        /// new checkbox state is not passed in directly.
        /// </summary>
        private void cb_r_show_open_CheckedChanged(object sender, EventArgs e)
        {
            GetData(_showThisType);
        }

        /// <summary>
        /// Runs for each row as the grid initializes it and turns the stored product type code into
        /// its enum description. Rows whose product_type value is null keep whatever
        /// product_type_display already holds.
        /// </summary>
        private void grid_overview_list_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (e.Row.Cells["product_type"].Value != null)
            {
                int product_type = 0;
                // If parsing fails, TryParse leaves product_type at 0, so text that is not a
                // number maps to enum value 0. A DBNull value is not null, so it gets past the
                // check above, fails to parse the same way and also yields 0.
                int.TryParse(e.Row.Cells["product_type"].Value.ToString(), out product_type);

                // Any int can be cast to LagerVareTyper even if no member has that value. What
                // GetDescription returns in that case depends on its own code.
                e.Row.Cells["product_type_display"].Value = SystemEnums.GetDescription(
                    (LagerVareTyper)product_type);
            }
        }

        /// <summary>
        /// Exports grid_overview_list. The wait form is shown before the try, so the finally block
        /// closes it whether the export succeeds, fails or throws.
        /// </summary>
        private void btn_excel_Click(object sender, EventArgs e)
        {
            _runWaitForm = new CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Eksporter til Excel", 5);

            // Filled in by Grid_export.excel through ref with the path of the written file. It is
            // only used when the export reports success.
            String file_name_with_path = "";

            try
            {
                if (Grid_export.excel(grid_overview_list, ref file_name_with_path))
                {
                    _runWaitForm.settext1("Eksporter til Excel.. Udført");
                    // The user is asked about opening the file only after a successful export.
                    // Process.Start with a file path opens it in the program associated with that
                    // file type.
                    if (MessageBoxLandaro.Show("Åbne fil i Excel", "Ønsker du at åbne filen i Excel?",
                        MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                        System.Diagnostics.Process.Start(file_name_with_path);
                }
                else
                    _runWaitForm.settext1("Eksport" + " [ " + "'" + "Fejl" + "'" + " ]", 500);
            }
            finally
            {
                // The wait form is closed and disposed on every path, including when the export
                // or Process.Start throws.
                _runWaitForm.CloseWaitForm(100);
                _runWaitForm.Dispose();
            }
        }

        /// <summary>
        /// Same flow as btn_excel_Click, but it exports gridVarelinjer instead of the overview
        /// grid.
        /// </summary>
        private void btn_to_excel_Click(object sender, EventArgs e)
        {
            _runWaitForm = new CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Eksporter til Excel", 5);

            String file_name_with_path = "";

            try
            {
                if (Grid_export.excel(gridVarelinjer, ref file_name_with_path))
                {
                    _runWaitForm.settext1("Eksporter til Excel.. Udført");
                    if (MessageBoxLandaro.Show("Åbne fil i Excel", "Ønsker du at åbne filen i Excel?",
                        MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                        System.Diagnostics.Process.Start(file_name_with_path);
                }
                else
                    _runWaitForm.settext1("Eksport" + " [ " + "'" + "Fejl" + "'" + " ]", 500);
            }
            finally
            {
                // As in btn_excel_Click, closing and disposing here also runs when the export or
                // Process.Start throws.
                _runWaitForm.CloseWaitForm(100);
                _runWaitForm.Dispose();
            }
        }

        /// <summary>
        /// Re-queries the line list with the grouping flag taken from cb_group_description.Checked.
        /// The query used depends on _showThisType. The work-order sources are keyed by
        /// _showThisBilagNo and the invoice sources by FakHvd_id. The connection's da is shared by
        /// whichever query runs and is released when the using block disposes db.
        /// </summary>
        private void cb_group_description_CheckedChanged(object sender, EventArgs e)
        {
            using (db_conn db = new db_conn())
            {
                // Starts as an empty table, so if _showThisType matches none of the four branches,
                // the row check below fails and the grid is left unchanged.
                DataTable dt = new DataTable();
                if (_showThisType == ShowDBType.DB_FromTMPOpgave)
                    dt = db_work_order_func.get_OPGLIN_TMP_overview_list(
                        1,
                        _showThisBilagType,
                        _showThisBilagNo,
                        cb_group_description.Checked, db.da);
                else if (_showThisType == ShowDBType.DB_FromORGOpgave)
                    dt = db_work_order_func.get_OPGLIN_overview_list(
                        1,
                        _showThisBilagType,
                        _showThisBilagNo,
                        cb_group_description.Checked, db.da);
                else if (_showThisType == ShowDBType.DB_FromTMPInvoice)
                    dt = db_salgsbilag_func.get_FAKHVD_TMP_overview_list(
                        1,
                        _showThisBilagType,
                        FakHvd_id,
                        cb_group_description.Checked, db.da);
                else if (_showThisType == ShowDBType.DB_FromOrgInvoice)
                    dt = db_salgsbilag_func.get_FAKHVD_overview_list(
                        1,
                        _showThisBilagType,
                        FakHvd_id,
                        cb_group_description.Checked, db.da);

                // An empty result keeps the rows already shown instead of clearing the grid.
                // Binding with an empty data member binds the grid to the table itself.
                if (dt.Rows.Count > 0)
                    grid_overview_list.SetDataBinding(dt, "");
            }
        }


        #endregion

        /// <summary>
        /// Disposes the designer components container only on an explicit dispose, when disposing
        /// is true. The base Form cleanup then runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
