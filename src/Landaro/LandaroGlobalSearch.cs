/*
 * Looks up sales documents that match a search text and shows them in a grid, with a second grid
 * for related document history and a group of text boxes bound to the current row's totals. The
 * Load handler copies `_searchText` into the search box, fetches the license, user settings, the
 * employee table and the file-type icons, then calls `LoadData`. `GetDataSales` reads invoice
 * headers and lines from a temporary and a permanent table pair, collapses them to one row per
 * document number and date, and rebinds the grid and totals. The Shown handler then records each
 * grid's default layout. The grid events hide every sales column except a chosen, ordered set and
 * style rows whose status is not 5.
 */
using ControlExtender;
using Infragistics.Win.UltraWinGrid;
using LicensLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using Landaro.Utilities;
using ToolLib;
using Landaro.Utilities.Loader;
using Landaro.DAL;
using Landaro.Functions;
using Infragistics.Win.UltraWinEditors;
using GlobalCacheAll;
using WindowsFormsControlLibrary1;
using System.Security.Cryptography;
using Landaro.Parameters;
using Landaro.ImportDef.Programs.Beregninger;

namespace Landaro
{
    public partial class LandaroGlobalSearch : Form 
    {
        #region Controls
        private Infragistics.Win.Misc.UltraPanel LandaroGlobalSearch_Fill_Panel;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl mcTab;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private UltraGrid GridSale;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private UltraGrid GridDocs;
        private Infragistics.Win.Misc.UltraGroupBox gbTotalerSales;
        private UltraTextEditor tbSubtotalSales;
        private UltraTextEditor tbTotalSales;
        private Label label7;
        private UltraTextEditor tbMomsSales;
        private Label label12;
        private UltraTextEditor tbMomsPctSales;
        private Label label14;
        private UltraTextEditor tbMomspligtigtSales;
        private Label label15;
        private UltraTextEditor tbFragtSales;
        private Label label17;
        private UltraTextEditor tbBundRabatPctSales;
        private Label label36;
        private Label label37;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private UltraGrid GridFinance;
        private UltraGrid GridPurchase;
        private Infragistics.Win.Misc.UltraGroupBox gbTotaler;
        private UltraTextEditor tbSubtotalPurchase;
        private UltraTextEditor tbTotalPurchase;
        private Label label1;
        private UltraTextEditor tbMomsPurchase;
        private Label label2;
        private UltraTextEditor tbMomsPctPurchase;
        private Label label3;
        private UltraTextEditor tbMomspligtigtPurchase;
        private Label label4;
        private UltraTextEditor tbFragtPurchase;
        private Label label5;
        private UltraTextEditor tbBundRabatPctPurchase;
        private Label label6;
        private Label label8;
        private Infragistics.Win.Misc.UltraPanel pBund;
        private Label label9;
        private Label label10;
        private Label label11;
        private UltraTextEditor tbOpgBeskrivelse;
        private UltraTextEditor tbOpgLoesning;
        private UltraTextEditor tbOpgInternTxt;
        private UltraGrid GridWorkOrder;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private UltraTextEditor TbxSearch;
        private Infragistics.Win.Misc.UltraButton BtnSearch;
        private IContainer components = null;
        #endregion

        #region ImageList
        Image img_word;
        Image img_excel;
        Image img_pdf;
        Image img_powerpoint;
        Image img_email;
        Image img_txt;
        Image img_html;
        Image img_xml;
        Image img_images;
        #endregion

        #region Global
        /// <summary>
        /// Created when the form is constructed; `GetLicense` is called on it in the Load handler
        /// before anything is read from the database.
        /// </summary>
        LicensLib.LicenseAbo_WS LicenseAbo = new LicensLib.LicenseAbo_WS();
        user_settings change_settings;
        #endregion

        #region Loader
        WaitFormSmall _runWaitForm;
        #endregion

