/*
 * Compares the lines of an existing purchase voucher with the lines of an incoming OIO invoice,
 * showing both side by side above a third grid of merged lines. A constructor stores the head id
 * and the OIO line table and sets the status text. Load then reads the purchase lines for that
 * head, builds dt_merged through create_dt_merged, and binds all three tables, which fires each
 * grid's InitializeLayout and InitializeRow handlers. create_dt_merged pairs lines on BilagsNr and
 * VareNr, writes a Note for each line, and disables buOk when a paired line differs. The three
 * grids scroll together, driven by whichever grid the mouse last entered.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Linq;

using GlobalCacheAll;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;

using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using Landaro.Functions;
using Landaro.Parameters;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro.ThirdParty.OIO_Purchase
{
    public partial class OIO_import_merge : Form
    {
        
        /// <summary>
        /// Public so a caller can reach it; nothing in this class reads or assigns it.
        /// </summary>
        public WaitFormSmall _runWaitForm;

        /// <summary>
        /// Purchase lines for head_id, filled in Load from the TMP table or, when that has no rows,
        /// from the regular purchase line table.
        /// </summary>
        private System.Data.DataTable dt_purchase_invoice = new System.Data.DataTable();
        /// <summary>
        /// OIO invoice lines handed in by the constructor and bound to grid_oio_invoice as is;
        /// create_dt_merged works on a copy, so its row removals leave this table intact.
        /// </summary>
        private System.Data.DataTable dt_oio_invoice_lines = new System.Data.DataTable();
        /// <summary>
        /// Result of create_dt_merged: schema cloned from dt_purchase_invoice, so it has the
        /// columns grid_reset_displaylayout expects for grid_merged, such as LevAntal.
        /// </summary>
        private System.Data.DataTable dt_merged = new System.Data.DataTable();
        /// <summary>
        /// Purchase head whose lines Load reads; set only by the constructors.
        /// </summary>
        private int head_id = 0;

        /// <summary>
        /// Each flag records whether that grid's AfterRowRegionScroll handler is attached, so
        /// MouseEnter attaches it at most once and the other handlers detach it only when it is
        /// there.
        /// </summary>
        private bool purchase_scroll_event_added = false;
        private bool oio_scroll_event_added = false;
        private bool merged_scroll_event_added = false;
        
        //==============================================================
        public OIO_import_merge(int _head_id, System.Data.DataTable _dt_oio_invoice_lines, string requisition_number, bool is_booked, bool old_oio_import)
        {
            
            // The designer controls must exist before the styling and the ribbon tab that follow
            // can be applied to them.
            InitializeComponent();
            StyleLayout.InitializeControlsLayout(Controls);
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            GlobalCache.Instance.LanguagePriFix = "GB";
            MenuClass.CreateTab(Name, oio_merge);

            // Only stored here; the data is read in Load, so the form must be shown or loaded
            // before the grids have rows.
            head_id = _head_id;
            dt_oio_invoice_lines = _dt_oio_invoice_lines;

            // This overload names the existing voucher by requisition number; is_booked only picks
            // which status sentence is shown.
            if (is_booked)
                lbl_status.Text = "Der ligger allerede et faktureret bilag med Rekvisitionsnr: " + requisition_number;
            else
                lbl_status.Text = "Der ligger allerede et bilag der ikke er faktureret med Rekvisitionsnr: " + requisition_number;
        }

        /// <summary>
        /// Same setup as the other constructor, but the status text names the existing voucher by
        /// the supplier's external invoice number.
        /// </summary>
        public OIO_import_merge(int _head_id, System.Data.DataTable _dt_oio_invoice_lines, string _SupplierInvoiceNo, bool is_booked)
        {

            InitializeComponent();
            StyleLayout.InitializeControlsLayout(Controls);
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            GlobalCache.Instance.LanguagePriFix = "GB";
            MenuClass.CreateTab(Name, oio_merge);

            head_id = _head_id;
            dt_oio_invoice_lines = _dt_oio_invoice_lines;

            if (is_booked)
                lbl_status.Text = "Der ligger allerede et faktureret bilag med Ekst. fakturanr.: " + _SupplierInvoiceNo;
            else
                lbl_status.Text = "Der ligger allerede et bilag der ikke er faktureret med Ekst. fakturanr.: " + _SupplierInvoiceNo;
        }

        //==============================================================
        private void BuyOrderNew_Load(object sender, EventArgs e)
        {
            using (var db = new db_conn())
            {
                // The TMP lines are tried first; an empty result, not an exception, is what
                // triggers the fallback to the regular purchase lines.
                dt_purchase_invoice = db_purchase_func.get_PurchLine_TMP_on_head_id(head_id, db.da);
                if(dt_purchase_invoice.Rows.Count == 0)
                    dt_purchase_invoice = db_purchase_func.get_PurchLine_on_head_id(head_id, db.da);

                // A "note" column is added only when the OIO table lacks one; create_dt_merged
                // writes a Note into the rows of both tables.
                if (!dt_oio_invoice_lines.Columns.Contains("note"))
                    dt_purchase_invoice.Columns.Add("note", typeof(string));

                DataView dv_purchase_invoice = dt_purchase_invoice.DefaultView;
                DataView dv_oio_invoice_lines = dt_oio_invoice_lines.DefaultView;

                // Clone copies the schema without rows, so dt_merged starts empty and ImportRow
                // can fill it by column name; it must run before create_dt_merged.
                dt_merged = dt_purchase_invoice.Clone();

                create_dt_merged();

                // Binding comes after the merge so that grid_merged's InitializeLayout sees the
                // finished column set and InitializeRow runs once per merged row.
                grid_purchase_invoice.SetDataBinding(dt_purchase_invoice, string.Empty);
                grid_oio_invoice.SetDataBinding(dt_oio_invoice_lines, string.Empty);
                grid_merged.SetDataBinding(dt_merged, string.Empty);
                
            }
        }
        
        //==============================================================
        private void BuyOrderNew_KeyDown(object sender, KeyEventArgs e)
        {
            // F6 and F7 mirror the OK and Cancel buttons by setting DialogResult before closing.
            if (e.KeyCode == Keys.F6)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else if (e.KeyCode == Keys.F7)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }

            // The general shortcut handling still runs after F6 or F7, with the form name and the
            // key event as input.
            using (var db = new db_conn())
            {
                shortcuts p = new shortcuts();

                p.name = Name;
                p.keys_pressed = e;

                shortcuts.run_general_shortcuts(p);
            }
        }
        //==============================================================
        private void BuyOrderNew_Shown(object sender, EventArgs e)
        {

        }

        //==============================================================
        private void BuyOrderNew_FormClosing(object sender, FormClosingEventArgs e)
        {
            
        }

        //==============================================================
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The key is lowercased before the compare, so "Add" or "ADD" match as well.
            if (e.Tool.Key.ToLower() == "add")
            {
                
            }
        }

        /// <summary>
        /// Shared layout for all three grids: every column is first hidden and kept out of the
        /// column chooser, then the columns the form shows are configured in display order.
        /// </summary>
        private void grid_reset_displaylayout(UltraGrid grid)
        {
            int col_position = 0;

            UltraGridBand band = grid.DisplayLayout.Bands[0];

            string[] required_columns__ = new string[] { "LeveringsDato", "str_LinieType", "VareNr", "Betegnelse", "Antal", "Pris", "RabatPct", "RabatPct", "Ialt", "sales_price", "list_price", "note" };
            string[] required_columns_2 = new string[] { "LeveringsDato", "str_LinieType", "VareNr", "Betegnelse", "Antal", "Pris", "RabatPct", "RabatPct", "Ialt", "sales_price", "list_price", "note" };
            // Picks the column list that stays visible in the column chooser; both arrays hold the
            // same names, so all three grids currently get the same list.
            string[] required_columns_ = grid.Name == "grid_merged" ? required_columns__ : required_columns_2;

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                
                band.Columns[i].Hidden = true;
                band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

                // A column listed there stays hidden but can be brought back through the column
                // chooser.
                if (required_columns_.Any(band.Columns[i].Key.Equals))
                {
                    band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                }

                GridFilter.@default = band.Columns[i];
            }

            // col_position counts up before each configured column. For grid_merged with both
            // license options on, the order is LeveringsDato 1, str_LinieType 2, VareNr 3,
            // Betegnelse 4, Antal 5, LevAntal 6, Pris 7, RabatPct 8, Ialt 9, sales_price 10,
            // list_price 11, Note 12; the other two grids skip LevAntal and Note, so Pris is 6
            // there.
            col_position++;

            band.Columns["LeveringsDato"].Header.Caption = "LeveringsDato";
            band.Columns["LeveringsDato"].Width = 85;
            band.Columns["LeveringsDato"].Header.VisiblePosition = col_position;
            band.Columns["LeveringsDato"].Hidden = true;
            band.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["LeveringsDato"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            band.Columns["LeveringsDato"].SortIndicator = SortIndicator.Disabled;
            band.Columns["LeveringsDato"].CellActivation = Activation.NoEdit;

            col_position++;

            // str_LinieType is added as an unbound column when the bound table lacks it, because
            // grid_InitializeRow writes the line type name into it for every row.
            if (!band.Columns.Exists("str_LinieType"))
                band.Columns.Add("str_LinieType");

            band.Columns["str_LinieType"].Header.Caption = "Linje type";
            band.Columns["str_LinieType"].Width = 120;
            band.Columns["str_LinieType"].Header.VisiblePosition = col_position;
            band.Columns["str_LinieType"].Hidden = true;
            band.Columns["str_LinieType"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["str_LinieType"].ValueList = null;
            band.Columns["str_LinieType"].SortIndicator = SortIndicator.Disabled;
            band.Columns["str_LinieType"].CellActivation = Activation.NoEdit;

            col_position++;

            band.Columns["VareNr"].Header.Caption = "Nummer";
            band.Columns["VareNr"].Width = 120;
            band.Columns["VareNr"].Header.VisiblePosition = col_position;
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["VareNr"].ValueList = null;
            band.Columns["VareNr"].SortIndicator = SortIndicator.Disabled;
            band.Columns["VareNr"].CellActivation = Activation.NoEdit;
            
            col_position++;

            band.Columns["Betegnelse"].Header.Caption = "Tekst";
            band.Columns["Betegnelse"].Width = 210;
            band.Columns["Betegnelse"].Header.VisiblePosition = col_position;
            band.Columns["Betegnelse"].Hidden = false;
            band.Columns["Betegnelse"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Betegnelse"].CellAppearance.TextVAlign = VAlign.Middle;
            band.Columns["Betegnelse"].CellDisplayStyle = CellDisplayStyle.FullEditing;
            band.Columns["Betegnelse"].CellActivation = Activation.NoEdit;
            band.Columns["Betegnelse"].SortIndicator = SortIndicator.Disabled;

            col_position++;

            band.Columns["Antal"].Header.Caption = "Antal";
            band.Columns["Antal"].Width = 65;
            band.Columns["Antal"].Header.VisiblePosition = col_position;
            band.Columns["Antal"].Hidden = false;
            band.Columns["Antal"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Antal"].Format = "#,##0.00";
            band.Columns["Antal"].CellDisplayStyle = CellDisplayStyle.FullEditing;
            band.Columns["Antal"].SortIndicator = SortIndicator.Disabled;
            band.Columns["Antal"].CellActivation = Activation.NoEdit;

            // LevAntal is set up only for grid_merged, whose table is cloned from the purchase
            // lines; the OIO grid is not expected to have this column.
            if (grid.Name == "grid_merged")
            {
                col_position++;

                band.Columns["LevAntal"].Header.Caption = "Modtag Nu";
                band.Columns["LevAntal"].Width = 80;
                band.Columns["LevAntal"].Header.VisiblePosition = col_position;
                band.Columns["LevAntal"].Hidden = false;
                band.Columns["LevAntal"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["LevAntal"].Format = "#,##0.00";
                band.Columns["LevAntal"].CellDisplayStyle = CellDisplayStyle.FullEditing;
                band.Columns["LevAntal"].SortIndicator = SortIndicator.Disabled;
                band.Columns["LevAntal"].CellActivation = Activation.NoEdit;

            }

            col_position++;

            band.Columns["Pris"].Header.Caption = "Pris";
            band.Columns["Pris"].Width = 75;
            band.Columns["Pris"].Header.VisiblePosition = col_position;
            band.Columns["Pris"].Hidden = false;
            band.Columns["Pris"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Pris"].Format = "#,##0.00####";
            band.Columns["Pris"].CellDisplayStyle = CellDisplayStyle.FullEditing;
            band.Columns["Pris"].SortIndicator = SortIndicator.Disabled;
            band.Columns["Pris"].CellActivation = Activation.NoEdit;

            col_position++;

            band.Columns["RabatPct"].Header.Caption = "Rabat %";
            band.Columns["RabatPct"].Width = 65;
            band.Columns["RabatPct"].Header.VisiblePosition = col_position;
            band.Columns["RabatPct"].Hidden = false;
            band.Columns["RabatPct"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["RabatPct"].Format = "#,##0.00###";
            band.Columns["RabatPct"].CellDisplayStyle = CellDisplayStyle.FullEditing;
            band.Columns["RabatPct"].SortIndicator = SortIndicator.Disabled;
            band.Columns["RabatPct"].CellActivation = Activation.NoEdit;
            
            col_position++;

            band.Columns["Ialt"].Header.Caption = "I alt";
            band.Columns["Ialt"].Width = 90;
            band.Columns["Ialt"].Header.VisiblePosition = col_position;
            band.Columns["Ialt"].Hidden = false;
            band.Columns["Ialt"].TabStop = false;
            band.Columns["Ialt"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Ialt"].Format = "#,##0.00";
            band.Columns["Ialt"].CellDisplayStyle = CellDisplayStyle.FullEditing;
            band.Columns["Ialt"].SortIndicator = SortIndicator.Disabled;

            // sales_price and list_price get positions only when their license or creditor setting
            // is on, and even then start hidden, reachable only through the column chooser.
            if (LicenseUtils.WorkOrder)
            {
                col_position++;

                band.Columns["sales_price"].Header.Caption = "Salgspris";
                band.Columns["sales_price"].Width = 80;
                band.Columns["sales_price"].Header.VisiblePosition = col_position;
                band.Columns["sales_price"].Hidden = true;
                band.Columns["sales_price"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["sales_price"].Format = "#,##0.00";
                band.Columns["sales_price"].CellDisplayStyle = CellDisplayStyle.FullEditing;
                band.Columns["sales_price"].CellActivation = Activation.NoEdit;
            }

            if (creditor_settings.list_price)
            {
                col_position++;

                band.Columns["list_price"].Header.Caption = "Listepris";
                band.Columns["list_price"].Width = 80;
                band.Columns["list_price"].Header.VisiblePosition = col_position;
                band.Columns["list_price"].Hidden = true;
                band.Columns["list_price"].TabStop = false;
                band.Columns["list_price"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["list_price"].Format = "#,##0.00";
                band.Columns["list_price"].CellDisplayStyle = CellDisplayStyle.FullEditing;
                band.Columns["list_price"].CellActivation = Activation.NoEdit;

            }

            // The Note column, filled by create_dt_merged, is shown only in the merged grid.
            if (grid.Name == "grid_merged")
            {
                col_position++;

                band.Columns["Note"].Header.Caption = "Note";
                band.Columns["Note"].Width = 210;
                band.Columns["Note"].Header.VisiblePosition = col_position;
                band.Columns["Note"].Hidden = false;
                band.Columns["Note"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["Note"].CellAppearance.TextVAlign = VAlign.Middle;
                band.Columns["Note"].CellDisplayStyle = CellDisplayStyle.FullEditing;
                band.Columns["Note"].CellActivation = Activation.NoEdit;
                band.Columns["Note"].SortIndicator = SortIndicator.Disabled;

            }

            // Called last, after all the column settings above, with the form name passed for the
            // saved layout.
            ultragrid.set_grid_override_settings(grid);
            ultragrid.sel_displaylayout(grid, Name);

        }
        /// <summary>
        /// Each grid's InitializeLayout routes to the shared layout method with its own grid, since
        /// that method branches on grid.Name.
        /// </summary>
        private void grid_purchase_invoice_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            grid_reset_displaylayout(grid_purchase_invoice);
        }

        private void grid_oio_invoice_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            grid_reset_displaylayout(grid_oio_invoice);
        }

        private void grid_merged_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            grid_reset_displaylayout(grid_merged);
        }

        /// <summary>
        /// Shared by all three grids: turns the numeric LinieType into the PurchaseLineTypes name
        /// shown in str_LinieType and colours the row by it.
        /// </summary>
        private void grid_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            int linie_type_value = 0;

            // A value that does not parse, such as DBNull whose text is empty, leaves
            // linie_type_value at 0 and is styled like type 0.
            int.TryParse(e.Row.Cells["LinieType"].Value.ToString(), out linie_type_value);
            PurchaseLineTypes linie_type = 0;

            // A cast to an enum accepts any int, so an undefined number passes through and shows
            // as that number in str_LinieType.
            linie_type = (PurchaseLineTypes)linie_type_value;

            e.Row.Cells["str_LinieType"].Value = linie_type;

            // Type 0 rows get the "GridStatus 9" styles; every other type, defined or not, gets
            // "GridStatus 1".
            if (linie_type_value == 0)
            {
                e.Row.Appearance.StyleResourceName = "GridStatus 9 Light";
                e.Row.Cells["str_LinieType"].Appearance.StyleResourceName = "GridStatus 9";
            }
            else
            {
                e.Row.Appearance.StyleResourceName = "GridStatus 1";
                e.Row.Cells["str_LinieType"].Appearance.StyleResourceName = "GridStatus 1";
            }

        }
        /// <summary>
        /// Builds dt_merged in purchase line order: each purchase line, directly followed by any
        /// rows the while loop moves in, then every OIO line that was never paired.
        /// </summary>
        private void create_dt_merged()
        {

            // Matches are removed from this copy as they are paired, so a second purchase line
            // with the same keys pairs with the next OIO line rather than the same one again.
            System.Data.DataTable dt_oio_invoice_lines_copy = dt_oio_invoice_lines.Copy();
            // Stays true unless a paired line differs; unpaired lines on either side do not clear
            // it, and no purchase lines leaves it true.
            bool bool_ = true;

            foreach (DataRow dr in dt_purchase_invoice.Rows)
            {
                DataRow[] drs;

                // The OIO table must have Company, BilagsNr and VareNr columns for Select to
                // evaluate this. Single quotes in VareNr are doubled for the filter syntax, so
                // O'Brien becomes 'O''Brien'.
                string filter = "Company = " + GlobalVar.ActiveId.ToString() + " AND BilagsNr = " + dr["BilagsNr"]?.ToString() + " AND VareNr = '" + dr["VareNr"]?.ToString().Replace("'", "''") + "'";
                drs = dt_oio_invoice_lines_copy.Select(filter);

                string note_merge = "";

                // Only drs[0] is compared and consumed; further matches stay in the copy for later
                // purchase lines or for the leftover pass.
                if (drs.Any())
                {

                    //-------------------------------------------------------------------------------
                    // antal
                    bool bool_antal = false;
                    decimal dr_pris = 0;
                    // Text that does not parse as decimal becomes 0 on either side, so two
                    // unparseable values count as equal.
                    decimal.TryParse(dr["Antal"].ToString(), out dr_pris);

                    decimal drs_pris = 0;
                    decimal.TryParse(drs[0]["Antal"].ToString(), out drs_pris);

                    // The Antal values are compared exactly, without the two-decimal rounding
                    // applied to Pris and RabatPct below.
                    if (dr_pris == drs_pris)
                        bool_antal = true;

                    //-------------------------------------------------------------------------------
                    // pris
                    bool bool_pris = false;
                    decimal dr_antal = 0;
                    decimal.TryParse(dr["Pris"].ToString(), out dr_antal);

                    decimal drs_antal = 0;
                    decimal.TryParse(drs[0]["Pris"].ToString(), out drs_antal);

                    // Both sides are rounded to two decimals, midpoints away from zero: 10.005 and
                    // 10.0149 both give 10.01 and count as equal, while 10.004 gives 10.00 and
                    // differs.
                    if (Math.Round(dr_antal, 2, MidpointRounding.AwayFromZero) == Math.Round(drs_antal, 2, MidpointRounding.AwayFromZero))
                        bool_pris = true;

                    //-------------------------------------------------------------------------------
                    // rabat
                    bool bool_rabat = false;
                    decimal dr_rabat = 0;
                    decimal.TryParse(dr["RabatPct"].ToString(), out dr_rabat);

                    decimal drs_rabat = 0;
                    decimal.TryParse(drs[0]["RabatPct"].ToString(), out drs_rabat);

                    if (Math.Round(dr_rabat, 2, MidpointRounding.AwayFromZero) == Math.Round(drs_rabat, 2, MidpointRounding.AwayFromZero))
                        bool_rabat = true;

                    //-------------------------------------------------------------------------------
                    if (!bool_antal) note_merge += "Antal, ";
                    // The labels are joined as they come; with Antal and Rabat differing the note
                    // reads "Der er kolonner som ikke er ens: Antal, Rabat,. ".
                    if (!bool_pris) note_merge += "Pris, ";
                    if (!bool_rabat) note_merge += "Rabat,";

                    if (!String.IsNullOrEmpty(note_merge))
                    {
                        // One differing pair is enough to disable buOk for the whole form.
                        bool_ = false;
                        note_merge = "Der er kolonner som ikke er ens: " + note_merge + ". ";
                    }

                    // The OIO row is removed before the while loop below, which looks at the first
                    // remaining row of the copy.
                    dt_oio_invoice_lines_copy.Rows.Remove(drs[0]);

                    // The note is written into the purchase table row itself, so
                    // grid_purchase_invoice's row carries it too, before ImportRow copies the row
                    // into dt_merged.
                    dr["Note"] = note_merge;
                    dt_merged.ImportRow(dr);

                    // While the first row still left in the copy has exactly this VareNr, it is
                    // moved into dt_merged right after the paired purchase line, whatever its
                    // BilagsNr, and gets no note.
                    while (dt_oio_invoice_lines_copy.Rows.Count != 0 && dt_oio_invoice_lines_copy.Rows[0]["VareNr"].ToString() == "8727900852165")
                    {
                        dt_merged.ImportRow(dt_oio_invoice_lines_copy.Rows[0]);
                        dt_oio_invoice_lines_copy.Rows.Remove(dt_oio_invoice_lines_copy.Rows[0]);
                    }

                }
                else
                {
                    // A purchase line with no OIO match is still listed, with this note, and does
                    // not disable buOk.
                    dr["Note"] = "Denne linje findes ikke på oio fakturaen.";
                    dt_merged.ImportRow(dr);
                }

            }

            // Set once after every purchase line is checked.
            buOk.Enabled = bool_;

            // Whatever remains in the copy was never paired or moved, and it is appended after all
            // purchase lines.
            foreach (DataRow dr in dt_oio_invoice_lines_copy.Rows)
            {
                dr["Note"] = "Denne linje findes ikke i købsordre.";
                dt_merged.ImportRow(dr);
            }

        }

        /// <summary>
        /// Detaches the other grids' handlers first, so only the grid the mouse last entered drives
        /// scrolling, then copies its scroll position to the other two.
        /// </summary>
        private void grid_purchase_invoice_AfterRowRegionScroll(object sender, RowScrollRegionEventArgs e)
        {
            if (oio_scroll_event_added)
            {
                grid_oio_invoice.AfterRowRegionScroll -= new RowScrollRegionEventHandler(grid_oio_invoice_AfterRowRegionScroll);
                oio_scroll_event_added = false;
            }

            if (merged_scroll_event_added)
            {
                grid_merged.AfterRowRegionScroll -= new RowScrollRegionEventHandler(grid_merged_AfterRowRegionScroll);
                merged_scroll_event_added = false;
            }

            grid_oio_invoice.ActiveRowScrollRegion.ScrollPosition = grid_purchase_invoice.ActiveRowScrollRegion.ScrollPosition;
            grid_merged.ActiveRowScrollRegion.ScrollPosition = grid_purchase_invoice.ActiveRowScrollRegion.ScrollPosition;
        }

        /// <summary>
        /// Same pattern with the OIO grid as the source of the scroll position.
        /// </summary>
        private void grid_oio_invoice_AfterRowRegionScroll(object sender, RowScrollRegionEventArgs e)
        {

            if (purchase_scroll_event_added)
            {
                grid_purchase_invoice.AfterRowRegionScroll -= new RowScrollRegionEventHandler(grid_purchase_invoice_AfterRowRegionScroll);
                purchase_scroll_event_added = false;
            }

            if (merged_scroll_event_added)
            {
                grid_merged.AfterRowRegionScroll -= new RowScrollRegionEventHandler(grid_merged_AfterRowRegionScroll);
                merged_scroll_event_added = false;
            }

            grid_purchase_invoice.ActiveRowScrollRegion.ScrollPosition = grid_oio_invoice.ActiveRowScrollRegion.ScrollPosition;
            grid_merged.ActiveRowScrollRegion.ScrollPosition = grid_oio_invoice.ActiveRowScrollRegion.ScrollPosition;
        }

        /// <summary>
        /// Same pattern with the merged grid as the source; positions are row positions, so rows
        /// line up only where the tables hold rows in the same order.
        /// </summary>
        private void grid_merged_AfterRowRegionScroll(object sender, RowScrollRegionEventArgs e)
        {
            if (purchase_scroll_event_added)
            {
                grid_purchase_invoice.AfterRowRegionScroll -= new RowScrollRegionEventHandler(grid_purchase_invoice_AfterRowRegionScroll);
                purchase_scroll_event_added = false;
            }

            if (oio_scroll_event_added)
            {
                grid_oio_invoice.AfterRowRegionScroll -= new RowScrollRegionEventHandler(grid_oio_invoice_AfterRowRegionScroll);
                oio_scroll_event_added = false;
            }

            grid_purchase_invoice.ActiveRowScrollRegion.ScrollPosition = grid_merged.ActiveRowScrollRegion.ScrollPosition;
            grid_oio_invoice.ActiveRowScrollRegion.ScrollPosition = grid_merged.ActiveRowScrollRegion.ScrollPosition;
        }

        /// <summary>
        /// Entering a grid makes it a scroll source; the handler for a grid stays attached until
        /// another grid's scroll handler removes it.
        /// </summary>
        private void grid_purchase_invoice_MouseEnter(object sender, EventArgs e)
        {
            if (!purchase_scroll_event_added)
                grid_purchase_invoice.AfterRowRegionScroll += new RowScrollRegionEventHandler(grid_purchase_invoice_AfterRowRegionScroll);

            purchase_scroll_event_added = true;
        }

        private void grid_oio_invoice_MouseEnter(object sender, EventArgs e)
        {
            if (!oio_scroll_event_added)
                grid_oio_invoice.AfterRowRegionScroll += new RowScrollRegionEventHandler(grid_oio_invoice_AfterRowRegionScroll);

            oio_scroll_event_added = true;
        }

        private void grid_merged_MouseEnter(object sender, EventArgs e)
        {
            if (!merged_scroll_event_added)
                grid_merged.AfterRowRegionScroll += new RowScrollRegionEventHandler(grid_merged_AfterRowRegionScroll);

            merged_scroll_event_added = true;
        }

        private void buOk_Click(object sender, EventArgs e)
        {

        }
        //=================================
    }
}
