/*
 * Prepares the purchase order form when it opens, in a fixed order. It shows a small wait form
 * first and, before any error handling starts, switches toolbar tools, tabs and the scan menu
 * between the read-only archive view and the editable view. Inside a try block it then loads
 * settings and lookup tables and binds them to the form's combos. It packs the visible columns of
 * the line edit template to the left, depending on order type, licences and creditor settings, and
 * only then loads the order itself. Any exception in that block ends in one error message, a
 * disposed wait form and a cleared load flag.
 */
#region Using directives
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.Reports;
using Landaro.ThirdParty.Landaro.ThirdParty;
using Landaro.Utilities;
using GlobalCacheAll;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using MenuToolLib;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SplashScreen;
using System.Linq;
using Landaro.BusinessLogic;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.Printing;
using Landaro.Kob.Bilagsscan;
#endregion Using directives

namespace Landaro.Kob
{
  public partial class BuyOrderNew_Dev : System.Windows.Forms.Form
  {
    /// <summary>
    /// Runs once when the form opens. Sets _loadFormOk to false only when the try block throws, so
    /// other code can tell that loading failed. Archive mode, licences and creditor settings decide
    /// which tools, tabs and line columns are shown.
    /// </summary>
    private void BuyOrderNew_Dev_Load(object sender, EventArgs e)
    {
      _loadFormOk = true;
      // With KeyPreview on, the form's own key events fire before those of the focused control,
      // the line grid included.
      this.KeyPreview = true;
      tbx_total_check_error.Text = "";
      // The wait form is created and shown before any slow work, so the status texts set below
      // have somewhere to appear; this method closes it only in the catch.
      _runWaitForm = new CWaitFormSmall();
      _runWaitForm.Show();
      _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
      _runWaitForm.settext1("Indlæser.. [ Købsordre ]..", 500);
      _runWaitForm.settext1("Indlæser.. [ Fastekonti ]..", 100);
      // The archive form gets its own name, so anything keyed on ThisName is kept apart from the
      // editable form.
      ThisName = this.Name;
      if (is_archive == true)
        ThisName += " archive";
      // The archive is read-only. The editing and booking tools are hidden, and all tabs except
      // the last are opened for viewing. The booked-by field is shown only here.
      if (is_archive == true)
      {
        // Everything up to the try block runs outside the catch at the end, so a tool key or tab
        // index that fails here leaves the handler instead of reaching the error message.
        ultraToolbarsManager1.Tools["add"].SharedProps.Visible = false;
        ultraToolbarsManager1.Tools["delline"].SharedProps.Visible = false;
        ultraToolbarsManager1.Tools["indlæs"].SharedProps.Visible = false;
        ultraToolbarsManager1.Tools["udlæs"].SharedProps.Visible = false;
        ultraToolbarsManager1.Tools["book"].SharedProps.Visible = false;
        ultraToolbarsManager1.Tools["Print draft"].SharedProps.Visible = false;
        ultraToolbarsManager1.Tools["orderflow"].SharedProps.Visible = false;
        // mcTab needs at least five tabs, because index 4 is set in both views, and it is disabled
        // in either.
        mcTab.Tabs[0].Enabled = true;
        mcTab.Tabs[1].Enabled = true;
        mcTab.Tabs[2].Enabled = true;
        mcTab.Tabs[3].Enabled = true;
        mcTab.Tabs[4].Enabled = false;
        // Hiding the context menu in the archive means no line action can be started from it
        // there.
        contextMenuStrip1.Visible = false;
        Lbl_BookBy.Visible = true;
        Tbx_BookBy.Visible = true;
      }
      else
      {
        // Contains guards these two tools, so a toolbar that lacks them does not throw here.
        if (ultraToolbarsManager1.Tools.Contains("print"))
          ultraToolbarsManager1.Tools["print"].SharedProps.Visible = false;
        if (ultraToolbarsManager1.Tools.Contains("copy"))
          ultraToolbarsManager1.Tools["copy"].SharedProps.Visible = false;
        mcTab.Tabs[0].Enabled = true;
        // In the editable form only the first tab is enabled at load.
        mcTab.Tabs[1].Enabled = false;
        mcTab.Tabs[2].Enabled = false;
        mcTab.Tabs[3].Enabled = false;
        mcTab.Tabs[4].Enabled = false;

        // Mirrors the archive branch in reverse: the context menu is shown and the booked-by label
        // and box are hidden.
        contextMenuStrip1.Visible = true;
        Lbl_BookBy.Visible = false;
        Tbx_BookBy.Visible = false;

        // Scanned-voucher import is offered only when the feature is switched on and the provider
        // name equals bilagscan, compared case-insensitively. A null or empty provider name skips
        // the whole block.
        if (Landaro.Parameters.company_settings.doc_scan_status && !string.IsNullOrEmpty(Landaro.Parameters.company_settings.doc_scan_provider))
        {
          // Reached only when the provider name is neither null nor empty, so ToLower always has a
          // string to work on.
          if (Landaro.Parameters.company_settings.doc_scan_provider.ToLower() == "bilagscan")
          {
            UltraExplorerBarGroup expBarGroup;
            // The group is added to the local menu at load. Each item below is created with its
            // key and then given the caption that the user sees.
            expBarGroup = local_menu.Groups.Add("", "Scannet bilag");
            UltraExplorerBarItem expBarItemScan, expBarItemScan1;
            expBarItemScan = new UltraExplorerBarItem("bilagscan_get_all");
            expBarItemScan.Text = "Hent alle";
            expBarGroup.Items.Add(expBarItemScan);
            expBarItemScan1 = new UltraExplorerBarItem("bilagscan_get_successful");
            expBarItemScan1.Text = "Hent vellykket";
            expBarGroup.Items.Add(expBarItemScan1);
            // The "Hent specific" fetch is added only for the ADMIN user, compared
            // case-insensitively, and only when master status is set.
            if (GlobalVar.MasterInfo.MasterStatus && GlobalVar._CurrentUser.ToUpper() == "ADMIN")
            {
              UltraExplorerBarItem expBarItemScan2;
              expBarItemScan2 = new UltraExplorerBarItem("bilagscan_get_specific");
              expBarItemScan2.Text = "Hent specific";
              expBarGroup.Items.Add(expBarItemScan2);
            }
          }
        }
      }
      try
      {
        // These three settings objects are loaded before anything else in the block. The layout
        // code further down reads creditor_settings flags, and the row edit template handler reads
        // its tab-stop flags too.
        Parameters.creditor_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
        Parameters.sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
        Parameters.generally_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
        // The connection is opened under the form's name and disposed when the block ends, also
        // when an exception leaves it for the catch. Several lookups below use its data adapter.
        using (db_conn conn = new db_conn(this.Name))
        {
          // Both document icons are read once from the MenuImages folder under the application
          // path and kept in fields for use elsewhere in the form.
          _image_documents_exits = ToolLib.ToolCase.GetImagesFromFileBig("documents_has.png", GlobalCache.Instance._appPath + "\\MenuImages");
          _image_documents = ToolLib.ToolCase.GetImagesFromFileBig("documents.png", GlobalCache.Instance._appPath + "\\MenuImages");
          DBFaste FCalc = new DBFaste();
          // The error account number is read from the fixed accounts; an empty result is handled
          // right below.
          fejlkonto = FCalc.GetfejlkontoKonto();

          // An empty error account stops the purchase module. The user is warned and the form is
          // closed.
          if (fejlkonto == "")
          {
            System.Windows.Forms.MessageBox.Show("Fejlkonto under faste konti er ikke defineres, Købsmodul afbrydes !");
            this.Close();
          }
          // Index 4 in the voucher type combo; this form only handles purchases.
          bilagstype = 4; //Only koeb
          cbBilagsType.SelectedIndex = bilagstype;
          _runWaitForm.settext1("Indlæser.. [ Kreditorer ]..", 100);
          // kreditor
          _dtKreditor = Landaro.DAL.db_creditor_func.get_all_creditor(Landaro.Utilities.active_status.All, null, conn.da);
          _bsKreditor.DataMember = "Kreditor";
          // betaling
          _runWaitForm.settext1("Indlæser.. [ Betalingsinfo ]..", 100);
          // Payment terms show their Tekst column and store the Nr value.
          _dtBetaling = Landaro.DAL.db_payment_func.get_all_payment_terms(conn.da);
          _bsBetaling.DataMember = "BETALBET";
          cbBetaling.DataSource = _dtBetaling;
          cbBetaling.DisplayMember = "Tekst";
          cbBetaling.ValueMember = "Nr";
          // ordrestatus
          _runWaitForm.settext1("Indlæser.. [ Statustyper ]..", 100);
          PurchStatus Stat = new PurchStatus();
          DataTable dt_stat = new DataTable();
          // The enum becomes a DataTable of rows. The loop reads the column as "id" while the
          // combo uses "ID"; both work because DataTable column lookup falls back to a
          // case-insensitive match.
          dt_stat = SystemEnums.EnumToDataTable(Stat.GetType());
          // Walks backwards, so that removing a row does not shift the rows not yet visited. Only
          // the status with id 5 is removed from the list that is offered.
          for (int i = dt_stat.Rows.Count - 1; i >= 0; i--)
          {
            DataRow dr = dt_stat.Rows[i];
            // The cast expects the id column to hold boxed ints; any other type throws and sends
            // the whole load to the catch.
            if ((int)dr["id"] == 5)
              dr.Delete();
          }
          cbOrdreStatus.DataSource = dt_stat;
          cbOrdreStatus.DisplayMember = "Description";
          cbOrdreStatus.ValueMember = "ID";
          // linie - type
          _FakturaLineTypes = new FakturaLineTypes();
          // Line types come from the FakturaLineTypes enum in the same way. The row edit template
          // handler tests the row's LinieType text, and for "text" it disables the item number,
          // location, quantity, price and discount fields.
          _dtFakturaLineTypes = SystemEnums.EnumToDataTable(_FakturaLineTypes.GetType());
          cbLinjeType.DataSource = _dtFakturaLineTypes;
          cbLinjeType.DisplayMember = "Description";
          cbLinjeType.ValueMember = "ID";

          // valuta
          _runWaitForm.settext1("Indlæser.. [ Valuta ]..", 50);
          _dtValuta = new DataTable();
          // Starts from the standard currency with a rate of 100 (1.00 as a decimal factor). The
          // lookup then returns the rate that is actually used.
          _valuta_Kurs = 100.00M;
          _valuta_KursDecimal = 1.00M;
          _valuta_label = GlobalVar.ActiveStdValuta;
          // The callee must assign every out parameter on a normal return. The preset rate of 100
          // and factor of 1.00 therefore matter only if the call throws, and then the catch takes
          // over.
          GlobalFunctionsFunc.ExistValutaGetKurs(_valuta_label, _dtValuta,
            out _dtValuta, out _valuta_Kurs, out _valuta_KursDecimal);
          // indbetalingskoder
          _runWaitForm.settext1("Indlæser.. [ Indbetalingskoder ]..", 50);
          DataTable _dtIndbetArt = new DataTable();
          _dtIndbetArt = DBDebitorFunc.GetIndbetalArtAll();
          cbIndbetalArt.DataSource = _dtIndbetArt;
          cbIndbetalArt.DisplayMember = "ArtEnumDesc";
          cbIndbetalArt.ValueMember = "ArtEnumId";
          // location
          _runWaitForm.settext1("Indlæser.. [ Lagersteder ]..", 50);
          _dt_inven_locations = db_inven_locations_func.get_all_inven_locations(conn.da);
          // cbLokation gets the locations here. The row edit template handler later enables or
          // disables it per line type.
          cbLokation.DataSource = _dt_inven_locations;
          cbLokation.DisplayMember = "LocationName";
          cbLokation.ValueMember = "id";
          // dimesion
          _runWaitForm.settext1("Indlæser.. [ Dimension ]..", 50);
          // Dimensions show their Value column and store the id.
          _dt_dimesions = DBDimensionerFunc.GetDimensioner();
          cbDimension.DataSource = _dt_dimesions;
          cbDimension.DisplayMember = "Value";
          cbDimension.ValueMember = "id";
          // Dimesioner på linje niveau
          cbDim.DataSource = _dt_dimesions;
          cbDim.DisplayMember = "Value";
          cbDim.ValueMember = "id";
          // Line dimensions can be edited only with the dimension licence. The combo keeps its
          // data either way, so stored values can still be displayed.
          if (LicenseUtils.ModDim)
          {
            cbDim.Enabled = true;
          }
          else
          {
            cbDim.Enabled = false;
          }
          // momskode
          _runWaitForm.settext1("Indlæser.. [ Momskoder ]..", 50);
          _dt_tax_code = new DataTable();
          // Only VAT codes of the purchase type are offered on purchase lines.
          _dt_tax_code = db_tax_code_func.get_all_tax_code_by_vat_type(vat_types.Indkob, conn.da);
          // VAT codes show their short code and store the id.
          cb_vat_code.DataSource = _dt_tax_code;
          cb_vat_code.DisplayMember = "vat_short_code";
          cb_vat_code.ValueMember = "id";
          // medarbejder
          _runWaitForm.settext1("Indlæser.. [ Medarbejdere ]..", 100);
          // Users and active employees are only kept in fields; neither table is bound to a
          // control in this method.
          _appusers = db_app_users_func.get_all_active_users(conn.da);
          _dtRessource = DBMedarbejderFunc.GetActiveMedarbejdere();
          // attach settings
          Parameters.creditor_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
          // inventory settings
          Parameters.inventory_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
          _product_active_if_not_active = false;
          // The setting is read back through its text form. If that text does not parse as a
          // boolean, the flag stays false.
          bool.TryParse(Parameters.inventory_settings.product_active_if_not_active.ToString(), out _product_active_if_not_active);
          // overskriv alle som ikke bruges
          int _offset = 0, _width = 1495, _height = 23;
          Size _templatesize = new Size(_width, _height);
          // attach order_processing
          order_processing order_processing = new order_processing();
          DataTable dt_order_processing = new DataTable();
          dt_order_processing = SystemEnums.EnumToDataTable(order_processing.GetType());
          cb_order_processing.DataSource = dt_order_processing;
          cb_order_processing.DisplayMember = "Description";
          cb_order_processing.ValueMember = "ID";
          // Order types other than Kreditorordre and Kommissionskøb match neither branch, so the
          // template keeps its designer layout and size.
          if (_OrderFormType == OrderFormType.Kreditorordre)
          {
            // Reset, so that this branch starts from the full width with nothing hidden yet.
            _width = 1495;
            _height = 23;
            _offset = 0;
            _templatesize = new Size(_width, _height);
            // Within each branch, the order of the controls must follow their left-to-right order
            // in the template. Each control must be moved before its own width is added, or it
            // would shift past its own slot.
            cbLokation.Location = new System.Drawing.Point(cbLokation.Location.X - _offset, 0);
            if (!Parameters.creditor_settings.location_field)
            {
              // Each block follows one pattern: move the control by the offset so far, then, if
              // its column is switched off, add its width and disable and hide it. A hidden
              // control cannot be tabbed to.
              _offset = _offset + cbLokation.Width;
              cbLokation.Enabled = false;
              cbLokation.Visible = false;
            }

            // Without the dimension licence the dimension column is always hidden, whatever the
            // setting says.
            if (LicenseUtils.ModDim)
            {
              // Every new location also sets Y to 0, so each control sits on the template's top
              // edge whatever its designer Y was.
              cbDimension.Location = new System.Drawing.Point(cbDimension.Location.X - _offset, 0);
              if (!Parameters.creditor_settings.dimensions_field)
              {
                _offset = _offset + cbDimension.Width;
                cbDimension.Enabled = false;
                cbDimension.Visible = false;
              }
            }
            else
            {
              // Without the licence the combo is still moved first, and its width is then always
              // added to the offset.
              cbDimension.Location = new System.Drawing.Point(cbDimension.Location.X - _offset, 0);
              _offset = _offset + cbDimension.Width;
              cbDimension.Enabled = false;
              cbDimension.Visible = false;
            }

            // Price, discount and unit follow the creditor settings. The project, work order,
            // employee, list price and sales price columns are always hidden for a plain creditor
            // order.
            tbPris_line.Location = new System.Drawing.Point(tbPris_line.Location.X - _offset, 0);
            if (!Parameters.creditor_settings.price_field)
            {
              _offset = _offset + tbPris_line.Width;
              tbPris_line.Enabled = false;
              tbPris_line.Visible = false;
            }
            tbRabatPct_line.Location = new System.Drawing.Point(tbRabatPct_line.Location.X - _offset, 0);
            if (!Parameters.creditor_settings.discount_field)
            {
              _offset = _offset + tbRabatPct_line.Width;
              tbRabatPct_line.Enabled = false;
              tbRabatPct_line.Visible = false;
            }
            // The total box is moved but has no hide condition, so the total column is always
            // shown in this branch.
            tbIalt_line.Location = new System.Drawing.Point(tbIalt_line.Location.X - _offset, 0);

            // These line columns apply only to commission purchases, so this branch hides them
            // without condition.
            cb_arbj_proj_type_line.Location = new System.Drawing.Point(cb_arbj_proj_type_line.Location.X - _offset, 0);
            _offset = _offset + cb_arbj_proj_type_line.Width;
            cb_arbj_proj_type_line.Enabled = false;
            cb_arbj_proj_type_line.Visible = false;
            cbProj_hvd_id.Location = new System.Drawing.Point(cbProj_hvd_id.Location.X - _offset, 0);
            _offset = _offset + cbProj_hvd_id.Width;
            cbProj_hvd_id.Enabled = false;
            cbProj_hvd_id.Visible = false;
            cbart_id.Location = new System.Drawing.Point(cbart_id.Location.X - _offset, 0);
            _offset = _offset + cbart_id.Width;
            cbart_id.Enabled = false;
            cbart_id.Visible = false;
            tb_sales_price_line.Location = new System.Drawing.Point(tb_sales_price_line.Location.X - _offset, 0);
            _offset = _offset + tb_sales_price_line.Width;
            tb_sales_price_line.Enabled = false;
            tb_sales_price_line.Visible = false;
            cbMedarIni_line.Location = new System.Drawing.Point(cbMedarIni_line.Location.X - _offset, 0);
            _offset = _offset + cbMedarIni_line.Width;
            cbMedarIni_line.Enabled = false;
            cbMedarIni_line.Visible = false;
            tblistprice_line.Location = new System.Drawing.Point(tblistprice_line.Location.X - _offset, 0);
            _offset = _offset + tblistprice_line.Width;
            tblistprice_line.Enabled = false;
            tblistprice_line.Visible = false;
            tbEnhed_line.Location = new System.Drawing.Point(tbEnhed_line.Location.X - _offset, 0);
            // The unit column is the last one, so hiding it shifts nothing further; it only
            // narrows the template.
            if (!Parameters.creditor_settings.line_column_unit)
            {
              _offset = _offset + tbEnhed_line.Width;
              tbEnhed_line.Enabled = false;
              tbEnhed_line.Visible = false;
            }
            // The archive view keeps the designer size. Only the editable form narrows the
            // template to the visible columns.
            if (!is_archive)
            {
              // MinimumSize is set to the same value as Size, so the template cannot be drawn
              // narrower than the visible columns.
              _templatesize = new Size(_width - _offset, _height);
              rowEditTemplateLine.Size = _templatesize;
              rowEditTemplateLine.MinimumSize = _templatesize;
            }
          }
          else if (_OrderFormType == OrderFormType.Kommissionskøb)
          {
            // The type list is bound in every Kommissionskøb case, even when a branch below hides
            // the type column.
            purche_arbj_proj_type arbj_proj = new purche_arbj_proj_type();
            DataTable dt_arbj_proj_id = new DataTable();
            dt_arbj_proj_id = SystemEnums.EnumToDataTable(arbj_proj.GetType());
            cb_arbj_proj_type_line.DataSource = dt_arbj_proj_id;
            cb_arbj_proj_type_line.DisplayMember = "Description";
            cb_arbj_proj_type_line.ValueMember = "ID";
            // Which lists are loaded and which columns can be shown depends on the licences. With
            // both modules the combos are keyed on the project id; with only work orders they are
            // keyed on BilagsNr.
            if (LicenseUtils.ModProjekt || LicenseUtils.ModArbejdsordre)
            {
              // Example: with both licences set this branch runs; with only the work order licence
              // set the next branch runs.
              if (LicenseUtils.ModProjekt && LicenseUtils.ModArbejdsordre)
              {
                _runWaitForm.settext1("Indlæser.. [ Projekter ]..", 100);
                _dtProjects = DBProjbilagFunc.GetAll_ProjHVD_TMP();
                cb_proj_table.DataSource = _dtProjects;
                cb_proj_table.DisplayMember = "BilagsNr";
                cb_proj_table.ValueMember = "id";
                // A separate copy gives the line column its own data source, so choosing a row in
                // one combo does not move the position in the other.
                DataTable dt = _dtProjects.Copy();
                cbProj_hvd_id.DataSource = dt;
                cbProj_hvd_id.DisplayMember = "BilagsNr";
                cbProj_hvd_id.ValueMember = "id";
                _width = 1495;
                _height = 23;
                _offset = 0;
                _templatesize = new Size(_width, _height);
                cbLokation.Location = new System.Drawing.Point(cbLokation.Location.X - _offset, 0);
                if (!Parameters.creditor_settings.location_field)
                {
                  _offset = _offset + cbLokation.Width;
                  cbLokation.Enabled = false;
                  cbLokation.Visible = false;
                }
                cbDimension.Location = new System.Drawing.Point(cbDimension.Location.X - _offset, 0);
                if (!Parameters.creditor_settings.dimensions_field)
                {
                  _offset = _offset + cbDimension.Width;
                  cbDimension.Enabled = false;
                  cbDimension.Visible = false;
                }
                // In this branch price and discount are moved but never hidden, whatever
                // price_field and discount_field say. Only the Kreditorordre branch applies those
                // two settings.
                tbPris_line.Location = new System.Drawing.Point(tbPris_line.Location.X - _offset, 0);
                tbRabatPct_line.Location = new System.Drawing.Point(tbRabatPct_line.Location.X - _offset, 0);
                tbIalt_line.Location = new System.Drawing.Point(tbIalt_line.Location.X - _offset, 0);
                cb_arbj_proj_type_line.Location = new System.Drawing.Point(cb_arbj_proj_type_line.Location.X - _offset, 0);
                // external_type_field is applied only here. The other Kommissionskøb branches
                // always hide the type column.
                if (!Parameters.creditor_settings.external_type_field)
                {
                  _offset = _offset + cb_arbj_proj_type_line.Width;
                  cb_arbj_proj_type_line.Enabled = false;
                  cb_arbj_proj_type_line.Visible = false;
                }
                cbProj_hvd_id.Location = new System.Drawing.Point(cbProj_hvd_id.Location.X - _offset, 0);
                if (!Parameters.creditor_settings.external_no_field)
                {
                  _offset = _offset + cbProj_hvd_id.Width;
                  cbProj_hvd_id.Enabled = false;
                  cbProj_hvd_id.Visible = false;
                }
                cbart_id.Location = new System.Drawing.Point(cbart_id.Location.X - _offset, 0);
                // The article column also needs the project licence, besides its setting.
                if (!Parameters.creditor_settings.external_art_field || !LicenseUtils.ModProjekt)
                {
                  // Either a cleared setting or a missing project licence adds the article
                  // column's width to the offset.
                  _offset = _offset + cbart_id.Width;
                  cbart_id.Enabled = false;
                  cbart_id.Visible = false;
                }
                tb_sales_price_line.Location = new System.Drawing.Point(tb_sales_price_line.Location.X - _offset, 0);
                if (!Parameters.creditor_settings.sales_price_field)
                {
                  _offset = _offset + tb_sales_price_line.Width;
                  tb_sales_price_line.Enabled = false;
                  tb_sales_price_line.Visible = false;
                }
                cbMedarIni_line.Location = new System.Drawing.Point(cbMedarIni_line.Location.X - _offset, 0);
                if (!Parameters.creditor_settings.employee_ini)
                {
                  _offset = _offset + cbMedarIni_line.Width;
                  cbMedarIni_line.Enabled = false;
                  cbMedarIni_line.Visible = false;
                }
                tblistprice_line.Location = new System.Drawing.Point(tblistprice_line.Location.X - _offset, 0);
                if (!Parameters.creditor_settings.list_price)
                {
                  _offset = _offset + tblistprice_line.Width;
                  tblistprice_line.Enabled = false;
                  tblistprice_line.Visible = false;
                }
                tbEnhed_line.Location = new System.Drawing.Point(tbEnhed_line.Location.X - _offset, 0);
                if (!Parameters.creditor_settings.line_column_unit)
                {
                  _offset = _offset + tbEnhed_line.Width;
                  tbEnhed_line.Enabled = false;
                  tbEnhed_line.Visible = false;
                }
                if (!is_archive)
                {
                  _templatesize = new Size(_width - _offset, _height);
                  rowEditTemplateLine.Size = _templatesize;
                  rowEditTemplateLine.MinimumSize = _templatesize;
                }
              }
              else if (LicenseUtils.ModProjekt == false && LicenseUtils.ModArbejdsordre == true)
              {
                _runWaitForm.settext1("Indlæser.. [ Arbejdsordre ]..", 100);
                // Without the project licence, both project combos list work order vouchers
                // instead of projects.
                _dtOpgaver = DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0);
                cb_proj_table.DataSource = _dtOpgaver;
                cb_proj_table.DisplayMember = "BilagsNr";
                cb_proj_table.ValueMember = "BilagsNr";
                DataTable dt = _dtOpgaver.Copy();
                cbProj_hvd_id.DataSource = dt;
                cbProj_hvd_id.DisplayMember = "BilagsNr";
                cbProj_hvd_id.ValueMember = "BilagsNr";
                _width = 1495;
                _height = 23;
                _offset = 0;
                _templatesize = new Size(_width, _height);
                cbLokation.Location = new System.Drawing.Point(cbLokation.Location.X - _offset, 0);
                if (!Parameters.creditor_settings.location_field)
                {
                  _offset = _offset + cbLokation.Width;
                  cbLokation.Enabled = false;
                  cbLokation.Visible = false;
                }
                cbDimension.Location = new System.Drawing.Point(cbDimension.Location.X - _offset, 0);
                if (!Parameters.creditor_settings.dimensions_field)
                {
                  _offset = _offset + cbDimension.Width;
                  cbDimension.Enabled = false;
                  cbDimension.Visible = false;
                }
                tbPris_line.Location = new System.Drawing.Point(tbPris_line.Location.X - _offset, 0);
                tbRabatPct_line.Location = new System.Drawing.Point(tbRabatPct_line.Location.X - _offset, 0);
                tbIalt_line.Location = new System.Drawing.Point(tbIalt_line.Location.X - _offset, 0);
                cb_arbj_proj_type_line.Location = new System.Drawing.Point(cb_arbj_proj_type_line.Location.X - _offset, 0);
                _offset = _offset + cb_arbj_proj_type_line.Width;
                cb_arbj_proj_type_line.Enabled = false;
                cb_arbj_proj_type_line.Visible = false;
                cbProj_hvd_id.Location = new System.Drawing.Point(cbProj_hvd_id.Location.X - _offset, 0);
                if (!Parameters.creditor_settings.external_no_field)
                {
                  _offset = _offset + cbProj_hvd_id.Width;
                  cbProj_hvd_id.Enabled = false;
                  cbProj_hvd_id.Visible = false;
                }
                cbart_id.Location = new System.Drawing.Point(cbart_id.Location.X - _offset, 0);
                // This branch runs only without the project licence, so the article column is
                // always hidden here.
                _offset = _offset + cbart_id.Width;
                cbart_id.Enabled = false;
                cbart_id.Visible = false;
                tb_sales_price_line.Location = new System.Drawing.Point(tb_sales_price_line.Location.X - _offset, 0);
                if (!Parameters.creditor_settings.sales_price_field)
                {
                  _offset = _offset + tb_sales_price_line.Width;
                  tb_sales_price_line.Enabled = false;
                  tb_sales_price_line.Visible = false;
                }
                cbMedarIni_line.Location = new System.Drawing.Point(cbMedarIni_line.Location.X - _offset, 0);
                if (!Parameters.creditor_settings.employee_ini)
                {
                  _offset = _offset + cbMedarIni_line.Width;
                  cbMedarIni_line.Enabled = false;
                  cbMedarIni_line.Visible = false;
                }
                tblistprice_line.Location = new System.Drawing.Point(tblistprice_line.Location.X - _offset, 0);
                // Inside the Kommissionskøb branch the second condition is always false, so only
                // the list_price setting decides.
                if (!Parameters.creditor_settings.list_price || _OrderFormType != OrderFormType.Kommissionskøb)
                {
                  _offset = _offset + tblistprice_line.Width;
                  tblistprice_line.Enabled = false;
                  tblistprice_line.Visible = false;
                }
                tbEnhed_line.Location = new System.Drawing.Point(tbEnhed_line.Location.X - _offset, 0);
                if (!Parameters.creditor_settings.line_column_unit)
                {
                  _offset = _offset + tbEnhed_line.Width;
                  tbEnhed_line.Enabled = false;
                  tbEnhed_line.Visible = false;
                }
                if (!is_archive)
                {
                  _templatesize = new Size(_width - _offset, _height);
                  rowEditTemplateLine.Size = _templatesize;
                  rowEditTemplateLine.MinimumSize = _templatesize;
                }
              }
            }
            else if (LicenseUtils.ModProjekt == false || LicenseUtils.ModArbejdsordre == false)
            {
              // Reached when neither licence is set. The type, project, article and sales price
              // columns are then always hidden, while location, dimension, employee, list price
              // and unit follow their settings.
              _width = 1495;
              _height = 23;
              _offset = 0;
              _templatesize = new Size(_width, _height);
              cbLokation.Location = new System.Drawing.Point(cbLokation.Location.X - _offset, 0);
              if (!Parameters.creditor_settings.location_field)
              {
                _offset = _offset + cbLokation.Width;
                cbLokation.Enabled = false;
                cbLokation.Visible = false;
              }
              cbDimension.Location = new System.Drawing.Point(cbDimension.Location.X - _offset, 0);
              if (!Parameters.creditor_settings.dimensions_field)
              {
                _offset = _offset + cbDimension.Width;
                cbDimension.Enabled = false;
                cbDimension.Visible = false;
              }

              tbPris_line.Location = new System.Drawing.Point(tbPris_line.Location.X - _offset, 0);
              tbRabatPct_line.Location = new System.Drawing.Point(tbRabatPct_line.Location.X - _offset, 0);
              tbIalt_line.Location = new System.Drawing.Point(tbIalt_line.Location.X - _offset, 0);
              cb_arbj_proj_type_line.Location = new System.Drawing.Point(cb_arbj_proj_type_line.Location.X - _offset, 0);
              _offset = _offset + cb_arbj_proj_type_line.Width;
              cb_arbj_proj_type_line.Enabled = false;
              cb_arbj_proj_type_line.Visible = false;
              cbProj_hvd_id.Location = new System.Drawing.Point(cbProj_hvd_id.Location.X - _offset, 0);
              _offset = _offset + cbProj_hvd_id.Width;
              cbProj_hvd_id.Enabled = false;
              cbProj_hvd_id.Visible = false;
              cbart_id.Location = new System.Drawing.Point(cbart_id.Location.X - _offset, 0);
              _offset = _offset + cbart_id.Width;
              cbart_id.Enabled = false;
              cbart_id.Visible = false;
              tb_sales_price_line.Location = new System.Drawing.Point(tb_sales_price_line.Location.X - _offset, 0);
              _offset = _offset + tb_sales_price_line.Width;
              tb_sales_price_line.Enabled = false;
              tb_sales_price_line.Visible = false;
              cbMedarIni_line.Location = new System.Drawing.Point(cbMedarIni_line.Location.X - _offset, 0);
              if (!Parameters.creditor_settings.employee_ini)
              {
                _offset = _offset + cbMedarIni_line.Width;
                cbMedarIni_line.Enabled = false;
                cbMedarIni_line.Visible = false;
              }
              tblistprice_line.Location = new System.Drawing.Point(tblistprice_line.Location.X - _offset, 0);
              if (!Parameters.creditor_settings.list_price || _OrderFormType != OrderFormType.Kommissionskøb)
              {
                _offset = _offset + tblistprice_line.Width;
                tblistprice_line.Enabled = false;
                tblistprice_line.Visible = false;
              }
              tbEnhed_line.Location = new System.Drawing.Point(tbEnhed_line.Location.X - _offset, 0);
              if (!Parameters.creditor_settings.line_column_unit)
              {
                _offset = _offset + tbEnhed_line.Width;
                tbEnhed_line.Enabled = false;
                tbEnhed_line.Visible = false;
              }
              if (!is_archive)
              {
                _templatesize = new Size(_width - _offset, _height);
                rowEditTemplateLine.Size = _templatesize;
                rowEditTemplateLine.MinimumSize = _templatesize;
              }
            }
          }
          // update ui
          _runWaitForm.settext1("Indlæser.. [ Data i form ]..", 100);
          // Loads the data only after every combo has its source, so bound values can resolve to
          // display text.
          GetData(-1);
          GetDataMore(-1);
        }
      }
      catch
      {
        // Any exception from the settings, lookups, layout or data loading lands here. The
        // exception itself is dropped, and the user only sees a message asking to try again. The
        // wait form shown at the start is closed and disposed here.
        System.Windows.Forms.MessageBox.Show("Fejl ved indlæsning til Købsordre form!\n\nPrøv igen!\nHvis problemet fortsætter, så kontakt din Landaro systemadministrator!", "www.landaro.example", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        _runWaitForm.CloseWaitForm(200);
        _runWaitForm.Dispose();
        _loadFormOk = false;
      }
    }
  }
}