        #region flags
        bool _search_finances = false;
        bool _search_sales = false;
        bool _search_purchases = false;
        bool _search_work_orders = false;
        bool _search_doc_records = false;
        #endregion

        #region DataTable
        /// <summary>
        /// Each search area uses the same set of fields: a table, the dataset that holds it, the
        /// binding source the grid binds to, and two byte arrays for serialized grid layouts. The
        /// `df_` arrays are filled from the grids in the Shown handler and, for sales, again in the
        /// sales grid's layout event.
        /// </summary>
        DataTable _dtSearchSale = new DataTable();
        DataSet _dsSearchSale = new DataSet();
        BindingSource _bsSearchSale = new BindingSource();
        Byte[] grid_display_sales = new Byte[] { };
        Byte[] df_grid_display_sales = new Byte[] { };

        DataTable _dtDocuments = new DataTable();
        DataSet _dsDocuments = new DataSet();
        BindingSource _bsDocuments = new BindingSource();
        Byte[] grid_display_doc = new Byte[] { };
        Byte[] df_grid_display_doc = new Byte[] { };

        DataTable _dtSearchFinance = new DataTable();
        DataSet _dsSearchFinance = new DataSet();
        BindingSource _bsSearchFinance = new BindingSource();
        Byte[] grid_display_finance = new Byte[] { };
        Byte[] df_grid_display_finance = new Byte[] { };

        DataTable _dtSearchPurchase = new DataTable();
        DataSet _dsSearchPurchase = new DataSet();
        BindingSource _bsSearchPurchase = new BindingSource();
        Byte[] grid_display_purchase = new Byte[] { };
        Byte[] df_grid_display_purchase = new Byte[] { };

        DataTable _dtSearchWorkOrder = new DataTable();
        DataSet _dsSearchhWorkOrder = new DataSet();
        BindingSource _bsSearchhWorkOrder = new BindingSource();
        Byte[] grid_display_work_order = new Byte[] { };
        Byte[] df_grid_display_work_order = new Byte[] { };

        DataTable _dtRessource = new DataTable();
        #endregion

        /// <summary>
        /// Starts as `non` and is switched to `LandaroSearch` in the Load handler just before
        /// `LoadData` runs.
        /// </summary>
        DocumentFromModule _documentFromModule = DocumentFromModule.non;

        #region Variable
        /// <summary>
        /// Public so a caller can set the search text before showing the form. The Load handler
        /// copies it into `TbxSearch`, and `GetDataSales` queries with this field, not with the
        /// box's text.
        /// </summary>
        public string _searchText = "";
        #endregion

        #region Constructor

        public LandaroGlobalSearch()
        {
            InitializeComponent();

            // preparations of layout          
            //Layout Form
            List<Control> _exceptionlist = new List<Control>();

            // The search box is kept out of the shared styling pass so that it can get its own
            // larger font below.
            _exceptionlist.Add(TbxSearch);

            // Applies the common layout to every control on the form except those in the exception
            // list.
            StyleLayout.InitializeControlsLayout(this.Controls, _exceptionlist, true);

            //Layout Tbx
            TbxSearch.Font = new Font(GlobalVar.FontName, 14f);
        }
        #endregion

        #region Main_Events

