/*
 * Windows Forms event handlers for a screen that turns imported sales-order lines into invoices.
 * BtnCreate_Click groups the Insert_Items collection by came_from and, for each group, builds a
 * header with BuildHeader. It inserts the header and then each line through
 * DbFunctionsAll.DoInsert_WOC, books inventory for stocked item lines, and recalculates the head.
 * The other handlers lay out the Infragistics dropdown grids, revalidate settings whenever an
 * input changes, save settings, and open F5 lookups for the fallback item, account and debtor. The
 * lookup data is cached in dt_Accounts, dt_debitor and GlobalVar._dsStaticVare, and the shared
 * _runWaitForm shows a progress popup while that data loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinEditors;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities.Enities;
using Landaro.DAL;
using Landaro.Controllers;
using Infragistics.Win;
using Landaro.Functions;
using System.Collections.Generic;
using GemBox.Spreadsheet;
using System.Data.OleDb;
using Excel_fileformat;
using ToolLib;
using System.Reflection;
using Landaro.BusinessLogic;
using Landaro.Parameters;
using System.Linq;

using SelectSearchFromGridForm_3 = GlobalFormLib.SelectSearchFromGridForm_3;
using BookingFuncs = Landaro.BusinessLogic.BookingFuncs;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;
namespace Landaro.ImportDef.Forms
{
    public partial class ImportSalesOrder : System.Windows.Forms.Form
    {

        #region Events

        /// <summary>
        /// Hides every column of the account dropdown and then shows only KontoNr, Beskrivelse and
        /// KontoType, in that order, because nCol rises to 1, 2 and 3 before each VisiblePosition
        /// is set.
        /// </summary>
        private void CbOffsetAcounts_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int nCol = 0;

            e.Layout.Override.RowSelectors = DefaultableBoolean.True;
            e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            e.Layout.Override.CellDisplayStyle = CellDisplayStyle.FullEditing;

            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }

            nCol += 1;
            band.Columns["KontoNr"].Header.Caption = "KontoNr";
            band.Columns["KontoNr"].Width = 80;
            band.Columns["KontoNr"].Header.VisiblePosition = nCol;
            band.Columns["KontoNr"].Hidden = false;
            band.Columns["KontoNr"].CellAppearance.TextHAlign = HAlign.Center;

            nCol += 1;
            band.Columns["Beskrivelse"].Header.Caption = "Beskrivelse";
            band.Columns["Beskrivelse"].Width = 200;
            band.Columns["Beskrivelse"].Header.VisiblePosition = nCol;
            band.Columns["Beskrivelse"].Hidden = false;
            band.Columns["Beskrivelse"].CellAppearance.TextHAlign = HAlign.Center;

            nCol += 1;
            band.Columns["KontoType"].Header.Caption = "KontoType";
            band.Columns["KontoType"].Width = 80;
            band.Columns["KontoType"].Header.VisiblePosition = nCol;
            band.Columns["KontoType"].Hidden = false;
            band.Columns["KontoType"].CellAppearance.TextHAlign = HAlign.Center;

            // Allows one selected row at a time, and a click on any cell selects the whole row
            // instead of editing the cell.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

        }


        private void tbFileName_ValueChanged(object sender, EventArgs e)
        {
            ValidateAddedSettings();
        }

        /// <summary>
        /// BuildCustomSettings(true) must run first, because it fills _SalesOrderSettings, which is
        /// then saved.
        /// </summary>
        private void BtnSaveSettings_Click(object sender, EventArgs e)
        {
            BuildCustomSettings(true);
            ImportCustomSettings.save_SalesOrderSettings(_SalesOrderSettings);
        }
       
        private void BtnCreate_Click(object sender, EventArgs e)
        {
            try
            {

                // One connection serves the whole import: every header and line insert and every
                // inventory booking uses conn.da or conn.cn, and the connection is disposed after
                // the summary message.
                using (db_conn conn = new db_conn())
                {

                    // nCountOf counts customers whose header insert returned a positive id.
                    // nCountOfIkke counts customers where BuildHeader returned null or the insert
                    // returned zero or less.
                    int nCountOf = 0;
                    int nCountOfIkke = 0;

                    // Groups the import lines by came_from so each customer gets exactly one
                    // invoice; an anonymous type is used as the grouping key and the projection keeps only
                    // that key.
                    var query = from d in Insert_Items
                                group d by new { d.came_from } into gdata
                                select new { gdata.Key.came_from };

                    foreach (var DebitorItem in query)
                    {

                        // A null header skips the whole customer group, including all of its
                        // lines, and counts it as not created.
                        sales_head_class.sales_head_data _sales_head_data = BuildHeader(DebitorItem.came_from, true);
                        if (_sales_head_data != null)
                        {

                            List<ImportErrors> _list_line_errors = BuildLineList(_sales_head_data);

                            // A fresh, empty header table is fetched for each customer, so each
                            // insert call sees only that customer's single header row.
                            DataTable dt_fakhvd = db_salgsbilag_func.get_empty_fakhvd_tmp(conn.da);
                            DataColumnCollection columns = dt_fakhvd.Columns;
                            DataRow add_row = dt_fakhvd.NewRow();
                            // The status text and id come from the fallback combo and override
                            // whatever the header data holds. The cast to int throws if the combo
                            // Value is null or not a boxed int, and the outer catch then logs the
                            // exception.
                            string lstrOrdreStatus = cbFallbackStatus.Text;
                            int status_id = (int)cbFallbackStatus.Value;

                            // Copies header properties into the row by reflection. Only properties
                            // whose name matches a column of the header table are copied; the rest
                            // are ignored.
                            PropertyInfo[] properties = typeof(sales_head_class.sales_head_data).GetProperties();
                            foreach (PropertyInfo propertyInfo in properties)
                            {
                                if (columns.Contains(propertyInfo.Name))
                                {
                                    object value = propertyInfo.GetValue(_sales_head_data, null);
                                    // A DataRow column cannot be set to null, so null properties
                                    // are stored as DBNull.
                                    if (value == null) value = DBNull.Value;
                                    if (propertyInfo.Name == "OrdreStatus")
                                        add_row[propertyInfo.Name] = lstrOrdreStatus;
                                    else if (propertyInfo.Name == "OrdreStatus_id")
                                        add_row[propertyInfo.Name] = status_id;
                                    else
                                        add_row[propertyInfo.Name] = value;
                                }
                            }

                            dt_fakhvd.Rows.Add(add_row);

                            // The returned id is written back into the row and the header object.
                            // A value of zero or less is treated as a failed insert, and that
                            // customer's lines are then not written.
                            int returnID2 = DbFunctionsAll.DoInsert_WOC(dt_fakhvd, 0, 1, true, conn.cn);
                            add_row["id"] = returnID2;
                            add_row.AcceptChanges();

                            if (returnID2 > 0)
                            {
                                nCountOf++;
                                _sales_head_data.id = returnID2;
                                #region build line
                                
                                // Fetched once per customer and reused for every line of that
                                // customer.
                                DataTable dt_faklin = db_salgsbilag_func.get_empty_faklin_tmp(conn.da);
                                // Deferred query over Insert_Items: it is enumerated here and
                                // again by ToList in the head recalculation, so both passes see
                                // the same line objects.
                                var gruped_lines = Insert_Items.Where(m => m.came_from == DebitorItem.came_from);
                                foreach (var line in gruped_lines)
                                {
                                    // Clearing the table before each line leaves only the current
                                    // line in it when DoInsert_WOC is called.
                                    dt_faklin.Clear();
                                    DataColumnCollection columns_line = dt_faklin.Columns;
                                    DataRow add_row_line = dt_faklin.NewRow();

                                    PropertyInfo[] properties_line = typeof(sales_line_class.sales_line_data).GetProperties();
                                    foreach (PropertyInfo propertyInfo in properties_line)
                                    {
                                        if (columns_line.Contains(propertyInfo.Name))
                                        {
                                            object value = propertyInfo.GetValue(line, null);
                                            if (value == null) value = DBNull.Value;
                                            // Every line row is linked to the newly inserted
                                            // header id, and its came_from column is set to
                                            // "Import" whatever the imported value was.
                                            if (propertyInfo.Name == "FakHvd_id")
                                                add_row_line[propertyInfo.Name] = _sales_head_data.id;
                                            else if (propertyInfo.Name == "came_from")
                                                add_row_line[propertyInfo.Name] = "Import";
                                            else
                                                add_row_line[propertyInfo.Name] = value;
                                        }
                                    }
                                    dt_faklin.Rows.Add(add_row_line);
                                    add_row_line.AcceptChanges();

                                    #region book invetory ...

                                    bool bl_book_inventory = true;

                                    // A line without LinieType counts as an item line (Vare). A
                                    // line without LagerKode gets Nothingselected and is therefore
                                    // never booked.
                                    FakturaLineTypes linie__type = FakturaLineTypes.Vare;
                                    if (line.LinieType.HasValue)
                                        linie__type = (FakturaLineTypes)line.LinieType.Value;
                                    Lagerkoder lagerkode = Lagerkoder.Nothingselected;
                                    if (line.LagerKode.HasValue)
                                        lagerkode = (Lagerkoder) line.LagerKode.Value;

                                    long identification_id = 0;

                                    if (bl_book_inventory)
                                    {
                                        // Inventory is booked only for item lines whose stock code
                                        // is Lagerfort or l_assembly. Other lines keep
                                        // identification_id at 0.
                                        if (linie__type == FakturaLineTypes.Vare && (lagerkode == Lagerkoder.Lagerfort || lagerkode == Lagerkoder.l_assembly))
                                        {

                                            order_processing proces_type = 0;
                                            identification_id = 0;

                                            System.Data.DataTable _dt_trans = new System.Data.DataTable();

                                            _dt_trans = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, identification_id);


                                            // A missing header discount, exchange rate or tax code
                                            // is passed to the booking function as 0.
                                            decimal _Rabat = !_sales_head_data.BundRabatPct.HasValue ? 0 : _sales_head_data.BundRabatPct.Value;
                                            decimal _Kurs = !_sales_head_data.Kurs.HasValue ? 0 : _sales_head_data.Kurs.Value;
                                            int tax_code = !_sales_head_data.tax_code.HasValue ? 0 : _sales_head_data.tax_code.Value;

                                            // Ends any pending edit on the line row before the row
                                            // is handed to the booking function.
                                            add_row_line.EndEdit();
                                            // identification_id is passed by ref, so whatever
                                            // value the booking function leaves in it is written
                                            // into the line row further down.
                                            if (BookingFuncs.inven_transactions_from_order_lines_TA(add_row_line, _dt_trans,
                                                                                              true, proces_type, _Rabat, ref identification_id,
                                                                                              _sales_head_data.FakKundeNr, _sales_head_data.FakKundeNavn, 0, _sales_head_data.Valuta, _Kurs, tax_code,
                                                                                              conn.da, conn.cn))
                                            {

                                            }
                                        }
                                    }

                                    #endregion

                                    #region set system variant to assamble variant
                                    
                                    LagerVareTyper _VareSystemType = LagerVareTyper.Alm_Vare;
                                    _VareSystemType = LagerVareTyper.Alm_Vare;
                                    // A line without Varetype keeps the default Alm_Vare type.
                                    if (line.Varetype.HasValue)
                                        _VareSystemType = (LagerVareTyper)line.Varetype.Value;

                                    // For an assembly-parent line, Varetype is replaced by the
                                    // configured inventory_settings.assemble_product_type_on_lines
                                    // value. The change is made on both the line object and the
                                    // row, so the later head recalculation also sees the new type.
                                    if (_VareSystemType == LagerVareTyper.l_assamble_parent)
                                    {
                                        short nvarietype = 0;
                                        nvarietype = Landaro.Parameters.inventory_settings.assemble_product_type_on_lines;
                                        line.Varetype = nvarietype;
                                        add_row_line["Varetype"] = nvarietype;
                                    }
                                    #endregion

                                    // These columns are set after the reflection copy, so they
                                    // override any values copied from the line object.
                                    add_row_line["identification_id"] = identification_id;
                                    add_row_line["line_action"] = (int)AddType.UI;
                                    int returnID = DbFunctionsAll.DoInsert_WOC(dt_faklin, 0, 1, true, conn.cn);
                                    add_row_line.AcceptChanges();

                                }
                                // Runs once per customer after all of its lines are inserted. It
                                // receives the header table and the customer's lines as a list.
                                Landaro.Functions.module_functions.calculate_and_update_invoice_head(dt_fakhvd, gruped_lines.ToList(), SqlConnectTranactionsType.None, false);
                                #endregion
                           }
                            else
                                nCountOfIkke++;
                        }
                        else
                            nCountOfIkke++;

                    }


                    // After the loop, the create button is disabled and the file name and file
                    // grid are cleared.
                    BtnCreate.Enabled = false;
                    tbFileName.Text = "";
                    GridFileList.DataSource = null;


                    // For example, 3 created and 1 failed gives "3 Faktura er blevet oprettet."
                    // and "1 Faktura er blevet ikke oprettet.", plus the missing-debtor line. That
                    // line appears for any failure, including a failed header insert.
                    string msg = nCountOf + " Faktura er blevet oprettet." + Environment.NewLine +
                                nCountOfIkke + " Faktura er blevet ikke oprettet.";
                    if (nCountOfIkke > 0) msg += Environment.NewLine + "Der er debitor der mangler.";

                    // The final argument combines "FakImport " with today's date.
                    MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Faktura oprettet", msg, "Faktura Import",
                                          "FakImport " + DateTime.Now.Date, new Size(300, 200));

                }
                
            }
            catch (Exception ex)
            {
                // The log name is built from the current time text: slashes and spaces become
                // underscores and colons are removed, so for example "14:05:09" becomes "140509".
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ImportFilesSalesOrder.cs BtnCreate_Click (#FULL)", ex, "");
            }
        }

        /// <summary>
        /// Every value change revalidates the settings and raises line_types_changed, so the lookup
        /// opens on the next close-up.
        /// </summary>
        private void CbFallbackLineTypes_ValueChanged(object sender, EventArgs e)
        {
            ValidateAddedSettings();
            line_types_changed = true;
        }

        /// <summary>
        /// The lookup opens only if the value changed while the dropdown was open. The flag is then
        /// reset, so closing without a change does nothing.
        /// </summary>
        private void CbFallbackLineTypes_AfterCloseUp(object sender, EventArgs e)
        {
            if (line_types_changed)
            {
                invoice_line_settings();
                line_types_changed = false;
            }
        }

        /// <summary>
        /// F5 opens the lookup for the currently selected line type whether or not the type has
        /// changed.
        /// </summary>
        private void TbxFallbackLineItemNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                invoice_line_settings();
            }
        }

        private void TbxFallbackLineItemNo_ValueChanged(object sender, EventArgs e)
        {
            ValidateAddedSettings();
        }

        private void TbxFallbackDebitor_ValueChanged(object sender, EventArgs e)
        {
            ValidateAddedSettings();
        }

        /// <summary>
        /// Opens the lookup that matches the selected fallback line type: the product search for
        /// Vare or the account grid for Konto. The chosen number goes into TbxFallbackLineItemNo
        /// only when the dialog returns OK.
        /// </summary>
        private void invoice_line_settings()
        {   
            string type_str = CbFallbackLineTypes.Text;
            object valgt_item = CbFallbackLineTypes.Value;

            int type_int = 0;

            // A null or non-numeric combo value leaves type_int at 0. If 0 matches neither case,
            // the method does nothing.
            Int32.TryParse(Convert.ToString(valgt_item), out type_int);

            switch (type_int)
            {
                case (int)FakturaLineTypes.Vare:
                    #region Vare

                    SelectSearchFromGridForm_3 t_frm_vareopslag = new SelectSearchFromGridForm_3();

                #region show waitform
                _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();

                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright);
                _runWaitForm.settext1("Indlæser.. [ Vare ]..", 500);

                // The product list is loaded only while the global dataset has no table named
                // "VARE". Otherwise the cached data is reused.
                if (!GlobalVar._dsStaticVare.Tables.Contains("VARE"))
                {
                    _runWaitForm.settext1("Validering - [ Henter varekartotek ]..", 10);
                    GlobalVar._dsStaticVare = new DataSet();
                    GlobalVar._dtStaticVare = DBVareFunc.GetVareNewList(active_status.Falsk);
                    GlobalVar._dsStaticVare.Tables.Add(GlobalVar._dtStaticVare);
                    GlobalVar._dsStaticVare.AcceptChanges();
                }

                _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm();
                _runWaitForm.Dispose();
                #endregion

                #region show dialog

                DialogResult dr_frm_vareopslag = DialogResult.None;
                // The current item text is passed as the initial search. The dialog result comes
                // back through the ref parameter.
                string sku__no = F5_search.search_of_products(TbxFallbackLineItemNo.Text, ref dr_frm_vareopslag, this.Name);

                if (dr_frm_vareopslag == DialogResult.OK)
                {
                    TbxFallbackLineItemNo.Text = sku__no;
                }

                t_frm_vareopslag.Dispose();
                #endregion

                    #endregion
                    break;
                case (int)FakturaLineTypes.Konto:
                    #region Konti
                    

                    SelectSearchFromGridForm_3 t_frm_kontoopslag = new SelectSearchFromGridForm_3();

                #region show waitform

                _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();

                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright);
                _runWaitForm.settext1("Indlæser.. [ Konti ]..", 500);

                // Accounts are fetched only while the cache is empty, so an empty result is
                // fetched again on the next lookup.
                if (dt_Accounts.Rows.Count == 0)
                {
                    using (db_conn _conn = new db_conn())
                    {
                        dt_Accounts = db_finance_accounts_func.get_all_finance_accounts(false, false, false, _conn.da);
                    }
                }

                _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm();
                _runWaitForm.Dispose();
                #endregion

                #region search layout

                // The dialog searches the cached accounts table and shows five columns. Only the
                // first four can be searched, and the blocked flag is display-only.
                t_frm_kontoopslag._dtValgFra = dt_Accounts;


                t_frm_kontoopslag._field1_name = "KontoNr";
                t_frm_kontoopslag._field1_title = "Konto Nr";
                t_frm_kontoopslag._field1_search = true;
                t_frm_kontoopslag._field1_width = 100;

                t_frm_kontoopslag._field2_name = "Beskrivelse";
                t_frm_kontoopslag._field2_title = "Beskrivelse";
                t_frm_kontoopslag._field2_search = true;
                t_frm_kontoopslag._field2_width = 195;

                t_frm_kontoopslag._field3_name = "KontoType";
                t_frm_kontoopslag._field3_title = "Kontotype";
                t_frm_kontoopslag._field3_search = true;
                t_frm_kontoopslag._field3_width = 100;

                t_frm_kontoopslag._field4_name = "Momskode";
                t_frm_kontoopslag._field4_title = "Momskode";
                t_frm_kontoopslag._field4_search = true;
                t_frm_kontoopslag._field4_width = 100;

                t_frm_kontoopslag._field5_name = "Blocked";
                t_frm_kontoopslag._field5_title = "Spærret";
                t_frm_kontoopslag._field5_search = false;
                t_frm_kontoopslag._field5_width = 80;

                // The search starts with the current item text in the first search box.
                t_frm_kontoopslag.tbx_search_col1.Text = TbxFallbackLineItemNo.Text;

                t_frm_kontoopslag.searchtext_method.Value = generally_settings.F5_searchtext_method;

                t_frm_kontoopslag.empty_grid = false;

                t_frm_kontoopslag.use_single_search_field = generally_settings.F5_single_search_field;
                #endregion

                #region show dialog
                DialogResult t_nDialogResult = t_frm_kontoopslag.ShowDialog();

                if (t_nDialogResult == DialogResult.OK)
                {
                    // The selected value is read from cell index 1 of the active row by position,
                    // not by column name, so it depends on the column order of dt_Accounts.
                    TbxFallbackLineItemNo.Text = t_frm_kontoopslag.gridValgFrom.ActiveRow.Cells[01].Value.ToString();
                }

                t_frm_kontoopslag.Dispose();
                #endregion
                    #endregion
                    break;
            }
        }


        /// <summary>
        /// Shows only the Description column, captioned Linjetype, so the dropdown lists line types
        /// by name while Value holds the hidden type id.
        /// </summary>
        private void CbFallbackLineTypes_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {


            int nCol = 0;

            CbFallbackLineTypes.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            CbFallbackLineTypes.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
            }

            nCol += 1;
            band.Columns["Description"].Header.Caption = "Linjetype";
            band.Columns["Description"].Width = 80;
            band.Columns["Description"].Header.VisiblePosition = nCol;
            band.Columns["Description"].Hidden = false;
            band.Columns["Description"].CellAppearance.TextHAlign = HAlign.Center;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        /// <summary>
        /// F5 opens the debtor search. The debtor cache is filled only when it is empty, just like
        /// the account cache.
        /// </summary>
        private void TbxFallbackDebitor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                #region show waitform
                _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();

                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright);
                _runWaitForm.settext1("Indlæser.. [ Debitor ]..", 500);

                if (dt_debitor.Rows.Count == 0)
                {
                    using (db_conn _conn = new db_conn())
                    {
                        dt_debitor = db_debitor_func.get_all_debitor(active_status.Falsk, (string) null, _conn.da);
                    }
                }

                _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm();
                _runWaitForm.Dispose();
                #endregion

                #region show dialog
                DialogResult dr_frm_Debitoropslag = DialogResult.None;
                // The search always starts with an empty text rather than the current
                // TbxFallbackDebitor value.
                string strKundeNr = F5_search.search_of_debitor("", ref dr_frm_Debitoropslag, "ImportFileSalesOrder.cs");

                if (dr_frm_Debitoropslag == DialogResult.OK)
                {
                    // The field keeps its old value if the dialog is cancelled or returns an empty
                    // customer number.
                    if (!string.IsNullOrEmpty(strKundeNr))
                    {
                        TbxFallbackDebitor.Text = strKundeNr;
                    }
                }
                #endregion
            }

        }
        private void ultraGroupBox1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The debtor-column dropdown shows only the source column name and a sample value from the
        /// file, captioned Kolonne and Eksemple.
        /// </summary>
        private void CbDebitorColumns_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int nCol = 0;

            CbDebitorColumns.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            CbDebitorColumns.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            CbDebitorColumns.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FullEditing;


            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }

            nCol += 1;
            band.Columns["FromFeltNavn"].Header.Caption = "Kolonne";
            band.Columns["FromFeltNavn"].Width = 80;
            band.Columns["FromFeltNavn"].Header.VisiblePosition = nCol;
            band.Columns["FromFeltNavn"].Hidden = false;
            band.Columns["FromFeltNavn"].CellAppearance.TextHAlign = HAlign.Center;

            nCol += 1;
            band.Columns["DataFromFile"].Header.Caption = "Eksemple";
            band.Columns["DataFromFile"].Width = 150;
            band.Columns["DataFromFile"].Header.VisiblePosition = nCol;
            band.Columns["DataFromFile"].Hidden = false;
            band.Columns["DataFromFile"].CellAppearance.TextHAlign = HAlign.Center;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        #endregion

        /// <summary>
        /// Standard form disposal: when disposing is true, the designer container is disposed
        /// before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
