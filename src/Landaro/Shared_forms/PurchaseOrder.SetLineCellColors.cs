/*
 * Sets how each cell of a purchase-line grid row looks and whether it can be edited, based on the
 * line's PurchaseLineTypes value. The file also holds helpers for the PurchaseOrder form:
 * line-remark desktop alerts, a read-only remark dialog, releasing orders the current user has
 * locked but has no window open for, form titles, error-detail text, turning a typed list into a
 * DataTable, and creditor lookups. SetLineCellColors decides a status for each column and passes
 * it to the SetCellColors overloads, which set Activation and a named style resource. The two _old
 * methods set explicit colours instead. All members work on the form's own controls (GridLines,
 * GridOrders, DesktopAlert_header) and state (bsHeaderItem, IsArchive, OrderFormType).
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Drawing.Printing;
using System.Drawing;
using System.Drawing.Imaging;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.extensions;
using Landaro.DAL;
using Landaro.Functions;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinGanttView;
using Infragistics.Win.Misc;
using System.Collections;
using WinFormHtmlEditor;
using System.Net.Mail;
using Landaro.Reports;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;

namespace Landaro.Shared_forms
{
    public partial class PurchaseOrder : Form
    {
        #region Row color

        /// <summary>
        /// Colours each named column of Row with fixed RGB values. Column lines get disabled cells
        /// from "note" onward, and VareNr drops out of the tab order. Wage and Produkt lines only
        /// get their colours and TabStop set; Activation is not changed there. Any other line type
        /// leaves the row as it is.
        /// </summary>
        void SetLineCellColors_old(UltraGridRow Row, PurchaseLineTypes invoice_line_type)
        {
            // new  cells settings (non-editable columns only.
            Color _bogiep_header_cell_no_edit_back = Color.FromArgb(240, 240, 240);
            Color _bogiep_header_cell_no_edit_fore = Color.Transparent;

            Color _bogiep_header_cell_back = Color.FromArgb(255, 255, 255);
            Color _bogiep_header_cell_fore = Color.FromArgb(45, 45, 45);

            if (invoice_line_type == PurchaseLineTypes.Column)
            {
                // These two settings go on the grid-wide Override, so they apply to whichever row
                // is active, not only to Row.
                GridLines.DisplayLayout.Override.ActiveRowAppearance.BackColorDisabled = _bogiep_header_cell_no_edit_back;
                GridLines.DisplayLayout.Override.ActiveRowAppearance.ForeColorDisabled = _bogiep_header_cell_no_edit_fore;

                Row.Cells["LeveringsDato"].Appearance.BackColor = _bogiep_header_cell_back;
                Row.Cells["LeveringsDato"].Appearance.ForeColor = _bogiep_header_cell_fore;

                Row.Cells["LinieType"].Appearance.BackColor = _bogiep_header_cell_back;
                Row.Cells["LinieType"].Appearance.ForeColor = _bogiep_header_cell_fore;

                Row.Cells["VareNr"].Appearance.BackColor = _bogiep_header_cell_back;
                Row.Cells["VareNr"].Appearance.ForeColor = _bogiep_header_cell_fore;
                Row.Cells["VareNr"].TabStop = DefaultableBoolean.False;

                Row.Cells["Betegnelse"].Appearance.BackColor = _bogiep_header_cell_back;
                Row.Cells["Betegnelse"].Appearance.ForeColor = _bogiep_header_cell_fore;

                // Each disabled cell gets the same pair of colours for both its enabled and its
                // disabled appearance, so it looks the same in either state.
                Row.Cells["note"].Activation = Activation.Disabled;
                Row.Cells["note"].Appearance.BackColorDisabled = _bogiep_header_cell_no_edit_back;
                Row.Cells["note"].Appearance.ForeColorDisabled = _bogiep_header_cell_no_edit_fore;
                Row.Cells["note"].Appearance.BackColor = _bogiep_header_cell_no_edit_back;
                Row.Cells["note"].Appearance.ForeColor = _bogiep_header_cell_no_edit_fore;

                Row.Cells["Antal"].Activation = Activation.Disabled;
                Row.Cells["Antal"].Appearance.BackColorDisabled = _bogiep_header_cell_no_edit_back;
                Row.Cells["Antal"].Appearance.ForeColorDisabled = _bogiep_header_cell_no_edit_fore;
                Row.Cells["Antal"].Appearance.BackColor = _bogiep_header_cell_no_edit_back;
                Row.Cells["Antal"].Appearance.ForeColor = _bogiep_header_cell_no_edit_fore;

                Row.Cells["Dim"].Activation = Activation.Disabled;
                Row.Cells["Dim"].Appearance.BackColorDisabled = _bogiep_header_cell_no_edit_back;
                Row.Cells["Dim"].Appearance.ForeColorDisabled = _bogiep_header_cell_no_edit_fore;
                Row.Cells["Dim"].Appearance.BackColor = _bogiep_header_cell_no_edit_back;
                Row.Cells["Dim"].Appearance.ForeColor = _bogiep_header_cell_no_edit_fore;

                Row.Cells["Enhed"].Activation = Activation.Disabled;
                Row.Cells["Enhed"].Appearance.BackColorDisabled = _bogiep_header_cell_no_edit_back;
                Row.Cells["Enhed"].Appearance.ForeColorDisabled = _bogiep_header_cell_no_edit_fore;
                Row.Cells["Enhed"].Appearance.BackColor = _bogiep_header_cell_no_edit_back;
                Row.Cells["Enhed"].Appearance.ForeColor = _bogiep_header_cell_no_edit_fore;

                Row.Cells["Lokation"].Activation = Activation.Disabled;
                Row.Cells["Lokation"].Appearance.BackColorDisabled = _bogiep_header_cell_no_edit_back;
                Row.Cells["Lokation"].Appearance.ForeColorDisabled = _bogiep_header_cell_no_edit_fore;
                Row.Cells["Lokation"].Appearance.BackColor = _bogiep_header_cell_no_edit_back;
                Row.Cells["Lokation"].Appearance.ForeColor = _bogiep_header_cell_no_edit_fore;

                Row.Cells["list_price"].Activation = Activation.Disabled;
                Row.Cells["list_price"].Appearance.BackColorDisabled = _bogiep_header_cell_no_edit_back;
                Row.Cells["list_price"].Appearance.ForeColorDisabled = _bogiep_header_cell_no_edit_fore;
                Row.Cells["list_price"].Appearance.BackColor = _bogiep_header_cell_no_edit_back;
                Row.Cells["list_price"].Appearance.ForeColor = _bogiep_header_cell_no_edit_fore;

                Row.Cells["Avance"].Activation = Activation.Disabled;
                Row.Cells["Avance"].Appearance.BackColorDisabled = _bogiep_header_cell_no_edit_back;
                Row.Cells["Avance"].Appearance.ForeColorDisabled = _bogiep_header_cell_no_edit_fore;
                Row.Cells["Avance"].Appearance.BackColor = _bogiep_header_cell_no_edit_back;
                Row.Cells["Avance"].Appearance.ForeColor = _bogiep_header_cell_no_edit_fore;

                Row.Cells["Pris"].Activation = Activation.Disabled;
                Row.Cells["Pris"].Appearance.BackColorDisabled = _bogiep_header_cell_no_edit_back;
                Row.Cells["Pris"].Appearance.ForeColorDisabled = _bogiep_header_cell_no_edit_fore;
                Row.Cells["Pris"].Appearance.BackColor = _bogiep_header_cell_no_edit_back;
                Row.Cells["Pris"].Appearance.ForeColor = _bogiep_header_cell_no_edit_fore;

                Row.Cells["RabatPct"].Activation = Activation.Disabled;
                Row.Cells["RabatPct"].Appearance.BackColorDisabled = _bogiep_header_cell_no_edit_back;
                Row.Cells["RabatPct"].Appearance.ForeColorDisabled = _bogiep_header_cell_no_edit_fore;
                Row.Cells["RabatPct"].Appearance.BackColor = _bogiep_header_cell_no_edit_back;
                Row.Cells["RabatPct"].Appearance.ForeColor = _bogiep_header_cell_no_edit_fore;

                Row.Cells["Ialt"].Activation = Activation.Disabled;
                Row.Cells["Ialt"].Appearance.BackColorDisabled = _bogiep_header_cell_no_edit_back;
                Row.Cells["Ialt"].Appearance.ForeColorDisabled = _bogiep_header_cell_no_edit_fore;
                Row.Cells["Ialt"].Appearance.BackColor = _bogiep_header_cell_no_edit_back;
                Row.Cells["Ialt"].Appearance.ForeColor = _bogiep_header_cell_no_edit_fore;

                Row.Cells["Proj_hvd_id"].Activation = Activation.Disabled;
                Row.Cells["Proj_hvd_id"].Appearance.BackColorDisabled = _bogiep_header_cell_no_edit_back;
                Row.Cells["Proj_hvd_id"].Appearance.ForeColorDisabled = _bogiep_header_cell_no_edit_fore;
                Row.Cells["Proj_hvd_id"].Appearance.BackColor = _bogiep_header_cell_no_edit_back;
                Row.Cells["Proj_hvd_id"].Appearance.ForeColor = _bogiep_header_cell_no_edit_fore;

                Row.Cells["sales_price"].Activation = Activation.Disabled;
                Row.Cells["sales_price"].Appearance.BackColorDisabled = _bogiep_header_cell_no_edit_back;
                Row.Cells["sales_price"].Appearance.ForeColorDisabled = _bogiep_header_cell_no_edit_fore;
                Row.Cells["sales_price"].Appearance.BackColor = _bogiep_header_cell_no_edit_back;
                Row.Cells["sales_price"].Appearance.ForeColor = _bogiep_header_cell_no_edit_fore;

                Row.Cells["tax_code"].Activation = Activation.Disabled;
                Row.Cells["tax_code"].Appearance.BackColorDisabled = _bogiep_header_cell_no_edit_back;
                Row.Cells["tax_code"].Appearance.ForeColorDisabled = _bogiep_header_cell_no_edit_fore;
                Row.Cells["tax_code"].Appearance.BackColor = _bogiep_header_cell_no_edit_back;
                Row.Cells["tax_code"].Appearance.ForeColor = _bogiep_header_cell_no_edit_fore;

                Row.Cells["NotatText"].Activation = Activation.Disabled;
                Row.Cells["NotatText"].Appearance.BackColorDisabled = _bogiep_header_cell_no_edit_back;
                Row.Cells["NotatText"].Appearance.ForeColorDisabled = _bogiep_header_cell_no_edit_fore;
                Row.Cells["NotatText"].Appearance.BackColor = _bogiep_header_cell_no_edit_back;
                Row.Cells["NotatText"].Appearance.ForeColor = _bogiep_header_cell_no_edit_fore;

                Row.Cells["LinieNr"].Activation = Activation.Disabled;
                Row.Cells["LinieNr"].Appearance.BackColorDisabled = _bogiep_header_cell_no_edit_back;
                Row.Cells["LinieNr"].Appearance.ForeColorDisabled = _bogiep_header_cell_no_edit_fore;
                Row.Cells["LinieNr"].Appearance.BackColor = _bogiep_header_cell_no_edit_back;
                Row.Cells["LinieNr"].Appearance.ForeColor = _bogiep_header_cell_no_edit_fore;
            }
            else if (invoice_line_type == PurchaseLineTypes.Wage ||
                invoice_line_type == PurchaseLineTypes.Produkt)
            {
                Row.Cells["LeveringsDato"].Appearance.BackColor = _bogiep_header_cell_back;
                Row.Cells["LeveringsDato"].Appearance.ForeColor = _bogiep_header_cell_fore;

                Row.Cells["LinieType"].Appearance.BackColor = _bogiep_header_cell_back;
                Row.Cells["LinieType"].Appearance.ForeColor = _bogiep_header_cell_fore;

                Row.Cells["VareNr"].Appearance.BackColor = _bogiep_header_cell_back;
                Row.Cells["VareNr"].Appearance.ForeColor = _bogiep_header_cell_fore;
                Row.Cells["VareNr"].TabStop = DefaultableBoolean.True;

                Row.Cells["Betegnelse"].Appearance.BackColor = _bogiep_header_cell_back;
                Row.Cells["Betegnelse"].Appearance.ForeColor = _bogiep_header_cell_fore;

                Row.Cells["note"].Appearance.BackColor = _bogiep_header_cell_back;
                Row.Cells["note"].Appearance.ForeColor = _bogiep_header_cell_fore;

                Row.Cells["Antal"].Appearance.BackColor = _bogiep_header_cell_back;
                Row.Cells["Antal"].Appearance.ForeColor = _bogiep_header_cell_fore;

                Row.Cells["Dim"].Appearance.BackColor = _bogiep_header_cell_back;
                Row.Cells["Dim"].Appearance.ForeColor = _bogiep_header_cell_fore;

                Row.Cells["Enhed"].Appearance.BackColor = _bogiep_header_cell_back;
                Row.Cells["Enhed"].Appearance.ForeColor = _bogiep_header_cell_fore;

                // Both branches assign identical colours, so Lokation looks the same for Wage and
                // Produkt lines.
                if (invoice_line_type == PurchaseLineTypes.Wage)
                {
                    Row.Cells["Lokation"].Appearance.BackColor = _bogiep_header_cell_back;
                    Row.Cells["Lokation"].Appearance.ForeColor = _bogiep_header_cell_fore;
                }
                else if (invoice_line_type == PurchaseLineTypes.Produkt)
                {
                    Row.Cells["Lokation"].Appearance.BackColor = _bogiep_header_cell_back;
                    Row.Cells["Lokation"].Appearance.ForeColor = _bogiep_header_cell_fore;
                }

                Row.Cells["list_price"].Appearance.BackColor = _bogiep_header_cell_back;
                Row.Cells["list_price"].Appearance.ForeColor = _bogiep_header_cell_fore;

                Row.Cells["Avance"].Appearance.BackColor = _bogiep_header_cell_back;
                Row.Cells["Avance"].Appearance.ForeColor = _bogiep_header_cell_fore;

                Row.Cells["Pris"].Appearance.BackColor = _bogiep_header_cell_back;
                Row.Cells["Pris"].Appearance.ForeColor = _bogiep_header_cell_fore;

                Row.Cells["RabatPct"].Appearance.BackColor = _bogiep_header_cell_back;
                Row.Cells["RabatPct"].Appearance.ForeColor = _bogiep_header_cell_fore;

                Row.Cells["Ialt"].Appearance.BackColor = _bogiep_header_cell_back;
                Row.Cells["Ialt"].Appearance.ForeColor = _bogiep_header_cell_fore;
                // Ialt also gets a disabled fore colour, so its text keeps the dark colour
                // whenever the cell is disabled.
                Row.Cells["Ialt"].Appearance.ForeColorDisabled = _bogiep_header_cell_fore;

                Row.Cells["Proj_hvd_id"].Appearance.BackColor = _bogiep_header_cell_back;
                Row.Cells["Proj_hvd_id"].Appearance.ForeColor = _bogiep_header_cell_fore;

                Row.Cells["sales_price"].Appearance.BackColor = _bogiep_header_cell_back;
                Row.Cells["sales_price"].Appearance.ForeColor = _bogiep_header_cell_fore;

                Row.Cells["tax_code"].Appearance.BackColor = _bogiep_header_cell_back;
                Row.Cells["tax_code"].Appearance.ForeColor = _bogiep_header_cell_fore;

                Row.Cells["NotatText"].Appearance.BackColor = _bogiep_header_cell_back;
                Row.Cells["NotatText"].Appearance.ForeColor = _bogiep_header_cell_fore;

                Row.Cells["LinieNr"].Appearance.BackColor = _bogiep_header_cell_back;
                Row.Cells["LinieNr"].Appearance.ForeColor = _bogiep_header_cell_fore;
            }
        }

        /// <summary>
        /// Applies one GridLineCellStatus to each named column through SetCellColors.
        /// LeveringsDato, LinieType, VareNr and Betegnelse are enabled for every line type. Column
        /// lines disable the remaining columns, and Wage and Produkt lines enable them. Any other
        /// type leaves those columns as they were. Ialt is never editable for either group; it only
        /// gets a line style, which differs for Column lines.
        /// </summary>
        void SetLineCellColors(UltraGridRow Row, PurchaseLineTypes invoice_line_type)
        {
            SetCellColors(Row.Cells["LeveringsDato"], GridLineCellStatus.Enable);
            SetCellColors(Row.Cells["LinieType"], GridLineCellStatus.Enable);
            SetCellColors(Row.Cells["VareNr"], GridLineCellStatus.Enable);
            // TabStop is set to True for every line type here, whereas SetLineCellColors_old sets
            // it to False for Column lines.
            Row.Cells["VareNr"].TabStop = DefaultableBoolean.True;
            SetCellColors(Row.Cells["Betegnelse"], GridLineCellStatus.Enable);

            if (invoice_line_type == PurchaseLineTypes.Column)
            {
                SetCellColors(Row.Cells["note"], GridLineCellStatus.Disable);
                SetCellColors(Row.Cells["Antal"], GridLineCellStatus.Disable);
                SetCellColors(Row.Cells["Dim"], GridLineCellStatus.Disable);
                SetCellColors(Row.Cells["Enhed"], GridLineCellStatus.Disable);
                SetCellColors(Row.Cells["Lokation"], GridLineCellStatus.Disable);
                SetCellColors(Row.Cells["list_price"], GridLineCellStatus.Disable);
                SetCellColors(Row.Cells["Avance"], GridLineCellStatus.Disable);
                SetCellColors(Row.Cells["Pris"], GridLineCellStatus.Disable);
                SetCellColors(Row.Cells["RabatPct"], GridLineCellStatus.Disable);
                // Passing Column makes SetCellColors pick "GridCellTextLineDisabled" instead of
                // "GridCellLineDisabled".
                SetCellColors(Row.Cells["Ialt"], GridLineCellStatus.Disable_style_line, PurchaseLineTypes.Column);
                SetCellColors(Row.Cells["Proj_hvd_id"], GridLineCellStatus.Disable);
                SetCellColors(Row.Cells["sales_price"], GridLineCellStatus.Disable);
                SetCellColors(Row.Cells["tax_code"], GridLineCellStatus.Disable);
                // NotatText, BatchNoText and SerieNrText are styled only when the row's band
                // defines them. Every other column name in this method must exist in the band.
                if(Row.Band.Columns.Exists("NotatText")) SetCellColors(Row.Cells["NotatText"], GridLineCellStatus.Disable);
                SetCellColors(Row.Cells["LinieNr"], GridLineCellStatus.Disable);
                if (Row.Band.Columns.Exists("BatchNoText")) SetCellColors(Row.Cells["BatchNoText"], GridLineCellStatus.Disable);
                if (Row.Band.Columns.Exists("SerieNrText")) SetCellColors(Row.Cells["SerieNrText"], GridLineCellStatus.Disable);
            }
            else if (invoice_line_type == PurchaseLineTypes.Wage || invoice_line_type == PurchaseLineTypes.Produkt)
            {
                SetCellColors(Row.Cells["note"], GridLineCellStatus.Enable);
                SetCellColors(Row.Cells["Antal"], GridLineCellStatus.Enable);
                SetCellColors(Row.Cells["Dim"], GridLineCellStatus.Enable);
                SetCellColors(Row.Cells["Enhed"], GridLineCellStatus.Enable);
                SetCellColors(Row.Cells["Lokation"], GridLineCellStatus.Enable);

                SetCellColors(Row.Cells["list_price"], GridLineCellStatus.Enable);
                SetCellColors(Row.Cells["Avance"], GridLineCellStatus.Enable);
                SetCellColors(Row.Cells["Pris"], GridLineCellStatus.Enable);
                SetCellColors(Row.Cells["RabatPct"], GridLineCellStatus.Enable);
                // No type is passed, so the two-argument overload uses Wage and Ialt gets
                // "GridCellLineDisabled" for both Wage and Produkt lines.
                SetCellColors(Row.Cells["Ialt"], GridLineCellStatus.Disable_style_line);
                SetCellColors(Row.Cells["Proj_hvd_id"], GridLineCellStatus.Enable);
                SetCellColors(Row.Cells["sales_price"], GridLineCellStatus.Enable);
                SetCellColors(Row.Cells["tax_code"], GridLineCellStatus.Enable);
                if (Row.Band.Columns.Exists("NotatText")) SetCellColors(Row.Cells["NotatText"], GridLineCellStatus.Enable);
                SetCellColors(Row.Cells["LinieNr"], GridLineCellStatus.Enable);
                if (Row.Band.Columns.Exists("BatchNoText")) SetCellColors(Row.Cells["BatchNoText"], GridLineCellStatus.Enable);
                if (Row.Band.Columns.Exists("SerieNrText")) SetCellColors(Row.Cells["SerieNrText"], GridLineCellStatus.Enable);
            }
        }

        /// <summary>
        /// Defaults the line type to Wage. The type matters only for Disable_style_line, where
        /// every value other than Column gives the same style.
        /// </summary>
        void SetCellColors(UltraGridCell Cell, GridLineCellStatus StatusEnable)
        {
            SetCellColors(Cell, StatusEnable, PurchaseLineTypes.Wage);
        }

        /// <summary>
        /// Turns a status into an Activation value and a StyleResourceName. Disable and
        /// Disable_style_line both make the cell non-editable and differ only in the style. Enable
        /// allows editing with "GridCellLine". A status outside these three leaves the cell
        /// untouched.
        /// </summary>
        void SetCellColors(UltraGridCell Cell, GridLineCellStatus StatusEnable, PurchaseLineTypes invoice_line_type)
        {
            if (StatusEnable == GridLineCellStatus.Disable)
            {
                Cell.Activation = Activation.Disabled;
                Cell.Appearance.StyleResourceName = "Hide";
            }
            else if (StatusEnable == GridLineCellStatus.Enable)
            {
                Cell.Activation = Activation.AllowEdit;
                Cell.Appearance.StyleResourceName = "GridCellLine";
            }
            else if (StatusEnable == GridLineCellStatus.Disable_style_line)
            {
                Cell.Activation = Activation.Disabled;

                // Column lines get the text-line variant of the disabled style. Every other line
                // type gets the plain line variant.
                if(invoice_line_type == PurchaseLineTypes.Column)
                {
                    Cell.Appearance.StyleResourceName = "GridCellTextLineDisabled";
                }
                else
                {
                    Cell.Appearance.StyleResourceName = "GridCellLineDisabled";
                }
            }
        }

        /// <summary>
        /// Uses a bool instead of GridLineCellStatus: true makes the cell editable, false disables
        /// it. Each state gets its own fixed colour pair, written to both the normal and the
        /// disabled appearance.
        /// </summary>
        void SetCellColors_old(UltraGridCell Cell, bool StatusEnable)
        {
            // new  cells settings (non-editable columns only.
            Color _bogiep_header_cell_no_edit_back = Color.FromArgb(240, 240, 240);
            Color _bogiep_header_cell_no_edit_fore = Color.Transparent;

            Color _bogiep_header_cell_back = Color.FromArgb(255, 255, 255);
            Color _bogiep_header_cell_fore = Color.FromArgb(45, 45, 45);

            // Runs on every call and sets the active-row disabled colours for the whole GridLines
            // grid, whichever cell is passed.
            GridLines.DisplayLayout.Override.ActiveRowAppearance.BackColorDisabled = _bogiep_header_cell_no_edit_back;
            GridLines.DisplayLayout.Override.ActiveRowAppearance.ForeColorDisabled = _bogiep_header_cell_no_edit_fore;

            if (StatusEnable) // enabled cells
            {
                Cell.Activation = Activation.AllowEdit;

                Cell.Appearance.BackColorDisabled = _bogiep_header_cell_back;
                Cell.Appearance.ForeColorDisabled = _bogiep_header_cell_fore;
                Cell.Appearance.BackColor = _bogiep_header_cell_back;
                Cell.Appearance.ForeColor = _bogiep_header_cell_fore;
            }
            else // disabled cells
            {
                Cell.Activation = Activation.Disabled;
                Cell.Appearance.BackColorDisabled = _bogiep_header_cell_no_edit_back;
                Cell.Appearance.ForeColorDisabled = _bogiep_header_cell_no_edit_fore;
                Cell.Appearance.BackColor = _bogiep_header_cell_no_edit_back;
                Cell.Appearance.ForeColor = _bogiep_header_cell_no_edit_fore;
            }
        }

        /// <summary>
        /// Closes any line-remark alert still open, then shows a new one only when
        /// ShowPopupRemarkPurch is true and Remark is non-empty. So moving to a product without a
        /// remark still removes the previous product's alert. The title line shows the product as
        /// "(ProductNo)  ProductName". Example: "(A12)  Screw".
        /// </summary>
        void ShowLineRemarkPopup(string ProductNo, string ProductName, string Remark, bool ShowPopupRemarkPurch)
        {
            RemoveLineRemarkPopup();

            if (ShowPopupRemarkPurch && !string.IsNullOrEmpty(Remark))
            {
                // The string beginning with "[LineRemark] " carries the marker that
                // RemoveLineRemarkPopup searches for in window keys, so these alerts can later be
                // told apart from other alerts on DesktopAlert_header.
                MessageBoxLandaro_popup.Show(DesktopAlert_header,
                            "Vare BEMÆRK!", Remark, 
                            "(" + ProductNo + ")" + "  " + ProductName, 
                            "[LineRemark] " + ProductNo,
                            false, new Size(300, 200), false,
                            DefaultableBoolean.False, 5000, Color.FromArgb(181, 239, 254), Color.FromArgb(223, 241, 252),
                            12);
            }
        }

        /// <summary>
        /// Walks the open alert windows of DesktopAlert_header and closes each one whose key
        /// contains "[LineRemark]". Alerts without that marker stay open.
        /// </summary>
        void RemoveLineRemarkPopup()
        {
            int RemoveLinestoPopup = 0;

            if (DesktopAlert_header.HasOpenWindows)
            {
                foreach (UltraDesktopAlertWindowInfo x in DesktopAlert_header.OpenWindows)
                {
                    if (x.Key.Contains("[LineRemark]"))
                    {
                        x.Close();
                    }

                    RemoveLinestoPopup = RemoveLinestoPopup + x.Bounds.Size.Height;
                }
            }
        }

        #endregion


        #region remark / bemærkning

        /// <summary>
        /// Shows the remark of the active GridLines row in a modal, read-only NotatForm titled
        /// "Bemærkning". Before calling, GridLines.ActiveRow must be set and its "remark" cell
        /// value must be non-null, or the ToString call throws.
        /// </summary>
        string remark_dialog_popup()
        {
            string remark_text = "";

            NotatForm f1 = new NotatForm();

            f1.Text = "Bemærkning";

            f1.tbNotat.Text = GridLines.ActiveRow.Cells["remark"].Value.ToString();

            // Puts the caret at the start with nothing selected, so the remark is not shown
            // highlighted when the dialog opens.
            f1.tbNotat.Select(0, 0);
            f1.Readonly = true;

            f1.ShowDialog();
            // A form opened with ShowDialog is hidden, not disposed, when it closes, so it is
            // disposed here once the dialog returns.
            f1.Dispose();

            return remark_text;
        }




        #endregion

        /// <summary>
        /// For each data row of band 0 in GridOrders, checks three things: the row is locked, it is
        /// locked by GlobalVar._CurrentUser, and no form titled GetFormTitle(number) + " - åben"
        /// exists. If all three hold, it activates that row and calls ToolClick_udlaes(false, ...)
        /// on a new db_conn. Nothing happens when GridOrders has no rows. MainListData runs before
        /// the scan.
        /// </summary>
        private void FindCloseLockedAnnex()
        {
            if (GridOrders.Rows.Count != 0)
            {
                MainListData(true, -1, SelectRowOn.lastrow);

                foreach (var row in GridOrders.DisplayLayout.Bands[0].GetRowEnumerator(GridRowType.DataRow))
                {
                    bool locked;
                    // TryParse leaves locked false when the value does not parse, so such rows are
                    // skipped. An unparsable BilagsNr becomes 0.
                    bool.TryParse(row.Cells["Locked"].Value.ToString(), out locked);

                    int po_no;
                    int.TryParse(row.Cells["BilagsNr"].Value.ToString(), out po_no);
                    // The window title is built with GetFormTitle plus " - åben", so an order that
                    // already has its own open window is not released.
                    if (locked == true && row.Cells["LockedBy"].Value.ToString() == GlobalVar._CurrentUser
                        && form_tools.DoFormExist(GetFormTitle(po_no.ToString()) + " - åben") == null)
                    {
                        // Clears the current activation and selection, then activates the row at
                        // the matched row's Index. The BilagsNr read back from ActiveRow is
                        // compared with po_no, so ToolClick_udlaes runs only when the activated
                        // row is the one that matched.
                        GridOrders.ActiveRow = null;
                        GridOrders.Selected.Rows.Clear();
                        GridOrders.Rows[row.Index].Activate();

                        int BilagsNr;
                        int.TryParse(GridOrders.ActiveRow.Cells["BilagsNr"].Value.ToString(), out BilagsNr);

                        if (BilagsNr == po_no)
                        {
                            // udlås & luk
                            using (var db_conn = new db_conn("" + this.Name + " FindCloseLockedAnnex"))
                            {
                                // The connection is labelled with the form's Name and this
                                // method's name, and it is disposed as soon as ToolClick_udlaes
                                // returns.
                                ToolClick_udlaes(false, db_conn);
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Picks one of four title prefixes from IsArchive and OrderFormType, then appends the
        /// number in brackets. Example: not archived, Order, "1234" gives "Købsordre:  ( 1234 )",
        /// with two spaces after the colon because both pieces add one. Any other OrderFormType
        /// returns "".
        /// </summary>
        string GetFormTitle(string annex_no)
        {
            string form_title = "";
            if (IsArchive)
            {
                if (OrderFormType == OrderFormType.Invoice)
                {
                    form_title = "Bogførte købsfaktura: " + " ( " + annex_no + " )";
                }
                else if (OrderFormType == OrderFormType.Order)
                {
                    form_title = "Bogførte købsordre: " + " ( " + annex_no + " )";
                }
            }
            else
            {
                if (OrderFormType == OrderFormType.Invoice)
                {
                    form_title = "Købsfaktura: " + " ( " + annex_no + " )";
                }
                else if (OrderFormType == OrderFormType.Order)
                {
                    form_title = "Købsordre: " + " ( " + annex_no + " )";
                }
            }

            return form_title;
        }

        /// <summary>
        /// Builds diagnostic text with the header's id and BilagsNr, a flag and exstra_msg, each on
        /// its own line and framed by newlines. Example: id 17, BilagsNr 1001 and "x" give "po_id:
        /// 17", "po_no: 1001", "bsHeaderItem: False" and "x". The value after "bsHeaderItem:" is
        /// True when bsHeaderItem is null. Values that fail to convert stay 0, and the empty catch
        /// means the text is always returned.
        /// </summary>
        string get_error_detail(string exstra_msg)
        {
            int po_id = 0;
            int po_no = 0;
            bool po_is_null = false;

            try
            {
                if (bsHeaderItem != null)
                {
                    po_is_null = false;
                    int.TryParse(Convert.ToString(bsHeaderItem.id), out po_id);
                    int.TryParse(Convert.ToString(bsHeaderItem.BilagsNr), out po_no);
                }
                else
                {
                    po_is_null = true;
                }
            }
            catch { }
            
            return Environment.NewLine + "po_id: " + po_id.ToString() + Environment.NewLine + "po_no: " + po_no.ToString() + Environment.NewLine + "bsHeaderItem: " + po_is_null.ToString() + Environment.NewLine + exstra_msg + Environment.NewLine;
        }


        /// <summary>
        /// convert a list og generic ojects to a datatable
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <returns></returns>
        public static DataTable CreateDataTable<T>(IEnumerable<T> list)
        {
            // Uses the public instance properties of T. The same properties array fixes both the
            // column order and the value order, so each value lands in its matching column.
            Type type = typeof(T);
            var properties = type.GetProperties();

            DataTable dataTable = new DataTable();
            dataTable.TableName = typeof(T).FullName;
            foreach (PropertyInfo info in properties)
            {
                // DataColumn does not accept Nullable<T>, so a property of type int? becomes an
                // int column, while reference types keep their own type.
                dataTable.Columns.Add(new DataColumn(info.Name, System.Nullable.GetUnderlyingType(info.PropertyType) ?? info.PropertyType));
            }
            // An empty list gives a table that has all its columns but no rows.
            foreach (T entity in list)
            {
                object[] values = new object[properties.Length];
                for (int i = 0; i < properties.Length; i++)
                {
                    values[i] = properties[i].GetValue(entity);
                }

                dataTable.Rows.Add(values);
            }
            return dataTable;
        }

        /// <summary>
        /// Turns on formatting for the editor's first binding with "#,##0.00": two decimals and
        /// group separators of the current culture. In en-US, 1234.5 shows as "1,234.50". The
        /// editor must already have at least one binding.
        /// </summary>
        private void FormatBoundUltraTextEditor(UltraTextEditor _thisTextBox)
        {
            _thisTextBox.DataBindings[0].FormattingEnabled = true;
            _thisTextBox.DataBindings[0].FormatString = "#,##0.00";
        }

        /// <summary>
        /// Finds a creditor row whose KreditorNr equals _kreNo, using a DataTable.Select filter. A
        /// null number is searched as "", and single quotes are doubled so the filter stays valid.
        /// Example: "O'Neil" gives KreditorNr='O''Neil'. Returns the first match, or null when
        /// nothing matches or Select throws, for example when the column is missing.
        /// </summary>
        private DataRow GetKreFromDataTableByDebNo(DataTable _dtKre, string _kreNo)
        {
            DataRow _kreRow = null;

            try
            {
                DataRow[] _dr = _dtKre.Select("KreditorNr='" + (_kreNo ?? "").Replace("'", "''") + "'");

                if (_dr.Length != 0)
                { _kreRow = _dr[0]; }
                else
                { _kreRow = null; }
            }
            catch
            {
                _kreRow = null;
            }

            return _kreRow;
        }

        /// <summary>
        /// Returns the Gruppe value for the creditor number, found with the same quote-escaped
        /// filter. When several rows match, the loop keeps the last one: Gruppe 3 then 5 gives 5.
        /// No match gives -1. On an exception the method returns whatever value it held when the
        /// exception occurred, which is -1 if no row had parsed yet.
        /// </summary>
        private int GetKreditorGruppe(DataTable _dtFind, string _kontoNr)
        {
            int i = -1;

            try
            {
                DataRow[] _dr = _dtFind.Select("KreditorNr='" + (_kontoNr ?? "").Replace("'", "''") + "'");

                foreach (DataRow row in _dr)
                {
                    i = Int32.Parse(row["Gruppe"].ToString());
                }
            }
            catch { }

            return i;
        }
    }
}
