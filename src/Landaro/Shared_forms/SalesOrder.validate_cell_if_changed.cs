/*
 * Validates one edited cell of the sales order line grid against the line's type, returns the
 * verdict and also leaves it in the _cell_is_ok field. The type before the edit comes from the
 * single entry in _line_list, and the current type comes from the row's LinieType text. The column
 * key then picks the rule: item numbers are looked up as products or ledger accounts, quantity,
 * price, discount and delivery date are range-checked, and any other column passes. When
 * _with_message is true, most failures show a message box, and a failed lookup can offer a search
 * by sending F5 to the grid.
 */
using Landaro.DAL;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.sales_line_class;
using static Landaro.Utilities.ProductEnities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq; 
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    public partial class SalesOrder : Form
    {



        private bool validate_cell_if_changed(UltraGridCell cell, bool _with_message)
        {
            // Start from failure so that every path that never sets the flag, including the guard
            // below failing, returns false.
            _cell_is_ok = false;

            // Validation runs only when exactly one line is held in _line_list, because both the
            // previous type and the previous item number are read from its first entry.
            if (cell != null && _line_list.Count == 1 && cell.Row != null)
            {
                short _line_type = 0;
                short.TryParse(Convert.ToString(_line_list[0].LinieType), out _line_type);
                string _linie_type = Convert.ToString(cell.Row.Cells["LinieType"].Text);
                _FakturaLineTypes_before = ((SalesLineTypes)_line_type);
                // An empty LinieType text leaves _FakturaLineTypes_now at whatever value it held
                // from an earlier call.
                if (!string.IsNullOrEmpty(_linie_type)) { _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<SalesLineTypes>(_linie_type); }
                // The column key is lower-cased, so the case labels below must be written in lower
                // case.
                switch (cell.Column.Key.ToLower())
                {
                    case "varenr":
                        _cell_is_ok = true;
                        string _Product_No = cell.Row.Cells["VareNr"].Text;
                        // The line type is switched to match the number: an empty number on a
                        // product or ledger line writes 0, and a filled number on a text line
                        // writes 1.
                        if (string.IsNullOrEmpty(_Product_No) && (_FakturaLineTypes_now == SalesLineTypes.Produkt || _FakturaLineTypes_now == SalesLineTypes.Finans)) { cell.Row.Cells["LinieType"].Value = 0; }
                        else if (!string.IsNullOrEmpty(_Product_No) && (_FakturaLineTypes_now == SalesLineTypes.Tekst || _FakturaLineTypes_now == SalesLineTypes.TextManual))
                        {
                            cell.Row.Cells["LinieType"].Value = 1;
                        }
                        _linie_type = Convert.ToString(cell.Row.Cells["LinieType"].Text);
                        // The type is read again after the write above, so the checks that follow
                        // use the adjusted type, not the one shown before the edit.
                        _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<SalesLineTypes>(_linie_type);                      
                        // An empty number fails only for product and ledger lines; text lines
                        // pass, and any other type keeps the true set above.
                        if (_Product_No == "")
                        {
                            if (_FakturaLineTypes_now == SalesLineTypes.Produkt || _FakturaLineTypes_now == SalesLineTypes.Finans)
                            {
                                if (_FakturaLineTypes_now == SalesLineTypes.Produkt)
                                {
                                    if (_with_message) { LandaroMessageBox.Show("Feltet skal udfyldes med et varenummer!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information); }
                                }
                                else if (_FakturaLineTypes_now == SalesLineTypes.Finans)
                                {
                                    if (_with_message) { LandaroMessageBox.Show("Feltet skal udfyldes med et finans kontonummer!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information); }
                                }
                                _cell_is_ok = false;
                            }
                            else if (_FakturaLineTypes_now == SalesLineTypes.Tekst || _FakturaLineTypes_now == SalesLineTypes.TextManual)
                            {
                                _cell_is_ok = true;
                            }
                        }
                        else if (_Product_No != "")
                        {
                            _cell_is_ok = true;
                            // A number equal to the one already on the line passes without a
                            // lookup, so re-leaving an unchanged cell costs no database call.
                            if (_Product_No != _line_list[0].VareNr)
                            {
                                if (_FakturaLineTypes_now == SalesLineTypes.Produkt || _FakturaLineTypes_now == SalesLineTypes.Finans)
                                {
                                    // The connection is only needed for the product lookup, but it
                                    // is opened for both branches and released in the finally
                                    // block even if a lookup throws.
                                    db_conn db = new db_conn(Name);
                                    try
                                    {
                                        if (_FakturaLineTypes_now == SalesLineTypes.Produkt)
                                        {

                                            // The static product list is tried first; on a match
                                            // its own VareNr is fetched with the flag false,
                                            // otherwise the typed number is fetched using
                                            // _product_active_if_not_active. The result stays in
                                            // the _product field for other members.
                                            product_static_list _comple_product = ProductTools.GetStaticProductByNo(_Product_No, true, "(#FilesFromScannetImport01)");
                                            if (_comple_product != null) { _product = db_products_func.get_product_by_no(_comple_product.VareNr, false, db.da, db.cn); }
                                            else { _product = db_products_func.get_product_by_no(_Product_No, _product_active_if_not_active, db.da, db.cn); }
                            
                                            // A missing product fails the cell whether or not
                                            // messages are shown. The ledger branch below behaves
                                            // the same way.
                                            if (_product.Rows.Count == 0) { _cell_is_ok = false; }
                                            if (_product.Rows.Count == 0 && _with_message)
                                            {
                                                if (LandaroMessageBox.Show("Vare " + _Product_No + " findes ikke!" + Environment.NewLine + "Vil du søge i produktkartotek?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                {
                                                    // Answering yes still fails the cell, but sends F5
                                                    // to GridLines to open the search instead.
                                                    _cell_is_ok = false; GridFunction.send_key(GridLines, Keys.F5);
                                                }
                                                else
                                                {
                                                    _cell_is_ok = false;
                                                }
                                            }
                                        }
                                        else if (_FakturaLineTypes_now == SalesLineTypes.Finans)
                                        {
                                            // The account rows stay in the _dt_account field for
                                            // use after validation.
                                            _dt_account = GetFinansData(_Product_No);
                                            if (_dt_account.Rows.Count == 0)
                                            {
                                                _cell_is_ok = false;
                                                if (_with_message)
                                                {
                                                    if (LandaroMessageBox.Show("Kontonummer " + _Product_No + " findes ikke!" + Environment.NewLine + "Vil du søge i finanskartotek?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                    {
                                                        _cell_is_ok = false; GridFunction.send_key(GridLines, Keys.F5);
                                                    }
                                                    else
                                                    {
                                                        _cell_is_ok = false;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    finally
                                    {
                                        if (db != null) { db.Dispose(); }
                                    }
                                }
                                else if (_FakturaLineTypes_now == SalesLineTypes.Tekst || _FakturaLineTypes_now == SalesLineTypes.TextManual)
                                {
                                    // A number on a text line always fails, even when it matches a
                                    // record.
                                    if (_with_message) { LandaroMessageBox.Show("Nummer må ikke udfyldes på tekstlinjer!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information); }
                                    _cell_is_ok = false;
                                }
                            }
                        }
                        break;

                    case "antal":


                        // A blank or comma-only entry is written back as 0 before parsing, so a
                        // cleared quantity fails the zero check below.
                        if (string.IsNullOrEmpty(cell.Text.Replace(",", "").Trim())) { cell.Value = 0; cell.Refresh(); }
                        _cell_is_ok = true;
                        decimal _Qty = new decimal(0.00);
                        decimal.TryParse(cell.Value.ToString(), out _Qty);
                        // Only exactly zero is refused, so negative quantities pass; for example
                        // -2 passes, while text that does not parse leaves _Qty at 0 and fails.
                        if (_Qty == new decimal(0.00))
                        {
                            if (_with_message) { LandaroMessageBox.Show("Antal skal være > 0.00 eller < 0.00!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information); }
                            _cell_is_ok = false;
                        }
                        break;

                    case "pris":
                        // Product, ledger and manual text lines need a price of zero or more;
                        // plain text lines need exactly zero, and any other type keeps the false
                        // set at the start.
                        if (_FakturaLineTypes_now == SalesLineTypes.Produkt ||
                            _FakturaLineTypes_now == SalesLineTypes.Finans ||
                            _FakturaLineTypes_now == SalesLineTypes.TextManual)
                        {
                            // A blank price becomes 0, which passes, because only a negative value
                            // fails here.
                            if (string.IsNullOrEmpty(cell.Text.Replace(",", "").Trim())) { cell.Value = 0; }
                            cell.Refresh();
                            _cell_is_ok = true;
                            decimal _Price = new decimal(0.00);
                            decimal.TryParse(cell.Value.ToString(), out _Price);
                            if (_Price < new decimal(0.00))
                            {
                                if (_with_message) { LandaroMessageBox.Show("Pris skal være >= 0.00!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information); }
                                _cell_is_ok = false;
                            }
                        }
                        else if (_FakturaLineTypes_now == SalesLineTypes.Tekst)
                        {
                            _cell_is_ok = true;
                            decimal _Price = new decimal(0.00);
                            decimal.TryParse(cell.Value.ToString(), out _Price);
                            // A plain text line may not carry any amount; for example 0.00 passes
                            // and 5 fails.
                            if (_Price != new decimal(0.00))
                            {
                                if (_with_message) { LandaroMessageBox.Show("Pris skal være = 0.00!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information); }
                                _cell_is_ok = false;
                            }
                        }
                        break;


                    case "rabatpct":

                        decimal _Discount = new decimal(0.00);
                        // Text that does not parse leaves _Discount at 0, which passes.
                        decimal.TryParse(cell.Text, out _Discount);

                        // The limits are inclusive: 100 and -100 pass, while 150 or -100.5 fail.
                        if (_Discount > new decimal(100.00) || _Discount < new decimal(-100.00))
                        {
                            _cell_is_ok = false;
                            if (_with_message) { LandaroMessageBox.Show("Angivet rabat kan være mellem -100% og 100%", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information); }
                            // On failure the cell is overwritten with 101.
                            cell.Value = 101;
                            break;
                        }
                        else { _cell_is_ok = true; }
                        break;



                    case "leveringsdato":
                        try
                        {
                            string _s = cell.Row.Cells["LeveringsDato"].Text;
                            DateTime _d = DateTime.MinValue;
                            if (!(DateTime.TryParse(_s, out _d)))
                            {
                                // Blank parts of a masked date are filled from today's date, and
                                // the order matters. For "__-__-____" the year is filled first,
                                // giving "__-__-YYYY", then the month, giving "__-M-YYYY", and
                                // last the day. Doing the day first would let "__-" match the
                                // month blank as well.
                                _s = _s.Replace("-____", "-" + DateTime.Today.Year.ToString());
                                _s = _s.Replace("-__-", "-" + DateTime.Today.Month.ToString() + "-");
                                _s = _s.Replace("__-", DateTime.Today.Day.ToString() + "-");
                                DateTime.TryParse(_s, out _d);
                            }
                            // The (possibly filled) text is parsed again with the current culture,
                            // and that parse alone decides the result; a failed parse here fails
                            // the cell without a message.
                            if (DateTime.TryParse(_s, out _d)) { _cell_is_ok = true; }
                            else { _cell_is_ok = false; }

                        }
                        catch
                        {
                            // Only an exception, such as a missing column or null text, reaches
                            // this block, so the date message is shown only on that path.
                            _cell_is_ok = false;
                            if (_with_message) { LandaroMessageBox.Show("Dato er ikke lovlig!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information); }
                        }


                        break;

 

                    default:
                        // Columns without a rule always pass.
                        _cell_is_ok = true;
                        break;
                }
            }
            // The same value stays in _cell_is_ok, so callers can read it after this returns.
            return _cell_is_ok;
        }
    }
}
