/*
 * Two static helpers for sales-order booking. The first can add one invoice line to an in-memory
 * line list; that line posts an amount straight to a general-ledger account. The second turns
 * staged sales journal lines into finance and debtor transaction records. The line builder finds
 * the account in a cached account list, numbers the new line one above the list's last line,
 * resets every field through new_line_to_list, takes the VAT code and percent from the account,
 * and runs the order_calculate routines before adding the line. The booking method takes one
 * transaction number and one GUID for the whole batch and stamps both on every record it adds to
 * the caller's lists. Both methods report failure only by returning false, because each one
 * catches any exception.
 */
using System;
using System.Linq;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.debtor_transactions;
using static Landaro.Utilities.Enities.finance_transactions;
using static Landaro.Utilities.Enities.system_kladde_sales;
using Landaro.Utilities.EF;
using System.Collections.Generic;

namespace Landaro.Shared_forms
{
    public partial class BookSalesOrder
    {
        /// <summary>
        /// Builds one line that books _antal at _priceVAL against the ledger account whose number
        /// is in ColumnVareNrValue, then appends it to _this_line_list. It returns false for a null
        /// or empty number or when any exception occurs. It returns true whenever a number was
        /// given, even if no account matched; in that case nothing is added. The _priceRV argument
        /// is always overwritten from _priceVAL before use.
        /// </summary>
        private static bool Insert_one_line_invoice_tax_line(Landaro.Utilities.EF.FAKHVD_TMP _this_head, List<Landaro.Utilities.EF.FAKLIN_TMP> _this_line_list, string ColumnVareNrValue, decimal _antal,
            decimal _priceVAL, decimal _priceRV, assemble_product_salesprice_method _assemble_product_salesprice_method, System.Data.SqlClient.SqlConnection cn, System.Data.SqlClient.SqlDataAdapter da)
        {
            bool retval = false;
            try
            {
                // A foreign-currency head converts the price with the head's Kurs as a plain
                // multiplier, rounded to two decimals away from zero. For example, 12.345 at Kurs
                // 1.5 gives 18.5175, which becomes 18.52. If Kurs does not parse, the rate is 0
                // and the converted price is 0.
                if (_this_head.Valuta != GlobalVar.ActiveStdValuta)
                {
                    decimal decExchRate;
                    decimal.TryParse(Convert.ToString(_this_head.Kurs), out decExchRate);
                    _priceRV = Math.Round(_priceVAL * decExchRate, 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    // In the standard currency both price fields hold the same amount.
                    _priceRV = _priceVAL;
                }

                var newLin = new FAKLIN_TMP();
                short newLinNr = 0;

                if (!String.IsNullOrEmpty(ColumnVareNrValue))
                {
                    int Account_no;
                    // Text that is not an integer parses to 0, so the lookup then searches for
                    // account number 0.
                    int.TryParse(Convert.ToString(ColumnVareNrValue), out Account_no);
                    // FirstOrDefault yields null when no cached account has that number, which
                    // skips building the line.
                    var FinanceAccount = Landaro.Functions.InMemoryLists.FinancialAccounts().Where(a => a.account_no == Account_no).FirstOrDefault();

                    Int16.TryParse(_this_line_list[_this_line_list.Count() - 1].LinieNr.ToString(), out newLinNr);

                    if (FinanceAccount != null)
                    {
                        // A fresh line replaces the one made above. new_line_to_list gives every
                        // field a default, and the assignments below overwrite only some of them.
                        newLin = new FAKLIN_TMP();
                        new_line_to_list(newLin);
                        newLin.Company = GlobalVar.ActiveId;
                        newLin.BilagsType = _this_head.BilagsType;
                        newLin.BilagsNr = _this_head.BilagsNr;

                        // VareNr stores the parsed number, not the raw text, so "01010" is stored
                        // as "1010".
                        newLin.VareNr = Convert.ToString(Account_no);
                        // The delivery date gets the current time, replacing the date-only
                        // default.
                        newLin.LeveringsDato = DateTime.Now;
                        newLin.LinieType = 2;
                        newLin.Betegnelse = FinanceAccount.Beskrivelse;

                        // The line number is only raised when an account matched, so no number is
                        // used up otherwise.
                        newLinNr++;
                        newLin.LinieNr = newLinNr;

                        short _productType = 0;
                        decimal _excisePrice = 0.00m;
                        int vat_code = 2;
                        // The VAT code follows the markers in the account's Momskode text: the
                        // first marker gives 0, the second gives 1, and anything else keeps 2. A
                        // null Momskode throws here, and the method returns false.
                        if (FinanceAccount.Momskode.Contains("(Salgsmoms)"))
                        {
                            vat_code = 0;
                        }
                        else if (FinanceAccount.Momskode.Contains("(Købsmoms)"))
                        {
                            vat_code = 1;
                        }

                        int _storageNr = 0;

                        newLin.LagerKode = _storageNr;
                        newLin.VareMomsKode = vat_code;
                        newLin.Varetype = _productType;
                        newLin.AfgiftPrEnhedRV = _excisePrice;


                        // An account with tax_code 0 takes the head's VAT percent only for VAT
                        // codes 0 or 1, otherwise 0.
                        if (FinanceAccount.tax_code == 0)
                        {
                            if (newLin.VareMomsKode == 0 || newLin.VareMomsKode == 1)
                            {
                                newLin.MomsPct = _this_head.MomsPct;
                            }
                            else
                            {
                                newLin.MomsPct = 0.00m;
                            }
                        }
                        else
                        {
                            // Otherwise the cached VatCodes entry decides. A positive rate applies
                            // the head's percent, not the entry's own rate, and a zero or negative
                            // rate gives 0. If no entry matches, MomsPct keeps the 0 set by
                            // new_line_to_list.
                            var _vatCode = Landaro.Functions.InMemoryLists.VatCodes().Where(tc => tc.id == FinanceAccount.tax_code).FirstOrDefault();
                            if (_vatCode != null)
                            {
                                if (_vatCode.vat_rate > 0)
                                {
                                    newLin.MomsPct = _this_head.MomsPct;
                                }
                                else
                                {
                                    newLin.MomsPct = 0.00m;
                                }
                            }
                        }

                        _assemble_product_salesprice_method = assemble_product_salesprice_method.dont_consider;

                        // Ledger-account lines carry empty sales, consumption and stock account
                        // numbers.
                        string _vareSalgsFinansNr = "";
                        string _vareForbrugFinansNr = "";
                        string _lagerFinansNr = "";

                        newLin.VareSalgsFinansNr = _vareSalgsFinansNr;
                        newLin.VareForbrugFinansNr = _vareForbrugFinansNr;
                        newLin.LagerFinansNr = _lagerFinansNr;

                        decimal baseAdvance = 0.00m;

                        newLin.avance = baseAdvance;

                        decimal defRabatPct = 0.00m;
                        newLin.RabatPct = defRabatPct;

                        newLin.VareKøbsPris = 0.00m;
                        newLin.list_price = 0.00m;

                        // baseAdvance, VareKøbsPris and list_price were all just set to 0. So the
                        // cost_price and list_price settings both end in the 100 branch, and any
                        // other setting leaves the margin at 0. The formula gives markup in
                        // percent: a price of 150 over a base of 100 gives (1.5 - 1) * 100 = 50.
                        if (baseAdvance == 0.00m)
                        {
                            if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                            {
                                if (newLin.VareKøbsPris > 0.00m)
                                {
                                    baseAdvance = ((newLin.PrisRV.Value / newLin.VareKøbsPris.Value) - 1.00m) * 100.00m;
                                }
                                else
                                {
                                    baseAdvance = 100.00m;
                                }
                            }
                            else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                            {
                                if (newLin.list_price > 0.00m)
                                {
                                    baseAdvance = ((newLin.PrisRV.Value / newLin.list_price.Value) - 1.00m) * 100.00m;
                                }
                                else
                                {
                                    baseAdvance = 100.00m;
                                }
                            }
                        }

                        newLin.avance = baseAdvance;
                        // The delivered quantity equals the ordered quantity. Prices are only
                        // written here, after the margin step.
                        newLin.Antal = _antal;
                        newLin.LevAntal = _antal;
                        newLin.Pris = _priceVAL;
                        newLin.PrisRV = _priceRV;
                        newLin.RabatPct = 0.00m;

                        newLin.Enhed = "";
                        newLin.VægtPrEnhed = 0.00m;
                        newLin.Lokation = "";
                        newLin.TransaktionsArt = "F";
                        newLin.TransportMåde = "";
                        newLin.Lager = "";
                        newLin.BatchNr = "";
                        newLin.SnBnKode = 0;
                        newLin.IntrastatLøbeNr = 0.00m;
                        newLin.AfgiftPrEnhed = 0.00m;
                        newLin.AfgiftPrEnhedRV = 0.00m;
                        newLin.AfgiftPrLine = 0.00m;
                        newLin.AfgiftPrLineRV = 0.00m;
                        newLin.EkspNr = "";
                        newLin.StrTab = 0;
                        newLin.StrKod = 0;

                        newLin.HovedVareNr = "";
                        // FakHvd_id ties the line to its head through the head's id.
                        newLin.FakHvd_id = _this_head.id;
                        newLin.came_from = "";
                        // Creation and change stamps use the current time and user, replacing the
                        // fixed defaults from new_line_to_list.
                        newLin.c_date = DateTime.Now;
                        newLin.c_by = GlobalVar._CurrentUserId;
                        newLin.m_date = DateTime.Now;
                        newLin.m_by = GlobalVar._CurrentUserId;

                        newLin.line_type_more = 2;
                        // The four order_calculate calls get the line with quantity, prices, VAT
                        // percent and excise fields already filled. The line joins the list only
                        // after all four have run.
                        order_calculate.calc_sales_line_price_RV(_this_head, newLin);
                        order_calculate.calc_sales_line_total(newLin);
                        order_calculate.calc_sales_line_excise_total(_this_head, newLin);
                        order_calculate.calc_sales_line_vat_total(newLin, true);
                        _this_line_list.Add(newLin);
                    }
                    retval = true;
                }
                else
                {
                    retval = false;
                }
            }
            catch
            {
                // Any exception, such as an empty line list or a null Momskode, ends here and only
                // yields false.
                retval = false;
            }
            return retval;
        }

        /// <summary>
        /// Resets each listed field of a sales line to a neutral default: zero numbers, empty
        /// strings, and today's date for the delivery, creation and change dates. Some defaults are
        /// not blank: BatchNr is "0", c_by is 1 and m_by is 0. Any field the caller does not set
        /// afterwards keeps these values.
        /// </summary>
        private static void new_line_to_list(Landaro.Utilities.EF.FAKLIN_TMP _sales_Line)
        {
            _sales_Line.id = 0;
            _sales_Line.Company = 0;
            _sales_Line.BilagsType = 0;
            _sales_Line.BilagsNr = 0;
            _sales_Line.LinieNr = 0;
            _sales_Line.LinieType = 0;
            _sales_Line.VareNr = "";
            _sales_Line.Betegnelse = "";
            _sales_Line.Antal = 0.00m;
            _sales_Line.Enhed = "";
            _sales_Line.RabatPct = 0.00m;
            _sales_Line.Pris = 0.00m;
            _sales_Line.Ialt = 0.00m;
            _sales_Line.VareMomsKode = 0;
            _sales_Line.VareGruppe = 0;
            _sales_Line.VareKøbsPris = 0.00m;
            _sales_Line.VareSalgsFinansNr = "";
            _sales_Line.VareForbrugFinansNr = "";
            _sales_Line.LagerFinansNr = "";
            _sales_Line.LeveringsDato = DateTime.Today;
            _sales_Line.VægtPrEnhed = 0.00m;
            _sales_Line.LagerKode = 0;
            _sales_Line.Lokation = "";
            _sales_Line.IntrastatLøbeNr = 0m;
            _sales_Line.TransaktionsArt = "";
            _sales_Line.TransportMåde = "";
            _sales_Line.Lager = "";
            _sales_Line.BatchNr = "0";
            _sales_Line.SnBnKode = 0;
            _sales_Line.MomsPct = 0.00m;
            _sales_Line.Moms = 0.00m;
            _sales_Line.AfgiftPrEnhed = 0.00m;
            _sales_Line.EkspNr = "";
            _sales_Line.StrTab = 0;
            _sales_Line.StrKod = 0;
            _sales_Line.Varetype = 0;
            _sales_Line.HovedVareNr = "";
            _sales_Line.OrdreAntal = 0.00m;
            _sales_Line.LevAntal = 0.00m;
            _sales_Line.RestAntal = 0.00m;
            _sales_Line.InColli = false;
            _sales_Line.FakAntal = 0.00m;
            _sales_Line.FlgseddelAntal = 0.00m;
            _sales_Line.LevAntal_tmp = 0.00m;
            _sales_Line.FakHvd_id = 0;

            _sales_Line.avance = 0.00m;
            _sales_Line.list_price = 0.00m;
            _sales_Line.PrisRV = 0.00m;
            _sales_Line.IaltRV = 0.00m;
            _sales_Line.MomsRV = 0.00m;

            _sales_Line.note = "";
            _sales_Line.came_from = "";
            _sales_Line.c_date = DateTime.Today;
            _sales_Line.c_by = 1;
            _sales_Line.m_date = DateTime.Today;
            _sales_Line.m_by = 0;

            _sales_Line.AfgiftPrEnhedRV = 0.00m;
            _sales_Line.AfgiftPrLine = 0.00m;
            _sales_Line.AfgiftPrLineRV = 0.00m;
            _sales_Line.line_type_more = 0;
            _sales_Line.identification_id = 0;
            _sales_Line.line_action = 0;
            _sales_Line.time_entry_id = 0;

            _sales_Line.Dim = "";
            _sales_Line.serial_number = "";
            _sales_Line.batch_number = "";
            _sales_Line.remark = "";
        }

        /// <summary>
        /// Turns each staged journal line into ledger and debtor records and appends them to the
        /// caller's lists. A "finans" line yields one finance record. A "debitor" line yields a
        /// finance record on the debtor's summary account, an optional exchange-difference record
        /// and a debtor record. "kreditor" and any other type yield nothing. Returns false on any
        /// exception, and records already appended stay in the lists.
        /// </summary>
        public static bool BogførSystemKladdeSales(List<SystemKladdeSales> system_kladde_list, ref List<finance_transaction> list_finance_records, ref List<debtor_transaction> list_debitor_records,
            string transtype, DateTime forfaldsdato, int plist, out long _transAktNo, out Guid _unique_guid, decimal _momsProcent, string _eksternBilagNo, int _bogf_bilagsNr,
            FakturaCreatedFrom _createdFrom, bool show_loader, string _debName, ref string _error_accont_used, System.Data.SqlClient.SqlDataAdapter da)
        {
            bool retval = false;
            _transAktNo = 0;
            // One GUID, and below one transaction number, are shared by every record this call
            // produces. If an exception occurs before Get_Next_TransAkt returns, _transAktNo stays
            // 0.
            _unique_guid = Guid.NewGuid();
            int momsKode = 0;

            momsKode = 0;
            try
            {
                _transAktNo = GlobalFunctions.Get_Next_TransAkt();

                foreach (SystemKladdeSales this_line in system_kladde_list)
                {
                    // The type match ignores case; a null DType throws and ends the call with
                    // false.
                    switch ((this_line.DType).ToLower())
                    {
                        case "finans":
                            var linie = new finance_transaction();
                            // MomsKode is read through its text form, and a value that is not an
                            // integer becomes 0.
                            int.TryParse(this_line.MomsKode.ToString(), out momsKode);

                            linie.Company = GlobalVar.ActiveId;
                            linie.Dato = this_line.Dato;
                            linie.BilagsNr = this_line.BilagsNr;
                            linie.doc_type = (int)this_line.doc_type;
                            linie.KontoNr = this_line.DKontoNr;
                            linie.Tekst = this_line.Tekst;
                            string _valuta = this_line.Valuta;
                            linie.Valuta = _valuta;
                            linie.Kurs = (decimal)this_line.Kurs;
                            linie.PostType = transtype;
                            linie.PosteringsListeNr = plist;
                            linie.Dim = this_line.Dim;

                            // In a foreign currency the record keeps both the standard-currency
                            // and currency amounts from the journal line. In the standard currency
                            // the standard amount fills both fields, so any currency amount on the
                            // line is not used.
                            if (_valuta != GlobalVar.ActiveStdValuta)
                            {
                                linie.BelobRV = (decimal)this_line.BelobRV;
                                linie.BelobVAL = (decimal)this_line.BelobVAL;
                                linie.MomsbelobRV = (decimal)this_line.MomsRV;
                                linie.MomsbelobVAL = (decimal)this_line.MomsVAL;
                            }

                            if (_valuta == GlobalVar.ActiveStdValuta)
                            {
                                linie.BelobRV = (decimal)this_line.BelobRV;
                                linie.BelobVAL = (decimal)this_line.BelobRV;
                                linie.MomsbelobRV = (decimal)this_line.MomsRV;
                                linie.MomsbelobVAL = (decimal)this_line.MomsRV;
                            }

                            // The VAT percent is the caller's _momsProcent only when the record
                            // carries a VAT amount; otherwise it is 0.
                            if (linie.MomsbelobRV != 0.00M)
                            {
                                linie.MomsPct = _momsProcent;
                            }
                            else
                            {
                                linie.MomsPct = 0.00m;
                            }

                            linie.Eksternt_BilagsNr = _eksternBilagNo;
                            // TransAkt and unique_guid link this record to every other record of
                            // the same call.
                            linie.TransAkt = _transAktNo;
                            linie.MomsKode = momsKode;
                            linie.unique_guid = _unique_guid.ToString();
                            linie.AppUsers_id = GlobalVar._CurrentUserId;
                            linie.line_post_type = "";
                            linie.tax_code = this_line.tax_code;
                            list_finance_records.Add(linie);
                            break;

                        case "debitor":
                            // Both special accounts are fetched through the adapter again for each
                            // debtor line.
                            string _error_account_no = Landaro.DAL.db_finance_accounts_func.get_error_account(da);
                            string _rounding_account_no = Landaro.DAL.db_finance_accounts_func.get_rounding_account(da);

                            string _summaryAccount = GlobalFunctionsFunc.get_debitor_samle_konto(this_line.DKontoNr, da);
                            // If the debtor has no summary account, the error account is used and
                            // a notice is appended to _error_accont_used. _summaryAccount is
                            // reassigned first, so the notice names the substituted account.
                            if (String.IsNullOrEmpty(_summaryAccount))
                            {
                                _summaryAccount = _error_account_no;
                                _error_accont_used += "Bogføring på Fejlkonto da konto " + _summaryAccount + " skulle bruges!\n";
                            }

                            decimal _rate = 0.00m;
                            // The sign of BelobVAL, read through its text form, decides the label
                            // below; an unparsable value counts as 0, which is not negative.
                            decimal.TryParse(this_line.BelobVAL.ToString(), out _rate);

                            // The label depends on origin and sign. Procurement and POS get their
                            // own fixed labels whatever the sign. Only other origins switch to the
                            // credit-note label when BelobVAL is negative; for example, -250 from
                            // any other origin gives "Kreditnota".
                            string _tekst = "Faktura";
                            if (_rate < 0.00m)
                            {
                                if (_createdFrom == FakturaCreatedFrom.procurement)
                                {
                                    _tekst = "P-Salg";
                                }
                                else if (_createdFrom == FakturaCreatedFrom.pos)
                                {
                                    _tekst = "R-Nota";
                                }
                                else
                                {
                                    _tekst = "Kreditnota";
                                }
                            }
                            else
                            {
                                if (_createdFrom == FakturaCreatedFrom.procurement)
                                {
                                    _tekst = "P-Salg";
                                }
                                else if (_createdFrom == FakturaCreatedFrom.pos)
                                {
                                    _tekst = "R-Nota";
                                }
                                else
                                {
                                    _tekst = "Faktura";
                                }
                            }

                            var linieDebit = new finance_transaction();

                            linieDebit.Company = GlobalVar.ActiveId;
                            linieDebit.Dato = this_line.Dato;
                            linieDebit.BilagsNr = this_line.BilagsNr;
                            linieDebit.doc_type = (int)this_line.doc_type;
                            linieDebit.KontoNr = _summaryAccount;
                            // With no debtor name, the text shows the debtor account and document
                            // number; with a name, it shows the account and the name.
                            if (_debName == "")
                            {
                                linieDebit.Tekst = _tekst + " (D:" + this_line.DKontoNr + " B:" + this_line.BilagsNr.ToString() + ")";
                            }
                            else if (_debName != "")
                            {
                                linieDebit.Tekst = _tekst + " (D:" + this_line.DKontoNr + " N:" + _debName + ")";
                            }
                            _valuta = this_line.Valuta;
                            linieDebit.Valuta = _valuta;
                            linieDebit.Kurs = (decimal)this_line.Kurs;

                            decimal __rate = 0.00m;
                            decimal.TryParse(this_line.Kurs.ToString(), out __rate);

                            // Kurs is divided by 100, so Kurs 745 gives an exchange rate of 7.45;
                            // a Kurs that does not parse gives 0.
                            decimal exchRate = 1.00m;
                            exchRate = __rate / 100.00m;

                            decimal belobRV = 0.00m;
                            decimal.TryParse(this_line.BelobRV.ToString(), out belobRV);
                            decimal belobVAL = 0.00m;
                            decimal.TryParse(this_line.BelobVAL.ToString(), out belobVAL);

                            // The standard-currency amount is recomputed from the currency amount:
                            // BelobVAL 100 at Kurs 745 gives 745.00. If the journal line says
                            // 745.03, the difference is 0.03. Both the summary-account and debtor
                            // records are then booked at 745.00, and the 0.03 goes to the rounding
                            // account below, so the totals still add up to 745.03. In the standard
                            // currency no adjustment is made.
                            decimal calcBelobRV = Math.Round(belobVAL * exchRate, 2, MidpointRounding.AwayFromZero);
                            decimal differenceInExchRateDiff = 0.00m;
                            decimal newBelobRV = belobRV;

                            if (calcBelobRV != belobRV && _valuta != GlobalVar.ActiveStdValuta)
                            {
                                differenceInExchRateDiff = belobRV - calcBelobRV;
                                newBelobRV = calcBelobRV;
                            }

                            // This VAT code is used on the summary-account, difference and debtor
                            // records of this line; parse failure gives 0.
                            int.TryParse(this_line.MomsKode.ToString(), out momsKode);
                            linieDebit.PostType = transtype;
                            linieDebit.PosteringsListeNr = plist;
                            linieDebit.Dim = this_line.Dim;
                            linieDebit.BelobRV = newBelobRV;
                            linieDebit.BelobVAL = (decimal)this_line.BelobVAL;
                            // The summary-account record carries no VAT amounts, yet its VAT
                            // percent still follows whether the journal line has a VAT amount.
                            linieDebit.MomsbelobRV = 0.00m;
                            if (this_line.MomsRV != 0.00m)
                            {
                                linieDebit.MomsPct = _momsProcent;
                            }
                            else
                            {
                                linieDebit.MomsPct = 0.00m;
                            }
                            linieDebit.MomsbelobVAL = 0.00m;
                            linieDebit.Eksternt_BilagsNr = _eksternBilagNo;
                            linieDebit.TransAkt = _transAktNo;
                            linieDebit.MomsKode = momsKode;
                            linieDebit.unique_guid = _unique_guid.ToString();
                            linieDebit.AppUsers_id = GlobalVar._CurrentUserId;
                            linieDebit.line_post_type = "";
                            linieDebit.tax_code = this_line.tax_code;
                            list_finance_records.Add(linieDebit);

                            // A difference record is written only for a nonzero difference in a
                            // named foreign currency, and only when a rounding or error account
                            // exists. The rounding account is preferred and the error account is
                            // the fallback; with neither, no difference record is made.
                            if (differenceInExchRateDiff != 0.00m && _valuta != GlobalVar.ActiveStdValuta && _valuta != "")
                            {
                                if (_rounding_account_no != "" || _error_account_no != "")
                                {
                                    var linieDifference = new finance_transaction();

                                    if (_rounding_account_no == "")
                                    {
                                        _rounding_account_no = _error_account_no;
                                    }

                                    if (_rounding_account_no != "")
                                    {
                                        linieDifference.Company = GlobalVar.ActiveId;
                                        linieDifference.Dato = this_line.Dato;
                                        linieDifference.BilagsNr = this_line.BilagsNr;
                                        linieDifference.doc_type = (int)this_line.doc_type;
                                        linieDifference.KontoNr = _rounding_account_no;
                                        if (_debName == "")
                                        {
                                            linieDifference.Tekst = "Kursdiff.fak (D:" + this_line.DKontoNr + " B:" + this_line.BilagsNr.ToString() + ")";
                                        }
                                        else if (_debName != "")
                                        {
                                            linieDifference.Tekst = "Kursdiff.fak (D:" + this_line.DKontoNr + " N:" + _debName + ")";
                                        }
                                        linieDifference.Valuta = this_line.Valuta;
                                        linieDifference.Kurs = (decimal)this_line.Kurs;
                                        linieDifference.PostType = transtype;
                                        linieDifference.PosteringsListeNr = plist;
                                        linieDifference.Dim = this_line.Dim;
                                        // The difference record holds only the standard-currency
                                        // amount; its currency and VAT amounts are 0, and so is
                                        // its VAT percent.
                                        linieDifference.BelobRV = differenceInExchRateDiff;
                                        linieDifference.BelobVAL = 0.00m;
                                        linieDifference.MomsbelobRV = 0.00m;
                                        linieDifference.MomsbelobVAL = 0.00m;

                                        linieDifference.Eksternt_BilagsNr = _eksternBilagNo;
                                        linieDifference.TransAkt = _transAktNo;
                                        linieDifference.MomsKode = momsKode;
                                        linieDifference.unique_guid = _unique_guid.ToString();
                                        linieDifference.AppUsers_id = GlobalVar._CurrentUserId;
                                        linieDifference.line_post_type = "";
                                        linieDifference.MomsPct = 0.00m;
                                        linieDifference.tax_code = this_line.tax_code;
                                        list_finance_records.Add(linieDifference);
                                    }
                                }
                            }

                            // The debtor record uses the same adjusted amount as the
                            // summary-account record. Its VAT amounts come straight from the
                            // journal line. It is written with UdligningsID 0, Closed false and
                            // the caller's transtype as BilagsType.
                            var linieDebitor = new debtor_transaction();
                            linieDebitor.Company = GlobalVar.ActiveId;
                            linieDebitor.Dato = this_line.Dato;
                            // Every debtor record gets the single due date passed to the call.
                            linieDebitor.Forfaldsdato = forfaldsdato;
                            linieDebitor.BilagsNr = this_line.BilagsNr;
                            linieDebitor.doc_type = (int)this_line.doc_type;
                            linieDebitor.KontoNr = this_line.DKontoNr;
                            linieDebitor.Tekst = this_line.Tekst;
                            linieDebitor.Valuta = this_line.Valuta;
                            linieDebitor.Kurs = (decimal)this_line.Kurs;
                            linieDebitor.Dim = this_line.Dim;
                            linieDebitor.BelobRV = newBelobRV;
                            linieDebitor.BelobVAL = (decimal)this_line.BelobVAL;
                            linieDebitor.MomsbelobRV = (decimal)this_line.MomsRV;
                            if (linieDebitor.MomsbelobRV != 0.00m)
                            {
                                linieDebitor.MomsPct = _momsProcent;
                            }
                            else
                            {
                                linieDebitor.MomsPct = 0.00m;
                            }
                            linieDebitor.MomsbelobVAL = (decimal)this_line.MomsVAL;
                            linieDebitor.BilagsType = transtype;
                            linieDebitor.UdligningsID = 0;
                            linieDebitor.Closed = false;
                            linieDebitor.TransAkt = _transAktNo;
                            linieDebitor.MomsKode = momsKode;
                            linieDebitor.unique_guid = _unique_guid.ToString();
                            linieDebitor.AppUsers_id = GlobalVar._CurrentUserId;
                            linieDebitor.tax_code = this_line.tax_code;
                            list_debitor_records.Add(linieDebitor);
                            break;

                        // Creditor lines are skipped, and any type not listed falls out of the
                        // switch without a record.
                        case "kreditor":
                            break;
                    }
                }
                // True only once every journal line in the list has been handled.
                retval = true;
            }
            catch (Exception)
            {
                retval = false;
            }
            return retval;
        }
    }
}
