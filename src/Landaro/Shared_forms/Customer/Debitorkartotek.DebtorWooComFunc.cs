/*
 * Holds a date-range test on debtor transactions for the customer form, and a helper that creates
 * one blank debtor record linked to a webshop id. The helper loads the debtor table only for its
 * column layout and fills a single new row. That row takes its settings either from a template
 * debtor or from fixed defaults, and is inserted through DbFunctionsAll.DoInsert. The template
 * path runs first when a template number is given. The default path runs when no template number
 * is given or when the first insert does not return a positive value. Both paths leave the debtor
 * number and contact fields empty and set the webshop flags the same way.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.debtor_transactions;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Landaro.Functions.Enums;
using Landaro.Utilities.Enums;
using Landaro.Utilities.Functions;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Landaro.Functions.Resources;
using GlobalFormLib;
using Landaro.Utilities.EF;
using Landaro.Utilities.Resources;
using Z.BulkOperations;
using Newtonsoft.Json;
using Landaro.ThirdParty.LandaroMobile;
using Landaro.Mailservice.Models;
using System.Transactions;
using Landaro.Functions.Models;
using Landaro.Functions.OrdrJournalFunctions;
using TouchKeyBoard;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.Utilities.Modal_update;
using Landaro.Mailservice.Functions;
using ToolLib;
using Landaro.Shares.Resources;
using Landaro.Functions.Dinero;
using Infragistics.Win.Misc;
using static Landaro.DAL.db_globale_func;
using static Landaro.DAL.db_global_func;
using Landaro.DAL.GlobalModels;
using Landaro.Functions.Currency;
using Infragistics.Documents.Excel;
using ExcelFactory = Infragistics.Documents.Excel.ExcelFactory;
using HorizontalAlignment = Infragistics.Documents.Excel.HorizontalAlignment;
using Landaro.EDI.OIO.Creator.Functions;
using VerticalAlignment = Infragistics.Documents.Excel.VerticalAlignment;
using GemBox.Spreadsheet;
using Landaro.Functions.Legacy;
using Landaro.Functions.Customers;
using Newtonsoft.Json.Linq;
using Landaro.Functions.Resources.Callcenter;
using Landaro.DAL.GlobalModels.Account;
using Landaro.DAL.GlobalModels.Callcenter;
using Landaro.DAL.GlobalModels.Warehouse;
using Landaro.DAL.Helpers;
using Landaro.Utilities.EF.Gl;
using Landaro.Functions.Resources.Dinero;
using Landaro.Functions.Resources.Warehouse;
using DataTable = System.Data.DataTable;
using Landaro.DAL.GlobalCacheHelpers;
using Debitor = Landaro.Utilities.EF.Debitor;
using Landaro.Functions.Enums.Activities;
using Landaro.Functions.Enums.Account;
using Landaro.DAL.GlobalModels.Activities;


namespace Landaro.Shared_forms.Customer
{
    public partial class Debitorkartotek : Form
    {

        /// <summary>
        /// Returns true when the transaction date falls in the form's StartDate..EndDate range,
        /// counting the whole end day; a transaction with no date is never in the period.
        /// </summary>
        private bool IsInPeriod(DebtorTransaction w)
        {
            DateTime? dato = w.Dato;
            DateTime startDate = StartDate;
            // The lower bound is inclusive: a date exactly equal to StartDate passes, and a null
            // Dato yields 0 and so false.
            if ((dato.HasValue ? (dato.GetValueOrDefault() >= startDate ? 1 : 0) : 0) != 0)
            {
                dato = w.Dato;
                // The upper bound is exclusive and one day past EndDate. If EndDate is at
                // midnight, a transaction at 23:59 on that same day is still below the bound and
                // counts, while one at midnight of the next day does not.
                DateTime endDate = EndDate.AddDays(1.0);
                return (dato.HasValue ? (dato.GetValueOrDefault() < endDate ? 1 : 0) : 0) != 0;
            }
            return false;
        }

    }  // end form class


    /// <summary>
    /// Builds and saves new debtor rows for webshop customers; it holds no state between calls.
    /// </summary>
    public static class DebtorWooComFunc
    {
        /// <summary>
        /// Returns the value from the last DoInsert call made, or 0 if no insert ran. NewDebNo is
        /// not read here. DebDefaultNo names a template debtor, and an empty or null value goes
        /// straight to the default path.
        /// </summary>
        public static int AddSaveNewDebtor(string NewDebNo, string DebDefaultNo, string webshop_id)
        {
            int resultCur = 0;
            using (var conn = new db_conn("DebtorFunc AddNewDebtor"))
            {
                // Only the table's columns are needed: Clear removes any fetched rows, so the
                // insert below sees just the one new row.
                var dt_deb = db_debitor_func.get_debitor_by_debitor_no("", conn.da);
                dt_deb.Clear();
                DataRow dr_deb = dt_deb.NewRow();

                // Set only after the template insert succeeds; it decides whether the default
                // insert below still has to run.
                bool useOwnDno = false;
                if (!string.IsNullOrEmpty(DebDefaultNo))
                {
                    // The template debtor is loaded by number, and only its settings are copied,
                    // not its identity.
                    var debDefault = new Debitor_class(DebDefaultNo);
                    if (debDefault != null)
                    {
                        // Id 0 and an empty DebitorNr leave key and number to the insert; the row
                        // is tied to the currently active company.
                        dr_deb["Id"] = 0;
                        dr_deb["Company"] = GlobalVar.ActiveId;
                        // Name, address, phone, CVR, email, homepage and contact stay empty even
                        // when the template has them, so the new debtor starts without another
                        // customer's details.
                        dr_deb["DebitorNr"] = "";
                        dr_deb["Navn"] = "";
                        dr_deb["Adresse1"] = "";
                        dr_deb["Adresse2"] = "";
                        dr_deb["PostNr"] = "";
                        dr_deb["Bynavn"] = "";
                        dr_deb["Telefon"] = "";
                        dr_deb["SECVR"] = "";
                        dr_deb["Email"] = "";
                        dr_deb["Homepage"] = "";
                        // From here on the template's trading settings carry over: currency,
                        // group, VAT, payment, reminder and interest codes, credit limit, and so
                        // on.
                        dr_deb["Valuta"] = debDefault.Valuta;
                        dr_deb["Kontakt"] = "";
                        dr_deb["Gruppe"] = debDefault.Gruppe;
                        dr_deb["Momskode"] = debDefault.Momskode;
                        dr_deb["InclMoms"] = debDefault.InclMoms;
                        dr_deb["EANNr"] = "";
                        dr_deb["EANKontakt"] = "";
                        dr_deb["FakturerTil"] = debDefault.FakturerTil;
                        dr_deb["Betalingskode"] = debDefault.Betalingskode;
                        dr_deb["Rykkerkode"] = debDefault.Rykkerkode;
                        dr_deb["Rentesats"] = debDefault.Rentesats;
                        dr_deb["UdskrivKontoudtog"] = debDefault.UdskrivKontoudtog;
                        dr_deb["KreditMax"] = debDefault.KreditMax;
                        dr_deb["CheckKreditMax"] = debDefault.CheckKreditMax;
                        dr_deb["Dim"] = debDefault.Dim;
                        dr_deb["Bem"] = debDefault.Bem;
                        dr_deb["BSNr"] = debDefault.BSNr;
                        dr_deb["Blocked"] = debDefault.Blocked;
                        dr_deb["Bogftxt"] = debDefault.Bogftxt;
                        dr_deb["PDF"] = debDefault.PDF;
                        dr_deb["PDFMail"] = "";
                        dr_deb["SalgPrisKode"] = debDefault.SalgPrisKode;
                        dr_deb["Tekst0"] = debDefault.Tekst0;
                        dr_deb["Tekst1"] = debDefault.Tekst1;
                        dr_deb["Tekst2"] = debDefault.Tekst2;
                        dr_deb["Tekst3"] = debDefault.Tekst3;
                        dr_deb["Tekst4"] = debDefault.Tekst4;
                        dr_deb["Tekst5"] = debDefault.Tekst5;
                        dr_deb["Tekst6"] = debDefault.Tekst6;
                        dr_deb["Tekst7"] = debDefault.Tekst7;
                        dr_deb["Tekst8"] = debDefault.Tekst8;
                        dr_deb["Tekst9"] = debDefault.Tekst9;
                        dr_deb["Num0"] = debDefault.Num0;
                        dr_deb["Num1"] = debDefault.Num1;
                        dr_deb["Num2"] = debDefault.Num2;
                        dr_deb["Num3"] = debDefault.Num3;
                        dr_deb["Num4"] = debDefault.Num4;
                        dr_deb["Num5"] = debDefault.Num5;
                        dr_deb["Num6"] = debDefault.Num6;
                        dr_deb["Num7"] = debDefault.Num7;
                        dr_deb["Num8"] = debDefault.Num8;
                        dr_deb["Num9"] = debDefault.Num9;
                        dr_deb["Date0"] = debDefault.Date0;
                        dr_deb["Date1"] = debDefault.Date1;
                        dr_deb["Date2"] = debDefault.Date2;
                        dr_deb["Date3"] = debDefault.Date3;
                        dr_deb["Date4"] = debDefault.Date4;
                        dr_deb["Date5"] = debDefault.Date5;
                        dr_deb["Date6"] = debDefault.Date6;
                        dr_deb["Date7"] = debDefault.Date7;
                        dr_deb["Date8"] = debDefault.Date8;
                        dr_deb["Date9"] = debDefault.Date9;
                        dr_deb["IndBetalingsId"] = debDefault.IndBetalingsId;
                        dr_deb["addresse_id"] = debDefault.addresse_id;
                        dr_deb["Land"] = debDefault.Land;
                        dr_deb["PopupNotat"] = debDefault.PopupNotat;
                        dr_deb["LineText"] = debDefault.LineText;
                        dr_deb["DiscountGroupId"] = debDefault.DiscountGroupId;
                        dr_deb["FixedDiscountProcent"] = debDefault.FixedDiscountProcent;
                        dr_deb["OIO_invoice"] = debDefault.OIO_invoice;
                        dr_deb["print_invoice"] = debDefault.print_invoice;
                        dr_deb["KundeReference"] = debDefault.KundeReference;
                        dr_deb["OrdreReference"] = debDefault.OrdreReference;
                        dr_deb["FinansKontoNo"] = debDefault.FinansKontoNo;
                        dr_deb["AvanceGroupId"] = debDefault.AvanceGroupId;
                        dr_deb["mobil_id"] = debDefault.mobil_id;
                        dr_deb["order_processing"] = debDefault.order_processing;
                        dr_deb["Mobil"] = debDefault.Mobil;
                        dr_deb["is_active"] = debDefault.is_active;
                        // A template VAT code of zero or below is stored as -1. For example, a
                        // template value 0 becomes -1, and 25 stays 25.
                        dr_deb["vat_code"] = debDefault.vat_code > 0 ? debDefault.vat_code : -1;
                        // Always 0 here, whatever the template row holds for this column, because
                        // the template's own value is never read.
                        dr_deb["use_for_template"] = 0;
                        // The four e-mail columns and PDFMail are blanked rather than copied, like
                        // the contact fields above.
                        dr_deb["email_s_offer"] = "";
                        dr_deb["email_s_order"] = "";
                        dr_deb["email_s_delivery_note"] = "";
                        dr_deb["email_s_book"] = "";
                        dr_deb["delivery_id"] = DBNull.Value;
                        dr_deb["DebitorNr_02"] = "";
                        // Both paths mark the row as shown in the webshop, store the caller's
                        // webshop id and leave the update flag at 0.
                        dr_deb["show_in_webshop"] = 1;
                        dr_deb["webshop_id"] = webshop_id;
                        dr_deb["webshop_needs_upd"] = 0;
                        dt_deb.Rows.Add(dr_deb);
                        // A result above 0 is taken as success; any other result falls through to
                        // the default path below.
                        resultCur = DbFunctionsAll.DoInsert(dt_deb, 0, 1, true);

                        if (resultCur > 0)
                            useOwnDno = true;
                    }
                }

                // Reached when no template number was given or the template insert did not
                // succeed.
                if (!useOwnDno)
                {
                    // The row from the template attempt must be removed first. Without this the
                    // table would hold two rows and the insert would send both again.
                    dt_deb.Clear();
                    dr_deb = dt_deb.NewRow();
                    dr_deb["Id"] = 0;
                    dr_deb["Company"] = GlobalVar.ActiveId;
                    dr_deb["DebitorNr"] = "";
                    dr_deb["Navn"] = "";
                    dr_deb["Adresse1"] = "";
                    dr_deb["Adresse2"] = "";
                    dr_deb["PostNr"] = "";
                    dr_deb["Bynavn"] = "";
                    dr_deb["Telefon"] = "";
                    dr_deb["SECVR"] = "";
                    dr_deb["Email"] = "";
                    dr_deb["Homepage"] = "";
                    // With no template, the company's standard currency is used and the numeric
                    // codes start at 0, except Momskode, which starts at 1.
                    dr_deb["Valuta"] = GlobalVar.ActiveStdValuta;
                    dr_deb["Kontakt"] = "";
                    dr_deb["Gruppe"] = 0;
                    dr_deb["Momskode"] = 1;
                    dr_deb["InclMoms"] = false;
                    dr_deb["EANNr"] = "";
                    dr_deb["EANKontakt"] = "";
                    dr_deb["FakturerTil"] = "";
                    dr_deb["Betalingskode"] = 0;
                    dr_deb["Rykkerkode"] = 0;
                    dr_deb["Rentesats"] = 0;
                    dr_deb["UdskrivKontoudtog"] = false;
                    dr_deb["KreditMax"] = 0;
                    dr_deb["CheckKreditMax"] = false;
                    dr_deb["Dim"] = "";
                    dr_deb["Bem"] = "";
                    dr_deb["BSNr"] = "";
                    dr_deb["Blocked"] = false;
                    dr_deb["Bogftxt"] = "";
                    dr_deb["PDF"] = false;
                    dr_deb["PDFMail"] = "";
                    dr_deb["SalgPrisKode"] = "";
                    dr_deb["Tekst0"] = "";
                    dr_deb["Tekst1"] = "";
                    dr_deb["Tekst2"] = "";
                    dr_deb["Tekst3"] = "";
                    dr_deb["Tekst4"] = "";
                    dr_deb["Tekst5"] = "";
                    dr_deb["Tekst6"] = "";
                    dr_deb["Tekst7"] = "";
                    dr_deb["Tekst8"] = "";
                    dr_deb["Tekst9"] = "";
                    // The Num columns get the string "0"; the DataRow converts it to the column's
                    // type when it is assigned.
                    dr_deb["Num0"] = "0";
                    dr_deb["Num1"] = "0";
                    dr_deb["Num2"] = "0";
                    dr_deb["Num3"] = "0";
                    dr_deb["Num4"] = "0";
                    dr_deb["Num5"] = "0";
                    dr_deb["Num6"] = "0";
                    dr_deb["Num7"] = "0";
                    dr_deb["Num8"] = "0";
                    dr_deb["Num9"] = "0";
                    // Day and month are both 01, so the parse gives the same date under day-first
                    // and month-first cultures.
                    dr_deb["Date0"] = DateTime.Parse("01-01-1900");
                    dr_deb["Date1"] = DateTime.Parse("01-01-1900");
                    dr_deb["Date2"] = DateTime.Parse("01-01-1900");
                    dr_deb["Date3"] = DateTime.Parse("01-01-1900");
                    dr_deb["Date4"] = DateTime.Parse("01-01-1900");
                    dr_deb["Date5"] = DateTime.Parse("01-01-1900");
                    dr_deb["Date6"] = DateTime.Parse("01-01-1900");
                    dr_deb["Date7"] = DateTime.Parse("01-01-1900");
                    dr_deb["Date8"] = DateTime.Parse("01-01-1900");
                    dr_deb["Date9"] = DateTime.Parse("01-01-1900");
                    // Columns copied on the template path but not set here keep whatever NewRow
                    // gave them, such as IndBetalingsId, addresse_id, Land and DiscountGroupId.
                    dr_deb["order_processing"] = 0;
                    dr_deb["is_active"] = 1;
                    dr_deb["OIO_invoice"] = false;
                    dr_deb["print_invoice"] = true;
                    // Unlike the template path, which writes -1 for a missing VAT code, this path
                    // stores a database null.
                    dr_deb["vat_code"] = DBNull.Value;
                    dr_deb["use_for_template"] = 0;
                    dr_deb["email_s_offer"] = "";
                    dr_deb["email_s_order"] = "";
                    dr_deb["email_s_delivery_note"] = "";
                    dr_deb["email_s_book"] = "";
                    dr_deb["delivery_id"] = DBNull.Value;
                    dr_deb["DebitorNr_02"] = "";
                    dr_deb["show_in_webshop"] = 1;
                    dr_deb["webshop_id"] = webshop_id;
                    dr_deb["webshop_needs_upd"] = 0;

                    dt_deb.Rows.Add(dr_deb);
                    // This result replaces the failed template result, so the caller sees only the
                    // outcome of the default insert.
                    resultCur = DbFunctionsAll.DoInsert(dt_deb, 0, 1, true);
                }
            }

            // The connection block has ended here. The value comes from DbFunctionsAll.DoInsert,
            // and the caller treats it the same way this method does, as success only when
            // positive.
            return resultCur;
        }
    }

}
