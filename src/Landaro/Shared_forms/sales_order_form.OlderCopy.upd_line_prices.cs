/*
 * Lets the user refresh the prices on the lines of the selected sales order, create a production
 * order from a bill-of-materials line, and set up the sales form's dropdowns, context menu and
 * bottom-discount field. upd_line_prices walks every data row in GridLines and rebuilds each line
 * from the _ds_lines table by its id. For item lines it takes the chosen cost, list and sales
 * prices from the product record, then recalculates margin and totals and writes the line back.
 * Afterwards it reloads the order details and the header totals. create_mps_table_tmp checks the
 * active line, asks for confirmation and creates the production order through module_functions. It
 * then marks the line's EkspNr with "P|" plus the new id, and this is the marker the other
 * handlers look for.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Shared_forms.Functions;
using Landaro.Utilities;
using Landaro.Utilities.Enities;

using Landaro.Utilities.Loader;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ToolLib;

namespace Landaro.Shared_forms
{
    public partial class sales_order_form : Form
    {
        /// <summary>
        /// Refreshes prices on every line of the current order. When keep_focus_on_grid is true,
        /// focus ends on GridOrders; otherwise it ends on tbFakNavn. If GridLines is empty once the
        /// temporary line has been removed, nothing else runs, and that includes the header totals.
        /// </summary>
        void upd_line_prices(bool keep_focus_on_grid)
        {
            GridOrders.Focus();

            // The temporary line is removed before the row count is tested, so an order whose only
            // row is the temporary line counts as empty here.
            RemoveTmpLine(true);
            if (GridLines.Rows.Count != 0)
            {
                // These three flags start from the sales settings and choose which of cost price,
                // list price and sales price are taken from the product record.
                bool cbCostPrice = sales_settings.upd_cost_prices_before_book;
                bool cbListPrice = sales_settings.upd_list_prices_before_book;
                bool cbSalesPrice = sales_settings.upd_sales_prices_before_book;

                DialogResult result = DialogResult.None;

                // In automatic mode the dialog is skipped and the flags from the settings are used
                // as they are; result is set to OK so the update always runs.
                if (sales_settings.auto_upd_line_prices_before_book)
                {
                    result = DialogResult.OK;
                    GridLines.Refresh();
                }
                else
                {
                    // The dialog's checkboxes are preset from the settings and read back after it
                    // closes. The user's choice therefore applies to this run only and is not
                    // saved to sales_settings.
                    using (Prompt_upd_line_prices frm = new Prompt_upd_line_prices())
                    {
                        frm.cb_cost_price.Checked = cbCostPrice;
                        frm.cb_list_price.Checked = cbListPrice;
                        frm.cb_sales_price.Checked = cbSalesPrice;

                        // Any result other than OK skips the price update, but the focus change
                        // and the header total recalculation below still run.
                        result = frm.ShowDialog();

                        cbCostPrice = frm.cb_cost_price.Checked;
                        cbListPrice = frm.cb_list_price.Checked;
                        cbSalesPrice = frm.cb_sales_price.Checked;
                    }
                }

                if (result == DialogResult.OK)
                {
                    //Indlæs
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();

                    _runWaitForm.SetLoaderText("Opdatere priserne på linjerne");
                    // Only data rows of the top band are visited, so group-by and other non-data
                    // rows are never updated.
                    foreach (UltraGridRow row in GridLines.DisplayLayout.Bands[0].GetRowEnumerator(GridRowType.DataRow))
                    {
                        // The old grid values are parsed with TryParse, so an empty or non-numeric
                        // cell counts as 0. A new product price of 0 is never applied anyway, so
                        // an old value of 0 always differs from any non-zero new price.
                        decimal VareKøbsPris_old;
                        decimal.TryParse(Convert.ToString(row.Cells["VareKøbsPris"].Value), out VareKøbsPris_old);

                        decimal list_price_old;
                        decimal.TryParse(Convert.ToString(row.Cells["list_price"].Value), out list_price_old);

                        decimal Pris_old;
                        decimal.TryParse(Convert.ToString(row.Cells["Pris"].Value), out Pris_old);

                        // If the id cell cannot be parsed, TryParse leaves id at 0 rather than the
                        // initial -1.
                        int id = -1;
                        int.TryParse(Convert.ToString(row.Cells["id"].Value), out id);

                        // The line is rebuilt from the dataset table, not from the grid cells.
                        // Element 0 is then used throughout, so the converter must return at least
                        // one line for this id.
                        var _line_list_new = list_converter.make_sales_line_data_list_from_table((_ds_lines.Tables[_line_table_name]), id);

                        // Only item lines with a product number are repriced; text lines and other
                        // line types are skipped entirely and are not written back.
                        if (_line_list_new[0].LinieType == (int)SalesLineTypes.Vare && !string.IsNullOrEmpty(_line_list_new[0].VareNr))
                        {
                            using (var dc = new db_conn(this.Name))
                            {
                                // The second argument is false here, while show_mps_category_Click
                                // passes _product_active_if_not_active for the same lookup.
                                DataTable _product = db_products_func.get_product_by_no(_line_list_new[0].VareNr, false, dc.da, dc.cn);

                                // If the product number is not found, the row is left untouched
                                // and nothing is saved for it.
                                if (_product.Rows.Count > 0)
                                {
                                    if (cbCostPrice)
                                    {
                                        decimal VareKøbsPris;
                                        decimal.TryParse(Convert.ToString(_product.Rows[0]["StdKost"]), out VareKøbsPris);
                                        // The new cost price (StdKost) is applied only when it is
                                        // non-zero and differs from the grid value. For example,
                                        // grid 80 and product 85 sets 85, but a product value of 0
                                        // keeps 80.
                                        if (VareKøbsPris_old != VareKøbsPris && VareKøbsPris != 0)
                                        {
                                            _line_list_new[0].VareKøbsPris = VareKøbsPris;
                                        }
                                    }

                                    if (cbListPrice)
                                    {
                                        decimal list_price;
                                        // The list price comes from the product's StdKostDiscount
                                        // column, under the same rule: it is applied only when
                                        // non-zero and changed.
                                        decimal.TryParse(Convert.ToString(_product.Rows[0]["StdKostDiscount"]), out list_price);
                                        if (list_price_old != list_price && list_price != 0)
                                        {
                                            _line_list_new[0].list_price = list_price;
                                        }
                                    }

                                    if (cbSalesPrice)
                                    {
                                        decimal Pris;
                                        decimal.TryParse(Convert.ToString(_product.Rows[0]["StdSalg"]), out Pris);
                                        // The sales price (StdSalg) follows the same rule. PrisRV
                                        // is recalculated only inside this branch, so a run with
                                        // just cost or list price ticked leaves PrisRV as it was.
                                        if (Pris_old != Pris && Pris != 0)
                                        {
                                            _line_list_new[0].Pris = Pris;
                                        }

                                        // A positive price is recalculated against the order head
                                        // through calc_sales_line_price_RV. A zero, negative or
                                        // null price is copied straight into PrisRV.
                                        if (_line_list_new[0].Pris > 0)
                                        {
                                            order_calculate.calc_sales_line_price_RV(this._head_list[0], _line_list_new[0]);
                                        }
                                        else
                                        {
                                            _line_list_new[0].PrisRV = _line_list_new[0].Pris;
                                        }
                                    }

                                    // _avance starts at zero, so the margin is always recomputed
                                    // from the setting cal_avance_from. If that setting is neither
                                    // "cost_price" nor "list_price", the margin stays 0.
                                    decimal _avance = new decimal(0.00);

                                    if (_avance == new decimal(0.00))
                                    {
                                        if (sales_settings.cal_avance_from == "cost_price")
                                        {
                                            //Beregn avance
                                            if (_line_list_new[0].VareKøbsPris > 0.00M)
                                            {
                                                // The margin is the percentage of the sales price
                                                // over the cost price. For example, Pris 150 with
                                                // VareKøbsPris 100 gives (150/100 − 1) × 100 = 50. A
                                                // null Pris counts as 0, which gives −100.
                                                _avance = ((((_line_list_new[0].Pris ?? 0.00M) / _line_list_new[0].VareKøbsPris.Value) - 1) * 100);
                                            }
                                            else
                                            {
                                                // A cost price of zero or null would make the
                                                // division impossible, so the margin is set to a
                                                // flat 100 instead.
                                                _avance = 100.00M;
                                            }
                                        }
                                        else if (sales_settings.cal_avance_from == "list_price")
                                        {
                                            //Beregn avance
                                            if (_line_list_new[0].list_price > 0.00M)
                                            {
                                                // This uses the same formula with the list price as
                                                // the base. For example, Pris 90 with list_price 120
                                                // gives (0.75 − 1) × 100 = −25.
                                                _avance = ((((_line_list_new[0].Pris ?? 0.00M) / _line_list_new[0].list_price.Value) - 1) * 100);
                                            }
                                            else
                                            {
                                                _avance = 100.00M;
                                            }
                                        }
                                    }

                                    // The line total is calculated first, then excise (which needs
                                    // the order head), then VAT, in that order, after the margin
                                    // has been stored.
                                    _line_list_new[0].avance = _avance;
                                    order_calculate.calc_sales_line_total(_line_list_new[0]);
                                    order_calculate.calc_sales_line_excise_total(_head_list[0], _line_list_new[0]);
                                    order_calculate.calc_sales_line_vat_total(_line_list_new[0], true);

                                    // The AfterCellUpdate handler is detached while the
                                    // recalculated values are copied into the table. This stops
                                    // the grid's own edit logic from running on each cell this
                                    // loop writes. It is reattached right after, whatever the
                                    // result of the update.
                                    this.GridLines.AfterCellUpdate -= new CellEventHandler(this.GridLines_AfterCellUpdate);

                                    // The database write runs only if the converter reports that
                                    // the table row at the grid row's index was updated. The grid
                                    // index and the table row index are assumed to match.
                                    if (list_converter.update_datatable_from_sales_line_list<sales_line_class.sales_line_data>(_line_list_new, _ds_lines, _line_table_name, row.Index))
                                    {
                                        // The row is written on the same connection that was used
                                        // for the product lookup, keyed on the "id" column.
                                        ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], row.Index, (int)DoUpdateMode.Write, true, "id", dc.cn);
                                    }

                                    this.GridLines.AfterCellUpdate += new CellEventHandler(this.GridLines_AfterCellUpdate);
                                    Line.Refresh();
                                }
                            }
                        }
                    }

                    // The wait form is closed and disposed only after all rows have been
                    // processed.
                    _runWaitForm.SetLoaderText("Priserne på linjerne er opdateret..", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    // The order details are reloaded for the active order so the grid shows the
                    // saved values. This assumes GridOrders still has an active row.
                    using (var dc = new db_conn(this.Name))
                    {
                        int head_id = 0;
                        int.TryParse(Convert.ToString(GridOrders.ActiveRow.Cells["id"].Value), out head_id);
                        GetDataDetails(head_id, dc);
                    }

                }

                // The focus change and the total recalculation below run whether or not the update
                // was confirmed.
                if (keep_focus_on_grid)
                {
                    GridOrders.Focus();
                }
                else
                {
                    tbFakNavn.Focus();
                }

                // Header totals are recalculated on a fresh connection after any line changes have
                // been saved.
                using (var dc = new db_conn(this.Name))
                {
                    calc_head_totals(dc.cn);
                }
            }
        }

        /// <summary>
        /// Returns the first row in _dtV whose VareNr matches _vareNr, or null when there is no
        /// match or the filter throws. A null number is searched as an empty string.
        /// </summary>
        private DataRow GetVaren(string _vareNr, DataTable _dtV)
        {
            DataRow row = null;
            try
            {
                // Single quotes are doubled so the value stays a valid DataTable filter literal.
                // For example, O'Neil becomes 'O''Neil'.
                DataRow[] rows = _dtV.Select("VareNr='" + (_vareNr ?? "").Replace("'", "''") + "'");
                if (rows.Length != 0)
                {
                    row = rows[0];
                }
                else
                {
                    row = null;
                }
            }
            catch
            {
                // Any exception from Select, such as a missing VareNr column, is turned into a
                // null result rather than passed on.
                row = null;
            }
            return row;
        }

        /// <summary>
        /// When the bottom-discount field loses focus, its value is stored on the order head,
        /// saved, and the totals are recalculated.
        /// </summary>
        private void tbBundRabatPct_Leave(object sender, EventArgs e)
        {
            using (var dc = new db_conn(this.Name))
            {
                int i = 0;

                decimal bunden = 0.00M;
                // Text that cannot be parsed as a decimal is stored as a bottom discount of 0.
                decimal.TryParse(Convert.ToString(tbBundRabatPct.Text), out bunden);

                _head_list[0].BundRabatPct = bunden;
                // Only head row 0 is changed; the in-memory head object and the dataset row are
                // both updated so they agree.
                _ds_head.Tables[_head_table_name].Rows[i]["BundRabatPct"] = bunden;
                _ds_head.EndInit();
                // AcceptChanges marks the dataset rows as Unchanged before SaveHeader runs.
                _ds_head.AcceptChanges();

                // SaveHeader gets the same row index and connection that were used above, and the
                // totals are recalculated on that connection after the save.
                SaveHeader(dc, i);
                calc_head_totals(dc.cn);
            }
        }

        private void tbBundRabatPct_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The create-production menu item is shown only when the production license is active, and
        /// hidden otherwise. A missing item or any other error is logged rather than shown.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (LicenseUtils.Production)
            {
                try
                {
                    context_menu_lines.Items["create_mps"].Visible = true;
                }
                catch (Exception ex)
                {
                    // The log entry's second argument is the current time with "/" and spaces
                    // turned into underscores and ":" removed.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Fejl ved vis højreklik salg -faktura/ordre [false]!", ex);
                }
            }
            else
            {
                try
                {
                    context_menu_lines.Items["create_mps"].Visible = false;
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Fejl ved vis højreklik salg -faktura/ordre [false]!", ex);
                }
            }
        }

        /// <summary>
        /// Creates a production order for the active line and returns true when it was created or
        /// when the user declined the prompt. In every other case the collected messages are shown
        /// and false is returned.
        /// </summary>
        bool create_mps_table_tmp()
        {
            // ret changes from false only on a successful creation or a declined prompt. Every
            // other path, including an existing production marker, leaves it false.
            bool ret = false;

            List<string> input_message = new List<string>();

            string _ErrorTxt = "";

            List<string> _mps_numbers = new List<string>();

            // The temporary line is removed before the active row is read, so the checks below see
            // only real lines.
            RemoveTmpLine(true);

            // Both an active line and an active order are required; otherwise only the "no active
            // line" message is queued.
            if (GridLines.ActiveRow != null && GridLines.ActiveRow.Index != -1 && GridOrders.ActiveRow != null)
            {
                string create_from_ekspnr = "";
                string tmp_ekspnr = "";

                create_from_ekspnr = Convert.ToString(GridLines.ActiveRow.Cells["EkspNr"].Value);

                // A line whose EkspNr starts with "P|" already has a production order. For
                // example, "P|42" splits into "P" and "42", and 42 is named in the message.
                if (create_from_ekspnr.StartsWith("P|"))
                {
                    char[] split_char = { '|' };
                    string[] tmpstr = create_from_ekspnr.Split(split_char);
                    tmp_ekspnr = "";
                    // The id is shown only when there are exactly two parts; "P|4|2" or a bare
                    // "P|" leads to an empty id in the message.
                    if (tmpstr.Length == 2)
                    {
                        tmp_ekspnr = tmpstr[1];
                    }
                    input_message.Add("Produktion " + tmp_ekspnr + " er oprette til denne linje! ");
                }
                else if (!create_from_ekspnr.StartsWith("P|"))
                {

                    int id_created = 0;
                    int bilagsnr = 0;

                    int head_id = 0;
                    int line_id = 0;

                    if (GridOrders.ActiveRow.Cells["id"].Value != null)
                    {
                        int.TryParse(Convert.ToString(GridOrders.ActiveRow.Cells["id"].Value), out head_id);
                    }

                    if (GridLines.ActiveRow.Cells["id"].Value != null)
                    {
                        int.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["id"].Value), out line_id);
                    }

                    int lokation = Parameters.inventory_settings.default_location;

                    // A Lokation cell that is missing, unparsable or not above 0 falls back to
                    // inventory_settings.default_location. For example, -1 or empty uses the
                    // default.
                    int _location = -1;
                    if (GridLines.ActiveRow.Cells["Lokation"].Value != null)
                    {
                        int.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["Lokation"].Value), out _location);
                    }

                    //Brug opslag af lokation fra gridens aktive række
                    if (_location > 0)
                    {
                        _location = _location;
                    }
                    else
                    {
                        //Hvis ikke øvre række er tom og <= 0 bruges parameter "Standard"
                        _location = lokation;
                    }

                    string Betegnelse = "";
                    Betegnelse = Convert.ToString(GridLines.ActiveRow.Cells["Betegnelse"].Value);
                    decimal masketreq = 0.00M;
                    // The production quantity is the line's Antal, or 0 when that cell cannot be
                    // parsed.
                    decimal.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["Antal"].Value), out masketreq);

                    //Varetype
                    String varenr = "";
                    LagerVareTyper varetype = new LagerVareTyper();

                    int LinieType = 0;
                    int.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["LinieType"].Value), out LinieType);

                    // An unparsable LinieType becomes 0 before the cast, and only
                    // SalesLineTypes.Vare continues below.
                    SalesLineTypes _FakturaLineType_now = ((SalesLineTypes)LinieType);

                    bilagsnr = 0;
                    if (GridLines.ActiveRow.Cells["BilagsNr"].Value != null)
                    {
                        int.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["BilagsNr"].Value), out bilagsnr);
                    }

                    if (_FakturaLineType_now == SalesLineTypes.Vare)
                    {
                        int _vType = 0;
                        if (GridLines.ActiveRow.Cells["Varetype"].Value != null)
                        {
                            int.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["Varetype"].Value), out _vType);
                        }
                        varetype = (LagerVareTyper)_vType;

                        varenr = "";
                        varenr = Convert.ToString(GridLines.ActiveRow.Cells["VareNr"].Value);


                        // Production is allowed only for bill-of-materials items (MASKE_STYKLISTE)
                        // that have a product number.
                        if (varetype == LagerVareTyper.MASKE_STYKLISTE && varenr != "")
                        {
                            // The line must already be saved and have a database id above 0. The
                            // new production order refers to it through line_id.
                            if (line_id > 0)
                            {
                                // If the user answers No, nothing is created but ret is still set
                                // to true, so no error messages are shown.
                                if (LandaroMessageBox.Show("Vare nr. " + varenr + " Antal: " + masketreq.ToString(GlobalVar.use_decimals_format) + Environment.NewLine + Environment.NewLine + "Vil du oprette en produktion?", "Opret produktion", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    using (var dc = new db_conn(this.Name))
                                    {
                                        // input_message, _ErrorTxt and _mps_numbers are passed by
                                        // reference. If creation fails, whatever messages the
                                        // module added are shown in the error display below.
                                        if (module_functions.create_mps_table_from_module(
                                         varenr,
                                         masketreq,
                                         _location,
                                         bilagsnr,
                                         head_id,
                                         line_id,
                                         Betegnelse,
                                         MPSCreatedFrom.SalesInvoice,
                                         ref id_created,
                                         ref input_message,
                                         ref _ErrorTxt,
                                         ref _mps_numbers,
                                         dc.da,
                                         dc.cn,
                                         true))
                                        {
                                            // EkspNr gets the "P|" marker that this method and
                                            // show_mps_category_Click use to detect an existing
                                            // production order.
                                            GridLines.ActiveRow.Cells["EkspNr"].Value = "P|" + id_created.ToString();

                                            // An empty note becomes "MPS:" plus the id. Otherwise
                                            // that tag is put in front of the note, but only if
                                            // the result stays under 150 characters.
                                            if (Convert.ToString(GridLines.ActiveRow.Cells["note"].Value) == "")
                                            {
                                                GridLines.ActiveRow.Cells["note"].Value = "MPS:" + id_created.ToString();
                                            }
                                            else
                                            {
                                                // For example, a 140-character note plus "MPS:1234 "
                                                // makes 149, which is still prepended; one more
                                                // character and the note stays unchanged.
                                                if (("MPS:" + id_created.ToString() + " " + Convert.ToString(GridLines.ActiveRow.Cells["note"].Value)).Length < 150)
                                                {
                                                    GridLines.ActiveRow.Cells["note"].Value = "MPS:" + id_created.ToString() + " " + Convert.ToString(GridLines.ActiveRow.Cells["note"].Value);
                                                }
                                            }



                                            // UpdateData commits the cell edits to the bound data
                                            // source.
                                            GridLines.UpdateData();

                                            ret = true;
                                            MessageBoxLandaro_popup.Show(DesktopAlert_header, "Produktion", "MPS nr.:(" + id_created.ToString() + ")  Vare nr.:" + varenr + Environment.NewLine + "Antal:" + masketreq.ToString(GlobalVar.use_decimals_format) + Environment.NewLine + "er oprettet", "MPS nr. " + id_created.ToString(), "MPS" + id_created.ToString(), new System.Drawing.Size(300,200));
                                        }
                                    }
                                }
                                else
                                {
                                    // Declining the prompt counts as success, so no error dialog
                                    // is shown.
                                    ret = true;
                                }
                            }
                            else
                            {
                                // Unsaved lines cannot have production created; the message tells
                                // the user to save with F3 first.
                                ret = false;
                                input_message.Add("Produktion kan kun oprettes på gemte linjer, tryk F3, og prøv igen!");
                            }
                        }
                        else
                        {
                            // Both conditions are checked separately, so a line with no number and
                            // the wrong type queues two messages.
                            ret = false;
                            if (varenr == "")
                            {
                                input_message.Add("Varenummer skal udfyldes!");
                            }
                            if (varetype != LagerVareTyper.MASKE_STYKLISTE)
                            {
                                input_message.Add("Kun vare af typen STYKLISTE, kan oprette produktion!");
                            }
                        }
                    }
                    else
                    {
                        // Non-item line types queue a single message.
                        ret = false;
                        input_message.Add("Produktion kan kun oprettes på linjetype Vare!");
                    }
                }
            }
            else
            {
                // ret stays false here, so this message is always shown.
                input_message.Add("Ingen aktiv linje valgt!");
            }
            //Fejlmeddelelser
            if (ret == false)
            {
                // When nothing was queued, for example after a failed creation that added no
                // messages, a generic error is shown instead.
                if (input_message.Count() > 0)
                {
                    // With more than one message, they are shown one at a time using custom button
                    // captions for "next" and "stop".
                    if (input_message.Count() > 1)
                    {
                        MessageBoxButton_caption_Landaro cap = new MessageBoxButton_caption_Landaro();
                        cap.use_MessageBoxButtonYes_caption = true;
                        cap.MessageBoxButtonYes_caption = "Vis næste meddelse";
                        cap.MessageBoxButtonNo_caption = "Vis ikke flere meddelser";

                        bool end = false;
                        int ii = 0;
                        // The loop shows message ii of the total and stops on No or after the last
                        // one. For example, with 3 messages and Yes each time it shows 1, 2 and 3,
                        // then ends.
                        while (!end)
                        {
                            ii++;
                            if (MessageBoxLandaroUtil.Show_caption("Fejlmeddelser!", "Oprettelesfejl: " + ii.ToString() + " af " + input_message.Count().ToString() + "\n\n" + input_message[ii - 1], MessageBoxButtons.YesNo, MessageBoxIcon.Question, cap) == DialogResult.No)
                            {
                                end = true;
                            }
                            if (ii == input_message.Count())
                            {
                                end = true;
                            }
                        }
                        // The custom captions are reset after the loop so later message boxes use
                        // their normal buttons.
                        if (cap.use_MessageBoxButtonYes_caption == true)
                        {
                            MessageBoxLandaroUtil.nulstil_caption();
                        }
                    }
                    else
                    {
                        // A single message gets a plain OK box without custom captions.
                        LandaroMessageBox.Show("Oprettelesfejl:\n\n" + input_message[0], "Fejlmeddelser!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    LandaroMessageBox.Show("Der opstod en fejl under oprettelse!", "Fejlmeddelser!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            return ret;
        }

        /// <summary>
        /// Creating a production order needs the production license; without it only a license
        /// notice is shown.
        /// </summary>
        private void create_mps_Click(object sender, EventArgs e)
        {
            if (LicenseUtils.Production)
            {
                create_mps_table_tmp();
            }
            else
            {
                LandaroMessageBox.Show("Landaro Business+ [Produktion] licens mangler!!\n\nKontakt din Landaro Business+ forhandler.", "Licenstjek", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// The delivery dropdown shows only the delevery_name column, placed first and
        /// left-aligned, with single-row selection.
        /// </summary>
        private void cb_delivery_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int GridVisiblePosition = 0;
            cb_delivery.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cb_delivery.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];

            // Every column is hidden first, so any column the data source adds later stays hidden
            // unless it is turned back on.
            for (int i = 0; i < band.Columns.Count; i++)
            {
                band.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.@default = band.Columns[i];
            }

            // The position counter starts at 0 and is set to 1 before the first visible column is
            // placed.
            GridVisiblePosition++;
            band.Columns["delevery_name"].Header.Caption = "Leveringmåde";
            band.Columns["delevery_name"].Width = 150;
            band.Columns["delevery_name"].Header.VisiblePosition = GridVisiblePosition;
            band.Columns["delevery_name"].Hidden = false;
            band.Columns["delevery_name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // Clicking any cell selects the whole row, and only one row can be selected.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;  // SelectType property
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        /// <summary>
        /// The invoice text is edited in a long-text dialog and replaced with what it returns; the
        /// caret is then put at the start of the field.
        /// </summary>
        private void btn_name_popup_Click(object sender, EventArgs e)
        {
            tb_invoice_text.Text = Landaro.Functions.global.longtext_dialog_popup(tb_invoice_text.Text);
            tb_invoice_text.Refresh();
            tb_invoice_text.Focus();
            tb_invoice_text.Select(0, 0);
        }

        /// <summary>
        /// The salesperson dropdown shows only the Name column, labelled "Navn", using the same
        /// hide-all-then-show pattern as the delivery dropdown.
        /// </summary>
        private void cb_SalesPerson_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int GridVisiblePosition = 0;
            cb_SalesPerson.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cb_SalesPerson.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            // FormattedText lets the cells render formatted text markup.
            cb_SalesPerson.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i < band.Columns.Count; i++)
            {
                band.Columns[i].Hidden = true;
            }

            GridVisiblePosition++;
            band.Columns["Name"].Header.Caption = "Navn";
            band.Columns["Name"].Width = 180;
            band.Columns["Name"].Header.VisiblePosition = GridVisiblePosition;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;  // SelectType property
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        /// <summary>
        /// Handles the production-category menu item. Lines that already have a production order
        /// are blocked with a warning, and without the production license only a notice is shown.
        /// </summary>
        private void show_mps_category_Click(object sender, EventArgs e)
        {

            if (LicenseUtils.Production)
            {
                string varenr = "";
                string lokation_txt = "";

                string ekspnr_data="";
                if (GridLines.ActiveRow != null && GridLines.ActiveRow.Cells["EkspNr"].Value != null)
                {
                    ekspnr_data = Convert.ToString(GridLines.ActiveRow.Cells["EkspNr"].Value);
                }

                // The "P|" marker set by create_mps_table_tmp means the bill of materials can no
                // longer be changed, so only a warning is shown.
                if (ekspnr_data.StartsWith("P|"))
                {
                    char[] split_char = { '|' };

                    string[] tmpstr = ekspnr_data.Split(split_char);

                    lokation_txt = "";

                    // The id is read only from a marker with exactly two parts; otherwise an empty
                    // id appears in the warning.
                    if (tmpstr.Length == 2)
                    {
                        lokation_txt = tmpstr[1];
                    }

                    LandaroMessageBox.Show("Produktion " + lokation_txt + " er oprettet til denne linje!\n\nKategori/stykliste kan ikke ændres, når produktion er oprettet!!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // The temporary line is removed and the active cell is cleared before the
                    // active row is read.
                    RemoveTmpLine(true);

                    if (GridLines.ActiveCell != null)
                    {
                        GridLines.ActiveCell = null;
                    }

                    // The product lookup runs only when there is an active row and _line_list
                    // holds exactly one line.
                    if (GridLines.ActiveRow != null && _line_list.Count == 1)
                    {
                        // The line type is read from the cell's displayed Text through the enum
                        // descriptions, not from the stored numeric value.
                        _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<SalesLineTypes>(GridLines.ActiveRow.Cells["LinieType"].Text);

                        if (_FakturaLineTypes_now == SalesLineTypes.Vare)
                        {
                            varenr = GridLines.ActiveRow.Cells["VareNr"].Text;

                            if (varenr != "")
                            {
                                using (var dc = new db_conn(this.Name))
                                {
                                    // The cached _product is reused when its first row already has
                                    // this VareNr. It is fetched again when the cache is null,
                                    // empty or holds another product.
                                    if (_product != null)
                                    {
                                        if (_product.Rows.Count > 0)
                                        {
                                            if (_product.Rows[0]["VareNr"].ToString() != varenr)
                                            {
                                                _product = db_products_func.get_product_by_no(varenr, _product_active_if_not_active, dc.da, dc.cn);
                                            }
                                        }
                                        else
                                        {
                                            _product = db_products_func.get_product_by_no(varenr, _product_active_if_not_active, dc.da, dc.cn);
                                        }
                                    }
                                    else
                                    {
                                        _product = db_products_func.get_product_by_no(varenr, _product_active_if_not_active, dc.da, dc.cn);
                                    }

                                    // For a found product, VareType is parsed into a 16-bit local,
                                    // which stays -1 when it cannot be parsed.
                                    if (_product.Rows.Count > 0)
                                    {
                                        Int16 _vareType = -1;
                                        Int16.TryParse(_product.Rows[0]["VareType"].ToString(), out _vareType);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Without the production license only a license notice is shown.
                LandaroMessageBox.Show("Licenstjek!", "Licens til Produktion 2 mangler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
