/*
 * Creates a temporary interest invoice for one debtor and later books it. CreateFakturaRente turns
 * a fee amount and every row with a nonzero InterestAmount into sales lines, then passes them to
 * SalesFunctions.create_invoice. It also records the voucher numbers and ids of those rows in the
 * form fields _AllBilagRente and _AllIdRente. On success it stores the temporary head id in
 * FakHvdTmp_id and the voucher number in _NewTempBilagFaktura. bogfør_invoice then books a
 * temporary head by id, with arguments chosen by the configured output method, and writes the
 * booked head id into FakHvd_id.
 */
using Landaro.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static Landaro.Utilities.Enities.sales_head_class;
using static Landaro.Utilities.Enities.sales_line_class;
using Landaro.Utilities.Loader;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using BookSalesInvoice = Landaro.Salg.BookSalesInvoice;

namespace Landaro.Shared_forms.Customer
{
    public partial class Rentekørsel : System.Windows.Forms.Form
    {
        /// <summary>
        /// The debtor number comes from the first row of _dtDebitorToFak only. The method returns
        /// true only when create_invoice reports success, and false when it fails.
        /// </summary>
        bool CreateFakturaRente(System.Data.DataTable _dtDebitorToFak, System.Data.DataTable _dtLines, decimal _gebyrAmount, InterestReminder_Output OutPut_Settings)
        {
            String debitor_no = "";

            // With an empty debtor table, debitor_no stays "" and is still passed to
            // create_invoice.
            if (_dtDebitorToFak.Rows.Count != 0)
                debitor_no = _dtDebitorToFak.Rows[0]["DebitorNr"].ToString();

            bool _Succes = false;

            // The wait form is kept in a form field and is closed and disposed just before the
            // method returns.
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();

            // Update the text in the progress bar
            _runWaitForm.SetLoaderText("Opretter Nota.", 10);

            List<sales_line_data_tmp> _salesLines = new List<sales_line_data_tmp>();
            sales_line_data_tmp _salesLine = new sales_line_data_tmp();

            System.Data.DataTable _useFakLines = GlobalFunctionsFunc.CreateFakturaLineDataTable();
            System.Data.DataTable _FakLinesForSqlCmd = GlobalFunctionsFunc.CreateFakturaLineDataTable();

            _FakLinesForSqlCmd.Clear();
            _FakLinesForSqlCmd.AcceptChanges();

            // Fees below 0.01, including zero and negative amounts, add no line. For example,
            // 25.00 gives one fee line with quantity 1 and price 25.00, while 0.005 gives none.
            if (_gebyrAmount >= (decimal)0.01)
            {
                // add gebyr line
                _salesLine = new sales_line_data_tmp();

                _salesLine.lineDate = DateTime.Today;
                // The fallback to fejlkonto happens only when gebyrSalgkonto equals the empty
                // string. Interest lines below use the same item number.
                _salesLine.VareNr = (gebyrSalgkonto != "" ? gebyrSalgkonto : fejlkonto);
                _salesLine.LinieType = 2;
                _salesLine.Betegnelse = "Gebyr tilskrivning";
                _salesLine.Antal = (decimal)1.00;
                _salesLine.Pris = _gebyrAmount;
                _salesLine.RabatPct = (decimal)0.00;
                _salesLine.KostPris = (decimal)0.00;
                _salesLine.avance = (decimal)0.00;
                _salesLine.list_price = (decimal)0.00;
                _salesLine.note = "";
                _salesLine.came_from = "RN";
                _salesLine.EkspNr = "";
                _salesLine.location_id = inventory_settings.default_location;

                _salesLines.Add(_salesLine);

                //add gebyr line to the new Fakture line 

                System.Data.DataRow _nyLine = _useFakLines.NewRow(); // Creates a new DataRow with the same schema as the table.	    
                _nyLine["VareNr"] = (gebyrSalgkonto != "" ? gebyrSalgkonto : fejlkonto);
                _nyLine["LineType"] = 2;
                _nyLine["Tekst"] = "Gebyr tilskrivning";
                _nyLine["Antal"] = (decimal)1.00;
                _nyLine["Pris"] = _gebyrAmount;
                _nyLine["RabatPct"] = (decimal)0.00;
                _nyLine["avance"] = (decimal)0.00;
                _nyLine["list_price"] = (decimal)0;
                _nyLine["note"] = "";
                _nyLine["came_from"] = "RN";

                _useFakLines.Rows.Add(_nyLine);
                _useFakLines.AcceptChanges();
            }

            // These lists are cleared here so that vouchers from an earlier run of this form are
            // not carried into this invoice.
            _AllBilagRente = "";
            _AllIdRente = "";
            // rows in nota
            foreach (System.Data.DataRow _row in _dtLines.Rows)
            {
                decimal _iamount = (decimal)0.00;
                // A value that cannot be parsed, such as DBNull, which turns into "", leaves the
                // amount at 0, so the row is skipped. Parsing uses the current culture, and
                // negative amounts still produce a line.
                decimal.TryParse(_row["InterestAmount"].ToString(), out _iamount);

                if (_iamount != (decimal)0)
                {
                    decimal _lineAmount = (decimal)0.00;
                    decimal.TryParse(System.Convert.ToString(_row["InterestAmount"]), out _lineAmount);
                    _salesLine = new sales_line_data_tmp();

                    _salesLine.lineDate = DateTime.Today;
                    _salesLine.VareNr = (gebyrSalgkonto != "" ? gebyrSalgkonto : fejlkonto);
                    _salesLine.LinieType = 2;
                    // Each interest line names the voucher it belongs to, so one invoice can hold
                    // the interest for several of the debtor's vouchers.
                    _salesLine.Betegnelse = "Rentetilskrivning vedrørende faktura: " + _row["BilagsNr"].ToString();
                    _salesLine.Antal = (decimal)1.00;
                    _salesLine.Pris = _lineAmount;
                    _salesLine.RabatPct = (decimal)0.00;
                    _salesLine.KostPris = (decimal)0.00;
                    _salesLine.avance = (decimal)0.00;
                    _salesLine.list_price = (decimal)0.00;
                    _salesLine.note = "";
                    _salesLine.came_from = "RN";
                    _salesLine.EkspNr = "";
                    _salesLine.location_id = inventory_settings.default_location;

                    _salesLines.Add(_salesLine);


                    // add to sales parsel

                    System.Data.DataRow _nyLine = _useFakLines.NewRow(); // Creates a new DataRow with the same schema as the table.	    
                    _nyLine["VareNr"] = (gebyrSalgkonto != "" ? gebyrSalgkonto : fejlkonto);
                    _nyLine["LineType"] = 2;
                    _nyLine["Tekst"] = "Rentetilskrivning vedrørende faktura: " + _row["BilagsNr"].ToString();
                    _nyLine["Antal"] = (decimal)1.00;
                    _nyLine["Pris"] = _lineAmount;
                    _nyLine["RabatPct"] = (decimal)0.00;
                    _nyLine["avance"] = (decimal)0.00;
                    _nyLine["list_price"] = (decimal)0;
                    _nyLine["note"] = "";
                    _nyLine["came_from"] = "RN";

                    _useFakLines.Rows.Add(_nyLine);
                    _useFakLines.AcceptChanges();

                    // Only rows that produced a line are recorded. For example, rows with BilagsNr
                    // 1001 and 1005 and ids 7 and 9 give "1001,1005" and "7|9".
                    if (_AllBilagRente == "")
                        _AllBilagRente = _row["BilagsNr"].ToString();
                    else
                        _AllBilagRente = _AllBilagRente + "," + _row["BilagsNr"].ToString();
                    if (_AllIdRente == "")
                        _AllIdRente = _row["id"].ToString();
                    else
                        _AllIdRente = _AllIdRente + "|" + _row["id"].ToString();
                }
            }
            // rows in nota
            decimal _restAmount = (decimal)0.00;
            int _tmpBilag = 0;
            // The id is reset to 0 before create_invoice sets it through its out parameter, so it
            // does not keep a value from an earlier run.
            FakHvdTmp_id = 0;
            bool _useOWNFAK = true;

            if (_useOWNFAK)
            {
                string _tmpFakNr = "";
                List<MsgList> _ArrMsg = new List<MsgList>();
                List<MsgList> _ArrMsgerr = new List<MsgList>();

                List<sales_head_data> _newFakCreatedID = new List<sales_head_data>();
                List<sales_line_data> _newFakLineCreated = new List<sales_line_data>();
                // The invoice is created with today's date, a rest amount of 0, an empty invoice
                // number and origin Rentefakturering. It is still attempted when _salesLines is
                // empty, which happens when there is no fee and no nonzero interest.
                if (SalesFunctions.create_invoice(debitor_no, out FakHvdTmp_id, out _tmpBilag, DateTime.Today, _restAmount, _tmpFakNr.ToString(), 0, 0, FakturaCreatedFrom.Rentefakturering, _salesLines, _newFakLineCreated, out _newFakCreatedID, null, null))
                {
                    // Only for the per-mail output method, the first created head takes its PDF,
                    // print and OIO flags from the output settings. It is then saved again with
                    // update_fakhvd_tmp on its own connection.
                    if (_newFakCreatedID.Count() > 0 && OutPut_Settings.OutputMetodeInterest == OutputMetodeRenteRykker.Skal_debitors_udskrives_manuelt_pr_mail)
                    {
                        using (db_conn cnn = new db_conn())
                        {

                            _newFakCreatedID[0].PDFviaEmail = OutPut_Settings.PdfInterest;
                            _newFakCreatedID[0].print_invoice = OutPut_Settings.PrintInterest;
                            _newFakCreatedID[0].OIO_invoice = OutPut_Settings.OioInterest;

                            db_salgsbilag_func.update_fakhvd_tmp(_newFakCreatedID[0], cnn);
                        }
                    }
                    // On failure this field is left unchanged, so it can still hold the voucher
                    // from an earlier successful run.
                    _NewTempBilagFaktura = _tmpBilag.ToString();
                    _Succes = true;
                }
                else
                {
                    _Succes = false;
                }
            }

            // The wait form is closed here and not earlier, so it stays visible while
            // create_invoice and the flag update run.
            _runWaitForm.CloseWaitForm(10);
            _runWaitForm.Dispose();



            return _Succes;
        }