        /// <summary>
        /// Order matters here: settings and lookup data are prepared before `LoadData`, which runs
        /// last. The Shown event, which captures default grid layouts, fires after this handler
        /// returns.
        /// </summary>
        private void LandaroGlobalSearch_Load(object sender, System.EventArgs e)
        {
            #region Set searchText
            TbxSearch.Text = _searchText;
            #endregion

            #region Check_license
            LicenseAbo.GetLicense();
            #endregion

            #region User settings
            change_settings = new user_settings(GlobalVar._CurrentUserId);
            this.SetStartUpSettings();
            #endregion

            #region Save
            // With key preview on, the form sees key presses before the focused control does, so
            // `LandaroGlobalSearch_KeyDown` can route shortcuts no matter which grid or box has
            // focus.
            this.KeyPreview = true;
            #endregion

            #region Get_Image_from_folder
            // Loads every employee, active or not, into `_dtRessource`.
            _dtRessource = DBMedarbejderFunc.GetMedarbejdere(Landaro.Utilities.active_status.All);

            // Set ImageList //
            img_word = ToolCase.GetImagesFromFileSmall("file_word.png", $"{GlobalCacheAll.GlobalCache.Instance._appPath}\\MenuImages");
            img_excel = ToolCase.GetImagesFromFileSmall("file_excel.png", $"{GlobalCacheAll.GlobalCache.Instance._appPath}\\MenuImages");
            img_pdf = ToolCase.GetImagesFromFileSmall("file_pdf.png", $"{GlobalCacheAll.GlobalCache.Instance._appPath}\\MenuImages");
            img_powerpoint = ToolCase.GetImagesFromFileSmall("file_powerpoint.png", $"{GlobalCacheAll.GlobalCache.Instance._appPath}\\MenuImages");
            img_email = ToolCase.GetImagesFromFileSmall("file_email.png", $"{GlobalCacheAll.GlobalCache.Instance._appPath}\\MenuImages");
            img_txt = ToolCase.GetImagesFromFileSmall("file_txt.png", $"{GlobalCacheAll.GlobalCache.Instance._appPath}\\MenuImages");
            img_html = ToolCase.GetImagesFromFileSmall("file_html.png", $"{GlobalCacheAll.GlobalCache.Instance._appPath}\\MenuImages");
            img_xml = ToolCase.GetImagesFromFileSmall("file_xml.png", $"{GlobalCacheAll.GlobalCache.Instance._appPath}\\MenuImages");
            img_images = ToolCase.GetImagesFromFileSmall("file_image.png", $"{GlobalCacheAll.GlobalCache.Instance._appPath}\\MenuImages");
            #endregion

            _documentFromModule = DocumentFromModule.LandaroSearch;

            // Runs only after `_documentFromModule` is set, so anything it triggers sees this form
            // as the source module.
            LoadData();

        }

        private void LandaroGlobalSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Packs the form name and the key arguments together so the general shortcut handler
            // can tell which form the keys came from.
            shortcuts _value = new shortcuts
            {
                name = this.Name,
                keys_pressed = e
            };
            shortcuts.run_general_shortcuts(_value);
        }

        private void LandaroGlobalSearch_Shown(object sender, EventArgs e)
        {
            #region save_df_grid
            // Taken in Shown, after Load has bound the grids, so each array holds the layout as
            // this form's code set it up. These are the defaults a grid can be put back to.
            df_grid_display_finance = ultragrid.get_displaylayout(GridFinance);
            df_grid_display_sales = ultragrid.get_displaylayout(GridSale);
            df_grid_display_purchase = ultragrid.get_displaylayout(GridPurchase);
            df_grid_display_work_order = ultragrid.get_displaylayout(GridWorkOrder);
            df_grid_display_doc = ultragrid.get_displaylayout(GridDocs);
            #endregion
        }

        #endregion

        #region Data_Functions

        #region Sales & doc

