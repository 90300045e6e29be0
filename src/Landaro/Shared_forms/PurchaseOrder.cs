/*
 * Sets up a purchase-order form that can also run as a work-order form or in archive mode. It
 * loads settings, lookup tables, combo boxes and grid value lists, then fills the form's data and
 * handles keyboard shortcuts. The Load handler shows a wait form, sets toolbar and tab states by
 * archive mode and user rights, and loads each lookup from the database through one db_conn. It
 * then calls MainListData. The _loadFormOk flag carries the outcome of Load to the Shown handler,
 * which either closes the form or closes the wait form and selects the first order row. KeyDown
 * fills delivery-address fields on tab 2, adds lines on tab 1, and then passes every key to the
 * general shortcut handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Xml.Linq;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinSchedule;

using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.Reports;
using ToolLib;
using Landaro.Parameters;
using GlobalFormLib;
using GlobalCacheAll;
using MenuToolLib;
using System.Net.Mail;
using Landaro.Functions.Search;
using FastReport;
using Infragistics.Win.UltraWinExplorerBar;

namespace Landaro.Shared_forms
{
    public partial class PurchaseOrder
    {
        /// <summary>
        /// Starts with empty search lists and a throwaway grid and combo. Load replaces the product
        /// list, the finance-account list, the grid and the combo only when
        /// buy_product_lines_auto_complete is set, so otherwise this placeholder stays in place.
        /// </summary>
        private LineSearch Product_LineSearch = new LineSearch(new List<finance_account_F5_search>(), new List<ProductEnities.product_F5_search>(), new List<debitor_F5_search>(), new List<creditor_F5_search>(), new UltraGrid(), new UltraCombo());

        /// <summary>
        /// Runs the whole form setup in a fixed order: date window, rights-based toolbar
        /// visibility, wait form, archive or active layout, and then the database lookups inside a
        /// try block. Any exception in the lookups sets _loadFormOk to false, and
        /// PurchaseOrder_Shown then closes the form.
        /// </summary>
        private void PurchaseOrder_Load(object sender, EventArgs e)
        {
            generally_settings.set_settings(GlobalVar.ActiveId, 0);
            DateTime dt;
            bool parsed = DateTime.TryParse(GlobalVar.FromYear, out dt);
            // Sets the date window from FromYear. If show_in_accounting_periods is 3 and FromYear
            // parses to 2024-01-01, StartDate is 2022-01-01 and EndDate is 2025-01-01. If the
            // parse fails, dt stays DateTime.MinValue and StartDate is that value.
            StartDate = parsed ? dt.AddYears(-generally_settings.show_in_accounting_periods + 1) : dt;
            // EndDate is based on dt even when the parse failed, so it is then one year after
            // DateTime.MinValue.
            EndDate = dt.AddYears(1);
            // Extends the window by one year at most once. For example, dt 2023-01-01 gives
            // EndDate 2024-01-01, and if that date is already past it becomes 2025-01-01.
            if (EndDate < DateTime.Now) EndDate = EndDate.AddYears(1);
            current_user.settings = GlobalVar._CurrentUserId;

            // Shows or hides these two tools by the current user's rights. In archive mode the
            // block below hides both again, whatever the rights are.
            ultraToolbarsManager1.Tools["delline"].SharedProps.Visible = current_user.AllowDeletePO;
            ultraToolbarsManager1.Tools["book"].SharedProps.Visible = current_user.AllowBookPO;

            // Set to true before loading starts. The catch block below is the only place here that
            // sets it to false, and PurchaseOrder_Shown reads it to decide whether to close.
            _loadFormOk = true;
            // KeyPreview lets the form see key presses before the focused control does, which
            // PurchaseOrder_KeyDown depends on to catch Ctrl shortcuts inside text boxes and the
            // grid.
            KeyPreview = true;
            tbx_total_check_error.Text = "";

            // The wait form stays open for the whole load. It is closed in PurchaseOrder_Shown on
            // success, or in the error-account branch or the catch block below on failure.
            _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Indlæser.. [ Fastekonti ]..");

            _product_active_if_not_active = false;
            // TryParse works on the setting's string form and sets the flag to false when that
            // string is not "True" or "False".
            bool.TryParse(inventory_settings.product_active_if_not_active.ToString(), out _product_active_if_not_active);

            // ThisName gets an " archive" suffix in archive mode, and PurchaseOrder_KeyDown passes
            // it on to the general shortcut handler, so the two modes get separate shortcut names.
            ThisName = this.Name;
            if (IsArchive)
                ThisName += " archive";

            // In archive mode every editing, booking and import/export tool is hidden, tabs 0 to 3
            // are enabled, and the line context menu is turned off. The label text for the user
            // field switches between the archive and active wording.
            if (IsArchive)
            {
                ultraToolbarsManager1.Tools["add"].SharedProps.Visible = false;
                ultraToolbarsManager1.Tools["delline"].SharedProps.Visible = false;
                ultraToolbarsManager1.Tools["indlæs"].SharedProps.Visible = false;
                ultraToolbarsManager1.Tools["udlæs"].SharedProps.Visible = false;
                ultraToolbarsManager1.Tools["book"].SharedProps.Visible = false;
                ultraToolbarsManager1.Tools["Print draft"].SharedProps.Visible = false;
                ultraToolbarsManager1.Tools["orderflow"].SharedProps.Visible = false;
                ultraToolbarsManager1.Tools["addrequest"].SharedProps.Visible = false;
                ultraToolbarsManager1.Tools["addrequisition"].SharedProps.Visible = false;
                ultraToolbarsManager1.Tools["adddeliverynote"].SharedProps.Visible = false;
                ultraToolbarsManager1.Tools["addinvoice"].SharedProps.Visible = false;
                mcTab.Tabs[0].Enabled = true;
                mcTab.Tabs[1].Enabled = true;
                mcTab.Tabs[2].Enabled = true;
                mcTab.Tabs[3].Enabled = true;
                mcTab.Tabs[4].Enabled = false;

                context_menu_lines.Visible = false;
                context_menu_lines.Enabled = false;

                Lbl_BookBy.Text = "Bogført af";
                Lbl_BookBy.Visible = true;
                Tbx_BookBy.Visible = true;
                btn_change_kreditor.Visible = false;
            }
            else
            {
                // Only "print" and "copy" are null-checked before use. The other tools in this
                // method are indexed directly and must exist in the toolbar.
                if (ultraToolbarsManager1.Tools["print"] != null)
                    ultraToolbarsManager1.Tools["print"].SharedProps.Visible = false;

                if (ultraToolbarsManager1.Tools["copy"] != null)
                    ultraToolbarsManager1.Tools["copy"].SharedProps.Visible = false;

                // Active mode allows only tab 0; tabs 1 to 4 start out disabled here.
                ultraToolbarsManager1.Tools["period"].SharedProps.Visible = false;

                mcTab.Tabs[0].Enabled = true;
                mcTab.Tabs[1].Enabled = false;
                mcTab.Tabs[2].Enabled = false;
                mcTab.Tabs[3].Enabled = false;
                mcTab.Tabs[4].Enabled = false;

                Lbl_BookBy.Text = "Oprettet af";
                Lbl_BookBy.Visible = true;
                Tbx_BookBy.Visible = true;
                btn_change_kreditor.Visible = true;
                
                // The scan menu is added only when scanning is enabled and a provider is named.
                // The provider name is compared in lower case, so "Ediva" and "ediva" are treated
                // alike. Each menu item is identified by its key string, and its Text is only what
                // is displayed.
                if (company_settings.doc_scan_status && !string.IsNullOrEmpty(company_settings.doc_scan_provider))
                {
                    if (company_settings.doc_scan_provider.ToLower() == "bilagscan")
                    {
                        UltraExplorerBarGroup ueb_group = local_menu.Groups.Add("", "Scannet bilag");
                        UltraExplorerBarItem _get_successful = new UltraExplorerBarItem("bilagscan_get_successful");
                        _get_successful.Text = "Hent vellykket";
                        ueb_group.Items.Add(_get_successful);

                        UltraExplorerBarItem _get_all = new UltraExplorerBarItem("bilagscan_get_all");
                        _get_all.Text = "Hent alle";
                        ueb_group.Items.Add(_get_all);

                        UltraExplorerBarItem _get_specific = new UltraExplorerBarItem("bilagscan_get_specific");
                        _get_specific.Text = "Hent specific";
                        ueb_group.Items.Add(_get_specific);
                    }
                    else if (company_settings.doc_scan_provider.ToLower() == "ediva")
                    {
                        UltraExplorerBarGroup ueb_group = local_menu.Groups.Add("", "Ediva");
                        UltraExplorerBarItem _get_all = new UltraExplorerBarItem("Ediva_get_all");
                        _get_all.Text = "Indlæs";
                        ueb_group.Items.Add(_get_all);
                    }
                }
            }

            try
            {
                // Creditor and general settings are read again here for the active company and
                // user, after set_settings above.
                creditor_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                generally_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

                // The single connection's data adapter (_db.da) is passed to each lookup query
                // below, and the connection is disposed when the block ends, including on an early
                // return.
                using (db_conn _db = new db_conn(this.Name))
                {
                    // Loads two menu images from the MenuImages folder under the application path;
                    // the two icons differ in whether a document is present.
                    _image_documents_exits = ToolCase.GetImagesFromFileBig("documents_has.png", GlobalCache.Instance._appPath + "\\MenuImages");
                    _image_documents = ToolCase.GetImagesFromFileBig("documents.png", GlobalCache.Instance._appPath + "\\MenuImages");

                    DBFaste _faste = new DBFaste();
                    fejlkonto = _faste.GetfejlkontoKonto();
                    // A missing error account closes the wait form and triggers Close(). Loading
                    // stops there, and the form is actually closed afterwards.
                    if (fejlkonto == string.Empty)
                    {
                        MessageBox.Show("Fejlkonto under faste konti er ikke defineres, Købsmodul afbrydes !");
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        Close();
                        return;
                    }

                    // Index 4 is chosen by position, so it depends on the order of the combo's
                    // items.
                    cbBilagsType.SelectedIndex = 4;
                    _runWaitForm.settext1("Indlæser.. [ Kreditorer ]..");
                    // Loads creditors of every active status, not only active ones.
                    _dtKreditor = db_creditor_func.get_all_creditor(active_status.all, null, _db.da);
                    _runWaitForm.settext1("Indlæser.. [ Betalingsinfo ]..");
                    _dtBetaling = db_payment_func.get_all_payment_terms(_db.da);
                    cbBetaling.DataSource = _dtBetaling;
                    cbBetaling.DisplayMember = "Tekst";
                    cbBetaling.ValueMember = "Nr";
                    _runWaitForm.settext1("Indlæser.. [ Valuta ]..");
                    _dtCurrency = new DataTable();
                    // Default rate values are set before the call, but CurrencyRate and
                    // CurrencyRateDecimal are out parameters, so the call always assigns them.
                    // _dtCurrency is passed in and also returned through out.
                    CurrencyRate = 100.00m;
                    CurrencyRateDecimal = 1.00m;
                    CurrencyLabel = GlobalVar.ActiveStdValuta;

                    GlobalFunctionsFunc.ExistValutaGetKurs(CurrencyLabel, _dtCurrency, out _dtCurrency, out CurrencyRate, out CurrencyRateDecimal);

                    //indbetalingskoder
                    _runWaitForm.settext1("Indlæser.. [ Indbetalingskoder ]..");
                    DataTable dt_indbetalings = new DataTable();
                    dt_indbetalings = DBDebitorFunc.GetIndbetalArtAll();
                    // Walks the rows backwards, so deleting a row never shifts the index of a row
                    // that has not been checked yet. Rows whose ArtEnumDesc equals one of the two
                    // listed codes are marked for deletion.
                    for (int i = dt_indbetalings.Rows.Count - 1; i >= 0; i--)
                    {
                        DataRow dr = dt_indbetalings.Rows[i];
                        if (Convert.ToString(dr["ArtEnumDesc"]) == "+04" || Convert.ToString(dr["ArtEnumDesc"]) == "+73") dr.Delete();
                    }

                    // AcceptChanges removes the rows marked as deleted before the table is bound,
                    // so the combo never shows them.
                    dt_indbetalings.AcceptChanges();
                    cbIndbetalArt.DataSource = dt_indbetalings;
                    cbIndbetalArt.DisplayMember = "ArtEnumDesc";
                    cbIndbetalArt.ValueMember = "ArtEnumId";

                    //linjetype tjekke om findes
                    if (GridLines.DisplayLayout.ValueLists.Exists("VL_LineType")) GridLines.DisplayLayout.ValueLists.Remove("VL_LineType");
                    _FakturaLineTypes = new FakturaLineTypes();
                    _dtFakturaLineTypes = SystemEnums.EnumToDataTable(_FakturaLineTypes.GetType());
                    ValueList vlc = GridLines.DisplayLayout.ValueLists.Add("VL_LineType");
                    // Every value of the enum becomes a list item whose stored value is the integer and
                    // whose display text is the name it is declared under first (its other names are aliases).
                    foreach (int i in Enum.GetValues(typeof(FakturaLineTypes)).Cast<int>().Distinct())
                    {
                        // Add DataValue=i and DisplayText=Description               
                        ValueListItem vitem = new ValueListItem();
                        vitem.DataValue = i; vitem.DisplayText = typeof(FakturaLineTypes).GetFields().First(f => f.IsLiteral && (int)f.GetValue(null) == i).Name; vitem.Tag = i; vlc.ValueListItems.Add(vitem);
                    }


                    _runWaitForm.settext1("Indlæser.. [ Lagersteder ]..");
                    if (GridLines.DisplayLayout.ValueLists.Exists("VL_Location")) GridLines.DisplayLayout.ValueLists.Remove("VL_Location");
                    _dt_inven_locations = db_inven_locations_func.get_all_inven_locations(_db.da);
                    // Grid cells using VL_Location store the location id and show LocationName.
                    ValueList vl100 = GridLines.DisplayLayout.ValueLists.Add("VL_Location");
                    foreach (DataRow dr in _dt_inven_locations.Rows)
                    {
                        vl100.ValueListItems.Add(dr["id"], dr["LocationName"].ToString());
                    }

                    //DIMENSION
                    _runWaitForm.settext1("Indlæser.. [ Dimension ]..");
                    if (GridLines.DisplayLayout.ValueLists.Exists("VL_Dimension")) GridLines.DisplayLayout.ValueLists.Remove("VL_Dimension");
                    _dt_dimensions = DBDimensionerFunc.GetDimensioner();
                    // VL_Dimension stores the dimension id and shows its Value text. The same
                    // table also feeds CbDimension below.
                    ValueList vl200 = GridLines.DisplayLayout.ValueLists.Add("VL_Dimension");
                    foreach (DataRow dr in _dt_dimensions.Rows)
                    {
                        vl200.ValueListItems.Add(dr["id"], dr["Value"].ToString());
                    }

                    _runWaitForm.settext1("Indlæser.. [ Momskoder ]..");
                    if (GridLines.DisplayLayout.ValueLists.Exists("VL_TaxCode")) GridLines.DisplayLayout.ValueLists.Remove("VL_TaxCode");
                    // The grid's tax-code value list is built from this first query. The table is
                    // replaced a few lines later, so the empty row added there never appears in
                    // VL_TaxCode.
                    _dt_tax_code = db_tax_code_func.get_all_tax_code_by_vat_type(vat_types.input, _db.da);
                    ValueList vl300 = GridLines.DisplayLayout.ValueLists.Add("VL_TaxCode");
                    foreach (DataRow dr in _dt_tax_code.Rows)
                    {
                        vl300.ValueListItems.Add(dr["id"], dr["vat_short_code"].ToString());
                    }

                    CbDimension.DataSource = _dt_dimensions;
                    CbDimension.DisplayMember = "Value";
                    CbDimension.ValueMember = "id";

                    // The dimension combo can be used only when the dimension module is licensed;
                    // it is filled either way.
                    if (LicenseUtils.ModDim)
                    {
                        CbDimension.Enabled = true;
                    }
                    else
                    {
                        CbDimension.Enabled = false;
                    }

                    _runWaitForm.settext1("Indlæser.. [ Momskoder ]..");
                    // A second copy of the input-VAT codes is loaded for cb_vat_code. It gets an
                    // extra row with id 0 and an empty short code, so the combo has a blank
                    // choice.
                    _dt_tax_code = new DataTable();
                    _dt_tax_code = db_tax_code_func.get_all_tax_code_by_vat_type(vat_types.input, _db.da);
                    DataRow drcombo = _dt_tax_code.NewRow();
                    drcombo["id"] = 0;
                    drcombo["vat_short_code"] = "";
                    _dt_tax_code.Rows.Add(drcombo);
                    // AcceptChanges keeps the added blank row from counting as a pending change in
                    // the table.
                    _dt_tax_code.AcceptChanges();
                    cb_vat_code.DataSource = _dt_tax_code;
                    cb_vat_code.DisplayMember = "vat_short_code";
                    cb_vat_code.ValueMember = "id";

                    _runWaitForm.settext1("Indlæser.. [ Brugere ]..");
                    dt_appusers = db_app_users_func.get_all_active_users(_db.da);
                    _runWaitForm.settext1("Indlæser.. [ Finanskonti ]..");
                    _dtFinans = db_finance_accounts_func.get_all_finance_accounts(false, false, false, _db.da);
                    _runWaitForm.settext1("Indlæser.. [ Indstillinger ]..");

                    creditor_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                    inventory_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                    // Loads the shared product list with every active status included.
                    ProductTools.GetStaticProductsListEF(active_status.all, true);

                    //tekstfelter
                    order_processing eEnum01 = new order_processing();
                    DataTable dt_enum01 = new DataTable();
                    // The enum is turned into a table whose "Description" column is displayed and
                    // whose "ID" column is the stored value of cb_order_processing.
                    dt_enum01 = SystemEnums.EnumToDataTable(eEnum01.GetType());
                    cb_order_processing.DataSource = dt_enum01;
                    cb_order_processing.DisplayMember = "Description";
                    cb_order_processing.ValueMember = "ID";

                    //arbejdsordrer
                    if (OrderFormType == OrderFormType.purchaseorder)
                    {
                    }
                    else if (OrderFormType == OrderFormType.workorder)
                    {
                        // Work orders are loaded only for the work-order form type and only when
                        // that module is licensed. They are sorted by BilagsNr descending, and
                        // BilagsNr is both the shown text and the value.
                        if (LicenseUtils.ModArbejdsordre)
                        {
                            _runWaitForm.settext1("Indlæser.. [ Arbejdsordre ]..");
                            _dtOpgaver = DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0, "BilagsNr DESC");
                            // The combo is bound to a copy, so changes made through the binding do
                            // not touch _dtOpgaver itself.
                            DataTable opgavebilags = _dtOpgaver.Copy();
                            CbWorkOrderId.DataSource = opgavebilags;
                            CbWorkOrderId.DisplayMember = "BilagsNr";
                            CbWorkOrderId.ValueMember = "BilagsNr";
                        }
                    }

                    if (creditor_settings.buy_product_lines_auto_complete)
                    {
                        // Fills the placeholder line search with real product and finance-account
                        // lists, and wires it to the order-lines grid and its product combo.
                        Product_LineSearch.ProductSearchList = LineSearch.ProductLineSearch();
                        Product_LineSearch.FinancialAccountSearchList = LineSearch.FinancialAccountsLineSearch();
                        Product_LineSearch.Grid = GridLines;
                        Product_LineSearch.Combo = CbProductsOnLines;
                    }

                    _runWaitForm.settext1("Indlæser.. [ Data i form ]..");
                    // Called last, after every lookup table, combo and value list above has been
                    // built.
                    MainListData(-1);
                    _runWaitForm.settext1("Indlæser.. [ Købsordre ]..");
                }
            }
            catch (Exception) { MessageBox.Show("Fejl ved indlæsning til Købsordre form!\n\nPrøv igen!\nHvis problemet fortsætter, så kontakt din Landaro systemadministrator!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error); _runWaitForm.CloseWaitForm(200); _runWaitForm.Dispose(); _loadFormOk = false; }
        }

        /// <summary>
        /// Opens a database connection on every key press before looking at the key. Tab 2 handles
        /// delivery-address shortcuts, tab 1 handles line shortcuts, and every key, handled or not,
        /// then goes to the general shortcut handler.
        /// </summary>
        private void PurchaseOrder_KeyDown(object sender, KeyEventArgs e)
        {
            using (db_conn _db = new db_conn(Name))
            {
                if (mcTab.SelectedTab.Index == 2)
                {
                    // The delivery shortcuts work only while a control whose name starts with
                    // "tbLev" has focus. Ctrl+A picks a saved address of the active order's
                    // creditor, Ctrl+D copies a debtor's address and Ctrl+K copies a creditor's
                    // address.
                    if (this.ActiveControl.Name.StartsWith("tbLev"))
                    {
                        if (e.Control && e.KeyCode == Keys.A)
                        {
                            // Needs editable delivery fields and an active order row, because the
                            // address form is opened for that row's FakKundeNr.
                            if (tbLevNavn.ReadOnly == false && GridOrders.ActiveRow != null)
                            {
                                AddressesForm fm1 = new AddressesForm(GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString(), "kreditor", -1);
                                DialogResult dlResult = fm1.ShowDialog();
                                if (dlResult == DialogResult.OK)
                                {
                                    if (fm1.gridDebitor.ActiveRow != null)
                                    {
                                        DataTable dt = db_addresses_func.get_addresse_by_id(fm1.gridDebitor.ActiveRow.Cells["addresse_id"].Value.ToString(), "kreditor", _db.da);
                                        try
                                        {
                                            // Fills the fields only when the id matches exactly
                                            // one address. ship_to_id is taken from that address,
                                            // while the Ctrl+D and Ctrl+K paths clear it.
                                            if (dt.Rows.Count == 1)
                                            {
                                                tbLevNavn.Focus();
                                                tbLevNavn.SelectAll();
                                                tbLevNavn.Text = dt.Rows[0]["name"].ToString();
                                                tbLevAdr1.Text = dt.Rows[0]["addr_1"].ToString();
                                                tbLevAdr2.Text = dt.Rows[0]["addr_2"].ToString();
                                                tbLevPostNr.Text = dt.Rows[0]["zipcode"].ToString();
                                                tbLevBy.Text = dt.Rows[0]["city"].ToString();
                                                tbLevAtt.Text = dt.Rows[0]["att"].ToString();
                                                tbx_ship_to_id.Text = dt.Rows[0]["ship_to_id"].ToString();
                                    tbLevNavn.Focus();
                               tbLevNavn.SelectAll();

                                            }
                                        }
                                        catch (Exception) { }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                                // The address form is disposed whatever the dialog result was.
                                fm1.Dispose();
                            }
                            else
                            {
                                MessageBox.Show("Kreditor fakturaadresse, skal vælges før leveringsadresse kan vælges!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else if (e.Control && e.KeyCode == Keys.D)
                        {
                            if (tbLevNavn.ReadOnly == false)
                            {
                                DataTable dtDebitor = new DataTable();
                                // The full debtor table is loaded so the number returned by the
                                // search can be looked up with a row filter.
                                dtDebitor = db_debitor_func.get_all_debitor(active_status.all, null, _db.da);
                                
                                DialogResult dlResult = DialogResult.None;
                                string tmpvalgt = F5_search.search_of_debitor("", ref dlResult,"ButOrderNew.cs", false);
                                if (dlResult == DialogResult.OK)
                                {
                                    if (!string.IsNullOrEmpty(tmpvalgt))
                                    {
                                        DataView dv = dtDebitor.DefaultView;
                                        dv.RowFilter = "DebitorNr = '" + tmpvalgt + "'";
                                        // If the filter finds no row, Rows[0] throws before any
                                        // field is set, and the empty catch leaves the fields as
                                        // they were.
                                        DataTable dt = dv.ToTable();

                                        try
                                        {
                                            tbLevNavn.Focus();
                                            tbLevNavn.SelectAll();
                                            tbLevNavn.Text = dt.Rows[0]["Navn"].ToString();
                                            tbLevAdr1.Text = dt.Rows[0]["Adresse1"].ToString();
                                            tbLevAdr2.Text = dt.Rows[0]["Adresse2"].ToString();
                                            tbLevPostNr.Text = dt.Rows[0]["PostNr"].ToString();
                                            tbLevBy.Text = dt.Rows[0]["Bynavn"].ToString();
                                            tbLevAtt.Text = dt.Rows[0]["Kontakt"].ToString();
                                            tbx_ship_to_id.Text = "";
                                            tbLevNavn.Focus();
                               tbLevNavn.SelectAll();
                                        }
                                        catch (Exception) { }
                                    }
                                }
                            }
                            else
                            {
                                MessageBox.Show("Debitor fakturaadresse, skal vælges før leveringsadresse kan vælges!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else if (e.Control && e.KeyCode == Keys.K)
                        {

                            if (tbLevNavn.ReadOnly == false)
                            {
                                DBKreditor _dbCreditor = new DBKreditor();
                                DataTable dtCreditor = new DataTable();
                                // Uses its own creditor query instead of the _dtKreditor table
                                // loaded in PurchaseOrder_Load, and filters it by the chosen
                                // KreditorNr.
                                dtCreditor = _dbCreditor.GetKreditor();
                                DialogResult dlResult = DialogResult.None;
                                string tmpvalgt = F5_search.search_of_creditors(dtCreditor, "", ref dlResult, "KreditorNr");
                                if (dlResult == DialogResult.OK)
                                {
                                    if (tmpvalgt != "")
                                    {
                                        try
                                        {
                                            DataView dv = dtCreditor.DefaultView;
                                            dv.RowFilter = "KreditorNr = '" + tmpvalgt + "'";
                                            DataTable dt = dv.ToTable();
                                            tbLevNavn.Focus();
                                            tbLevNavn.SelectAll();
                                            tbLevNavn.Text = dt.Rows[0]["Navn"].ToString();
                                            tbLevAdr1.Text = dt.Rows[0]["Adresse1"].ToString();
                                            tbLevAdr2.Text = dt.Rows[0]["Adresse2"].ToString();
                                            tbLevPostNr.Text = dt.Rows[0]["PostNr"].ToString();
                                            tbLevBy.Text = dt.Rows[0]["Bynavn"].ToString();
                                            tbLevAtt.Text = dt.Rows[0]["Kontakt"].ToString();
                                            tbx_ship_to_id.Text = "";
                                            tbLevNavn.Focus();
                               tbLevNavn.SelectAll();
                                        }
                                        catch (Exception) { }
                                    }
                                }
                            }
                            else
                            {
                                MessageBox.Show("Kreditor fakturaadresse, skal vælges før leveringsadresse kan vælges!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                }
                if (mcTab.SelectedTab.Index == 1)
                {
                    // enter_pressed is reset on every key press on tab 1 and is true only while
                    // the last key was Return.
                    enter_pressed = false;
                    if (e.Control && e.KeyCode == Keys.L)
                    {
                        // Marks Ctrl+L as handled so the focused control does not also act on it.
                        // RemoveTmpLine(false) runs before InsertNewLine, with the grid focused
                        // first.
                        e.Handled = true;
                        GridLines.Focus();
                        RemoveTmpLine(false);
                        InsertNewLine();
                    }
                    else if (e.KeyCode == Keys.Return)
                    {
                        enter_pressed = true;
                    }
                }

                shortcuts _scut = new shortcuts();
                // Removes "_Dev" from the name before lookup, so "PurchaseOrder_Dev archive" is
                // looked up as "PurchaseOrder archive".
                _scut.name = ThisName.Replace("_Dev", ""); //PurchaseOrder
                _scut.keys_pressed = e;
                shortcuts.run_general_shortcuts(_scut);
            }
        }

        /// <summary>
        /// Acts on the result of PurchaseOrder_Load: a failed load closes the form. A successful
        /// load closes the wait form, selects only the first order row if there is one, and stores
        /// the form title.
        /// </summary>
        private void PurchaseOrder_Shown(object sender, EventArgs e)
        {
            if (_loadFormOk == false)
            {
                Close();
            }
            else if (_loadFormOk == true)
            {
                _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]");
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                // Selection and the active row are cleared first, so after this the first row is
                // the only one selected.
                GridOrders.Selected.Rows.Clear();
                GridOrders.ActiveRow = null;
                if (GridOrders.Rows.Count > 0)
                {
                    GridOrders.Rows[0].Activate();
                    GridOrders.Rows[0].Selected = true;
                }
                FormTitleText = this.Text;
            }
            // The two grid layouts are read and the filter focus is set on FakKundeNavn in both
            // branches, including when Close has just been called.
            grid_display = ultragrid.get_displaylayout(this.GridOrders);
            //placere fokus på kundenavn feltet
            ultragrid.set_filter_focus(this.GridOrders, "FakKundeNavn");

            grid_display_lines = ultragrid.get_displaylayout(this.GridLines);
        }
    }
}
