/*
 * Handles changing the invoice debtor and adding single invoice lines for a finance account number
 * on the sales order form. The change-debtor handler opens a dialog. On OK it recalculates the
 * head, reloads the head and list data, puts the invoice back into focus, returns to the first tab
 * and re-reads the voucher. Both line inserters first convert the given price into the standard
 * currency with _valuta_kurs_decimal. They take head values from the active list row or the loaded
 * head objects, and add the line to the shared _ds_lines table under _line_table_name. One saves
 * it through _bs_lines. The other builds a sales_line_data object, runs the order_calculate steps,
 * can book inventory transactions, and inserts the row over the caller's connection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Shared;

using Landaro.UserControls;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.BusinessLogic;
using Landaro.Parameters;
using Landaro.DAL.Entities.General_entities;
using ToolLib;

using static Landaro.Utilities.Enities.sales_head_class;
using static Landaro.Utilities.Enities.sales_line_class;

namespace Landaro.Salg
{
    public partial class sales_order_form_dev : Form
    {
        /// <summary>
        /// Lets the user pick a new debtor for the open invoice, then refreshes every view of that
        /// invoice on the form.
        /// </summary>
        private void btn_change_debitor_Click(object sender, EventArgs e)
        {
            // A non-empty _debitor_no means the form was opened for one fixed debtor, and in that
            // case only an information message is shown.
            if (_debitor_no == string.Empty)
            {

                // TryParse leaves 0 when the voucher text is not numeric, so the dialog and the
                // final alert then get voucher 0.
                int _bilagsnr = 0; int.TryParse(tbBilagsnr.Text, out _bilagsnr);
                // The invoice id comes from the head row at _bs_head.Position. It goes to the
                // dialog and is later matched against the list's "id" cells to find the row again.
                int _faknr = 0; int.TryParse(_ds_head.Tables[_head_table_name].Rows[_bs_head.Position]["Id"].ToString(), out _faknr);
                // The dialog gets the current customer number and name, the voucher, the invoice
                // id, tbAlfa1, the currency and the current number of lines.
                Functions.ChangeDebitor dlg = new Functions.ChangeDebitor(cbFakKundeNr.Text, tbFakNavn.Text, _bilagsnr, _faknr, tbAlfa1.Text, "Faktura", tbValutaInvoice.Text, gridLines.Rows.Count, "SaleOrderNew");
                dlg.Text = "Skift Debitor";

                dlg.upd_lines = false;
                // Only an OK result triggers the refresh. Any other result falls through to
                // disposal with nothing changed on the form.
                DialogResult r = dlg.ShowDialog();
                if (r == DialogResult.OK)
                {
                    // One db_conn serves all the reloads below and is disposed when the using
                    // block ends.
                    using (DAL.db_conn db_connection = new DAL.db_conn(this.Name))
                    {
                        // The head is recalculated and repositioned only when there is an active
                        // row and exactly one selected row. Otherwise only the list is reloaded,
                        // with position -1.
                        if (grid_sales_order_list.ActiveRow != null && grid_sales_order_list.Selected.Rows.Count == 1)
                        {
                            decimal _totalSalgsbeløb = 0.00M;
                            decimal _totalBeløb = 0.00M;

                            string _einvoice_no = ""; string _external_no = ""; string _internal_no = ""; string _txt1 = ""; string _txt2 = ""; string _txt3 = "";
                            decimal _bund_rabat_pct = 0M;
                            // The base discount percent comes from its text box. Text that is not
                            // numeric gives 0.
                            decimal.TryParse(tbBundRabatPct.Text, out _bund_rabat_pct);

                            // Passes the head binding source, the head data set by ref, the lines
                            // and the base discount, so head totals are recomputed before the data
                            // is fetched again.
                            Functions.sales_tools.Upd_head_data(false, false, out _totalSalgsbeløb, out _totalBeløb, _bs_head, ref _ds_head, _ds_lines, _bund_rabat_pct, out _einvoice_no, out _external_no, out _internal_no, out _txt1, out _txt2, out _txt3, null);
                            
                            // While the active row still has a valid index, the reload keeps its
                            // list position.
                            if (grid_sales_order_list.ActiveRow != null && grid_sales_order_list.ActiveRow.Index != -1)
                            {
                                get_data(db_connection.da);
                                get_data_list(grid_sales_order_list.ActiveRow.ListIndex, db_connection.da);
                            }
                            else
                            {
                                // With no usable active row, the list is scanned for the row whose
                                // id equals the invoice id. If none matches, _newPos stays -1 for
                                // the reload.
                                int _newPos = -1;
                                foreach (UltraGridRow _row in grid_sales_order_list.Rows)
                                {
                                    if (Convert.ToInt32(_row.Cells["id"].Value) == _faknr)
                                    {
                                        grid_sales_order_list.ActiveRow = _row;
                                        _newPos = grid_sales_order_list.ActiveRow.ListIndex;
                                        break;
                                    }
                                }
                                get_data(db_connection.da);
                                get_data_list(_newPos, db_connection.da);
                            }

                            // Forces the first tab to be selected and active. The tabs at indices
                            // 1 to 3 are then disabled, so only the first tab is usable.
                            if (mcTab.SelectedTab.Index != 0)
                            {
                                mcTab.SelectedTab = mcTab.Tabs[0];
                                mcTab.ActiveTab = mcTab.Tabs[0];
                            }
                            mcTab.Tabs[0].Enabled = true;
                            mcTab.Tabs[1].Enabled = false;
                            mcTab.Tabs[2].Enabled = false;
                            mcTab.Tabs[3].Enabled = false;
                            
                            // The voucher is read in again on the same adapter and connection
                            // after the tabs are reset.
                            IndlaesBilag(db_connection.da, db_connection.cn);
                            // The desktop alert shows the new debtor number returned by the
                            // dialog, with the voucher number as caption and "fak" plus the
                            // voucher as its key, in a 300 by 200 box.
                            Functions.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Faktura skift debitor", "Debitor er blevet ændret til: " + dlg.new_debitor, "Bilagsnr. " + _bilagsnr, "fak" + _bilagsnr, new Size(300, 200));
                        }
                        else
                        {
                            // Without exactly one selected row there is nothing to re-find, so the
                            // list reloads with no position.
                            get_data(db_connection.da);
                            get_data_list(-1, db_connection.da);
                        }
                    }
                }
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here whatever the result.
                dlg.Dispose();
            }
            else
            {
                Utilities.MessageBoxLandaroUtil.Show("Information!", "Faktura/Ordre kan ikke ændre debitor, når der kaldes fra debitorkartotek", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Adds one line for finance account _vareNr straight into the bound lines table and saves
        /// it. Returns true only when the account lookup returned rows and no exception occurred.
        /// An empty number returns false, and any exception is swallowed and returns false. The
        /// incoming _priceRV is always replaced by a value computed from _priceVAL.
        /// </summary>
        private bool delete_Insert_one_line_invoice_diff_line(string _vareNr, decimal _antal, decimal _priceVAL, decimal _priceRV)
        {
            bool on = false;
            // For a foreign currency, the standard-currency price is the currency price times the
            // rate, rounded to 2 decimals away from zero. For example, 100 × 7.4567 = 745.567
            // gives 745.57. In the standard currency both prices are equal.
            if (_valuta_label != GlobalVar.ActiveStdValuta)
            {
                _priceRV = Math.Round(_priceVAL * _valuta_kurs_decimal, 2, MidpointRounding.AwayFromZero);
            }
            else
            {
                _priceRV = _priceVAL;
            }

            try
            {
                if (!string.IsNullOrEmpty(_vareNr))
                {
                    // Looks _vareNr up as a finance account. An empty result adds no line and
                    // returns false.
                    DataTable dt = new DataTable();
                    dt = DBFinansKontiFunc.GetFinanskonto(_vareNr);
                    if (dt.Rows.Count != 0)
                    {
                        // Head values are read from the active row of the order list. Text that is
                        // not numeric leaves 0, or -1 for the customer group. If no row is active,
                        // the access throws and the catch returns false.
                        int _hvdid = 0; int.TryParse(grid_sales_order_list.ActiveRow.Cells["Id"].Value.ToString(), out _hvdid);
                        DateTime _just_now = DateTime.Now;
                        int _bilagsnr = 0; int.TryParse(grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), out _bilagsnr);
                        int _bilags_type = 0; int.TryParse(grid_sales_order_list.ActiveRow.Cells["BilagsType"].Value.ToString(), out _bilags_type);
                        string _debitor_prise_type_no = grid_sales_order_list.ActiveRow.Cells["DebPrisKode"].Value.ToString();
                        string _debitor_no = grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                        decimal _head_moms_pct = 0.00M; decimal.TryParse(grid_sales_order_list.ActiveRow.Cells["MomsPct"].Value.ToString(), out _head_moms_pct);
                        int _vatCode = 0; int.TryParse(grid_sales_order_list.ActiveRow.Cells["MomsKode"].Value.ToString(), out _vatCode);
                        int _custGroup = -1; int.TryParse(grid_sales_order_list.ActiveRow.Cells["FakKundeGruppe"].Value.ToString(), out _custGroup);

                        // The line number is one above the LinieNr of the last row in gridLines,
                        // for example 7 gives 8. An empty grid starts at 0.
                        int _orderpos = 0;
                        if (gridLines.Rows.Count > 0)
                        {
                            int _temp = 0; int.TryParse(gridLines.Rows[gridLines.Rows.Count - 1].Cells["LinieNr"].Value.ToString(), out _temp);
                            _orderpos = _temp + 1;
                        }
                        else
                        {
                            _orderpos = 0;
                        }

                        // The VAT code comes from the account's Momskode text, compared in lower
                        // case. "(salgsmoms)" gives Aftagermoms and "(købsmoms)" gives
                        // Udtagningsmoms, both with the head's VAT percent. Other text containing
                        // "moms" gives momsfri at 0. Text without "moms" gives code 2, with the
                        // percent left at 0.
                        decimal _varevatpct = 0.00M;
                        int _varevatcode = 0;
                        string _vi_kan = dt.Rows[0]["Momskode"].ToString();
                        if (_vi_kan.ToLower().Contains("moms"))
                        {
                            if (_vi_kan.ToLower().Contains("(salgsmoms)"))
                            {
                                _varevatcode = (int)FuncVatCodes.Aftagermoms;
                                _varevatpct = _head_moms_pct;
                            }
                            else if (_vi_kan.ToLower().Contains("(købsmoms)"))
                            {
                                _varevatcode = (int)FuncVatCodes.Udtagningsmoms;
                                _varevatpct = _head_moms_pct;
                            }
                            else
                            {
                                _varevatcode = (int)FuncVatCodes.momsfri;
                                _varevatpct = 0.00M;
                            }
                        }
                        else
                        {
                            _varevatcode = 2;
                        }

                        // Account lines carry no item group, stock code, cost price, list price or
                        // item type, so all of these are stored as zero.
                        int _varegruppe = 0;
                        int _lagerkode = 0;

                        decimal _varekostpris = 0.00M;
                        decimal _list_price = 0.00M;

                        LagerVareTyper _varetype = (LagerVareTyper)0;
                        int _varetype_int = 0; _varetype = (LagerVareTyper)_varetype_int;

                        decimal _ialt = 0.00M;
                        decimal _ialtRV = 0.00M;
                        // Totals are computed for both currencies with a discount of 0 and
                        // returned through the ref arguments.
                        Functions.GlobalFunctionsFunc.CalcTotalLine(_antal, _priceVAL, _priceRV, 0.00M, ref _ialt, ref _ialtRV);

                        decimal _moms = 0.00M;
                        decimal _momsRV = 0.00M;
                        decimal _netto = 0.00M;
                        decimal _nettoRV = 0.00M;

                        // VAT and net amounts for both currencies are derived from the totals, the
                        // chosen VAT code and the percent.
                        Functions.GlobalFunctionsFunc.CalcVatAmountSalesItem(_ialt, _ialtRV, 0.00M, 0.00M, _varevatcode, _varevatpct, ref _moms, ref _momsRV, ref _netto, ref _nettoRV);

                        decimal _avance = 0.0M;
                        decimal _rabat_pct = 0.00M;
                        decimal _newavance = 0.00M;

                        // The margin formula is (price / base − 1) × 100, so a price of 125 on a
                        // cost of 100 gives 25. Cost and list price are both 0 here, so neither
                        // branch applies and Avance is stored as 0.
                        if (_avance == 0)
                        {
                            if (sales_settings.cal_avance_from == "cost_price" && _varekostpris > 0.00M)
                            {
                                if (_varekostpris > 0)
                                    _newavance = ((_priceRV / _varekostpris) - 1) * 100;
                                else
                                    _newavance = 10000;
                            }
                            else if (sales_settings.cal_avance_from == "list_price" && _list_price > 0.00M)
                            {
                                if (_list_price > 0)
                                    _newavance = ((_priceRV / _list_price) - 1) * 100;
                                else
                                    _newavance = 10000;
                            }
                            _avance = _newavance;
                        }

                        // NewRow gives a row with the table's schema, and InitRecord fills its
                        // defaults before the explicit assignments below.
                        DataRow new_f_row = _ds_lines.Tables[_line_table_name].NewRow();
                        DbFunctionsAll.InitRecord(_ds_lines.Tables[_line_table_name], new_f_row);

                        new_f_row["Company"] = GlobalVar.ActiveId;
                        new_f_row["BilagsType"] = _bilags_type;
                        new_f_row["BilagsNr"] = _bilagsnr;
                        new_f_row["LinieNr"] = _orderpos;
                        new_f_row["LinieType"] = (int)LineTypes.Standard;
                        new_f_row["LeveringsDato"] = _just_now;
                        new_f_row["VareNr"] = _vareNr;
                        new_f_row["Betegnelse"] = dt.Rows[0]["Beskrivelse"].ToString();
                        new_f_row["VareMomsKode"] = _varevatcode;
                        new_f_row["VareGruppe"] = _varegruppe;
                        new_f_row["LagerKode"] = _lagerkode;
                        new_f_row["Varetype"] = (int)_varetype;

                        string _varesalgsFinansNr = "";
                        string _vareforbrugFinansNr = "";
                        string _lagerfinansNr = "";

                        new_f_row["VareSalgsFinansNr"] = _varesalgsFinansNr;
                        new_f_row["VareForbrugFinansNr"] = _vareforbrugFinansNr;
                        new_f_row["LagerFinansNr"] = _lagerfinansNr;

                        new_f_row["Antal"] = _antal;
                        new_f_row["LevAntal"] = _antal;
                        new_f_row["Pris"] = _priceVAL;
                        new_f_row["PrisRV"] = _priceRV;
                        new_f_row["list_price"] = _list_price;
                        new_f_row["VareKøbsPris"] = _varekostpris;
                        new_f_row["Avance"] = _avance;
                        new_f_row["RabatPct"] = _rabat_pct;
                        new_f_row["ialt"] = _ialt;
                        new_f_row["ialtRV"] = _ialtRV;
                        new_f_row["Moms"] = _moms;
                        new_f_row["MomsRV"] = _momsRV;
                        new_f_row["MomsPct"] = _varevatpct;
                        new_f_row["Enhed"] = "";
                        new_f_row["VægtPrEnhed"] = 0.00M;
                        new_f_row["Lokation"] = "";
                        // Both inserters mark the transaction type as "F".
                        new_f_row["TransaktionsArt"] = "F";
                        new_f_row["TransportMåde"] = "";
                        new_f_row["Lager"] = "";
                        new_f_row["BatchNr"] = 0;
                        new_f_row["SnBnKode"] = 0;
                        new_f_row["IntrastatLøbeNr"] = 0;
                        new_f_row["AfgiftPrEnhed"] = 0.00M;
                        new_f_row["AfgiftPrEnhedRV"] = 0.00M;
                        new_f_row["AfgiftPrLine"] = 0.00M;
                        new_f_row["AfgiftPrLineRV"] = 0.00M;
                        new_f_row["EkspNr"] = "";
                        new_f_row["StrTab"] = 0;
                        new_f_row["StrKod"] = 0;
                        new_f_row["HovedVareNr"] = "";
                        // FakHvd_id links the line to the head id read from the active list row.
                        new_f_row["FakHvd_id"] = _hvdid;
                        new_f_row["came_from"] = "";
                        new_f_row["c_date"] = DateTime.Now;
                        new_f_row["c_by"] = GlobalVar._CurrentUserId;
                        new_f_row["m_date"] = DateTime.Now;
                        new_f_row["m_by"] = GlobalVar._CurrentUserId;
                        new_f_row["line_type_more"] = 1;

                        // After the row is added, the binding source position is moved to the end
                        // of the table so the save below works on the new row.
                        _ds_lines.Tables[_line_table_name].Rows.Add(new_f_row);
                        _bs_lines.Position = _ds_lines.Tables[_line_table_name].Rows.Count;

                        // Saves the lines through the binding source with "Id" as the key column.
                        // The grid is then refreshed to show the stored row.
                        int _retval = DbFunctionsAll.DoInsertUpdateCancel("save", _bs_lines, _ds_lines, _line_table_name, 1, true, "Id");

                        gridLines.Refresh();
                        on = true;
                    }
                    else
                    {
                        on = false;
                    }
                }
            }
            catch
            {
                on = false;
            }

            return on;
        }
        /// <summary>
        /// Builds one sales line object for finance account _vareNr, prices it with the
        /// order_calculate routines, and writes it into a new row of the lines table. It may create
        /// inventory transactions, then inserts the row over cn. Returns true when a line was
        /// produced. Errors re-enable grid events, show a message box and return false. The
        /// incoming _priceRV and assemble method arguments are overwritten.
        /// </summary>
        private bool Insert_one_line_invoice_diff_line(sales_head_data _this_head, string _vareNr, decimal _antal, decimal _priceVAL, decimal _priceRV, assemble_product_salesprice_method _assemble_product_salesprice_method, SqlConnection cn, SqlDataAdapter da)
        {
            bool on = false;
            try
            {
                // The currency conversion is the same as in the other inserter, for example 100 ×
                // 7.4567 gives 745.57, but here it runs inside the try.
                if (_valuta_label != GlobalVar.ActiveStdValuta)
                {
                    _priceRV = Math.Round(_priceVAL * _valuta_kurs_decimal, 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    _priceRV = _priceVAL;
                }

                // A fresh list on every call, so samle_items shows only the line built this time.
                _line_list_samle_list = new List<sales_line_data>();

                sales_line_data _h = new sales_line_data();

                short _linieNr = 0;
                // An empty account number returns false. With no rows in gridLines, the read of
                // the last row throws and the catch reports it.
                if (_vareNr != "")
                {
                    short.TryParse(gridLines.Rows[gridLines.Rows.Count - 1].Cells["LinieNr"].Value.ToString(), out _linieNr);
                    string _no = _vareNr;


                    // Exactly one matching account is required. Zero or several matches build no
                    // line, so the method returns false once grid events have been toggled.
                    _dt_account = GetFinansData(_vareNr);

                    if (_dt_account.Rows.Count == 1)
                    {

                        // _vareNr is replaced by the account's KontoNr. The line's VareNr still
                        // uses _no, the text as it was passed in.
                        if (_vareNr != _dt_account.Rows[0]["KontoNr"].ToString()) _vareNr = _dt_account.Rows[0]["KontoNr"].ToString();

                        // _change_vare is set when the first loaded line's item number differs
                        // from the account number. This needs _line_list to hold at least one
                        // entry.
                        if (_line_list[0].VareNr != _vareNr) _change_vare = true;

                        sales_line_data _new_sales_line = new sales_line_data();

                        // new_product_to_list runs on the empty object first, so every assignment
                        // after it overrides what it set.
                        new_product_to_list(_new_sales_line);
                        _new_sales_line.Company = GlobalVar.ActiveId;
                        _new_sales_line.BilagsType = _this_head.BilagsType;
                        _new_sales_line.BilagsNr = _this_head.BilagsNr;
                        _new_sales_line.VareNr = _no;
                        _new_sales_line.LeveringsDato = DateTime.Now;
                        _new_sales_line.LinieType = (short)LineTypes.Standard;

                        _new_sales_line.Betegnelse = _dt_account.Rows[0]["Beskrivelse"].ToString();
                        _linieNr = (short)(_linieNr + 1);
                        _new_sales_line.LinieNr = _linieNr;

                        short _varetype = 0;
                        decimal _afgiftPrEnhedRV = 0.00M;

                        int _varevatcode = (int)FuncVatCodes.momsfri;

                        // This test is case-sensitive and needs "smoms)" in the text.
                        // "(Salgsmoms)" gives Aftagermoms and "(Købsmoms)" gives Udtagningsmoms,
                        // and any other text stays momsfri.
                        if (_dt_account.Rows[0]["Momskode"].ToString().Contains("smoms)"))
                            if (_dt_account.Rows[0]["Momskode"].ToString().Contains("(Salgsmoms)"))
                                _varevatcode = (int)FuncVatCodes.Aftagermoms;
                            else if (_dt_account.Rows[0]["Momskode"].ToString().Contains("(Købsmoms)"))
                                _varevatcode = (int)FuncVatCodes.Udtagningsmoms;
                            else
                                _varevatcode = (int)FuncVatCodes.momsfri;

                        int _lagerkode = 0;

                        _new_sales_line.LagerKode = (int)_lagerkode;
                        _new_sales_line.VareMomsKode = _varevatcode;
                        _new_sales_line.Varetype = _varetype;
                        _new_sales_line.AfgiftPrEnhedRV = _afgiftPrEnhedRV;

                        // VAT codes 0 and 1 take the head's VAT percent from _head_list[0]. Every
                        // other code gets 0.
                        if (_new_sales_line.VareMomsKode == 0)
                        {
                            _new_sales_line.MomsPct = _head_list[0].MomsPct;
                        }
                        else if (_new_sales_line.VareMomsKode == 1)
                        {
                            _new_sales_line.MomsPct = _head_list[0].MomsPct;
                        }
                        else
                        {
                            _new_sales_line.MomsPct = 0.00M;
                        }

                        _assemble_product_salesprice_method = default(assemble_product_salesprice_method);

                        LagerVareTyper _LagerVareTyper = default(LagerVareTyper);
                        _LagerVareTyper = default(LagerVareTyper);
                        _LagerVareTyper = (LagerVareTyper)_varetype;

                        string _varesalgsFinansNr = ""; string _vareforbrugFinansNr = ""; string _lagerfinansNr = "";

                        _new_sales_line.VareSalgsFinansNr = _varesalgsFinansNr;
                        _new_sales_line.VareForbrugFinansNr = _vareforbrugFinansNr;
                        _new_sales_line.LagerFinansNr = _lagerfinansNr;

                        _assemble_product_salesprice_method = default(assemble_product_salesprice_method);

                        _new_sales_line.Pris = _priceVAL;
                        _new_sales_line.PrisRV = _priceRV;

                        decimal _avance = 0.0M;
                        _new_sales_line.avance = _avance;
                        decimal _rabat_pct = 0.00M;
                        _new_sales_line.RabatPct = _rabat_pct;

                        _new_sales_line.VareKøbsPris = 0.00M;
                        _new_sales_line.list_price = 0.00M;

                        // With VareKøbsPris and list_price set to 0 just above, either setting
                        // takes the else branch, so the margin becomes 10000. Any other setting
                        // leaves it at 0.
                        if (_avance == 0)
                        {
                            if (sales_settings.cal_avance_from == "cost_price")
                            {
                                if (_new_sales_line.VareKøbsPris > 0)
                                    _avance = ((_new_sales_line.PrisRV.Value / _new_sales_line.VareKøbsPris.Value) - 1) * 100;
                                else
                                    _avance = 10000;
                            }
                            else if (sales_settings.cal_avance_from == "list_price")
                            {
                                if (_new_sales_line.list_price > 0)
                                    _avance = ((_new_sales_line.PrisRV.Value / _new_sales_line.list_price.Value) - 1) * 100;
                                else
                                    _avance = 10000;
                            }
                        }

                        _new_sales_line.avance = _avance;

                        _new_sales_line.Antal = _antal;
                        _new_sales_line.LevAntal = _antal;
                        _new_sales_line.Pris = _priceVAL;
                        _new_sales_line.PrisRV = _priceRV;
                        _new_sales_line.RabatPct = 0.00M;
                        _new_sales_line.Enhed = "";
                        _new_sales_line.VægtPrEnhed = 0.00M;
                        _new_sales_line.Lokation = "";
                        _new_sales_line.TransaktionsArt = "F";
                        _new_sales_line.TransportMåde = "";
                        _new_sales_line.Lager = "";
                        _new_sales_line.BatchNr = "";
                        _new_sales_line.SnBnKode = 0;
                        _new_sales_line.IntrastatLøbeNr = 0.00M;
                        _new_sales_line.AfgiftPrEnhed = 0.00M;
                        _new_sales_line.AfgiftPrEnhedRV = 0.00M;
                        _new_sales_line.AfgiftPrLine = 0.00M;
                        _new_sales_line.AfgiftPrLineRV = 0.00M;
                        _new_sales_line.EkspNr = "";
                        _new_sales_line.StrTab = 0;
                        _new_sales_line.StrKod = 0;
                        _new_sales_line.HovedVareNr = "";
                        _new_sales_line.FakHvd_id = _head_list[0].id;
                        _new_sales_line.came_from = "";

                        _new_sales_line.c_date = DateTime.Now;
                        _new_sales_line.c_by = GlobalVar._CurrentUserId;
                        _new_sales_line.m_date = DateTime.Now;
                        _new_sales_line.m_by = GlobalVar._CurrentUserId;
                        _new_sales_line.line_type_more = (short)1;

                        // The four order_calculate calls fill the line's standard-currency price,
                        // total, excise total and VAT total, in that sequence. They use the head
                        // and the fields set above.
                        order_calculate.calc_sales_line_price_RV(_this_head, _new_sales_line);
                        order_calculate.calc_sales_line_total(_new_sales_line);
                        order_calculate.calc_sales_line_excise_total(_this_head, _new_sales_line);
                        order_calculate.calc_sales_line_vat_total(_new_sales_line, true);

                        _line_list_samle_list.Add(_new_sales_line);

                    }

                    // Grid events are switched off while rows are added, so gridLines handlers do
                    // not fire for each change. They are switched back on after the loop.
                    Infragistics.Win.UltraWinGrid.GridEventManager _gridEventManager = gridLines.EventManager;

                    if (_gridEventManager.AllEventsEnabled == true) _gridEventManager.AllEventsEnabled = false;

                    if (_line_list_samle_list.Count > 0)
                    {
                        // The condition is the same as temp_line < Count, so every built line is
                        // visited once.
                        for (int temp_line = 0; !(temp_line > _line_list_samle_list.Count() - 1); temp_line++)
                        {

                            DataRow ro_c = _ds_lines.Tables[_line_table_name].NewRow();

                            NewRecord.InitNewRecord(_ds_lines.Tables[_line_table_name], ro_c);

                            _line_list_samle_list[temp_line].Company = GlobalVar.ActiveId;
                            // Overwrites the BilagsType taken from the head with 4. Voucher number
                            // and head id come from _head_list[0].
                            _line_list_samle_list[temp_line].BilagsType = 4;
                            _line_list_samle_list[temp_line].BilagsNr = _head_list[0].BilagsNr;
                            _line_list_samle_list[temp_line].LinieType = (short)LineTypes.Standard;
                            _line_list_samle_list[temp_line].came_from = "";
                            _line_list_samle_list[temp_line].c_date = DateTime.Now;
                            _line_list_samle_list[temp_line].c_by = GlobalVar._CurrentUserId;
                            _line_list_samle_list[temp_line].m_date = DateTime.Now;
                            _line_list_samle_list[temp_line].m_by = GlobalVar._CurrentUserId;
                            _line_list_samle_list[temp_line].FakHvd_id = _head_list[0].id;
                            _line_list_samle_list[temp_line].TransaktionsArt = "F";

                            // The empty row is added and its index captured. AcceptChanges marks
                            // it unchanged before the object's fields are copied into the row at
                            // that index.
                            _ds_lines.Tables[_line_table_name].Rows.Add(ro_c);
                            _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(ro_c);
                            _ds_lines.Tables[_line_table_name].AcceptChanges();

                            Utilities.list_converter.set_datatable_from_sales_line_list<sales_line_data>(_line_list_samle_list[temp_line], _ds_lines, _line_table_name, _row_index);

                            // The stock code is taken from the line object, and only two stock
                            // codes lead to inventory booking.
                            Lagerkoder _lagerkode = (Lagerkoder)(int)Lagerkoder.Intet_Lager;
                            _lagerkode = (Lagerkoder)_line_list_samle_list[temp_line].LagerKode;

                            // The line type is fixed to Atxt, so the booking test below depends
                            // only on the stock code.
                            _FakturaLineTypes_now = FakturaLineTypes.Atxt;

                            _identification_id = 0;

                            if (_FakturaLineTypes_now == (FakturaLineTypes)(int)FakturaLineTypes.Atxt && (_lagerkode == (Lagerkoder)(int)Lagerkoder.Vores_Lager || _lagerkode == (Lagerkoder)(int)Lagerkoder.Leverandørens_Lager))
                            {
                                _identification_id = 0;
                                _dt_inven_transact = new DataTable();
                                _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(da, _identification_id);

                                // The booking routine may change _identification_id through ref,
                                // and the value is then written to the row whatever the result.
                                if (BookingFuncs.inven_transactions_from_order_lines_TA(ro_c, _dt_inven_transact, true, this_order_processing, (decimal)_this_head.BundRabatPct, ref _identification_id, _this_head.FakKundeNr, _this_head.FakKundeNavn, 0, _this_head.Valuta, (decimal)_this_head.Kurs, 0, da, cn))
                                {

                                }

                            }

                            // identification_id and line_action 0 are stored and accepted.
                            // DoInsert_WOC then inserts the row at _row_index using the given
                            // connection.
                            _ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id"] = _identification_id;
                            _ds_lines.Tables[_line_table_name].Rows[_row_index]["line_action"] = 0;
                            _ds_lines.Tables[_line_table_name].AcceptChanges();

                            DbFunctionsAll.DoInsert_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, cn);
                        }
                    }

                    if (_gridEventManager.AllEventsEnabled == false) _gridEventManager.AllEventsEnabled = true;

                    // samle_items is visible only when _help_grids_visible is set. Its DataSource
                    // is cleared before binding the new list, so the grid rebinds.
                    if (_help_grids_visible) samle_items.Visible = true; else samle_items.Visible = false;
                    samle_items.DataSource = null;
                    samle_items.DataSource = _line_list_samle_list;
                    // Success means that exactly this call produced a line.
                    on = _line_list_samle_list.Count > 0;
                }
                else
                {
                    on = false;
                }
            }
            catch (Exception ex)
            {
                // An exception can skip the normal re-enable, so grid events are switched back on
                // here before the error text is shown.
                gridLines.EventManager.AllEventsEnabled = true;
                Utilities.MessageBoxLandaroUtil.Show("Fejl!", ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                on = false;
            }
            return on;
        }
    }
}
