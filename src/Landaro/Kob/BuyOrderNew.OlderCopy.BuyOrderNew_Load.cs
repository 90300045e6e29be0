/*
 * Prepares the purchase-order form when it loads: it shows a small wait form, adjusts toolbar and
 * explorer-bar menus, then fills every lookup table and combo box the order header and order lines
 * need. It then lays out the single-row line editor by hiding optional columns and sliding the
 * remaining ones left. It finishes by loading the form's data. Lookups read settings that are
 * loaded first, and the line layout depends on the form type, the licensed modules and the
 * creditor settings. Any exception inside the main block is caught here: the user sees an error,
 * the wait form is closed and the form is marked as not loaded.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinExplorerBar;
using System.Resources;
using System.ComponentModel.Design;
using Landaro.DAL;
using Infragistics.Win.UltraWinEditors;
using Landaro.Utilities;

using SplashScreen;
using Landaro.BusinessLogic;

namespace Landaro.Kob
{
    public partial class BuyOrderNew : Form
    {
        /// <summary>
        /// Load handler that runs the whole setup in a fixed order: menus, then settings, then
        /// lookups, then line layout, then data. Its outcome is reported through _loadFormOk rather
        /// than a return value.
        /// </summary>
        private void BuyOrderNew_Load(object sender, EventArgs e)
        {
            // Starts as true and is set to false only by the catch block below, so other code can
            // check this field after the handler finishes to see whether loading failed.
            _loadFormOk = true;
            // With KeyPreview on, the form sees key events before the focused control does, so
            // form-level shortcut handling works whichever field has focus.
            this.KeyPreview = true;
            // Clears the total-check error text, so a new load starts without a stale warning.
            this.tbx_total_check_error.Text = string.Empty;
            // The wait form is created and shown before any slow work. The catch block closes and
            // disposes it on failure; on success this method leaves it open.
            _runWaitForm = new CWaitFormSmall();
              _runWaitForm.Show();
           _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Indlæser.. [ Købsordre ]..", 500);
            _runWaitForm.settext1("Indlæser.. [ Fastekonti ]..", 100);
            // The print and copy tools are hidden only if the toolbar manager contains them,
            // because indexing Tools by a missing key would fail.
            if (this.ultraToolbarsManager1.Tools.Contains("print"))
                this.ultraToolbarsManager1.Tools["print"].SharedProps.Visible = false;

            if (this.ultraToolbarsManager1.Tools.Contains("copy"))
                this.ultraToolbarsManager1.Tools["copy"].SharedProps.Visible = false;
            // The scanned-documents menu group is added only when document scanning is switched
            // on, a provider is configured, and that provider matches the one name checked below.
            // The match ignores case. With scanning off or no provider, no group is added.
            if (Landaro.Parameters.company_settings.doc_scan_status && !string.IsNullOrEmpty(Landaro.Parameters.company_settings.doc_scan_provider))
            {
                if (Landaro.Parameters.company_settings.doc_scan_provider.ToLower() == "bilagscan")
                {
                    // Adds a new explorer-bar group with an empty key and two items. Each item has
                    // a string key that click handling can use to tell the items apart.
                    UltraExplorerBarGroup bilagscan_group_0 = local_menu.Groups.Add("", "Scannet bilag");
                    UltraExplorerBarItem bilagscan_bar_get_all = new UltraExplorerBarItem("bilagscan_get_all");
                    bilagscan_bar_get_all.Text = "Hent alle";
                    bilagscan_group_0.Items.Add(bilagscan_bar_get_all);
                    UltraExplorerBarItem bilagscan_bar_get_successful = new UltraExplorerBarItem("bilagscan_get_successful");
                    bilagscan_bar_get_successful.Text = "Hent vellykket";
                    bilagscan_group_0.Items.Add(bilagscan_bar_get_successful);
                    // The third item is added only when the master status flag is set and the
                    // current user name, compared in upper case, is the admin user. Every other
                    // user sees just the two items.
                    if (GlobalVar.MasterInfo.MasterStatus && (GlobalVar._CurrentUser.ToUpper() == "ADMIN"))
                    {
                        UltraExplorerBarItem bilagscan_bar_get = new UltraExplorerBarItem("bilagscan_get_specific");
                        bilagscan_bar_get.Text = "Hent specific";
                        bilagscan_group_0.Items.Add(bilagscan_bar_get);
                    }
                }
            }
            // Everything from here to the data load runs inside one try. An exception at any step
            // skips all later steps and goes to the catch at the end.
            try
            {
                // Creditor, sales and general settings are loaded for the active id and the
                // current user before anything reads them. The location, dimension, price and
                // other column flags used in the layout below come from the creditor settings.
                Landaro.Parameters.creditor_settings.get_settings(Landaro.Utilities.GlobalVar.ActiveId, 0, Landaro.Utilities.GlobalVar._CurrentUserId);
                Landaro.Parameters.sales_settings.get_settings(Landaro.Utilities.GlobalVar.ActiveId, 0, Landaro.Utilities.GlobalVar._CurrentUserId);
                Landaro.Parameters.generally_settings.get_settings(Landaro.Utilities.GlobalVar.ActiveId, 0, Landaro.Utilities.GlobalVar._CurrentUserId);
                // The connection object is named after the form and disposed when the block ends,
                // including when an exception leaves it. Only the DAL calls that take da.da use it
                // directly.
                using (Landaro.DAL.db_conn da = new db_conn(this.Name))
                {
                    // Loads two document icons from the MenuImages folder under the application
                    // path. They are kept in fields for later use.
                    _image_documents_exits = ToolLib.ToolCase.GetImagesFromFileBig("documents_has.png", GlobalCacheAll.GlobalCache.Instance._appPath + @"\MenuImages");
                    _image_documents = ToolLib.ToolCase.GetImagesFromFileBig("documents.png", GlobalCacheAll.GlobalCache.Instance._appPath + @"\MenuImages");
                    Landaro.DAL.DBFaste dbFaste = new Landaro.DAL.DBFaste();
                    // The error-account number comes from the fixed-accounts table. An empty
                    // result means the purchase module cannot book errors, so the user is told and
                    // the form is closed.
                    fejlkonto = dbFaste.GetfejlkontoKonto();
                    if (fejlkonto == string.Empty)
                    {
                        MessageBox.Show("Fejlkonto under faste konti er ikke defineres, Købsmodul afbrydes !");
                        this.Close();
                    }
                    // bilagstype and the document-type combo are set together to index 4, so the
                    // field and the visible selection agree from the start.
                    bilagstype = 4;
                    this.cbBilagsType.SelectedIndex = bilagstype;
                    _runWaitForm.settext1("Indlæser.. [ Kreditorer ]..", 100);
                    // Fetches active creditors into a table. Only the binding source's DataMember
                    // is set here, to the table name "Kreditor".
                    _dtKreditor = Landaro.DAL.db_creditor_func.get_all_creditor(active_status.active, null, da.da);
                    _bsKreditor.DataMember = "Kreditor";
                    _runWaitForm.settext1("Indlæser.. [ Betalingsinfo ]..", 100);
                    // Payment terms bind to the payment combo, which shows the Tekst column and
                    // uses the Nr column as its value.
                    _dtBetaling = Landaro.DAL.db_payment_func.get_all_payment_terms(da.da);
                    _bsBetaling.DataMember = "BETALBET";
                    cbBetaling.DataSource = _dtBetaling;
                    cbBetaling.DisplayMember = "Tekst";
                    cbBetaling.ValueMember = "Nr";
                    _runWaitForm.settext1("Indlæser.. [ Statustyper ]..", 100);
                    // The enum value is only a way to get the enum's type. EnumToDataTable turns
                    // that type into a table with id and description columns for the status combo.
                    Landaro.Utilities.PurchStatus _status_typePurchStatus = PurchStatus.Indlæst;
                    System.Data.DataTable _status_typeDT = new DataTable();
                    _status_typeDT = Landaro.Utilities.SystemEnums.EnumToDataTable(_status_typePurchStatus.GetType());
                    // Walks the rows backwards because Delete can take a row out of the collection
                    // at once, which would shift the indexes still to be visited if the loop went
                    // forwards. The row with id 5 is removed, so that status cannot be picked.
                    for (int ineh = _status_typeDT.Rows.Count - 1; ineh >= 0; ineh--)
                    {
                        DataRow row = _status_typeDT.Rows[ineh];
                        // The cast reads the "id" column while the combo uses "ID" as its value
                        // member. DataTable column lookup ignores case unless two columns differ
                        // only by case, so both names reach the same column.
                        if ((int)row["id"] == 5)
                            row.Delete();
                    }
                    cbOrdreStatus.DataSource = _status_typeDT;
                    cbOrdreStatus.DisplayMember = "Description";
                    cbOrdreStatus.ValueMember = "ID";
                    // The field keeps the Konto value, and its enum type becomes the table of line
                    // types for the line-type combo.
                    _FakturaLineTypes = Landaro.Utilities.FakturaLineTypes.Konto;
                    _dtFakturaLineTypes = Landaro.Utilities.SystemEnums.EnumToDataTable(_FakturaLineTypes.GetType());
                    cbLinjeType.DataSource = _dtFakturaLineTypes;
                    cbLinjeType.DisplayMember = "Description";
                    cbLinjeType.ValueMember = "ID";
                    _runWaitForm.settext1("Indlæser.. [ Valuta ]..", 50);
                    _dtValuta = new DataTable();
                    // Defaults of 100 for the rate and 1 for the decimal rate, with the company's
                    // standard currency as label. Because the call below takes the table and both
                    // rates as out parameters, it must assign them, so the defaults are replaced
                    // whenever it returns normally.
                    _valuta_Kurs = 100.00M;
                    _valuta_KursDecimal = 1.00M;
                    _valuta_label = Landaro.Utilities.GlobalVar.ActiveStdValuta;
                    Landaro.Functions.GlobalFunctionsFunc.ExistValutaGetKurs(_valuta_label, _dtValuta, out _dtValuta, out _valuta_Kurs, out _valuta_KursDecimal);

                    _runWaitForm.settext1("Indlæser.. [ Indbetalingskoder ]..", 50);
                    DataTable _dtIndbetalArt = new DataTable();
                    // Payment codes bind by their enum id and show their enum description.
                    _dtIndbetalArt = Landaro.DAL.DBDebitorFunc.GetIndbetalArtAll();
                    cbIndbetalArt.DataSource = _dtIndbetalArt;
                    cbIndbetalArt.DisplayMember = "ArtEnumDesc";
                    cbIndbetalArt.ValueMember = "ArtEnumId";
                    //--------------------------------------------------------------------------
                    // Lagersteder
                    //--------------------------------------------------------------------------
                    _runWaitForm.settext1("Indlæser.. [ Lagersteder ]..", 50);
                    // Stock locations feed the line's location combo, keyed by id and shown by
                    // LocationName.
                    _dt_inven_locations = Landaro.DAL.db_inven_locations_func.get_all_inven_locations(da.da);
                    cbLokation.DataSource = _dt_inven_locations;
                    cbLokation.DisplayMember = "LocationName";
                    cbLokation.ValueMember = "id";
                    //--------------------------------------------------------------------------
                    // Dimension
                    //--------------------------------------------------------------------------
                    _runWaitForm.settext1("Indlæser.. [ Dimension ]..", 50);
                    // Both the header dimension combo and the line dimension combo are bound to
                    // the same dimension table, showing Value and keyed by id.
                    _dt_dimesions = Landaro.DAL.DBDimensionerFunc.GetDimensioner();
                    cbDimension.DataSource = _dt_dimesions;
                    cbDimension.DisplayMember = "Value";
                    cbDimension.ValueMember = "id";
                    cbDim.DataSource = _dt_dimesions;
                    cbDim.DisplayMember = "Value";
                    cbDim.ValueMember = "id";
                    // The line dimension combo can be used only when the dimension module is
                    // licensed.
                    if (LicenseUtils.ModDim)
                    {
                        cbDim.Enabled = true;
                    }
                    else
                    {
                        cbDim.Enabled = false;
                    }
                    //--------------------------------------------------------------------------
                    // Moms
                    //--------------------------------------------------------------------------
                    _runWaitForm.settext1("Indlæser.. [ Momskoder ]..", 50);
                    _dt_tax_code = new DataTable();
                    // Only VAT codes of the purchase VAT type are loaded, so the line VAT combo
                    // offers no sales codes. It shows the short code and uses id as its value.
                    _dt_tax_code = Landaro.DAL.db_tax_code_func.get_all_tax_code_by_vat_type(Landaro.Utilities.vat_types.købsmoms, da.da);
                    cb_vat_code.DataSource = _dt_tax_code;
                    cb_vat_code.DisplayMember = "vat_short_code";
                    cb_vat_code.ValueMember = "id";
                    //--------------------------------------------------------------------------
                    // Medarbejder
                    //-------------------------------------------------------------------------- 
                    _runWaitForm.settext1("Indlæser.. [ Medarbejdere ]..", 100);
                    // Active employees are loaded into a table here. No control is bound to it in
                    // this method.
                    _dtRessource = Landaro.DAL.DBMedarbejderFunc.GetActiveMedarbejdere();
                    //--------------------------------------------------------------------------
                    // Kreditor setup
                    //--------------------------------------------------------------------------

                    Landaro.Parameters.creditor_settings.get_settings(Landaro.Utilities.GlobalVar.ActiveId, 0, Landaro.Utilities.GlobalVar._CurrentUserId);
                    // Inventory settings must be loaded before the next lines read the
                    // product-active flag from them.
                    Landaro.Parameters.inventory_settings.get_settings(Landaro.Utilities.GlobalVar.ActiveId, 0, Landaro.Utilities.GlobalVar._CurrentUserId);
                    _product_active_if_not_active = false;
                    // The flag is turned into text and parsed back. If parsing fails, TryParse
                    // leaves the field false, the same as the value set just above.
                    Boolean.TryParse(Landaro.Parameters.inventory_settings.product_active_if_not_active.ToString(), out _product_active_if_not_active);
                    // distanceX adds up the widths of hidden line columns. The line editor's base
                    // size is 1495 by 23, and its width shrinks by that total once the layout is
                    // done.
                    int distanceX = 0;
                    int WorkAreaMinSize_Width = 1495;
                    int WorkAreaMinSize_Height = 23;
                    Size WorkAreaMinSize = new Size(WorkAreaMinSize_Width, WorkAreaMinSize_Height);

                    // As with the other enums, only the type matters here. It supplies the list of
                    // order-processing choices.
                    Landaro.Utilities.order_processing _cbProcessingType = (Landaro.Utilities.order_processing)order_processing.nul;
                    DataTable _cbProcessingTypeDT = new DataTable();
                    _cbProcessingTypeDT = Landaro.Utilities.SystemEnums.EnumToDataTable(_cbProcessingType.GetType());
                    cb_order_processing.DataSource = _cbProcessingTypeDT;
                    cb_order_processing.DisplayMember = "Description";
                    cb_order_processing.ValueMember = "ID";
                    //--------------------------------------------------------------------------
                    // Bestillingslinjer setup
                    //--------------------------------------------------------------------------

                    if (_OrderFormType == OrderFormType.Ordre) // Købsordre
                    {
                        //--------------------------------------------------------------------------
                        // Valgfelter i bestillingslinje
                        //--------------------------------------------------------------------------
                        distanceX = 0;
                        // Purchase-order layout. Each column, taken left to right, is first moved
                        // left by the widths hidden so far and then, if it is switched off, adds
                        // its own width to distanceX. For example, if location (width 100) and
                        // dimension (width 120) are both hidden, the price box moves 220 pixels
                        // left. Every moved control gets Y = 0.
                        this.cbLokation.Location = new System.Drawing.Point(this.cbLokation.Location.X - distanceX, 0);
                        // A column that is switched off is both disabled and hidden, so it can
                        // neither be seen nor reached with the keyboard.
                        if (!Landaro.Parameters.creditor_settings.location_field)
                        {
                            distanceX = distanceX + this.cbLokation.Width;
                            this.cbLokation.Enabled = false;
                            this.cbLokation.Visible = false;
                        }
                        // Without the dimension license, the dimension column is hidden whatever
                        // the creditor setting says.
                        if (LicenseUtils.ModDim)
                        {
                            this.cbDimension.Location = new System.Drawing.Point(this.cbDimension.Location.X - distanceX, 0);
                            if (!Landaro.Parameters.creditor_settings.dimensions_field)
                            {
                                distanceX = distanceX + this.cbDimension.Width;
                                this.cbDimension.Enabled = false;
                                this.cbDimension.Visible = false;
                            }
                        }
                        else
                        {
                            // altid slå fra
                            this.cbDimension.Location = new System.Drawing.Point(this.cbDimension.Location.X - distanceX, 0);
                            distanceX = distanceX + this.cbDimension.Width;
                            this.cbDimension.Enabled = false;
                            this.cbDimension.Visible = false;
                        }
                        // Price and discount follow the same move-then-maybe-hide rule, each
                        // controlled by its own creditor setting.
                        this.tbPris_line.Location = new System.Drawing.Point(this.tbPris_line.Location.X - distanceX, 0);
                        if (!Landaro.Parameters.creditor_settings.price_field)
                        {
                            distanceX = distanceX + this.tbPris_line.Width;
                            this.tbPris_line.Enabled = false;
                            this.tbPris_line.Visible = false;
                        }
                        this.tbRabatPct_line.Location = new System.Drawing.Point(this.tbRabatPct_line.Location.X - distanceX, 0);
                        if (!Landaro.Parameters.creditor_settings.discount_field)
                        {
                            distanceX = distanceX + this.tbRabatPct_line.Width;
                            this.tbRabatPct_line.Enabled = false;
                            this.tbRabatPct_line.Visible = false;
                        }

                        // The total box is only moved and never hidden, so a purchase-order line
                        // always shows its total.
                        this.tbIalt_line.Location = new System.Drawing.Point(this.tbIalt_line.Location.X - distanceX, 0);
                        // On a purchase order, the work-or-project type, project/task number, art,
                        // sales price, employee initials and list price columns are always hidden.
                        // Each one adds its full width to the shift for the columns after it.
                        this.cb_arbj_proj_type_line.Location = new System.Drawing.Point(this.cb_arbj_proj_type_line.Location.X - distanceX, 0);

                        // altid slå fra
                        distanceX = distanceX + this.cb_arbj_proj_type_line.Width;
                        this.cb_arbj_proj_type_line.Enabled = false;
                        this.cb_arbj_proj_type_line.Visible = false;

                        this.cbProj_hvd_id.Location = new System.Drawing.Point(this.cbProj_hvd_id.Location.X - distanceX, 0);
                        // altid slå fra
                        distanceX = distanceX + this.cbProj_hvd_id.Width;
                        this.cbProj_hvd_id.Enabled = false;
                        this.cbProj_hvd_id.Visible = false;
                        
                        this.cbart_id.Location = new System.Drawing.Point(this.cbart_id.Location.X - distanceX, 0);
                        // altid slå fra
                        distanceX = distanceX + this.cbart_id.Width;
                        this.cbart_id.Enabled = false;
                        this.cbart_id.Visible = false;

                        this.tb_sales_price_line.Location = new System.Drawing.Point(this.tb_sales_price_line.Location.X - distanceX, 0);
                        // altid slå fra
                        distanceX = distanceX + this.tb_sales_price_line.Width;
                        this.tb_sales_price_line.Enabled = false;
                        this.tb_sales_price_line.Visible = false;
                        
                        this.cbMedarIni_line.Location = new System.Drawing.Point(this.cbMedarIni_line.Location.X - distanceX, 0);
                        // altid slå fra
                        distanceX = distanceX + this.cbMedarIni_line.Width;
                        this.cbMedarIni_line.Enabled = false;
                        this.cbMedarIni_line.Visible = false;
                        
                        this.tblistprice_line.Location = new System.Drawing.Point(this.tblistprice_line.Location.X - distanceX, 0);
                        // altid slå fra
                        distanceX = distanceX + this.tblistprice_line.Width;
                        this.tblistprice_line.Enabled = false;
                        this.tblistprice_line.Visible = false;
                       
                        // The unit column is last, so whether it is hidden affects only the final
                        // width and moves no other column.
                        this.tbEnhed_line.Location = new System.Drawing.Point(this.tbEnhed_line.Location.X - distanceX, 0);
                        if (!Landaro.Parameters.creditor_settings.line_column_unit)
                        {
                            distanceX = distanceX + this.tbEnhed_line.Width;
                            this.tbEnhed_line.Enabled = false;
                            this.tbEnhed_line.Visible = false;
                        }
                        // Shrinks the line editor by the total hidden width. With the 220-pixel
                        // example above and nothing else hidden, the width would be 1495 - 220 =
                        // 1275, still 23 high. Setting MinimumSize as well keeps it from being
                        // sized narrower than the visible columns.
                        WorkAreaMinSize = new Size(WorkAreaMinSize_Width - distanceX, WorkAreaMinSize_Height);
                        this.rowEditTemplateLine.Size = WorkAreaMinSize;
                        this.rowEditTemplateLine.MinimumSize = WorkAreaMinSize;
                    }

                    // Purchase (Indkob) form type. Lines here can be tied to projects or work
                    // orders, depending on which modules are licensed.
                    if (_OrderFormType == OrderFormType.Indkob) // Indkøb
                    {
                        // The type choices for the work-or-project column come from this enum's
                        // type. They are bound before the license branches below, so the combo is
                        // filled on every path through this form type.
                        Landaro.Utilities.purche_arbj_proj_type _cbPurcheprocessType = (Landaro.Utilities.purche_arbj_proj_type)purche_arbj_proj_type.nul;
                        DataTable _cbPurcheprocessTypeDT = new DataTable();
                        _cbPurcheprocessTypeDT = Landaro.Utilities.SystemEnums.EnumToDataTable(_cbPurcheprocessType.GetType());
                        cb_arbj_proj_type_line.DataSource = _cbPurcheprocessTypeDT;
                        cb_arbj_proj_type_line.DisplayMember = "Description";
                        cb_arbj_proj_type_line.ValueMember = "ID";
                        // Three cases: both modules licensed, only the work-order module licensed,
                        // or neither. When only the project module is licensed, neither inner
                        // branch runs, so the project lists stay unbound and the line layout keeps
                        // its designer state.
                        if (Landaro.Utilities.LicenseUtils.ModProjekt || Landaro.Utilities.LicenseUtils.ModArbejdsordre)
                        {
                            if (Landaro.Utilities.LicenseUtils.ModProjekt && Landaro.Utilities.LicenseUtils.ModArbejdsordre)
                            {
                                //--------------------------------------------------------------------------
                                // Projekter & Aftaler
                                //--------------------------------------------------------------------------
                                _runWaitForm.settext1("Indlæser.. [ Projekter ]..", 100);
                                // With both modules licensed, the header and line project combos
                                // list projects, showing BilagsNr and keyed by id.
                                _dtProjects = Landaro.DAL.DBProjbilagFunc.GetAll_ProjHVD_TMP();

                                this.cb_proj_table.DataSource = _dtProjects;
                                this.cb_proj_table.DisplayMember = "BilagsNr";
                                this.cb_proj_table.ValueMember = "id";



                                // Copy gives the line combo its own table, so selecting or
                                // filtering in one combo does not move or change the other.
                                DataTable _dtProj = _dtProjects.Copy();
                                this.cbProj_hvd_id.DataSource = _dtProj;
                                this.cbProj_hvd_id.DisplayMember = "BilagsNr";
                                this.cbProj_hvd_id.ValueMember = "id";

                                //--------------------------------------------------------------------------
                                // Valgfelter i bestillingslinje
                                //--------------------------------------------------------------------------
                                distanceX = 0;
                                // Same move-then-maybe-hide pass as for purchase orders, but here
                                // the external type, external number, art, sales price, employee
                                // initials and list price columns each follow their own creditor
                                // setting instead of being always hidden.
                                this.cbLokation.Location = new System.Drawing.Point(this.cbLokation.Location.X - distanceX, 0);
                                if (!Landaro.Parameters.creditor_settings.location_field)
                                {
                                    distanceX = distanceX + this.cbLokation.Width;
                                    this.cbLokation.Enabled = false;
                                    this.cbLokation.Visible = false;
                                }
                                this.cbDimension.Location = new System.Drawing.Point(this.cbDimension.Location.X - distanceX, 0);
                                if (!Landaro.Parameters.creditor_settings.dimensions_field)
                                {
                                    distanceX = distanceX + this.cbDimension.Width;
                                    this.cbDimension.Enabled = false;
                                    this.cbDimension.Visible = false;
                                }
                                // Price, discount and total are only shifted and never hidden on
                                // this path.
                                this.tbPris_line.Location = new System.Drawing.Point(this.tbPris_line.Location.X - distanceX, 0);
                                this.tbRabatPct_line.Location = new System.Drawing.Point(this.tbRabatPct_line.Location.X - distanceX, 0);
                                this.tbIalt_line.Location = new System.Drawing.Point(this.tbIalt_line.Location.X - distanceX, 0);

                                this.cb_arbj_proj_type_line.Location = new System.Drawing.Point(this.cb_arbj_proj_type_line.Location.X - distanceX, 0);
                                if (!Landaro.Parameters.creditor_settings.external_type_field)
                                {
                                    distanceX = distanceX + this.cb_arbj_proj_type_line.Width;
                                    this.cb_arbj_proj_type_line.Enabled = false;
                                    this.cb_arbj_proj_type_line.Visible = false;
                                }

                                this.cbProj_hvd_id.Location = new System.Drawing.Point(this.cbProj_hvd_id.Location.X - distanceX, 0);
                                if (!Landaro.Parameters.creditor_settings.external_no_field)
                                {
                                    distanceX = distanceX + this.cbProj_hvd_id.Width;
                                    this.cbProj_hvd_id.Enabled = false;
                                    this.cbProj_hvd_id.Visible = false;
                                }

                                this.cbart_id.Location = new System.Drawing.Point(this.cbart_id.Location.X - distanceX, 0);
                                // The art column is hidden when its setting is off or the project
                                // module is not licensed.
                                if (!Landaro.Parameters.creditor_settings.external_art_field || !Landaro.Utilities.LicenseUtils.ModProjekt)
                                {
                                    distanceX = distanceX + this.cbart_id.Width;
                                    this.cbart_id.Enabled = false;
                                    this.cbart_id.Visible = false;

                                }

                                this.tb_sales_price_line.Location = new System.Drawing.Point(this.tb_sales_price_line.Location.X - distanceX, 0);
                                if (!Landaro.Parameters.creditor_settings.sales_price_field)
                                {
                                    distanceX = distanceX + this.tb_sales_price_line.Width;
                                    this.tb_sales_price_line.Enabled = false;
                                    this.tb_sales_price_line.Visible = false;
                                }

                                this.cbMedarIni_line.Location = new System.Drawing.Point(this.cbMedarIni_line.Location.X - distanceX, 0);
                                if (!Landaro.Parameters.creditor_settings.employee_ini)
                                {
                                    distanceX = distanceX + this.cbMedarIni_line.Width;
                                    this.cbMedarIni_line.Enabled = false;
                                    this.cbMedarIni_line.Visible = false;
                                }

                                this.tblistprice_line.Location = new System.Drawing.Point(this.tblistprice_line.Location.X - distanceX, 0);
                                if (!Landaro.Parameters.creditor_settings.list_price)
                                {
                                    distanceX = distanceX + this.tblistprice_line.Width;
                                    this.tblistprice_line.Enabled = false;
                                    this.tblistprice_line.Visible = false;
                                }

                                this.tbEnhed_line.Location = new System.Drawing.Point(this.tbEnhed_line.Location.X - distanceX, 0);
                                if (!Landaro.Parameters.creditor_settings.line_column_unit)
                                {
                                    distanceX = distanceX + this.tbEnhed_line.Width;
                                    this.tbEnhed_line.Enabled = false;
                                    this.tbEnhed_line.Visible = false;
                                }
                                // Same width calculation as above, based on the columns hidden on
                                // this path.
                                WorkAreaMinSize = new Size(WorkAreaMinSize_Width - distanceX, WorkAreaMinSize_Height);
                                this.rowEditTemplateLine.Size = WorkAreaMinSize;
                                this.rowEditTemplateLine.MinimumSize = WorkAreaMinSize;
                            }
                            else if (Landaro.Utilities.LicenseUtils.ModProjekt == false && Landaro.Utilities.LicenseUtils.ModArbejdsordre == true)
                            {
                                //--------------------------------------------------------------------------
                                // Opgaver
                                //--------------------------------------------------------------------------
                                _runWaitForm.settext1("Indlæser.. [ Arbejdsordre ]..", 100);
                                // With only the work-order module licensed, both combos list work
                                // orders. Here both are keyed by BilagsNr rather than id, so code
                                // that reads their values gets a document number on this path and
                                // an id on the project path.
                                _dtOpgaver = Landaro.DAL.DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0);
                                this.cb_proj_table.DataSource = _dtOpgaver;
                                this.cb_proj_table.DisplayMember = "BilagsNr";
                                this.cb_proj_table.ValueMember = "BilagsNr";
                                // A separate copy again keeps the line combo independent of the
                                // header combo.
                                DataTable _dtOpg = _dtOpgaver.Copy();
                                this.cbProj_hvd_id.DataSource = _dtOpg;
                                this.cbProj_hvd_id.DisplayMember = "BilagsNr";
                                this.cbProj_hvd_id.ValueMember = "BilagsNr";

                                //--------------------------------------------------------------------------
                                // Valgfelter i bestillingslinje
                                //--------------------------------------------------------------------------
                                distanceX = 0;
                                // Work-order layout: location and dimension follow their settings,
                                // while price, discount and total are only shifted.
                                this.cbLokation.Location = new System.Drawing.Point(this.cbLokation.Location.X - distanceX, 0);
                                if (!Landaro.Parameters.creditor_settings.location_field)
                                {
                                    distanceX = distanceX + this.cbLokation.Width;
                                    this.cbLokation.Enabled = false;
                                    this.cbLokation.Visible = false;
                                }
                                this.cbDimension.Location = new System.Drawing.Point(this.cbDimension.Location.X - distanceX, 0);
                                if (!Landaro.Parameters.creditor_settings.dimensions_field)
                                {
                                    distanceX = distanceX + this.cbDimension.Width;
                                    this.cbDimension.Enabled = false;
                                    this.cbDimension.Visible = false;
                                }
                                this.tbPris_line.Location = new System.Drawing.Point(this.tbPris_line.Location.X - distanceX, 0);
                                this.tbRabatPct_line.Location = new System.Drawing.Point(this.tbRabatPct_line.Location.X - distanceX, 0);
                                this.tbIalt_line.Location = new System.Drawing.Point(this.tbIalt_line.Location.X - distanceX, 0);

                                // The work-or-project type column and, further on, the art column
                                // are always hidden without the project module. The task-number
                                // column stays controlled by its setting.
                                this.cb_arbj_proj_type_line.Location = new System.Drawing.Point(this.cb_arbj_proj_type_line.Location.X - distanceX, 0);
                                // altid slå fra
                                distanceX = distanceX + this.cb_arbj_proj_type_line.Width;
                                this.cb_arbj_proj_type_line.Enabled = false;
                                this.cb_arbj_proj_type_line.Visible = false;

                                this.cbProj_hvd_id.Location = new System.Drawing.Point(this.cbProj_hvd_id.Location.X - distanceX, 0);
                                if (!Landaro.Parameters.creditor_settings.external_no_field)
                                {
                                    distanceX = distanceX + this.cbProj_hvd_id.Width;
                                    this.cbProj_hvd_id.Enabled = false;
                                    this.cbProj_hvd_id.Visible = false;
                                }

                                this.cbart_id.Location = new System.Drawing.Point(this.cbart_id.Location.X - distanceX, 0);
                                // altid slå fra
                                distanceX = distanceX + this.cbart_id.Width;
                                this.cbart_id.Enabled = false;
                                this.cbart_id.Visible = false;

                                this.tb_sales_price_line.Location = new System.Drawing.Point(this.tb_sales_price_line.Location.X - distanceX, 0);
                                if (!Landaro.Parameters.creditor_settings.sales_price_field)
                                {
                                    distanceX = distanceX + this.tb_sales_price_line.Width;
                                    this.tb_sales_price_line.Enabled = false;
                                    this.tb_sales_price_line.Visible = false;
                                }

                                this.cbMedarIni_line.Location = new System.Drawing.Point(this.cbMedarIni_line.Location.X - distanceX, 0);
                                if (!Landaro.Parameters.creditor_settings.employee_ini)
                                {
                                    distanceX = distanceX + this.cbMedarIni_line.Width;
                                    this.cbMedarIni_line.Enabled = false;
                                    this.cbMedarIni_line.Visible = false;
                                }

                                this.tblistprice_line.Location = new System.Drawing.Point(this.tblistprice_line.Location.X - distanceX, 0);
                                // The list-price column is shown only when the list-price setting
                                // is on.
                                if (!Landaro.Parameters.creditor_settings.list_price || _OrderFormType != OrderFormType.Indkob)
                                {
                                    distanceX = distanceX + this.tblistprice_line.Width;
                                    this.tblistprice_line.Enabled = false;
                                    this.tblistprice_line.Visible = false;
                                }

                                this.tbEnhed_line.Location = new System.Drawing.Point(this.tbEnhed_line.Location.X - distanceX, 0);
                                if (!Landaro.Parameters.creditor_settings.line_column_unit)
                                {
                                    distanceX = distanceX + this.tbEnhed_line.Width;
                                    this.tbEnhed_line.Enabled = false;
                                    this.tbEnhed_line.Visible = false;
                                }
                                // Shrinks the line editor by the width hidden on the work-order
                                // path.
                                WorkAreaMinSize = new Size(WorkAreaMinSize_Width - distanceX, WorkAreaMinSize_Height);
                                this.rowEditTemplateLine.Size = WorkAreaMinSize;
                                this.rowEditTemplateLine.MinimumSize = WorkAreaMinSize;
                            }
                        }
                        else if (Landaro.Utilities.LicenseUtils.ModProjekt == false || Landaro.Utilities.LicenseUtils.ModArbejdsordre == false)
                        {
                            //--------------------------------------------------------------------------
                            // Valgfelter i bestillingslinje
                            //--------------------------------------------------------------------------
                            distanceX = 0;
                            // Location and dimension follow their settings. Price, discount and
                            // total shift left past whatever was hidden before them.
                            this.cbLokation.Location = new System.Drawing.Point(this.cbLokation.Location.X - distanceX, 0);
                            if (!Landaro.Parameters.creditor_settings.location_field)
                            {
                                distanceX = distanceX + this.cbLokation.Width;
                                this.cbLokation.Enabled = false;
                                this.cbLokation.Visible = false;
                            }
                            this.cbDimension.Location = new System.Drawing.Point(this.cbDimension.Location.X - distanceX, 0);
                            if (!Landaro.Parameters.creditor_settings.dimensions_field)
                            {
                                distanceX = distanceX + this.cbDimension.Width;
                                this.cbDimension.Enabled = false;
                                this.cbDimension.Visible = false;
                            }
                            this.tbPris_line.Location = new System.Drawing.Point(this.tbPris_line.Location.X - distanceX, 0);
                            this.tbRabatPct_line.Location = new System.Drawing.Point(this.tbRabatPct_line.Location.X - distanceX, 0);
                            this.tbIalt_line.Location = new System.Drawing.Point(this.tbIalt_line.Location.X - distanceX, 0);

                            // The type, project number, art and sales-price columns have no use
                            // without the project or work-order module, so each adds its width to
                            // the shift unconditionally.
                            this.cb_arbj_proj_type_line.Location = new System.Drawing.Point(this.cb_arbj_proj_type_line.Location.X - distanceX, 0);

                            // altid slå fra
                            distanceX = distanceX + this.cb_arbj_proj_type_line.Width;
                            this.cb_arbj_proj_type_line.Enabled = false;
                            this.cb_arbj_proj_type_line.Visible = false;

                            this.cbProj_hvd_id.Location = new System.Drawing.Point(this.cbProj_hvd_id.Location.X - distanceX, 0);
                            // altid slå fra
                            distanceX = distanceX + this.cbProj_hvd_id.Width;
                            this.cbProj_hvd_id.Enabled = false;
                            this.cbProj_hvd_id.Visible = false;

                            this.cbart_id.Location = new System.Drawing.Point(this.cbart_id.Location.X - distanceX, 0);
                            // altid slå fra
                            distanceX = distanceX + this.cbart_id.Width;
                            this.cbart_id.Enabled = false;
                            this.cbart_id.Visible = false;

                            this.tb_sales_price_line.Location = new System.Drawing.Point(this.tb_sales_price_line.Location.X - distanceX, 0);
                            // altid slå fra
                            distanceX = distanceX + this.tb_sales_price_line.Width;
                            this.tb_sales_price_line.Enabled = false;
                            this.tb_sales_price_line.Visible = false;

                            // Employee initials, list price and unit still depend on their
                            // settings here.
                            this.cbMedarIni_line.Location = new System.Drawing.Point(this.cbMedarIni_line.Location.X - distanceX, 0);
                            if (!Landaro.Parameters.creditor_settings.employee_ini)
                            {
                                distanceX = distanceX + this.cbMedarIni_line.Width;
                                this.cbMedarIni_line.Enabled = false;
                                this.cbMedarIni_line.Visible = false;
                            }

                            this.tblistprice_line.Location = new System.Drawing.Point(this.tblistprice_line.Location.X - distanceX, 0);
                            if (!Landaro.Parameters.creditor_settings.list_price || _OrderFormType != OrderFormType.Indkob)
                            {
                                distanceX = distanceX + this.tblistprice_line.Width;
                                this.tblistprice_line.Enabled = false;
                                this.tblistprice_line.Visible = false;
                            }

                            this.tbEnhed_line.Location = new System.Drawing.Point(this.tbEnhed_line.Location.X - distanceX, 0);
                            if (!Landaro.Parameters.creditor_settings.line_column_unit)
                            {
                                distanceX = distanceX + this.tbEnhed_line.Width;
                                this.tbEnhed_line.Enabled = false;
                                this.tbEnhed_line.Visible = false;
                            }
                            // Final editor width for this path, using the same 1495 base and 23
                            // height.
                            WorkAreaMinSize = new Size(WorkAreaMinSize_Width - distanceX, WorkAreaMinSize_Height);
                            this.rowEditTemplateLine.Size = WorkAreaMinSize;
                            this.rowEditTemplateLine.MinimumSize = WorkAreaMinSize;
                        }
                    }
                    //--------------------------------------------------------------------------
                    // Indlæsning af data
                    //--------------------------------------------------------------------------
                    _runWaitForm.settext1("Indlæser.. [ Data i form ]..", 100);
                    // Form data is loaded last, after every lookup table and combo above is bound.
                    // The -1 argument is passed to both calls as given.
                    GetData(-1);
                    GetDataMore(-1);
                }

            }
            catch
            {

                // Any failure in settings, lookups, layout or data loading ends up here. The user
                // is shown one generic error, and the exception itself is not shown or passed on.
                MessageBox.Show("Fejl ved indlæsning til Købsordre form!\n\nPrøv igen!\nHvis problemet fortsætter, så kontakt din Landaro systemadministrator!"
                    , "www.landaro.example"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Error);
                // On failure the wait form is closed and disposed here, and _loadFormOk is set to
                // false so other code can tell the form did not load.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                _loadFormOk = false;
            }
        }
    }
}
