/*
 * Opens report windows that show table data in the grid_to_excel form, docked as MDI children of
 * the main form. Two methods only display a DataTable the caller has already built. The other
 * three first ask the user for a date or a date range in a modal dialog and then build the data
 * themselves: from db_salgsbilag_func, from invoice headers joined to their lines, or from
 * inventory transactions totalled per product into kilograms. Each method catches any exception
 * and hands it to Log_files.Error_log_email with a timestamp and a method label, so nothing
 * reaches the caller. Entity Framework results are turned into lists before the context is
 * disposed, because the grid reads its binding source after the method returns.
 */
using Landaro.DAL;
using Landaro.Utilities.EF;
using static Landaro.Utilities.Enities.sales_line_class;
using System;
using System.Linq;
using System.Data.Entity;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Landaro.Reports
{
    /// <summary>
    /// Holds only static methods and no state, so each call builds and shows its own independent
    /// grid window.
    /// </summary>
    public class GridToExcelFunction
    {
        /// <summary>
        /// Asks for one date, defaulting to today, and on OK shows the ongoing invoice lines that
        /// db_salgsbilag_func returns for that date through the data adapter on conn. If the user
        /// cancels, no window opens.
        /// </summary>
        public static void SalesOnGoingInvoiceLinesOnDate(db_conn conn)
        {
            try
            {
                Landaro.Functions.Prompt_single_date single_date = new Landaro.Functions.Prompt_single_date();
                // The date part alone is used, so the prompt opens at midnight of the current day.
                single_date.cb_date.Value = DateTime.Now.Date;
                single_date.Text = "Igangværende pr. dato";

                DialogResult dialogResult = single_date.ShowDialog();

                if (dialogResult == DialogResult.OK)
                {
                    object selected_date = single_date.cb_date.Value;
                    DateTime someFinalizationDate;
                    // The picker value is turned into a string and parsed back. If parsing fails,
                    // the out value stays DateTime.MinValue and the query receives that date.
                    DateTime.TryParse(Convert.ToString(selected_date), out someFinalizationDate);

                    DataTable dt_to_excel = db_salgsbilag_func.get_faklin_ongoing_from_date(someFinalizationDate, conn.da);
                    Landaro.Reports.grid_to_excel grid_to_excel = new Landaro.Reports.grid_to_excel();
                    grid_to_excel.Text = "Igangværende pr. dato";
                    grid_to_excel.grid_display_name = "Igangværende pr. dato";
                    // Making the grid an MDI child keeps it inside the main window. Show is
                    // non-modal, so the method returns while the grid stays open.
                    grid_to_excel.MdiParent = Utilities.GlobalVar.MainForm;
                    grid_to_excel.Top = 0;
                    grid_to_excel.Left = 0;
                    grid_to_excel.bs_grid_to_excel.DataSource = dt_to_excel;
                    grid_to_excel.Show();
                }

                // A form shown with ShowDialog is not disposed when it closes, so the prompt is
                // disposed here once its value has been read.
                single_date.Dispose();
            }
            catch(Exception ex)
            {
                // The timestamp is the current culture's date and time text, with slashes and
                // spaces turned into underscores and colons removed. It is passed together with a
                // label naming the method.
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GridToExcelFunction.cs SalesOnGoingInvoiceLinesOnDate (#FULL)", ex);
            }

        }

        /// <summary>
        /// Does no query: it only binds the table the caller passes in and shows it in a new grid
        /// window.
        /// </summary>
        public static void EmployeeJournalOverview(DataTable _dt_to_excel)
        {
            try
            {
                Landaro.Reports.grid_to_excel grid_to_excel = new Landaro.Reports.grid_to_excel();
                grid_to_excel.Text = "Medarbejder oversigt";
                grid_to_excel.grid_display_name = "EmployeeJournalOverview";
                grid_to_excel.MdiParent = Utilities.GlobalVar.MainForm;
                grid_to_excel.Top = 0;
                grid_to_excel.Left = 0;
                grid_to_excel.bs_grid_to_excel.DataSource = _dt_to_excel;
                grid_to_excel.Show();

            }
            catch (Exception ex)
            {
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GridToExcelFunction.cs EmployeeJournalOverview (#FULL)", ex);
            }
        }

        /// <summary>
        /// Asks for a date range, prefilled with one year starting at GlobalVar.FromYear. It then
        /// lists every line of every invoice for the active company whose header date falls in that
        /// range.
        /// </summary>
        public static void BookedInvoiceLinesInPeriod()
        {
            try
            {
                DateTime fromYear;
                // If FromYear does not parse, fromYear stays DateTime.MinValue, so the dialog
                // opens at that date with an end date one year later.
                DateTime.TryParse(Utilities.GlobalVar.FromYear, out fromYear);

                DateTime StartDate = fromYear;
                DateTime EndDate = fromYear.AddYears(1);

                GlobalFormLib.SelectFromToDates single_date = new GlobalFormLib.SelectFromToDates();
                single_date.dtpListStartDate.DateTime = StartDate;
                single_date.dtpListSlutDate.DateTime = EndDate;

                DateTime thisFiscalYear_then_from;
                thisFiscalYear_then_from = new DateTime();
                DateTime.TryParse(Utilities.GlobalVar.FromYear, out thisFiscalYear_then_from);
                // The same parsed start is passed to the dialog as the fiscal year start.
                single_date.ThisFiscalYear_start = thisFiscalYear_then_from;

                DialogResult dialogResult = single_date.ShowDialog();

                if (dialogResult == DialogResult.OK)
                {
                    StartDate = single_date.dtpListStartDate.DateTime;
                    EndDate = single_date.dtpListSlutDate.DateTime.AddDays(1);
                    EndDate = EndDate.AddDays(1);

                    // The context lives only inside this block; ToList below runs the query while
                    // the context is still open.
                    using (LandaroSalesOrdersEntities entities = new LandaroSalesOrdersEntities(Utilities.EF.EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                    {
                        DbSet<FAKHVD> ImsFileHeaders = entities.FAKHVD;
                        DbSet<FAKLIN> ImsFileLines = entities.FAKLIN;

                        // The inner join leaves out headers with no lines, and lines whose
                        // FakHvd_id matches no header id. The Where tests the projected Company
                        // and Bilagsdato, both taken from the header, so the range applies to the
                        // invoice date and not the line delivery date. StartDate is inclusive and
                        // EndDate exclusive. Sorting by date and then line number mixes lines from
                        // different invoices that share a date.
                        List<BookedInvoiceLines> cust_entity = ImsFileHeaders
                            .Join(ImsFileLines,
                                Header => Header.id,
                                Lines => Lines.FakHvd_id,
                                (Header, Lines) => new BookedInvoiceLines
                                {
                                    Company = Header.Company,
                                    Bilagsdato = Header.BilagsDato,
                                    Bilagsnummer = Header.BilagsNr,
                                    Valuta = Header.Valuta,
                                    Kurs = Header.Kurs,
                                    Linjenummer = Lines.LinieNr,
                                    Leveringsdato = Lines.LeveringsDato,
                                    Linietype = ((Utilities.SalesLineTypes)Lines.LinieType).ToString(),
                                    Nummer = Lines.VareNr,
                                    Betegnelse = Lines.Betegnelse,
                                    Antal = Lines.Antal,
                                    Lever_nu = Lines.LevAntal,
                                    Lagersted = Lines.Lokation,
                                    Dimension = Lines.Dim,
                                    Varegruppe = Lines.VareGruppe,
                                    Kostpris = Lines.VareKøbsPris,
                                    Listepris = Lines.list_price,
                                    Avance = Lines.avance,
                                    Pris = Lines.PrisRV,
                                    Pris_valuta = Lines.Pris,
                                    Linjerabat_pct = Lines.RabatPct,
                                    Ialt = Lines.IaltRV,
                                    Ialt_valuta = Lines.Ialt,
                                    Enhed = Lines.Enhed,
                                    Intern_note = Lines.note,
                                    Batchnummer = Lines.batch_number,
                                    Serienummer = Lines.serial_number
                                })
                            .Where(w => w.Company == Utilities.GlobalVar.ActiveId && w.Bilagsdato >= StartDate && w.Bilagsdato < EndDate)
                            .OrderBy(ob => ob.Bilagsdato)
                            .ThenBy(tb => tb.Linjenummer)
                            .ToList();

                        Landaro.Reports.grid_to_excel grid_to_excel = new Landaro.Reports.grid_to_excel();
                        grid_to_excel.Text = "Medarbejder oversigt";
                        grid_to_excel.grid_display_name = "BookedInvoiceLinesInPeriod";
                        grid_to_excel.MdiParent = Utilities.GlobalVar.MainForm;
                        grid_to_excel.Top = 0;
                        grid_to_excel.Left = 0;
                        // The grid binds to the in-memory list, which stays readable after the
                        // context is disposed at the end of the using block.
                        grid_to_excel.bs_grid_to_excel.DataSource = cust_entity;
                        grid_to_excel.Show();
                    }
                }

                single_date.Dispose();
            }
            catch (Exception ex)
            {
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GridToExcelFunction.cs BookedInvoiceLinesInPeriod (#FULL)", ex);
            }
        }

        /// <summary>
        /// Asks for a date range the same way, then builds one row per product whose
        /// QuantityReportingType is set and nonzero. Each row converts posted transaction
        /// quantities into whole kilograms using the product's net weight per unit.
        /// </summary>
        public static void InventoryQuantityReportingInPeriod()
        {
            try
            {
                DateTime fromYear;
                DateTime.TryParse(Utilities.GlobalVar.FromYear, out fromYear);

                DateTime StartDate = fromYear;
                DateTime EndDate = fromYear.AddYears(1);

                GlobalFormLib.SelectFromToDates single_date = new GlobalFormLib.SelectFromToDates();
                single_date.dtpListStartDate.DateTime = StartDate;
                single_date.dtpListSlutDate.DateTime = EndDate;

                DateTime thisFiscalYear_then_from;
                thisFiscalYear_then_from = new DateTime();
                DateTime.TryParse(Utilities.GlobalVar.FromYear, out thisFiscalYear_then_from);
                single_date.ThisFiscalYear_start = thisFiscalYear_then_from;

                DialogResult dialogResult = single_date.ShowDialog();

                if (dialogResult == DialogResult.OK)
                {
                    StartDate = single_date.dtpListStartDate.DateTime;
                    EndDate = single_date.dtpListSlutDate.DateTime.AddDays(1);
                    EndDate = EndDate.AddDays(1);

                    using (LandaroInventoryEntities entities = new LandaroInventoryEntities(Utilities.EF.EF_Tools.ChangeConnStr("LandaroInventoryEntities", "InventoryQuantityReportingInPeriod")))
                    {
                        // Gives the customer numbers and countries for the active company. This
                        // query is joined to transaction accounts further down.
                        var dtc = entities.Debitor
                          .Where(w => w.Company == Utilities.GlobalVar.ActiveId)
                          .Select(p => new
                          {
                              DebitorNr = p.DebitorNr,
                              Land = p.Land
                          });

                        int totalDTC = dtc.Count();

                        // Gives the supplier numbers and countries for the active company, used in
                        // the same way for the supplier join.
                        var dtd = entities.Kreditor
                          .Where(w => w.Company == Utilities.GlobalVar.ActiveId)
                          .Select(p => new
                          {
                              KreditorNr = p.KreditorNr,
                              Land = p.Land
                          });

                        int totalDTD = dtd.Count();

                        // Holds transactions in the chosen window, with trans_date inclusive at
                        // the start and exclusive at the end. It is still an unrun query and is
                        // reused by both joins below.
                        var inventory = entities.InvenTransactions
                          .Where(w => w.Company == Utilities.GlobalVar.ActiveId && w.trans_date >= StartDate && w.trans_date < EndDate)
                          .OrderBy(ob => ob.trans_date);

                        int total = inventory.Count();

                        // Each product in this query gets exactly one report row in the loop
                        // below. A product with no matching transactions still gets a row, with
                        // zero kilograms.
                        var products = entities.Vare
                            .Where(w => w.Company == Utilities.GlobalVar.ActiveId && w.QuantityReportingType != null && w.QuantityReportingType != 0)
                            .Select(p => new
                            {
                                VareNr = p.VareNr,
                                Navn = p.Navn,
                                VaegtPrEnhed = p.VaegtPrEnhed,
                                GrossWeightPerUnit = p.GrossWeightPerUnit,
                            })
                            .OrderBy(o => o.VareNr);

                        int totalProducts = products.Count();

                        // The inner join on account = KreditorNr adds the supplier's country.
                        // Transactions whose account is not a supplier number are dropped here.
                        var _entityClass = from Inventory in inventory
                                           join Supplier in dtd on Inventory.account equals Supplier.KreditorNr
                                           select new Landaro.Utilities.inven_transaction.InventoryQuantityReporting
                                           {
                                               Company = Inventory.Company,
                                               trans_date = Inventory.trans_date,
                                               item_number = Inventory.item_number,
                                               line_type = Inventory.line_type,
                                               line_status = Inventory.line_status,
                                               annex_no = Inventory.annex_no,
                                               currency = Inventory.currency,
                                               exchange_rate = Inventory.exchange_rate,
                                               quantity = Inventory.quantity,
                                               account = Inventory.account,
                                               account_name = Inventory.account_name,
                                               account_country = Supplier.Land,
                                               line_action = Inventory.line_action
                                           };

                        // Keeps only posted Leverandørregulering lines. ToList runs the query once
                        // and keeps the result in memory for the per-product filtering.
                        List<Landaro.Utilities.inven_transaction.InventoryQuantityReporting> _entitySuppliers =
                            _entityClass.Where(w => w.line_type == (int)Landaro.Utilities.inven_trans_lineType.Leverandørregulering
                            && w.line_status == (int)Landaro.Utilities.inven_trans_postedType.Bogført)
                            .ToList();

                        // Joins the same transactions to customers on account = DebitorNr and
                        // takes the customer's country instead.
                        var _entityClass2 = from Inventory in inventory
                                            join Customer in dtc on Inventory.account equals Customer.DebitorNr
                                            select new Landaro.Utilities.inven_transaction.InventoryQuantityReporting
                                            {
                                                Company = Inventory.Company,
                                                trans_date = Inventory.trans_date,
                                                item_number = Inventory.item_number,
                                                line_type = Inventory.line_type,
                                                line_status = Inventory.line_status,
                                                annex_no = Inventory.annex_no,
                                                currency = Inventory.currency,
                                                exchange_rate = Inventory.exchange_rate,
                                                quantity = Inventory.quantity,
                                                account = Inventory.account,
                                                account_name = Inventory.account_name,
                                                account_country = Customer.Land,
                                                line_action = Inventory.line_action
                                            };

                        // Keeps only posted Varekøb lines joined to a customer. These rows are
                        // split by country below.
                        List<Landaro.Utilities.inven_transaction.InventoryQuantityReporting> _entityCustomers = _entityClass2.Where(w => w.line_type == (int)Landaro.Utilities.inven_trans_lineType.Varekøb
                            && w.line_status == (int)Landaro.Utilities.inven_trans_postedType.Bogført)
                            .ToList();

                        List<Landaro.Utilities.inven_transaction.InventoryQuantityReportingFile> _entityClass1 = new List<Landaro.Utilities.inven_transaction.InventoryQuantityReportingFile>();

                        // Each pass filters the two in-memory lists by item number, so the loop
                        // sends no further transaction queries.
                        foreach (var product in products)
                        {
                            Landaro.Utilities.inven_transaction.InventoryQuantityReportingFile item = new Landaro.Utilities.inven_transaction.InventoryQuantityReportingFile();

                            decimal gross_weight;
                            decimal.TryParse(Convert.ToString(product.GrossWeightPerUnit), out gross_weight);

                            decimal net_weight;
                            // Convert.ToString of null gives an empty string, which fails
                            // TryParse. net_weight then stays 0, and every kilogram column for
                            // that product comes out 0.
                            decimal.TryParse(Convert.ToString(product.VaegtPrEnhed), out net_weight);

                            var thisProductAndTypes = _entitySuppliers
                                .Where(w => w.item_number == product.VareNr)
                                .ToList();

                            // Takes this product's customer lines whose country is empty or "dk"
                            // in any letter case. These feed Leveret_til_Danmark.
                            var thisSupplier = _entityCustomers
                                .Where(w => w.item_number == product.VareNr
                                && (string.IsNullOrEmpty(w.account_country) || w.account_country.ToLower() == "dk")
                                )
                                .ToList();

                            // Takes the remaining customer lines, those with a country that is not
                            // "dk". With the filter above, every customer line of the product
                            // lands in exactly one of the two lists.
                            var thisCustomer = _entityCustomers
                                .Where(w => w.item_number == product.VareNr
                                && (!string.IsNullOrEmpty(w.account_country) && w.account_country.ToLower() != "dk")
                                )
                                .ToList();

                            decimal total_sum;
                            // Sum over an empty list gives 0, so a product with no matching lines
                            // reports 0.
                            decimal.TryParse(Convert.ToString(thisProductAndTypes.Sum(i => i.quantity)), out total_sum);

                            decimal from_thisSupplier;
                            decimal.TryParse(Convert.ToString(thisSupplier.Sum(i => i.quantity)), out from_thisSupplier);

                            decimal from_thisCustomer;
                            decimal.TryParse(Convert.ToString(thisCustomer.Sum(i => i.quantity)), out from_thisCustomer);

                            // Multiplies the quantity sum by the net weight and rounds to whole
                            // kilograms, with halves rounded away from zero. For example, 5 × 0.5
                            // = 2.5 becomes 3, and 7 × 0.35 = 2.45 becomes 2. A result outside the
                            // int range makes Convert.ToInt32 throw, the outer catch takes it, and
                            // no report opens.
                            int _total_sum = Convert.ToInt32(Math.Round((total_sum * net_weight), 0, MidpointRounding.AwayFromZero));
                            int _fromSupplier = Convert.ToInt32(Math.Round((from_thisSupplier * net_weight), 0, MidpointRounding.AwayFromZero));
                            int _fromCustomer = Convert.ToInt32(Math.Round((from_thisCustomer * net_weight), 0, MidpointRounding.AwayFromZero));

                            item.Produkt_nummer = product.VareNr;
                            item.Handelsnavn = product.Navn;
                            // The produced and own-use columns are fixed at 0, and the
                            // cancellation column is left empty. Only the three columns below come
                            // from the data.
                            item.Produceret_0040Kg0041 = 0;
                            // Math.Abs reports signed totals as positive amounts. For example, −12
                            // units at 0.4 kg gives −4.8, which rounds to −5 and is reported as 5.
                            item.Importeret_0040Kg0041 = Math.Abs(_total_sum);
                            item.Leveret_til_Danmark_0040Kg0041 = Math.Abs(_fromSupplier);
                            item.Eget_brug_0040Kg0041 = 0;
                            item.Eksporteret_0040Kg0041 = Math.Abs(_fromCustomer);
                            item.Vil_blive_annulleret0047ophævet = "";
                            _entityClass1.Add(item);
                        }

                        Landaro.Reports.grid_to_excel grid_to_excel = new Landaro.Reports.grid_to_excel();
                        grid_to_excel.Text = "Medarbejder oversigt";
                        grid_to_excel.grid_display_name = "InventoryQuantityReportingInPeriod";
                        grid_to_excel.MdiParent = Utilities.GlobalVar.MainForm;
                        grid_to_excel.Top = 0;
                        grid_to_excel.Left = 0;
                        // The report list is built in memory, so the grid can still read it after
                        // the context is disposed.
                        grid_to_excel.bs_grid_to_excel.DataSource = _entityClass1;
                        grid_to_excel.Show();
                    }
                }

                single_date.Dispose();
            }
            catch (Exception ex)
            {
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GridToExcelFunction.cs BookedInvoiceLinesInPeriod (#FULL)", ex);
            }
        }

        /// <summary>
        /// Does no query: it only binds the table the caller passes in and shows it in a new grid
        /// window.
        /// </summary>
        public static void ProductCatalogue(DataTable GridContent)
        {
            try
            {
                Landaro.Reports.grid_to_excel grid_to_excel = new Landaro.Reports.grid_to_excel();
                grid_to_excel.Text = "Igangværende pr. dato";
                grid_to_excel.grid_display_name = "Igangværende pr. dato";
                grid_to_excel.MdiParent = Utilities.GlobalVar.MainForm;
                grid_to_excel.Top = 0;
                grid_to_excel.Left = 0;
                grid_to_excel.bs_grid_to_excel.DataSource = GridContent;
                grid_to_excel.Show();

            }
            catch (Exception ex)
            {
                // Uses the same timestamp format as the other handlers and labels the entry with
                // this method's name.
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GridToExcelFunction.cs ProductCatalogue (#FULL)", ex);
            }
        }
    }
}
