/*
 * Runs the purchase-order form's load step. It shows a small wait window with progress text and
 * adds a scanned-document menu group when scanning is configured. It then reloads the creditor,
 * sales and general settings and fetches lookup tables, binding them to the form's combo boxes;
 * some fetches go through one shared database connection and the rest are called without one. If
 * the error account is missing, the form closes at that point. Otherwise the line edit template is
 * laid out from the order form type, the licensed modules and the creditor settings: hidden
 * columns are removed and the columns after them are shifted left. Finally GetData(-1) and
 * GetDataMore(-1) fill the form, and any exception shows an error, disposes the wait window and
 * clears _loadFormOk.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Reports;
using SplashScreen;
using GlobalCacheAll;
using System.Xml.Linq;
using Landaro.BusinessLogic;
using Infragistics.Win.UltraWinExplorerBar;

namespace Landaro.Kob
{
    public partial class buy_order : Form
    {
        /// <summary>
        /// Load handler for the form. _loadFormOk starts true and is set to false on both early
        /// exits (missing error account, or an exception during loading), so it reports whether the
        /// whole sequence below finished.
        /// </summary>
        private void BuyOrderNew_Load(object sender, EventArgs e)
        {
            _loadFormOk = true;
            // With KeyPreview on, the form receives key events before the focused control does, so
            // form-level key handling works no matter which field has focus.
            KeyPreview = true;

            // The wait window is shown before any settings or database work so the user sees
            // progress. This method closes and disposes it only on its two failure paths, each of
            // which calls CloseWaitForm and then Dispose.
            _runWaitForm = new SplashScreen.CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Indlæser.. [ Købsordre ]..", 500);

            // Each settext1 call only updates the wait window's progress text. The loading order
            // is set by the calls that follow, not by these messages.
            _runWaitForm.settext1("Indlæser.. [ Fastekonti ]..", 100);


            // The scan menu group is added only when scanning is enabled and a provider name is
            // set. The IsNullOrEmpty test runs first, so ToLower is never called on a null
            // provider name.
            if (Landaro.Parameters.company_settings.doc_scan_status && !string.IsNullOrEmpty(Landaro.Parameters.company_settings.doc_scan_provider))
            {
                // The provider name is lower-cased before it is compared with a lower-case
                // literal, so any capitalisation of the configured name matches. Any other
                // provider adds no menu group.
                if (Landaro.Parameters.company_settings.doc_scan_provider.ToLower() == "bilagscan") 
                {
                    // The group is added with an empty key. Its two items get their own keys,
                    // which identify them apart from the visible text set on each.
                    UltraExplorerBarGroup ug = local_menu.Groups.Add("", "Scannet bilag");
                    UltraExplorerBarItem item = new UltraExplorerBarItem("bilagscan_get_all");
                    item.Text = "Hent alle";
                    ug.Items.Add(item);
                    UltraExplorerBarItem item1 = new UltraExplorerBarItem("bilagscan_get_successful");
                    item1.Text = "Hent vellykket";
                    ug.Items.Add(item1);
                }
            }

            // Everything from settings loading to the final data fill sits inside this try. An
            // exception at any step lands in the catch below, and controls that were already bound
            // by then stay bound.
            try
            {
                // Settings are loaded for the active company and the current user before any combo
                // is bound, because the layout code further down reads creditor_settings flags.
                Landaro.Parameters.creditor_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                Landaro.Parameters.sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                Landaro.Parameters.generally_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

                // The connection is created with the form's name and disposed when the using block
                // ends. Only the calls that take data.da run through it: creditors, payment terms,
                // stock locations and tax codes. The other lookups below are called without a
                // connection argument.
                using (var data = new Landaro.DAL.db_conn(this.Name))
                {

                    // Two icons are read from the MenuImages folder under the application path and
                    // kept in fields for later use; nothing in this method displays them.
                    _image_documents_exits = ToolLib.ToolCase.GetImagesFromFileBig("documents_has.png", GlobalCache.Instance._appPath + "\\MenuImages");
                    _image_documents = ToolLib.ToolCase.GetImagesFromFileBig("documents.png", GlobalCache.Instance._appPath + "\\MenuImages");

                    // Without a fejlkonto the purchase module cannot continue, so the user is told
                    // and the form is closed. Loading stops here after the message.
                    DBFaste DBFaste = new DBFaste();
                    // Only an empty result from GetfejlkontoKonto triggers the abort below. Every
                    // other value lets loading continue.
                    fejlkonto = DBFaste.GetfejlkontoKonto();
                    if (fejlkonto == string.Empty)
                    {
                        MessageBox.Show("Fejlkonto under faste konti er ikke defineres, Købsmodul afbrydes !");
                        // The wait window is closed and disposed before Close so it does not stay
                        // on screen after the form goes away. The return then skips every
                        // remaining load step.
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        _loadFormOk = false;
                        this.Close();
                        return;
                    }

                    // Index 4 is the fifth entry, so cbBilagsType must already hold at least five
                    // items. With fewer items, setting SelectedIndex throws and the catch block
                    // handles the failure.
                    bilagstype = 4;
                    cbBilagsType.SelectedIndex = bilagstype;

                    _runWaitForm.settext1("Indlæser.. [ Kreditorer ]..", 100);
                    //// Get Kreditor data neu
                    _dtKreditor = Landaro.DAL.db_creditor_func.get_all_creditor(Landaro.Utilities.active_status.all,null, data.da);
                    // Only the DataMember is set on the binding source here. The member name must
                    // match a table in whatever DataSource the binding source is given, otherwise
                    // binding to it fails.
                    _bsKreditor.DataMember = "Kreditor";


                    _runWaitForm.settext1("Indlæser.. [ Betalingsinfo ]..", 100);
                    //// Get Kreditor Betaling Info    betalbet
                    _dtBetaling = db_payment_func.get_all_payment_terms(data.da);
                    _bsBetaling.DataMember = "BETALBET";
                    // The payment-terms combo is bound directly to the fetched table. It shows the
                    // Tekst column and returns Nr as SelectedValue.
                    cbBetaling.DataSource = _dtBetaling;
                    cbBetaling.DisplayMember = "Tekst";
                    cbBetaling.ValueMember = "Nr";

                    _runWaitForm.settext1("Indlæser.. [ Statustyper ]..", 100);
                    // The enum instance is created only so its type can be passed to
                    // EnumToDataTable, which produces the id and Description columns used below.
                    PurchStatus PurchStatus = new PurchStatus();
                    DataTable dtStatustype = new DataTable();
                    dtStatustype = SystemEnums.EnumToDataTable(PurchStatus.GetType());
                    // The loop runs from the last row to the first so that a row removed by Delete
                    // cannot shift the index of rows not yet visited. Every row whose id is 5 is
                    // dropped, which keeps that status out of the selectable list.
                    for (int i = dtStatustype.Rows.Count - 1; i >= 0; i--)
                    {
                        DataRow row = dtStatustype.Rows[i];                        
                        // The cast needs the id column to hold boxed ints; any other type throws
                        // InvalidCastException into the catch. Column lookup by name in a
                        // DataTable ignores case when there is no ambiguity, so "id" here and
                        // ValueMember "ID" below refer to the same column.
                        if ((int)row["id"] == 5)
                            row.Delete();                        
                    }
                    cbOrdreStatus.DataSource = dtStatustype;
                    cbOrdreStatus.DisplayMember = "Description";
                    cbOrdreStatus.ValueMember = "ID";


                    // The Vare value matters only for GetType; the combo lists every member of the
                    // enum.
                    _FakturaLineTypes = FakturaLineTypes.Vare;
                    _dtFakturaLineTypes = SystemEnums.EnumToDataTable(_FakturaLineTypes.GetType());
                    cbLinjeType.DataSource = _dtFakturaLineTypes;
                    cbLinjeType.DisplayMember = "Description";
                    cbLinjeType.ValueMember = "ID";


                    _runWaitForm.settext1("Indlæser.. [ Valuta ]..", 50);
                    _dtValuta = new DataTable();
                    // These three fields are assigned before the call, but ExistValutaGetKurs
                    // takes _dtValuta, _valuta_Kurs and _valuta_KursDecimal as out parameters. A
                    // normal return therefore replaces all three, and _valuta_label (the active
                    // standard currency) is the only real input.
                    _valuta_Kurs = 100m;
                    _valuta_KursDecimal = 1m;
                    _valuta_label = GlobalVar.ActiveStdValuta;
                    GlobalFunctionsFunc.ExistValutaGetKurs(_valuta_label, _dtValuta, out _dtValuta, out _valuta_Kurs, out _valuta_KursDecimal);


                    _runWaitForm.settext1("Indlæser.. [ Valuta ]..", 50);
                    DataTable _dt = new DataTable();
                    // The payment-kind lookup is bound with ArtEnumDesc as its visible text and
                    // ArtEnumId as its value.
                    _dt = DBDebitorFunc.GetIndbetalArtAll();
                    cbIndbetalArt.DataSource = _dt;
                    cbIndbetalArt.DisplayMember = "ArtEnumDesc";
                    cbIndbetalArt.ValueMember = "ArtEnumId";


                    _runWaitForm.settext1("Indlæser.. [ Lagersteder ]..", 50);
                    // Stock locations are fetched through the shared connection. This is the
                    // cbLokation column that the layout code may hide later.
                    _dt_inven_locations = db_inven_locations_func.get_all_inven_locations(data.da);
                    cbLokation.DataSource = _dt_inven_locations;
                    cbLokation.DisplayMember = "LocationName";
                    cbLokation.ValueMember = "id";


                    _runWaitForm.settext1("Indlæser.. [ Dimension ]..", 50);
                    // The same DataTable instance feeds both cbDimension and cbDim. Under one
                    // BindingContext, controls that share a data source share a CurrencyManager,
                    // so changing the selection in one moves the other. The project lists further
                    // down use Copy to avoid exactly this link.
                    _dt_dimesions = DBDimensionerFunc.GetDimensioner();
                    cbDimension.DataSource = _dt_dimesions;
                    cbDimension.DisplayMember = "Value";
                    cbDimension.ValueMember = "id";


                    cbDim.DataSource = _dt_dimesions;
                    cbDim.DisplayMember = "Value";
                    cbDim.ValueMember = "id";
                    // cbDim stays bound in either case; the dimension module license only decides
                    // whether the user can change it.
                    if (LicenseUtils.ModDim)
                    {
                        cbDim.Enabled = true;
                    }
                    else
                    {
                        cbDim.Enabled = false;
                    }

                    DataTable _dt_tax_code = new DataTable();
                    // Tax codes come through the shared connection. The combo shows vat_code_txt
                    // and returns id.
                    _dt_tax_code = db_tax_code_func.get_all_tax_code(data.da);
                    cb_vat_code.DataSource = _dt_tax_code;
                    cb_vat_code.DisplayMember = "vat_code_txt";
                    cb_vat_code.ValueMember = "id";
                    

                    _runWaitForm.settext1("Indlæser.. [ Medarbejdere ]..", 100);
                    // The active employees are stored in _dtRessource and are not bound to any
                    // control in this method.
                    _dtRessource = DBMedarbejderFunc.GetActiveMedarbejdere();


                    // Creditor settings are fetched again, along with inventory settings, right
                    // before the layout code reads creditor_settings flags such as location_field
                    // and price_field.
                    Landaro.Parameters.creditor_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                    Landaro.Parameters.inventory_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

                    // tempwith accumulates the total width of the columns hidden so far. Each
                    // control is first moved left by that amount, and if it is then hidden, its
                    // own width is added. Example: if cbLokation (width 100) is hidden and
                    // cbDimension is visible, cbLokation keeps its X, tempwith becomes 100, and
                    // cbDimension moves to its X minus 100.
                    int tempwith = 0;

                    // 1425 is the template width with every column present, and 23 is the fixed
                    // height. Each layout branch subtracts the hidden widths from this, so hiding
                    // columns of width 100 and 80 gives 1425 - 180 = 1245.
                    int FormWidth = 1425;
                    int FormHeight = 23;
                    System.Drawing.Size formSize = new System.Drawing.Size(FormWidth, FormHeight);



                    // As with the other enum combos, the Qty value is used only for its type, and
                    // all members of order_processing are listed.
                    order_processing order_processing_types0 = Landaro.Utilities.order_processing.Qty;
                    DataTable table_order_processing_types0 = new DataTable();
                    table_order_processing_types0 = Landaro.Utilities.SystemEnums.EnumToDataTable(order_processing_types0.GetType());
                    cb_order_processing.DataSource = table_order_processing_types0;
                    cb_order_processing.DisplayMember = "Description";
                    cb_order_processing.ValueMember = "ID";

                    // The Order layout always hides the project type, project, article, sales
                    // price and list price columns. Location, price, discount and employee
                    // initials follow the creditor settings. Dimension follows its setting only
                    // when the dimension module is licensed and is hidden otherwise. Form types
                    // that match neither branch keep their designer layout.
                    if (_OrderFormType == OrderFormType.Order)
                    {
                        #region Form Configuration Order

                        tempwith = 0;
                        // With tempwith still 0, the X is unchanged, but every repositioned
                        // control also has its Y forced to 0.
                        cbLokation.Location = new System.Drawing.Point(cbLokation.Location.X - tempwith, 0);
                        if (!Landaro.Parameters.creditor_settings.location_field)
                        {
                            tempwith = tempwith + cbLokation.Width;
                            cbLokation.Enabled = false;
                            cbLokation.Visible = false;
                        }
                        if (LicenseUtils.ModDim)
                        {
                            cbDimension.Location = new System.Drawing.Point(cbDimension.Location.X - tempwith, 0);
                            if (!Landaro.Parameters.creditor_settings.dimensions_field)
                            {
                                tempwith = tempwith + cbDimension.Width;
                                cbDimension.Enabled = false;
                                cbDimension.Visible = false;
                            }
                        }
                        else
                        {
                            cbDimension.Location = new System.Drawing.Point(cbDimension.Location.X - tempwith, 0);
                            tempwith = tempwith + cbDimension.Width;
                            cbDimension.Enabled = false;
                            cbDimension.Visible = false;
                        }
                        // Only the Order layout can hide the price and discount columns, through
                        // price_field and discount_field. The work-order layouts always keep them
                        // and only shift them left.
                        tbPris_line.Location = new System.Drawing.Point(tbPris_line.Location.X - tempwith, 0);
                        if (!Landaro.Parameters.creditor_settings.price_field)
                        {
                            tempwith = tempwith + tbPris_line.Width;
                            tbPris_line.Enabled = false;
                            tbPris_line.Visible = false;
                        }
                        tbRabatPct_line.Location = new System.Drawing.Point(tbRabatPct_line.Location.X - tempwith, 0);
                        if (!Landaro.Parameters.creditor_settings.discount_field)
                        {
                            tempwith = tempwith + tbRabatPct_line.Width;
                            tbRabatPct_line.Enabled = false;
                            tbRabatPct_line.Visible = false;
                        }
                        // The total column is never hidden in any branch; it is only shifted left
                        // by the width already removed.
                        tbIalt_line.Location = new System.Drawing.Point(tbIalt_line.Location.X - tempwith, 0);

                        cb_arbj_proj_type_line.Location = new System.Drawing.Point(cb_arbj_proj_type_line.Location.X - tempwith, 0);
                        tempwith = tempwith + cb_arbj_proj_type_line.Width;
                        cb_arbj_proj_type_line.Enabled = false;
                        cb_arbj_proj_type_line.Visible = false;

                        cbProj_hvd_id.Location = new System.Drawing.Point(cbProj_hvd_id.Location.X - tempwith, 0);
                        tempwith = tempwith + cbProj_hvd_id.Width;
                        cbProj_hvd_id.Enabled = false;
                        cbProj_hvd_id.Visible = false;

                        cbart_id.Location = new System.Drawing.Point(cbart_id.Location.X - tempwith, 0);
                        tempwith = tempwith + cbart_id.Width;
                        cbart_id.Enabled = false;
                        cbart_id.Visible = false;

                        tb_sales_price_line.Location = new System.Drawing.Point(tb_sales_price_line.Location.X - tempwith, 0);
                        tempwith = tempwith + tb_sales_price_line.Width;
                        tb_sales_price_line.Enabled = false;
                        tb_sales_price_line.Visible = false;

                        cbMedarIni_line.Location = new System.Drawing.Point(cbMedarIni_line.Location.X - tempwith, 0);
                        if (!Landaro.Parameters.creditor_settings.employee_ini)
                        {
                            tempwith = tempwith + cbMedarIni_line.Width;
                            cbMedarIni_line.Enabled = false;
                            cbMedarIni_line.Visible = false;
                        }
                        tblistprice_line.Location = new System.Drawing.Point(tblistprice_line.Location.X - tempwith, 0);
                        tempwith = tempwith + tblistprice_line.Width;
                        tblistprice_line.Enabled = false;
                        tblistprice_line.Visible = false;

                        // Size and MinimumSize get the same computed value, so the template cannot
                        // shrink below the width left after hiding columns.
                        formSize = new System.Drawing.Size(FormWidth - tempwith, FormHeight);
                        rowEditTemplateLine.Size = formSize;
                        rowEditTemplateLine.MinimumSize = formSize;
                        #endregion
                    }
                    else if (_OrderFormType == OrderFormType.Arbjordre)
                    {
                        // The project type combo is bound from its enum before any visibility
                        // decision, so it holds data whether or not this layout later hides it.
                        purche_arbj_proj_type purche_arbj_proj_type = new purche_arbj_proj_type();
                        DataTable data_arbj_proj_type = new DataTable();
                        data_arbj_proj_type = Landaro.Utilities.SystemEnums.EnumToDataTable(purche_arbj_proj_type.GetType());
                        cb_arbj_proj_type_line.DataSource = data_arbj_proj_type;
                        cb_arbj_proj_type_line.DisplayMember = "Description";
                        cb_arbj_proj_type_line.ValueMember = "ID";

                        // With both licenses, the project and task combos list project headers
                        // keyed by id. With only the work-order license, they list task headers
                        // keyed by BilagsNr. So code reading cbProj_hvd_id.SelectedValue receives
                        // an id in one case and a document number in the other. If only the
                        // project license is present, neither inner branch runs and the layout is
                        // left unchanged.
                        if (LicenseUtils.ModProjekt || LicenseUtils.ModArbejdsordre)
                        {
                            if (LicenseUtils.ModProjekt && LicenseUtils.ModArbejdsordre)
                            {
                                _runWaitForm.settext1("Indlæser.. [ Projekter ]..", 100);
                                _dtProjects = DBProjbilagFunc.GetAll_ProjHVD_TMP();
                                cb_proj_table.DataSource = _dtProjects;
                                cb_proj_table.DisplayMember = "BilagsNr";
                                cb_proj_table.ValueMember = "id";

                                // Copy gives cbProj_hvd_id its own table. Its selection therefore
                                // moves independently of cb_proj_table, unlike the cbDim and
                                // cbDimension pair, which share one table.
                                DataTable dt_proj = _dtProjects.Copy();
                                cbProj_hvd_id.DataSource = dt_proj;
                                cbProj_hvd_id.DisplayMember = "BilagsNr";
                                cbProj_hvd_id.ValueMember = "id";

                                #region Form Configuration ModProjekt && ModArbejdsordre
                                tempwith = 0;
                                cbLokation.Location = new System.Drawing.Point(cbLokation.Location.X - tempwith, 0);
                                if (!Landaro.Parameters.creditor_settings.location_field)
                                {
                                    tempwith = tempwith + cbLokation.Width;
                                    cbLokation.Enabled = false;
                                    cbLokation.Visible = false;
                                }
                                cbDimension.Location = new System.Drawing.Point(cbDimension.Location.X - tempwith, 0);
                                if (!Landaro.Parameters.creditor_settings.dimensions_field)
                                {
                                    tempwith = tempwith + cbDimension.Width;
                                    cbDimension.Enabled = false;
                                    cbDimension.Visible = false;
                                }

                                tbPris_line.Location = new System.Drawing.Point(tbPris_line.Location.X - tempwith, 0);
                                
                                tbRabatPct_line.Location = new System.Drawing.Point(tbRabatPct_line.Location.X - tempwith, 0);
                                tbIalt_line.Location = new System.Drawing.Point(tbIalt_line.Location.X - tempwith, 0);
                                cb_arbj_proj_type_line.Location = new System.Drawing.Point(cb_arbj_proj_type_line.Location.X - tempwith, 0);
                                // Only the layout with both licenses lets external_type_field
                                // decide the project type column. The other two work-order layouts
                                // always hide it.
                                if (!Landaro.Parameters.creditor_settings.external_type_field)
                                {
                                    tempwith = tempwith + cb_arbj_proj_type_line.Width;
                                    cb_arbj_proj_type_line.Enabled = false;
                                    cb_arbj_proj_type_line.Visible = false;
                                }
                                cbProj_hvd_id.Location = new System.Drawing.Point(cbProj_hvd_id.Location.X - tempwith, 0);
                                if (!Landaro.Parameters.creditor_settings.external_no_field)
                                {
                                    tempwith = tempwith + cbProj_hvd_id.Width;
                                    cbProj_hvd_id.Enabled = false;
                                    cbProj_hvd_id.Visible = false;
                                }
                                cbart_id.Location = new System.Drawing.Point(cbart_id.Location.X - tempwith, 0);
                                // ModProjekt is true inside this branch, so external_art_field
                                // alone decides whether the article column is shown.
                                if (!Landaro.Parameters.creditor_settings.external_art_field || !LicenseUtils.ModProjekt)
                                {
                                    tempwith = tempwith + cbart_id.Width;
                                    cbart_id.Enabled = false;
                                    cbart_id.Visible = false;
                                }
                                tb_sales_price_line.Location = new System.Drawing.Point(tb_sales_price_line.Location.X - tempwith, 0);
                                if (!Landaro.Parameters.creditor_settings.sales_price_field)
                                {
                                    tempwith = tempwith + tb_sales_price_line.Width;
                                    tb_sales_price_line.Enabled = false;
                                    tb_sales_price_line.Visible = false;
                                }
                                cbMedarIni_line.Location = new System.Drawing.Point(cbMedarIni_line.Location.X - tempwith, 0);
                                if (!Landaro.Parameters.creditor_settings.employee_ini)
                                {
                                    tempwith = tempwith + cbMedarIni_line.Width;
                                    cbMedarIni_line.Enabled = false;
                                    cbMedarIni_line.Visible = false;
                                }
                                tblistprice_line.Location = new System.Drawing.Point(tblistprice_line.Location.X - tempwith, 0);
                                // In this layout, all of the optional line columns, including list
                                // price, are controlled by their own creditor settings.
                                if (!Landaro.Parameters.creditor_settings.list_price)
                                {
                                    tempwith = tempwith + tblistprice_line.Width;
                                    tblistprice_line.Enabled = false;
                                    tblistprice_line.Visible = false;
                                }
                                formSize = new System.Drawing.Size(FormWidth - tempwith, FormHeight);
                                rowEditTemplateLine.Size = formSize;
                                rowEditTemplateLine.MinimumSize = formSize;

                                #endregion
                            }
                            else if (LicenseUtils.ModProjekt == false && LicenseUtils.ModArbejdsordre == true)
                            {
                                _runWaitForm.settext1("Indlæser.. [ Arbejdsordre ]..", 100);
                                // Task headers are fetched by type 0 and bound with BilagsNr as
                                // both display and value.
                                _dtOpgaver = Landaro.DAL.DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0);
                                cb_proj_table.DataSource = _dtOpgaver;
                                cb_proj_table.DisplayMember = "BilagsNr";
                                cb_proj_table.ValueMember = "BilagsNr";

                                DataTable dt_opg = _dtOpgaver.Copy();
                                cbProj_hvd_id.DataSource = dt_opg;
                                cbProj_hvd_id.DisplayMember = "BilagsNr";
                                cbProj_hvd_id.ValueMember = "BilagsNr";
                                #region Form Configuration ModArbejdsordre
                                tempwith = 0;
                                cbLokation.Location = new System.Drawing.Point(cbLokation.Location.X - tempwith, 0);
                                if (!Landaro.Parameters.creditor_settings.location_field)
                                {
                                    tempwith = tempwith + cbLokation.Width;
                                    cbLokation.Enabled = false;
                                    cbLokation.Visible = false;
                                }
                                cbDimension.Location = new System.Drawing.Point(cbDimension.Location.X - tempwith, 0);
                                if (!Landaro.Parameters.creditor_settings.dimensions_field)
                                {
                                    tempwith = tempwith + cbDimension.Width;
                                    cbDimension.Enabled = false;
                                    cbDimension.Visible = false;
                                }

                                tbPris_line.Location = new System.Drawing.Point(tbPris_line.Location.X - tempwith, 0);
                                
                                tbRabatPct_line.Location = new System.Drawing.Point(tbRabatPct_line.Location.X - tempwith, 0);
                                tbIalt_line.Location = new System.Drawing.Point(tbIalt_line.Location.X - tempwith, 0);
                                cb_arbj_proj_type_line.Location = new System.Drawing.Point(cb_arbj_proj_type_line.Location.X - tempwith, 0);
                                // Without the project license, the project type and article
                                // columns are hidden unconditionally. The project column still
                                // follows external_no_field.
                                tempwith = tempwith + cb_arbj_proj_type_line.Width;
                                cb_arbj_proj_type_line.Enabled = false;
                                cb_arbj_proj_type_line.Visible = false;
                                
                                cbProj_hvd_id.Location = new System.Drawing.Point(cbProj_hvd_id.Location.X - tempwith, 0);
                                if (!Landaro.Parameters.creditor_settings.external_no_field)
                                {
                                    tempwith = tempwith + cbProj_hvd_id.Width;
                                    cbProj_hvd_id.Enabled = false;
                                    cbProj_hvd_id.Visible = false;
                                }

                                cbart_id.Location = new System.Drawing.Point(cbart_id.Location.X - tempwith, 0);
                                tempwith = tempwith + cbart_id.Width;
                                cbart_id.Enabled = false;
                                cbart_id.Visible = false;
                                tb_sales_price_line.Location = new System.Drawing.Point(tb_sales_price_line.Location.X - tempwith, 0);
                                if (!Landaro.Parameters.creditor_settings.sales_price_field)
                                {
                                    tempwith = tempwith + tb_sales_price_line.Width;
                                    tb_sales_price_line.Enabled = false;
                                    tb_sales_price_line.Visible = false;
                                }
                                cbMedarIni_line.Location = new System.Drawing.Point(cbMedarIni_line.Location.X - tempwith, 0);
                                if (!Landaro.Parameters.creditor_settings.employee_ini)
                                {
                                    tempwith = tempwith + cbMedarIni_line.Width;
                                    cbMedarIni_line.Enabled = false;
                                    cbMedarIni_line.Visible = false;
                                }
                                tblistprice_line.Location = new System.Drawing.Point(tblistprice_line.Location.X - tempwith, 0);
                                // Inside the Arbjordre branch, the form type test never holds, so
                                // in effect the list price column is shown only when list_price is
                                // set.
                                if (!Landaro.Parameters.creditor_settings.list_price || _OrderFormType != OrderFormType.Arbjordre)
                                {
                                    tempwith = tempwith + tblistprice_line.Width;
                                    tblistprice_line.Enabled = false;
                                    tblistprice_line.Visible = false;
                                }
                                formSize = new System.Drawing.Size(FormWidth - tempwith, FormHeight);
                                rowEditTemplateLine.Size = formSize;
                                rowEditTemplateLine.MinimumSize = formSize;

                                #endregion
                            }
                        }
                        else
                        {
                            // This layout is reached when neither module is licensed. It hides the
                            // project type, project, article and sales price columns. Location,
                            // dimension, employee initials and list price follow their settings.
                            if (!LicenseUtils.ModProjekt || !LicenseUtils.ModArbejdsordre)
                            {
                                #region Form Configuration ModArbejdsordre
                                tempwith = 0;
                                cbLokation.Location = new System.Drawing.Point(cbLokation.Location.X - tempwith, 0);
                                if (!Landaro.Parameters.creditor_settings.location_field)
                                {
                                    tempwith = tempwith + cbLokation.Width;
                                    cbLokation.Enabled = false;
                                    cbLokation.Visible = false;
                                }
                                cbDimension.Location = new System.Drawing.Point(cbDimension.Location.X - tempwith, 0);
                                if (!Landaro.Parameters.creditor_settings.dimensions_field)
                                {
                                    tempwith = tempwith + cbDimension.Width;
                                    cbDimension.Enabled = false;
                                    cbDimension.Visible = false;
                                }

                                tbPris_line.Location = new System.Drawing.Point(tbPris_line.Location.X - tempwith, 0);
                                
                                tbRabatPct_line.Location = new System.Drawing.Point(tbRabatPct_line.Location.X - tempwith, 0);
                                tbIalt_line.Location = new System.Drawing.Point(tbIalt_line.Location.X - tempwith, 0);
                                cb_arbj_proj_type_line.Location = new System.Drawing.Point(cb_arbj_proj_type_line.Location.X - tempwith, 0);
                                tempwith = tempwith + cb_arbj_proj_type_line.Width;
                                cb_arbj_proj_type_line.Enabled = false;
                                cb_arbj_proj_type_line.Visible = false;
                                
                                cbProj_hvd_id.Location = new System.Drawing.Point(cbProj_hvd_id.Location.X - tempwith, 0);
                                tempwith = tempwith + cbProj_hvd_id.Width;
                                cbProj_hvd_id.Enabled = false;
                                cbProj_hvd_id.Visible = false;

                                cbart_id.Location = new System.Drawing.Point(cbart_id.Location.X - tempwith, 0);
                                tempwith = tempwith + cbart_id.Width;
                                cbart_id.Enabled = false;
                                cbart_id.Visible = false;
                                // The sales price column is hidden here regardless of
                                // sales_price_field, unlike the layouts reached with a work-order
                                // license.
                                tb_sales_price_line.Location = new System.Drawing.Point(tb_sales_price_line.Location.X - tempwith, 0);
                                tempwith = tempwith + tb_sales_price_line.Width;
                                tb_sales_price_line.Enabled = false;
                                tb_sales_price_line.Visible = false;
                                cbMedarIni_line.Location = new System.Drawing.Point(cbMedarIni_line.Location.X - tempwith, 0);
                                if (!Landaro.Parameters.creditor_settings.employee_ini)
                                {
                                    tempwith = tempwith + cbMedarIni_line.Width;
                                    cbMedarIni_line.Enabled = false;
                                    cbMedarIni_line.Visible = false;
                                }
                                tblistprice_line.Location = new System.Drawing.Point(tblistprice_line.Location.X - tempwith, 0);
                                if (!Landaro.Parameters.creditor_settings.list_price || _OrderFormType != OrderFormType.Arbjordre)
                                {
                                    tempwith = tempwith + tblistprice_line.Width;
                                    tblistprice_line.Enabled = false;
                                    tblistprice_line.Visible = false;
                                }

                                formSize = new System.Drawing.Size(FormWidth - tempwith, FormHeight);
                                rowEditTemplateLine.Size = formSize;
                                rowEditTemplateLine.MinimumSize = formSize; 
                                #endregion
                            }
                        }                        

                    }

                    // The data fill runs only after every lookup table has been bound and the
                    // template has been laid out, and while the using block's connection is still
                    // open.
                    _runWaitForm.settext1("Indlæser.. [ Data i form ]..", 100);

                    // GetData(-1) runs before GetDataMore(-1); both receive the same -1 argument.
                    GetData(-1);
                    GetDataMore(-1);

                }
            }
            catch (Exception)
            {
                // The exception itself is discarded, and the user sees only a generic message.
                // Unlike the missing error account path, this path does not call Close; clearing
                // _loadFormOk is how the failure is recorded.
                MessageBox.Show("Fejl ved indlæsning til Købsordre form!\n\nPrøv igen!\nHvis problemet fortsætter, så kontakt din Landaro systemadministrator!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                _loadFormOk = false;
                return;
            }
        }     



    }
}
