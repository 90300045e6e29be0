using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using static Landaro.Utilities.Enities.sales_head_class;
using static Landaro.Utilities.Enities.sales_line_class;
using Landaro.Utilities.Loader;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Label = System.Windows.Forms.Label;
using MessageBox = Landaro.Utilities.LandaroMessageBox;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using DialogResult = System.Windows.Forms.DialogResult;
using ToolLib;
using Form = System.Windows.Forms.Form;

namespace Landaro.Shared_forms
{
    public partial class sales_order_form : Form
    {
        #region Insert + Update inv.line med SUB debit fra kreditor styklisten
        /// <summary>
        /// Builds one sales line from the financial account that GetFinansData returns for _vareNr
        /// and appends it to _this_line_list. It returns true when the item number is non-empty and
        /// no exception occurs. The line gets the account's description, a VAT kind and rate worked
        /// out from the account's tax code, blank stock and ledger fields, and prices in both the
        /// order currency and the standard currency. Nothing is written to the database here; the
        /// new line exists only in the list the caller passed in.
        /// </summary>
        bool Insert_one_line_invoice_tax_line(sales_head_data _this_head, List<sales_line_data> _this_line_list,
            string _vareNr, decimal _antal, decimal _priceVAL, decimal _priceRV,
            assemble_product_salesprice_method _assemble_product_salesprice_method, SqlConnection cn, SqlDataAdapter da)
        {
            // Stays false unless a non-empty item number is given and the whole block runs without
            // throwing.
            bool _ok = false;
            // Any exception, including indexing the last element of an empty line list, lands in
            // the catch below and makes the method return false.
            try
            {
                // The incoming _priceRV is always overwritten. For a foreign currency it is the
                // currency price times the order's rate, rounded to two decimals with midpoints
                // away from zero: 10.25 at rate 7.4567 gives 76.431175, stored as 76.43, and 0.125
                // would become 0.13.
                if (_valuta_label != GlobalVar.ActiveStdValuta)
                {
                    _priceRV = Math.Round((_priceVAL * _valuta_kurs_decimal), 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    // In the standard currency no conversion is needed, so both price fields carry
                    // the same amount.
                    _priceRV = _priceVAL;
                }

                //
                sales_line_data _line_data = new sales_line_data();

                // The new line number is one more than the LinieNr of the last line in the list: a
                // last line numbered 7 gives 8. If that value does not parse as a short, the count
                // starts from 0 and the line gets number 1.
                short _line_nr = 0;
                // An empty item number adds no line and returns false.
                if (_vareNr != "")
                {
                    //
                    short.TryParse(_this_line_list[_this_line_list.Count - 1].LinieNr.ToString(),
                        out _line_nr);
                    //
                    string _oldVareNr = _vareNr;
                    //
                    _dt_account = GetFinansData(_vareNr);
                    //
                    if (_dt_account.Rows.Count > 0)
                    {
                        // Replaces the local item number with the account's KontoNr. The line's
                        // VareNr below still uses the number the caller passed in, kept in
                        // _oldVareNr.
                        if (_vareNr != _dt_account.Rows[0]["KontoNr"].ToString())
                        {
                            _vareNr = _dt_account.Rows[0]["KontoNr"].ToString();
                        }

                        // A fresh object is filled with defaults by new_product_to_list. Every
                        // field assigned after this call overrides whatever default it set.
                        _line_data = new sales_line_data();
                        //
                        new_product_to_list(_line_data);
                        //
                        _line_data.Company = GlobalVar.ActiveId;
                        // Document type, number and later FakHvd_id tie the line to the given
                        // order header.
                        _line_data.BilagsType = _this_head.BilagsType;
                        _line_data.BilagsNr = _this_head.BilagsNr;
                        _line_data.VareNr = _oldVareNr;
                        //
                        _line_data.LeveringsDato = DateTime.Now;
                        // LinieType 2 sets this line apart from item lines. make_partlist acts
                        // only on LinieType 1, so this line can never be finished as an assembly
                        // product.
                        _line_data.LinieType = 2;
                        _line_data.Betegnelse = _dt_account.Rows[0]["Beskrivelse"].ToString();
                        //
                        _line_nr += 1;
                        //
                        _line_data.LinieNr = _line_nr;
                        short _variantKode = 0;

                        // Defaults to VAT kind 2. It stays 2 when GetTaxCodeData finds no data for
                        // the account's tax code.
                        int _vat_type = 2;
                        int _tax_code_converted;
                        // A missing, DBNull or non-numeric tax_code parses to 0, which is the "no
                        // tax code" case handled further down.
                        int.TryParse(Convert.ToString(_dt_account.Rows[0]["tax_code"]), out _tax_code_converted);

                        var _tax_code_data = Landaro.Functions.GlobalFunctionsFunc.GetTaxCodeData(
                            _tax_code_converted, true, false);
                        //if av tax code exist...start
                        if (_tax_code_data != null)
                        {
                            int.TryParse(Convert.ToString(_tax_code_data.vat_type), out _vat_type);
                            // Maps the tax code's vat_type onto the line's VAT kind: 2 becomes 0,
                            // 1 stays 1, and any other value becomes 2.
                            switch (_tax_code_data.vat_type)
                            {
                                case 2:
                                    _vat_type = 0;
                                    break; // momsfri
                                case 1:
                                    _vat_type = 1;
                                    break; // momspligtig
                                default:
                                    _vat_type = 2;
                                    break; // momsplig.(eksport)
                            }
                        }

                        // The stock code is fixed at 0 because an account line carries no stock.
                        // VareMomsKode takes the mapped VAT kind from the switch above.
                        int line_VareMomsKode = 0;
                        _line_data.LagerKode = line_VareMomsKode;
                        _line_data.VareMomsKode = _vat_type;
                        _line_data.Varetype = _variantKode;
                        _line_data.AfgiftPrEnhedRV = 0.00M;

// Picks the VAT percentage. When there is no tax code the mapped VAT kind decides; otherwise the
// code's rate in the in-memory VAT list decides.
int _tax_code;
int.TryParse(Convert.ToString(_dt_account.Rows[0]["tax_code"]), out _tax_code);
if (_tax_code == 0)
{
    // Kinds 0 and 1 take the header's VAT percentage, and kind 2 gets 0%. With no tax data at all
    // the kind stays 2, so such a line ends up at 0%.
    if(_line_data.VareMomsKode == 0 || _line_data.VareMomsKode == 1)
    {
        _line_data.MomsPct = _this_head.MomsPct;
    }
    else
    {
        _line_data.MomsPct = 0.00M;
    }
}


else
{
    // The code's rate only decides between the header's percentage and zero; the rate itself is
    // never copied onto the line. A tax code id missing from the list leaves MomsPct as
    // new_product_to_list set it.
    var _tax_code_now = Landaro.Functions.InMemoryLists.VatCodes().Where(tc => tc.id == _tax_code).FirstOrDefault();
    if (_tax_code_now != null)
    {
        if (_tax_code_now.vat_rate > 0)
        {
            _line_data.MomsPct = _this_head.MomsPct;
        }
        else
        {
            _line_data.MomsPct = 0.00M;
        }
    }
}

                        _assemble_product_salesprice_method = assemble_product_salesprice_method.sales_price;
                        //
                        string _line_vareSalgsFinansNr = "";
                        string _line_vareForbrugFinansNr = "";
                        string _line_lagerFinansNr = "";
                        _line_data.VareSalgsFinansNr = _line_vareSalgsFinansNr;
                        _line_data.VareForbrugFinansNr = _line_vareForbrugFinansNr;
                        _line_data.LagerFinansNr = _line_lagerFinansNr;
                        //salgslinje_Avance_Pct_standard_kode
                        decimal _avance = 0.00M;
                        decimal _line_rabatPct = 0.00M;
                        _line_data.avance = _avance;
                        //salgslinje_rabatPct_kode
                        _line_data.RabatPct = _line_rabatPct;
                        _line_data.VareKøbsPris = 0.00M;
                        _line_data.list_price = 0.00M;
                        // Cost and list price were both set to zero just above, so under either
                        // "cost_price" or "list_price" the fallback applies and the margin becomes
                        // 100. Any other setting value leaves it at 0.
                        if (_avance == 0.00M)
                        {
                            if (sales_settings.cal_avance_from == "cost_price")
                            {
                                
                                if (_line_data.VareKøbsPris > 0)
                                {
                                    _avance = Convert.ToDecimal((_line_data.PrisRV / _line_data.VareKøbsPris - 1) * 100);
                                }
                                else
                                {
                                    _avance = 100.00M;
                                }
                            }
                            else if (sales_settings.cal_avance_from == "list_price")
                            {

                                if (_line_data.list_price > 0)
                                {
                                    _avance = Convert.ToDecimal((_line_data.PrisRV / _line_data.list_price - 1) * 100);
                                }
                                else
                                {
                                    _avance = 100.00M;
                                }
                            }
                        }
                        //
                        _line_data.avance = _avance;
                        //
                        _line_data.Antal = _antal;
                        _line_data.LevAntal = _antal;
                        
                        // Pris holds the price in the order currency and PrisRV the converted
                        // price from the top of the method.
                        _line_data.Pris = _priceVAL;
                        _line_data.PrisRV = _priceRV;

                        _line_data.RabatPct = 0.00M;
                        _line_data.Enhed = "";
                        _line_data.VægtPrEnhed = 0.00M;
                        _line_data.Lokation = "";
                        // All stock, transport, batch, excise and size fields get neutral blank or
                        // zero values.
                        _line_data.TransaktionsArt = "F";
                        _line_data.TransportMåde = "";
                        _line_data.Lager = "";
                        _line_data.BatchNr = "";
                        _line_data.SnBnKode = 0;
                        _line_data.IntrastatLøbeNr = 0.00M;
                        _line_data.AfgiftPrEnhed = 0.00M;
                        _line_data.AfgiftPrEnhedRV = 0.00M;

                        _line_data.AfgiftPrLine = 0.00M;
                        _line_data.AfgiftPrLineRV = 0.00M;
                        _line_data.EkspNr = "";
                        _line_data.StrTab = 0;
                        _line_data.StrKod = 0;
                        _line_data.HovedVareNr = "";
                        // Links the line to the header row by the header's id as well as by
                        // document type and number.
                        _line_data.FakHvd_id = _this_head.id;
                        _line_data.came_from = "";

                        // Created and modified stamps both take the current time and the logged-in
                        // user.
                        _line_data.c_date = DateTime.Now;
                        _line_data.c_by = GlobalVar._CurrentUserId;
                        _line_data.m_date = DateTime.Now;
                        _line_data.m_by = GlobalVar._CurrentUserId;

                        // line_type_more 2 differs from the value 1 that FindNotDetailDiffLine
                        // searches for. This line is therefore never picked up and deleted by the
                        // one-line invoice cleanup.
                        _line_data.line_type_more = 2;

                        // The totals are computed only after every field is filled in, so they
                        // work from the final quantity, prices and VAT data. The header is passed
                        // to the price and excise steps.
                        order_calculate.calc_sales_line_price_RV(_this_head, _line_data);
                        order_calculate.calc_sales_line_total(_line_data);
                        order_calculate.calc_sales_line_excise_total(_this_head, _line_data);
                        order_calculate.calc_sales_line_vat_total(_line_data, true);

                        // The caller's list is changed in place. The caller sees the new line
                        // without any return value.
                        _this_line_list.Add(_line_data);
                    }

                    // True also when the account lookup returns no rows, even though no line was
                    // added in that case.
                    _ok = true;
                }
                else
                {
                    _ok = false;
                }
            }
            catch
            {
                _ok = false;
            }

            return _ok;
        }
        #endregion
        
        
        #region One_line_invoice_kode
        /// <summary>
        /// Returns the first grid row whose line_type_more parses to 1, which marks the one-line
        /// invoice summary line, or null when no row has it. A value that does not parse counts as
        /// 0.
        /// </summary>
        UltraGridRow FindNotDetailDiffLine()
        {
            UltraGridRow _row_find = null;
            foreach (UltraGridRow _row in GridLines.Rows)
            {
                int _line_type_more = 0;
                int.TryParse(Convert.ToString(_row.Cells["line_type_more"].Value), out _line_type_more);
                if (_line_type_more == 1)
                {
                    _row_find = _row;
                    break;
                }
            }
            return _row_find;
        }
        /// <summary>
        /// Handles the one-line invoice button. While the amount box is enabled it runs the
        /// one-line invoice; when the box is disabled it only switches the form back to the
        /// editable "not executed" state. An earlier summary line is deleted first in both cases.
        /// </summary>
        private void buMakeOneLineInvoice_Click(object sender, EventArgs e)
        {
            // An order without lines cannot become a one-line invoice, so the user is told and
            // nothing else happens.
            if (GridLines.Rows.Count > 0)
            {
                // Temporary lines are removed before the grid is searched, so only saved lines are
                // considered.
                RemoveTmpLine(true);
                UltraGridRow _row = FindNotDetailDiffLine();
                // slet eksisterende "ikke specifikt linjen" -1, altid det første
                if (_row != null)
                {
                    int _line_type_more = 0;
                    int.TryParse(Convert.ToString(_row.Cells["line_type_more"].Value), out _line_type_more);
                    if (_line_type_more == 1)
                    {
                        // The row is activated and selected first, so the delete routine gets that
                        // row as its target.
                        _row.Activate();
                        GridLines.ActiveRow.Selected = true;
                        DeleteKey_Pressed(false, null);
                    }
                }

                // Whether the amount box is enabled serves as the form's state flag. Enabled means
                // the one-line invoice is active but not yet done; disabled means it has already
                // been done.
                if (tb_invoice_amount.Enabled == true)
                {
                    // The one-line invoice runs only when the item number setting is filled in;
                    // otherwise the user is told that a ledger account is missing from the setup.
                    if (sales_settings.detail_print_item_no != "")
                    {
                        // One connection is shared by the quantity updates, the header save and
                        // the difference line insert, and it is disposed when the block ends.
                        using (db_conn _db_conn = new db_conn(Name))
                        {
                            //Kopier antal til lev.antal hvis begge ikke er ens
                            for (int i = _ds_lines.Tables[_line_table_name].Rows.Count - 1; i >= 0; i--)
                            {
                                decimal _antal = 0.00M;
                                decimal.TryParse(
                                    Convert.ToString(_ds_lines.Tables[_line_table_name].Rows[i]["Antal"]),
                                    out _antal);
                                decimal _lev_antal = 0.00M;
                                decimal.TryParse(
                                    Convert.ToString(_ds_lines.Tables[_line_table_name].Rows[i]["LevAntal"]),
                                    out _lev_antal);
                                if (_antal != _lev_antal)
                                {
                                    _ds_lines.Tables[_line_table_name].Rows[i]["LevAntal"] = _antal;
                                    ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], i, 1, true,
                                        "id", _db_conn.cn);
                                }
                            }

                            //find diff linjen...diffsubnetto
                            decimal _subtotal = 0.00M;
                            // Both amounts come from the text boxes. Text that fails to parse
                            // counts as 0.
                            decimal.TryParse(tbSubtotal.Text.ToString(), out _subtotal);

                            decimal _invoice_amount = 0.00M;
                            decimal.TryParse(tb_invoice_amount.Text.ToString(), out _invoice_amount);

                            //Difflinjens subnetto
                            decimal _diff_subnetto = 0.00M;
                            // The difference line makes up the gap between the typed amount and
                            // the current subtotal. A subtotal of 1000 and an invoice amount of
                            // 1250 give 250; an invoice amount of 900 gives -100.
                            _diff_subnetto = _invoice_amount - _subtotal;

                            //hovedheader
                            int i_head = 0;

                            DateTime _inv_date;
                            // An unparsable invoice date leaves DateTime.MinValue, and that value
                            // is stored on the header.
                            DateTime.TryParse(Convert.ToString(tb_invoice_date.Value), out _inv_date);

                            // The in-memory header object and the dataset row get the same flag,
                            // text, amount and date, so the two stay in agreement.
                            _head_list[0].is_not_detail_invoice = true;
                            _head_list[0].not_detail_line_text = tb_invoice_text.Text.ToString();
                            _head_list[0].not_detail_line_amount = _invoice_amount;
                            _head_list[0].not_detail_line_date = _inv_date;

                            //Gem enkelt linje
                            _ds_head.Tables[_head_table_name].Rows[i_head]["is_not_detail_invoice"] = true;
                            _ds_head.Tables[_head_table_name].Rows[i_head]["not_detail_line_text"] =
                                tb_invoice_text.Text.ToString();
                            _ds_head.Tables[_head_table_name].Rows[i_head]["not_detail_line_amount"] = _invoice_amount;
                            _ds_head.Tables[_head_table_name].Rows[i_head]["not_detail_line_date"] = _inv_date;
                            // The header dataset is finalised and its changes accepted before
                            // SaveHeader writes row 0 through the shared connection.
                            _ds_head.EndInit();
                            _ds_head.AcceptChanges();
                            SaveHeader(_db_conn, i_head);

                            // When the typed amount already equals the subtotal, no line is
                            // inserted and the form goes straight to the done state.
                            if (_diff_subnetto != 0.00M)
                            {
                                this._runWaitForm = new WaitFormSmall();
                                this._runWaitForm.Show();
                                this._runWaitForm.SetLoaderText("Opdater.. [ Visning ]..", 200);

                                // A positive gap becomes quantity 1 at the gap as price: 250 gives
                                // 1 × 250.
                                if (_diff_subnetto > 0.00M)
                                {
                                    if (Insert_one_line_invoice_diff_line(_head_list[0],
                                        sales_settings.detail_diff_item_no, 1.00M, _diff_subnetto,
                                        0.00M, assemble_product_salesprice_method.sales_price, _db_conn.cn,
                                        _db_conn.da))
                                    {
                                        calc_head_totals(_db_conn.cn);
                                    }
                                }
                                else if (_diff_subnetto < 0.00M)
                                {
                                    // A negative gap becomes quantity -1 at the gap's absolute
                                    // value. -100 gives -1 × 100, so the price stays positive
                                    // while the line totals -100.
                                    if (Insert_one_line_invoice_diff_line(_head_list[0],
                                        sales_settings.detail_diff_item_no, -1.00M, _diff_subnetto * -1.00M,
                                        0.00M, assemble_product_salesprice_method.sales_price, _db_conn.cn,
                                        _db_conn.da))
                                    {
                                        calc_head_totals(_db_conn.cn);
                                    }
                                }

                                // Refreshing with FireInitializeRow lets each grid row run its
                                // initialisation again after the insert and the new totals.
                                GridLines.Rows.Refresh(RefreshRow.FireInitializeRow);

                                if (l_not_detail_invoice.Visible == true)
                                {
                                    // The form counts as done only if a summary line really exists
                                    // now. If the insert failed, the amount box stays editable and
                                    // the button reads "Udfør" again.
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
                                this._runWaitForm.SetLoaderText("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                                this._runWaitForm.CloseWaitForm(200);
                                this._runWaitForm.Dispose();
                            }
                            else
                            {
                                // With no gap the invoice counts as done at once, so the amount
                                // box is locked and the button switches to "Ophør".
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
                        // Shown when the setting is blank. Nothing is saved or inserted in that
                        // case.
                        Landaro.Utilities.MessageBoxLandaro_popup.Show(DesktopAlert_header, "Enkelt linje faktura",
                            "Den mangler at blive tilføjet en finanskonto i Landaro opsætning omkring bogføring af en \"Enkelt linje faktura\"",
                            "Salgsordre" + this.tbBilagsNr.Text, "Salgsordre" + this.tbBilagsNr.Text,
                            new Size(300, 200));
                    }
                }
                else
                {
                    // Reached when the box was disabled, meaning the button read "Ophør". After
                    // the summary line has been deleted above, the amount box opens again for a
                    // new amount.
                    tb_invoice_amount.Enabled = true;
                    tb_invoice_amount.ReadOnly = false;

                    l_not_detail_invoice.Text = "AKTIV, men ikke udført";
                    buMakeOneLineInvoice.Text = "Udfør";
                }
            }
            else
            {
                Landaro.Utilities.LandaroMessageBox.Show("Faktura skal indeholde mindst en linje, for at denne funktion kan udføres","Fejl",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        #region MAKE_PARTS_LIST_DONE
        /// <summary>
        /// Finishes the assembly product on the active grid line. It decides a suggested quantity
        /// from the line quantity and the stock at the line's location, and asks for the final
        /// quantity and location. It then requires the recalculated cost price to match the
        /// product's standard cost when both are shown with two decimals, and books the finishing
        /// as one tracked transaction. Every failed check ends with a message and no booking.
        /// </summary>
        private void make_partlist()
        {
            RemoveTmpLine(true);

            // Nothing happens unless a real grid row is active.
            if (this.GridLines.ActiveRow != null && this.GridLines.ActiveRow.Index != -1)
            {
                decimal _inventory = 0.00m;
                decimal _invbeh = 0.00M;
                int _locationId = Landaro.Parameters.inventory_settings.default_location;
                int _location_ktfid = -1;

                // The line's location is used when it parses to a positive number. Otherwise the
                // inventory setting's default location applies.
                int.TryParse(this.GridLines.ActiveRow.Cells["Lokation"].Value.ToString(), out _location_ktfid);
                if (_location_ktfid <= 0)
                {
                    _location_ktfid = _locationId;
                }

                //ufærdiggjort antal
                decimal _uf_antal = 0.00m;
                // The line's ordered quantity is the amount the sale needs; text that fails to
                // parse gives 0.
                decimal.TryParse(this.GridLines.ActiveRow.Cells["Antal"].Value.ToString(), out _uf_antal);

                string _product = "";
                Landaro.Utilities.LagerVareTyper _vartype = LagerVareTyper.Lagervare;
                int _lineType = 0;
                Int32.TryParse(this.GridLines.ActiveRow.Cells["LinieType"].Value.ToString(), out _lineType);

                // check om varen er en stykliste..
                if (_lineType == 1)
                {
                    // Only item lines (LinieType 1) are checked, and Varetype is cast to the
                    // product type enum.
                    int _vTypeItg = 0;
                    int.TryParse(this.GridLines.ActiveRow.Cells["Varetype"].Value.ToString(), out _vTypeItg);
                    _vartype = (Landaro.Utilities.LagerVareTyper)_vTypeItg;

                    _product = "";
                    _product = this.GridLines.ActiveRow.Cells["VareNr"].Value.ToString();
                    // Only an assembly product with a non-empty item number goes on. Other product
                    // types get the message at the end, and an empty number does nothing.
                    if (_vartype == LagerVareTyper.Stykliste && _product != "")
                    {
                        using (db_conn _db_conn = new db_conn(Name))
                        {
                            DataTable _dt_check = new DataTable();
                            _dt_check = db_products_func.get_product_by_product_no(_product, true, _db_conn.da);

                            // The product lookup must return exactly one row. No match or several
                            // matches end the method silently.
                            if (_dt_check.Rows.Count == 1)
                            {
                                _inventory = 0.00m;
                                decimal.TryParse(_dt_check.Rows[0]["inventory"].ToString(), out _inventory);
                                decimal _fmAntal = 0.00m;
                                int _fmAntalI = 0;
                                bool _goOn = false;

                                #region Beholdnings.kontrol_og_ktf_dialog
                                DataTable _dt_invsum = new DataTable();
                                // Stock is read from the inventory summary for this product and
                                // location. With no summary row the stock counts as 0.
                                _dt_invsum = db_inven_sum_func.get_inven_sum(_db_conn.da, _product, _location_ktfid);
                                if (_dt_invsum.Rows.Count > 0)
                                {
                                    decimal.TryParse(_dt_invsum.Rows[0]["inventory"].ToString(), out _invbeh);
                                }
                                else
                                {
                                    _invbeh = 0.00M;
                                }

                                // With too little stock, the suggested quantity is the shortfall,
                                // truncated to a whole number. Need 10 with stock 4 gives 6. With
                                // stock -3 the negative stock is added, giving 13. Need 10.5 with
                                // stock 4 gives 6.5, which becomes 6.
                                if (_uf_antal > _invbeh)
                                {
                                    if (_invbeh < 0.00M)
                                    {
                                        _invbeh *= -1M;
                                        _fmAntalI = (int)(_uf_antal + _invbeh);
                                    }
                                    else
                                    {
                                        _fmAntalI = (int)(_uf_antal - _invbeh);
                                    }

                                    _goOn = true;
                                }
                                else if (_uf_antal <= _invbeh)
                                {
                                    // With enough stock the user must confirm finishing anyway.
                                    // Yes suggests quantity 1; No stops here.
                                    if (MessageBox.Show(_product
                                        + " beholdning: " + _invbeh.ToString("#,##0.00") +
                                        "\nSalgslinje skal bruge " + _uf_antal + "\n\nVil du fortsat færdigmelde?", "Beholdning!",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        _goOn = true;
                                        _fmAntalI = 1;
                                    }
                                    else
                                    {
                                        _goOn = false;
                                    }
                                }
                                #endregion

                                if (_goOn)
                                {
                                    int _sty_lager = -1;
                                    int _locationId_FID = -1;
                                    decimal _kostpris = 0.00m;
                                    decimal _new_kostpris = 0.00m;
                                    int.TryParse(_dt_check.Rows[0]["Lagerkode"].ToString(), out _sty_lager);
                                    // Goes on only if the product's stock code passes
                                    // CheckStyklisteLagerKode; otherwise nothing is shown.
                                    if (GlobalFunctionsFunc.CheckStyklisteLagerKode(_product, _sty_lager))
                                    {
                                        FaerdigmeldStyklistePrompt _DoFloatingMatControl =
                                            new FaerdigmeldStyklistePrompt();
                                        // The prompt opens with the suggested quantity and the
                                        // line's location already filled in.
                                        _DoFloatingMatControl.tbAntalFaerdig.Text = _fmAntalI.ToString();
                                        _DoFloatingMatControl._location_id = _location_ktfid;
                                        DialogResult _prompt_result = _DoFloatingMatControl.ShowDialog();
                                        // On any result other than OK the prompt is disposed and
                                        // the method ends, because the OK branch below does not
                                        // run.
                                        if (_prompt_result != DialogResult.OK)
                                        {
                                            _DoFloatingMatControl.Dispose();
                                        }
                                        if (_prompt_result == DialogResult.OK)
                                        {
                                            try
                                            {
                                                // int.Parse throws on an empty or non-integer entry.
                                                // The catch shows an error and returns before
                                                // anything is booked.
                                                _fmAntalI = int.Parse(_DoFloatingMatControl.tbAntalFaerdig.Text);
                                                _fmAntal = _fmAntalI;
                                                // The location picked in the prompt is used for the
                                                // booking. If its value does not parse, -1 is passed
                                                // on.
                                                int.TryParse(_DoFloatingMatControl.cbLokation.Value.ToString(),
                                                    out _locationId_FID);
                                                _DoFloatingMatControl.Dispose();
                                            }
                                            catch
                                            {
                                                MessageBox.Show("Fejl i det tastede antal!", "www.landaro.dk",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                _DoFloatingMatControl.Dispose();
                                                return;
                                            }

                                            this._runWaitForm = new WaitFormSmall();
                                            _runWaitForm.Show();

                                            _runWaitForm.SetLoaderText("Efterberegner stykliste..TJEK", 500);

                                            // The shared error table is created if needed and
                                            // emptied, so any rows found after the recalculation
                                            // come from this run.
                                            GlobalFunctionsFunc.CreateErrorDataTable(ref GlobalVar.ErrorTable);
                                            GlobalVar.ErrorTable.Clear();

                                            //styklistens varekartoteks kostpris
                                            try
                                            {
                                                // The standard cost currently stored on the product.
                                                // It becomes 0 when the value does not parse.
                                                decimal.TryParse(_dt_check.Rows[0]["StdKost"].ToString(), out _kostpris);
                                            }
                                            catch
                                            {
                                                _kostpris = 0.00m;
                                            }

                                            bool _calc_failed = false;
                                            // The cost recalculation can throw. The catch shows
                                            // the error and sets _calc_failed, which stops the
                                            // method right after the finally block.
                                            try
                                            {
                                                //opdater kostprisen 
                                                _new_kostpris = GlobalFunctionsFunc.CalculateKostPrisStykliste(_product);
                                            }
                                            catch (Exception _ex)
                                            {
                                                _calc_failed = true;
                                                _runWaitForm.SetLoaderText("Efterberegner stykliste..TJEK [ 'Fejl' ]", 1000);
                                                _runWaitForm.CloseWaitForm(1000);
                                                _runWaitForm.Dispose();
                                                MessageBox.Show("Efterberegning af stykliste fejlede!\n\n" + _ex.Message,
                                                    "Fejl!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                            }
                                            finally
                                            {
                                                // On an exception the catch block has already closed
                                                // and disposed the wait form, so it is only closed
                                                // here when the recalculation succeeded.
                                                if (!_calc_failed)
                                                {
                                                    _runWaitForm.SetLoaderText("Efterberegner stykliste..TJEK OK", 500);
                                                    _runWaitForm.CloseWaitForm(1000);
                                                    _runWaitForm.Dispose();
                                                }
                                            }

                                            if (_calc_failed)
                                            {
                                                return;
                                            }

                                            // Any error rows from the recalculation block the
                                            // finishing. The table is emptied before the message
                                            // so the next run starts clean.
                                            if (GlobalVar.ErrorTable.Rows.Count > 0)
                                            {
                                                GlobalVar.ErrorTable.Clear();
                                                MessageBox.Show("Stykliste indeholder fejl, så vare kan ikke færdigmeldes!\n\nRet stykliste og prøv igen!",
                                                    "Fejl!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            }
                                            else
                                            {
                                                // The two costs are compared as two-decimal strings.
                                                // 12.344 and 12.341 both show as "12.34" and count
                                                // as equal, while 12.34 against 12.35 triggers the
                                                // recalculation message at the end.
                                                if (_kostpris.ToString("#,##0.00") == _new_kostpris.ToString("#,##0.00"))
                                                {
                                                    bool _go_on_finisch = true;
                                                    // A matching cost of zero needs an explicit Yes
                                                    // before the product is finished without a cost
                                                    // price.
                                                    if (_kostpris == 0.00m)
                                                    {
                                                        _go_on_finisch = false;
                                                        if (MessageBox.Show("Stykliste kostpris er = 0,00!\nVil du færdigmelde uden kostpris?",
                                                            "Stykliste kostpris!",
                                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                        {
                                                            _go_on_finisch = true;
                                                        }
                                                    }

                                                    if (_go_on_finisch)
                                                    {
                                                        // Booking goes ahead only if the system journal
                                                        // allows it; otherwise an error message is shown.
                                                        if (BookingFuncs.SysKladdeBookAllowed(true))
                                                        {
                                                            // Tracking starts before the document number is
                                                            // taken and the booking is made. The outcome of
                                                            // FardigmeldStykliste then decides between commit
                                                            // and rollback.
                                                            DBTransactionTracking.StartTracking();

                                                            // The document number for the finishing is the next
                                                            // number from the "Faktura"/"Køb" number series.
                                                            int _doc_no_sysbook = BookingFuncs.NummerSerie_Next_No("Faktura", "Køb");
                                                            BookingFuncs _bf_Fardigstyklist = new BookingFuncs();
                                                            if (_bf_Fardigstyklist.FardigmeldStykliste(_product, _fmAntal, _doc_no_sysbook, _locationId_FID))
                                                            {
                                                                // Once the booking is committed, the inventory
                                                                // summaries are rebuilt from inventory transactions
                                                                // so the stock figures reflect the finishing.
                                                                DBTransactionTracking.CommitTransAction();

                                                                //Ved varebærende varetype fakure
                                                                if (_dt_check.Rows.Count == 1)
                                                                {
                                                                    var _lager_koder_check = new Lagerkoder();
                                                                    int _lager_kode = -1;
                                                                    int.TryParse(_dt_check.Rows[0]["Lagerkode"].ToString(), out _lager_kode);
                                                                    // The assembly product's own summary is rebuilt only
                                                                    // when its stock code is Varebehold or Stykliste.
                                                                    _lager_koder_check = (Lagerkoder)_lager_kode;
                                                                    if (_lager_koder_check == Lagerkoder.Varebehold ||
                                                                        _lager_koder_check == Lagerkoder.Stykliste)
                                                                    {
                                                                        //check inven_sum
                                                                        InventoryFunctions.update_invensum_from_inven_transactions_one_product(_product, _db_conn.da, false, false);
                                                                    }

                                                                    // Each component listed for the assembly product is
                                                                    // looked up by item number. Components that do not
                                                                    // return exactly one product row are skipped.
                                                                    DataTable _dtStyk = db_assemble_product_func.get_assemble_by_item_no(_product, _db_conn.da);
                                                                    if (_dtStyk.Rows.Count > 0)
                                                                    {
                                                                        foreach (DataRow _r in _dtStyk.Rows)
                                                                        {
                                                                            var _varenr = _r["VareNr"].ToString();
                                                                            var _varenr_check = Landaro.DAL.db_products_func.get_product_by_product_no(_varenr, true, _db_conn.da);
                                                                            if (_varenr_check.Rows.Count == 1)
                                                                            {
                                                                                // VareType is parsed with int.Parse, so a
                                                                                // non-numeric type would throw here, after the
                                                                                // booking has already been committed.
                                                                                var _ls_type = (LagerVareTyper)int.Parse(_varenr_check.Rows[0]["VareType"].ToString());

                                                                                var _ls_lager_koder_check = new Lagerkoder();
                                                                                int _ls_lager_kode = 0;
                                                                                int.TryParse(_varenr_check.Rows[0]["Lagerkode"].ToString(), out _ls_lager_kode);
                                                                                _ls_lager_koder_check = (Lagerkoder)_ls_lager_kode;

                                                                                // Components of type Lagervare, Tjeneste or
                                                                                // Stykliste with stock code Varebehold or Stykliste
                                                                                // get their summary rebuilt. Every other combination
                                                                                // is left as it is.
                                                                                if (_ls_type == LagerVareTyper.Lagervare)
                                                                                {
                                                                                    if (_ls_lager_koder_check == Lagerkoder.Varebehold ||
                                                                                        _ls_lager_koder_check == Lagerkoder.Stykliste)
                                                                                    {
                                                                                        //check inven_sum
                                                                                        InventoryFunctions.update_invensum_from_inven_transactions_one_product(_varenr, _db_conn.da, false, false);
                                                                                    }
                                                                                }
                                                                                else if (_ls_type == LagerVareTyper.Tjeneste)
                                                                                {
                                                                                    if (_ls_lager_koder_check == Lagerkoder.Varebehold ||
                                                                                        _ls_lager_koder_check == Lagerkoder.Stykliste)
                                                                                    {
                                                                                        //check inven_sum
                                                                                        InventoryFunctions.update_invensum_from_inven_transactions_one_product(_varenr, _db_conn.da, false, false);
                                                                                    }
                                                                                }
                                                                                else if (_ls_type == LagerVareTyper.Stykliste)
                                                                                {
                                                                                    if (_ls_lager_koder_check == Lagerkoder.Varebehold ||
                                                                                        _ls_lager_koder_check == Lagerkoder.Stykliste)
                                                                                    {
                                                                                        //check inven_sum
                                                                                        InventoryFunctions.update_invensum_from_inven_transactions_one_product(_varenr, _db_conn.da, false, false);
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                // The confirmation shows the quantity actually
                                                                // booked, which is the one entered in the prompt.
                                                                MessageBox.Show("Styklisten er færdigmeldt! Antal: " + _fmAntal.ToString("#,##0.00"),
                                                                    "Færdigmeldt!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                            }
                                                            else
                                                            {
                                                                // A failed finishing rolls back everything recorded
                                                                // since tracking started, and the user is told to
                                                                // check the setup, including the components.
                                                                DBTransactionTracking.RollBackTracking();

                                                                MessageBox.Show("Styklisten kunne ikke færdigmeldes uden fejl\nGennemgå alle opsætninger, også på undervare!",
                                                                    "Fejl!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            _go_on_finisch = false;
                                                            MessageBox.Show("Fejl i systemkladde, kontakt forhandler",
                                                                "Systemkladde fejl!",
                                                                MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                        }
                                                    }
                                                }
                                                else if (_kostpris.ToString("#,##0.00") != _new_kostpris.ToString("#,##0.00"))
                                                {
                                                    // A cost mismatch blocks the finishing. The message
                                                    // shows both the stored and the recalculated cost so
                                                    // the user can recalculate the assembly product
                                                    // first.
                                                    MessageBox.Show("Stykliste skal efterberegnes, før færdigmelding fortages!" +
                                                        "\n\n" +
                                                        "Der er forskel på nuværende kostpris, og efterberegning af stykliste?" +
                                                        "\n" +
                                                        "Nuværende kostpris: " + _kostpris.ToString() + "\n" +
                                                        "Beregnet  kostpris: " + _new_kostpris.ToString(),
                                                        "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (_vartype != LagerVareTyper.Stykliste)
                    {
                        // Only assembly products can be finished, so any other product type on an
                        // item line gets this message.
                        MessageBox.Show("Kun vare af typen STYKLISTE, kan færdigmeldes!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
            }
        }

        /// <summary>
        /// The finish button only forwards to make_partlist, which does all the checks itself.
        /// </summary>
        private void PartlisteDone_Click(object sender, EventArgs e)
        {
            make_partlist();
        }
        #endregion
    }
}
