/*
 * Lays out and drives the sales order list grid of the order form, and the switch between detailed
 * and single-line invoicing. The layout method captions, sizes, orders and hides the band's
 * columns, hands two column lists to the shared ultragrid helpers, snapshots the resulting layout
 * for the column chooser and attaches the status sort comparer. Row initialisation fills in the
 * department text and colours each row by its status id. Activating a row updates the window
 * title, currency labels and documents icon, and a double click loads the active document and
 * moves to the second tab. The radio button handler writes the invoice head's flag back to the
 * database and rebuilds the line grid.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

using GlobalOrdinalComparer;

using Landaro.Functions;

using Landaro.DAL;
using Landaro.Reports;
using Landaro.Parameters;
using Landaro.BusinessLogic;
using Landaro.EDI;
using Landaro.Produktion;

namespace Landaro.Salg
{
    public partial class sales_order_form_dev : Form
    {
        /// <summary>
        /// Init ultrag_sales_order_listgridBilag
        /// </summary>
        private void gridBilag_reset_displaylayout()
        {
            // The counter is bumped before each column is placed, so OrdreStatus gets visible
            // position 1 and each later placed column takes the next number. Columns skipped by
            // the archive or department branches leave no gap in the numbering.
            int i = 0;

            UltraGridBand _band = grid_sales_order_list.DisplayLayout.Bands[0];

            // These columns only get captions here. They are given no position, width or Hidden
            // value in this method.
            _band.Columns["FakKundeAtt"].Header.Caption = "KundeAtt.";
            _band.Columns["Ialt"].Header.Caption = "I alt";
            _band.Columns["PDFEMail"].Header.Caption = "Afsender Email";
            _band.Columns["OrdreReference"].Header.Caption = "Vores ref.";
            _band.Columns["EANKontakt"].Header.Caption = "EAN Kontakt";
            _band.Columns["EANNr"].Header.Caption = "EAN Nr.";

            i++;

            // Status is pinned to 120 pixels by setting equal width, minimum and maximum, so it
            // cannot be resized.
            _band.Columns["OrdreStatus"].Header.Caption = "Status";
            _band.Columns["OrdreStatus"].Width = 120;
            _band.Columns["OrdreStatus"].MinWidth = 120;
            _band.Columns["OrdreStatus"].MaxWidth = 120;

            _band.Columns["OrdreStatus"].Header.VisiblePosition = i;
            _band.Columns["OrdreStatus"].Hidden = false;
            _band.Columns["OrdreStatus"].CellAppearance.TextHAlign = HAlign.Center;

            i++;

            _band.Columns["BilagsNr"].Header.Caption = "BilagNr.";
            _band.Columns["BilagsNr"].Width = 50;
            _band.Columns["BilagsNr"].MinWidth = 50;
            // Hiding the filter operator and the clear button leaves only the plain filter cell
            // for the document number column.
            _band.Columns["BilagsNr"].FilterClearButtonVisible = DefaultableBoolean.False;
            _band.Columns["BilagsNr"].FilterOperatorLocation = FilterOperatorLocation.Hidden;

            _band.Columns["BilagsNr"].Header.VisiblePosition = i;
            _band.Columns["BilagsNr"].Hidden = false;
            _band.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Right;

            i++;

            _band.Columns["BilagsDato"].Header.Caption = "Bilagsdato";
            _band.Columns["BilagsDato"].Width = 75;

            _band.Columns["BilagsDato"].Header.VisiblePosition = i;
            _band.Columns["BilagsDato"].Hidden = false;
            _band.Columns["BilagsDato"].CellAppearance.TextHAlign = HAlign.Right;

            i++;

            _band.Columns["FakKundeNr"].Header.Caption = "KundeNr.";
            _band.Columns["FakKundeNr"].Width = 75;

            _band.Columns["FakKundeNr"].Header.VisiblePosition = i;
            _band.Columns["FakKundeNr"].Hidden = false;
            _band.Columns["FakKundeNr"].CellAppearance.TextHAlign = HAlign.Center;

            i++;

            _band.Columns["FakKundeNavn"].Header.Caption = "KundeNavn";
            _band.Columns["FakKundeNavn"].Width = 150;

            _band.Columns["FakKundeNavn"].Header.VisiblePosition = i;
            _band.Columns["FakKundeNavn"].Hidden = false;
            _band.Columns["FakKundeNavn"].CellAppearance.TextHAlign = HAlign.Left;

            i++;

            _band.Columns["KundeReference"].Width = 150;

            _band.Columns["KundeReference"].Header.VisiblePosition = i;
            _band.Columns["KundeReference"].Hidden = false;
            _band.Columns["KundeReference"].CellAppearance.TextHAlign = HAlign.Left;

            i++;

            _band.Columns["FakKundeAdr1"].Header.Caption = "KundeAdresse";
            _band.Columns["FakKundeAdr1"].Width = 150;

            _band.Columns["FakKundeAdr1"].Header.VisiblePosition = i;
            _band.Columns["FakKundeAdr1"].Hidden = false;
            _band.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = HAlign.Left;

            i++;

            _band.Columns["FakKundePostNr"].Header.Caption = "KundePostNr.";
            _band.Columns["FakKundePostNr"].Width = 60;

            _band.Columns["FakKundePostNr"].Header.VisiblePosition = i;
            _band.Columns["FakKundePostNr"].Hidden = false;
            _band.Columns["FakKundePostNr"].CellAppearance.TextHAlign = HAlign.Right;

            i++;

            _band.Columns["FakKundeBy"].Header.Caption = "KundeBy";
            _band.Columns["FakKundeBy"].Width = 150;

            _band.Columns["FakKundeBy"].Header.VisiblePosition = i;
            _band.Columns["FakKundeBy"].Hidden = false;
            _band.Columns["FakKundeBy"].CellAppearance.TextHAlign = HAlign.Left;

            i++;

            _band.Columns["FakKundeLand"].Header.Caption = "KundeLand";
            _band.Columns["FakKundeLand"].Width = 150;

            _band.Columns["FakKundeLand"].Header.VisiblePosition = i;
            // Country is placed in order but starts hidden, as do Moms, LeveringsDato, Alfa2 and
            // Alfa3 below.
            _band.Columns["FakKundeLand"].Hidden = true;
            _band.Columns["FakKundeLand"].CellAppearance.TextHAlign = HAlign.Left;

            i++;

            _band.Columns["Alfa1"].Header.Caption = "Ordretekst";
            _band.Columns["Alfa1"].Width = 150;

            _band.Columns["Alfa1"].Header.VisiblePosition = i;
            _band.Columns["Alfa1"].Hidden = false;
            _band.Columns["Alfa1"].CellAppearance.TextHAlign = HAlign.Left;

            // LockedBy is only placed outside archive mode, so in the archive Subtotal moves up
            // one position. For example, Alfa1 sits at 11 and is followed by Subtotal at 12
            // instead of 13.
            if (!is_archive)
            {
                i++;

                _band.Columns["LockedBy"].Header.Caption = "Låst af";
                _band.Columns["LockedBy"].Width = 75;

                _band.Columns["LockedBy"].Header.VisiblePosition = i;
                _band.Columns["LockedBy"].Hidden = false;
                _band.Columns["LockedBy"].CellAppearance.TextHAlign = HAlign.Left;
            }

            i++;

            _band.Columns["Subtotal"].Header.Caption = "Subtotal";
            _band.Columns["Subtotal"].Width = 100;

            _band.Columns["Subtotal"].Header.VisiblePosition = i;
            _band.Columns["Subtotal"].Hidden = false;
            _band.Columns["Subtotal"].CellAppearance.TextHAlign = HAlign.Center;
            // The format groups the integer part in thousands and always shows two decimals, so
            // 1234567.5 appears as 1,234,567.50 in the pattern's terms. The characters actually
            // used as separators come from the FormatInfo returned by NumberFormat(true).
            _band.Columns["Subtotal"].Format = "###,###,###,##0.00";
            _band.Columns["Subtotal"].FormatInfo = Landaro.Utilities.tools.NumberFormat(true);
            
            i++;

            _band.Columns["Moms"].Header.Caption = "Moms";
            _band.Columns["Moms"].Width = 100;

            _band.Columns["Moms"].Header.VisiblePosition = i;
            _band.Columns["Moms"].Hidden = true;
            _band.Columns["Moms"].CellAppearance.TextHAlign = HAlign.Center;
            _band.Columns["Moms"].Format = "###,###,###,##0.00";
            _band.Columns["Moms"].FormatInfo = Landaro.Utilities.tools.NumberFormat(true);

            i++;

            _band.Columns["Ialt"].Header.Caption = "I alt";
            _band.Columns["Ialt"].Width = 100;

            _band.Columns["Ialt"].Header.VisiblePosition = i;
            _band.Columns["Ialt"].Hidden = false;
            _band.Columns["Ialt"].CellAppearance.TextHAlign = HAlign.Center;
            _band.Columns["Ialt"].Format = "###,###,###,##0.00";
            _band.Columns["Ialt"].FormatInfo = Landaro.Utilities.tools.NumberFormat(true);

            // When the departments module is licensed, the numeric department column is kept
            // hidden and out of the column chooser. A text column department_str is also added to
            // carry the name that InitializeRow looks up. The Exists guard keeps a repeated layout
            // initialisation from adding department_str twice.
            if (Landaro.Utilities.LicenseUtils.ModDepartments)
            {
                i++;
                _band.Columns["department"].Width = 100;

                _band.Columns["department"].Header.VisiblePosition = i;
                _band.Columns["department"].Hidden = true;
                _band.Columns["department"].CellAppearance.TextHAlign = HAlign.Left;
                _band.Columns["department"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

                i++;
                if (!_band.Columns.Exists("department_str")) _band.Columns.Add("department_str");
                
                _band.Columns["department_str"].Header.Caption = "Afdeling";
                _band.Columns["department_str"].Width = 100;

                _band.Columns["department_str"].Header.VisiblePosition = i;
                _band.Columns["department_str"].Hidden = true;
                _band.Columns["department_str"].CellAppearance.TextHAlign = HAlign.Left;
                // ActivateOnly lets the derived name be activated but not edited, since
                // InitializeRow rebuilds it from the department id.
                _band.Columns["department_str"].CellActivation = Activation.ActivateOnly;
                _band.Columns["department_str"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }

            i++;

            _band.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            _band.Columns["LeveringsDato"].Width = 75;

            _band.Columns["LeveringsDato"].Header.VisiblePosition = i;
            _band.Columns["LeveringsDato"].Hidden = true;
            _band.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Center;

            i++;

            _band.Columns["Alfa2"].Header.Caption = "Tekst(1)";
            _band.Columns["Alfa2"].Width = 150;

            _band.Columns["Alfa2"].Header.VisiblePosition = i;
            _band.Columns["Alfa2"].Hidden = true;
            _band.Columns["Alfa2"].CellAppearance.TextHAlign = HAlign.Left;

            i++;

            _band.Columns["Alfa3"].Header.Caption = "Tekst(2)";
            _band.Columns["Alfa3"].Width = 150;

            _band.Columns["Alfa3"].Header.VisiblePosition = i;
            _band.Columns["Alfa3"].Hidden = true;
            _band.Columns["Alfa3"].CellAppearance.TextHAlign = HAlign.Left;

            // Both arrays are keyed by column name and are handed to
            // set_grid_column_default_settings together with the band, after every column above
            // has been configured.
            string[] def_vis_array = { "FakKundeAdr1","FakKundeBy", "BilagsDato","BilagsNr","FakKundeNr","FakKundeNavn","FakKundeAtt",
                                         "LockedBy","Valuta","FakKundePostNr",
                                         "FakKundeLand","OrdreStatus","Moms","Subtotal","Ialt","EANNr","EANKontakt","LevKundeNavn","LevKundeAdr1",
                                         "OrdreReference","KundeReference","PDFEmail",
                                         "Alfa1","LeveringsDato","Alfa2","Alfa3" };

            string[] check_box = { "OrdreStatus", "BilagsNr", "BilagsDato", "FakKundeNr", "FakKundeNavn", "FakKundeAdr1", 
                                     "FakKundePostNr", "FakKundeBy", "FakKundeLand", "Alfa1",
                                     "LockedBy", "Subtotal", "Ialt" };

            ultragrid.set_grid_column_default_settings(_band, def_vis_array, check_box);

            //Set override
            ultragrid.set_grid_override_settings(grid_sales_order_list, avoid_delete_key: true, avoid_add_key: true, avoid_updins_key: true, 
                srtbylst: true, fit_style: AutoFitStyle.ResizeAllColumns, null);

            // The layout is snapshotted into df_grid_display before sel_displaylayout is called
            // with the form name, so the snapshot holds the layout built in this method. The
            // column chooser handler later receives that snapshot alongside grid_display.
            df_grid_display = ultragrid.get_displaylayout(grid_sales_order_list);

            ultragrid.sel_displaylayout(grid_sales_order_list, this.Name);

            // Multi-column sorting is enabled after the layout selection. The status column gets
            // StatusSortComparer, so sorting by status goes through that comparer rather than the
            // grid's default comparison.
            _band.Layout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;

            _band.Columns["OrdreStatus"].SortComparer = new StatusSortComparer();
        }

        #region grid_sales_order_list functions

        private void grid_sales_order_list_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Every InitializeLayout event runs the whole layout method again, so the properties
            // it sets are reapplied each time the grid raises the event.
            gridBilag_reset_displaylayout();
        }

        private void grid_sales_order_list_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            // The chooser helper receives the current grid_display, the grid, the form name, the
            // event args and the default snapshot taken during layout setup.
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, grid_sales_order_list, this.Name, e, df_grid_display);
        }


        private void grid_sales_order_list_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // The department lookup runs only under the same licence condition under which the
            // layout adds department_str.
            if (Landaro.Utilities.LicenseUtils.ModDepartments)
            {
                try
                {
                    int department_id = 0;

                    // department_id stays 0 when the cell is missing or does not parse. A DBNull
                    // value becomes an empty string that fails to parse, while a null Value throws
                    // and ends up in the catch below.
                    if (e.Row.Cells.Exists("department")) int.TryParse(e.Row.Cells["department"].Value.ToString(), out department_id);

                    if (e.Row.Cells.Exists("department_str"))
                    {

                        // A found id shows the name from _dt_departments. An id missing from that
                        // table shows the id itself, so id 7 with no matching row shows "7", and 0
                        // shows an empty cell. The lookup reads the id column with Field<int>, so
                        // that column must hold int values.
                        if (department_id != 0)
                        {
                            var data_row = _dt_departments.AsEnumerable().
                                Where(data_row1 => data_row1.Field<int>("id") == department_id).FirstOrDefault();

                            e.Row.Cells["department_str"].Value = data_row != null ? data_row["name"].ToString() : department_id.ToString();
                        }
                        else
                            e.Row.Cells["department_str"].Value = "";
                    }
                }
                catch (Exception ex)
                {
                    // Failures are only logged, under a name built from the current time with
                    // slashes and spaces turned into underscores and colons removed. The row still
                    // gets its status colour below.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form_dev.cs gridBilag_InitializeRow (#department_str)", ex, "");
                }
            }

            // The cast unboxes the cell value, so OrdreStatus_id must hold a boxed int; anything
            // else throws here, outside the try. Each matched status sets a named style on the
            // status cell and a matching row selector colour. For example, Aaben gives the yellow
            // style with RGB 255, 241, 118.
            if ((int)e.Row.Cells["OrdreStatus_id"].Value == (int)OrdreStatus.UnderIndtastning)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "Rainbow 01 White";
                e.Row.RowSelectorAppearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            }
            else if ((int)e.Row.Cells["OrdreStatus_id"].Value == (int)OrdreStatus.Aaben)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "Rainbow 15 Yellow";
                e.Row.RowSelectorAppearance.BackColor = System.Drawing.Color.FromArgb(255, 241, 118);
            }
            else if ((int)e.Row.Cells["OrdreStatus_id"].Value == (int)OrdreStatus.Ordreklar)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "Rainbow 12 Light Green";
                e.Row.RowSelectorAppearance.BackColor = System.Drawing.Color.FromArgb(174, 213, 129);
            }
            else if ((int)e.Row.Cells["OrdreStatus_id"].Value == (int)OrdreStatus.DelvisAfsendt)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "Rainbow 20 Blue Grey";
                e.Row.RowSelectorAppearance.BackColor = System.Drawing.Color.FromArgb(144, 164, 174);
            }
            else if ((int)e.Row.Cells["OrdreStatus_id"].Value == (int)OrdreStatus.Afsendt)
            {
                // Afsendt gets the deep blue style. After this branch, Faktureret rows and any
                // status not listed get no style or selector colour from this handler and keep the
                // appearance they already have.
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "Rainbow 07 Deep Blue";
                e.Row.RowSelectorAppearance.BackColor = System.Drawing.Color.FromArgb(0, 72, 129);
            }
            else if ((int)e.Row.Cells["OrdreStatus_id"].Value == (int)OrdreStatus.Faktureret)
            {
            }
        }

        private void grid_sales_order_list_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // The double click acts only while the list tab (index 0) is selected, and a row with
            // index -1 is ignored.
            if (mcTab.SelectedTab.Index == 0)
            {
                if (grid_sales_order_list.ActiveRow != null && grid_sales_order_list.ActiveRow.Index != -1)
                {
                    // One connection is opened per double click and disposed when the using block
                    // ends, after the document has been loaded and the tab switched.
                    using (db_conn db_c = new db_conn(this.Name))
                    {

                        // In archive mode the document is loaded by its id through get_date_one,
                        // which receives only the data adapter. An id that does not parse or is
                        // not above 0 loads nothing, yet the tab switch below still happens.
                        // Outside the archive, IndlaesBilag receives both the adapter and the
                        // connection.
                        if (is_archive)
                        {
                            if (grid_sales_order_list.ActiveRow != null)
                            {
                                if (grid_sales_order_list.ActiveRow.Index >= 0)
                                {
                                    int _head_id = 0;

                                    int.TryParse(grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), out _head_id);

                                    if (_head_id > 0)
                                        get_date_one(_head_id, db_c.da);
                                }
                            }
                        }
                        else
                        {
                            IndlaesBilag(db_c.da, db_c.cn);
                        }


                        // Both SelectedTab and ActiveTab are set to the second tab, which is the
                        // tab index the radio button handler requires.
                        mcTab.SelectedTab = mcTab.Tabs[1];
                        mcTab.ActiveTab = mcTab.Tabs[1];
                    }
                }
            }
        }

        private void grid_sales_order_list_AfterRowActivate(object sender, EventArgs e)
        {


            // This runs only for a row with a non-negative index. The id and document number
            // default to 0 when their cells do not parse, so an unreadable BilagsNr shows as 0 in
            // the title.
            if (grid_sales_order_list.ActiveRow != null && grid_sales_order_list.ActiveRow.Index >= 0)
            {
                int _bilags_id = 0;
                int.TryParse(grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), out _bilags_id);

                int _bilags_nr = 0;
                int.TryParse(grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), out _bilags_nr);

                // An empty Valuta cell falls back to the global standard currency. Both label
                // pairs then read "Total" and "Valuta  (" plus that code plus ")".
                _valuta_label = grid_sales_order_list.ActiveRow.Cells["Valuta"].Value.ToString() != "" ? grid_sales_order_list.ActiveRow.Cells["Valuta"].Value.ToString() : Landaro.Utilities.GlobalVar.ActiveStdValuta;

                
                lTotalFakInklMoms.Text = "Total";
                lTotalFakInklMomsFirst.Text = "Valuta  (" + _valuta_label + ")";

                lTotalFakInklMomsLine.Text = "Total";
                lTotalFakInklMomsFirstLine.Text = "Valuta  (" + _valuta_label + ")";

                // formType 0 titles the window as an invoice and 1 as a sales order. For example,
                // number 1042 gives "Faktura ( 1042 ) - " followed by the customer name. Any other
                // formType leaves the title unchanged.
                if (formType == 0)
                    this.Text = "Faktura ( " + _bilags_nr.ToString() + " ) - " + grid_sales_order_list.ActiveRow.Cells["FakKundeNavn"].Value.ToString();
                else if (formType == 1)
                    this.Text = "Salgsordre ( " + _bilags_nr.ToString() + " ) - " + grid_sales_order_list.ActiveRow.Cells["FakKundeNavn"].Value.ToString();
                
                // The documents toolbar icon shows whether document_exist finds a document for
                // this customer number and document number. Errors during the check are shown in a
                // message box and do not stop the activation.
                using (db_conn db_c = new db_conn(this.Name))
                {
                    try
                    {
                        if (grid_sales_order_list.ActiveRow != null)
                        {
                            bool bRet = false;
                            bRet = Landaro.DAL.db_documents_func.document_exist(grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), 1, 1, grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), db_c.da);

                            if (bRet)
                            {
                                ultraToolbarsManager1.Tools["documents"].SharedProps.AppearancesLarge.Appearance.Image = _image_documents_exits;

                            }
                            else
                            {
                                ultraToolbarsManager1.Tools["documents"].SharedProps.AppearancesLarge.Appearance.Image = _image_documents;
                            }
                        }
                        else
                        {
                            ultraToolbarsManager1.Tools["documents"].SharedProps.AppearancesLarge.Appearance.Image = _image_documents;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);

                    }
                }
            }
        }

        #endregion

        private void rbNotDetailInvoice_CheckStateChanged(object sender, EventArgs e)
        {
            // This acts only while the second tab is active. With no lines, a message box reports
            // that the invoice needs at least one line, and nothing else changes.
            if (mcTab.ActiveTab.Index == 1)
            {
                if (gridLines.Rows.Count > 0)
                {
                    if (rbNotDetailInvoice.Checked)
                    {
                        // Switching on fills the fixed amount from the subtotal only when the
                        // amount box holds 0 or cannot be parsed, so an amount entered earlier is
                        // kept. For example, a subtotal of 1250 with an empty amount box gives
                        // 1250, while an existing 900 stays 900.
                        decimal _no_dinvoice_amount = Convert.ToDecimal(0.00);
                        decimal.TryParse(tbSubtotal.Text, out _no_dinvoice_amount);

                        decimal _tb_amount = Convert.ToDecimal(0.00);
                        decimal.TryParse(tb_invoice_amount.Text, out _tb_amount);

                        if (_tb_amount == Convert.ToDecimal(0.00))
                        {
                            tb_invoice_amount.Value = _no_dinvoice_amount;
                        }

                        // The notice label becomes visible, the text box, amount box and one-line
                        // button are enabled, and focus moves to the amount.
                        l_not_detail_invoice.Visible = true;

                        tb_invoice_text.Enabled = true;
                        buMakeOneLineInvoice.Enabled = true;
                        tb_invoice_amount.Enabled = true;

                        tb_invoice_amount.Focus();

                    }
                    else
                    {
                        if (this.gridLines.Rows.Count > 0)
                        {

                            using (db_conn db_c = new db_conn(this.Name))
                            {

                                // Switching off disables the one-line controls. It then clears the
                                // flag both in _head_list[0] and in row 0 of the head table, which
                                // is the row written to the database below.
                                tb_invoice_text.Enabled = false;
                                tb_invoice_amount.Enabled = false;
                                buMakeOneLineInvoice.Enabled = false;
                                l_not_detail_invoice.Visible = false;

                                int rIx = 0;

                                _head_list[0].is_not_detail_invoice = false;
                                _ds_head.Tables[_head_table_name].Rows[rIx]["is_not_detail_invoice"] = false;

                                // Text and amount are reset only if the user answers Yes.
                                // Otherwise the flag is still cleared and saved, and the earlier
                                // fixed text and amount are kept.
                                if (Landaro.Utilities.MessageBoxLandaroUtil.Show("Nulstille", "Vil du nulstille felterne fastpris og fakturatekst?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    _head_list[0].not_detail_line_text = "";
                                    _head_list[0].not_detail_line_amount = Convert.ToDecimal(0.00);

                                    _ds_head.Tables[_head_table_name].Rows[rIx]["not_detail_line_text"] = "";
                                    _ds_head.Tables[_head_table_name].Rows[rIx]["not_detail_line_amount"] = Convert.ToDecimal(0.00);
                                }

                                // Changes are accepted on the dataset before DoUpdate_WOC is given
                                // the head table, row index 0, the key name "Id" and the open
                                // connection.
                                _ds_head.EndInit();
                                _ds_head.AcceptChanges();

                                int retval = ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_head.Tables[_head_table_name], rIx, 1, true, "Id", db_c.cn);

                                #region gridLines_AfterRowInsert degenerated

                                
                                    // The last line is activated and selected so the check below
                                    // reads its line_type_more. Because the line count is above 0,
                                    // ActiveRow is set at this point. If that value is 1,
                                    // DeleteKey_Pressed(false, null) is called while this line is
                                    // active.
                                    gridLines.Rows[gridLines.Rows.Count - 1].Activate();
                                    gridLines.ActiveRow.Selected = true;;
                                
                                int line_type_more = 0;
                                int.TryParse(gridLines.ActiveRow.Cells["line_type_more"].Value.ToString(), out line_type_more);
                                if (line_type_more == 1)
                                {
                                    DeleteKey_Pressed(false, null);
                                }
                                #endregion

                                // A small wait form stays open while the line grid is unbound and
                                // bound again to _bs_lines, and is then closed and disposed.
                                _runWaitForm = new SplashScreen.CWaitFormSmall();
                                _runWaitForm.Show();
                                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                                _runWaitForm.settext1("Opdater.. [ Visning ]..", 200);

                                gridLines.DataSource = null;
                                gridLines.SetDataBinding(_bs_lines, "");
                                gridLines.Refresh();

                                _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                                _runWaitForm.CloseWaitForm(200);
                                _runWaitForm.Dispose();

                                // Head totals are recalculated last, after the head row has been
                                // saved and the line grid rebound.
                                calc_head_totals(db_c.cn);

                            }
                        }

                    }

                }
                else
                {
                    Landaro.Utilities.MessageBoxLandaro.Show("Fejl", "Faktura skal indeholde mindst en linje, for at denne funktion kan udføres");
                }


            }
        }
    }
}
