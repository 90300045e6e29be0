/*
 * Lists products with their stock figures in an Infragistics grid and exports that grid to an
 * Excel file. Load reads the inventory locations and product groups. The toolbar's fetch tool
 * opens a prompt dialog, binds the product list it returns to the grid, and then adds sum
 * summaries. Binding fires InitializeLayout, which arranges the columns, and InitializeRow, which
 * fills in each row's group name and computed availability. The explorer bar's export item writes
 * the grid out behind a wait form, and two layout snapshots, one from Shown and one from
 * InitializeLayout, go to the column chooser, while RefreshGrid and the handlers ending in _old
 * work with a counting table keyed on other columns.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using MenuToolLib;
using ToolLib;
using GlobalCacheAll;
using SplashScreen;
using Landaro.Utilities;
using Landaro.Utilities.Data_class;
using Landaro.Utilities.Data_class.Products;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinToolbars;
using MenuClass = MenuToolLib.MenuClass;
using Landaro.Reports;

#endregion

namespace Landaro.Vare
{
    public partial class Inventory_to_excel : Form
    {
        /// <summary>
        /// Holds the wait form of the export that is running now. Each export click creates a new
        /// one and disposes it before the handler returns.
        /// </summary>
        public CWaitFormSmall _runWaitForm;
        /// <summary>
        /// Replaced on every RefreshGrid call with the table that
        /// db_inven_counting_func.get_all_inven_count returns.
        /// </summary>
        private DataTable _dt_inven_counting = new DataTable();
        /// <summary>
        /// Recreated by RefreshGrid so the freshly loaded table can be added without clashing with
        /// a table from an earlier call.
        /// </summary>
        private DataSet _ds_inven_counting = new DataSet();
        /// <summary>
        /// Binding layer between the DataSet and the grid; RefreshGrid rebuilds it with the
        /// DataMember "inven_counting".
        /// </summary>
        private BindingSource _bs_inven_counting = new BindingSource();
        /// <summary>
        /// Filled once in Load and filtered row by row in gridVare_InitializeRow to turn a group
        /// number into a group name.
        /// </summary>
        private DataTable dt_product_groups = new DataTable();
        /// <summary>
        /// Raw location rows from Load; their id and LocationName columns are copied into
        /// Location_list.
        /// </summary>
        private DataTable _dtInvenLocation = new DataTable();
        /// <summary>
        /// Lookup list of location id and name pairs, read by gridVare_InitializeRow_old to fill
        /// Lokation_str.
        /// </summary>
        private List<Location> Location_list = new List<Location>();
        /// <summary>
        /// Empty until the Shown handler stores the grid layout; it is later passed as the first
        /// argument to the column chooser helper.
        /// </summary>
        private byte[] grid_display = new byte[] { };
        /// <summary>
        /// Empty until InitializeLayout stores the layout that method has just built; it is passed
        /// as the last argument to the column chooser helper.
        /// </summary>
        private byte[] df_grid_display = new byte[] { };
        
        public Inventory_to_excel()
        {
            // InitializeComponent must run first, because it sets Name to "Inventory_to_excel",
            // and the CreateTab call below reads Name.
            InitializeComponent();
            // Copies the application path from GlobalCache to GlobalCacheMenu before CreateTab
            // runs.
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            // Writes to a shared singleton, so the "GB" prefix stays in effect for other code that
            // reads GlobalCache after this form is created.
            GlobalCache.Instance.LanguagePriFix = "GB";
            
            // Builds the ribbon tab for this form on the toolbar manager, keyed by the form's
            // name. The tool keys handled in ultraToolbarsManager1_ToolClick come from that
            // toolbar.
            MenuClass.CreateTab(Name, ultraToolbarsManager1);
        }

        #region Form features

        /// <summary>
        ///     Form load features
        /// </summary>
        private void VareStatus_Load(object sender, EventArgs e)
        {
            // With KeyPreview on, the form's KeyDown handler gets key presses before the focused
            // control does, so the shortcuts work even while the grid has focus.
            KeyPreview = true;

            // Loads inventory settings for the active id and the current user, with 0 as the
            // middle argument.
            inventory_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

            // The connection is disposed when the block ends, so both queries below share one
            // connection.
            using (db_conn conn = new db_conn())
            {
                // Each returned row must carry an id that converts to int and a LocationName
                // column. Convert.ToInt32 throws on a DBNull id.
                _dtInvenLocation = Landaro.DAL.db_inven_locations_func.get_all_inven_locations(conn.da);

                // Appends to Location_list without clearing it first. Load runs once per form
                // instance, so each location appears once for each row the query returns.
                for (int i = 0; i < _dtInvenLocation.Rows.Count; i++)
                {
                    Location l = new Location();
                    l.id = Convert.ToInt32(_dtInvenLocation.Rows[i]["id"]);
                    l.name = _dtInvenLocation.Rows[i]["LocationName"].ToString();
                    Location_list.Add(l);
                }

                // Kept for the lifetime of the form. gridVare_InitializeRow builds a DataView over
                // it for every row, so it must hold GruppeNr and Navn columns.
                dt_product_groups = db_products_func.get_all_products_groups(conn.da);
            }
        }


        /// <summary>
        ///     Form key down features (short cut keys)
        /// </summary>
        private void VareStatus_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the form name and the raw key arguments to the shared shortcut handler, which
            // decides what each key does.
            shortcuts sh = new shortcuts();

            sh.name = this.Name;
            sh.keys_pressed = e;
            shortcuts.run_general_shortcuts(sh);
        }

        /// <summary>
        ///     Form has been loaded, czn be shown
        /// </summary>
        private void VareOptælling_Shown(object sender, EventArgs e)
        {
            #region Get grid form settings

            // Binding happens only in get_stock_list and RefreshGrid, so this captures the layout
            // the grid has before any list is loaded.
            grid_display = ultragrid.get_displaylayout(gridVare);

            #endregion
        }

        #endregion

        #region Toolbar Manager

        /// <summary>
        ///     Klik på menu valg
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The key is lower-cased before matching, so each case label must be written in lower
            // case, spaces included. A key that matches no case is ignored.
            switch (e.Tool.Key.ToLower())
            {
                case "exitform":
                    this.Close();
                    break;
                case "hent aktuelt lager":
                    {
                        // Opens the selection prompt and, if it is confirmed, rebinds the grid
                        // with the chosen products.
                        get_stock_list();
                    }
                    break;
                case "localmenu":
                    // Toggles the side panel. Focus goes to whichever part stays visible: the
                    // explorer bar when the panel opens, the grid when it closes.
                    if (ultraSplitter1.Collapsed == true)
                    {
                        ultraSplitter1.Collapsed = false;
                        ultraExplorerBarLeft.Focus();
                    }
                    else
                    {
                        ultraSplitter1.Collapsed = true;
                        gridVare.Focus();
                    }
                    break;
            }
        }

        #endregion

        #region Explorer

        /// <summary>
        ///     Explorer bar (Compact) - Item click... Local menu
        /// </summary>
        private void ultraExplorerBarLeft_ItemClick(object sender, ItemEventArgs e)
        {
            // The connection is opened and disposed around the whole click, whichever item was
            // clicked.
            using (db_conn conn = new db_conn())
            {
                // Any item click first folds the side panel away, before the item key is checked.
                ultraSplitter1.Collapsed = true;

                switch (e.Item.Key)
                {
                    case "to_excel":
                        {
                            // A fresh wait form is created for each export and disposed at the end
                            // of this block, so the field never keeps a disposed form for the next
                            // click.
                            _runWaitForm = new CWaitFormSmall();
                            _runWaitForm.Show();
                            _runWaitForm.Apptext(Application.ProductName,"Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                            // The trailing numbers passed to settext1 and CloseWaitForm are handed
                            // to the wait form as they are.
                            _runWaitForm.settext1("Eksporter til Excel", 5);

                            // Filled through the ref argument with the path of the written file.
                            // It is only used when the export reports success.
                            String file_output = "";

                            // A true result means a file was written to file_output. Any false
                            // result is shown to the user as cancelled, and no file is opened.
                            if (Grid_export.excel(gridVare, ref file_output) == true)
                            {
                                _runWaitForm.settext1("Eksporter til Excel.. Udført");

                                // Process.Start with a file path opens the file in the program
                                // Windows associates with its extension. Answering No leaves the
                                // file on disk unopened.
                                if (MessageBoxLandaro.Show("Åbne fil i Excel",
                                        "Ønsker du at åbne filen i Excel?", MessageBoxButtons.YesNo,
                                        MessageBoxIcon.None) ==
                                    DialogResult.Yes) System.Diagnostics.Process.Start(file_output);
                            }
                            else
                            {
                                _runWaitForm.settext1("Eksport [ 'Anulleret' ]", 1000);
                            }

                            // Runs on both branches, so the wait form is closed and released
                            // whether the export succeeded or not.
                            _runWaitForm.CloseWaitForm(1000);
                            _runWaitForm.Dispose();
                        }
                        break;
                }
            }
        }

        #endregion

        #region Grid settings

        /// <summary>
        ///     InitializeLayout features.. Grid layout
        /// </summary>
        private void gridVare_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Counter for header positions. It is raised before the first column, so positions run
            // from 1: VareNr 1, Navn 2, Gruppe 3, and so on up to available_value 17.
            int i = 0;

            // Set this band's properties
            UltraGridBand band = gridVare.DisplayLayout.Bands[0];

            i++;
            // VisiblePosition is set from the running counter. Reordering or inserting a block
            // here shifts the position of every column below it.
            band.Columns["VareNr"].Header.Caption = "VareNr";
            band.Columns["VareNr"].Width = 130;
            band.Columns["VareNr"].Header.VisiblePosition = i;
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
            i++;

            band.Columns["Navn"].Header.Caption = "Navn";
            band.Columns["Navn"].Width = 250;
            band.Columns["Navn"].Header.VisiblePosition = i;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].CellAppearance.TextHAlign = HAlign.Left;
            i++;

            band.Columns["Gruppe"].Header.Caption = "Varegruppe";
            band.Columns["Gruppe"].Width = 75;
            band.Columns["Gruppe"].Header.VisiblePosition = i;
            band.Columns["Gruppe"].Hidden = false;
            band.Columns["Gruppe"].CellAppearance.TextHAlign = HAlign.Center;
            i++;

            // Varegruppe is an unbound column that InitializeRow fills with the group name. The
            // Exists check keeps a later layout pass, such as after a rebind, from adding the same
            // key twice.
            if (!band.Columns.Exists("Varegruppe")) band.Columns.Add("Varegruppe");
            band.Columns["Varegruppe"].Header.Caption = "VaregruppeNavn";
            band.Columns["Varegruppe"].Width = 130;
            band.Columns["Varegruppe"].Header.VisiblePosition = i;
            band.Columns["Varegruppe"].Hidden = false;
            band.Columns["Varegruppe"].CellAppearance.TextHAlign = HAlign.Center;
            i++;

            band.Columns["Enhedkøb"].Header.Caption = "EnhedKøb";
            band.Columns["Enhedkøb"].Width = 100;
            band.Columns["Enhedkøb"].Header.VisiblePosition = i;
            band.Columns["Enhedkøb"].Hidden = false;
            band.Columns["Enhedkøb"].CellAppearance.TextHAlign = HAlign.Left;
            i++;

            band.Columns["Enhedsalg"].Header.Caption = "EnhedSalg";
            band.Columns["Enhedsalg"].Width = 100;
            band.Columns["Enhedsalg"].Header.VisiblePosition = i;
            band.Columns["Enhedsalg"].Hidden = false;
            band.Columns["Enhedsalg"].CellAppearance.TextHAlign = HAlign.Left;
            i++;


            // Every price and quantity column takes its format, input mask, pad and prompt
            // characters from GlobalVar, so they all show the same number of decimals.
            band.Columns["StdKost"].Header.Caption = "Kostpris";
            band.Columns["StdKost"].Width = 100;
            band.Columns["StdKost"].Header.VisiblePosition = i;
            band.Columns["StdKost"].Hidden = false;
            band.Columns["StdKost"].Format = GlobalVar.use_decimals_format;
            band.Columns["StdKost"].MaskInput = GlobalVar.use_decimals_maskinput;
            band.Columns["StdKost"].PadChar = GlobalVar.use_pad_char;
            band.Columns["StdKost"].PromptChar = GlobalVar.use_prompt_char;
            band.Columns["StdKost"].CellAppearance.TextHAlign = HAlign.Right;
            i++;

            band.Columns["StdKostDiscount"].Header.Caption = "Listepris";
            band.Columns["StdKostDiscount"].Width = 100;
            band.Columns["StdKostDiscount"].Header.VisiblePosition = i;
            // Listepris still gets a position (8) and a format even though it starts hidden, so
            // showing it through the column chooser puts it between Kostpris and Salgspris.
            band.Columns["StdKostDiscount"].Hidden = true;
            band.Columns["StdKostDiscount"].Format = GlobalVar.use_decimals_format;
            band.Columns["StdKostDiscount"].MaskInput = GlobalVar.use_decimals_maskinput;
            band.Columns["StdKostDiscount"].PadChar = GlobalVar.use_pad_char;
            band.Columns["StdKostDiscount"].PromptChar = GlobalVar.use_prompt_char;
            band.Columns["StdKostDiscount"].CellAppearance.TextHAlign = HAlign.Right;
            i++;

            band.Columns["StdSalg"].Header.Caption = "Salgspris";
            band.Columns["StdSalg"].Width = 100;
            band.Columns["StdSalg"].Header.VisiblePosition = i;
            band.Columns["StdSalg"].Hidden = false;
            band.Columns["StdSalg"].Format = GlobalVar.use_decimals_format;
            band.Columns["StdSalg"].MaskInput = GlobalVar.use_decimals_maskinput;
            band.Columns["StdSalg"].PadChar = GlobalVar.use_pad_char;
            band.Columns["StdSalg"].PromptChar = GlobalVar.use_prompt_char;
            band.Columns["StdSalg"].CellAppearance.TextHAlign = HAlign.Right;
            i++;

            band.Columns["sales_line"].Header.Caption = "Linje (Salg)";
            band.Columns["sales_line"].Width = 100;
            band.Columns["sales_line"].Header.VisiblePosition = i;
            band.Columns["sales_line"].Hidden = false;
            band.Columns["sales_line"].Format = GlobalVar.use_decimals_format;
            band.Columns["sales_line"].MaskInput = GlobalVar.use_decimals_maskinput;
            band.Columns["sales_line"].PadChar = GlobalVar.use_pad_char;
            band.Columns["sales_line"].PromptChar = GlobalVar.use_prompt_char;
            band.Columns["sales_line"].CellAppearance.TextHAlign = HAlign.Right;
            i++;

            band.Columns["sales_work_line"].Header.Caption = "Linje (Arbejdsordre)";
            band.Columns["sales_work_line"].Width = 100;
            band.Columns["sales_work_line"].Header.VisiblePosition = i;
            band.Columns["sales_work_line"].Hidden = false;
            band.Columns["sales_work_line"].Format = GlobalVar.use_decimals_format;
            band.Columns["sales_work_line"].MaskInput = GlobalVar.use_decimals_maskinput;
            band.Columns["sales_work_line"].PadChar = GlobalVar.use_pad_char;
            band.Columns["sales_work_line"].PromptChar = GlobalVar.use_prompt_char;
            band.Columns["sales_work_line"].CellAppearance.TextHAlign = HAlign.Right;
            i++;

            band.Columns["sales_project_line"].Header.Caption = "Linje (Projekt)";
            band.Columns["sales_project_line"].Width = 100;
            band.Columns["sales_project_line"].Header.VisiblePosition = i;
            band.Columns["sales_project_line"].Hidden = false;
            band.Columns["sales_project_line"].Format = GlobalVar.use_decimals_format;
            band.Columns["sales_project_line"].MaskInput = GlobalVar.use_decimals_maskinput;
            band.Columns["sales_project_line"].PadChar = GlobalVar.use_pad_char;
            band.Columns["sales_project_line"].PromptChar = GlobalVar.use_prompt_char;
            band.Columns["sales_project_line"].CellAppearance.TextHAlign = HAlign.Right;
            i++;

            band.Columns["purch_line"].Header.Caption = "Linje (Køb)";
            band.Columns["purch_line"].Width = 100;
            band.Columns["purch_line"].Header.VisiblePosition = i;
            band.Columns["purch_line"].Hidden = false;
            band.Columns["purch_line"].Format = GlobalVar.use_decimals_format;
            band.Columns["purch_line"].MaskInput = GlobalVar.use_decimals_maskinput;
            band.Columns["purch_line"].PadChar = GlobalVar.use_pad_char;
            band.Columns["purch_line"].PromptChar = GlobalVar.use_prompt_char;
            band.Columns["purch_line"].CellAppearance.TextHAlign = HAlign.Right;
            i++;

            band.Columns["inventory"].Header.Caption = "Beholdning";
            band.Columns["inventory"].Width = 100;
            band.Columns["inventory"].Header.VisiblePosition = i;
            band.Columns["inventory"].Hidden = false;
            band.Columns["inventory"].Format = GlobalVar.use_decimals_format;
            band.Columns["inventory"].MaskInput = GlobalVar.use_decimals_maskinput;
            band.Columns["inventory"].PadChar = GlobalVar.use_pad_char;
            band.Columns["inventory"].PromptChar = GlobalVar.use_prompt_char;
            band.Columns["inventory"].CellAppearance.TextHAlign = HAlign.Right;
            i++;

            band.Columns["inventory_value"].Header.Caption = "Beholdningsværdi";
            band.Columns["inventory_value"].Width = 130;
            band.Columns["inventory_value"].Header.VisiblePosition = i;
            band.Columns["inventory_value"].Hidden = false;
            band.Columns["inventory_value"].Format = GlobalVar.use_decimals_format;
            band.Columns["inventory_value"].MaskInput = GlobalVar.use_decimals_maskinput;
            band.Columns["inventory_value"].PadChar = GlobalVar.use_pad_char;
            band.Columns["inventory_value"].PromptChar = GlobalVar.use_prompt_char;
            band.Columns["inventory_value"].CellAppearance.TextHAlign = HAlign.Right;
            i++;

            // available and available_value are unbound columns whose values are written per row
            // in gridVare_InitializeRow, so they must exist before rows are initialised.
            if (!band.Columns.Exists("available")) band.Columns.Add("available");
            band.Columns["available"].Header.Caption = "Disponible";
            band.Columns["available"].Width = 100;
            band.Columns["available"].Header.VisiblePosition = i;
            band.Columns["available"].Hidden = false;
            // Declaring decimal lets the unbound column hold the rounded numbers written in
            // InitializeRow as numbers rather than text, which the Sum summary added in
            // get_stock_list needs.
            band.Columns["available"].DataType = typeof (decimal);
            band.Columns["available"].Format = GlobalVar.use_decimals_format;
            band.Columns["available"].MaskInput = GlobalVar.use_decimals_maskinput;
            band.Columns["available"].PadChar = GlobalVar.use_pad_char;
            band.Columns["available"].PromptChar = GlobalVar.use_prompt_char;
            band.Columns["available"].CellAppearance.TextHAlign = HAlign.Right;
            i++;

            if (!band.Columns.Exists("available_value")) band.Columns.Add("available_value");
            band.Columns["available_value"].Header.Caption = "Disponible værdi";
            band.Columns["available_value"].Width = 130;
            band.Columns["available_value"].Header.VisiblePosition = i;
            band.Columns["available_value"].Hidden = false;
            band.Columns["available_value"].DataType = typeof (decimal);
            band.Columns["available_value"].Format = GlobalVar.use_decimals_format;
            band.Columns["available_value"].MaskInput = GlobalVar.use_decimals_maskinput;
            band.Columns["available_value"].PadChar = GlobalVar.use_pad_char;
            band.Columns["available_value"].PromptChar = GlobalVar.use_prompt_char;
            band.Columns["available_value"].CellAppearance.TextHAlign = HAlign.Right;

            
            
            // These keys are expected among the bound list's columns. They only get captions here,
            // and their positions and visibility are left to the default settings call below.
            band.Columns["Barcode"].Header.Caption = "EAN nr.";

            band.Columns["Beskrivelse"].Header.Caption = "Beskrivelse";
            
            // Overrides the "Varegruppe" caption set above, so the group number column ends up
            // labelled "VaregruppeNr.", which keeps it apart from the name column.
            band.Columns["Gruppe"].Header.Caption = "VaregruppeNr.";
            
            band.Columns["LagerKode"].Header.Caption = "Lagerkode";
            
            band.Columns["QuickNr"].Header.Caption = "KvikNr.";

            band.Columns["VareMrk"].Header.Caption = "Varemærke";

            band.Columns["name_02"].Header.Caption = "Navn (sekundær)";

            band.Columns["reg_calculate_this_item"].Header.Caption = "Disponer vare";
            
            // Collection of columns to not display as default
            string[] cols_to_hide = new string[]
                                {
                                    "Barcode", "Beskrivelse", "Enhedkøb", "Enhedsalg", "Gruppe", "StdKost", "LagerKode",
                                    "LevNr", "inventory", "sales_line", "sales_work_line", "sales_project_line",
                                    "purch_line", "inventory_value", "available", "available_value", "StdKostDiscount",
                                    "Navn", "QuickNr", "StdSalg", "Varegruppe",
                                    "VareMrk", "VareNr", "VareType", "name_02", "reg_calculate_this_item"
                                };

            // Both key lists go to the helper together with the band. Every key in this second
            // list also appears in the first one, and sales_project_line is the only priced line
            // column left out of it.
            string[] firstlast_cols_to_show = new string[] { "VareNr", "Navn", "Varegruppe", "StdKost", "StdSalg", 
                            "inventory", 
                            "sales_line", "sales_work_line", "purch_line", "inventory_value", "available", "available_value"
                        };

            ultragrid.set_grid_column_default_settings(band, cols_to_hide, firstlast_cols_to_show);


            #region Set Grid override

            // Applies the shared grid override settings with four true flags and the same auto-fit
            // style the designer sets.
            ultragrid.set_grid_override_settings(gridVare, true, true, true, true, AutoFitStyle.ExtendLastColumn);

            #endregion

            // Taken before sel_displaylayout runs, so these bytes hold only the layout this method
            // built. The column chooser handler receives them as the grid's default layout.
            df_grid_display = ultragrid.get_displaylayout(gridVare);
            // Called with the form name, the same key the column chooser helper receives.
            ultragrid.sel_displaylayout(gridVare, this.Name);
        }

        /// <summary>
        ///     InitializeLayout features.. Grid layout
        /// </summary>
        private void gridVare_InitializeLayout_old(object sender, InitializeLayoutEventArgs e)
        {
            {
                // Counter for header positions, raised before the first column, so VareNr gets
                // position 1.
                int i = 0;

                // Set this band's properties
                UltraGridBand band = e.Layout.Bands[0];

                // Only these keys stay selectable in the column chooser. The loop below hides
                // every column and excludes all the others from it.
                string[] fixed_cols_to_show = new string[] {"VareNr", "Barstk", "Betegnelse", "Beholdning", 
                    "OptaltAntal", "OptaltTid", "Opdateret", "KostPris"                       
                        };

                // All other columns are hidden.
                for (int r = 0; r <= band.Columns.Count - 1; r++)
                {
                    // Each column starts hidden. The explicit blocks below show the ones they
                    // configure, so a bound column without a block stays hidden.
                    band.Columns[r].Hidden = true;

                    // Runs GridFilter.generate with -1 on every column, including the ones hidden
                    // afterwards.
                    Landaro.Utilities.GridFilter.generate(-1, band.Columns[r]);

                    band.Columns[r].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

                    // Any with Key.Equals compares each key exactly, case included, so "varenr"
                    // would not match "VareNr".
                    if (fixed_cols_to_show.Any(band.Columns[r].Key.Equals))
                    {
                        band.Columns[r].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                    }                  
                }

                // The count, date, cost and location columns below are given positions in the
                // order of their blocks.
                i++;
                band.Columns["VareNr"].Header.Caption = "Varenr";
                band.Columns["VareNr"].CellActivation = Activation.NoEdit;
                band.Columns["VareNr"].Width = 100;
                band.Columns["VareNr"].Header.VisiblePosition = i;
                band.Columns["VareNr"].Hidden = false;
                band.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
                i++;

                band.Columns["Barstk"].Header.Caption = "Barcode";
                band.Columns["Barstk"].CellActivation = Activation.NoEdit;
                band.Columns["Barstk"].Width = 200;
                band.Columns["Barstk"].Header.VisiblePosition = i;
                band.Columns["Barstk"].Hidden = false;
                band.Columns["Barstk"].CellAppearance.TextHAlign = HAlign.Left;
                i++;

                band.Columns["Betegnelse"].Header.Caption = "Navn";
                band.Columns["Betegnelse"].CellActivation = Activation.NoEdit;
                band.Columns["Betegnelse"].Width = 250;
                band.Columns["Betegnelse"].Header.VisiblePosition = i;
                band.Columns["Betegnelse"].Hidden = false;
                band.Columns["Betegnelse"].CellAppearance.TextHAlign = HAlign.Left;
                i++;

                band.Columns["Beholdning"].Header.Caption = "På Lager";
                band.Columns["Beholdning"].CellActivation = Activation.NoEdit;
                band.Columns["Beholdning"].Width = 75;
                band.Columns["Beholdning"].Header.VisiblePosition = i;
                band.Columns["Beholdning"].Hidden = false;
                band.Columns["Beholdning"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["Beholdning"].Format = GlobalVar.use_decimals_format;
                band.Columns["Beholdning"].MaskInput = GlobalVar.use_decimals_maskinput;
                band.Columns["Beholdning"].PadChar = GlobalVar.use_pad_char;
                band.Columns["Beholdning"].PromptChar = GlobalVar.use_prompt_char;
                band.Columns["Beholdning"].CellDisplayStyle = CellDisplayStyle.PlainText;
                band.Columns["Beholdning"].CellActivation = Activation.NoEdit;
                i++;

                band.Columns["OptaltAntal"].Header.Caption = "Optalt";
                band.Columns["OptaltAntal"].Width = 100;
                band.Columns["OptaltAntal"].Header.VisiblePosition = i;
                band.Columns["OptaltAntal"].Hidden = false;
                band.Columns["OptaltAntal"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["OptaltAntal"].Format = GlobalVar.use_decimals_format;
                band.Columns["OptaltAntal"].MaskInput = GlobalVar.use_decimals_maskinput;
                band.Columns["OptaltAntal"].PadChar = GlobalVar.use_pad_char;
                band.Columns["OptaltAntal"].PromptChar = GlobalVar.use_prompt_char;
                band.Columns["OptaltAntal"].CellDisplayStyle = CellDisplayStyle.PlainText;
                band.Columns["OptaltAntal"].CellActivation = Activation.AllowEdit;
                i++;

                // The raw location id column stays hidden. Its readable name is shown through the
                // Lokation_str column added next.
                band.Columns["Lokation"].Header.Caption = "Lagersted";
                band.Columns["Lokation"].Width = 100;
                band.Columns["Lokation"].Header.VisiblePosition = i;
                band.Columns["Lokation"].Hidden = true;
                band.Columns["Lokation"].CellAppearance.TextHAlign = HAlign.Left;
                      
                band.Columns["Lokation"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                band.Columns["Lokation"].NullText = " ";
                band.Columns["Lokation"].TabStop = true;
                band.Columns["Lokation"].CellActivation = Activation.NoEdit;
                i++;

                
                // Unbound column filled in gridVare_InitializeRow_old from Location_list, using
                // the id held in Lokation.
                band.Columns.Add("Lokation_str");
                band.Columns["Lokation_str"].Header.Caption = "Lagersted";
                band.Columns["Lokation_str"].Width = 100;
                band.Columns["Lokation_str"].Header.VisiblePosition = i;
                band.Columns["Lokation_str"].Hidden = false;
                band.Columns["Lokation_str"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["Lokation_str"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                band.Columns["Lokation_str"].NullText = " ";
                band.Columns["Lokation_str"].TabStop = true;
                band.Columns["Lokation_str"].CellActivation = Activation.NoEdit;
                i++;

                band.Columns["OptaltTid"].Header.Caption = "Dato";
                band.Columns["OptaltTid"].Width = 80;
                band.Columns["OptaltTid"].Header.VisiblePosition = i;
                band.Columns["OptaltTid"].Hidden = false;
                band.Columns["OptaltTid"].CellAppearance.TextHAlign = HAlign.Center;
                band.Columns["OptaltTid"].CellDisplayStyle = CellDisplayStyle.PlainText;
                band.Columns["OptaltTid"].CellActivation = Activation.AllowEdit;
                i++;

                // Unbound text column that InitializeRow_old fills with the short time string of
                // OptaltTid.
                band.Columns.Add("OptaltTidStr");
                band.Columns["OptaltTidStr"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
                band.Columns["OptaltTidStr"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                band.Columns["OptaltTidStr"].DataType = typeof (string);
                band.Columns["OptaltTidStr"].Hidden = false;
                band.Columns["OptaltTidStr"].Header.VisiblePosition = i;
                band.Columns["OptaltTidStr"].Header.Caption = "Tid";
                band.Columns["OptaltTidStr"].Width = 60;
                band.Columns["OptaltTidStr"].CellAppearance.TextHAlign = HAlign.Center;
                band.Columns["OptaltTidStr"].Format = "HH:mm";
                band.Columns["OptaltTidStr"].CellDisplayStyle = CellDisplayStyle.PlainText;
                band.Columns["OptaltTidStr"].CellActivation = Activation.NoEdit;
                i++;

                // Unbound decimal column holding the counted quantity minus the quantity on hand,
                // as computed in gridVare_InitializeRow_old.
                band.Columns.Add("Diff");
                band.Columns["Diff"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
                band.Columns["Diff"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                band.Columns["Diff"].DataType = typeof (decimal);
                band.Columns["Diff"].Hidden = false;
                band.Columns["Diff"].Header.VisiblePosition = i;
                band.Columns["Diff"].Header.Caption = "Regulering";
                band.Columns["Diff"].Width = 80;
                band.Columns["Diff"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["Diff"].Format = GlobalVar.use_decimals_format;
                band.Columns["Diff"].MaskInput = GlobalVar.use_decimals_maskinput;
                band.Columns["Diff"].PadChar = GlobalVar.use_pad_char;
                band.Columns["Diff"].PromptChar = GlobalVar.use_prompt_char;
                band.Columns["Diff"].CellDisplayStyle = CellDisplayStyle.PlainText;
                band.Columns["Diff"].CellActivation = Activation.NoEdit;
                i++;

                // Cost price is one of the editable columns here, along with OptaltAntal and
                // OptaltTid. The rest are set to NoEdit.
                band.Columns["KostPris"].Header.Caption = "Kostpris";
                band.Columns["KostPris"].Width = 100;
                band.Columns["KostPris"].Header.VisiblePosition = i;
                band.Columns["KostPris"].Hidden = false;
                band.Columns["KostPris"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["KostPris"].Format = GlobalVar.use_decimals_format;
                band.Columns["KostPris"].MaskInput = GlobalVar.use_decimals_maskinput;
                band.Columns["KostPris"].PadChar = GlobalVar.use_pad_char;
                band.Columns["KostPris"].PromptChar = GlobalVar.use_prompt_char;
                band.Columns["KostPris"].CellDisplayStyle = CellDisplayStyle.PlainText;
                band.Columns["KostPris"].CellActivation = Activation.AllowEdit;
                i++;

                band.Columns["Opdateret"].Header.Caption = "Done";
                band.Columns["Opdateret"].Width = 75;
                band.Columns["Opdateret"].Header.VisiblePosition = i;
                band.Columns["Opdateret"].Hidden = false;
                band.Columns["Opdateret"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["Opdateret"].CellActivation = Activation.NoEdit;
                
               

                // Extended selection, together with whole-row clicks, lets several rows be picked
                // at once, unlike the single-row selection set in the designer.
                e.Layout.Override.SelectTypeRow = SelectType.Extended;

                e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

                // Uses the four-flag overload, without the auto-fit style argument that the newer
                // handler passes.
                ultragrid.set_grid_override_settings(gridVare, true, true, true, true);
                // Row selectors are numbered by visible index, so the numbers follow the current
                // sort and filter.
                e.Layout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.VisibleIndex;

                // Same order as the newer handler: the default layout snapshot is taken before
                // sel_displaylayout.
                df_grid_display = ultragrid.get_displaylayout(gridVare);
                ultragrid.sel_displaylayout(gridVare, this.Name);
            }
        }

        /// <summary>
        ///     InitializeRow - valg
        /// </summary>
        private void gridVare_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Stays 0 when Gruppe is null or does not parse. A DBNull value gives an empty string,
            // which fails TryParse.
            int gruppenr = 0;
            if (e.Row.Cells["Gruppe"].Value != null)
                Int32.TryParse(e.Row.Cells["Gruppe"].Value.ToString(), out gruppenr);

            // A new view over the shared group table is built for every row initialised, so the
            // cost grows with the number of rows shown.
            DataView view = new DataView(dt_product_groups);

            // Matches GruppeNr against the number as text. For example, group 7 gives the filter
            // (GruppeNr = '7').
            view.RowFilter = "(GruppeNr = '" + gruppenr + "') ";

            // With no matching group, the Varegruppe cell keeps whatever value it had. If several
            // groups match, the first row of the view wins.
            if (view.Count > 0)
                e.Row.Cells["Varegruppe"].Value = view[0]["Navn"].ToString();


            // Total on hand in Dynamics NAV
            object inventory = e.Row.Cells["inventory"].Value;
            // Convert.ToString turns null and DBNull into an empty string, and a failed TryParse
            // sets the out value to 0, so missing cells count as zero here and in the parses
            // below.
            decimal inventory_cur;
            Decimal.TryParse(Convert.ToString(inventory), out inventory_cur);

            // Reserved from purchase demand in Dynamics NAV
            object res = e.Row.Cells["reserved"].Value;
            decimal res_cur;
            Decimal.TryParse(Convert.ToString(res), out res_cur);

            // Demand on sales order in Dynamics NAV
            object ord = e.Row.Cells["ordered"].Value;
            decimal ord_cur;
            Decimal.TryParse(Convert.ToString(ord), out ord_cur);

            // Sales order lines in Dynamics NAV
            object sales_line = e.Row.Cells["sales_line"].Value;
            decimal sales_line_cur;
            Decimal.TryParse(Convert.ToString(sales_line), out sales_line_cur);

            // Sales order lines (work order) in Dynamics NAV
            object sales_work_line = e.Row.Cells["sales_work_line"].Value;
            decimal sales_work_line_cur;
            Decimal.TryParse(Convert.ToString(sales_work_line), out sales_work_line_cur);

            // Sales order lines (projects) in Dynamics NAV
            object sales_project_line = e.Row.Cells["sales_project_line"].Value;
            decimal sales_project_line_cur;
            Decimal.TryParse(Convert.ToString(sales_project_line), out sales_project_line_cur);

            // Purchase order lines In Dynamics NAV
            object purch_line = e.Row.Cells["purch_line"].Value;
            decimal purch_line_cur;
            // After this parse, the sales, work order, project and purchase quantities are written
            // back to their cells as magnitudes, so the grid always shows them without a sign.
            Decimal.TryParse(Convert.ToString(purch_line), out purch_line_cur);


            // Sales order lines in Dynamics NAV
            e.Row.Cells["sales_line"].Value = Math.Abs(sales_line_cur);

            // Sales order lines (work order) in Dynamics NAV
            e.Row.Cells["sales_work_line"].Value = Math.Abs(sales_work_line_cur);

            // Sales order lines (projects) in Dynamics NAV
            e.Row.Cells["sales_project_line"].Value = Math.Abs(sales_project_line_cur);

            // Purchase order lines In Dynamics NAV
            e.Row.Cells["purch_line"].Value = Math.Abs(purch_line_cur);            

            // Delivered but not invoiced
            object delivered = e.Row.Cells["delivered"].Value;
            decimal delivered_cur;
            Decimal.TryParse(Convert.ToString(delivered), out delivered_cur);

            // Received but not invoiced
            object received = e.Row.Cells["received"].Value;
            decimal received_cur;
            Decimal.TryParse(Convert.ToString(received), out received_cur);

            // In inventory value
            object inventoryvalue = e.Row.Cells["inventory_value"].Value;
            decimal inventoryvalue_cur;
            Decimal.TryParse(Convert.ToString(inventoryvalue), out inventoryvalue_cur);

            // Delivered value
            object deliveredvalue = e.Row.Cells["delivered_value"].Value;
            decimal deliveredvalue_cur;
            Decimal.TryParse(Convert.ToString(deliveredvalue), out deliveredvalue_cur);

            // Received value
            object receivedvalue = e.Row.Cells["received_value"].Value;
            decimal receivedvalue_cur;
            Decimal.TryParse(Convert.ToString(receivedvalue), out receivedvalue_cur);

            // On-hand stock minus reserved plus ordered. For example, inventory 10, reserved 2 and
            // ordered 1 give 9.
            decimal stock_on_hand = inventory_cur - res_cur + ord_cur;
            // Sales lines lower availability by their size whatever sign they carry, so a repeated
            // pass over the Math.Abs values written back to the cells gives the same result.
            // Example: 9 on hand with sales lines of -3 gives 6.
            decimal available1 = stock_on_hand - (Math.Abs(sales_line_cur) + Math.Abs(sales_work_line_cur) + Math.Abs(sales_project_line_cur));
            // Adds the purchase quantity as parsed from the cell. Continuing the example, 6 after
            // sales plus purchase lines of 4 gives 10.
            decimal available = available1 + purch_line_cur;
            // Rounds half away from zero to GlobalVar.round_decimals_to places. With 2 places,
            // 2.345 becomes 2.35 and -2.345 becomes -2.35.
            e.Row.Cells["available"].Value = Math.Round(available, GlobalVar.round_decimals_to, MidpointRounding.AwayFromZero);

            // Standard cost price
            object stdkost = e.Row.Cells["StdKost"].Value;
            // A StdKost that fails to parse counts as 0, which makes the available value 0.
            decimal stdkost_cur;
            Decimal.TryParse(Convert.ToString(stdkost), out stdkost_cur);
                      
            // Multiplies the unrounded availability by the cost and rounds only the product. With
            // 2 places, 2.345 at cost 10 gives 23.45, not 2.35 × 10 = 23.50.
            e.Row.Cells["available_value"].Value = Math.Round((available * stdkost_cur), GlobalVar.round_decimals_to, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        ///     InitializeRow - valg
        /// </summary>
        private void gridVare_InitializeRow_old(object sender, InitializeRowEventArgs e)
        {
            // The cast requires Opdateret to hold a bool. Updated rows are painted yellow.
            if ((bool) e.Row.Cells["Opdateret"].Value)
                e.Row.Appearance.BackColor = Color.Yellow;

            // OptaltTid is parsed only when its text is not empty. The parse uses the current
            // culture, and the time part is written to OptaltTidStr.
            if (e.Row.Cells["OptaltTid"].Value.ToString() != "")
            {
                DateTime dt = DateTime.Parse(e.Row.Cells["OptaltTid"].Value.ToString());
                e.Row.Cells["OptaltTidStr"].Value = dt.ToShortTimeString();
            }

            // With stock on hand, Diff is the counted quantity minus on hand for updated rows and
            // 0 otherwise. For example, on hand 5 and counted 8 give 3, and counted 0 gives -5.
            if (Convert.ToDecimal(e.Row.Cells["Beholdning"].Value) != 0)
            {
                if ((bool)e.Row.Cells["Opdateret"].Value)
                {
                    // If any conversion here fails, the error names the product number and leaves
                    // Diff as it was for that row.
                    try
                    {
                        if (Convert.ToDecimal(e.Row.Cells["OptaltAntal"].Value.ToString()) != 0)
                            e.Row.Cells["Diff"].Value = Convert.ToDecimal(e.Row.Cells["OptaltAntal"].Value) +
                                                        (Convert.ToDecimal(e.Row.Cells["Beholdning"].Value)*-1);
                        else
                            e.Row.Cells["Diff"].Value = Convert.ToDecimal(e.Row.Cells["Beholdning"].Value)*-1;
                    }
                    catch
                    {
                        MessageBox.Show("Fejl i denne linje: " + e.Row.Cells["VareNr"].Value.ToString());
                    }
                }
                else
                {
                    // Rows not yet updated with stock on hand show no adjustment.
                    e.Row.Cells["Diff"].Value = 0.00M;
                }
            }
            else
                e.Row.Cells["Diff"].Value = Convert.ToDecimal(e.Row.Cells["OptaltAntal"].Value);

            
            
            // When nothing is on hand, the branch just above sets Diff to the counted quantity, so
            // counting 4 of an item with 0 on hand gives 4. This block then resolves the location
            // name.
            if (e.Row.Cells["Lokation"].Value != null)
            {
                int id = 0;
                // An id that is missing or not numeric becomes 0, which only shows a name if a
                // location with id 0 exists.
                Int32.TryParse(Convert.ToString(e.Row.Cells["Lokation"].Value), out id);
                // If several locations share an id, the first one in Location_list gives the name.
                // An unknown id leaves Lokation_str unchanged.
                if (Location_list.Exists(s => s.id == id))
                    e.Row.Cells["Lokation_str"].Value = Location_list.Where(w => w.id == id).FirstOrDefault().name;
            }
        }

        #endregion

        #region ColumnChooser

        /// <summary>
        ///     Before column chooser displayed
        /// </summary>
        private void gridVare_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            // Passes the layout captured in Shown, the grid, the form name, the event arguments
            // and the default layout captured in InitializeLayout to the shared column chooser
            // helper.
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, gridVare, this.Name, e, df_grid_display);
        }

        #endregion

        #region Get, Set and Refresh

        private void RefreshGrid(SqlDataAdapter da)
        {
            // The returned table must be named "inven_counting", because the BindingSource below
            // binds to that DataMember.
            _dt_inven_counting = db_inven_counting_func.get_all_inven_count(da);
            _ds_inven_counting = new DataSet();

            // DataTableCollection.Add refuses a table that already belongs to another DataSet, so
            // the table returned here must not be attached to one already.
            _ds_inven_counting.Tables.Add(_dt_inven_counting);
            // Marks every loaded row as unchanged, so later edits are the only pending changes on
            // the table.
            _ds_inven_counting.AcceptChanges();

            _bs_inven_counting = new BindingSource();
            _bs_inven_counting.DataSource = _ds_inven_counting;
            _bs_inven_counting.DataMember = "inven_counting";

            // Clearing the data source first removes the old binding, so SetDataBinding starts
            // from scratch and InitializeLayout runs again for the new source.
            gridVare.DataSource = null;
            gridVare.SetDataBinding(_bs_inven_counting, "");
        }

        private void get_stock_list()
        {
            // The connection is disposed when the block ends, whether the prompt is confirmed or
            // cancelled.
            using (new db_conn())
            {
                // The prompt dialog decides which products are listed and returns them through
                // list_products_to_return.
                Inventory_to_excel_promt uu =
                        new Inventory_to_excel_promt();

                // Promt
                if (uu.ShowDialog() == DialogResult.OK)
                {
                    // The explicit cast throws InvalidCastException if the dialog returns anything
                    // other than a List of Vare.
                    List<Landaro.Utilities.Data_class.Products.Vare> cl =
                        (List<Landaro.Utilities.Data_class.Products.Vare>)uu.list_products_to_return;

                    // Binding the list fires InitializeLayout and then InitializeRow for each
                    // product, so the availability columns are filled before the summaries below
                    // total them.
                    gridVare.DataSource = null;
                    gridVare.SetDataBinding(cl, "");

                    UltraGridBand band1 = gridVare.DisplayLayout.Bands[0];
                    // The summary footer caption is cleared and hidden, so only the totals show in
                    // the footer.
                    band1.SummaryFooterCaption = "";
                    band1.Override.SummaryFooterCaptionVisible = DefaultableBoolean.False;

                    UltraGridColumn column = gridVare.Rows.Band.Columns["inventory_value"];
                    // Adds a sum with the key "inventory_value" over the inventory value column,
                    // shown right-aligned and bold.
                    SummarySettings summary = gridVare.Rows.Band.Summaries.Add("inventory_value",
                                                                                        SummaryType.Sum, column);

                    // The standard N format prints group separators and the culture's default
                    // number of decimals. For example, 12345.6 shows as 12,345.60 under an English
                    // culture.
                    summary.DisplayFormat = "{0:N}";
                    summary.Appearance.TextHAlign = HAlign.Right;
                    summary.Appearance.FontData.Bold = DefaultableBoolean.True;

                    // The same kind of sum over the available value column, which InitializeRow
                    // filled for each row.
                    column = gridVare.Rows.Band.Columns["available_value"];
                    summary = gridVare.Rows.Band.Summaries.Add("available_value",
                                                               SummaryType.Sum, column);

                    summary.DisplayFormat = "{0:N}";
                    summary.Appearance.TextHAlign = HAlign.Right;
                    summary.Appearance.FontData.Bold = DefaultableBoolean.True;
                }
                // A form shown with ShowDialog is not disposed when it closes, so it is released
                // here on both the OK and the cancel path.
                uu.Dispose();
            }
        }


        #endregion
    }
}
