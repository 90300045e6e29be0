/*
 * Runs the data import worker's polling loop. On each pass it claims the pending API import rows
 * for the active company, turns each sales-order payload into a temporary invoice header with its
 * lines, and recalculates the header totals. When the payload asks for it and no warnings arose,
 * it also locks and books the invoice. Each row's outcome is written back as flags and error text,
 * partly through short-lived contexts while one pass-wide context holds the claimed rows.
 * Scanned-voucher, scan-file and mobile-app synchronisations follow, each gated by settings, and
 * each stage catches and logs its own exceptions so a failing stage does not stop the loop.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities.Font;
using Landaro.Reports;
using Landaro.Salg;
using Landaro.Shared_forms;
using Landaro.ThirdParty.Apacta;
using Landaro.ThirdParty.Bilagscan;
using Landaro.ThirdParty.IDSolution;
using Landaro.ThirdParty.SAM;
using Landaro.Utilities;
using Landaro.Utilities.Color;
//using Landaro.Utilities.Color;
using Landaro.Utilities.Diagnostics;
using Landaro.Utilities.EF;
using Landaro.Utilities.Enities;
using Landaro.Utilities.Globalization;
using Landaro.Utilities.Interfaces;
using Landaro.Utilities.MainMenu;
using Landaro.Utilities.MtrlColors;
using Landaro.Utilities.Protect;
using Landaro.Utilities.Style;
using Landaro.Utilities.ValueListsEN;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Landaro
{
    public partial class MainformLandaro : Form
    {
        /// <summary>
        /// Background loop for the data import worker. Each pass does several jobs in turn: it
        /// turns pending API imports into sales orders, then pulls scanned vouchers, scan files and
        /// mobile-app project data. After that it sleeps and runs again until the worker is
        /// cancelled. The mobile-app calls are waited for, so the loop stays within the worker's
        /// lifetime.
        /// </summary>
        private void bw_DataImport_DoWork(object sender, DoWorkEventArgs e)
        {
            // Margin value written into the avance field of every imported invoice line. It is
            // fixed for the whole run and is not taken from the payload.
            int defaultMargin = 100;
            // The memory snapshot taken here is paired with ActionAfter in the finally block, so
            // the measurement covers the whole life of the loop, including an exit by exception.
            var memoryState = RuntimeMemoryLogger.ActionBefore();
            try
            {
                // Clears the AutoBooking status slot before the first pass. Every stage below also
                // sets it back to empty after it finishes.
                SetStatusBarInfoText("AutoBooking", "");
                BackgroundWorker backgroundWorker = (BackgroundWorker)sender;
                // Cancellation is only checked here, at the top of each pass. A cancel request
                // therefore waits for the current pass's imports and the five-second sleep at its
                // end to finish.
                while (!backgroundWorker.CancellationPending)
                {
                    // RunBgTasks gates only the API import below and the arkamobile block. The
                    // scanned-voucher, scan-file and Apacta stages check their own settings and
                    // run even when this flag is false.
                    if (GlobalVar.RunBgTasks)
                    {
                        try
                        {
                            if (LandaroIsActiveted)
                            {
                                // This context lives for the whole API import pass. The claimed
                                // rows stay tracked in it, so later flag changes on them are saved
                                // through it rather than reloaded.
                                using (LandaroStdDirectoriesEntities landaroStdDirectoriesEntities = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                                {
                                    // Only rows of the active company that are neither claimed nor
                                    // finished are selected. A row that is marked imported, or
                                    // left with import_in_progress set, is never picked up again
                                    // by this query.
                                    List<global::Landaro.Utilities.EF.DataImport> pendingImports = landaroStdDirectoriesEntities.DataImport.Where((global::Landaro.Utilities.EF.DataImport w) => w.company == GlobalVar.ActiveId && w.import_in_progress == false && w.imported == false).ToList();
                                    foreach (global::Landaro.Utilities.EF.DataImport pendingImport in pendingImports)
                                    {
                                        // Claims every selected row at once and saves before any
                                        // row is processed. A query with the same filter then no
                                        // longer returns these rows while this pass works on them.
                                        pendingImport.import_date = DateTime.Now;
                                        pendingImport.import_in_progress = true;
                                    }

                                    landaroStdDirectoriesEntities.SaveChanges();
                                    if (pendingImports.Count > 0)
                                    {
                                        foreach (global::Landaro.Utilities.EF.DataImport data in pendingImports)
                                        {
                                            // The id is copied so the per-row error paths can
                                            // reload the row in their own contexts by id and
                                            // company, without touching the pass-wide context.
                                            int dataImportID = data.id;
                                            // These three locals carry each row's outcome to the
                                            // existence check after the try/catch. invoiceHeaderId
                                            // starts as the temporary header id and is switched to
                                            // the booked invoice id once booking succeeds.
                                            int invoiceHeaderId = 0;
                                            bool headerCreated = false;
                                            bool invoiceBooked = false;
                                            try
                                            {
                                                // The target is lower-cased so the comparison
                                                // ignores case, for example "SalesOrder" matches. A
                                                // null import_to throws here, and that exception is
                                                // handled by this row's catch below.
                                                string importTo = data.import_to.ToLower();
                                                // Records meant for other targets are skipped here.
                                                // Their claim is released through the pass-wide
                                                // context, so they are not left in progress and
                                                // stay selectable for their own import.
                                                if (!(importTo == "salesorder"))
                                                {
                                                    data.import_in_progress = false;
                                                    landaroStdDirectoriesEntities.SaveChanges();
                                                    continue;
                                                }

                                                // The payload is stored as JSON text in the row's
                                                // data column and is read into the API invoice
                                                // shape. All the customer and line handling below
                                                // works on this object.
                                                global::Landaro.Utilities.Enities.ApiInvoiceData invoiceData = JsonConvert.DeserializeObject<global::Landaro.Utilities.Enities.ApiInvoiceData>(data.data);
                                                // Setup problems are collected rather than returned
                                                // on the first one. If both the fallback customer
                                                // and the fallback product are missing, the row's
                                                // error text therefore lists both.
                                                List<MsgList> setupErrors = new List<MsgList>();
                                                if (string.IsNullOrEmpty(Landaro.Parameters.generally_settings.api_default_customer))
                                                {
                                                    MsgList missingCustomerMsg = new MsgList
                                                    {
                                                        Type = "ERROR",
                                                        NameLabel = "LANDARO Opsætning",
                                                        Name = "API Opsætning",
                                                        ShortText = "I LANDARO mangler at blive sat fallback debitor til API",
                                                        Text = "I LANDARO mangler at blive sat fallback debitor til API. Fakturaen ligger og venter på denne ændring før den kan blive importeret",
                                                        ExtraText = "",
                                                        BreakSwitch = false
                                                    };
                                                    setupErrors.Add(missingCustomerMsg);
                                                }
                                                else
                                                {
                                                    // The configured fallback customer number must exist
                                                    // among the active company's customers in the cached
                                                    // list. Otherwise a later fallback to it could not
                                                    // succeed, so the missing customer is reported as a
                                                    // setup error.
                                                    Debitor fallbackCustomer = InMemoryLists.Customers().FirstOrDefault((Debitor w) => w.Company == GlobalVar.ActiveId && w.DebitorNr == Landaro.Parameters.generally_settings.api_default_customer);
                                                    if (fallbackCustomer == null)
                                                    {
                                                        MsgList unknownCustomerMsg = new MsgList
                                                        {
                                                            Type = "ERROR",
                                                            NameLabel = "Salgsordre",
                                                            Name = "Debitor",
                                                            ShortText = "Den valgte fallback api debitor (" + Landaro.Parameters.generally_settings.api_default_customer + ") finde ikke i LANDARO",
                                                            Text = "Den valgte fallback api debitor (" + Landaro.Parameters.generally_settings.api_default_customer + ") finde ikke i LANDARO",
                                                            ExtraText = "CustomerNo: " + Landaro.Parameters.generally_settings.api_default_customer,
                                                            BreakSwitch = false
                                                        };
                                                        setupErrors.Add(unknownCustomerMsg);
                                                    }
                                                }

                                                if (string.IsNullOrEmpty(Landaro.Parameters.generally_settings.api_default_product))
                                                {
                                                    MsgList missingProductMsg = new MsgList
                                                    {
                                                        Type = "ERROR",
                                                        NameLabel = "LANDARO Opsætning",
                                                        Name = "API Opsætning",
                                                        ShortText = "I LANDARO mangler at blive sat fallback produkt til API",
                                                        Text = "I LANDARO mangler at blive sat fallback produkt til API. Fakturaen ligger og venter på denne ændring før den kan blive importeret",
                                                        ExtraText = "",
                                                        BreakSwitch = false
                                                    };
                                                    setupErrors.Add(missingProductMsg);
                                                }
                                                else
                                                {
                                                    // The fallback product is checked with the same
                                                    // lookup used later for unknown line products. This
                                                    // is why the fallback call inside the line loop is
                                                    // expected to find it in the same pass.
                                                    global::Landaro.Utilities.ProductEnities.product_static_list staticProductByNo = ProductTools.GetStaticProductByNo(Landaro.Parameters.generally_settings.api_default_product, true, "(#DataImportFallBackProductCheck)");
                                                    if (staticProductByNo == null)
                                                    {
                                                        MsgList unknownProductMsg = new MsgList
                                                        {
                                                            Type = "ERROR",
                                                            NameLabel = "Salgsordre",
                                                            Name = "Debitor",
                                                            ShortText = "Det valgte fallback api produkt (" + Landaro.Parameters.generally_settings.api_default_product + ") finde ikke i LANDARO",
                                                            Text = "Det valgte fallback api produkt (" + Landaro.Parameters.generally_settings.api_default_product + ") finde ikke i LANDARO",
                                                            ExtraText = "ProductNo: " + Landaro.Parameters.generally_settings.api_default_product,
                                                            BreakSwitch = false
                                                        };
                                                        setupErrors.Add(unknownProductMsg);
                                                    }
                                                }

                                                // On any setup error the row is released with
                                                // imported still false. The next pass claims it
                                                // again and rewrites the same error text, until the
                                                // settings are corrected.
                                                if (setupErrors.Count != 0)
                                                {
                                                    headerCreated = false;
                                                    // A separate context reloads the row by id and
                                                    // company to record the error. The pass-wide context
                                                    // is left untouched.
                                                    using (global::Landaro.Utilities.EF.LandaroStdDirectoriesEntities setupErrorEntities = new global::Landaro.Utilities.EF.LandaroStdDirectoriesEntities(global::Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                                                    {
                                                        global::Landaro.Utilities.EF.DataImport setupErrorImport = setupErrorEntities.DataImport.FirstOrDefault((global::Landaro.Utilities.EF.DataImport w) => w.company == global::Landaro.Utilities.GlobalVar.ActiveId && w.id == dataImportID);
                                                        if (setupErrorImport != null)
                                                        {
                                                            string setupErrorText = BuildErrorString(setupErrors);
                                                            setupErrorImport.import_in_progress = false;
                                                            setupErrorImport.imported = false;
                                                            setupErrorImport.error_text = setupErrorText;
                                                            setupErrorEntities.SaveChanges();
                                                        }
                                                    }

                                                    continue;
                                                }

                                                List<MsgList> importMessages = new List<MsgList>();
                                                // If the payload deserialised to null, none of the
                                                // customer or invoice steps below run. The row then
                                                // keeps the in-progress flag that was saved when it
                                                // was claimed.
                                                Debitor customer = null;
                                                string customerRef = "";
                                                if (invoiceData != null)
                                                {
                                                    Guid customerId;
                                                    // If CustomerId is missing or not a valid Guid,
                                                    // TryParse leaves Guid.Empty. The lookup then only
                                                    // matches customers whose api_id is Guid.Empty.
                                                    // Otherwise it falls through to the lookup by
                                                    // number.
                                                    Guid.TryParse(invoiceData.CustomerId, out customerId);
                                                    // customerRef records which key was tried last, for
                                                    // use in message text. Here it holds the Guid's
                                                    // string form, and it is replaced by the customer
                                                    // number when the Guid lookup fails.
                                                    customerRef = Convert.ToString(customerId);
                                                    customer = InMemoryLists.Customers().FirstOrDefault((Debitor w) => w.Company == GlobalVar.ActiveId && w.api_id == customerId);
                                                    if (customer == null)
                                                    {
                                                        customerRef = invoiceData.CustomerNumber;
                                                        // Second lookup, by the customer number from the
                                                        // payload, within the active company's cached
                                                        // customers.
                                                        customer = InMemoryLists.Customers().FirstOrDefault((Debitor w) => w.Company == GlobalVar.ActiveId && w.DebitorNr == invoiceData.CustomerNumber);
                                                    }

                                                    if (customer == null)
                                                    {
                                                        // The third and last choice is the configured
                                                        // fallback customer. Using it adds a warning, and
                                                        // any entry in importMessages later stops automatic
                                                        // booking and is written to the row's error text.
                                                        customer = InMemoryLists.Customers().FirstOrDefault((Debitor w) => w.Company == GlobalVar.ActiveId && w.DebitorNr == Landaro.Parameters.generally_settings.api_default_customer);
                                                        if (customer != null)
                                                        {
                                                            MsgList fallbackCustomerMsg = new MsgList
                                                            {
                                                                Type = "Warning",
                                                                NameLabel = "Salgsordre",
                                                                Name = "Debitor",
                                                                ShortText = "Debitor findes ikke, men Salgsordre vil blive oprettet med fallback debitor",
                                                                Text = "Debitor findes ikke, men Salgsordre vil blive oprettet med fallback debitor",
                                                                ExtraText = "CustomerNo: " + customerRef,
                                                                BreakSwitch = false
                                                            };
                                                            importMessages.Add(fallbackCustomerMsg);
                                                        }
                                                    }

                                                    if (customer == null)
                                                    {
                                                        // The error text names the reference that was tried
                                                        // last. It then adds whether no fallback customer is
                                                        // set or whether the one that is set is also
                                                        // missing.
                                                        string customerErrorText = "Kan ikke finde debitoren (" + customerRef + ") i LANDARO ";
                                                        if (string.IsNullOrEmpty(Landaro.Parameters.generally_settings.api_default_customer))
                                                        {
                                                            customerErrorText += " og der er ikke sat nogen fallback api debitor i LANDARO";
                                                        }
                                                        else
                                                        {
                                                            customerErrorText = customerErrorText + " og den valgte fallback api debitor (" + Landaro.Parameters.generally_settings.api_default_customer + ") finde ikke i LANDARO";
                                                        }

                                                        MsgList customerErrorMsg = new MsgList
                                                        {
                                                            Type = "ERROR",
                                                            NameLabel = "Salgsordre",
                                                            Name = "Debitor",
                                                            ShortText = "Debitor findes ikke",
                                                            Text = customerErrorText,
                                                            ExtraText = "CustomerNo: " + customerRef,
                                                            BreakSwitch = false
                                                        };
                                                        importMessages.Add(customerErrorMsg);
                                                    }
                                                    else
                                                    {
                                                        // The header is created for the resolved customer's
                                                        // number. The configured fallback number and the
                                                        // import source are passed along with the whole
                                                        // payload. An id of 0 on the returned header is
                                                        // treated below as a failed creation.
                                                        FAKHVD_TMP invoiceHeader = SalesFunctions.CreateInvoiceHeader(customer.DebitorNr, Landaro.Parameters.generally_settings.api_default_customer, data.import_from, OrdreStatus.Faktura, null, new db_conn(), invoiceData);
                                                        if (invoiceHeader.id == 0)
                                                        {
                                                            headerCreated = false;
                                                            MsgList headerErrorMsg = new MsgList
                                                            {
                                                                Type = "ERROR",
                                                                NameLabel = "Salgsordre",
                                                                Name = "Opret faktura hoved",
                                                                ShortText = "Faktura hoved kunne ikke blive oprettet",
                                                                Text = "Faktura hoved kunne ikke blive oprettet",
                                                                ExtraText = "CustomerNo: " + customerRef,
                                                                BreakSwitch = false
                                                            };
                                                            importMessages.Add(headerErrorMsg);
                                                        }
                                                        else
                                                        {
                                                            // From here on the row has a stored temporary
                                                            // header. The check after the try/catch uses
                                                            // headerCreated and invoiceHeaderId to confirm that
                                                            // the header still exists.
                                                            invoiceHeaderId = invoiceHeader.id;
                                                            headerCreated = true;
                                                            invoiceBooked = false;
                                                            foreach (global::Landaro.Utilities.Enities.Line line in invoiceData.Lines)
                                                            {
                                                                // Null entries in the line array are skipped, so no
                                                                // line is stored for them.
                                                                if (line != null)
                                                                {
                                                                    short lineNumber;
                                                                    // The line number goes through its string form into
                                                                    // a short. A value that fails to parse or falls
                                                                    // outside the short range, for example 40000, leaves
                                                                    // lineNumber at 0.
                                                                    short.TryParse(Convert.ToString(line.LineNumber), out lineNumber);
                                                                    // First product lookup, by the line's product
                                                                    // number. If it finds nothing, the id and number
                                                                    // lookups against GlobalVar.ProductList below are
                                                                    // tried next.
                                                                    global::Landaro.Utilities.ProductEnities.product_static_list product = ProductTools.GetStaticProductByNo(line.ProductNumber, true, "(#DataImport01)");
                                                                    // The account is matched by the string form of
                                                                    // accountNumber. If none matches and the fixed
                                                                    // accounts are loaded, the configured error account
                                                                    // (Fejlkonto) is used in its place.
                                                                    FinansKonti account = InMemoryLists.FinancialAccounts().FirstOrDefault((FinansKonti w) => w.KontoNr == Convert.ToString(line.accountNumber));
                                                                    if (account == null && InMemoryLists.FixedAccounts() != null)
                                                                    {
                                                                        string errorAccount = Convert.ToString(InMemoryLists.FixedAccounts().Fejlkonto);
                                                                        account = InMemoryLists.FinancialAccounts().FirstOrDefault((FinansKonti w) => w.KontoNr == errorAccount);
                                                                    }

                                                                    // These defaults are kept for a line that has no
                                                                    // product id, no product number and no positive
                                                                    // account number. Such a line is stored with type 0,
                                                                    // quantity 1, zero prices and only its description.
                                                                    short lineType = 0;
                                                                    string productNo = "";
                                                                    int productGroup = 0;
                                                                    decimal quantity = 1m;
                                                                    decimal costPrice = 0.00m;
                                                                    decimal listPrice = 0.00m;
                                                                    decimal salesPrice = 0.00m;
                                                                    decimal vatPct = 0.00m;
                                                                    decimal vatAmount = 0.00m;
                                                                    decimal netAmount = 0.00m;
                                                                    string unit = "";
                                                                    decimal discountPct = 0.00m;
                                                                    // Turns the literal two-character sequences
                                                                    // backslash-n and backslash-r from the payload into
                                                                    // real line breaks. For example, the text a\nb
                                                                    // becomes two lines, a and b.
                                                                    string description = line.Description.Replace("\\n", "\n").Replace("\\r", "\r");
                                                                    // A payload without a date deserialises to
                                                                    // DateTime.MinValue. The date is then set to today
                                                                    // on the shared invoiceData object, so every line
                                                                    // after the first already sees the corrected date.
                                                                    if (invoiceData.Date <= DateTime.MinValue)
                                                                    {
                                                                        invoiceData.Date = DateTime.Now.Date;
                                                                    }

                                                                    // A line counts as a product line when it carries
                                                                    // either a product id or a product number, even if
                                                                    // neither resolves to a known product.
                                                                    if (!string.IsNullOrEmpty(line.ProductId) || !string.IsNullOrEmpty(line.ProductNumber))
                                                                    {
                                                                        string productRef = "";
                                                                        if (product == null)
                                                                        {
                                                                            // When both of these lookups fail, productRef ends
                                                                            // up naming the product number, because the second
                                                                            // assignment overwrites the first.
                                                                            productRef = "ProductId: " + line.ProductId;
                                                                            product = GlobalVar.ProductList.Where((global::Landaro.Utilities.ProductEnities.product_static_list w) => Convert.ToString(w.id) == line.ProductId).FirstOrDefault();
                                                                        }

                                                                        if (product == null)
                                                                        {
                                                                            productRef = "ProductNumber: " + line.ProductNumber;
                                                                            product = GlobalVar.ProductList.Where((global::Landaro.Utilities.ProductEnities.product_static_list w) => w.VareNr == line.ProductNumber).FirstOrDefault();
                                                                        }

                                                                        if (product == null)
                                                                        {
                                                                            // The fallback product replaces an unknown product.
                                                                            // The warning below is added to importMessages,
                                                                            // which blocks automatic booking for the whole
                                                                            // invoice.
                                                                            product = ProductTools.GetStaticProductByNo(Landaro.Parameters.generally_settings.api_default_product, true, "(#DataImport02)");
                                                                            string productWarning = "Produkt (" + productRef + ") findes ikke, men linjen vil blive oprettet med fallback produkt";
                                                                            // The extra sentence is added only when the payload
                                                                            // asked for booking, because only then does the
                                                                            // warning change what happens to the invoice.
                                                                            if (invoiceData.postInvoice)
                                                                            {
                                                                                productWarning = productWarning + Environment.NewLine + "Faktura kan ikke blive bogført automatisk";
                                                                            }

                                                                            MsgList productWarningMsg = new MsgList
                                                                            {
                                                                                Type = "Warning",
                                                                                NameLabel = "Salgsordre",
                                                                                Name = "Produkt",
                                                                                ShortText = productWarning,
                                                                                Text = productWarning,
                                                                                ExtraText = productRef,
                                                                                BreakSwitch = false
                                                                            };
                                                                            importMessages.Add(productWarningMsg);
                                                                        }

                                                                        // Type 1 marks a product line. Its item number,
                                                                        // group and sales unit come from the resolved
                                                                        // product, and a null group becomes 0.
                                                                        lineType = 1;
                                                                        productNo = product.VareNr;
                                                                        productGroup = product.Gruppe.HasValue ? product.Gruppe.Value : 0;
                                                                        quantity = line.Quantity;
                                                                        costPrice = line.CostPrice;
                                                                        listPrice = line.ListPrice;
                                                                        salesPrice = line.SalesPrice;
                                                                        // The VAT percentage is taken from the invoice
                                                                        // header rather than from the line. The VAT amount
                                                                        // and the net amount are copied from the payload's
                                                                        // line totals.
                                                                        vatPct = invoiceHeader.MomsPct.GetValueOrDefault(0.00m);
                                                                        vatAmount = line.TotalVatAmount;
                                                                        netAmount = line.TotalNetAmount;
                                                                        unit = product.Enhedsalg;
                                                                        discountPct = line.DiscountPercentage;
                                                                    }
                                                                    else if (line.accountNumber > 0)
                                                                    {
                                                                        // Type 2 marks an account line. The resolved account
                                                                        // number, either the requested one or the error
                                                                        // account, is stored in the item-number field, and
                                                                        // the product group is 0.
                                                                        lineType = 2;
                                                                        productNo = account.KontoNr;
                                                                        productGroup = 0;
                                                                        quantity = line.Quantity;
                                                                        costPrice = line.CostPrice;
                                                                        listPrice = line.ListPrice;
                                                                        salesPrice = line.SalesPrice;
                                                                        vatPct = invoiceHeader.MomsPct.GetValueOrDefault(0.00m);
                                                                        vatAmount = line.TotalVatAmount;
                                                                        netAmount = line.TotalNetAmount;
                                                                        // An account line can still take a sales unit when
                                                                        // its product number matched a product in the first
                                                                        // lookup. Otherwise the unit is empty.
                                                                        unit = product != null ? product.Enhedsalg : "";
                                                                        discountPct = line.DiscountPercentage;
                                                                    }

                                                                    // The line is tied to the temporary header through
                                                                    // FakHvd_id and gets the header's voucher number and
                                                                    // tax code. LevAntal is set to the requested
                                                                    // quantity, and the other quantity fields start at
                                                                    // zero.
                                                                    FAKLIN_TMP invoiceLine = new FAKLIN_TMP
                                                                    {
                                                                        Company = GlobalVar.ActiveId,
                                                                        FakHvd_id = invoiceHeader.id,
                                                                        BilagsNr = invoiceHeader.BilagsNr,
                                                                        BilagsType = 4,
                                                                        LeveringsDato = invoiceData.Date,
                                                                        LinieType = lineType,
                                                                        LinieNr = lineNumber,
                                                                        VareNr = productNo,
                                                                        VareGruppe = productGroup,
                                                                        Betegnelse = description,
                                                                        Antal = quantity,
                                                                        LevAntal = quantity,
                                                                        FakAntal = 0.00m,
                                                                        FlgseddelAntal = 0.00m,
                                                                        LevAntal_tmp = 0.00m,
                                                                        OrdreAntal = 0.00m,
                                                                        RestAntal = 0.00m,
                                                                        VareKøbsPris = costPrice,
                                                                        list_price = listPrice,
                                                                        Pris = salesPrice,
                                                                        MomsPct = vatPct,
                                                                        Moms = vatAmount,
                                                                        Ialt = netAmount,
                                                                        RabatPct = discountPct,
                                                                        c_date = DateTime.Now,
                                                                        Enhed = unit,
                                                                        note = "",
                                                                        came_from = "",
                                                                        VareMomsKode = 0,
                                                                        VareSalgsFinansNr = "",
                                                                        VareForbrugFinansNr = "",
                                                                        LagerFinansNr = "",
                                                                        VægtPrEnhed = 0.00m,
                                                                        LagerKode = 0,
                                                                        Lokation = "",
                                                                        IntrastatLøbeNr = 0.00m,
                                                                        TransaktionsArt = "F",
                                                                        TransportMåde = "",
                                                                        Lager = "",
                                                                        BatchNr = "",
                                                                        SnBnKode = 0,
                                                                        AfgiftPrEnhed = 0.00m,
                                                                        EkspNr = "",
                                                                        StrTab = 0,
                                                                        StrKod = 0,
                                                                        Varetype = 0,
                                                                        HovedVareNr = "",
                                                                        InColli = false,
                                                                        avance = defaultMargin,
                                                                        identification_id = 0L,
                                                                        line_action = 0,
                                                                        AfgiftPrEnhedRV = 0.00m,
                                                                        AfgiftPrLine = 0.00m,
                                                                        AfgiftPrLineRV = 0.00m,
                                                                        line_type_more = 0,
                                                                        time_entry_id = 0,
                                                                        Dim = "",
                                                                        serial_number = "",
                                                                        batch_number = "",
                                                                        remark = "",
                                                                        NetWeight = 0.00m,
                                                                        GrossWeight = 0.00m,
                                                                        tax_code = invoiceHeader.tax_code
                                                                    };
                                                                    // The four calculations run in this order on the
                                                                    // in-memory line before CreateInvoiceLine stores it.
                                                                    // The header is passed to the price and excise
                                                                    // steps.
                                                                    order_calculate.calc_sales_line_price_RV(invoiceHeader, invoiceLine);
                                                                    order_calculate.calc_sales_line_total(invoiceLine);
                                                                    order_calculate.calc_sales_line_excise_total(invoiceHeader, invoiceLine);
                                                                    order_calculate.calc_sales_line_vat_total(invoiceLine, true);
                                                                    invoiceLine = SalesFunctions.CreateInvoiceLine(invoiceHeader, invoiceLine);
                                                                }
                                                            }

                                                            // Once all lines are stored, the header is reloaded
                                                            // in its own context. Its totals are recomputed from
                                                            // the lines saved in the database, and api_id is
                                                            // copied from the import row.
                                                            using (LandaroSalesOrdersEntities headerEntities = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                                                            {
                                                                FAKHVD_TMP updHeader = headerEntities.FAKHVD_TMP.Where((FAKHVD_TMP w) => w.id == invoiceHeader.id).FirstOrDefault();
                                                                if (updHeader != null)
                                                                {
                                                                    List<FAKLIN_TMP> invoiceLines = headerEntities.FAKLIN_TMP.Where((FAKLIN_TMP w) => w.FakHvd_id == updHeader.id).ToList();
                                                                    // When no line was stored, for example because every
                                                                    // entry was null, the totals are left as the header
                                                                    // was created.
                                                                    if (invoiceLines.Count > 0)
                                                                    {
                                                                        BookingFuncs.calc_head_totals(updHeader, invoiceLines);
                                                                    }

                                                                    updHeader.api_id = data.api_id;
                                                                    headerEntities.SaveChanges();
                                                                }
                                                            }

                                                            // The row is marked as imported before any booking
                                                            // is tried. A booking failure below therefore leaves
                                                            // the row finished, with only its error text
                                                            // describing the problem.
                                                            data.import_in_progress = false;
                                                            data.import_date = DateTime.Now;
                                                            data.imported = true;
                                                            landaroStdDirectoriesEntities.SaveChanges();
                                                            // Automatic booking happens only when the payload
                                                            // requests it and no warning or error was collected.
                                                            // A fallback customer or a fallback product is
                                                            // enough to leave the invoice unbooked.
                                                            if (invoiceData.postInvoice && importMessages.Count == 0)
                                                            {
                                                                List<MsgList> bookMessages = new List<MsgList>();
                                                                int bookStatus = 0;
                                                                string bookMessage = "";
                                                                int bookedInvoiceId = 0;
                                                                try
                                                                {
                                                                    using (LandaroSalesOrdersEntities lockEntities = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                                                                    {
                                                                        // Before booking, the temporary header is marked
                                                                        // locked, with the current user and time as the
                                                                        // modifier and LockedBy set to the string "0".
                                                                        FAKHVD_TMP lockHeader = lockEntities.FAKHVD_TMP.FirstOrDefault((FAKHVD_TMP w) => w.Company == GlobalVar.ActiveId && w.id == invoiceHeader.id);
                                                                        if (lockHeader != null)
                                                                        {
                                                                            string lockedBy = Convert.ToString(0);
                                                                            lockHeader.m_date = DateTime.Now;
                                                                            lockHeader.m_by = GlobalVar._CurrentUserId;
                                                                            lockHeader.Locked = true;
                                                                            lockHeader.LockedBy = lockedBy;
                                                                            lockEntities.SaveChanges();
                                                                        }
                                                                    }

                                                                    global::Landaro.Utilities.AutoBookEntities.BookSalesOrderList bookOrder = new global::Landaro.Utilities.AutoBookEntities.BookSalesOrderList
                                                                    {
                                                                        Id = invoiceHeader.id,
                                                                        PrintOutput = 1,
                                                                        PrintCopies = 1,
                                                                        EmailOutput = 2,
                                                                        ReportLanguage = "dk",
                                                                        InvoiceMethod = 0,
                                                                        Printer = "",
                                                                        NumberSerieName = "Faktura",
                                                                        AllowOioOrEmail = true
                                                                    };
                                                                    // A developer setting chooses between the two
                                                                    // booking routines. Both take the same request and
                                                                    // return their messages, status and booked id
                                                                    // through the ref arguments.
                                                                    if (Landaro.Parameters.developer_settings.Setting00020)
                                                                    {
                                                                        BookSalesOrder.BookOnId(bookOrder, ref bookMessages, ref bookStatus, ref bookMessage, ref bookedInvoiceId, false);
                                                                    }
                                                                    else
                                                                    {
                                                                        BookSalesOrder.BookOnId_VATLines(bookOrder, ref bookMessages, ref bookStatus, ref bookMessage, ref bookedInvoiceId, false, true);
                                                                    }
                                                                }
                                                                catch (Exception bookEx)
                                                                {
                                                                    // An exception thrown while locking or booking
                                                                    // becomes an error message, so it reaches the row's
                                                                    // error text in the same way as messages returned by
                                                                    // the booking routine.
                                                                    MsgList bookErrorMsg = new MsgList
                                                                    {
                                                                        Type = "ERROR",
                                                                        NameLabel = "Salgsordre",
                                                                        Name = "Bogfør",
                                                                        ShortText = "Opstod en fejl ved bogføringen af salgsordre i LANDARO",
                                                                        Text = bookEx.Message + Environment.NewLine + bookEx.InnerException,
                                                                        ExtraText = "Bilagsnr: " + Convert.ToString(invoiceHeader.BilagsNr),
                                                                        BreakSwitch = false
                                                                    };
                                                                    bookMessages.Add(bookErrorMsg);
                                                                }

                                                                try
                                                                {
                                                                    string bookErrorText = "";
                                                                    // Any booking message makes the booking count as
                                                                    // failed. Only with no messages and a non-zero
                                                                    // booked id is the invoice treated as booked, and
                                                                    // the existence check below then looks for that id
                                                                    // among booked invoices.
                                                                    if (bookMessages.Count > 0)
                                                                    {
                                                                        bookErrorText = BuildErrorString(bookMessages);
                                                                    }
                                                                    else if (bookedInvoiceId != 0)
                                                                    {
                                                                        invoiceHeaderId = bookedInvoiceId;
                                                                        invoiceBooked = true;
                                                                    }

                                                                    using (global::Landaro.Utilities.EF.LandaroStdDirectoriesEntities bookResultEntities = new global::Landaro.Utilities.EF.LandaroStdDirectoriesEntities(global::Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                                                                    {
                                                                        global::Landaro.Utilities.EF.DataImport bookResultImport = bookResultEntities.DataImport.FirstOrDefault((global::Landaro.Utilities.EF.DataImport w) => w.company == global::Landaro.Utilities.GlobalVar.ActiveId && w.id == dataImportID);
                                                                        if (bookResultImport != null)
                                                                        {
                                                                            // The error text is written even when it is empty. A
                                                                            // successful booking therefore clears any text left
                                                                            // on the row by an earlier attempt.
                                                                            bookResultImport.error_text = bookErrorText;
                                                                            bookResultEntities.SaveChanges();
                                                                        }
                                                                    }
                                                                }
                                                                catch (Exception bookLogEx)
                                                                {
                                                                    // The timestamp is reduced to a file-name-friendly
                                                                    // form by replacing slashes and spaces with
                                                                    // underscores and removing colons. The same pattern
                                                                    // is used for every log call in this method.
                                                                    global::Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "MainFormLandaro.cs bw_DataImport_DoWork (#BookErrorMsgList)", bookLogEx, "");
                                                                }
                                                            }
                                                            else if (importMessages.Count != 0)
                                                            {
                                                                // This branch covers rows with warnings or errors
                                                                // that were not booked, whether or not booking was
                                                                // requested. The messages are stored as the row's
                                                                // error text.
                                                                invoiceBooked = false;
                                                                using (global::Landaro.Utilities.EF.LandaroStdDirectoriesEntities messageEntities = new global::Landaro.Utilities.EF.LandaroStdDirectoriesEntities(global::Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                                                                {
                                                                    global::Landaro.Utilities.EF.DataImport messageImport = messageEntities.DataImport.FirstOrDefault((global::Landaro.Utilities.EF.DataImport w) => w.company == global::Landaro.Utilities.GlobalVar.ActiveId && w.id == dataImportID);
                                                                    if (messageImport != null)
                                                                    {
                                                                        string messageText = BuildErrorString(importMessages);
                                                                        messageImport.error_text = messageText;
                                                                        messageEntities.SaveChanges();
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // An unexpected exception for one row is stored as
                                                // that row's error text and logged. The loop then
                                                // moves on to the next row, and the row's flags are
                                                // not changed here.
                                                using (global::Landaro.Utilities.EF.LandaroStdDirectoriesEntities errorEntities = new global::Landaro.Utilities.EF.LandaroStdDirectoriesEntities(global::Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                                                {
                                                    List<MsgList> systemErrors = new List<MsgList>
                                                    {
                                                        new MsgList
                                                        {
                                                            Type = "ERROR",
                                                            NameLabel = "LANDARO fejl",
                                                            Name = "LANDARO system fejl",
                                                            ShortText = ex.Message,
                                                            Text = ex.Message + Environment.NewLine + ex.InnerException,
                                                            ExtraText = "",
                                                            BreakSwitch = false
                                                        }
                                                    };
                                                    global::Landaro.Utilities.EF.DataImport errorImport = errorEntities.DataImport.FirstOrDefault((global::Landaro.Utilities.EF.DataImport w) => w.company == global::Landaro.Utilities.GlobalVar.ActiveId && w.id == dataImportID);
                                                    if (errorImport != null)
                                                    {
                                                        string errorText = BuildErrorString(systemErrors);
                                                        errorImport.error_text = errorText;
                                                        errorEntities.SaveChanges();
                                                    }
                                                }

                                                global::Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "MainFormLandaro.cs bw_DataImport_DoWork (#DataImportLoop)", ex, "");
                                            }

                                            // After each row that stored a header, checks that the
                                            // invoice still exists. It looks in the temporary
                                            // headers, or in booked invoices when booking
                                            // succeeded.
                                            if (headerCreated)
                                            {
                                                using (LandaroSalesOrdersEntities landaroSalesOrdersEntities = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                                                {
                                                    bool invoiceExists = false;
                                                    invoiceExists = ((!invoiceBooked) ? landaroSalesOrdersEntities.FAKHVD_TMP.Any((FAKHVD_TMP w) => w.id == invoiceHeaderId) : landaroSalesOrdersEntities.FAKHVD.Any((FAKHVD w) => w.id == invoiceHeaderId));
                                                    // If the invoice is gone, the imported flag is
                                                    // cleared through the pass-wide context. The row
                                                    // then has neither flag set and is claimed again by
                                                    // the selection at the start of the next pass.
                                                    if (!invoiceExists)
                                                    {
                                                        using (global::Landaro.Utilities.EF.LandaroStdDirectoriesEntities checkEntities = new global::Landaro.Utilities.EF.LandaroStdDirectoriesEntities(global::Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                                                        {
                                                            global::Landaro.Utilities.EF.DataImport checkImport = checkEntities.DataImport.FirstOrDefault((global::Landaro.Utilities.EF.DataImport w) => w.company == global::Landaro.Utilities.GlobalVar.ActiveId && w.id == data.id);
                                                            if (checkImport != null)
                                                            {
                                                                data.imported = false;
                                                                landaroStdDirectoriesEntities.SaveChanges();
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception dataImportEx)
                        {
                            global::Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "MainFormLandaro.cs bw_DataImport_DoWork (#DataImport)", dataImportEx, "");
                        }
                    }

                    // The scanned-voucher import runs only on the client whose current user id
                    // matches the configured background user, so a single user performs it.
                    if (Landaro.Parameters.creditor_settings.buy_paperflow_background_import && Landaro.Parameters.creditor_settings.buy_paperflow_background_userid == GlobalVar._CurrentUserId)
                    {
                        try
                        {
                            // The import is skipped on one named machine and for the ADMIN user.
                            // It also requires document scanning to be enabled with a provider
                            // whose name contains "bilagscan", matched without regard to case.
                            if ((Environment.MachineName.ToLower() != "desktop-devbox".ToLower() && GlobalVar._CurrentUser.ToUpper() != "ADMIN".ToUpper()) && Landaro.Parameters.company_settings.doc_scan_status && !string.IsNullOrEmpty(Landaro.Parameters.company_settings.doc_scan_provider) && Landaro.Parameters.company_settings.doc_scan_provider.ToLower().Contains("bilagscan"))
                            {
                                bool autoProcess = true;
                                if (Environment.MachineName.ToLower() == "desktop-devbox".ToLower())
                                {
                                    autoProcess = false;
                                }

                                // Fetches the organisation's vouchers with status_successful set.
                                // The flag and status text are set only when the list is
                                // non-empty, and their ids are handed on for download and
                                // processing.
                                List<get_vouchers_list> voucherList = BilagScan_APIs.get_all_organization_vouchers(Landaro.Parameters.company_settings.paperflow_organization, false, status_successful: true);
                                if (voucherList.Count > 0)
                                {
                                    // PaperflowImport stays true while the vouchers are fetched.
                                    // It is cleared after the try/catch, so it is reset even when
                                    // the import throws.
                                    GlobalVar.PaperflowImport = true;
                                    SetStatusBarInfoText("AutoBooking", "Importere scannet købsordre");
                                    List<string> vouchers = (from s in voucherList
                                                             select s.id).ToList();
                                    paperflow_add_annex.GetPaperflowVoucher(vouchers, null, WithLoader: false, autoProcess);
                                }
                            }

                            SetStatusBarInfoText("AutoBooking", "");
                        }
                        catch (Exception paperflowEx)
                        {
                            global::Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "MainFormLandaro.cs bw_DataImport_DoWork (#Import Paperflow)", paperflowEx, "");
                        }

                        GlobalVar.PaperflowImport = false;
                    }

                    // Scan-file import follows the same pattern as the voucher import. It uses its
                    // own enable flag and background user id, and it requires a provider name
                    // containing "idsolution".
                    if (Landaro.Parameters.creditor_settings.buy_idsolution_background_import && Landaro.Parameters.creditor_settings.buy_idsolution_background_userid == GlobalVar._CurrentUserId)
                    {
                        try
                        {
                            // Unlike the voucher condition, this one checks _CurrentUser for null
                            // before calling ToUpper on it.
                            if (Environment.MachineName.ToLower() != "desktop-devbox".ToLower() && GlobalVar._CurrentUser != null && !(GlobalVar._CurrentUser.ToUpper() == "ADMIN".ToUpper()) && Landaro.Parameters.company_settings.doc_scan_status && !string.IsNullOrEmpty(Landaro.Parameters.company_settings.doc_scan_provider) && Landaro.Parameters.company_settings.doc_scan_provider.ToLower().Contains("idsolution"))
                            {
                                GlobalVar.IDSolutionImport = true;
                                IDSolutionFiles.get_files();
                            }

                            SetStatusBarInfoText("AutoBooking", "");
                        }
                        catch (Exception idSolutionEx)
                        {
                            global::Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "MainFormLandaro.cs bw_DataImport_DoWork (#Import IDSolution)", idSolutionEx, "");
                        }

                        // Cleared after the try/catch, so IDSolutionImport is reset whether or not
                        // get_files threw.
                        GlobalVar.IDSolutionImport = false;
                    }

                    // The Apacta project import runs for its configured background user only. It
                    // requires the mobile app to be enabled with a provider equal to "apacta",
                    // ignoring case.
                    if (Landaro.Parameters.workorder_settings.wo_apacta_background_import && Landaro.Parameters.workorder_settings.wo_apacta_background_userid == GlobalVar._CurrentUserId)
                    {
                        try
                        {
                            if (Landaro.Parameters.company_settings.mobil_app_status && !string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_provider) && Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "apacta")
                            {
                                // The number of days to look back is read from the company
                                // settings each pass, so a changed setting takes effect on the
                                // next pass.
                                runs.get_apacta_projects(null, false, null, false, false, false, Landaro.Parameters.company_settings.mobil_app_get_days_back);
                            }

                            SetStatusBarInfoText("AutoBooking", "");
                            GlobalVar.IDSolutionImport = false;
                        }
                        catch (Exception apactaEx)
                        {
                            GlobalVar.IDSolutionImport = false;
                            global::Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "MainFormLandaro.cs bw_DataImport_DoWork (#Import Apacta)", apactaEx, "");
                        }
                    }

                    // The arkamobile sync needs RunBgTasks, mobile app status, its own
                    // background-loop switch and a provider equal to "arkamobile", ignoring case.
                    // No user id is checked here, unlike the three stages above.
                    if (GlobalVar.RunBgTasks && Landaro.Parameters.company_settings.mobil_app_status && Landaro.Parameters.company_settings.arkamobil_background_loop && !string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_provider) && Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "arkamobile")
                    {
                        try
                        {
                            // The progress handler ignores every report, because there is nothing
                            // to show from this loop.
                            IProgress<string> progress = new Progress<string>(delegate
                            {
                            });
                            // Each call is waited for on the worker's thread, so DoWork ends only
                            // when the loop does.
                            Task.Run(async () =>
                            {
                                await LandaroMobile.projects.get_arkamobil_projects_from_api(progress);
                            }).GetAwaiter().GetResult();
                            Task.Run(async () =>
                            {
                                await LandaroMobile.projects.send_arkamobil_projects_to_api(progress);
                            }).GetAwaiter().GetResult();
                            Task.Run(async () =>
                            {
                                await LandaroMobile.projects.send_arkamobil_projects_time_registration_to_api(progress);
                            }).GetAwaiter().GetResult();
                            Task.Run(async () =>
                            {
                                await LandaroMobile.projects.send_arkamobil_projects_timeline_registration_to_api(progress);
                            }).GetAwaiter().GetResult();
                            Task.Run(async () =>
                            {
                                await LandaroMobile.projects.send_arkamobil_projects_supplies_to_api(progress);
                            }).GetAwaiter().GetResult();
                        }
                        catch (Exception mobileAppEx)
                        {
                            global::Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "MainFormLandaro.cs bw_DataImport_DoWork (#LandaroMobilApp)", mobileAppEx, "");
                        }
                    }

                    // The close-attempt flag is reset at the end of every pass.
                    if (TriedToCloseLandaro)
                    {
                        TriedToCloseLandaro = false;
                    }

                    // Each pass is followed by a five-second pause, which also sets the shortest
                    // interval between two claims of new import rows.
                    Thread.Sleep(5000);
                }

                // Reached only when cancellation ends the loop. It leaves the AutoBooking status
                // slot empty.
                SetStatusBarInfoText("AutoBooking", "");
            }
            finally
            {
                // Runs on both normal exit and exception, closing the memory measurement that was
                // started before the loop under the BG:DataImport label.
                Landaro.Utilities.Diagnostics.RuntimeMemoryLogger.ActionAfter("BG:DataImport", memoryState);
            }
        }
    }
}
