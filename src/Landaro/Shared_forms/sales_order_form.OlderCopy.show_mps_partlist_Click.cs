/*
 * Handles the sales order lines grid and the lookup dropdowns next to it, and is one part of
 * sales_order_form. For a product line that is produced in-house, the pick-list handler looks up
 * the product and caches it in _product. It then opens a variable bill-of-materials dialog and
 * either saves the result in one tracked database transaction or keeps it in
 * _mps_salesline_pick_list. Other handlers build the column layouts of the country,
 * product/account and task-type dropdowns, fill three work-order text boxes from a fixed-text
 * picker on Ctrl+F, run line auto-complete when the search assistant goes idle, open CRM contacts,
 * and stop the toolbar's search shortcut over certain grid columns. Shared form fields such as
 * _FakturaLineTypes_now, _product and _current_cell are written here and read across the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.Utilities.Loader;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win;

using Landaro.DAL;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using GemBox.Spreadsheet;
using System.Linq.Expressions;
using Landaro.Utilities.Enities.m_projectLog_class;
using Landaro.Reports;
using Landaro.Utilities.MetroLib;
using Landaro.Functions;
using Landaro.DAL.barcode_db;
using Landaro.Utilities.Module;

namespace Landaro.Shared_forms
{
    public partial class sales_order_form : Form
    {
        #region Events

        #region uGridLines

        /// <summary>
        /// Opens the pick-list dialog only when every guard passes: a production license, an active
        /// cell, exactly one entry in _line_list, a line type of Produkt, a non-empty product
        /// number, a product row from the database, and VareType 5 with own_production 1. Apart
        /// from the license check, a failed guard ends the handler with no message. OK with a
        /// changed list saves to the database at once. Any other dialog result only asks whether to
        /// keep a changed list in memory.
        /// </summary>
        private void show_mps_partlist_Click(object sender, EventArgs e)
        {
            if (LicenseUtils.Production)
            {
                if (GridLines.ActiveCell != null)
                {
                    // This must stay in step with the dialog call below, which takes the product
                    // number from _line_list[0] and the head id from _head_list[0]. The product
                    // lookup, by contrast, uses the grid cell's VareNr.
                    if (_line_list.Count == 1)
                    {

                        // Turns the cell's display text back into a SalesLineTypes value through
                        // its description. The result goes into the shared field
                        // _FakturaLineTypes_now, which CbProductsOnLines_InitializeLayout also
                        // overwrites.
                        _FakturaLineTypes_now = GridLines.ActiveRow.Cells["LinieType"].Text.GetEnumFromDescription<SalesLineTypes>();
                        if (_FakturaLineTypes_now == SalesLineTypes.Produkt)
                        {
                            string varenr = GridLines.ActiveRow.Cells["VareNr"].Text;
                            // Stays -1 only when the id cell is null. A non-null value that does
                            // not parse becomes 0, because int.TryParse sets its out value to 0 on
                            // failure.
                            int sales_line_id = -1;
                            if (GridLines.ActiveRow.Cells["id"].Value != null)
                                int.TryParse(((object)GridLines.ActiveRow.Cells["id"].Value).ToString(), out sales_line_id);
                            

                            if (varenr != "")
                            {
                                // The connection stays open while the dialog is shown, and it is
                                // disposed when the using block ends. The save calls below do not
                                // take this connection.
                                using (Landaro.DAL.db_conn tmp_conn = new Landaro.DAL.db_conn(this.Name))
                                {

                                    // _product works as a one-row cache. It is reloaded when it is
                                    // null, empty, or holds a different VareNr. For example, with
                                    // "A100" cached, clicking a line for "A100" runs no query, but
                                    // a line for "B200" reloads the product.
                                    if (_product != null)
                                    {
                                        if (_product.Rows.Count > 0)
                                        {
                                            if (_product.Rows[0]["VareNr"].ToString() != varenr)
                                            {
                                                _product = Landaro.DAL.db_products_func.get_product_by_no(varenr,
                                                    _product_active_if_not_active, tmp_conn.da, tmp_conn.cn);
                                            }
                                        }
                                        else
                                        {
                                            _product = Landaro.DAL.db_products_func.get_product_by_no(varenr,
                                                _product_active_if_not_active, tmp_conn.da, tmp_conn.cn);
                                        }

                                    }
                                    else
                                    {
                                        _product = Landaro.DAL.db_products_func.get_product_by_no(varenr,
                                            _product_active_if_not_active, tmp_conn.da, tmp_conn.cn);
                                    }

                                    // If no product matches, for example an unknown or inactive
                                    // number depending on _product_active_if_not_active, nothing
                                    // more happens.
                                    if (_product.Rows.Count > 0)
                                    {

                                        short tmp = -1;

                                        // short.TryParse overwrites the -1 start value. An empty
                                        // or non-numeric VareType gives 0, which fails the type
                                        // check below.
                                        short.TryParse(_product.Rows[0]["VareType"].ToString(), out tmp);

                                        short tmp_product_type = tmp;

                                        // A DBNull or unparseable own_production counts as 0, so
                                        // such products never open the dialog.
                                        int tmp_own_production = 0;
                                        if (_product.Rows[0]["own_production"] != DBNull.Value)
                                            int.TryParse(_product.Rows[0]["own_production"].ToString(), out tmp_own_production);


                                        if (tmp_product_type == 5 && tmp_own_production == 1)
                                        {
                                            mps_sales_pick_list_form frm = new mps_sales_pick_list_form(_line_list[0].VareNr, _head_list[0].id, sales_line_id);
                                            // With OK, the list is stored and saved only when the
                                            // dialog reports _list_is_changed. An unchanged list
                                            // is discarded after an information message.
                                            if (frm.ShowDialog() == DialogResult.OK)
                                            {
                                                if (frm._list_is_changed)
                                                {
                                                    // Copies the dialog's items into a new list, so the
                                                    // field no longer depends on the dialog's own list
                                                    // object once the dialog is disposed.
                                                    _mps_salesline_pick_list = new List<Landaro.Utilities.Enities.mps_class.mps_sales_pick_list_class>(frm._mps_Sales_Pick_List_List);

                                                    // An empty list means no database work, and the
                                                    // field is left holding that empty copy.
                                                    if (_mps_salesline_pick_list.Count() > 0)
                                                    {
                                                        try
                                                        {
                                                            // Every item is attempted even after one fails, and
                                                            // the flag only decides between commit and rollback
                                                            // afterwards. For example, with three items where
                                                            // the second fails, the third is still written, and
                                                            // then all three are rolled back.
                                                            DBTransactionTracking.StartTracking();
                                                            bool procc_succ = true;
                                                            //
                                                            foreach (var item in _mps_salesline_pick_list)
                                                            {
                                                                if (!Landaro.DAL.db_mps_func.create_mps_sales_pick_list(item))
                                                                {
                                                                    procc_succ = false;
                                                                }
                                                            }

                                                            if (procc_succ)
                                                            {
                                                                DBTransactionTracking.CommitTransAction();
                                                            }
                                                            else
                                                            {
                                                                DBTransactionTracking.RollBackTracking();
                                                                LandaroMessageBox.Show("Fejl gemme stykliste i database", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                            }
                                                        }
                                                        catch
                                                        {
                                                            DBTransactionTracking.RollBackTracking();
                                                            LandaroMessageBox.Show("Fejl gemme stykliste i database", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                        }
                                                    }

                                                }
                                                else
                                                {
                                                    if (!frm._list_is_changed)
                                                    {
                                                        // Reached only when OK was pressed without changes.
                                                        // The field is reset to an empty list, so no
                                                        // variable bill of materials is kept for this line.
                                                        LandaroMessageBox.Show("Styklisten er IKKE ændret i forhold til standard\n\nVariabel stykliste gemme ikke!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                        _mps_salesline_pick_list = new List<Utilities.Enities.mps_class.mps_sales_pick_list_class>();
                                                    }
                                                }

                                            }
                                            else
                                            {
                                                // For any result other than OK, compares each item's
                                                // VareNr with its VareNr_org. A single difference
                                                // triggers the keep-changes question.
                                                bool sales_pick_list_changed = false;
                                                foreach (var item in frm._mps_Sales_Pick_List_List)
                                                {
                                                    if (item.VareNr != item.VareNr_org)
                                                    {
                                                        sales_pick_list_changed = true;
                                                    }
                                                }

                                                if (sales_pick_list_changed)
                                                {
                                                    // Yes keeps a copy in memory only, with no database
                                                    // write in this path. No clears the field. When
                                                    // nothing differs, _mps_salesline_pick_list keeps
                                                    // whatever value it already had.
                                                    DialogResult gem = LandaroMessageBox.Show("Stykliste er ændret i forhold til standard\n\nVil du gemme denne ændring?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                                    if (gem == DialogResult.Yes)
                                                    {
                                                        _mps_salesline_pick_list = new List<Utilities.Enities.mps_class.mps_sales_pick_list_class>(frm._mps_Sales_Pick_List_List);
                                                    }
                                                    else
                                                    {
                                                        _mps_salesline_pick_list = new List<Utilities.Enities.mps_class.mps_sales_pick_list_class>();
                                                    }
                                                }

                                            }

                                            // A form shown with ShowDialog is not disposed when it
                                            // closes, so it is released here explicitly after its
                                            // list has been read.
                                            frm.Dispose();

                                        }

                                    }

                                }



                            }

                        }

                    }

                }

            }
            else
            {
                LandaroMessageBox.Show("Licenstjek!", "Licens til Produktion 2 mangler", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Hides every column of the country dropdown and then shows only "Name", with a fixed
        /// width and left alignment.
        /// </summary>
        private void cb_LevLand_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

            #region styling
            int col_pos = 0;
            cb_LevLand.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_LevLand.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;
            cb_LevLand.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
            }

            // col_pos is increased before each use, so the first visible column gets position 1.
            col_pos++;
            band.Columns["Name"].Header.Caption = "Land";
            band.Columns["Name"].Width = 180;
            band.Columns["Name"].Header.VisiblePosition = col_pos;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;


            //style
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            // A click anywhere in a row selects the whole row, and only one row can be selected at
            // a time.
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            #endregion
        }

        private void tbOpgBeskrivelse_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+F opens the fixed-text picker for the description box.
            if (e.Control && e.KeyCode == Keys.F)
            {
                // Keeps the F keystroke from being typed into the box.
                e.SuppressKeyPress = true;
                string returned_txt = Ctrl_F(); ;

                // A cancelled or empty pick leaves the box unchanged. A pick replaces the whole
                // value rather than inserting at the caret.
                if (!(String.IsNullOrEmpty(returned_txt)))
                {
                    TbxWoDescription.Value = returned_txt;
                }
            }
        }

        private void tbOpgInternTxt_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+F for the internal text box, with the same suppress-and-replace rules as the
            // description box.
            if (e.Control && e.KeyCode == Keys.F)
            {
                e.SuppressKeyPress = true;
                string returned_txt = Ctrl_F(); ;

                if (!(String.IsNullOrEmpty(returned_txt)))
                {
                    TbxWoInternalText.Value = returned_txt;
                }
            }
        }

        private void tbOpgLoesning_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+F for the solution box, with the same suppress-and-replace rules as the
            // description box.
            if (e.Control && e.KeyCode == Keys.F)
            {
                e.SuppressKeyPress = true;
                string returned_txt = Ctrl_F(); ;

                if (!(String.IsNullOrEmpty(returned_txt)))
                {
                    TbxWoSolution.Value = returned_txt;
                }
            }
        }

        /// <summary>
        /// Loads the fixed texts for argument 2 while a small wait form is shown, then lets the
        /// user pick one in the F5 search. Returns the chosen text only when the search reports OK,
        /// and "" otherwise.
        /// </summary>
        private string Ctrl_F()
        {
            string return_txt = "";

            using (Landaro.DAL.db_conn tmp_conn = new Landaro.DAL.db_conn(this.Name))
            {
                // _runWaitForm is a form field that is replaced on every call. It is closed and
                // disposed before the search opens, so it never sits over the picker.
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Indlæser.. [ Faste tekster ]..", 500);
                DataTable form_F5_fixed_text = Landaro.DAL.db_text_archiv_func.Get_form_fixed_texts(2, tmp_conn.da);
                _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                DialogResult open_faste_tekster = DialogResult.None;
                // The search reports how it closed through the ref argument open_faste_tekster,
                // which starts at None.
                string selected_reminder = Landaro.Functions.F5_search.search_of_fixed_text(form_F5_fixed_text, "", ref open_faste_tekster, "Text");

                if (open_faste_tekster == DialogResult.OK)
                {
                    return_txt = selected_reminder;
                }
            }

            return return_txt;
        }
        #endregion


        #region Objects

        #region auto lookup

        /// <summary>
        /// Runs the product line search only when TabEnterReturn_pressed is false and line
        /// auto-complete is turned on in the sales settings.
        /// </summary>
        private void Product_assistant_Idled(object sender, EventArgs e)
        {
            try
            {
                if (!TabEnterReturn_pressed)
                {
                    if (Landaro.Parameters.sales_settings.sales_product_lines_auto_complete)
                    {
                        // Invoke runs the search on the thread that owns the form and waits for it
                        // to finish.
                        this.Invoke((MethodInvoker)delegate
                        {
                            Landaro.Functions.Search.LineSearch.MethodInvoker_code(Product_LineSearch, default(AutoCompleteColumn));
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                string Er = ex.Message;
            }
        }

        #endregion


        #region cbProductOnLines
        /// <summary>
        /// Chooses the dropdown layout from the active line's type: product columns for Produkt and
        /// account columns for Konto. Without both an active row and an active cell, or for any
        /// other line type, no layout is set.
        /// </summary>
        private void CbProductsOnLines_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

            #region styling
            if (GridLines.ActiveRow != null)
            {
                if (GridLines.ActiveCell != null)
                {
                    _FakturaLineTypes_now = GridLines.ActiveRow.Cells["LinieType"].Text.GetEnumFromDescription<SalesLineTypes>();
                    if (_FakturaLineTypes_now == SalesLineTypes.Produkt)
                    {
                        ProductsOnLines_InitializeLayout(e);
                    }
                    else if (_FakturaLineTypes_now == SalesLineTypes.Konto)
                    {
                        FinancialOnLines_InitializeLayout(e);
                    }
                }
            }

            #endregion
        }


        /// <summary>
        /// Starts with every column hidden, assigned to GridFilter.@default and excluded from the
        /// column chooser. It then sets captions, widths and positions for the known columns. The
        /// price columns are controlled by the inventory settings, and a saved user layout is
        /// applied at the end.
        /// </summary>
        void ProductsOnLines_InitializeLayout(InitializeLayoutEventArgs e)
        {

            #region styling
            UltraGridBand band = e.Layout.Bands[0];
            int col_pos = 0;

            //hide columns, that ar not present in the display grid.  [list of active columns]
            string[] active_columns_array = new string[] { "Inventory", "StdKost", "StdKostDiscount", "StdSalg", "name_02", "Gruppe", "VareType", "LagerKode", "VareMrk" };
            // Applies the hide and filter defaults to every column before the named ones are
            // configured.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];

                //exclude from column chooser
                band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                // Key.Equals binds to string.Equals(string), an exact, case-sensitive match. Only
                // the nine listed keys stay available in the column chooser.
                if (active_columns_array.Any(band.Columns[i].Key.Equals))
                {
                    band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                }
            }


            // VareNr, QuickNr, Navn, Barcode and Inventory are shown. name_02, VareMrk, Gruppe,
            // VareType and LagerKode get positions but stay hidden, and they can still be added
            // through the column chooser.
            col_pos++;
            band.Columns["VareNr"].Header.Caption = "Vare Nr";
            band.Columns["VareNr"].Width = 150;
            band.Columns["VareNr"].Header.VisiblePosition = col_pos;
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            band.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;

            col_pos++;
            band.Columns["QuickNr"].Header.Caption = "Quick Nr.";
            band.Columns["QuickNr"].Width = 100;
            band.Columns["QuickNr"].Header.VisiblePosition = col_pos;
            band.Columns["QuickNr"].Hidden = false;
            band.Columns["QuickNr"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            band.Columns["QuickNr"].CellAppearance.TextHAlign = HAlign.Left;

            col_pos++;
            band.Columns["Navn"].Header.Caption = "Navn";
            band.Columns["Navn"].Width = 200;
            band.Columns["Navn"].Header.VisiblePosition = col_pos;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            band.Columns["Navn"].CellAppearance.TextHAlign = HAlign.Left;

            col_pos++;
            band.Columns["name_02"].Header.Caption = "Navn (sekundær)";
            band.Columns["name_02"].Width = 200;
            band.Columns["name_02"].Header.VisiblePosition = col_pos;
            band.Columns["name_02"].Hidden = true;
            band.Columns["name_02"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            band.Columns["name_02"].CellAppearance.TextHAlign = HAlign.Left;

            col_pos++;
            band.Columns["VareMrk"].Header.Caption = "Varemærke";
            band.Columns["VareMrk"].Width = 100;
            band.Columns["VareMrk"].Header.VisiblePosition = col_pos;
            band.Columns["VareMrk"].Hidden = true;
            band.Columns["VareMrk"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            band.Columns["VareMrk"].CellAppearance.TextHAlign = HAlign.Left;

            col_pos++;
            band.Columns["Barcode"].Header.Caption = "EAN Nr.";
            band.Columns["Barcode"].Width = 100;
            band.Columns["Barcode"].Header.VisiblePosition = col_pos;
            band.Columns["Barcode"].Hidden = false;
            band.Columns["Barcode"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            band.Columns["Barcode"].CellAppearance.TextHAlign = HAlign.Left;

            col_pos++;
            band.Columns["Gruppe"].Header.Caption = "Varegruppe";
            band.Columns["Gruppe"].Width = 75;
            band.Columns["Gruppe"].Header.VisiblePosition = col_pos;
            band.Columns["Gruppe"].Hidden = true;
            band.Columns["Gruppe"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            band.Columns["Gruppe"].CellAppearance.TextHAlign = HAlign.Left;

            col_pos++;
            band.Columns["VareType"].Header.Caption = "Produkttype";
            band.Columns["VareType"].Width = 100;
            band.Columns["VareType"].Header.VisiblePosition = col_pos;
            band.Columns["VareType"].Hidden = true;
            band.Columns["VareType"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            band.Columns["VareType"].CellAppearance.TextHAlign = HAlign.Left;

            col_pos++;
            band.Columns["LagerKode"].Header.Caption = "Lagerkode";
            band.Columns["LagerKode"].Width = 100;
            band.Columns["LagerKode"].Header.VisiblePosition = col_pos;
            band.Columns["LagerKode"].Hidden = true;
            band.Columns["LagerKode"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            band.Columns["LagerKode"].CellAppearance.TextHAlign = HAlign.Left;

            col_pos++;
            band.Columns["Inventory"].Header.Caption = "Beholdning";
            band.Columns["Inventory"].Width = 100;
            band.Columns["Inventory"].Header.VisiblePosition = col_pos;
            band.Columns["Inventory"].Hidden = false;
            band.Columns["Inventory"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            // The stock figure uses the shared decimal format GlobalVar.use_decimals_format.
            band.Columns["Inventory"].Format = GlobalVar.use_decimals_format;
            band.Columns["Inventory"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            band.Columns["Inventory"].CellAppearance.TextHAlign = HAlign.Left;

            // col_pos only grows for price columns that are shown, so positions stay contiguous.
            // For example, with cost price off and list price on, list price gets position 11,
            // right after Inventory at 10.
            if (Landaro.Parameters.inventory_settings.show_product_cost_price_on_F5)
            {
                col_pos++;
                band.Columns["StdKost"].Header.Caption = "Kostpris";
                band.Columns["StdKost"].Width = 100;
                band.Columns["StdKost"].Header.VisiblePosition = col_pos;
                band.Columns["StdKost"].Hidden = false;
                band.Columns["StdKost"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
                band.Columns["StdKost"].Format = GlobalVar.use_decimals_format;
                band.Columns["StdKost"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
                band.Columns["StdKost"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["StdKost"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }
            else
            {
                // Hiding and excluding here overrides the chooser permission the loop gave
                // StdKost, so turning the setting off also removes it from the chooser.
                band.Columns["StdKost"].Hidden = true;
                band.Columns["StdKost"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            }

            if (Landaro.Parameters.inventory_settings.show_product_list_price_on_F5)
            {
                col_pos++;
                band.Columns["StdKostDiscount"].Header.Caption = "Listepris";
                band.Columns["StdKostDiscount"].Width = 100;
                band.Columns["StdKostDiscount"].Header.VisiblePosition = col_pos;
                band.Columns["StdKostDiscount"].Hidden = false;
                band.Columns["StdKostDiscount"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
                band.Columns["StdKostDiscount"].Format = GlobalVar.use_decimals_format;
                band.Columns["StdKostDiscount"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
                band.Columns["StdKostDiscount"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["StdKostDiscount"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }
            else
            {
                // Turning the list price setting off likewise overrides the chooser permission for
                // StdKostDiscount.
                band.Columns["StdKostDiscount"].Hidden = true;
                band.Columns["StdKostDiscount"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            }

            if (Landaro.Parameters.inventory_settings.show_product_sales_price_on_F5)
            {
                col_pos++;
                band.Columns["StdSalg"].Header.Caption = "Salgspris";
                band.Columns["StdSalg"].Width = 100;
                band.Columns["StdSalg"].Header.VisiblePosition = col_pos;
                band.Columns["StdSalg"].Hidden = false;
                band.Columns["StdSalg"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
                band.Columns["StdSalg"].Format = GlobalVar.use_decimals_format;
                band.Columns["StdSalg"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
                band.Columns["StdSalg"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["StdSalg"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }
            else
            {
                // Turning the sales price setting off likewise overrides the chooser permission
                // for StdSalg.
                band.Columns["StdSalg"].Hidden = true;
                band.Columns["StdSalg"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            }

            e.Layout.Override.RowSelectors = DefaultableBoolean.True;
            e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            e.Layout.UseFixedHeaders = false;
            //Users column positions.
            ultragrid.sel_displaylayout(CbProductsOnLines, "gridValgFrom", "search_form_products");
            //filtereing.
            e.Layout.Override.AllowRowFiltering = DefaultableBoolean.False;
            #endregion
        }

        /// <summary>
        /// Account layout: every column is hidden and kept out of the column chooser, and only
        /// account number, name and account type are shown. No saved user layout is applied here,
        /// unlike the product layout.
        /// </summary>
        void FinancialOnLines_InitializeLayout(InitializeLayoutEventArgs e)
        {

            #region styling
            UltraGridBand band = e.Layout.Bands[0];
            int col_pos = 0;

            //style
            e.Layout.Override.RowSelectors = DefaultableBoolean.True;
            e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];

                //exclude from column chooser
                band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            }


            col_pos++;
            band.Columns["account_no"].Header.Caption = "Konto";
            band.Columns["account_no"].Width = 80;
            band.Columns["account_no"].Header.VisiblePosition = col_pos;
            band.Columns["account_no"].Hidden = false;
            band.Columns["account_no"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            band.Columns["account_no"].CellAppearance.TextHAlign = HAlign.Left;

            col_pos++;
            band.Columns["Beskrivelse"].Header.Caption = "Kontonavn";
            band.Columns["Beskrivelse"].Width = 250;
            band.Columns["Beskrivelse"].Header.VisiblePosition = col_pos;
            band.Columns["Beskrivelse"].Hidden = false;
            band.Columns["Beskrivelse"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            band.Columns["Beskrivelse"].CellAppearance.TextHAlign = HAlign.Left;

            col_pos++;
            band.Columns["KontoType"].Header.Caption = "Konto type";
            band.Columns["KontoType"].Width = 100;
            band.Columns["KontoType"].Header.VisiblePosition = col_pos;
            band.Columns["KontoType"].Hidden = false;
            band.Columns["KontoType"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            band.Columns["KontoType"].CellAppearance.TextHAlign = HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            e.Layout.UseFixedHeaders = false;
            //filtereing.
            e.Layout.Override.AllowRowFiltering = DefaultableBoolean.False;
            #endregion
        }

        #endregion


        #region cbTaskType

        /// <summary>
        /// Task-type dropdown with row selectors off and a single visible column, "name". That
        /// column cannot be edited and shows no sort indicator.
        /// </summary>
        private void CbTaskType_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

            #region styling
            int col_pos = 0;
            CbTaskType.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            CbTaskType.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;
            CbTaskType.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }

            col_pos++;
            band.Columns["name"].Header.Caption = "Jobtype";
            band.Columns["name"].Width = 150;
            band.Columns["name"].Hidden = false;
            band.Columns["name"].Header.VisiblePosition = col_pos;
            band.Columns["name"].SortIndicator = SortIndicator.Disabled;
            band.Columns["name"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["name"].CellActivation = Activation.NoEdit;

            //style
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            #endregion
        }

        #endregion


        #endregion






        private void cbOrdreStatus_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the customer contacts for the account number currently typed in cbFakKundeNr. It
        /// is shown non-modally as an MDI child at the top-left of the main window, so the sales
        /// order stays usable.
        /// </summary>
        private void BtnCrmContacts_Click(object sender, EventArgs e)
        {
            new CRMContacts
            {
                Text = "Kontakter",
                AccountNo = this.cbFakKundeNr.Text,
                CrmContactTypes = CrmTypes.CustomerContacts,
                MdiParent = GlobalVar.MainForm,
                StartPosition = FormStartPosition.Manual,
                Top = 0,
                Left = 0
            }.Show();
        }



        private void ultraToolbarsManager1_ToolKeyDown(object sender, ToolKeyEventArgs e)
        {
        }

        /// <summary>
        /// For the "search" tool only, the active grid cell is always stored in the shared
        /// _current_cell first, whatever happens next.
        /// </summary>
        private void ultraToolbarsManager1_BeforeShortcutKeyProcessed(object sender, BeforeShortcutKeyProcessedEventArgs e)
        {
            if (e.Tool.Key == "search")
            {
                _current_cell = GridLines.ActiveCell;
                // The shortcut is cancelled only when the grid has focus and has both an active
                // row and an active cell.
                if (GridLines.ContainsFocus == true && GridLines.ActiveRow != null && _current_cell != null)
                {
                    if (_current_cell.Column.Key == "VareNr" ||
                        _current_cell.Column.Key == "Betegnelse" ||
                        _current_cell.Column.Key == "Lokation" ||
                        _current_cell.Column.Key == "LinieType" ||
                        _current_cell.Column.Key == "Dim")
                    {                        
                        // Over VareNr, Betegnelse, Lokation, LinieType or Dim, the toolbar does
                        // not process the search shortcut. In other columns or outside the grid,
                        // it runs as usual.
                        e.Cancel = true;
                    }
                }
            }
        }

        #endregion

        #region Private Memebers
        #endregion
    }

}
