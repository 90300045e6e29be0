/*
 * Builds and maintains a one-line invoice on a sales order form and finishes assembled products
 * from the active order line. The invoice button marks every line fully delivered, stores the
 * chosen invoice text, amount and date on the order head, and adds a difference line when the
 * entered amount differs from the subtotal. Pressing the button again while the amount box is
 * disabled deletes that difference line and reopens the entry. Insert_one_line_invoice_tax_line
 * builds a tax-marked line (line_type_more 2) in memory, while difference lines carry
 * line_type_more 1, which FindNotDetailDiffLine searches for. make_partlist checks stock, prompts
 * for a quantity and location, verifies the assembly cost, then books the finishing inside a
 * tracked transaction and refreshes inventory sums.
 */
using Infragistics.Win.UltraWinGrid;
using System;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.Parameters;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using ToolLib;
using Landaro.DAL;
using Landaro.ThirdParty;
using System.Runtime.InteropServices;
using Infragistics.Win.UltraWinEditors;
using Landaro.Utilities.EF;
using Landaro.Utilities.Enities;
using Landaro.Utilities.Loader;
using System.Windows.Forms;
using System.Drawing;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;
using tax_code = Landaro.Utilities.EF.tax_code;
using FaerdigmeldStyklistePrompt = Landaro.Produktion.FaerdigmeldStyklistePrompt;

