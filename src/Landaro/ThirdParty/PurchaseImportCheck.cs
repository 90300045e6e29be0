/*
 * Loads an incoming purchase invoice identified by a voucher id and checks it against an unbooked
 * purchase order that already carries the same requisition number and creditor number. The
 * constructor stores the voucher id and a three-state scan flag. Load then fills lookup tables and
 * combos, builds the empty dt_lines schema and calls get_voucher. After that it queries pending
 * orders and picks one of two grid layouts. When a pending order matches by scan id, its lines,
 * the imported lines and a merged table go to three grids and the mark-all buttons appear;
 * otherwise only the imported lines are bound to the final grid. Shown saves each grid's first
 * layout and FormClosing releases the autocomplete assistant.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Functions.Search;
using Landaro.ThirdParty;
using Infragistics.Win.Misc;
using GlobalCacheAll;
using ToolLib;
using System.Data.Entity;
using Landaro.ImportDef;
using Newtonsoft.Json.Linq;
using Landaro.Parameters;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro.ThirdParty
{
    public partial class PurchaseImportCheck : Form
    {
        /// <summary>
        /// Set once by the constructor. Load passes it to get_voucher and compares it with each
        /// pending order's scan_id to decide whether that order belongs to this voucher.
        /// </summary>
        private int VoucherId = 0;
        private byte[] voucher_file_byte = null;
        private DataTable _dtFakturaLineTypes = new DataTable();
        private PurchaseLineTypes _FakturaLineTypes = PurchaseLineTypes.Faktura;
        private DataTable _dtBetaling = new DataTable();
        private DataTable _dt_tax_code = new DataTable();
        private BindingSource _bsBetaling = new BindingSource();
        /// <summary>
        /// Read after get_voucher runs: its requisition_number and FakKundeNr select pending
        /// orders, and FakKundeNavn appears in the status text.
        /// </summary>
        purchase_invoice_header current_header = new purchase_invoice_header();
        string CurrencyLabel = GlobalVar.ActiveStdValuta;


        public WaitFormSmall _runWaitForm;
        /// <summary>
        /// Rebuilt with a fixed column set in Load before get_voucher is called. It is bound to
        /// GridImportLines in the merge view and to GridFinalLines otherwise.
        /// </summary>
        DataTable dt_lines = new DataTable();

        /// <summary>
        /// Lines of the pending order whose header matched the requisition number; filled and shown
        /// in GridCurrentLines only in the merge view.
        /// </summary>
        private DataTable dt_purchase_invoice = new DataTable();
        /// <summary>
        /// Created in Load as a schema-only Clone of dt_lines, so it has the same columns but
        /// starts with no rows; bound to GridFinalLines in the merge view.
        /// </summary>
        private DataTable dt_merged = new DataTable();

        private DataTable _dtFinans = new DataTable();
        private DataTable _dtOpgaver = new DataTable();

        /// <summary>
        /// Created only when creditor_settings.buy_product_lines_auto_complete is set, so it can be
        /// null. FormClosing checks for null before detaching and disposing it.
        /// </summary>
        private TypeAssistant Product_assistant;
        private UltraGridCell _current_cell = null;
        string LastLineColumn = "";
        /// <summary>
        /// Starts with empty search lists and new grid and combo objects. When autocomplete is on,
        /// Load replaces the product and finance account lists and points Grid and Combo at
        /// GridFinalLines and CbProductsOnLines.
        /// </summary>
        LineSearch Product_LineSearch = new LineSearch(new List<finance_account_F5_search>(), new List<ProductEnities.product_F5_search>(), new List<debitor_F5_search>(), new List<creditor_F5_search>(), new UltraGrid(), new UltraCombo());
        bool TabEnterReturn_pressed = false;
        byte[] grid_display_CurrentLines = new byte[] { };
        /// <summary>
        /// The df_ arrays hold each grid's layout as captured in Shown, separate from the
        /// grid_display_ arrays.
        /// </summary>
        byte[] df_grid_display_CurrentLines = new byte[] { };
        byte[] grid_display_ImportLines = new byte[] { };
        byte[] df_grid_display_ImportLines = new byte[] { };
        byte[] grid_display_FinalLines = new byte[] { };
        byte[] df_grid_display_FinalLines = new byte[] { };

        bool purchase_scroll_event_added = false;
        bool oio_scroll_event_added = false;
        bool merged_scroll_event_added = false;
        /// <summary>
        /// Set true in Load when at least one pending order with the same requisition number and
        /// creditor exists. Together with IsBooked and ScanIdExist it decides whether the mark and
        /// unmark buttons are shown.
        /// </summary>
        bool RekvNoExist = false;
        bool? ScanIdExist = false; // null = check in line below.
        bool IsBooked = false;
        PurchaseLineTypes _FakturaLineTypes_now = PurchaseLineTypes.Faktura;

        private System.ComponentModel.IContainer components = null;
        private UltraToolbarsManager Bilagscan;
        private UltraToolbarsDockArea _PurchaseImportCheck_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _PurchaseImportCheck_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _PurchaseImportCheck_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _PurchaseImportCheck_Toolbars_Dock_Area_Top;
        private TableLayoutPanel tableLayoutPanel1;
        private UltraButton buOk;
        private UltraButton buCancel;
        private TableLayoutPanel tableLayoutPanel2;
        private UltraButton buIgnore;
        private UltraPanel ultraPanel1;
        private UltraCheckEditor cbDanOCRLinje;
        private Label label53;
        private UltraTextEditor tbFIK_ID;
        private UltraTextEditor tbCreditorNoOCR;
        private UltraCombo cbIndbetalArt;
        private UltraTextEditor tbBankRegNr;
        private UltraTextEditor tbBankSWITFT;
        private UltraTextEditor tbBankIBAN;
        private UltraTextEditor tbBankkonto;
        private Label label54;
        private Label label55;
        private UltraTextEditor tbBankNavn;
        private Label label56;
        private Label label49;
        private UltraTextEditor tbEksterntBilagsNr;
        private Label label50;
        private UltraTextEditor tbFakLand;
        private Label label47;
        private UltraTextEditor tbAlfa1;
        private Label label45;
        private UltraTextEditor tbKundeRef;
        private Label label41;
        private UltraTextEditor tbOrdreReference;
        private Label label16;
        private UltraCalendarCombo cbLevDato;
        private Label label23;
        private UltraTextEditor tbFakBy;
        private UltraTextEditor tbFakPostNr;
        private UltraTextEditor tbFakAdr2;
        private UltraTextEditor tbFakAdr1;
        private UltraTextEditor tbFakAtt;
        private UltraTextEditor tbFakNavn;
        private UltraCalendarCombo cbForfald;
        private UltraCalendarCombo cbBilagsDato;
        private Label label11;
        private Label label10;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label1;
        private UltraCombo cbFakKundeNr;
        private Label label18;
        private UltraTextEditor tb_added_from;
        private Label label40;
        private Label LblScanStatus;
        private UltraPanel ultraPanel2;
        private UltraTextEditor tbSubtotal;
        private UltraTextEditor tbTotal;
        private Label label7;
        private UltraTextEditor tbMoms;
        private Label label15;
        private Label label17;
        private UltraCombo cbLinjeType;
        private UltraGroupBox gb_header;
        private UltraPanel ultraPanel3;
        private UltraGrid GridFinalLines;
        private UltraGroupBox gb_totals;
        private Label label8;
        private UltraTextEditor tbFakKundeGruppe;
        private Label label12;
        private UltraTextEditor tbFakValuta;
        private Label label9;
        private UltraTextEditor tbFakCVR;
        private UltraTextEditor tbx_bilascan_status;
        private UltraCheckEditor cb_HDR_scanning;
        private UltraCombo cbBetaling;
        private Label label13;
        private Label label59;
        private UltraTextEditor tbx_scan_id;
        private UltraGrid GridCurrentLines;
        private Label label20;
        private UltraTextEditor TbxRequisitionNumber;
        private UltraGrid GridImportLines;
        private Label LblStatusInfo;
        private UltraCombo cb_vat_code;
        private Label label60;
        private UltraCombo CbWorkOrderId;
        private UltraCombo CbProductsOnLines;
        private UltraPanel PlnFinalLinesHEader;
        private UltraButton buUnmarkAllFrom;
        private UltraButton buMarkAllFrom;
        private UltraPanel ultraPanel4;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel1;
        private UltraPanel ultraPanel5;
        private UltraLabel ultraLabel2;

        #region Constructor =============================================================================================
        public PurchaseImportCheck(int voucher_id, bool? _scan_id_exist)
        {
            InitializeComponent();
            StyleLayout.InitializeControlsLayout(Controls);
            if (creditor_settings.buy_product_lines_auto_complete)
            {
                // The assistant raises Idled, which runs Product_assistant_Idled. The handler is
                // detached again in FormClosing so the form is not kept alive by the subscription.
                Product_assistant = new TypeAssistant(150);
                Product_assistant.Idled += Product_assistant_Idled;
            }
            // These assignments go to shared Instance objects, so every other reader of
            // GlobalCacheMenu and GlobalCache sees the app path and the "GB" language prefix set
            // here.
            GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            MenuClass.CreateTab(this.Name, Bilagscan);

            VoucherId = voucher_id;
            ScanIdExist = _scan_id_exist;

            // Cleared here; Load later sets the text only when a pending order is found or
            // IsBooked is true.
            LblStatusInfo.Text = "";
        }
        #endregion

        private void PurchaseImportCheck_Load(object sender, EventArgs e)
        {
            try
            {
                _FakturaLineTypes = PurchaseLineTypes.Faktura;
                _dtFakturaLineTypes = SystemEnums.EnumToDataTable(_FakturaLineTypes.GetType());

                // The combos bind to tables produced by SystemEnums.EnumToDataTable: cbLinjeType
                // uses the value member "ID" while cbIndbetalArt uses "Id".
                cbLinjeType.DataSource = _dtFakturaLineTypes;
                cbLinjeType.DisplayMember = "Description";
                cbLinjeType.ValueMember = "ID";

                PaymentCardType FakPaymentCardType = PaymentCardType.Undef;
                DataTable dtIndbetalArt = SystemEnums.EnumToDataTable(FakPaymentCardType.GetType());
                cbIndbetalArt.DataSource = dtIndbetalArt;
                cbIndbetalArt.DisplayMember = "Description";
                cbIndbetalArt.ValueMember = "Id";

                // Both group boxes are enabled as a whole first, and only afterwards are the
                // scanning check box and the VAT code combo disabled again. Reversing the order
                // would re-enable them.
                ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_header, "enable");
                cb_HDR_scanning.Enabled = false;
                cb_vat_code.Enabled = false;

                ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_totals, "enable");
                GridFinalLines.Enabled = true;

                using (db_conn conn = new db_conn())
                {
                    // The payment terms are bound straight to cbBetaling, with Tekst shown and Nr
                    // stored.
                    _dtBetaling = db_payment_func.get_all_payment_terms(conn.da);
                    _bsBetaling.DataMember = "BETALBET";
                    cbBetaling.DataSource = _dtBetaling;
                    cbBetaling.DisplayMember = "Tekst";
                    cbBetaling.ValueMember = "Nr";


                    _dt_tax_code = new DataTable();
                    // Keeps VAT codes for the active company whose vat_type is 0 or 2, ordered by
                    // their text, and turns them into a table named "tax_code".
                    _dt_tax_code = ListConverter.ListConverter_ToDataTable(InMemoryLists.VatCodes().Where(w => w.Company == GlobalVar.ActiveId && ((int?)w.vat_type == 0 || (int?)w.vat_type == 2)).OrderBy(ob => ob.vat_code_txt).ToList(), "tax_code");
                    // The row with id 0 and an empty short code lets a line carry no VAT code. It
                    // is added after sorting, so it ends up last in both cb_vat_code and the
                    // VL_TaxCode list. AcceptChanges marks all rows as unchanged.
                    DataRow drx = _dt_tax_code.NewRow();
                    drx["id"] = 0;
                    drx["vat_short_code"] = "";
                    _dt_tax_code.Rows.Add(drx);
                    _dt_tax_code.AcceptChanges();

                    _dtFinans = db_finance_accounts_func.get_all_finance_accounts(false, false, false, conn.da);
                }


                // A value list key can exist only once, so any list from an earlier Load is
                // removed before "VL_LinieType" is added again.
                if (GridFinalLines.DisplayLayout.ValueLists.Exists("VL_LinieType"))
                    GridFinalLines.DisplayLayout.ValueLists.Remove("VL_LinieType");
                _FakturaLineTypes = PurchaseLineTypes.Faktura;
                _dtFakturaLineTypes = SystemEnums.EnumToDataTable(_FakturaLineTypes.GetType());
                var valueList_LinieType = GridFinalLines.DisplayLayout.ValueLists.Add("VL_LinieType");
                Array values_purchase_LinieType = Enum.GetValues(typeof(PurchaseLineTypes));

                // Each PurchaseLineTypes value is unboxed to its int, which becomes DataValue and
                // Tag while the enum name is the display text. For example, Faktura would show as
                // "Faktura" with its numeric value stored.
                foreach (int item in values_purchase_LinieType)
                {
                    ValueListItem valueListItem = new ValueListItem();
                    valueListItem.DataValue = item;
                    valueListItem.DisplayText = ((PurchaseLineTypes)item).ToString();
                    valueListItem.Tag = item;
                    valueList_LinieType.ValueListItems.Add(valueListItem);
                }

                if (GridFinalLines.DisplayLayout.ValueLists.Exists("VL_TaxCode"))
                    GridFinalLines.DisplayLayout.ValueLists.Remove("VL_TaxCode");
                var valueList_TaxCode = GridFinalLines.DisplayLayout.ValueLists.Add("VL_TaxCode");
                // Every tax code row, including the blank id 0 row, becomes a grid value list item
                // mapping id to vat_short_code.
                foreach (DataRow row in _dt_tax_code.Rows)
                {
                    valueList_TaxCode.ValueListItems.Add(row["id"], row["vat_short_code"].ToString());
                }
                cb_vat_code.DataSource = _dt_tax_code;
                cb_vat_code.DisplayMember = "vat_short_code";
                cb_vat_code.ValueMember = "id";

                // Work order choices load only when the work order license is present; otherwise
                // CbWorkOrderId keeps no data source. The combo is bound to a copy, so changes to
                // the combo's table do not touch _dtOpgaver.
                if (LicenseUtils.WorkOrder)
                {
                    _dtOpgaver = DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0, "BilagsNr DESC");
                    var _dtCopy = _dtOpgaver.Copy();
                    CbWorkOrderId.DataSource = _dtCopy;
                    CbWorkOrderId.DisplayMember = "BilagsNr";
                    CbWorkOrderId.ValueMember = "BilagsNr";
                }

                #region Line structure
                // Decimal columns hold quantities, prices, discount, totals and VAT, and tax_code
                // is also decimal. MarkThis is the bool flag per line, and Proj_hvd_id and
                // arbj_proj_type are filled below from the work order lookup.
                dt_lines = new DataTable();
                dt_lines.Columns.Add("Company", typeof(int));
                dt_lines.Columns.Add("BilagsNr", typeof(int));
                dt_lines.Columns.Add("LeveringsDato", typeof(string));
                dt_lines.Columns.Add("LinieType", typeof(string));
                dt_lines.Columns.Add("VareNr", typeof(string));
                dt_lines.Columns.Add("supplier_no1", typeof(string));
                dt_lines.Columns.Add("Betegnelse", typeof(string));

                dt_lines.Columns.Add("Antal", typeof(decimal));
                dt_lines.Columns.Add("Pris", typeof(decimal));
                dt_lines.Columns.Add("sales_price", typeof(decimal));
                dt_lines.Columns.Add("list_price", typeof(decimal));
                dt_lines.Columns.Add("RabatPct", typeof(decimal));
                dt_lines.Columns.Add("Ialt", typeof(decimal));
                dt_lines.Columns.Add("MomsPct", typeof(decimal));
                dt_lines.Columns.Add("Moms", typeof(decimal));
                dt_lines.Columns.Add("tax_code", typeof(decimal));
                dt_lines.Columns.Add("Proj_hvd_id", typeof(int));
                dt_lines.Columns.Add("arbj_proj_type", typeof(int));
                dt_lines.Columns.Add("Note", typeof(string));
                dt_lines.Columns.Add("MarkThis", typeof(bool));
                dt_lines.Columns.Add("Id", typeof(int));
                #endregion

                #region Definition of F5 og autocomplete
                if (creditor_settings.buy_product_lines_auto_complete)
                {
                    Product_LineSearch.ProductSearchList = LineSearch.ProductLineSearch();
                    Product_LineSearch.FinancialAccountSearchList = LineSearch.FinancialAccountsLineSearch();
                    Product_LineSearch.Grid = GridFinalLines;
                    Product_LineSearch.Combo = CbProductsOnLines;
                }
                #endregion



                // Runs after dt_lines has its columns and before the pending order check. The code
                // below reads current_header and loops over dt_lines, so moving this call changes
                // what that check sees.
                get_voucher(VoucherId);



                using (db_conn conn = new db_conn())
                {
                    #region Check of the purchase_invoice and manipulation
                    // Pending orders are looked up by both requisition number and creditor number,
                    // so the same requisition number from another creditor does not count.
                    DataTable dt_ReqOrderNo_exist = db_purchase_func.get_PurchTable_TMP_on_requisition_number(current_header.requisition_number, current_header.FakKundeNr, conn.da);

                    // The lookup runs only when the caller left it undecided. RekvNoExist is also
                    // set in the merge branch below, so the mark and unmark buttons further down
                    // follow the merge view.
                    if (ScanIdExist == null)
                    {
                        // Each row's scan_id is parsed, and a value that cannot be parsed counts
                        // as 0. If no row matches VoucherId, ScanIdExist stays null, and
                        // GetValueOrDefault below treats it as false. Example: scan_ids 12 and 15
                        // with VoucherId 15 give true; with VoucherId 20 the flag stays null.
                        if (dt_ReqOrderNo_exist.Rows.Count != 0)
                        {
                            IsBooked = false;
                            RekvNoExist = true;
                            foreach (DataRow row in dt_ReqOrderNo_exist.Rows)
                            {
                                int scan_id_TMP;
                                int.TryParse(Convert.ToString(row["scan_id"]), out scan_id_TMP);
                                if (scan_id_TMP == VoucherId)
                                {
                                    ScanIdExist = true;
                                    break;
                                }
                            }
                        }

                    }

                    int projekt_hvd_id = 0;
                    int wo_id = 0;
                    // Both values start at 0 and are passed by ref, so projekt_hvd_id stays 0
                    // unless the call sets it. It is derived from the requisition number using the
                    // company's start and split characters.
                    WoFunctions.GetWorkOrderValues(ref wo_id, ref projekt_hvd_id, company_settings.paperflow_start_char_order_reference, company_settings.paperflow_split_char_order_reference, current_header.requisition_number);

                    // The merge view needs a pending order, no booked order and a scan id match. A
                    // caller passing true skips the lookup above and enters here whenever rows
                    // exist.
                    if (dt_ReqOrderNo_exist.Rows.Count != 0 && !IsBooked && ScanIdExist.GetValueOrDefault())
                    {
                        RekvNoExist = true;
                        int BilagsNr = 0;
                        // The header fields come from the first matching order only. If several
                        // pending orders share the requisition number, the rest are ignored here.
                        int.TryParse(dt_ReqOrderNo_exist.Rows[0]["BilagsNr"].ToString(), out BilagsNr);

                        int BilagsType = 4;
                        int.TryParse(dt_ReqOrderNo_exist.Rows[0]["BilagsType"].ToString(), out BilagsType);

                        int FakKundeGruppe = 0;
                        int.TryParse(dt_ReqOrderNo_exist.Rows[0]["FakKundeGruppe"].ToString(), out FakKundeGruppe);
                        decimal MomsPct = 25;
                        decimal.TryParse(dt_ReqOrderNo_exist.Rows[0]["MomsPct"].ToString(), out MomsPct);
                        int tax_code_def = finance_settings.default_no_vat;
                        int.TryParse(Convert.ToString(dt_ReqOrderNo_exist.Rows[0]["tax_code"]), out tax_code_def);



                        // Every imported line takes the pending order's BilagsNr. A project id
                        // above zero tags the line as project type 1 with that id; otherwise the
                        // type is 0 and the id is DBNull.
                        foreach (DataRow hear in dt_lines.Rows)
                        {
                            hear["BilagsNr"] = BilagsNr;
                            if (projekt_hvd_id > 0)
                            {
                                hear["arbj_proj_type"] = 1;
                                hear["Proj_hvd_id"] = projekt_hvd_id;
                            }
                            else
                            {
                                hear["arbj_proj_type"] = 0;
                                hear["Proj_hvd_id"] = DBNull.Value;
                            }
                        }
                        int TMP_header_iD = 0;
                        // The header id of the first pending order selects which lines are loaded
                        // into dt_purchase_invoice for GridCurrentLines.
                        int.TryParse(dt_ReqOrderNo_exist.Rows[0]["id"].ToString(), out TMP_header_iD);

                        LblStatusInfo.Text = "Der ligger allerede en købsordre der ikke er bogført fra " + current_header.FakKundeNavn + " med Rekvisitionsnr: " + current_header.requisition_number;
                        dt_purchase_invoice = db_purchase_func.get_PurchLine_TMP_on_head_id(TMP_header_iD, conn.da);
                        if (!dt_lines.Columns.Contains("note"))
                            dt_lines.Columns.Add("note", typeof(string));
                        DataView dtPLCopy = dt_purchase_invoice.DefaultView;
                        DataView dtDLCopy = dt_lines.DefaultView;

                        // Clone copies only the columns, including any added just above, so
                        // create_dt_merged starts from an empty table with the same shape as
                        // dt_lines.
                        dt_merged = dt_lines.Clone();
                        create_dt_merged();

                        // The three grids show the imported lines, the pending order's lines and
                        // the merged result.
                        GridImportLines.SetDataBinding(dt_lines, "");
                        GridCurrentLines.SetDataBinding(dt_purchase_invoice, "");
                        GridFinalLines.SetDataBinding(dt_merged, "");

                    }
                    else
                    {

                        if (IsBooked)
                            LblStatusInfo.Text = "Der ligger allerede en bogført købsordre fra " + current_header.FakKundeNavn + " med Rekvisitionsnr: " + current_header.requisition_number;
                        else
                            LblStatusInfo.Text = "";

                        // Rows 2 and 3 of the main layout are set to an absolute height of zero,
                        // which collapses them so they take up no space in the single-grid view.
                        tableLayoutPanel1.RowStyles[2].SizeType = SizeType.Absolute;
                        tableLayoutPanel1.RowStyles[2].Height = 0f;
                        tableLayoutPanel1.RowStyles[3].SizeType = SizeType.Absolute;
                        tableLayoutPanel1.RowStyles[3].Height = 0f;

                        GridCurrentLines.DataBindings.Clear();
                        GridImportLines.DataBindings.Clear();
                        GridFinalLines.DataBindings.Clear();



                        // Same project tagging as in the merge branch, but BilagsNr is left as
                        // get_voucher set it because no pending order supplies one.
                        foreach (DataRow hear in dt_lines.Rows)
                        {
                            if (projekt_hvd_id > 0)
                            {
                                hear["arbj_proj_type"] = 1;
                                hear["Proj_hvd_id"] = projekt_hvd_id;
                            }
                            else
                            {
                                hear["arbj_proj_type"] = 0;
                                hear["Proj_hvd_id"] = DBNull.Value;
                            }
                        }
                        // Without a pending order, the imported lines are edited directly in the
                        // final grid.
                        GridFinalLines.SetDataBinding(dt_lines, "");
                    }
                    #endregion
                }

                // OK is enabled only when check_has_selected returns true at the end of Load.
                buOk.Enabled = check_has_selected();

                // RekvNoExist is only set when pending rows exist, so this matches the merge
                // condition above. The mark and unmark buttons appear only beside the merged view.
                if (RekvNoExist && !IsBooked && ScanIdExist.GetValueOrDefault())
                {
                    this.buMarkAllFrom.Visible = true;
                    this.buUnmarkAllFrom.Visible = true;
                }
                else
                {
                    this.buMarkAllFrom.Visible = false;
                    this.buUnmarkAllFrom.Visible = false;
                }



            }
            catch (Exception exp)
            {
                // Any failure in Load is logged, not rethrown, so the form still opens with
                // whatever was filled before the exception. The timestamp has slashes and spaces
                // turned into underscores and colons removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PurchaseImportCheck.cs buOk_Click (#)", exp, "");
            }
        }
        private void PurchaseImportCheck_KeyDown(object sender, KeyEventArgs e)
        {
            // F6 acts as the OK button and F7 closes the form with DialogResult.Abort.
            if (e.KeyCode == Keys.F6)
            {
                buOk.PerformClick();
            }
            else if (e.KeyCode == Keys.F7)
            {
                DialogResult = DialogResult.Abort;
                this.Close();
            }
            // The general shortcut handler runs for every key, including F6 and F7 after their own
            // actions, and receives the form name and the key event.
            using (db_conn conn = new db_conn())
            {
                shortcuts item = new shortcuts();
                item.name = Name;
                item.keys_pressed = e;
                shortcuts.run_general_shortcuts(item);
            }
        }
        private void PurchaseImportCheck_Shown(object sender, EventArgs e)
        {
            // Captured in Shown, when the grids are bound and displayed, so these arrays keep the
            // layout each grid first appeared with.
            df_grid_display_CurrentLines = ultragrid.get_displaylayout(GridCurrentLines);
            df_grid_display_ImportLines = ultragrid.get_displaylayout(GridImportLines);
            df_grid_display_FinalLines = ultragrid.get_displaylayout(GridFinalLines);
        }
        private void PurchaseImportCheck_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Product_assistant != null)
            {
                Product_assistant.Idled -= Product_assistant_Idled;
                Product_assistant.Dispose();
                Product_assistant = null;
            }
        }
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
        }
        private void cbLinjeType_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int showind_column = 0;

            cbLinjeType.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cbLinjeType.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            UltraGridBand band = e.Layout.Bands[0];
            // Every column is hidden first, and then only Description is shown, captioned
            // "Linjetype" at position 1. The drop-down therefore lists the line type text alone.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
            }
            showind_column += 1;
            band.Columns["Description"].Header.Caption = "Linjetype";
            band.Columns["Description"].Width = 80;
            band.Columns["Description"].Header.VisiblePosition = showind_column;
            band.Columns["Description"].Hidden = false;
            band.Columns["Description"].CellAppearance.TextHAlign = HAlign.Left;
            // Single row selection and a click selects the whole row, so a click picks one line
            // type instead of entering a cell.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }
        private void cbLinjeType_KeyDown(object sender, KeyEventArgs e)
        {
        }
        private void cbLinjeType_Leave(object sender, EventArgs e)
        {
        }
    }
}
