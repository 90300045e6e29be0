/*
 * Holds event handlers of the sales order form: a part-list button that opens a pick-list dialog
 * for the active product line, Ctrl+F shortcuts that fill work-order text boxes from a fixed-text
 * search, and InitializeLayout handlers that set up the columns of several grid dropdowns. The
 * part-list path runs from licence check to grid row to cached product row to dialog, and then
 * either into tracked database inserts or into the _mps_salesline_pick_list field. The form fields
 * _FakturaLineTypes_now and _product are shared between these handlers and are overwritten on each
 * use. The three text-box handlers all go through Ctrl_F, which loads the texts, shows the search
 * and returns the chosen text or an empty string. The toolbar handler cancels the search shortcut
 * for certain grid columns and records the active cell in _current_cell.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Functions.Search;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.mps_class;
using static Landaro.Utilities.Enities.sales_head_class;
using static Landaro.Utilities.Enities.sales_line_class;
using Landaro.Utilities.Loader;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using static Infragistics.Win.UltraWinGrid.CellClickAction;
using static Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue;

namespace Landaro.Shared_forms
{
    public partial class SalesOrder
        : Form
    {
        #region Partlist
        /// <summary>
        /// Runs only when the Production licence flag is set; otherwise it shows a licence message.
        /// It also needs an active cell in GridLines and exactly one entry in _line_list, and it
        /// silently does nothing if the active row is not a product line, has an empty product
        /// number, has no product row, or the product is not an own-production package structure.
        /// </summary>
        private void show_mps_partlist_Click(object sender, EventArgs e)
        {
            if (LicenseUtils.Production)
            {
                // The dialog is built from _line_list[0] and _head_list[0], not from the grid row,
                // so the count check makes sure there is exactly one line to take the product
                // number from.
                if (GridLines.ActiveCell != null && _line_list.Count == 1)
                {
                    // The line type is looked up from the description text shown in the LinieType
                    // cell and kept in a form field; CbProductsOnLines_InitializeLayout overwrites
                    // the same field.
                    _FakturaLineTypes_now =
                        SystemEnums.GetEnumFromDescription<SalesLineTypes>(
                            GridLines.ActiveRow.Cells["LinieType"].Text);

                    if (_FakturaLineTypes_now != SalesLineTypes.PRODUCT)
                    {
                        return;
                    }

                    var prodno = GridLines.ActiveRow.Cells["VareNr"].Text;

                    // -1 remains only when the id cell is null; int.TryParse writes 0 to its out
                    // value on failure, so a non-null id such as "abc" gives 0, not -1.
                    var FakturalineId = -1;
                    if (GridLines.ActiveRow.Cells["id"].Value != null)
                    {
                        int.TryParse(GridLines.ActiveRow.Cells["id"].Value.ToString(), out FakturalineId);
                    }
                    if (prodno != "")
                    {
                        // The connection lives for the whole using block, so it stays open while
                        // the modal dialog below is shown and is disposed when the handler leaves
                        // the block.
                        using (var conn = new db_conn(Name))
                        {
                            // _product acts as a one-row cache: the product is queried again only
                            // if the cache is null, empty, or holds a different VareNr. For
                            // example, with "A100" cached and prodno "A100", no query runs; with
                            // prodno "B200", the cache is replaced.
                            if (_product != null)
                            {
                                if (_product.Rows.Count > 0)
                                {
                                    if (_product.Rows[0]["VareNr"].ToString() != prodno)
                                    {
                                        _product = db_products_func.get_product_by_no(prodno
                                                                                        , _product_active_if_not_active
                                                                                        , conn.da
                                                                                        , conn.cn);
                                    }
                                }
                                else
                                {
                                    _product = db_products_func.get_product_by_no(prodno
                                                                                    , _product_active_if_not_active
                                                                                    , conn.da
                                                                                    , conn.cn);
                                }
                            }
                            else
                            {
                                _product = db_products_func.get_product_by_no(prodno
                                                                                , _product_active_if_not_active
                                                                                , conn.da
                                                                                , conn.cn);
                            }

                            if (_product.Rows.Count > 0)
                            {
                                // A VareType that does not parse as a short leaves varetype at 0.
                                short.TryParse(_product.Rows[0]["VareType"].ToString(), out var varetype);

                                var packagestructure = varetype == (short)ProductTypes.PACKAGE_STRUCTURE;

                                // own_production stays 0 for DBNull or text that does not parse,
                                // so only a stored value of exactly 1 lets the dialog open.
                                var own_production = 0;
                                if (_product.Rows[0]["own_production"] != DBNull.Value)
                                {
                                    int.TryParse(_product.Rows[0]["own_production"].ToString(), out own_production);
                                }

                                if (packagestructure && own_production == 1)
                                {
                                    // The dialog receives the product number, the sales head id,
                                    // and the line id, which may be -1 or 0 as described above.
                                    var mps_Sales_Pick_List = new mps_sales_pick_list_form(_line_list[0].VareNr,
                                                                                _head_list[0].id,
                                                                                FakturalineId);

                                    // The OK result writes to the database only when the dialog
                                    // reports a change. Any other result never writes and only
                                    // decides what ends up in _mps_salesline_pick_list.
                                    if (mps_Sales_Pick_List.ShowDialog() == DialogResult.OK)
                                    {
                                        if (mps_Sales_Pick_List._list_is_changed)
                                        {
                                            // The new List copies the dialog's item references
                                            // into a separate list, so the field does not share
                                            // the dialog's list object after the dialog is
                                            // disposed.
                                            _mps_salesline_pick_list = new List<mps_sales_pick_list_class>(mps_Sales_Pick_List
                                                                        ._mps_Sales_Pick_List_List);
                                            if (_mps_salesline_pick_list.Count() > 0)
                                            {
                                                try
                                                {
                                                    // Tracking is started before the inserts so that all
                                                    // of them are committed or rolled back together.
                                                    DBTransactionTracking.StartTracking();

                                                    var mps_list_saved = true;
                                                    // The loop does not stop at the first failed insert.
                                                    // Every item is attempted, and one false result is
                                                    // enough to roll back the whole set.
                                                    foreach (var _mps_sales_pick_list_item in _mps_salesline_pick_list)
                                                    {
                                                        if (!db_mps_func.create_mps_sales_pick_list(_mps_sales_pick_list_item))
                                                        {
                                                            mps_list_saved = false;
                                                        }
                                                    }
                                                    if (mps_list_saved)
                                                    {
                                                        DBTransactionTracking.CommitTransAction();
                                                    }
                                                    else
                                                    {
                                                        // A failed insert rolls back all rows of this save
                                                        // and shows an error message, but
                                                        // _mps_salesline_pick_list keeps the edited items.
                                                        DBTransactionTracking.RollBackTracking();
                                                        _ = LandaroMessageBox.Show(
                                                                        "Fejl gemme stykliste i database",
                                                                        Application.ProductName,
                                                                        MessageBoxButtons.OK,
                                                                        MessageBoxIcon.Information);
                                                    }
                                                }
                                                catch
                                                {
                                                    // An exception from an insert or from the commit
                                                    // takes the same rollback-and-message path as a
                                                    // failed insert.
                                                    DBTransactionTracking.RollBackTracking();
                                                    _ = LandaroMessageBox.Show(
                                                                    "Fejl gemme stykliste i database",
                                                                    Application.ProductName,
                                                                    MessageBoxButtons.OK,
                                                                    MessageBoxIcon.Information);
                                                }
                                            }
                                        }
                                        else if (!mps_Sales_Pick_List._list_is_changed)
                                        {
                                            // An OK result with no change shows an information
                                            // message and clears the field, so no variable part
                                            // list is kept for this line.
                                            _ = LandaroMessageBox.Show(
                                                                "Styklisten er IKKE ændret i forhold til standard" +
                                                                "\n\n" +
                                                                "Variabel stykliste gemme ikke!",
                                                                Application.ProductName,
                                                                MessageBoxButtons.OK,
                                                                MessageBoxIcon.Information);
                                            _mps_salesline_pick_list = new List<mps_sales_pick_list_class>();
                                        }
                                    }
                                    else
                                    {
                                        // When the dialog is closed without OK, each item is
                                        // checked for a changed VareNr against VareNr_org. If any
                                        // item differs, the user is asked whether to keep the
                                        // edited list in the field; nothing is written to the
                                        // database here.
                                        var mps_pick_list_is_changed = false;

                                        foreach (var mps_Pick_List_item in mps_Sales_Pick_List._mps_Sales_Pick_List_List)
                                        {
                                            if (mps_Pick_List_item.VareNr != mps_Pick_List_item.VareNr_org)
                                            {
                                                mps_pick_list_is_changed = true;
                                            }
                                        }

                                        if (mps_pick_list_is_changed)
                                        {
                                            if (LandaroMessageBox.Show(
                                                            "Stykliste er ændret i forhold til standard" +
                                                            "\n\n" +
                                                            "Vil du gemme denne ændring?",
                                                            Application.ProductName,
                                                            MessageBoxButtons.YesNo,
                                                            MessageBoxIcon.Question) == DialogResult.Yes)
                                            {
                                                _mps_salesline_pick_list = new List<mps_sales_pick_list_class>(mps_Sales_Pick_List
                                                                        ._mps_Sales_Pick_List_List);
                                            }
                                            else
                                            {
                                                _mps_salesline_pick_list = new List<mps_sales_pick_list_class>();
                                            }
                                        }
                                    }
                                    // Forms shown with ShowDialog are not disposed when they
                                    // close, so the dialog is disposed explicitly once its list
                                    // has been read.
                                    mps_Sales_Pick_List.Dispose();
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                _ = LandaroMessageBox.Show(Application.ProductName + " Licenstjek!",
                                    "Licens til Produktion 2 mangler",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
            }
        }

        #endregion

        #region b, bm

        /// <summary>
        /// Hides every column of the country dropdown and then shows only Name, left-aligned, at
        /// visible position 1.
        /// </summary>
        private void cb_LevLand_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            var i = 0;

            cb_LevLand.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cb_LevLand.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            cb_LevLand.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;

            var band = e.Layout.Bands[0];

            // Hiding all columns first means any other column in the bound data stays out of view,
            // not just the ones known here.
            for (var buf = 0; buf <= band.Columns.Count - 1; buf++)
            {
                band.Columns[buf].Hidden = true;
            }

            i += 1;
            band.Columns["Name"].Header.Caption = "Land";
            band.Columns["Name"].Width = 180;
            band.Columns["Name"].Header.VisiblePosition = i;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // A click selects the whole row, one row at a time.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = RowSelect;
        }

        /// <summary>
        /// Ctrl+F opens the fixed-text search, and SuppressKeyPress keeps the F from being typed
        /// into the box. The chosen text replaces the whole box value; a cancelled search or an
        /// empty choice leaves the box unchanged.
        /// </summary>
        private void tbOpgBeskrivelse_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.F)
            {
                e.SuppressKeyPress = true;

                var opgtxt = Ctrl_F();

                if (!string.IsNullOrEmpty(opgtxt))
                {
                    _ = TbxWoDescription.Value = opgtxt;
                }
            }
        }

        /// <summary>
        /// Same Ctrl+F behaviour as the description box, applied to the internal-text box.
        /// </summary>
        private void tbOpgInternTxt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.F)
            {
                e.SuppressKeyPress = true;

                string opgtxt = Ctrl_F();

                if (!string.IsNullOrEmpty(opgtxt))
                {
                    _ = TbxWoInternalText.Value = opgtxt;
                }
            }
        }

        /// <summary>
        /// Same Ctrl+F behaviour as the description box, applied to the solution box.
        /// </summary>
        private void tbOpgLoesning_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.F)
            {
                e.SuppressKeyPress = true;

                string opgtxt = Ctrl_F();

                if (!string.IsNullOrEmpty(opgtxt))
                {
                    _ = TbxWoSolution.Value = opgtxt;
                }
            }
        }

        /// <summary>
        /// Shows a small wait form while the fixed texts are loaded with the argument 2, closes and
        /// disposes it before the search dialog opens, and returns the selected text only when the
        /// search reports OK; every other result returns an empty string.
        /// </summary>
        private string Ctrl_F()
        {
            var opgtxt = "";
            using (var conn = new db_conn(Name))
            {
                // _runWaitForm is a form field that is replaced on each call; the wait form is
                // closed and disposed before the search dialog opens.
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Indlæser.. [ Faste tekster ]..", 500);
                var dt_form_fixed_texts = db_text_archiv_func.Get_form_fixed_texts(2, conn.da);
                _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                // The search fills result through the ref parameter, and only DialogResult.OK lets
                // its returned text through.
                DialogResult result = DialogResult.None;
                var search_txt = F5_search.search_of_fixed_text(dt_form_fixed_texts,
                                                            "",
                                                             ref result,
                                                             "Text");
                if (result == DialogResult.OK)
                {
                    opgtxt = search_txt;
                }
            }
            return opgtxt;
        }

        #endregion

        #region LineSearch

        /// <summary>
        /// Auto-completion of the product number runs only when the Tab/Enter/Return flag is false
        /// and the sales setting for line auto-complete is on. Invoke runs the lookup on the thread
        /// that owns the form's handle and waits for it to finish, and exceptions are caught here
        /// and not shown or rethrown.
        /// </summary>
        private void Product_assistant_Idled(object sender, EventArgs e)
        {
            try
            {
                if (!TabEnterReturn_pressed && sales_settings.sales_product_lines_auto_complete)
                {
                    this.Invoke(new MethodInvoker(() =>
                    LineSearch.MethodInvoker_code(Product_LineSearch, AutoCompleteColumn.ProductNo)));
                }
            }
            catch (Exception ex)
            {
                var test = ex.Message;
            }
        }

        #endregion

        #region cb_ProductsOnLines


        /// <summary>
        /// Picks a column layout for the line dropdown from the type of the active grid line:
        /// product lines get the product layout and account lines get the account layout. Other
        /// types, or no active row or cell, leave the layout untouched.
        /// </summary>
        private void CbProductsOnLines_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            if (GridLines.ActiveRow != null && GridLines.ActiveCell != null)
            {
                _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<SalesLineTypes>(GridLines.ActiveRow.Cells["LinieType"].Text);

                if (_FakturaLineTypes_now == SalesLineTypes.PRODUCT)
                {
                    ProductsOnLines_InitializeLayout(e);
                }
                else
                if (_FakturaLineTypes_now == SalesLineTypes.ACCOUNT)
                {
                    FinancialOnLines_InitializeLayout(e);
                }
            }
        }

        /// <summary>
        /// Every column is first hidden and excluded from the column chooser. Only the columns
        /// listed in noFilterCols stay available in the chooser, so a user can show them even
        /// though several start hidden.
        /// </summary>
        private void ProductsOnLines_InitializeLayout(InitializeLayoutEventArgs e)
        {
            var band = e.Layout.Bands[0];

            var i = 0;

            // These keys are the ones kept in the column chooser. The price columns among them are
            // excluded again below when their setting is off.
            var noFilterCols = new[] { "Inventory", "StdKost", "StdKostDiscount", "StdSalg", "name_02", "Gruppe", "VareType", "LagerKode", "VareMrk" };

            for (int buf = 0; buf <= band.Columns.Count - 1; buf++)
            {
                band.Columns[buf].Hidden = true;
                GridFilter.@default = band.Columns[buf];
                band.Columns[buf].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                if (noFilterCols.Any(band.Columns[buf].Key.Equals))
                {
                    band.Columns[buf].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
                }
            }

            // The counter i gives consecutive visible positions. VareNr gets 1 and so on up to
            // Inventory at 10, including the hidden name_02, VareMrk, Gruppe, VareType and
            // LagerKode, which keep a slot if the user shows them.
            i++;
            band.Columns["VareNr"].Header.Caption = "Vare Nr";
            band.Columns["VareNr"].Width = 150;
            band.Columns["VareNr"].Header.VisiblePosition = i;
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            band.Columns["VareNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            band.Columns["QuickNr"].Header.Caption = "Quick Nr.";
            band.Columns["QuickNr"].Width = 100;
            band.Columns["QuickNr"].Header.VisiblePosition = i;
            band.Columns["QuickNr"].Hidden = false;
            band.Columns["QuickNr"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            band.Columns["QuickNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            band.Columns["Navn"].Header.Caption = "Navn";
            band.Columns["Navn"].Width = 200;
            band.Columns["Navn"].Header.VisiblePosition = i;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            band.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            band.Columns["name_02"].Header.Caption = "Navn (sekundær)";
            band.Columns["name_02"].Width = 200;
            band.Columns["name_02"].Header.VisiblePosition = i;
            band.Columns["name_02"].Hidden = true;
            band.Columns["name_02"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            band.Columns["name_02"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            band.Columns["VareMrk"].Header.Caption = "Varemærke";
            band.Columns["VareMrk"].Width = 100;
            band.Columns["VareMrk"].Header.VisiblePosition = i;
            band.Columns["VareMrk"].Hidden = true;
            band.Columns["VareMrk"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            band.Columns["VareMrk"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            band.Columns["Barcode"].Header.Caption = "EAN Nr.";
            band.Columns["Barcode"].Width = 100;
            band.Columns["Barcode"].Header.VisiblePosition = i;
            band.Columns["Barcode"].Hidden = false;
            band.Columns["Barcode"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            band.Columns["Barcode"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            band.Columns["Gruppe"].Header.Caption = "Varegruppe";
            band.Columns["Gruppe"].Width = 75;
            band.Columns["Gruppe"].Header.VisiblePosition = i;
            band.Columns["Gruppe"].Hidden = true;
            band.Columns["Gruppe"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            band.Columns["Gruppe"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            band.Columns["VareType"].Header.Caption = "Produkttype";
            band.Columns["VareType"].Width = 100;
            band.Columns["VareType"].Header.VisiblePosition = i;
            band.Columns["VareType"].Hidden = true;
            band.Columns["VareType"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            band.Columns["VareType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            band.Columns["LagerKode"].Header.Caption = "Lagerkode";
            band.Columns["LagerKode"].Width = 100;
            band.Columns["LagerKode"].Header.VisiblePosition = i;
            band.Columns["LagerKode"].Hidden = true;
            band.Columns["LagerKode"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            band.Columns["LagerKode"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            band.Columns["Inventory"].Header.Caption = "Beholdning";
            band.Columns["Inventory"].Width = 100;
            band.Columns["Inventory"].Header.VisiblePosition = i;
            band.Columns["Inventory"].Hidden = false;
            band.Columns["Inventory"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            // Inventory uses the shared decimal format but is left-aligned, unlike the
            // right-aligned price columns below.
            band.Columns["Inventory"].Format = GlobalVar.use_decimals_format;
            band.Columns["Inventory"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            band.Columns["Inventory"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // Each price column takes a position only when its setting is on, so positions stay
            // consecutive. For example, with the cost price off and the list price on, Listepris
            // gets position 11 and Salgspris, if on, gets 12.
            if (inventory_settings.show_product_cost_price_on_F5)
            {
                i++;
                band.Columns["StdKost"].Header.Caption = "Kostpris";
                band.Columns["StdKost"].Width = 100;
                band.Columns["StdKost"].Header.VisiblePosition = i;
                band.Columns["StdKost"].Hidden = false;
                band.Columns["StdKost"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
                band.Columns["StdKost"].Format = GlobalVar.use_decimals_format;
                band.Columns["StdKost"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
                band.Columns["StdKost"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                band.Columns["StdKost"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
            }
            else
            {
                // When the setting is off, the column is both hidden and removed from the chooser,
                // which overrides its entry in noFilterCols.
                band.Columns["StdKost"].Hidden = true;
                band.Columns["StdKost"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            }

            if (inventory_settings.show_product_list_price_on_F5)
            {
                i++;
                band.Columns["StdKostDiscount"].Header.Caption = "Listepris";
                band.Columns["StdKostDiscount"].Width = 100;
                band.Columns["StdKostDiscount"].Header.VisiblePosition = i;
                band.Columns["StdKostDiscount"].Hidden = false;
                band.Columns["StdKostDiscount"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
                band.Columns["StdKostDiscount"].Format = GlobalVar.use_decimals_format;
                band.Columns["StdKostDiscount"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
                band.Columns["StdKostDiscount"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                band.Columns["StdKostDiscount"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
            }
            else
            {
                band.Columns["StdKostDiscount"].Hidden = true;
                band.Columns["StdKostDiscount"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            }

            if (inventory_settings.show_product_sales_price_on_F5)
            {
                i++;
                band.Columns["StdSalg"].Header.Caption = "Salgspris";
                band.Columns["StdSalg"].Width = 100;
                band.Columns["StdSalg"].Header.VisiblePosition = i;
                band.Columns["StdSalg"].Hidden = false;
                band.Columns["StdSalg"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
                band.Columns["StdSalg"].Format = GlobalVar.use_decimals_format;
                band.Columns["StdSalg"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
                band.Columns["StdSalg"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                band.Columns["StdSalg"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
            }
            else
            {
                band.Columns["StdSalg"].Hidden = true;
                band.Columns["StdSalg"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            }

            e.Layout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = RowSelect;
            e.Layout.UseFixedHeaders = false;

            // The stored display layout call runs after all manual column setup, and row filtering
            // is turned off as the last step.
            ultragrid.sel_displaylayout(CbProductsOnLines, "gridValgFrom", "search_form_products");
            e.Layout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
        }
        /// <summary>
        /// Account layout: hides all columns, removes every one of them from the column chooser
        /// with no exceptions, then shows only the account number, name and type at positions 1 to
        /// 3.
        /// </summary>
        private void FinancialOnLines_InitializeLayout(InitializeLayoutEventArgs e)
        {
            var band = e.Layout.Bands[0];

            var i = 0;

            e.Layout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;

            for (int buf = 0; buf <= band.Columns.Count - 1; buf++)
            {
                band.Columns[buf].Hidden = true;
                GridFilter.@default = band.Columns[buf];
                band.Columns[buf].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            }

            i++;
            band.Columns["account_no"].Header.Caption = "Konto";
            band.Columns["account_no"].Width = 80;
            band.Columns["account_no"].Header.VisiblePosition = i;
            band.Columns["account_no"].Hidden = false;
            band.Columns["account_no"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            band.Columns["account_no"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            band.Columns["Beskrivelse"].Header.Caption = "Kontonavn";
            band.Columns["Beskrivelse"].Width = 250;
            band.Columns["Beskrivelse"].Header.VisiblePosition = i;
            band.Columns["Beskrivelse"].Hidden = false;
            band.Columns["Beskrivelse"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            band.Columns["Beskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            band.Columns["KontoType"].Header.Caption = "Konto type";
            band.Columns["KontoType"].Width = 100;
            band.Columns["KontoType"].Header.VisiblePosition = i;
            band.Columns["KontoType"].Hidden = false;
            band.Columns["KontoType"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            band.Columns["KontoType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = RowSelect;
            e.Layout.UseFixedHeaders = false;
            e.Layout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
        }

        #endregion

        #region cb_TaskType

        /// <summary>
        /// Task-type dropdown: no row selectors, only the name column visible with an ascending
        /// sort indicator. Its cells are disabled, so a click selects the row instead of entering
        /// the cell.
        /// </summary>
        private void CbTaskType_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            var i = 0;

            CbTaskType.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            CbTaskType.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            CbTaskType.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;

            var band = e.Layout.Bands[0];

            for (var buf = 0; buf <= band.Columns.Count - 1; buf++)
            {
                band.Columns[buf].Hidden = true;
                GridFilter.@default = band.Columns[buf];
            }

            i++;
            band.Columns["name"].Header.Caption = "Jobtype";
            band.Columns["name"].Width = 150;
            band.Columns["name"].Hidden = false;
            band.Columns["name"].Header.VisiblePosition = i;
            band.Columns["name"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            band.Columns["name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["name"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = RowSelect;
        }

        #endregion

        #region General

        private void cbOrdreStatus_ValueChanged(object sender, EventArgs e)
        {

        }

        #endregion

        #region CRM

        /// <summary>
        /// Opens a new non-modal contacts window for the customer number currently typed in
        /// cbFakKundeNr, as an MDI child of the main form placed at its top-left corner. Each click
        /// opens another window.
        /// </summary>
        private void BtnCrmContacts_Click(object sender, EventArgs e)
        {
            var frm = new CRMContactsMini();
            {
                frm.Text = "Kontakter";
                frm.AccountNo = cbFakKundeNr.Text;
                frm.CrmContactTypes = CrmTypes.Debitor;
                frm.MdiParent = GlobalVar.MainForm;
                frm.StartPosition = FormStartPosition.Manual;
                frm.Top = 0;
                frm.Left = 0;
                frm.Show();
            }
        }
        #endregion

        #region Toolbars

        private void ultraToolbarsManager1_ToolKeyDown(object sender, Infragistics.Win.UltraWinToolbars.ToolKeyEventArgs e)
        {

        }

        /// <summary>
        /// When the search tool's shortcut is pressed while the lines grid has focus on a VareNr,
        /// Betegnelse, Lokation, LinieType or Dim cell, the toolbar's handling of the shortcut is
        /// cancelled; in every other case it is processed as usual.
        /// </summary>
        private void ultraToolbarsManager1_BeforeShortcutKeyProcessed(object sender, Infragistics.Win.UltraWinToolbars.BeforeShortcutKeyProcessedEventArgs e)
        {
            if (e.Tool.Key == "search")
            {
                // The active cell is stored in _current_cell for every search shortcut, even when
                // the grid has no focus and nothing is cancelled.
                _current_cell = GridLines.ActiveCell;

                if (GridLines.ContainsFocus && GridLines.ActiveRow != null && _current_cell != null)
                {
                    if (_current_cell.Column.Key == "VareNr" ||
                    _current_cell.Column.Key == "Betegnelse" ||
                    _current_cell.Column.Key == "Lokation" ||
                    _current_cell.Column.Key == "LinieType" ||
                    _current_cell.Column.Key == "Dim"
                    )
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        #endregion
    }
}