namespace Landaro.Shared_forms
{
    public partial class SalesOrder : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds one tax line from the account data of _vareNr and appends it to _this_line_list,
        /// returning true on success. The incoming _priceRV and _assemble_product_salesprice_method
        /// values are overwritten before use, and cn and da are not used in the body. Any
        /// exception, including one from an empty line list, is swallowed and reported as false.
        /// </summary>
        private bool Insert_one_line_invoice_tax_line(sales_head_class.sales_head_data _this_head,
                                                  List<sales_line_class.sales_line_data> _this_line_list,
                                                  string _vareNr, decimal _antal, decimal _priceVAL, decimal _priceRV,
                                                  assemble_product_salesprice_method _assemble_product_salesprice_method, System.Data.SqlClient.SqlConnection cn,
                                                  System.Data.SqlClient.SqlDataAdapter da)
        {
            // Starts false, so every path that does not reach the success assignment reports
            // failure.
            bool _repsonse_ok = false;
            try
            {
                // When the order currency differs from the standard currency, the local price is
                // the foreign price times the form's exchange rate, rounded to two decimals away
                // from zero; for example 12.5 × 7.4567 = 93.20875, which becomes 93.21. Otherwise
                // both prices are the same.
                if (_valuta_label != GlobalVar.ActiveStdValuta)
                {
                    _priceRV = Math.Round((_priceVAL * _valuta_kurs_decimal), 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    _priceRV = _priceVAL;
                }
                sales_line_class.sales_line_data new_line = new sales_line_class.sales_line_data();
                // The new line number is the last existing line's LinieNr plus one; a last line
                // numbered 7 gives 8.
                Int16 _linje_nr = (short)0;
                // An empty item number skips all work and returns false.
                if (_vareNr != "")
                {
                    // If the list is empty, indexing Count() - 1 throws, and the catch below turns
                    // that into false. If LinieNr does not fit in a short, TryParse leaves 0 and
                    // the new line gets number 1.
                    Int16.TryParse(_this_line_list[_this_line_list.Count() - 1].LinieNr.ToString(), out _linje_nr);
                    // The item number as given is kept for the line's VareNr, even if _vareNr is
                    // swapped for the account number below.
                    string _org_varenr = _vareNr;
                    // The lookup result is stored in the form field _dt_account, replacing
                    // whatever it held. Only its first row is read.
                    _dt_account = GetFinansData(_vareNr);
                    // With no account rows, no line is added, yet the method still reaches the
                    // success assignment and returns true.
                    if (_dt_account.Rows.Count > 0)
                    {
                        int _tax_code;
                        if (_vareNr != _dt_account.Rows[0]["KontoNr"].ToString())
                        {
                            _vareNr = _dt_account.Rows[0]["KontoNr"].ToString();
                        }
                        new_line = new sales_line_class.sales_line_data();
                        // The fields assigned below override anything new_product_to_list sets on
                        // the same properties.
                        new_product_to_list(new_line);
                        new_line.Company = GlobalVar.ActiveId;
                        new_line.BilagsType = _this_head.BilagsType;
                        new_line.BilagsNr = _this_head.BilagsNr;
                        new_line.VareNr = _org_varenr;
                        new_line.LeveringsDato = DateTime.Now;
                        // LinieType 2 is set together with line_type_more 2 further down;
                        // difference lines use line_type_more 1, so FindNotDetailDiffLine does not
                        // pick up this line.
                        new_line.LinieType = (short)2;
                        new_line.Betegnelse = _dt_account.Rows[0]["Beskrivelse"].ToString();
                        _linje_nr++;
                        new_line.LinieNr = _linje_nr;
                        
                        short _varetype = (short)0;
                        decimal _vareAfgPrEnheRV = 0.00M;
                        // The VAT kind defaults to 2 and only changes when the account's tax code
                        // resolves to a tax_code record.
                        int _momskode = 2;
                        int _tax_code_line_int;
                        int.TryParse(Convert.ToString(_dt_account.Rows[0]["tax_code"]), out _tax_code_line_int);
                        tax_code _taxCodeLine = GlobalFunctionsFunc.GetTaxCodeData(_tax_code_line_int, true, false);
                        if (_taxCodeLine != null)
                        {
                            int.TryParse(Convert.ToString(_taxCodeLine.vat_type), out _momskode);
                            // The mapping is vat_type 2 to 0, vat_type 1 to 1, and any other value
                            // to 2; the TryParse just above is always replaced by this chain.
                            if (_taxCodeLine.vat_type == 2)
                            {
                                _momskode = 0;
                            }
                            else if (_taxCodeLine.vat_type == 1)
                            {
                                _momskode = 1;
                            }
                            else
                            {
                                _momskode = 2;
                            }
                        }
                        // The line gets stock code 0, item type 0 and zero excise per unit.
                        Int32 _LagerKode_int = 0;
                        new_line.LagerKode = _LagerKode_int;

                        new_line.VareMomsKode = _momskode;
                        new_line.Varetype = _varetype;
                        new_line.AfgiftPrEnhedRV = _vareAfgPrEnheRV;
                        int.TryParse(Convert.ToString(_dt_account.Rows[0]["tax_code"]), out _tax_code);
                        // A tax code of 0, whether missing or unparsable, falls back on the VAT
                        // kind: kinds 0 and 1 take the head's VAT percent, and kind 2 gets 0.
                        if (_tax_code == 0)
                        {
                            if (new_line.VareMomsKode == 0 || new_line.VareMomsKode == 1)
                            {
                                new_line.MomsPct = _this_head.MomsPct;
                            }
                            else
                            {
                                new_line.MomsPct = 0.00M;
                            }
                        }
                        else
                        {
                            // A known code with a positive vat_rate copies the head's VAT percent
                            // rather than the code's own rate. A rate of zero or less gives 0. An
                            // unknown code leaves MomsPct as it already was.
                            tax_code tax_code = InMemoryLists.VatCodes().Where(tc => tc.id == _tax_code).FirstOrDefault();
                            if (tax_code != null)
                            {
                                if (tax_code.vat_rate > 0.00M)
                                {
                                    new_line.MomsPct = _this_head.MomsPct;
                                }
                                else
                                {
                                    new_line.MomsPct = 0.00M;
                                }
                            }
                        }
                        _assemble_product_salesprice_method = assemble_product_salesprice_method.None;
                        
                        string _VareSalgsFinansNr = "";
                        string _VareForbrugFinansNr = "";
                        string _LagerFinansNr = "";
                        decimal _VareSalgsAvance = 0.00M;

                        new_line.VareSalgsFinansNr = _VareSalgsFinansNr;
                        new_line.VareForbrugFinansNr = _VareForbrugFinansNr;
                        new_line.LagerFinansNr = _LagerFinansNr;

                        new_line.avance = _VareSalgsAvance;
                        decimal _VareRabatPct = 0.00M;
                        new_line.RabatPct = _VareRabatPct;
                        new_line.VareKøbsPris = 0.00M;
                        new_line.list_price = 0.00M;

                        // Purchase price and list price are both set to 0 just above, so whichever
                        // setting applies, the markup ends at 100.
                        if (_VareSalgsAvance == 0.00M)
                        {
                            // _VareSalgsAvance er fundet nul, så vi prøver at udregne den +++++
                            if (sales_settings.cal_avance_from == "cost_price")
                            {
                                if (new_line.VareKøbsPris > 0.00M)
                                {
                                    // Markup is price over cost minus one, in percent; a price of
                                    // 150 against a cost of 100 gives 50.
                                    _VareSalgsAvance = (new_line.PrisRV.Value / new_line.VareKøbsPris.Value - 1) * 100;
                                }
                                else
                                {
                                    _VareSalgsAvance = 100.00M;
                                }
                            }
                            else if (sales_settings.cal_avance_from == "list_price")
                            {
                                if (new_line.list_price > 0.00M)
                                {
                                    _VareSalgsAvance = (new_line.PrisRV.Value / new_line.list_price.Value - 1) * 100;
                                }
                                else
                                {
                                    _VareSalgsAvance = 100.00M;
                                }
                            }
                        }
                        new_line.avance = _VareSalgsAvance;

                        // Delivered quantity equals ordered quantity, so the whole amount counts
                        // as delivered.
                        new_line.Antal = _antal;
                        new_line.LevAntal = _antal;
                        new_line.Pris = _priceVAL;
                        new_line.PrisRV = _priceRV;
                        new_line.RabatPct = 0.00M;
                        new_line.Enhed = "";
                        new_line.VægtPrEnhed = 0.00M;
                        new_line.Lokation = "";
                        new_line.TransaktionsArt = "F"; // (Levering af ydelser)
                        new_line.TransportMåde = "";
                        new_line.Lager = "";
                        new_line.BatchNr = "";
                        new_line.SnBnKode =  (int)0;
                        new_line.IntrastatLøbeNr = 0.00M;
                        new_line.AfgiftPrEnhed = 0.00M;
                        new_line.AfgiftPrEnhedRV = 0.00M;
                        new_line.AfgiftPrLine = 0.00M;
                        new_line.AfgiftPrLineRV = 0.00M;

                        new_line.EkspNr = "";
                        new_line.StrTab = (int)0;
                        new_line.StrKod = (int)0;
                        new_line.HovedVareNr = "";
                        // Links the line to its head through the head's id.
                        new_line.FakHvd_id = _this_head.id;
                        new_line.came_from = "";
                        new_line.c_date = DateTime.Now;
                        new_line.c_by = GlobalVar._CurrentUserId;
                        new_line.m_date = DateTime.Now;
                        new_line.m_by = GlobalVar._CurrentUserId;
                        // line_type_more 2 marks the line as a tax line.
                        new_line.line_type_more = 2; // tax line


                        // The price, line total, excise total and VAT total are calculated only
                        // after every field above is set, so they use the final quantity, price
                        // and VAT percent.
                        order_calculate.calc_sales_line_price_RV(_this_head, new_line);
                        order_calculate.calc_sales_line_total(new_line);
                        order_calculate.calc_sales_line_excise_total(_this_head, new_line);
                        order_calculate.calc_sales_line_vat_total(new_line, true);

                        // The line is only appended to the given list; nothing in this method
                        // writes it to the database.
                        _this_line_list.Add(new_line);
                    }
                    _repsonse_ok = true;
                }
                else
                {
                    _repsonse_ok = false;
                }
            }
            catch
            {
                // Any exception from the lookups or calculations ends here as a plain false, with
                // no message.
                _repsonse_ok = false;
            }
            return _repsonse_ok;
        }

        /// <summary>
        /// Returns the first grid row whose line_type_more reads as 1, which is how difference
        /// lines are marked, or null if there is none. A cell that cannot be parsed counts as 0.
        /// </summary>
        private UltraGridRow FindNotDetailDiffLine()
        {
            UltraGridRow _this_row = null;
            foreach (UltraGridRow row in GridLines.Rows)
            {
                int _found_this_line = 0;
                int.TryParse(Convert.ToString(row.Cells["line_type_more"].Value), out _found_this_line);
                if (_found_this_line == 1)
                {
                    _this_row = row;
                    break;
                }
            }
            return _this_row;
        }

        /// <summary>
        /// Toggles the one-line invoice. An enabled amount box means the invoice has not been
        /// carried out yet, so the click carries it out; a disabled box means it is done, so the
        /// click only reopens entry. Both paths first delete any existing difference line.
        /// </summary>
        private void buMakeOneLineInvoice_Click(object sender, EventArgs e)
        {
            // Needs at least one order line; otherwise only an error message is shown.
            if (GridLines.Rows.Count > 0)
            {
                RemoveTmpLine(true);

                // An earlier difference line is deleted each time, so repeating the action never
                // leaves two difference lines. The line_type_more re-check at 253 always passes,
                // because FindNotDetailDiffLine returns only rows with value 1.
                UltraGridRow _this_tax_line = FindNotDetailDiffLine();
                if (_this_tax_line != null)
                {
                    int _found_line = 0;
                    int.TryParse(Convert.ToString(_this_tax_line.Cells["line_type_more"].Value), out _found_line);

                    if (_found_line == 1)
                    {
                        // The row is made active and selected before DeleteKey_Pressed is called,
                        // so the delete acts on this row.
                        _this_tax_line.Activate();
                        GridLines.ActiveRow.Selected = true;
                        DeleteKey_Pressed(false, null);
                    }
                }

                if (tb_invoice_amount.Enabled)
                {
                    // Without the configured detail_print_item_no nothing is saved, and the user
                    // is told an account setup is missing. The difference line itself uses the
                    // separate detail_diff_item_no setting.
                    if (sales_settings.detail_print_item_no != "")
                    {
                        using (db_conn conn = new db_conn(Name))
                        {

                            // sæt antal fra til
                            for (int r = _ds_lines.Tables[_line_table_name].Rows.Count - 1; r >= 0; r--)
                            {
                                decimal _rowAntal = 0.00M;
                                decimal.TryParse(Convert.ToString(_ds_lines.Tables[_line_table_name].Rows[r]["Antal"]), out _rowAntal);
                                decimal _rowLevAntal = 0.00M;
                                decimal.TryParse(Convert.ToString(_ds_lines.Tables[_line_table_name].Rows[r]["LevAntal"]), out _rowLevAntal);
                                if (_rowAntal != _rowLevAntal)
                                {
                                    _ds_lines.Tables[_line_table_name].Rows[r]["LevAntal"] = _rowAntal;
                                    ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], r, 1, true, "id", conn.cn);
                                }
                            }

                            decimal _subTotal = 0.00M;
                            // Unparsable subtotal or amount text counts as 0.
                            decimal.TryParse(tbSubtotal.Text, out _subTotal);

                            decimal _invoice_amount = 0.00M;
                            decimal.TryParse(tb_invoice_amount.Text, out _invoice_amount);

                            decimal _diff_amount = 0.00M;
                            // Positive means more is invoiced than sold; a subtotal of 1000 with
                            // an invoice amount of 1200 gives 200.
                            _diff_amount = _invoice_amount - _subTotal;


                            // The head is always row 0. The in-memory head and the head DataSet
                            // row get the same four values, so both agree before saving.
                            int r_line = 0;
                            DateTime _this_date;
                            DateTime.TryParse(Convert.ToString(tb_invoice_date.Value), out _this_date);

                            _head_list[0].is_not_detail_invoice = true;
                            _head_list[0].not_detail_line_text = tb_invoice_text.Text;
                            _head_list[0].not_detail_line_amount = _invoice_amount;
                            _head_list[0].not_detail_line_date = _this_date;
                            _ds_head.Tables[_head_table_name].Rows[r_line]["is_not_detail_invoice"] = true;
                            _ds_head.Tables[_head_table_name].Rows[r_line]["not_detail_line_text"] = tb_invoice_text.Text;
                            _ds_head.Tables[_head_table_name].Rows[r_line]["not_detail_line_amount"] = _invoice_amount;
                            _ds_head.Tables[_head_table_name].Rows[r_line]["not_detail_line_date"] = _this_date;

                            // Changes are accepted on the DataSet before SaveHeader runs on head
                            // row 0.
                            _ds_head.EndInit();
                            _ds_head.AcceptChanges();
                            SaveHeader(conn, r_line);

                            if (_diff_amount != 0.00M) // der skal faktura diff på
                            {
                                // The wait form is only created when a difference line is needed,
                                // and it is closed and disposed at the end of this branch.
                                _runWaitForm = new WaitFormSmall();
                                _runWaitForm.Show();
                                _runWaitForm.SetLoaderText("Opdater.. [ Visning ]..", 200);
                                if (_diff_amount > 0.00M) // der fakturerers mere end der er solgt
                                {
                                    // An excess is booked as quantity 100 at the difference as
                                    // price; with a difference of 200 that is 100 × 200. The head
                                    // totals are recalculated only if the insert reports success.
                                    if (Insert_one_line_invoice_diff_line(_head_list[0], sales_settings.detail_diff_item_no,
                                                                     100.00M, _diff_amount, 0.00M, assemble_product_salesprice_method.None, conn.cn, conn.da))
                                    {
                                        calc_head_totals(conn.cn, false);
                                    }
                                }
                                else if (_diff_amount < 0.00M) // der fakturerers mindre end der er solgt
                                {
                                    // A shortfall is booked as quantity -100 at the positive
                                    // difference; a difference of -200 becomes -100 × 200.
                                    if (Insert_one_line_invoice_diff_line(_head_list[0], sales_settings.detail_diff_item_no,
                                                                     -100.00M, _diff_amount * -1, 0.00M, assemble_product_salesprice_method.None, conn.cn, conn.da))
                                    {
                                        calc_head_totals(conn.cn, false);
                                    }
                                }
                                // Refreshes the grid rows and fires InitializeRow for each of
                                // them.
                                GridLines.Rows.Refresh(RefreshRow.FireInitializeRow);
                                // If a difference line now exists, the amount box is locked and
                                // the button offers to stop; if not, entry stays open so the
                                // action can be retried.
                                if (l_not_detail_invoice.Visible)
                                {
                                    if (FindNotDetailDiffLine() != null)
                                    {
                                        tb_invoice_amount.Enabled = false;
                                        tb_invoice_amount.ReadOnly = true;
                                        l_not_detail_invoice.Text = "AKTIV og udført";
                                        buMakeOneLineInvoice.Text = "Ophør";
                                    }
                                    else
                                    {
                                        tb_invoice_amount.Enabled = true;
                                        tb_invoice_amount.ReadOnly = false;
                                        l_not_detail_invoice.Text = "AKTIV, men ikke udført";
                                        buMakeOneLineInvoice.Text = "Udfør";
                                    }
                                }

                                _runWaitForm.SetLoaderText("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                                _runWaitForm.CloseWaitForm(200);
                                _runWaitForm.Dispose();
                            }
                            else
                            {
                                // With no difference, the invoice counts as done without adding
                                // any line.
                                tb_invoice_amount.Enabled = false;
                                tb_invoice_amount.ReadOnly = true;
                                l_not_detail_invoice.Text = "AKTIV og udført";
                                buMakeOneLineInvoice.Text = "Ophør";
                                GridLines.Rows.Refresh(RefreshRow.FireInitializeRow);
                            }
                        }
                    }
                    else
                    {
                        MessageBoxLandaro_popup.Show(DesktopAlert_header, "Enkelt linje faktura", "Den mangler at blive tilføjet en finanskonto" +
                            " i Landaro opsætning omkring bogføring af en \"Enkelt linje faktura\"",
                                "Salgsordre" + tbBilagsNr.Text, "Salgsordre" + tbBilagsNr.Text, new Size(300, 200));
                    }
                }
                else
                {
                    // The reopen path only unlocks the amount box and resets the texts. The
                    // difference line was already deleted above, and the head flags stay as they
                    // are.
                    tb_invoice_amount.Enabled = true;
                    tb_invoice_amount.ReadOnly = false;
                    l_not_detail_invoice.Text = "AKTIV, men ikke udført";
                    buMakeOneLineInvoice.Text = "Udfør";
                }
            }
            else
            {
                LandaroMessageBox.Show("Faktura skal indeholde mindst en linje, for at denne funktion kan udføres", "Fejl",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Finishes an assembled product on the active grid line. It works out how many to produce
        /// from the line quantity and the stock at the line's location, asks the user to confirm
        /// the quantity, checks that the stored cost matches a fresh cost calculation, and then
        /// books the finishing in a tracked transaction. Inventory sums are refreshed after the
        /// booking, and a failed booking is rolled back.
        /// </summary>
        private void make_partlist()
        {
            RemoveTmpLine(true);
            // Index -1 means no real data row is active, so nothing happens.
            if (GridLines.ActiveRow != null && GridLines.ActiveRow.Index != -1)
            {
                decimal _stkAntal = 0.00M;
                decimal _stkBeh_antal = 0.00M;

                // A missing, unparsable or non-positive line location falls back to the default
                // inventory location.
                int _stk_location = inventory_settings.default_location; // default lager som den endelige vare skal på
                int _this_location_int;
                int.TryParse(GridLines.ActiveRow.Cells["Lokation"].Value.ToString(), out _this_location_int);
                if (_this_location_int <= 0)
                {
                    _this_location_int = _stk_location;
                }

                decimal _stk_faerdig_antal = 0.00M;
                // The quantity the sales line needs; unparsable text counts as 0.
                decimal.TryParse(GridLines.ActiveRow.Cells["Antal"].Value.ToString(), out _stk_faerdig_antal);

                string _stk_vare_nr = "";
                LagerVareTyper _stk_varetype = LagerVareTyper.Salg;

                int _stk_type = 0;
                int.TryParse(GridLines.ActiveRow.Cells["LinieType"].Value.ToString(), out _stk_type);
                // Only lines of type 1 go on; any other line type does nothing and shows no
                // message.
                if (_stk_type == 1) // stykliste
                {
                    int _stkk_varetype = 0;
                    int.TryParse(GridLines.ActiveRow.Cells["Varetype"].Value.ToString(), out _stkk_varetype);
                    _stk_varetype = (LagerVareTyper)_stkk_varetype;
                    _stk_vare_nr = "";
                    _stk_vare_nr = GridLines.ActiveRow.Cells["VareNr"].Value.ToString();
                    if (_stk_varetype == LagerVareTyper.Stykliste) // stykliste
                    {
                        if (_stk_vare_nr != "")
                        {
                            using (db_conn conn = new db_conn(Name))
                            {
                                DataTable _dt_check = new DataTable();
                                // The item must resolve to exactly one product row; zero or
                                // several rows end the method without a message.
                                _dt_check = db_products_func.get_product_by_product_no(_stk_vare_nr, true, conn.da);
                                if (_dt_check.Rows.Count == 1)
                                {
                                    _stkAntal = 0.00M;
                                    decimal.TryParse(_dt_check.Rows[0]["inventory"].ToString(), out _stkAntal);
                                    decimal _stk_faerdig_decimal = 0.00M;
                                    int _stk_faerdig_antal_int = 0;

                                    bool _continue_stk = false;
                                    DataTable _dt_invensum = new DataTable();
                                    // Stock on hand is the inventory sum for this item at the
                                    // chosen location, or 0 when no sum row exists.
                                    _dt_invensum = db_inven_sum_func.get_inven_sum(conn.da, _stk_vare_nr, _this_location_int);
                                    if (_dt_invensum.Rows.Count > 0)
                                    {
                                        decimal.TryParse(_dt_invensum.Rows[0]["inventory"].ToString(), out _stkBeh_antal);
                                    }
                                    else
                                    {
                                        _stkBeh_antal = 0.00M;
                                    }

                                    // The shortfall is proposed as the quantity to produce. If the
                                    // line needs 10 and 4 are on hand, that is 6; with -3 on hand
                                    // it is 10 + 3 = 13. The int cast truncates, so 10.5 - 4 gives
                                    // 6.
                                    if (_stk_faerdig_antal > _stkBeh_antal)
                                    {
                                        if (_stkBeh_antal < 0.00M)
                                        {
                                            _stkBeh_antal = _stkBeh_antal * -1;
                                            _stk_faerdig_antal_int = (int)(_stk_faerdig_antal + _stkBeh_antal);
                                        }
                                        else
                                        {
                                            _stk_faerdig_antal_int = (int)(_stk_faerdig_antal - _stkBeh_antal);
                                        }
                                        _continue_stk = true;
                                    }
                                    else if (_stk_faerdig_antal <= _stkBeh_antal)
                                    {
                                        if (LandaroMessageBox.Show(_stk_vare_nr + " beholdning: " + _stkBeh_antal.ToString("#,##0.00") +
                                                            "\nSalgslinje skal bruge " + _stk_faerdig_antal.ToString() +
                                                            "\n\nVil du fortsat færdigmelde?", "Beholdning!", MessageBoxButtons.YesNo,
                                                            MessageBoxIcon.Question) == DialogResult.Yes)
                                        {
                                            _continue_stk = true;
                                            _stk_faerdig_antal_int = 1;
                                        }
                                        else
                                        {
                                            _continue_stk = false;
                                        }
                                    }

                                    if (_continue_stk)
                                    {
                                        int _stk_lage_kode = -1;
                                        int _stk_source_lokation = -1;

                                        decimal _stk_kost_pris = 0.00M;
                                        decimal _stk_kost_pris_efter = 0.00M;
                                        int.TryParse(_dt_check.Rows[0]["Lagerkode"].ToString(), out _stk_lage_kode);
                                        // Without this stock-code check passing, nothing is shown
                                        // and the method ends.
                                        if (GlobalFunctionsFunc.CheckStyklisteLagerKode(_stk_vare_nr, _stk_lage_kode)) // sjekkes at der ikke er
                                                                                                                  // vare med dækning i stykliste
                                        {
                                            FaerdigmeldStyklistePrompt _frm_prompt = new FaerdigmeldStyklistePrompt();
                                            _frm_prompt.tbAntalFaerdig.Text = _stk_faerdig_antal_int.ToString();
                                            _frm_prompt._location_id = _this_location_int;
                                            // The prompt is modal. A non-OK result only disposes
                                            // it, while the OK path disposes it inside the parse
                                            // block.
                                            DialogResult _prompt_result = _frm_prompt.ShowDialog();
                                            if (_prompt_result != DialogResult.OK)
                                            {
                                                _frm_prompt.Dispose();
                                            }
                                            if (_prompt_result == DialogResult.OK)
                                            {
                                                try
                                                {
                                                    // int.Parse throws on empty or non-integer text such
                                                    // as "2.5", and a null location value throws as
                                                    // well. Either one shows an error and aborts before
                                                    // anything is booked.
                                                    _stk_faerdig_antal_int = int.Parse(_frm_prompt.tbAntalFaerdig.Text);
                                                    _stk_faerdig_decimal = _stk_faerdig_antal_int;
                                                    int _location_int = 0;
                                                    int.TryParse(_frm_prompt.cbLokation.Value.ToString(), out _location_int);
                                                    _stk_source_lokation = _location_int;
                                                    _frm_prompt.Dispose();
                                                }
                                                catch
                                                {
                                                    LandaroMessageBox.Show("Fejl i det tastede antal!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                    _frm_prompt.Dispose();
                                                    return;
                                                }

                                                _runWaitForm = new WaitFormSmall();
                                                _runWaitForm.Show();
                                                _runWaitForm.SetLoaderText("Efterberegner stykliste..TJEK", 500);

                                                Guid _stkGuid = Guid.NewGuid();

                                                // The shared error table is created if needed and
                                                // emptied, so only errors raised by the following
                                                // cost calculation are counted.
                                                GlobalFunctionsFunc.CreateErrorDataTable(ref GlobalVar.ErrorTable);
                                                GlobalVar.ErrorTable.Clear();

                                                try
                                                {
                                                    decimal.TryParse(_dt_check.Rows[0]["StdKost"].ToString(), out _stk_kost_pris);
                                                }
                                                catch
                                                {
                                                    _stk_kost_pris = 0.00M;
                                                }

                                                bool _stk_kost_beregnet = false;
                                                try
                                                {
                                                    // An exception leaves the calculated flag false. The
                                                    // finally block closes the wait form whether or not
                                                    // the calculation succeeded.
                                                    _stk_kost_pris_efter = GlobalFunctionsFunc.CalculateKostPrisStykliste(_stk_vare_nr);
                                                    _stk_kost_beregnet = true;
                                                    _runWaitForm.SetLoaderText("Efterberegner stykliste..TJEK OK", 500);
                                                }
                                                catch
                                                {
                                                    _runWaitForm.SetLoaderText("Efterberegner stykliste..TJEK [ 'Fejl' ]", 1000);
                                                }
                                                finally
                                                {
                                                    _runWaitForm.CloseWaitForm(1000);
                                                    _runWaitForm.Dispose();
                                                }

                                                // Finishing is refused when the calculation threw or
                                                // logged any error. The shared table is emptied
                                                // again afterwards.
                                                if (!_stk_kost_beregnet || GlobalVar.ErrorTable.Rows.Count > 0)
                                                {
                                                    DataTable _stkE = GlobalVar.ErrorTable.Copy();
                                                    GlobalVar.ErrorTable.Clear();
                                                    LandaroMessageBox.Show("Stykliste indeholder fejl, så vare kan ikke færdigmeldes!\n\n" +
                                                                        "Ret stykliste og prøv igen!", "Fejl!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                }
                                                else
                                                {
                                                    // The stored and recalculated costs are compared as
                                                    // two-decimal formatted strings, so 12.344 and
                                                    // 12.340 both read 12.34 and count as equal.
                                                    if (_stk_kost_pris.ToString("#,##0.00") == _stk_kost_pris_efter.ToString("#,##0.00"))
                                                    {
                                                        bool _StklCheckOk = true;
                                                        // A zero cost is allowed only after the user
                                                        // explicitly agrees.
                                                        if (_stk_kost_pris == 0.00M)
                                                        {
                                                            _StklCheckOk = false;
                                                            if (LandaroMessageBox.Show("Stykliste kostpris er = 0,00!\nVil du færdigmelde uden kostpris?", "Stykliste kostpris!",
                                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                            {
                                                                _StklCheckOk = true;
                                                            }
                                                        }

                                                        if (_StklCheckOk)
                                                        {
                                                            // The booking journal must allow booking; otherwise
                                                            // the user is told to contact the dealer and nothing
                                                            // is booked.
                                                            if (BusinessLogic.BookingFuncs.SysKladdeBookAllowed(true) == false)
                                                            {
                                                                _StklCheckOk = false;
                                                                LandaroMessageBox.Show("Fejl i systemkladde, kontakt forhandler", "Systemkladde fejl!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                            }
                                                            if (_StklCheckOk)
                                                            {
                                                                // nu skal der bogføres!!
                                                                // start transaktion!
                                                                DBTransactionTracking.StartTracking();
                                                                // Database tracking starts before the next number is
                                                                // taken from the number series, and then the
                                                                // finishing is booked with the typed quantity and
                                                                // the chosen source location. A true result commits
                                                                // the transaction; a false one rolls it back.
                                                                int _ny_source_no = BookingFuncs.NummerSerie_Next_No("Faktura", "Køb");
                                                                if (new BookingFuncs().FardigmeldStykliste(_stk_vare_nr, _stk_faerdig_decimal, _ny_source_no, _stk_source_lokation))
                                                                {
                                                                    DBTransactionTracking.CommitTransAction();
                                                                    // Always true here, because exactly one product row
                                                                    // was required before the stock check.
                                                                    if (_dt_check.Rows.Count == 1)
                                                                    {
                                                                        Landaro.Utilities.Lagerkoder _lagerKode = Lagerkoder.Lager;
                                                                        int _lagerKode_int = -1;
                                                                        int.TryParse(_dt_check.Rows[0]["Lagerkode"].ToString(), out _lagerKode_int);
                                                                        _lagerKode = (Landaro.Utilities.Lagerkoder)_lagerKode_int;
                                                                        // Only products whose stock code is Lager or
                                                                        // LagerAdvarsel get their inventory sum rebuilt from
                                                                        // transactions.
                                                                        if (_lagerKode == Landaro.Utilities.Lagerkoder.Lager || _lagerKode == Landaro.Utilities.Lagerkoder.LagerAdvarsel)
                                                                        {
                                                                            InventoryFunctions.update_invensum_from_inven_transactions_one_product(_stk_vare_nr, conn.da, false, false);
                                                                        }
                                                                    }

                                                                    // Tjek undervarer så de kan blive opdateret hvis rigtigt

                                                                    DataTable _dt_assemble = Landaro.DAL.db_assemble_product_func.get_assemble_by_item_no(_stk_vare_nr, conn.da);
                                                                    // Each component of the assembly is looked up again.
                                                                    // Components of type Salg, Intern or Stykliste that
                                                                    // have a stock-keeping code get their inventory sum
                                                                    // rebuilt, and any other type is skipped.
                                                                    if (_dt_assemble.Rows.Count > 0)
                                                                    {
                                                                        foreach (DataRow rw in _dt_assemble.Rows)
                                                                        {
                                                                            string _this_item_no = rw["VareNr"].ToString();

                                                                            DataTable _dt_check_sub = Landaro.DAL.db_products_func.get_product_by_product_no(_this_item_no, true, conn.da);
                                                                            if (_dt_check_sub.Rows.Count == 1)
                                                                            {
                                                                                // VareType is read with int.Parse, so a non-integer
                                                                                // value throws instead of falling back to 0.
                                                                                int _vare_type_int = int.Parse(_dt_check_sub.Rows[0]["VareType"].ToString());
                                                                                LagerVareTyper _vareType_this = (LagerVareTyper)_vare_type_int;

                                                                                decimal _prStdKost = 0.00M;
                                                                                decimal.TryParse(_dt_check_sub.Rows[0]["StdKost"].ToString(), out _prStdKost);

                                                                                decimal _prAntal = 0.00M;
                                                                                decimal.TryParse(rw["Antal"].ToString(), out _prAntal);

                                                                                Lagerkoder _lagerKode = Lagerkoder.Lager;
                                                                                int _lagerKode_int = 0;
                                                                                int.TryParse(_dt_check_sub.Rows[0]["Lagerkode"].ToString(), out _lagerKode_int);
                                                                                _lagerKode = (Lagerkoder)_lagerKode_int;

                                                                                if (_vareType_this == LagerVareTyper.Salg) // handelsvare
                                                                                {
                                                                                    if (_lagerKode == Lagerkoder.Lager || _lagerKode == Lagerkoder.LagerAdvarsel)
                                                                                    {
                                                                                        // De, opdateres som en handelsvare på lagersum
                                                                                        InventoryFunctions.update_invensum_from_inven_transactions_one_product(_this_item_no, conn.da, false, false);
                                                                                    }
                                                                                }
                                                                                else if (_vareType_this == LagerVareTyper.Intern) // intern vare
                                                                                {
                                                                                    if (_lagerKode == Lagerkoder.Lager || _lagerKode == Lagerkoder.LagerAdvarsel)
                                                                                    {
                                                                                        // De, opdateres som en handelsvare på lagersum
                                                                                        InventoryFunctions.update_invensum_from_inven_transactions_one_product(_this_item_no, conn.da, false, false);
                                                                                    }
                                                                                }
                                                                                else if (_vareType_this == LagerVareTyper.Stykliste) // stykliste
                                                                                {
                                                                                    if (_lagerKode == Lagerkoder.Lager || _lagerKode == Lagerkoder.LagerAdvarsel)
                                                                                    {
                                                                                        // De, opdateres som en handelsvare på lagersum
                                                                                        InventoryFunctions.update_invensum_from_inven_transactions_one_product(_this_item_no, conn.da, false, false);
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }

                                                                    LandaroMessageBox.Show("Styklisten er færdigmeldt! Antal: " + _stk_faerdig_decimal.ToString("#,##0.00"), "Færdigmeldt!",
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                                }
                                                                else
                                                                {
                                                                    // A failed booking undoes the tracked transaction,
                                                                    // and the user is asked to check the settings,
                                                                    // including those of the components.
                                                                    DBTransactionTracking.RollBackTracking();
                                                                    LandaroMessageBox.Show("Styklisten kunne ikke færdigmeldes uden fejl\n" +
                                                                                        "Gennemgå alle opsætninger, også på undervare!", "Fejl!",
                                                                                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else if (_stk_kost_pris.ToString("#,##0.00") != _stk_kost_pris_efter.ToString("#,##0.00"))
                                                    {
                                                        LandaroMessageBox.Show("Stykliste skal efterberegnes, før færdigmelding fortages!\n\n" +
                                                                            "Der er forskel på nuværende kostpris, og " +
                                                                            "efterberegning af stykliste?" +
                                                                            "\nNuværende kostpris: " + _stk_kost_pris.ToString() +
                                                                            "\nBeregnet  kostpris: " + _stk_kost_pris_efter.ToString(),
                                                                            "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Reached for any type-1 line whose item type is not Stykliste, so the
                        // message always appears in that case.
                        if (_stk_varetype != LagerVareTyper.Stykliste)
                        {
                            LandaroMessageBox.Show("Kun vare af typen STYKLISTE, kan færdigmeldes!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Button handler that simply runs make_partlist on the active line.
        /// </summary>
        private void PartlisteDone_Click(object sender, EventArgs e)
        {
            make_partlist();
        }
    }
}