        /// <summary>
        /// Rebuilds the sales and document-history bindings from scratch on every call. A wait form
        /// stays up while it runs and is closed and disposed on both the success path and the error
        /// path. Any exception is logged, not rethrown, so the grids may be left unbound after a
        /// failure.
        /// </summary>
        private void GetDataSales()
        {
            #region LoadForm
            // A new wait form is created on each call, because both exit paths dispose the
            // previous one.
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText($"Landaro Søgning.. [ Salg ]..", 500);
            #endregion

            try
            {
                #region ClearBindings
                // Existing bindings must be removed first: adding a second "Text" binding to the
                // same editor throws, so a repeated search would fail at the `DataBindings.Add`
                // calls further down.
                DbFunctionsAll.ClearBindingInControl(gbTotalerSales);
                // New dataset and binding-source objects replace the old ones instead of being
                // cleared, and the grids are unbound first so they never show a half-rebuilt
                // source.
                _dsSearchSale = new DataSet();
                _bsSearchSale = new BindingSource();
                GridSale.DataSource = null;

                _dsDocuments = new DataSet();
                _bsDocuments = new BindingSource();
                GridDocs.DataSource = null;
                #endregion

                #region GetData
                // One connection serves every query in this search and is disposed before the
                // results are bound.
                using (db_conn conn = new db_conn())
                {
                    // Only an exactly empty string takes this branch; whitespace-only text goes
                    // through the full search.
                    if (_searchText == "")
                    {
                        _dtSearchSale = db_salgsbilag_func.GetAllFakturaFAQ(_searchText, "FAKHVD_TMP", conn.da);
                        // The query is still run so that the table gets the invoice-header
                        // columns, but its rows are removed. The grid then has the columns its
                        // layout code names by key while showing nothing.
                        _dtSearchSale.Clear();

                        // An empty "DocHistory" table is fetched instead, so the documents grid
                        // also gets its schema.
                        _dtDocuments = db_get_empty_tables_func.get_empty_table(conn.da, "DocHistory");
                        _dsDocuments.Tables.Add(_dtDocuments);
                        _dsDocuments.AcceptChanges();

                        _bsDocuments.DataSource = _dsDocuments;
                        _bsDocuments.DataMember = "DocHistory";
                    }
                    else
                    {
                        #region FAKHVD_TMP
                        // Four queries run for the same text: headers from the temporary and
                        // permanent tables, then lines from each table with its matching header
                        // table. Each of the last three results is passed to `DataTableMergeRows`
                        // with `_dtSearchSale` as the target.
                        _dtSearchSale = db_salgsbilag_func.GetAllFakturaFAQ(_searchText, "FAKHVD_TMP", conn.da);

                        DataTable FAKHVD = db_salgsbilag_func.GetAllFakturaFAQ(_searchText, "FAKHVD", conn.da);
                        DataTableMergeRows(FAKHVD, _dtSearchSale);

                        DataTable FAKLIN_TMP = db_salgsbilag_func.GetAllFakturaLinesFAQ(_searchText, "FAKHVD_TMP", "FAKLIN_TMP", conn.da);
                        DataTableMergeRows(FAKLIN_TMP, _dtSearchSale);

                        DataTable FAKLIN = db_salgsbilag_func.GetAllFakturaLinesFAQ(_searchText, "FAKHVD", "FAKLIN", conn.da);
                        DataTableMergeRows(FAKLIN, _dtSearchSale);

                        // Document history for the same text gets its own dataset, under the
                        // member name "DocHistory".
                        _dtDocuments = db_salgsbilag_func.GetAllDocHistoryFAQ_sales(_searchText, "DocHistory", conn.da);
                        _dsDocuments.Tables.Add(_dtDocuments);
                        _dsDocuments.AcceptChanges();

                        _bsDocuments.DataSource = _dsDocuments;
                        _bsDocuments.DataMember = "DocHistory";
                        #endregion
                    }
                }

                #region Distinct
                // Collapses rows that share both `BilagsNr` and `BilagsDato`, for example the same
                // document found through its header and again through one of its lines. All rows
                // in a group share the date, so the ordering is stable and the row kept is the
                // first one met. For example, three rows (1001, D1), (1001, D1) and (1001, D2)
                // become two rows. The row-count guard is needed because `CopyToDataTable` throws
                // on an empty sequence.
                if (_dtSearchSale.Rows.Count > 0)
                {
                    _dtSearchSale = _dtSearchSale.AsEnumerable()
                        .GroupBy(r => new { Col1 = r["BilagsNr"], Col2 = r["BilagsDato"] })
                        .Select(g => g.OrderBy(r => r["BilagsDato"]).First())
                        .CopyToDataTable();
                }
                #endregion
                #endregion

                #region Modify
                // `CopyToDataTable` returns a new table, so the name is set again here; without it
                // the `DataMember` below would not find the table in the dataset.
                _dtSearchSale.TableName = "FAKHVD_TMP";
                _dsSearchSale.Tables.Add(_dtSearchSale);
                _dsSearchSale.AcceptChanges();

                _bsSearchSale.DataSource = _dsSearchSale;
                _bsSearchSale.DataMember = "FAKHVD_TMP";
                #endregion

                #region Batch
                #region Sales
                // Each totals editor is bound to a column of the current row in `_bsSearchSale`,
                // so the totals follow the row the user selects in the grid. `ReadValue` fills the
                // editor at once instead of waiting for the next position change.
                tbSubtotalSales.DataBindings.Add("Text", _bsSearchSale, "Subtotal").ReadValue();
                FormatBoundUltraTextEditor(tbSubtotalSales);
                tbBundRabatPctSales.DataBindings.Add("Text", _bsSearchSale, "BundRabatPct").ReadValue();
                FormatBoundUltraTextEditor(tbBundRabatPctSales);
                tbFragtSales.DataBindings.Add("Text", _bsSearchSale, "Fragt").ReadValue();
                FormatBoundUltraTextEditor(tbFragtSales);
                tbMomspligtigtSales.DataBindings.Add("Text", _bsSearchSale, "Momspligtigt").ReadValue();
                FormatBoundUltraTextEditor(tbMomspligtigtSales);
                tbMomsPctSales.DataBindings.Add("Text", _bsSearchSale, "MomsPct").ReadValue();
                FormatBoundUltraTextEditor(tbMomsPctSales);
                tbMomsSales.DataBindings.Add("Text", _bsSearchSale, "Moms").ReadValue();
                FormatBoundUltraTextEditor(tbMomsSales);
                tbTotalSales.DataBindings.Add("Text", _bsSearchSale, "Ialt").ReadValue();
                FormatBoundUltraTextEditor(tbTotalSales);
                // The grids are bound last, after the totals editors, both through the binding
                // sources so that the grid and editors share one current position.
                GridSale.SetDataBinding(_bsSearchSale, "");
                GridDocs.SetDataBinding(_bsDocuments, "");
                #endregion
                #endregion

                #region FormClose
                // Both exit paths show a status message and close the wait form with the same 200
                // value before disposing it.
                _runWaitForm.SetLoaderText($"Indlæsning.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                #endregion

            }
            catch (Exception ex)
            {
                _runWaitForm.SetLoaderText($"Indlæsning...  [ 'fejl' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                // The timestamp argument is `DateTime.Now` as text with slashes and spaces turned
                // into underscores and colons dropped. Its exact shape depends on the current
                // culture's date format.
                Log_files.Error_log_email("TryCatch", $"{DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")}", "LandaroGlobalSearch.cs GetDataSales", ex, "");
            }
        }

        #endregion

        #endregion

        #region Fit Grid
        /// <summary>
        /// Runs when the sales grid gets a data source. It first hides every column, then reveals a
        /// fixed set in a fixed order. The layout code indexes columns by key, so it expects the
        /// bound table to carry each named column, including in the empty-search case.
        /// </summary>
        private void GridSale_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // The counter gives each revealed column the next visible position, so the first
            // column gets position 1, the second 2, and so on. Moving a block changes the order of
            // every column after it.
            int level = 0;

            this.GridSale.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.GridSale.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            #region Initialize Layout
            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];

