/*
 * Handles part of a sales order form: repricing the order's lines from the product master, looking
 * up a product row by number, saving the bottom discount, creating a production (MPS) order from a
 * bill-of-materials line, setting up the delivery and salesperson dropdown layouts, editing the
 * invoice text and loading the active line's product. The methods share the form's line grid
 * (GridLines), the line and header datasets, `_head_list` and the cached `_product` table.
 * Repricing edits each line in memory, writes it back to the line table and the database, then
 * reloads the order details and recomputes the header totals. Production creation collects every
 * validation message in a list and shows them together at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Landaro.DAL;
using Landaro.Functions;
using Landaro.ImportDef;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.Utilities;
using Landaro.Utilities.Enities;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using ToolLib;

using static Landaro.Utilities.GlobalVar;

using sales_line_data = Landaro.Utilities.Enities.sales_line_class.sales_line_data;

using Loader = Landaro.Utilities.Loader;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;
namespace Landaro.Shared_forms;

public partial class SalesOrder : Form
{
    private void upd_line_prices(bool keep_focus_on_grid)
    {
        // Focus goes to the orders grid before RemoveTmpLine runs, and is set again at the end
        // according to keep_focus_on_grid.
        GridOrders.Focus();
        RemoveTmpLine(true);
        // With no lines the method does nothing: no prompt, no focus change and no header total
        // recalculation.
        if (GridLines.Rows.Count != 0)
        {
            bool upd_cost_prices_before_book = sales_settings.upd_cost_prices_before_book;
            bool upd_list_prices_before_book = sales_settings.upd_list_prices_before_book;
            bool upd_sales_prices_before_book = sales_settings.upd_sales_prices_before_book;
            DialogResult dialogResult = DialogResult.None;
            // In auto mode the stored settings are used as they are, with no prompt. Otherwise the
            // prompt starts from those settings, and the user's choices apply only to this run
            // because they go into locals and are not written back to sales_settings.
            if (sales_settings.auto_upd_line_prices_before_book)
            {
                dialogResult = DialogResult.OK;
                GridLines.Refresh();
            }
            else
            {
                using Prompt_upd_line_prices prompt_upd_line_prices = new Prompt_upd_line_prices();
                prompt_upd_line_prices.cb_cost_price.Checked = upd_cost_prices_before_book;
                prompt_upd_line_prices.cb_list_price.Checked = upd_list_prices_before_book;
                prompt_upd_line_prices.cb_sales_price.Checked = upd_sales_prices_before_book;
                dialogResult = prompt_upd_line_prices.ShowDialog();
                upd_cost_prices_before_book = prompt_upd_line_prices.cb_cost_price.Checked;
                upd_list_prices_before_book = prompt_upd_line_prices.cb_list_price.Checked;
                upd_sales_prices_before_book = prompt_upd_line_prices.cb_sales_price.Checked;
            }
            if (dialogResult == DialogResult.OK)
            {
                _runWaitForm = new Loader.WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Opdatere priserne på linjerne");
                // The try/finally ensures the wait form is closed and disposed even if a line
                // update throws.
                try
                {
                foreach (UltraGridRow row in GridLines.DisplayLayout.Bands[0].GetRowEnumerator(GridRowType.DataRow))
                {
                    // A failed TryParse leaves 0, so an empty or non-numeric cell counts as price
                    // 0 when compared with the product master below.
                    decimal.TryParse(Convert.ToString(row.Cells["VareKøbsPris"].Value),out var result);
                    decimal.TryParse(Convert.ToString(row.Cells["list_price"].Value), out var result2);
                    decimal.TryParse(Convert.ToString(row.Cells["Pris"].Value),out var result3);
                    int.TryParse(row.Cells["id"].Value.ToString(), out var result4);
                    List<sales_line_data> list = null;
                    // Only list[0] is read and written afterwards. The code expects the list built
                    // for this line id to hold that line first.
                    list = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name], result4);
                    // Only line type 1 with a filled product number is repriced. Other lines are
                    // skipped entirely and are neither recalculated nor saved.
                    if (list[0].LinieType == 1 && !string.IsNullOrEmpty(list[0].VareNr))
                    {
                        using db_conn db_conn = new db_conn(Name);
                        DataTable product_by_no = db_products_func.get_product_by_no(list[0].VareNr, false, db_conn.da, db_conn.cn);
                        // If the product number is not found, the line is left untouched.
                        if (product_by_no.Rows.Count > 0)
                        {
                            new List<DataColumn>();
                            if (upd_cost_prices_before_book)
                            {
                                decimal.TryParse(Convert.ToString(product_by_no.Rows[0]["StdKost"]), out var result5);
                                // A product-master value of 0 never overwrites the line. For
                                // example, line cost 80 with StdKost 90 becomes 90, but with
                                // StdKost 0 it stays 80.
                                if (result != result5 && result5 != 0m)
                                {
                                    list[0].VareKøbsPris = result5;
                                }
                            }
                            if (upd_list_prices_before_book)
                            {
                                // The line's list_price is refreshed from the product's
                                // StdKostDiscount column, under the same differs-and-nonzero rule.
                                decimal.TryParse(Convert.ToString(product_by_no.Rows[0]["StdKostDiscount"]), out var result6);
                                if (result2 != result6 && result6 != 0m)
                                {
                                    list[0].list_price = result6;
                                }
                            }
                            if (upd_sales_prices_before_book)
                            {
                                decimal.TryParse(Convert.ToString(product_by_no.Rows[0]["StdSalg"]), out var result7);
                                if (result3 != result7 && result7 != 0m)
                                {
                                    list[0].Pris = result7;
                                }
                                // PrisRV is recomputed against the order header only for a
                                // positive price. A zero, negative or null price is copied into
                                // PrisRV as it is.
                                if (list[0].Pris > 0.00m)
                                {
                                    order_calculate.calc_sales_line_price_RV(_head_list[0], list[0]);
                                }
                                else
                                {
                                    list[0].PrisRV = list[0].Pris;
                                }
                            }
                            // Markup is recalculated for every repriced line, even when none of
                            // the three price options is chosen. If cal_avance_from is neither
                            // "cost_price" nor "list_price", it is stored as 0.
                            decimal num = 0.00m;
                            if (num == 0.00m)
                            {
                                if (sales_settings.cal_avance_from == "cost_price")
                                {
                                    if (list[0].VareKøbsPris > 0.00m)
                                    {
                                        decimal num2 = list[0].Pris ?? 0.00m;
                                        decimal num3 = list[0].VareKøbsPris.Value;
                                        // Markup in percent over cost. For example, Pris 125 and
                                        // cost 100 give (1.25 - 1) * 100 = 25. A missing Pris
                                        // counts as 0, giving -100.
                                        num = (num2 / num3 - 1m) * 100;
                                    }
                                    else
                                    {
                                        // Without a positive cost, markup is set to 100 rather
                                        // than dividing by zero.
                                        num = 100.00m;
                                    }
                                }
                                else if (sales_settings.cal_avance_from == "list_price")
                                {
                                    if (list[0].list_price > 0.00m)
                                    {
                                        decimal num4 = list[0].Pris ?? 0.00m;
                                        decimal num5 = list[0].list_price.Value;
                                        // The same formula is used with list price as the base.
                                        // For example, Pris 90 and list price 100 give -10.
                                        num = (num4 / num5 - 1m) * 100;
                                    }
                                    else
                                    {
                                        num = 100.00m;
                                    }
                                }
                            }
                            list[0].avance = num;
                            // After the price changes, the line total, excise total and VAT total
                            // are recomputed in turn on the in-memory line.
                            order_calculate.calc_sales_line_total(list[0]);
                            order_calculate.calc_sales_line_excise_total(_head_list[0], list[0]);
                            order_calculate.calc_sales_line_vat_total(list[0], true);
                            // The grid's AfterCellUpdate handler is detached while the edited line
                            // is copied back into the bound table, so the cell writes do not
                            // trigger it. It is reattached right after.
                            GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
                            // The database row is written (by id, on this line's connection) only
                            // when copying back into the table reports success.
                            if (list_converter.update_datatable_from_sales_line_list(list, _ds_lines, _line_table_name, row.Index))
                            {
                                DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], row.Index, 1, true, "id", db_conn.cn);
                            }
                            GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
                            Line.Refresh();
                        }
                    }
                }
                _runWaitForm.SetLoaderText("Priserne på linjerne er opdateret..", 200);
                }
                finally
                {
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                }
                // After all lines are processed, the active order's details are reloaded from the
                // database so the grid shows the saved values. This step is skipped when the
                // prompt is cancelled.
                using (db_conn db_conn2 = new db_conn(Name))
                {
                    int.TryParse(GridOrders.ActiveRow.Cells["id"].Value.ToString(), out var result8);
                    GetDataDetails(result8, db_conn2, true);
                }
            }
            if (keep_focus_on_grid)
            {
                GridOrders.Focus();
            }
            else
            {
                tbFakNavn.Focus();
            }
            using db_conn db_conn3 = new db_conn(Name);
            // Header totals are recalculated whenever the order has lines, including after a
            // cancelled prompt.
            calc_head_totals(db_conn3.cn, true);
        }
    }

    private DataRow GetVaren(string _vareNr, DataTable _dtV)
    {
        try
        {
            // Single quotes in the number are doubled so the DataTable filter expression stays
            // valid. A null number becomes VareNr='' and matches only empty numbers.
            DataRow[] array = _dtV.Select("VareNr='" + _vareNr?.Replace("'", "''") + "'");
            if (array.Length != 0)
            {
                // When several rows share the number, only the first match is returned.
                return array[0];
            }

            return null;
        }
        catch
        {
            // Any failure of the filter, such as a missing VareNr column, yields null just like no
            // match.
            return null;
        }
    }

    private void tbBundRabatPct_Leave(object sender, EventArgs e)
    {
        using db_conn db_conn = new db_conn(Name);
        int rowIndex = 0;
        // Text that is not a number is stored as 0.
        decimal.TryParse(Convert.ToString(tbBundRabatPct.Text), out var result);
        _head_list[0].BundRabatPct = result;
        // Only header row 0 is used. The value is set both in `_head_list` and in the header
        // dataset, and AcceptChanges then marks the dataset as unchanged before SaveHeader runs.
        _ds_head.Tables[_head_table_name].Rows[rowIndex]["BundRabatPct"] = result;
        _ds_head.EndInit();
        _ds_head.AcceptChanges();
        SaveHeader(db_conn, rowIndex);
        calc_head_totals(db_conn.cn, false);
    }

    private void tbBundRabatPct_Enter(object sender, EventArgs e)
    {

    }

    private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {

    }

    /// <summary>
    /// Returns true when a production order was created or the user declined at the confirmation.
    /// Otherwise it shows the collected messages and returns false.
    /// </summary>
    private bool create_mps_table_tmp()
    {
        bool result = false;
        List<string> list = new List<string>();
        string empty = string.Empty;
        List<string> list2 = new List<string>();
        RemoveTmpLine(true);
        if (GridLines.ActiveRow != null && GridLines.ActiveRow.Index != -1 && GridOrders.ActiveRow != null)
        {
            string text = GridLines.ActiveRow.Cells["EkspNr"].Value.ToString();
            // EkspNr of the form "P|<number>" marks a line that already has a production order. A
            // second one is refused and the existing number is reported; if the value has no
            // single "|" part, the number shows as empty.
            if (text.StartsWith("P|"))
            {
                string[] array = text.Split('|');
                string text2 = "";
                if (array.Length == 2)
                {
                    text2 = array[1];
                }

                list.Add("Produktion " + text2 + " er oprette til denne linje! ");
            }
            else if (!text.StartsWith("P|"))
            {
                int num = 0;
                int num2 = 0;
                int num3 = 0;
                int num4 = 0;
                string hdrTxt = "";
                if (GridOrders.ActiveRow.Cells["id"].Value != null)
                {
                    // Each failed TryParse leaves the order id or line id as 0. A line id of 0 is
                    // then treated as an unsaved line.
                    int.TryParse(GridOrders.ActiveRow.Cells["id"].Value.ToString(), out num3);
                }

                if (GridLines.ActiveRow.Cells["id"].Value != null)
                {
                    int.TryParse(GridLines.ActiveRow.Cells["id"].Value.ToString(), out num4);
                }

                int default_location = inventory_settings.default_location;
                int num5 = -1;
                if (GridLines.ActiveRow.Cells["Lokation"].Value != null)
                {
                    int.TryParse(GridLines.ActiveRow.Cells["Lokation"].Value.ToString(), out num5);
                }

                // A missing, unparsable or non-positive location falls back to the inventory
                // default location.
                if (num5 <= 0)
                {
                    num5 = default_location;
                }

                hdrTxt = GridLines.ActiveRow.Cells["Betegnelse"].Value.ToString();
                var result2 = 0.00m;
                decimal.TryParse(GridLines.ActiveRow.Cells["Antal"].Value.ToString(), out result2);
                string empty2 = "";
                LagerVareTyper vareTyper = LagerVareTyper.Vare;
                int.TryParse(GridLines.ActiveRow.Cells["LinieType"].Value.ToString(), out var result3);
                int num6 = result3;
                num2 = 0;
                if (GridLines.ActiveRow.Cells["BilagsNr"].Value != null)
                {
                    int.TryParse(GridLines.ActiveRow.Cells["BilagsNr"].Value.ToString(), out num2);
                }

                // Production requires line type Vare, a product of type Stykliste with a number,
                // and a saved line (id > 0). Each failed check adds its own message.
                if (num6 == (int)SalesLineTypes.Vare)
                {
                    int result4 = 0;
                    if (GridLines.ActiveRow.Cells["Varetype"].Value != null)
                    {
                        int.TryParse(GridLines.ActiveRow.Cells["Varetype"].Value.ToString(), out result4);
                    }
                    vareTyper = (LagerVareTyper)result4;
                    empty2 = "";
                    empty2 = GridLines.ActiveRow.Cells["VareNr"].Value.ToString();
                    if (vareTyper == LagerVareTyper.Stykliste && empty2 != "")
                    {
                        if (num4 > 0)
                        {
                            if (LandaroMessageBox.Show("Vare nr. " + empty2 + " Antal: " + result2.ToString(use_decimals_format) + Environment.NewLine + Environment.NewLine + "Vil du oprette en produktion?", "Opret produktion", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                using db_conn db_conn = new db_conn(Name);
                                // The shared message list is passed by ref, so messages the
                                // creation call adds are shown too when it returns false. On
                                // success, num holds the new production number.
                                if (module_functions.create_mps_table_from_module(empty2, result2, num5, num2, num3, num4, hdrTxt, MPSCreatedFrom.Salgslinje, ref num, ref list, ref empty, ref list2, db_conn.da, db_conn.cn, true))
                                {
                                    // The new production number is stored in EkspNr as
                                    // "P|<number>" so later calls recognise the line as already
                                    // produced.
                                    GridLines.ActiveRow.Cells["EkspNr"].Value = "P|" + num;
                                    if (GridLines.ActiveRow.Cells["note"].Value.ToString() == "")
                                    {
                                        GridLines.ActiveRow.Cells["note"].Value = "MPS:" + num;
                                    }
                                    else if (("MPS:" + num + " " + GridLines.ActiveRow.Cells["note"].Value.ToString()).Length < 150)
                                    {
                                        GridLines.ActiveRow.Cells["note"].Value = "MPS:" + num + " " + GridLines.ActiveRow.Cells["note"].Value;
                                    }

                                    // UpdateData pushes the cell edits from the grid into its
                                    // bound data.
                                    GridLines.UpdateData();
                                    result = true;
                                    MessageBoxLandaro_popup.Show(DesktopAlert_header, "Produktion", "MPS nr.:(" + num + ")  Vare nr.:" + empty2 + Environment.NewLine + "Antal:" + result2.ToString(use_decimals_format) + Environment.NewLine + "er oprettet", "MPS nr. " + num, "MPS" + num, new Size(300, 200));
                                }
                            }
                            else
                            {
                                // Declining the confirmation counts as success, so no error
                                // messages are shown.
                                result = true;
                            }
                        }
                        else
                        {
                            result = false;
                            list.Add("Produktion kan kun oprettes på gemte linjer, tryk F3, og prøv igen!");
                        }
                    }
                    else
                    {
                        result = false;
                        if (empty2 == "")
                        {
                            list.Add("Varenummer skal udfyldes!");
                        }

                        if (vareTyper != LagerVareTyper.Stykliste)
                        {
                            list.Add("Kun vare af typen STYKLISTE, kan oprette produktion!");
                        }
                    }
                }
                else
                {
                    result = false;
                    list.Add("Produktion kan kun oprettes på linjetype Vare!");
                }
            }
        }
        else
        {
            list.Add("Ingen aktiv linje valgt!");
        }

        if (!result)
        {
            // With several messages they are shown one at a time: Yes moves to the next and No
            // stops. The loop also ends after the last message; for example, with 3 messages at
            // most 3 boxes appear.
            if (list.Count() > 0)
            {
                if (list.Count() > 1)
                {
                    MessageBoxButton_caption_Landaro messageBoxButton_caption_Landaro = new MessageBoxButton_caption_Landaro();
                    messageBoxButton_caption_Landaro.use_MessageBoxButtonYes_caption = true;
                    messageBoxButton_caption_Landaro.MessageBoxButtonYes_caption = "Vis næste meddelse";
                    messageBoxButton_caption_Landaro.MessageBoxButtonNo_caption = "Vis ikke flere meddelser";
                    bool flag = false;
                    int num7 = 0;
                    while (!flag)
                    {
                        num7++;
                        if (MessageBoxLandaroUtil.Show_caption("Fejlmeddelser!", "Oprettelesfejl: " + num7 + " af " + list.Count() + "\n\n" + list[num7 - 1], MessageBoxButtons.YesNo, MessageBoxIcon.Question, messageBoxButton_caption_Landaro) == DialogResult.No)
                        {
                            flag = true;
                        }

                        if (num7 == list.Count())
                        {
                            flag = true;
                        }
                    }
                    if (messageBoxButton_caption_Landaro.use_MessageBoxButtonYes_caption)
                    {
                        // The custom button captions are reset so later message boxes use the
                        // default captions.
                        MessageBoxLandaroUtil.nulstil_caption();
                    }
                }
                else
                {
                    LandaroMessageBox.Show("Oprettelesfejl:\n\n" + list[0], "Fejlmeddelser!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                // A generic error is shown when creation failed without any collected message.
                LandaroMessageBox.Show("Der opstod en fejl under oprettelse!", "Fejlmeddelser!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        return result;
    }

    private void create_mps_Click(object sender, EventArgs e)
    {
        // Production creation is offered only with the Production license. The result of the
        // creation method is not used here.
        if (LicenseUtils.Production)
        {
            create_mps_table_tmp();
        }
        else
        {
            LandaroMessageBox.Show("Landaro Business+ [Produktion] licens mangler!!\n\nKontakt din Landaro Business+ forhandler.", "Licenstjek", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    private void cb_delivery_InitializeLayout(object sender, InitializeLayoutEventArgs e)
    {
        int num = 0;
        cb_delivery.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
        cb_delivery.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
        UltraGridBand band = e.Layout.Bands[0];
        // Every column is hidden first so that only the columns set up below are visible.
        // GridFilter.@default is assigned on each pass and ends up holding the band's last column.
        for (int num2 = 0; num2 <= band.Columns.Count - 1; num2++)
        {
            band.Columns[num2].Hidden = true;
            GridFilter.@default = band.Columns[num2];
        }

        num++;
        // Only the delevery_name column is shown, at visible position 1 with a fixed width.
        band.Columns["delevery_name"].Header.Caption = "Leveringmåde";
        band.Columns["delevery_name"].Width = 150;
        band.Columns["delevery_name"].Header.VisiblePosition = num;
        band.Columns["delevery_name"].Hidden = false;
        band.Columns["delevery_name"].CellAppearance.TextHAlign = HAlign.Left;
        e.Layout.Override.SelectTypeRow = SelectType.Single;
        e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
    }

    private void btn_name_popup_Click(object sender, EventArgs e)
    {
        // The current invoice text is edited in a long-text dialog, and its return value replaces
        // the text box content.
        tb_invoice_text.Text = @global.longtext_dialog_popup(tb_invoice_text.Text);
        tb_invoice_text.Refresh();
        tb_invoice_text.Focus();
        // The caret is placed at the start of the text instead of selecting the whole text.
        tb_invoice_text.Select(0, 0);
    }

    private void cb_SalesPerson_InitializeLayout(object sender, InitializeLayoutEventArgs e)
    {
        int num = 0;
        cb_SalesPerson.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
        cb_SalesPerson.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
        cb_SalesPerson.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;
        UltraGridBand band = e.Layout.Bands[0];
        // All columns are hidden, then only Name is shown, captioned and left aligned.
        for (int num2 = 0; num2 <= band.Columns.Count - 1; num2++)
        {
            band.Columns[num2].Hidden = true;
        }

        num++;
        band.Columns["Name"].Header.Caption = "Navn";
        band.Columns["Name"].Width = 180;
        band.Columns["Name"].Header.VisiblePosition = num;
        band.Columns["Name"].Hidden = false;
        band.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;
        e.Layout.Override.SelectTypeRow = SelectType.Single;
        e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
    }

    private void show_mps_category_Click(object sender, EventArgs e)
    {
        if (LicenseUtils.Production)
        {
            string text = "";
            string mpsNo = "";
            if (GridLines.ActiveRow != null && GridLines.ActiveRow.Cells["EkspNr"].Value != null)
            {
                text = GridLines.ActiveRow.Cells["EkspNr"].Value.ToString();
            }

            // A line that already has a production order is refused with a warning, because its
            // bill of materials must not change afterwards.
            if (text.StartsWith("P|"))
            {
                string[] array = text.Split('|');
                if (array.Length == 2)
                {
                    mpsNo = array[1];
                }

                LandaroMessageBox.Show("Produktion " + mpsNo + " er oprettet til denne linje!\n\nKategori/stykliste kan ikke ændres, når produktion er oprettet!!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                RemoveTmpLine(true);
                // The active cell is cleared so that the grid leaves cell edit mode before the
                // line's values are read.
                if (GridLines.ActiveCell != null)
                {
                    GridLines.ActiveCell = null;
                }

                // The product is loaded only when exactly one line is in `_line_list`. The line
                // type is found by matching the cell's display text to the enum descriptions.
                if (GridLines.ActiveRow != null && _line_list.Count == 1)
                {
                    _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<SalesLineTypes>(GridLines.ActiveRow.Cells["LinieType"].Text);
                    if (_FakturaLineTypes_now == SalesLineTypes.Vare)
                    {
                        string text2 = GridLines.ActiveRow.Cells["VareNr"].Text;
                        if (text2 != "")
                        {
                            using db_conn db_conn = new db_conn(Name);
                            // The cached `_product` is kept when it already holds this product
                            // number. It is fetched again when it is null, empty or holds another
                            // number.
                            if (_product != null)
                            {
                                if (_product.Rows.Count > 0)
                                {
                                    if (_product.Rows[0]["VareNr"].ToString() != text2)
                                    {
                                        _product = db_products_func.get_product_by_no(text2, _product_active_if_not_active, db_conn.da, db_conn.cn);
                                    }
                                }
                                else
                                {
                                    _product = db_products_func.get_product_by_no(text2, _product_active_if_not_active, db_conn.da, db_conn.cn);
                                }
                            }
                            else
                            {
                                _product = db_products_func.get_product_by_no(text2, _product_active_if_not_active, db_conn.da, db_conn.cn);
                            }
                        }
                    }
                }
            }
        }
        else
        {
            LandaroMessageBox.Show("Licenstjek!", "Licens til Produktion 2 mangler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
}
