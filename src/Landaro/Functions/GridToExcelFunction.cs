/*
 * Collects business data, binds it to the binding source of a grid_to_excel dialog and shows that
 * dialog modally. Each public method follows the same order: optionally ask for a date or period,
 * load the rows, bind them, show the grid, then dispose the forms. Exceptions are logged through
 * Log_files.Error_log_email and not rethrown, so callers always return normally. Ongoing invoice
 * lines come from a DataTable loaded through the caller's db_conn. Booked invoice lines and the
 * inventory quantity report use Entity Framework contexts limited to GlobalVar.ActiveId, with a
 * default period of one year from GlobalVar.FromYear.
 */
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using static Landaro.Utilities.Enities.sales_line_class;
using static Landaro.Utilities.inven_transaction;
using GlobalFormLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Functions
{
    public class GridToExcelFunction
    {
        /// <summary>
        /// Asks for a single cut-off date (default today), loads the ongoing invoice lines up to
        /// that date through conn.da, and shows them in the grid. The method needs a db_conn whose
        /// da member the data function can use.
        /// </summary>
        public static void SalesOnGoingInvoiceLinesOnDate(db_conn conn)
        {
            // Both forms are declared outside the try block so the finally block can still reach
            // them when an exception escapes.
            Prompt_single_date _prompt_date = null;
            grid_to_excel _test = null;
            try
            {
                _prompt_date = new Prompt_single_date();
                _prompt_date.cb_date.Value = System.DateTime.Now.Date;
                System.Windows.Forms.DialogResult _prompt_date_result = _prompt_date.ShowDialog();
                if (_prompt_date_result == System.Windows.Forms.DialogResult.OK)
                {
                    //logic start
                    object _to_date_object = _prompt_date.cb_date.Value;
                    System.DateTime _to_DateTime;
                    // The picker value is turned into a string and parsed back in the current
                    // culture. If parsing fails, _to_DateTime keeps its default of
                    // DateTime.MinValue, and the query then runs with that value rather than
                    // stopping.
                    System.DateTime.TryParse(System.Convert.ToString(_to_date_object), out _to_DateTime);
                    System.Data.DataTable _ongoing_DataTable = db_salgsbilag_func.get_faklin_ongoing_from_date(_to_DateTime, conn.da);
                    _test = new grid_to_excel();
                    _test.Text = "Igangværende pr. dato";
                    _test.bs_grid_to_excel.DataSource = _ongoing_DataTable;
                    System.Windows.Forms.DialogResult _test_excel = _test.ShowDialog();
                    if (_test_excel == System.Windows.Forms.DialogResult.OK)
                    {

                    }
                    // This disposes the grid as soon as it closes; the finally block covers the
                    // path where an exception is thrown first.
                    _test.Dispose();
                    //logic end
                }
                _prompt_date.Dispose();
            }
            catch (Exception ex)
            {
                // The log timestamp is the current culture's date and time with "/" and spaces
                // turned into "_" and ":" removed. The exception is only logged, so the user gets
                // no message from here.
                Landaro.Utilities.Log_files.Error_log_email(
                "TryCatch",
                System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                "GridToExcelFunction.cs SalesOnGoingInvoiceLinesOnDate (#FULL)",
                ex,
                "");
            }
            finally
            {
                _test?.Dispose();
                _prompt_date?.Dispose();
            }
        }

        /// <summary>
        /// Shows a DataTable the caller has already built. Nothing is filtered or copied here, so
        /// the grid shows exactly the rows and columns the caller passes in.
        /// </summary>
        public static void EmployeeJournalOverview(DataTable _dt_to_excel)
        {
            try
            {
                grid_to_excel _test = new grid_to_excel();
                _test.Text = "Medarbejder oversigt";
                _test.bs_grid_to_excel.DataSource = _dt_to_excel;
                System.Windows.Forms.DialogResult _test_excel = _test.ShowDialog();
                if (_test_excel == System.Windows.Forms.DialogResult.OK)
                {

                }
                _test.Dispose();
            }
            catch (Exception ex)
            {
                // This is the same logging pattern as the other methods, with only the method tag
                // changed, so each log entry can be traced to the report that failed.
                Landaro.Utilities.Log_files.Error_log_email(
                "TryCatch",
                System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                "GridToExcelFunction.cs EmployeeJournalOverview (#FULL)",
                ex,
                "");
            }
        }

        /// <summary>
        /// Lets the user pick a period, then lists every booked invoice line whose header document
        /// date falls in it for the active company. Header and line tables are joined through the
        /// header id. The rows are sorted by document date, then by line number, before they are
        /// bound to the grid.
        /// </summary>
        public static void BookedInvoiceLinesInPeriod()
        {
            SelectFromToDates _select_dates = null;
            grid_to_excel _test = null;
            try
            {
                // If GlobalVar.FromYear does not parse, StartDate stays DateTime.MinValue. The
                // default end is then one year after that value.
                System.DateTime.TryParse(GlobalVar.FromYear, out System.DateTime StartDate);
                System.DateTime EndDate = StartDate.AddYears(1);

                _select_dates = new SelectFromToDates();
                _select_dates.dtpListStartDate.DateTime = StartDate;
                _select_dates.dtpListSlutDate.DateTime = EndDate;

                // FromYear is parsed a second time to give the dialog the fiscal-year start
                // separately from the editable start date, which the user may change.
                System.DateTime ThisFiscalYear_start = new System.DateTime();
                System.DateTime.TryParse(GlobalVar.FromYear, out ThisFiscalYear_start);
                _select_dates.ThisFiscalYear_start = ThisFiscalYear_start;

                System.Windows.Forms.DialogResult _select_dates_result = _select_dates.ShowDialog();
                if (_select_dates_result == System.Windows.Forms.DialogResult.OK)
                {
                    StartDate = _select_dates.dtpListStartDate.DateTime;
                    // Worked example: if the user picks day D as the end, EndDate becomes day D+2
                    // at 00:00. The strict "<" filter later keeps documents dated up to and
                    // including day D+1.
                    EndDate = _select_dates.dtpListSlutDate.DateTime.AddDays(1); //fordi ell. medtages alt til dd.00 kl. 00.00
                    EndDate = EndDate.AddDays(1); //fordi EN BELØBFILTREC. solgt i ligning har dato svarende til dagen før!!!! 

                    //logic start
                    using (LandaroSalesOrdersEntities dw = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                    {
                        // This is an inner join. A header with no lines, or a line whose FakHvd_id
                        // matches no header, yields no rows. A header with n lines yields n rows,
                        // each repeating the header fields.
                        var inner =
                             from header in dw.FAKHVD
                             join lines in dw.FAKLIN on header.id equals lines.FakHvd_id
                             select new BookedInvoiceLines
                             {
                                 Company = header.Company,
                                 Bilagsdato = header.BilagsDato,
                                 Bilagsnummer = header.BilagsNr,
                                 Valuta = header.Valuta,
                                 Kurs = header.Kurs,
                                 Linjenummer = (short?)lines.LinieNr,
                                 Leveringsdato = lines.LeveringsDato,
                                 Linietype = ((FakturaLineTypes)lines.LinieType).ToString(),
                                 Nummer = lines.VareNr,
                                 Betegnelse = lines.Betegnelse,
                                 Antal = lines.Antal,
                                 Lever_nu = lines.LevAntal,
                                 Lagersted = lines.Lokation,
                                 Dimension = lines.Dim,
                                 Varegruppe = lines.VareGruppe,
                                 Kostpris = lines.VareKøbsPris,
                                 Listepris = lines.list_price,
                                 Avance = lines.avance,
                                 Pris = lines.PrisRV,
                                 Pris_valuta = lines.Pris,
                                 Linjerabat_pct = lines.RabatPct,
                                 Ialt = lines.IaltRV,
                                 Ialt_valuta = lines.Ialt,
                                 Enhed = lines.Enhed,
                                 Intern_note = lines.note,
                                 Batchnummer = lines.batch_number,
                                 Serienummer = lines.serial_number
                             };

                        _test = new grid_to_excel();
                        _test.Text = "Medarbejder oversigt";

                        // The Where and OrderBy calls still work on the query and not on loaded
                        // data, so the filter and sort belong to the database request. Only ToList
                        // runs it, while the context in the using block is still open.
                        List<BookedInvoiceLines> lst = inner.Where(w => w.Company == GlobalVar.ActiveId)
                                               .Where(w => w.Bilagsdato >= StartDate)
                                               .Where(w => w.Bilagsdato < EndDate)
                                               .OrderBy(ob => ob.Bilagsdato)
                                               .ThenBy(tb => tb.Linjenummer).ToList();

                        // The grid is bound to a materialized list, so the data stays usable after
                        // the context is disposed at the end of the using block.
                        _test.bs_grid_to_excel.DataSource = lst;
                        System.Windows.Forms.DialogResult _test_excel = _test.ShowDialog();
                        if (_test_excel == System.Windows.Forms.DialogResult.OK)
                        {

                        }
                        _test.Dispose();
                    }
                    //logic end
                }
                // Both forms are also disposed in the finally block, so an exception does not
                // leave them to the garbage collector.
                _select_dates.Dispose();
            }
            catch (Exception ex)
            {
                // An exception from the date dialog, the query or the grid ends up here. The
                // finally block then disposes whichever forms were created.
                Landaro.Utilities.Log_files.Error_log_email(
                "TryCatch",
                System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                "GridToExcelFunction.cs BookedInvoiceLinesInPeriod (#FULL)",
                ex,
                "");
            }
            finally
            {
                _test?.Dispose();
                _select_dates?.Dispose();
            }
        }

        /// <summary>
        /// Builds a per-product weight report for a chosen period. The report uses inventory
        /// transactions of the active company and only products flagged with a non-zero
        /// QuantityReportingType. For each such product it sums three groups of transaction
        /// quantities, turns each sum into whole kilos with the product's VaegtPrEnhed, and shows
        /// the result as one grid row.
        /// </summary>
        public static void InventoryQuantityReportingInPeriod()
        {
            try
            {
                // The date defaults and the two-day extension of the end date work the same way as
                // in BookedInvoiceLinesInPeriod. An unparsable FromYear gives DateTime.MinValue as
                // the start.
                System.DateTime.TryParse(GlobalVar.FromYear, out System.DateTime StartDate);
                System.DateTime EndDate = StartDate.AddYears(1);

                SelectFromToDates _select_dates = new SelectFromToDates();
                _select_dates.dtpListStartDate.DateTime = StartDate;
                _select_dates.dtpListSlutDate.DateTime = EndDate;

                System.DateTime ThisFiscalYear_start = new System.DateTime();
                System.DateTime.TryParse(GlobalVar.FromYear, out ThisFiscalYear_start);
                _select_dates.ThisFiscalYear_start = ThisFiscalYear_start;

                System.Windows.Forms.DialogResult _select_dates_result = _select_dates.ShowDialog();
                if (_select_dates_result == System.Windows.Forms.DialogResult.OK)
                {
                    StartDate = _select_dates.dtpListStartDate.DateTime;
                    EndDate = _select_dates.dtpListSlutDate.DateTime.AddDays(1); //fordi ell. medtages alt til dd.00 kl. 00.00
                    EndDate = EndDate.AddDays(1); //fordi EN BELØBFILTREC. solgt i ligning har dato svarende til dagen før!!!! 

                    //logic start
                    using (LandaroInventoryEntities dw = new LandaroInventoryEntities(EF_Tools.ChangeConnStr("LandaroInventoryEntities")))
                    {
                        // The customer and supplier queries keep only the account number and the
                        // country. The transaction joins below need just these two fields.
                        var all_debitor = dw.Debitor
                                            .Where(w => w.Company == GlobalVar.ActiveId)
                                            .Select(p => new { p.DebitorNr, p.Land });
                        var all_debitor_count = all_debitor.Count();

                        var all_kreditor = dw.Kreditor
                                            .Where(w => w.Company == GlobalVar.ActiveId)
                                            .Select(p => new { p.KreditorNr, p.Land });
                        var all_kreditor_count = all_kreditor.Count();

                        // This transaction query is shared by both joins below. Each join adds its
                        // own line_type and line_status filter to it.
                        var all_invenTrans = dw.InvenTransactions
                                            .Where(w => w.Company == GlobalVar.ActiveId)
                                            .Where(w => w.trans_date >= StartDate)
                                            .Where(w => w.trans_date < EndDate)
                                            .OrderBy(ob => ob.trans_date);
                        var all_invenTrans_count = all_invenTrans.Count();

                        // Products whose QuantityReportingType is null or 0 are left out entirely,
                        // so they never appear in the report, even when they have transactions.
                        var all_vare = dw.Vare
                                            .Where(w => w.Company == GlobalVar.ActiveId)
                                            .Where(w => w.QuantityReportingType != null && w.QuantityReportingType != 0)
                                            .Select(p => new { p.VareNr, p.Navn, p.VaegtPrEnhed, p.GrossWeightPerUnit })
                                            .OrderBy(w => w.VareNr);
                        var all_vare_count = all_vare.Count();

                        // Transactions with line_type 1 and line_status 0 whose account matches a
                        // supplier number form the group summed into the imported column. If the
                        // account matches no supplier, the transaction drops out of this inner
                        // join.
                        var inner1 =
                            from _Inventory in all_invenTrans
                            join _Supplier in all_kreditor on _Inventory.account equals _Supplier.KreditorNr
                            where _Inventory.line_type == 1 && _Inventory.line_status == 0
                            select new InventoryQuantityReporting
                            {
                                Company = _Inventory.Company,
                                trans_date = _Inventory.trans_date,
                                item_number = _Inventory.item_number,
                                line_type = _Inventory.line_type,
                                line_status = _Inventory.line_status,
                                annex_no = _Inventory.annex_no,
                                currency = _Inventory.currency,
                                exchange_rate = _Inventory.exchange_rate,
                                quantity = _Inventory.quantity,
                                account = _Inventory.account,
                                account_name = _Inventory.account_name,
                                account_country = _Supplier.Land,
                                line_action = _Inventory.line_action
                            };
                        // The list is loaded once here, so the per-product loop below filters it
                        // in memory instead of querying the database once per product.
                        var inner1_list = inner1.ToList();

                        // Transactions with line_type 0 and line_status 0 whose account matches a
                        // customer number are split below by the customer's country into
                        // delivered-to-Denmark and exported.
                        var inner2 =
                            from _Inventory in all_invenTrans
                            join _Customer in all_debitor on _Inventory.account equals _Customer.DebitorNr
                            where _Inventory.line_type == 0 && _Inventory.line_status == 0
                            select new InventoryQuantityReporting
                            {
                                Company = _Inventory.Company,
                                trans_date = _Inventory.trans_date,
                                item_number = _Inventory.item_number,
                                line_type = _Inventory.line_type,
                                line_status = _Inventory.line_status,
                                annex_no = _Inventory.annex_no,
                                currency = _Inventory.currency,
                                exchange_rate = _Inventory.exchange_rate,
                                quantity = _Inventory.quantity,
                                account = _Inventory.account,
                                account_name = _Inventory.account_name,
                                account_country = _Customer.Land,
                                line_action = _Inventory.line_action
                            };
                        var inner2_list = inner2.ToList();

                        List<InventoryQuantityReportingFile> lst_InventoryQuantityReportingFile = new List<InventoryQuantityReportingFile>();

                        // Every reporting product gets a row, including a product with no matching
                        // transactions. Its three kilo columns are then 0.
                        foreach (var product in all_vare)
                        {
                            InventoryQuantityReportingFile _InventoryQuantityReportingFile = new InventoryQuantityReportingFile();

                            decimal.TryParse(System.Convert.ToString(product.GrossWeightPerUnit), out decimal GrossWeightPerUnit);
                            decimal.TryParse(System.Convert.ToString(product.VaegtPrEnhed), out decimal VaegtPrEnhed);

                            List<InventoryQuantityReporting> _All_Items_list = inner1_list
                                                .Where(w => w.item_number == product.VareNr)
                                                .ToList();

                            // An empty or missing customer country counts as domestic. The country
                            // check ignores case, so "DK" and "dk" both match, and the two lists
                            // do not overlap.
                            List<InventoryQuantityReporting> _DK_Account_list = inner2_list
                                                .Where(w => w.item_number == product.VareNr && (string.IsNullOrEmpty(w.account_country) || w.account_country.ToLower() == "dk"))
                                                .ToList();

                            List<InventoryQuantityReporting> _Not_DK_Account_list = inner2_list
                                                .Where(w => w.item_number == product.VareNr && !string.IsNullOrEmpty(w.account_country) && w.account_country.ToLower() != "dk")
                                                .ToList();

                            // Each sum goes through a string and is parsed back to decimal in the
                            // current culture. If a parse fails, the total becomes 0 without any
                            // message.
                            decimal.TryParse(System.Convert.ToString(_All_Items_list.Sum(i => i.quantity)), out decimal sum_All_Items_Kilo);
                            decimal.TryParse(System.Convert.ToString(_DK_Account_list.Sum(i => i.quantity)), out decimal sum_DK_Account_Kilo);
                            decimal.TryParse(System.Convert.ToString(_Not_DK_Account_list.Sum(i => i.quantity)), out decimal sum_Not_DK_Account_Kilo);


                            // Kilos are the quantity sum multiplied by VaegtPrEnhed and rounded to
                            // a whole number, with halves rounded away from zero. Example: 12.5
                            // units at 0.3 gives 3.75, which becomes 4, and 2.5 becomes 3. A
                            // product's VaegtPrEnhed that fails to parse counts as 0, so all of
                            // its kilo columns become 0.
                            int imported_from_abroad_int = System.Convert.ToInt32(Math.Round((sum_All_Items_Kilo * VaegtPrEnhed), 0, MidpointRounding.AwayFromZero));
                            int delivered_to_DK_int = System.Convert.ToInt32(Math.Round((sum_DK_Account_Kilo * VaegtPrEnhed), 0, MidpointRounding.AwayFromZero));
                            int export_abroad_int = System.Convert.ToInt32(Math.Round((sum_Not_DK_Account_Kilo * VaegtPrEnhed), 0, MidpointRounding.AwayFromZero));

                            _InventoryQuantityReportingFile.Produkt_nummer = product.VareNr;
                            _InventoryQuantityReportingFile.Handelsnavn = product.Navn;
                            // The produced and own-use columns are always 0, and the cancel column
                            // is always an empty string. Only the imported, delivered-to-Denmark
                            // and exported columns come from transactions.
                            _InventoryQuantityReportingFile.Produceret_0040Kg0041 = 0;
                            // Math.Abs makes each column a magnitude, so a negative quantity sum
                            // is reported as positive. Example: -10 units at 2 kilos gives -20,
                            // which is stored as 20.
                            _InventoryQuantityReportingFile.Importeret_0040Kg0041 = System.Math.Abs(imported_from_abroad_int);
                            _InventoryQuantityReportingFile.Leveret_til_Danmark_0040Kg0041 = System.Math.Abs(delivered_to_DK_int);
                            _InventoryQuantityReportingFile.Eget_brug_0040Kg0041 = 0;
                            _InventoryQuantityReportingFile.Eksporteret_0040Kg0041 = System.Math.Abs(export_abroad_int);
                            _InventoryQuantityReportingFile.Vil_blive_annulleret0047ophævet = "";

                            lst_InventoryQuantityReportingFile.Add(_InventoryQuantityReportingFile);
                        }

                        // The grid is created and disposed inside the using block. If an exception
                        // is thrown before Dispose, the grid and the date dialog are left
                        // undisposed, because this method has no finally block.
                        grid_to_excel _test = new grid_to_excel();
                        _test.Text = "Medarbejder oversigt";
                        _test.bs_grid_to_excel.DataSource = lst_InventoryQuantityReportingFile;
                        System.Windows.Forms.DialogResult _test_excel = _test.ShowDialog();
                        if (_test_excel == System.Windows.Forms.DialogResult.OK)
                        {

                        }
                        _test.Dispose();
                    }
                    //logic end
                }
                _select_dates.Dispose();
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email(
                "TryCatch",
                System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                "GridToExcelFunction.cs InventoryQuantityReportingInPeriod (#FULL)",
                ex,
                "");
            }
        }
    }
}