            // Every column starts hidden and left out of the column chooser. Only keys listed in
            // `array` are put back into the chooser, so the user can re-show those and no others.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                string[] array = {
                    "FakKundeAdr1", "FakKundeBy", "BilagsDato",
                    "BilagsNr", "FakKundeNr", "FakKundeNavn", "LockedBy",
                    "FakKundePostNr", "OrdreStatus", "FakUdlaest",
                    "Moms", "Subtotal", "Ialt",
                    "OrdreReference","KundeReference","OrdreNr","WoDescription","WoInternalText","WoSolution" };
                // The match on keys is exact and case-sensitive, because `Equals` on the key
                // string is passed as the predicate.
                if (array.Any(band.Columns[i].Key.Equals))
                {
                    band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                }
                GridFilter.set_default(band.Columns[i]);
            }
            #endregion

            //fakhvd.bilagsnr
            level += 1;
            // The filter clear button is turned off and the filter operator is placed with the
            // operand for this column only.
            band.Columns["BilagsNr"].Header.Caption = "Bilag";
            band.Columns["BilagsNr"].Width = 50;
            band.Columns["BilagsNr"].MinWidth = 50;
            band.Columns["BilagsNr"].FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
            band.Columns["BilagsNr"].FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            band.Columns["BilagsNr"].Header.VisiblePosition = level;
            band.Columns["BilagsNr"].Hidden = false;
            band.Columns["BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            //fakhvd.bilagsdato
            level += 1;
            band.Columns["BilagsDato"].Header.Caption = "Dato";
            band.Columns["BilagsDato"].Width = 75;
            band.Columns["BilagsDato"].Header.VisiblePosition = level;
            band.Columns["BilagsDato"].Hidden = false;
            band.Columns["BilagsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            //fakhvd.ordrenr
            level += 1;
            band.Columns["OrdreNr"].Header.Caption = "Ordrenr.";
            band.Columns["OrdreNr"].Width = 60;
            band.Columns["OrdreNr"].Header.VisiblePosition = level;
            band.Columns["OrdreNr"].Hidden = false;
            band.Columns["OrdreNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            //fakhvd.FakKundeNr
            level += 1;
            band.Columns["FakKundeNr"].Header.Caption = "Debitornr.";
            band.Columns["FakKundeNr"].Width = 75;
            band.Columns["FakKundeNr"].Header.VisiblePosition = level;
            band.Columns["FakKundeNr"].Hidden = false;
            band.Columns["FakKundeNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            //fakhvd.FakKundeNavn
            level += 1;
            band.Columns["FakKundeNavn"].Header.Caption = "Debitor navn";
            band.Columns["FakKundeNavn"].Width = 150;
            band.Columns["FakKundeNavn"].Header.VisiblePosition = level;
            band.Columns["FakKundeNavn"].Hidden = false;
            band.Columns["FakKundeNavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            //fakhvd.FakKundeAdr1
            level += 1;
            band.Columns["FakKundeAdr1"].Header.Caption = "Adresse";
            band.Columns["FakKundeAdr1"].Width = 150;
            band.Columns["FakKundeAdr1"].Header.VisiblePosition = level;
            band.Columns["FakKundeAdr1"].Hidden = false;
            band.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            //fakhvd.FakKundePostNr
            level += 1;
            band.Columns["FakKundePostNr"].Header.Caption = "Postnr.";
            band.Columns["FakKundePostNr"].Width = 60;
            band.Columns["FakKundePostNr"].Header.VisiblePosition = level;
            band.Columns["FakKundePostNr"].Hidden = false;
            band.Columns["FakKundePostNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            //fakhvd.FakKundeBy
            level += 1;
            band.Columns["FakKundeBy"].Header.Caption = "By";
            band.Columns["FakKundeBy"].Width = 150;
            band.Columns["FakKundeBy"].Header.VisiblePosition = level;
            band.Columns["FakKundeBy"].Hidden = false;
            band.Columns["FakKundeBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            //fakhvd.LeveringsDato
            level += 1;
            // `LeveringsDato`, `Alfa1` and `Locked` are shown, but they are not in the chooser
            // list. If a user hides one of them, the column chooser cannot bring it back.
            band.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            band.Columns["LeveringsDato"].Width = 75;
            band.Columns["LeveringsDato"].Header.VisiblePosition = level;
            band.Columns["LeveringsDato"].Hidden = false;
            band.Columns["LeveringsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            //fakhvd.Alfa1
            level += 1;
            band.Columns["Alfa1"].Header.Caption = "Ordretekst";
            band.Columns["Alfa1"].Width = 150;
            band.Columns["Alfa1"].Header.VisiblePosition = level;
            band.Columns["Alfa1"].Hidden = false;
            band.Columns["Alfa1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            //fakhvd.Locked
            level += 1;
            band.Columns["Locked"].Header.Caption = "Låst";
            band.Columns["Locked"].Width = 50;
            band.Columns["Locked"].Header.VisiblePosition = level;
            band.Columns["Locked"].Hidden = false;
            band.Columns["Locked"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            //fakhvd.LockedBy
            level += 1;
            band.Columns["LockedBy"].Header.Caption = "Låst af";
            band.Columns["LockedBy"].Width = 75;
            band.Columns["LockedBy"].Header.VisiblePosition = level;
            band.Columns["LockedBy"].Hidden = false;
            band.Columns["LockedBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            //WoDescription
            level += 1;
            // The three work-order text columns get positions but stay hidden. They are in the
            // chooser list, so a user can switch them on.
            band.Columns["WoDescription"].Header.Caption = "Beskrivelse";
            band.Columns["WoDescription"].Width = 150;
            band.Columns["WoDescription"].Header.VisiblePosition = level;
            band.Columns["WoDescription"].Hidden = true;
            band.Columns["WoDescription"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            //WoInternalText
            level += 1;
            band.Columns["WoInternalText"].Header.Caption = "Intern tekst";
            band.Columns["WoInternalText"].Width = 150;
            band.Columns["WoInternalText"].Header.VisiblePosition = level;
            band.Columns["WoInternalText"].Hidden = true;
            band.Columns["WoInternalText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            //WoSolution
            level += 1;
            band.Columns["WoSolution"].Header.Caption = "Løsning";
            band.Columns["WoSolution"].Width = 150;
            band.Columns["WoSolution"].Header.VisiblePosition = level;
            band.Columns["WoSolution"].Hidden = true;
            band.Columns["WoSolution"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            #region Override Settings
            // Single-row selection with whole-row clicks keeps one current row, which drives the
            // bound totals editors.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            ultragrid.set_grid_override_settings(GridSale, true, true, true, true, Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns, Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect);
            #endregion

            // The default is stored before `sel_displaylayout` runs, so it records this method's
            // setup and not whatever layout that call applies for this form's name.
            df_grid_display_sales = ultragrid.get_displaylayout(GridSale);
            ultragrid.sel_displaylayout(GridSale,this.Name);

        }

        /// <summary>
        /// Runs once per row as the grid creates or refreshes it, and styles the document number
        /// cell and row selector by status.
        /// </summary>
        private void GridSale_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            try
            {
                int _row_status_id = 0;

                // Set Row color etc depended on "bilagsstatus"
                int.TryParse(e.Row.Cells["OrdreStatus_id"].Value.ToString(), out _row_status_id);
                // `TryParse` leaves 0 when parsing fails, so an empty or non-numeric status is
                // styled too. For example, status "3" or a DBNull value (which gives "" and so 0)
                // gets the light style, while "5" keeps the default look.
                if (_row_status_id != 5)
                {
                    e.Row.Cells["BilagsNr"].Appearance.StyleResourceName = "GridStatus 3 Light";
                    e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 3 Light";
                }
            }
            catch (Exception ex)
            {
                // A null cell value makes `ToString` throw. The exception is logged and the row
                // keeps its default appearance.
                Log_files.Error_log_email("TryCatch", $"{DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")}", "LandaroGlobalSearch.cs GridSearchSale_InitializeRow (#RowColor)", ex, "");
            }
        }
        #endregion
    }
}
