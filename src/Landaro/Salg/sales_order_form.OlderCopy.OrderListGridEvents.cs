/*
 * Configures and reacts to the sales order list grid and to the not-detailed-invoice option on the
 * same form. When the grid layout is initialized, the code applies a fixed column order, captions,
 * widths and number formats, captures that layout as the default, and then selects a layout keyed
 * by the form's name; the column chooser handler is later given the captured default. As each row
 * loads, a department name is written into an unbound column, and the status cell and row selector
 * are coloured by status id. Activating a row updates the currency labels, window title and
 * documents icon from that row, and double-clicking a row on the first tab switches to the second
 * tab and calls IndlaesBilag. Unchecking the not-detailed-invoice option writes the head record
 * back through the connection and then rebinds the line grid and recalculates the totals.
 */
using FastReport.Data;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using MenuToolLib;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Produktion;
using Landaro.Reports;
using Landaro.Utilities;
using SplashScreen;
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ToolLib;

namespace Landaro.Salg
{
    public partial class sales_order_form : Form
    {
        /// <summary>
        /// Builds the default layout of the list grid's first band and is run from
        /// InitializeLayout. Every column it touches is looked up by key, so each of these columns
        /// must exist in the bound data, except department_str, which is created here when missing.
        /// </summary>
        private void gridBilag_reset_displaylayout()
        {
            // Running visible-position counter; each block below increments it first, so positions
            // start at 1. Traced through: OrdreStatus 1, BilagsNr 2, BilagsDato 3, FakKundeNr 4,
            // FakKundeNavn 5, KundeReference 6, FakKundeAdr1 7 and so on up to Ialt 15. With
            // departments licensed, department is 16, department_str 17 and LeveringsDato 18;
            // without the licence, LeveringsDato becomes 16 and Alfa3 ends at 18.
            int v = 0;
            UltraGridBand band = this.grid_sales_order_list.DisplayLayout.Bands[0];

            // These columns only get a caption here and receive no visible position of their own.
            band.Columns["FakKundeAtt"].Header.Caption = "KundeAtt.";
            band.Columns["Ialt"].Header.Caption = "I alt";
            band.Columns["PDFEMail"].Header.Caption = "Afsender Email";
            band.Columns["OrdreReference"].Header.Caption = "Vores ref.";
            band.Columns["EANKontakt"].Header.Caption = "EAN Kontakt";
            band.Columns["EANNr"].Header.Caption = "EAN Nr.";

            v += 1;
            band.Columns["OrdreStatus"].Header.Caption = "Status";
            // Width, MinWidth and MaxWidth are all 120, so the user cannot resize the status
            // column.
            band.Columns["OrdreStatus"].Width = 120;
            band.Columns["OrdreStatus"].MinWidth = 120;
            band.Columns["OrdreStatus"].MaxWidth = 120;
            band.Columns["OrdreStatus"].Header.VisiblePosition = v;
            band.Columns["OrdreStatus"].Hidden = false;
            band.Columns["OrdreStatus"].CellAppearance.TextHAlign = HAlign.Left;

            v += 1;
            band.Columns["BilagsNr"].Header.Caption = "BilagNr.";
            band.Columns["BilagsNr"].Width = 50;
            band.Columns["BilagsNr"].MinWidth = 50;
            // The filter row of the document number column gets no clear button, and its operator
            // is shown above the operand instead of beside it.
            band.Columns["BilagsNr"].FilterClearButtonVisible = DefaultableBoolean.False;
            band.Columns["BilagsNr"].FilterOperatorLocation = FilterOperatorLocation.AboveOperand;
            band.Columns["BilagsNr"].Header.VisiblePosition = v;
            band.Columns["BilagsNr"].Hidden = false;
            band.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Center;

            v += 1;
            band.Columns["BilagsDato"].Header.Caption = "Bilagsdato";
            band.Columns["BilagsDato"].Width = 75;
            band.Columns["BilagsDato"].Header.VisiblePosition = v;
            band.Columns["BilagsDato"].Hidden = false;
            band.Columns["BilagsDato"].CellAppearance.TextHAlign = HAlign.Center;

            v += 1;
            band.Columns["FakKundeNr"].Header.Caption = "KundeNr.";
            band.Columns["FakKundeNr"].Width = 75;
            band.Columns["FakKundeNr"].Header.VisiblePosition = v;
            band.Columns["FakKundeNr"].Hidden = false;
            band.Columns["FakKundeNr"].CellAppearance.TextHAlign = HAlign.Left;

            v += 1;
            band.Columns["FakKundeNavn"].Header.Caption = "KundeNavn";
            band.Columns["FakKundeNavn"].Width = 150;
            band.Columns["FakKundeNavn"].Header.VisiblePosition = v;
            band.Columns["FakKundeNavn"].Hidden = false;
            band.Columns["FakKundeNavn"].CellAppearance.TextHAlign = HAlign.Left;

            v += 1;
            band.Columns["KundeReference"].Width = 150;
            band.Columns["KundeReference"].Header.VisiblePosition = v;
            band.Columns["KundeReference"].Hidden = false;
            band.Columns["KundeReference"].CellAppearance.TextHAlign = HAlign.Left;

            v += 1;
            band.Columns["FakKundeAdr1"].Header.Caption = "KundeAdresse";
            band.Columns["FakKundeAdr1"].Width = 150;
            band.Columns["FakKundeAdr1"].Header.VisiblePosition = v;
            band.Columns["FakKundeAdr1"].Hidden = false;
            band.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = HAlign.Left;

            v += 1;
            band.Columns["FakKundePostNr"].Header.Caption = "KundePostNr.";
            band.Columns["FakKundePostNr"].Width = 60;
            band.Columns["FakKundePostNr"].Header.VisiblePosition = v;
            band.Columns["FakKundePostNr"].Hidden = false;
            band.Columns["FakKundePostNr"].CellAppearance.TextHAlign = HAlign.Center;

            v += 1;
            band.Columns["FakKundeBy"].Header.Caption = "KundeBy";
            band.Columns["FakKundeBy"].Width = 150;
            band.Columns["FakKundeBy"].Header.VisiblePosition = v;
            band.Columns["FakKundeBy"].Hidden = false;
            band.Columns["FakKundeBy"].CellAppearance.TextHAlign = HAlign.Left;

            v += 1;
            band.Columns["FakKundeLand"].Header.Caption = "KundeLand";
            band.Columns["FakKundeLand"].Width = 150;
            band.Columns["FakKundeLand"].Header.VisiblePosition = v;
            // The country column keeps its place in the order but starts out hidden; Moms,
            // LeveringsDato, Alfa2 and Alfa3 below are handled the same way.
            band.Columns["FakKundeLand"].Hidden = true;
            band.Columns["FakKundeLand"].CellAppearance.TextHAlign = HAlign.Left;

            v += 1;
            band.Columns["Alfa1"].Header.Caption = "Ordretekst";
            band.Columns["Alfa1"].Width = 150;
            band.Columns["Alfa1"].Header.VisiblePosition = v;
            band.Columns["Alfa1"].Hidden = false;
            band.Columns["Alfa1"].CellAppearance.TextHAlign = HAlign.Left;

            v += 1;
            band.Columns["LockedBy"].Header.Caption = "Låst af";
            band.Columns["LockedBy"].Width = 75;
            band.Columns["LockedBy"].Header.VisiblePosition = v;
            band.Columns["LockedBy"].Hidden = false;
            band.Columns["LockedBy"].CellAppearance.TextHAlign = HAlign.Left;

            v += 1;
            band.Columns["Subtotal"].Header.Caption = "Subtotal";
            band.Columns["Subtotal"].Width = 100;
            band.Columns["Subtotal"].Header.VisiblePosition = v;
            band.Columns["Subtotal"].Hidden = false;
            band.Columns["Subtotal"].CellAppearance.TextHAlign = HAlign.Right;
            // The pattern groups digits and shows two decimals. For example, 1234567.5 is shown as
            // 1,234,567.50, with the actual group and decimal characters taken from the
            // FormatInfo. The same pattern is used for Moms and Ialt.
            band.Columns["Subtotal"].Format = "###,###,###,##0.00";
            band.Columns["Subtotal"].FormatInfo = Landaro.Utilities.tools.NumberFormat(true);

            v += 1;
            band.Columns["Moms"].Header.Caption = "Moms";
            band.Columns["Moms"].Width = 100;
            band.Columns["Moms"].Header.VisiblePosition = v;
            band.Columns["Moms"].Hidden = true;
            band.Columns["Moms"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Moms"].Format = "###,###,###,##0.00";
            band.Columns["Moms"].FormatInfo = Landaro.Utilities.tools.NumberFormat(true);

            v += 1;
            band.Columns["Ialt"].Header.Caption = "I alt";
            band.Columns["Ialt"].Width = 100;
            band.Columns["Ialt"].Header.VisiblePosition = v;
            band.Columns["Ialt"].Hidden = false;
            band.Columns["Ialt"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Ialt"].Format = "###,###,###,##0.00";
            band.Columns["Ialt"].FormatInfo = Landaro.Utilities.tools.NumberFormat(true);

            // Department columns are only set up when the departments module is licensed. In that
            // case the InitializeRow handler fills department_str from the numeric department
            // column.
            if (LicenseUtils.ModDepartments)
            {
                v += 1;
                // The raw department id stays hidden and is excluded from the column chooser. Only
                // the readable name column further down can be made visible by the user.
                band.Columns["department"].Width = 100;
                band.Columns["department"].Header.VisiblePosition = v;
                band.Columns["department"].Hidden = true;
                band.Columns["department"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["department"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

                v += 1;
                // The name column is unbound, so it is added only when it does not exist yet; this
                // keeps repeated layout initialisation from adding it twice. It is read-only and
                // holds values written by InitializeRow.
                if (!band.Columns.Exists("department_str"))
                    band.Columns.Add("department_str");
                band.Columns["department_str"].Header.Caption = "Afdeling";
                band.Columns["department_str"].Width = 100;
                band.Columns["department_str"].Header.VisiblePosition = v;
                band.Columns["department_str"].Hidden = true;
                band.Columns["department_str"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["department_str"].CellActivation = Activation.NoEdit;
                band.Columns["department_str"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }

            v += 1;
            band.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            band.Columns["LeveringsDato"].Width = 75;
            band.Columns["LeveringsDato"].Header.VisiblePosition = v;
            band.Columns["LeveringsDato"].Hidden = true;
            band.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Center;

            v += 1;
            band.Columns["Alfa2"].Header.Caption = "Tekst(1)";
            band.Columns["Alfa2"].Width = 150;
            band.Columns["Alfa2"].Header.VisiblePosition = v;
            band.Columns["Alfa2"].Hidden = true;
            band.Columns["Alfa2"].CellAppearance.TextHAlign = HAlign.Left;

            v += 1;
            band.Columns["Alfa3"].Header.Caption = "Tekst(2)";
            band.Columns["Alfa3"].Width = 150;
            band.Columns["Alfa3"].Header.VisiblePosition = v;
            band.Columns["Alfa3"].Hidden = true;
            band.Columns["Alfa3"].CellAppearance.TextHAlign = HAlign.Left;

            // The first array lists 26 column keys and the second lists 13 of those same keys.
            // Both are handed, together with the band, to the shared grid helper. The department
            // columns appear in neither array.
            string[] vhlp = { "FakKundeAdr1","FakKundeBy","BilagsDato","BilagsNr","FakKundeNr","FakKundeNavn","FakKundeAtt","LockedBy","Valuta","FakKundePostNr","FakKundeLand","OrdreStatus","Moms","Subtotal","Ialt","EANNr","EANKontakt","LevKundeNavn","LevKundeAdr1","OrdreReference","KundeReference","PDFEmail","Alfa1","LeveringsDato","Alfa2","Alfa3"};
            string[] xhlp = { "OrdreStatus", "BilagsNr", "BilagsDato", "FakKundeNr", "FakKundeNavn", "FakKundeAdr1", "FakKundePostNr", "FakKundeBy", "FakKundeLand", "Alfa1", "LockedBy", "Subtotal", "Ialt" };
            ultragrid.set_grid_column_default_settings(band, vhlp, xhlp);
            ultragrid.set_grid_override_settings(grid_sales_order_list, true, true, true, true, AutoFitStyle.ExtendLastColumn);

            // The layout is captured after the defaults above are applied and before the
            // form-named layout is selected. As a result, df_grid_display holds this method's
            // defaults, and the column chooser handler later receives it.
            df_grid_display = ultragrid.get_displaylayout(grid_sales_order_list);
            ultragrid.sel_displaylayout(grid_sales_order_list, this.Name);

            // Header clicks can sort on several columns. The status column sorts with
            // StatusSortComparer rather than by its displayed text.
            band.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;


            band.Columns["OrdreStatus"].SortComparer = new StatusSortComparer();

        }

        /// <summary>
        /// The grid raises this when it lays out its bound data, so every rebinding runs the full
        /// default layout again.
        /// </summary>
        private void grid_sales_order_list_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            gridBilag_reset_displaylayout();
        }
        
        /// <summary>
        /// Passes both layout objects, the grid and the form name to the shared column chooser
        /// routine before the chooser opens.
        /// </summary>
        private void grid_sales_order_list_BeforeColumnChooserDisplayed(object sender, Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventArgs e)
        {
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, grid_sales_order_list, this.Name, e, df_grid_display);
        }
        
        /// <summary>
        /// Runs once for each row as the row is loaded or refreshed. It fills the department name
        /// column and sets the status colours.
        /// </summary>
        private void grid_sales_order_list_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            // Looks up the department name for the row. Any failure is logged and does not stop
            // the row from loading. If no department row matches the id, the name is left empty.
            if (LicenseUtils.ModDepartments)
            {
                try
                {
                    int department_id = 0;
                    // If the department cell is missing or its text is not an integer, the id
                    // stays 0 and the name cell is set to an empty string.
                    if (e.Row.Cells.Exists("department"))
                        int.TryParse(e.Row.Cells["department"].Value.ToString(), out department_id);

                    if (e.Row.Cells.Exists("department_str"))
                    {
                        if (department_id != 0)
                        {
                            // The lookup scans _dt_departments for the first row whose integer id
                            // column equals the row's department id. For example, department 3
                            // shows the name column of the department row whose id is 3.
                            DataRow dtRow = _dt_departments.AsEnumerable().Where(data_row => data_row.Field<int>("id") == department_id).FirstOrDefault();
                            e.Row.Cells["department_str"].Value = dtRow != null ? dtRow["name"].ToString() : "";
                        }
                        else
                            e.Row.Cells["department_str"].Value = "";
                    }
                }
                catch (Exception ex)
                {
                    // The log entry is named from the current time, with slashes and spaces in the
                    // time string turned into underscores and colons removed.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs gridBilag_InitializeRow (#department_str)", ex, "");
                }
            }

            // OrdreStatus_id must hold an int, because the value is cast directly. Ids 0 to 4 each
            // set a named style on the status cell and a matching colour on the row selector:
            // white, yellow (255,241,118), light green (174,213,129), blue grey (144,164,174) and
            // deep blue (0,72,129). Any other id leaves both appearances as they are.
            if ((int)e.Row.Cells["OrdreStatus_id"].Value == 0)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "Rainbow 01 White";
                e.Row.RowSelectorAppearance.BackColor = Color.White;
            }
            else if ((int)e.Row.Cells["OrdreStatus_id"].Value == 1)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "Rainbow 15 Yellow";
                e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(255, 241, 118);
            }
            else if ((int)e.Row.Cells["OrdreStatus_id"].Value == 2)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "Rainbow 12 Light Green";
                e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(174, 213, 129);
            }
            else if ((int)e.Row.Cells["OrdreStatus_id"].Value == 3)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "Rainbow 20 Blue Grey";
                e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(144, 164, 174);
            }
            else if ((int)e.Row.Cells["OrdreStatus_id"].Value == 4)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "Rainbow 07 Deep Blue";
                e.Row.RowSelectorAppearance.BackColor = Color.FromArgb(0, 72, 129);
            }
            else if ((int)e.Row.Cells["OrdreStatus_id"].Value == 5)
            {
            }
        }
        private void grid_sales_order_list_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            // Acts only while the first tab is selected and a real row is active. The second tab
            // is selected before IndlaesBilag runs, and the data adapter and connection given to
            // it are only valid inside this using block.
            if ((int)mcTab.SelectedTab.Index == (int)0)
            {
                if (this.grid_sales_order_list.ActiveRow != null && (int)this.grid_sales_order_list.ActiveRow.Index != (int)-1)
                {
                    using (Landaro.DAL.db_conn db = new Landaro.DAL.db_conn(this.Name))
                    {   mcTab.SelectedTab = mcTab.Tabs[1];
                        mcTab.ActiveTab = mcTab.Tabs[1];

                        IndlaesBilag(db.da, db.cn);
                    }
                }
            }
        }

        private void grid_sales_order_list_AfterRowActivate(object sender, EventArgs e)
        {
            // Index is -1 for rows that are not data rows, so those are ignored.
            if (this.grid_sales_order_list.ActiveRow != null && (int)this.grid_sales_order_list.ActiveRow.Index >= 0)
            {
                int nr_intl = 0;
                int _rowID = 0;
                // If either cell is not an integer, TryParse leaves 0. In that case the title
                // shows ( 0 ).
                int.TryParse(this.grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), out nr_intl);
                int.TryParse(this.grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), out _rowID);

                

                // An empty Valuta cell falls back to the active standard currency. That code is
                // then shown in both currency labels, for example "Valuta  (EUR)".
                this._valuta_label = this.grid_sales_order_list.ActiveRow.Cells["Valuta"].Value.ToString() != "" ? this.grid_sales_order_list.ActiveRow.Cells["Valuta"].Value.ToString() : GlobalVar.ActiveStdValuta;
                this.lTotalFakInklMoms.Text = "Total";
                this.lTotalFakInklMomsFirst.Text = "Valuta  (" + this._valuta_label + ")";
                this.lTotalFakInklMomsLine.Text = "Total";
                this.lTotalFakInklMomsFirstLine.Text = "Valuta  (" + this._valuta_label + ")";

                // For formType 0 the title reads, for example, "Faktura ( 1042 ) - " followed by
                // the customer name; for formType 1 it starts with "Salgsordre". Any other form
                // type keeps the current title.
                if (this.formType == 0)
                    this.Text = "Faktura ( " + _rowID.ToString() + " ) - " + this.grid_sales_order_list.ActiveRow.Cells["FakKundeNavn"].Value.ToString();
                else if (this.formType == 1)
                    this.Text = "Salgsordre ( " + _rowID.ToString() + " ) - " + this.grid_sales_order_list.ActiveRow.Cells["FakKundeNavn"].Value.ToString();

                using (Landaro.DAL.db_conn db = new Landaro.DAL.db_conn(this.Name))
                {
                    try
                    {
                        if (this.grid_sales_order_list.ActiveRow != null)
                        {
                            bool tmp_document = false;
                            // Checks by customer number and document number whether attached
                            // documents exist. The documents toolbar icon then shows the "exists"
                            // image or the plain image. A failing lookup is reported in a message
                            // box instead of stopping activation.
                            tmp_document = Landaro.DAL.db_documents_func.document_exist(this.grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), 1, 1, this.grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), db.da);

                            if (tmp_document)
                            {
                                this.ultraToolbarsManager1.Tools["documents"].SharedProps.AppearancesLarge.Appearance.Image = _image_documents_exits;
                            }
                            else
                            {
                                this.ultraToolbarsManager1.Tools["documents"].SharedProps.AppearancesLarge.Appearance.Image = _image_documents;
                            }
                        }
                        else
                        {
                            this.ultraToolbarsManager1.Tools["documents"].SharedProps.AppearancesLarge.Appearance.Image = _image_documents;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Reacts to the not-detailed-invoice option only while the second tab is active. If the
        /// line grid has no rows, an error message is shown instead.
        /// </summary>
        private void rbNotDetailInvoice_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.mcTab.ActiveTab.Index == 1)
            {
                if (this.gridLines.Rows.Count > 0)
                {
                    if (this.rbNotDetailInvoice.Checked == true)
                    {
                        // This constructor gives zero with two decimal places (0.00). TryParse
                        // overwrites it, and text that cannot be parsed yields plain zero.
                        Decimal tmp_decimal = new decimal(00, 00, 00, false, 2);

                        decimal.TryParse(this.tbSubtotal.Text, out tmp_decimal);

                        decimal tmp_not_det_inv = new decimal(00, 00, 00, false, 2);
                        decimal.TryParse(this.tb_invoice_amount.Text, out tmp_not_det_inv);

                        // Decimal equality ignores scale, so an empty, unparseable or zero amount
                        // counts as zero. In each of those cases the fixed amount is prefilled
                        // with the current subtotal, while an amount the user already entered is
                        // kept.
                        if (tmp_not_det_inv == new decimal(00, 00, 00, false, 2))
                        {
                            this.tb_invoice_amount.Value = tmp_decimal;
                        }

                        this.l_not_detail_invoice.Visible = true;
                        this.tb_invoice_text.Enabled = true;
                        this.buMakeOneLineInvoice.Enabled = true;
                        this.tb_invoice_amount.Enabled = true;
                        this.tb_invoice_amount.Focus();
                    }
                    else if (this.rbNotDetailInvoice.Checked == false)
                    {
                        if (this.gridLines.Rows.Count > 0)
                        {
                            using (Landaro.DAL.db_conn db = new Landaro.DAL.db_conn(this.Name))
                            {
                                this.tb_invoice_text.Enabled = false;
                                this.tb_invoice_amount.Enabled = false;
                                this.buMakeOneLineInvoice.Enabled = false;
                                this.l_not_detail_invoice.Visible = false;

                                int _index = 0;

                                // The flag is cleared both in the in-memory head object and in
                                // head row 0 of the dataset, so the two stay in step before the
                                // row is written.
                                _head_list[0].is_not_detail_invoice = false;
                                _ds_head.Tables[_head_table_name].Rows[_index]["is_not_detail_invoice"] = false;

                                // The fixed amount and invoice text are only cleared when the user
                                // answers Yes. Otherwise they are kept for the next time the
                                // option is checked.
                                if (MessageBoxLandaroUtil.Show("Nulstille", "Vil du nulstille felterne fastpris og fakturatekst?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    _head_list[0].not_detail_line_text = "";
                                    _head_list[0].not_detail_line_amount = new decimal(00, 00, 00, false, 2);

                                    _ds_head.Tables[_head_table_name].Rows[_index]["not_detail_line_text"] = "";
                                    _ds_head.Tables[_head_table_name].Rows[_index]["not_detail_line_amount"] = new decimal(00, 00, 00, false, 2);
                                }

                                _ds_head.EndInit();
                                // AcceptChanges commits the edits in the dataset, so its rows are
                                // marked unchanged. Row _index of the head table is then passed to
                                // DoUpdate_WOC with "Id" as the key column over the form's
                                // connection.
                                _ds_head.AcceptChanges();

                                int _result = ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_head.Tables[_head_table_name], _index, 1, true, "Id", db.cn);

                                // The last line is activated and selected so that, if its
                                // line_type_more value is 1, the following delete call acts on
                                // that line.
                                this.gridLines.Rows[this.gridLines.Rows.Count - 1].Activate();
                                this.gridLines.ActiveRow.Selected = true;

                                int line_type_more = 0;
                                int.TryParse(this.gridLines.ActiveRow.Cells["line_type_more"].Value.ToString(), out line_type_more);

                                if (line_type_more == 1)
                                {
                                    DeleteKey_Pressed(false, null);
                                }

                                this._runWaitForm = new CWaitFormSmall();
                                this._runWaitForm.Show();
                                this._runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                                this._runWaitForm.settext1("Opdater.. [ Visning ]..", 200);

                                // Clearing the data source before binding _bs_lines again forces
                                // the grid to rebuild its rows. Totals are recalculated only after
                                // the rebind, using the same connection.
                                this.gridLines.DataSource = null;
                                this.gridLines.SetDataBinding(this._bs_lines, "");
                                this.gridLines.Refresh();

                                this._runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                                this._runWaitForm.CloseWaitForm(200);
                                this._runWaitForm.Dispose();
                                this.calc_head_totals(db.cn);
                            }
                        }
                    }
                }
                else
                {
                    MessageBoxLandaro.Show("Fejl", "Faktura skal indeholde mindst en linje, for at denne funktion kan udføres");
                }
            }
        }
    }
}