        /// <summary>
        /// Books the temporary head FakHvd_tmp_id, dated today, on a single connection.
        /// book_Invoice writes the booked id into the form field FakHvd_id by ref.
        /// </summary>
        List<MsgList> bogfør_invoice(int FakHvd_tmp_id, string tmp_annex_no, PromptRenteRykker _promptFormRenteRykker, InterestReminder_Output OutPut_Settings)
        {
            List<MsgList> _ArrMsg = new List<MsgList>();

            using (db_conn cnn = new db_conn())
            {
                // The three branches differ only in the first boolean, the string and the count
                // they pass. The overview-only method passes false, "" and 0, and the per-mail
                // method passes DefaultPrintInterest.
                if (OutPut_Settings.OutputMetodeInterest == OutputMetodeRenteRykker.Udskriv_debitors_manuelt_gem_til_email)
                    _ArrMsg = BookSalesInvoice.book_Invoice(FakHvd_tmp_id, ref FakHvd_id, DateTime.Now.Date, true, false, "", 1, InvoiceMethod.ReminderInvoice, cnn.da, cnn.cn);

                else if (OutPut_Settings.OutputMetodeInterest == OutputMetodeRenteRykker.Skal_debitors_udskrives_manuelt_pr_mail)
                    _ArrMsg = BookSalesInvoice.book_Invoice(FakHvd_tmp_id, ref FakHvd_id, DateTime.Now.Date, true, false, OutPut_Settings.DefaultPrintInterest, 1,InvoiceMethod.ReminderInvoice, cnn.da, cnn.cn);
                else if (OutPut_Settings.OutputMetodeInterest == OutputMetodeRenteRykker.Vis_kun_oversigten_ingen_udskrift_gem_til_email)
                    _ArrMsg = BookSalesInvoice.book_Invoice(FakHvd_tmp_id, ref FakHvd_id, DateTime.Now.Date, false, false, "", 0, InvoiceMethod.ReminderInvoice, cnn.da, cnn.cn);
            }

            // If the output method matches none of the three branches, nothing is booked and an
            // empty message list is returned.
            return _ArrMsg;
        }
    }
}
