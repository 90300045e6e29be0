/*
 * Builds one inventory transaction record from a sales line so the line can be posted to stock,
 * and returns null when the line is not a stock line. The method first copies the sales line's
 * fields into locals, parsing each one through its string form so that a failed parse leaves zero,
 * and converts the cost price into the standard currency; only _from_module 0 reads the record. It
 * then fills an InvenTransactions object. The sign of quantity and amounts, the line type, status
 * and action all depend on _from_module and on whether the order processing is Delivery. Company,
 * user, default location, standard currency and VAT code come from GlobalVar and the inventory
 * settings.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Diagnostics;
using Landaro.Utilities;
using Landaro.Utilities.Enities;

namespace Landaro.Functions
{
    public partial class module_functions
    {
        /// <summary>
        /// _from_module picks the source (0 sales order, 1 sales invoice, 2 purchase order, 3
        /// transfer order, as the branch comments say); _kurs is scaled so that 10000 means a
        /// factor of 1, and _bundrabatPct, _account, _account_name and _tax_code are copied
        /// straight onto the result.
        /// </summary>
        public static inven_transaction.InvenTransactions create_inven_transactions_from_sales_line(sales_line_class.sales_line_data _sales_line_data_record, Utilities.order_processing _this_order_processing, decimal _bundrabatPct, string _account, string _account_name, int _from_module, string _valuta, decimal _kurs, int _tax_code, SqlDataAdapter da, SqlConnection cn)
        {
            // This instance is replaced in both outcomes below, either by a freshly filled record
            // or by null.
            Utilities.inven_transaction.InvenTransactions _inv_node = new Utilities.inven_transaction.InvenTransactions();


            //Hvis data i _sales_line_data_record ændre så skal der evt. også opdatere inven_created_from_sales_line function (og omvendt)
            bool isUsingLINQ = true;
            // do_debug is a local constant false, so the timing blocks below run only if it is
            // changed here.
            bool do_debug = false;
            // The stopwatch and the timing strings are touched only inside the do_debug blocks.
            Stopwatch stopWatch = new Stopwatch();
            TimeSpan ts;
            String elapsedTime;

            if (do_debug)
            {
                // Each debug block pauses timing, shows the elapsed time as
                // hours:minutes:seconds.hundredths in a message box, and resumes timing; for
                // example 345 ms shows as .34 because the milliseconds are divided by 10.
                stopWatch.Stop();
                // Get the elapsed time as a TimeSpan value.
                ts = stopWatch.Elapsed;
                // Format and display the TimeSpan value.
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                System.Windows.Forms.MessageBox.Show("START " + elapsedTime);
                stopWatch.Start();
            }

            // Denne funktion returnere en inven movement record - _inv_node - når en sales_line record skal konverteres til inventory movement
            // Den kan evt. også bruges af inventory.

            // Autonumber nr
            long _auto_nr = _sales_line_data_record.LinieNr;

            bool t = false;
            int _value;
            int _un_ident = 0;
            decimal _antal = 0.00M;
            decimal _costprice = 0.00M;
            decimal _costprice_rv = 0.00M;
            decimal _salesprice = 0.00M;
            decimal _salesprice_rv = 0.00M;
            decimal _inven_bund_rabat_pct = 0.00M;
            int _this_lokation = 0;
            decimal _pris = 0.00M;
            decimal _prisRV = 0.00M;
            decimal _ialt = 0.00M;
            decimal _ialtRV = 0.00M;
            decimal _moms = 0.00M;
            decimal _momsRV = 0.00M;
            decimal _rabatpct = 0.00M;
            string _VareNr = "";
            string _Navn = "";
            string _item_comrate = "";
            string _Dim = "";
            int _Lokation = 0;
            int _Branche = 0;
            int _LinieType = 0;
            int _LagerKode = 0;
            Utilities.Lagerkoder _lagerkodenom = Utilities.Lagerkoder.Ingen;
            Utilities.Lagerkoder _LagerType = Utilities.Lagerkoder.Ingen;
            string _dim = "";
            string _serialnr = "";
            string _batchnr = "";
            DateTime _LeveringsDato = System.DateTime.Today;
            // Only module 0 copies fields out of the sales line; for any other value _VareNr stays
            // empty, so the stock-line test further down fails and null is returned.
            if (_from_module == 0)
            {
                // SalesOrder
                if (isUsingLINQ)
                {
                    // Every local is reset to its default before the record is read, so each value
                    // comes from this line only.
                    t = false; _value = 0; _un_ident = 0; _antal = 0.00M; _costprice = 0.00M; _salesprice = 0.00M; _inven_bund_rabat_pct = 0.00M; _this_lokation = 0; _pris = 0.00M; _prisRV = 0.00M; _ialt = 0.00M; _moms = 0.00M; _VareNr = ""; _Navn = ""; _item_comrate = ""; _LagerKode = 0; _LagerType = Utilities.Lagerkoder.Ingen; _Dim = ""; _Branche = 0;
                    _value = 0; _ialtRV = 0.00M;
                    _un_ident = 0;
                    _antal = 0.00M;
                    _costprice = 0.00M;
                    _salesprice = 0.00M;
                    _salesprice_rv = 0.00M;
                    _pris = 0.00M;
                    _prisRV = 0.00M;
                    _ialt = 0.00M;
                    _moms = 0.00M;
                    _momsRV = 0.00M;
                    _VareNr = "";
                    _LagerKode = 0;
                    _LagerType = Utilities.Lagerkoder.Ingen;
                    _Dim = "";
                    _serialnr = "";
                    _batchnr = "";
                    _LeveringsDato = System.DateTime.Today;
                    _VareNr = _sales_line_data_record.VareNr;
                    // Each numeric field is turned into a string and parsed back; decimal.TryParse
                    // sets the out value to 0 on failure, so an unparsable field counts as zero
                    // rather than throwing.
                    _antal = 0.00M; decimal.TryParse(_sales_line_data_record.Antal.ToString(), out _antal);
                    _costprice = 0.00M; decimal.TryParse(_sales_line_data_record.VareKøbsPris.ToString(), out _costprice);
                    // When the order currency differs from the active standard currency, the cost
                    // is divided by _kurs/10000; for example, a cost of 100 at a _kurs of 7450
                    // gives 100 / 0.745 = 134.23. If either value is zero or less, _costprice_rv
                    // stays 0. When the currencies match, the cost is copied unchanged.
                    if (_valuta != GlobalVar.ActiveStdValuta)
                    {
                        if (_kurs > 0 && _costprice > 0) _costprice_rv = _costprice / (_kurs / 10000M);
                    }
                    else
                    {
                        _costprice_rv = _costprice;
                    }
                    _value = 0; int.TryParse(_sales_line_data_record.LinieType.ToString(), out _value); _LinieType = _value;
                    // The -1 preset is overwritten by TryParse, which yields 0 on failure; any
                    // result of zero or below then falls back to the default location from the
                    // inventory settings.
                    _this_lokation = -1; int.TryParse(_sales_line_data_record.Lokation.ToString(), out _this_lokation);
                    if (!(_this_lokation > 0)) _this_lokation = Landaro.Parameters.inventory_settings.default_location;
                    _salesprice = 0.00M; decimal.TryParse(_sales_line_data_record.Pris.ToString(), out _salesprice);
                    _salesprice_rv = 0.00M; decimal.TryParse(_sales_line_data_record.PrisRV.ToString(), out _salesprice_rv);
                    _ialt = 0.00M; decimal.TryParse(_sales_line_data_record.Ialt.ToString(), out _ialt);
                    _ialtRV = 0.00M; decimal.TryParse(_sales_line_data_record.IaltRV.ToString(), out _ialtRV);
                    _moms = 0.00M; decimal.TryParse(_sales_line_data_record.Moms.ToString(), out _moms);
                    _momsRV = 0.00M; decimal.TryParse(_sales_line_data_record.MomsRV.ToString(), out _momsRV);
                    _rabatpct = 0.00M; decimal.TryParse(_sales_line_data_record.RabatPct.ToString(), out _rabatpct);
                    //Lagerkode,
                    _LagerKode = 0; _lagerkodenom = Utilities.Lagerkoder.Ingen;
                    // LagerKode is cast straight to the Lagerkoder enum, so any integer is
                    // accepted, and a failed parse gives the enum value 0.
                    _value = -1; int.TryParse(_sales_line_data_record.LagerKode.ToString(), out _value); _LagerKode = _value; _lagerkodenom = (Utilities.Lagerkoder)_LagerKode;
                    // Null dimension, serial and batch strings become empty strings so that the
                    // later assignments never carry null.
                    _Dim = (_sales_line_data_record.Dim != null) ? _sales_line_data_record.Dim : "";
                    _serialnr = (_sales_line_data_record.serial_number != null) ? _sales_line_data_record.serial_number : "";
                    _batchnr = (_sales_line_data_record.batch_number != null) ? _sales_line_data_record.batch_number : "";
                    _LeveringsDato = System.DateTime.Today;
                    // A date that fails to parse becomes DateTime.MinValue, which the trans_date
                    // rule below then replaces with today.
                    if (_sales_line_data_record.LeveringsDato.HasValue) System.DateTime.TryParse(_sales_line_data_record.LeveringsDato.ToString(), out _LeveringsDato);
                }


            }
            else if (_from_module == 1)
            {
                // SalesInvoice
            }
            else if (_from_module == 2)
            {
                // PurchaseOrder
            }
            else if (_from_module == 3)
            {
                // Transfer orders
            }



            if (do_debug)
            {
                stopWatch.Stop();
                // Get the elapsed time as a TimeSpan value.
                ts = stopWatch.Elapsed;
                // Format and display the TimeSpan value.
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                System.Windows.Forms.MessageBox.Show("#1 " + elapsedTime);
                stopWatch.Start();
            }

            if (do_debug)
            {
                stopWatch.Stop();
                // Get the elapsed time as a TimeSpan value.
                ts = stopWatch.Elapsed;
                // Format and display the TimeSpan value.
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                System.Windows.Forms.MessageBox.Show("#2 " + elapsedTime);
                stopWatch.Start();
            }


            //Poster kun varelinjer til lager
            bool _inven_is_created_from_sales_line = false;
            // A record is built only when there is an item number and the stock code is LagerVarer
            // or Lagersaet; every other line returns null.
            if (_VareNr != "" && (_lagerkodenom == Utilities.Lagerkoder.LagerVarer || _lagerkodenom == Utilities.Lagerkoder.Lagersaet))
            {
                string _comment_in_posting_text = "";
                // Ny version: inden i denne function
                if (_from_module == 0)
                {
                    // The posting text is the description of a status enum value chosen by module
                    // and, for modules 0 and 1, by whether the processing is Delivery.
                    _comment_in_posting_text = (_this_order_processing == Utilities.order_processing.Delivery) ? Utilities.SystemEnums.GetDescription(Utilities.Inven_trans_line_status.SalesOrderDelivery) :
                                                                                                                 Utilities.SystemEnums.GetDescription(Utilities.Inven_trans_line_status.SalesOrderCancel);
                }
                else if (_from_module == 1)
                {
                    _comment_in_posting_text = (_this_order_processing == Utilities.order_processing.Delivery) ? Utilities.SystemEnums.GetDescription(Utilities.Inven_trans_line_status.SalesInvoiceOrder) :
                                                                                                                 Utilities.SystemEnums.GetDescription(Utilities.Inven_trans_line_status.SalesInvoice);
                }
                else if (_from_module == 2)
                {
                    _comment_in_posting_text = Utilities.SystemEnums.GetDescription(Utilities.Inven_trans_line_status.PurchaseInvoice);
                }
                else if (_from_module == 3)
                {
                    _comment_in_posting_text = Utilities.SystemEnums.GetDescription(Utilities.Inven_trans_line_status.TransferOrder);
                }

                // A new object is created so that no field of the initial instance carries over.
                _inv_node = new Utilities.inven_transaction.InvenTransactions();
                _inv_node.id = 0;
                _inv_node.Company = GlobalVar.ActiveId;
                // The transaction date is the later of the delivery date and today, so a past or
                // missing delivery date posts as today.
                _inv_node.trans_date = (_LeveringsDato > System.DateTime.Today) ? _LeveringsDato : System.DateTime.Today;
                _inv_node.item_number = _VareNr;
                // The posting text falls back to the description of the order processing value
                // when no module text was chosen; either way the branch number is appended in
                // parentheses.
                _inv_node.posting_text = (_comment_in_posting_text == "") ? Utilities.SystemEnums.GetDescription(_this_order_processing) + " (B:" + _Branche.ToString() + ")" :
                                         (_comment_in_posting_text != "") ? _comment_in_posting_text + " (B:" + _Branche.ToString() + ")" : ""
                    ;
                _inv_node.location_id = _this_lokation;

                if (_from_module == 0)
                {
                    // For a sales order, a positive quantity gives line type 0 and a zero or
                    // negative quantity gives 1; status is 5 for Delivery and 3 otherwise.
                    _inv_node.line_type = ((_antal > 0) ? 0 : 1);
                    _inv_node.line_status = (_this_order_processing == Utilities.order_processing.Delivery) ? 5 : 3;
                }
                else if (_from_module == 1)
                {
                    // A sales invoice reverses the line type rule of the order (1 for a positive
                    // quantity) and uses status 6 for Delivery and 4 otherwise.
                    _inv_node.line_type = ((_antal > 0) ? 1 : 0);
                    _inv_node.line_status = (_this_order_processing == Utilities.order_processing.Delivery) ? 6 : 4;
                }
                else if (_from_module == 2)
                {
                    // Purchase and transfer orders use the same line type rule as the sales order,
                    // with fixed statuses 7 and 8.
                    _inv_node.line_type = ((_antal > 0) ? 0 : 1);
                    _inv_node.line_status = 7;
                }
                else if (_from_module == 3)
                {
                    _inv_node.line_type = ((_antal > 0) ? 0 : 1);
                    _inv_node.line_status = 8;
                }
                _inv_node.annex_no = _Branche;
                // An empty currency defaults to the active standard currency, and a non-positive
                // rate defaults to 10000, the value that makes the divisor in the cost conversion
                // 1.
                _inv_node.currency = ((_valuta != "") ? _valuta : GlobalVar.ActiveStdValuta);
                _inv_node.exchange_rate = ((_kurs > 0) ? _kurs : 10000M);

                if ((_from_module == 0) || (_from_module == 2) || (_from_module == 3))
                {
                    // Modules 0, 2 and 3 post the quantity negated, so ordering 3 units gives -3;
                    // module 1 posts it as given.
                    _inv_node.quantity = (_antal * -1);
                }
                else if (_from_module == 1)
                {
                    _inv_node.quantity = _antal;
                }
                _inv_node.dimension = _Dim;
                // Serial and batch numbers are cleared here and set again only for modules 0 and
                // 2.
                _inv_node.serial_number = "";
                _inv_node.batch_number = "";
                _inv_node.closed = false;
                _inv_node.cost_price = _costprice_rv;

                if (_from_module == 0)
                {
                    _inv_node.sales_price = _salesprice;
                    _inv_node.sales_price_rv = _salesprice_rv;
                    // For a sales order, the amounts are computed from the cost, not from the
                    // sales total. For example, 2 units at a cost of 100 and a _kurs of 7450 give
                    // amount_total = 2 × 134.23 × -1 = -268.46 and amount_total_rv = 2 × 100 × -1
                    // = -200. The VAT fields take the negated MomsRV and Moms values in that
                    // order.
                    _inv_node.amount_total = (_antal * _costprice_rv) * -1;
                    _inv_node.amount_total_rv = (_antal * _costprice) * -1;
                    _inv_node.vat_amount = (_momsRV) * -1;
                    _inv_node.vat_amount_rv = (_moms) * -1;
                    _inv_node.serial_number = _serialnr;
                    _inv_node.batch_number = _batchnr;

                }
                else if (_from_module == 1)
                {
                    _inv_node.sales_price = _salesprice;
                    _inv_node.sales_price_rv = _salesprice_rv;
                    // A sales invoice copies the line totals and VAT unchanged and with their
                    // original sign.
                    _inv_node.amount_total = _ialt;
                    _inv_node.amount_total_rv = _ialtRV;
                    _inv_node.vat_amount = _moms;
                    _inv_node.vat_amount_rv = _momsRV;
                }
                else if ((_from_module == 2) || (_from_module == 3))
                {
                    _inv_node.sales_price = _salesprice; // Prisen er bestillingspris
                    _inv_node.sales_price_rv = _salesprice_rv; // Prisen er bestillingspris
                    // Purchase and transfer orders negate the line totals, putting IaltRV into
                    // amount_total and Ialt into amount_total_rv, and do the same with the VAT
                    // pair.
                    _inv_node.amount_total = (_ialtRV * -1);
                    _inv_node.amount_total_rv = (_ialt * -1);
                    _inv_node.vat_amount = (_momsRV * -1);
                    _inv_node.vat_amount_rv = (_moms * -1);
                    if (_from_module == 2)
                    {
                        _inv_node.serial_number = _serialnr;
                        _inv_node.batch_number = _batchnr;
                    }
                }

                // The VAT code always comes from the active standard VAT code, while the separate
                // tax_code field below takes the caller's _tax_code.
                _inv_node.vat_code = Landaro.Utilities.GlobalVar.ActiveStdMomsKode.ToString();
                _inv_node.line_discount = _rabatpct;
                _inv_node.bottom_discount = _bundrabatPct;
                _inv_node.account = _account;
                _inv_node.account_name = _account_name;
                if ((_from_module == 0) || (_from_module == 2) || (_from_module == 3))
                {
                    // line_action is 0 for modules 0, 2 and 3 and 1 for module 1, the same
                    // grouping used for the quantity sign.
                    _inv_node.line_action = 0;
                }
                else if (_from_module == 1)
                {
                    _inv_node.line_action = 1;
                }
                _inv_node.trans_akt = 0;
                // The identification id is the sales line's LinieNr, which links the transaction
                // back to its source line.
                _inv_node.identification_id = _auto_nr;
                // Creation and modification stamps are both set to now and the current user, since
                // this is a new record.
                _inv_node.c_date = DateTime.Now;
                _inv_node.c_by = Landaro.Utilities.GlobalVar._CurrentUserId;
                _inv_node.m_date = DateTime.Now;
                _inv_node.m_by = Landaro.Utilities.GlobalVar._CurrentUserId;
                _inv_node.tax_code = _tax_code;
                _inven_is_created_from_sales_line = true;


            }
            else {
                // For a non-stock line or an empty item number, the caller receives null and must
                // check for it before posting.
                _inv_node = new Utilities.inven_transaction.InvenTransactions();
                _inv_node = null;
            }

            // Update niveau af variable som indikerer at man er i en method inde i BE-Funktioner
            t = true;

            // Efter alle beregningerne sendes linier tilbage


            if (do_debug)
            {
                stopWatch.Stop();
                // Get the elapsed time as a TimeSpan value.
                ts = stopWatch.Elapsed;
                // Format and display the TimeSpan value.
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                System.Windows.Forms.MessageBox.Show("END" + elapsedTime);
                stopWatch.Start();
            }

            if (do_debug)
                stopWatch.Stop();

            // The result is either the filled transaction or null; nothing is written to the
            // database here.
            return _inv_node;
        }


        
         
    }
 
}
