/*
 * Serves reference lists and single settings records from static fields on GlobalVar, filling each
 * one lazily on first request and returning the same cached object on later calls. Most getters
 * leave the loading to the matching UpdInMemoryLists method and pass it true. Customers and
 * Suppliers query Entity Framework directly for the active company, ReportNames builds its table
 * in code, and the two Standard_DK methods parse semicolon-separated files from the application's
 * Data folder. Because the caches are shared statics, every caller receives the same list
 * instance. A change one caller makes to a returned list is therefore visible to every other
 * caller until the field is replaced.
 */
namespace Landaro.Functions
{
    using Landaro.Utilities;
    using Landaro.Utilities.EF;
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// All members are static and work only through GlobalVar fields, so creating an instance gives
    /// no separate cache, and the public constructor does nothing.
    /// </summary>
    public class InMemoryLists
    {
        public InMemoryLists()
        {
        }

        /// <summary>
        /// Get a list with VAT codes
        /// </summary>
        public static List<Landaro.Utilities.EF.tax_code> VatCodes()
        {
            // Unlike the other getters, an empty list counts as not loaded here. While the VAT
            // code list stays empty, every call asks UpdInMemoryLists to load it again.
            if ((GlobalVar.VatCodeList == null) || (GlobalVar.VatCodeList.Count == 0))
            {
                // The result is whatever GlobalVar.VatCodeList holds after this call; there is no
                // fallback to an empty list here, unlike in Customers and Suppliers.
                UpdInMemoryLists.upd_VatCodeList(true);
            }

            return GlobalVar.VatCodeList;
        }

        /// <summary>
        /// Get the fixed accounts
        /// </summary>
        public static Landaro.Utilities.EF.FasteKonti FixedAccounts()
        {
            // Only null triggers a load. Once the field is set, later calls return that same
            // object without reloading, and there is no force option, so getting a fresh copy
            // needs the field cleared or the updater called again.
            if (GlobalVar.FixedAccounts == null)
            {
                UpdInMemoryLists.upd_FixedAccounts(true);
            }

            return GlobalVar.FixedAccounts;
        }

        /// <summary>
        /// Get a list with payment terms
        /// </summary>
        public static List<BETALBET> TermsOfPayment()
        {
            // As with the fixed accounts, an already loaded list is returned even when it is
            // empty; only a null field leads to a load.
            if (GlobalVar.TermsOfPayment == null)
            {
                UpdInMemoryLists.upd_TermsOfPayment(true);
            }

            return GlobalVar.TermsOfPayment;
        }

        /// <summary>
        /// Get a list with financial accounts
        /// </summary>
        public static List<FinansKonti> FinancialAccounts()
        {
            if (GlobalVar.FinancialAccountList == null)
            {
                UpdInMemoryLists.upd_FinancialAccountList(true);
            }

            return GlobalVar.FinancialAccountList;
        }

        /// <summary>
        /// Get list of Currencies
        /// </summary>
        public static List<VALUTA> Currencies()
        {
            if (GlobalVar.CurrencyList == null)
            {
                UpdInMemoryLists.upd_CurrencyList(true);
            }

            return GlobalVar.CurrencyList;
        }

        /// <summary>
        /// Get list of postal codes
        /// </summary>
        public static List<ZIP> ZipCodes()
        {
            if (GlobalVar.ZipCodeList == null)
            {
                UpdInMemoryLists.upd_ZipCodeList(true);
            }

            return GlobalVar.ZipCodeList;
        }

        /// <summary>
        /// Get company info
        /// </summary>
        public static FIRMINFO CompanyInfo()
        {
            // This returns a single record rather than a list, cached the same way: it is loaded
            // once while the field is null and then shared by all callers.
            if (GlobalVar.CompanyInfo == null)
            {
                UpdInMemoryLists.upd_CompanyInfo(true);
            }

            return GlobalVar.CompanyInfo;
        }

        /// <summary>
        /// Get user parameters
        /// </summary>
        public static AppUsers AppUser()
        {
            if (GlobalVar.AppUser == null)
            {
                UpdInMemoryLists.upd_AppUser(true);
            }

            return GlobalVar.AppUser;
        }

        /// <summary>
        /// Get employee list
        /// </summary>
        public static List<Medarbejder> Employees()
        {
            if (GlobalVar.EmployeeList == null)
            {
                UpdInMemoryLists.upd_EmployeeList(true);
            }

            return GlobalVar.EmployeeList;
        }

        /// <summary>
        /// Get userInfos list
        /// </summary>
        public static List<user_info> UserInfos()
        {
            if (GlobalVar.UserInfoList == null)
            {
                UpdInMemoryLists.upd_UserInfoList(true);
            }

            return GlobalVar.UserInfoList;
        }

        /// <summary>
        /// Get regnskabsperioder list
        /// </summary>
        public static List<finance_period> FinancePeriods()
        {
            if (GlobalVar.FinancePeriodList == null)
            {
                UpdInMemoryLists.upd_FinancePeriodList(true);
            }

            return GlobalVar.FinancePeriodList;
        }

        /// <summary>
        /// Get Debitor list
        /// </summary>
        public static List<Landaro.Utilities.EF.Debitor> Customers(Boolean ForceUpdate = false)
        {
            // ForceUpdate reloads from the database even when a list is cached. Without it the
            // first load is kept even after GlobalVar.ActiveId changes, so switching company needs
            // ForceUpdate to get the new company's customers.
            if (ForceUpdate || (GlobalVar.CustomerList == null))
            {
                // Each load opens its own context, with the connection string produced by
                // EF_Tools.ChangeConnStr, and disposes it as soon as the list is read.
                using (var ctx = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    // ToList runs the filtered query at once, while the context is still open. The
                    // Company comparison is part of the database query, and GlobalVar.ActiveId is
                    // read at the moment the query runs.
                    GlobalVar.CustomerList = ctx.Debitor.Where(w => (w.Company == GlobalVar.ActiveId)).ToList();
                }
            }

            // This guarantees that callers never receive null from this method, whichever path was
            // taken above.
            if (GlobalVar.CustomerList == null)
            {
                GlobalVar.CustomerList = new List<Landaro.Utilities.EF.Debitor>();
            }

            return GlobalVar.CustomerList;
        }

        /// <summary>
        /// Get the contact person of each customer (Kontakt, Email, Telefon) as "person,email,phone"
        /// </summary>
        public static List<DebitorKontakt> DebitorKontakts()
        {
            // Builds a fresh, uncached list on every call from the cached customers, without
            // forcing a reload, and skips customers whose Kontakt is null or empty. A null Email
            // or Telefon becomes an empty segment, so Kontakt "Sales", Email null and Telefon
            // "4455" give "Sales,,4455". Commas inside the values are not escaped, so splitting
            // the string back apart can misalign the three parts.
            return Customers().Where(d => !string.IsNullOrEmpty(d.Kontakt)).Select(d => new DebitorKontakt { Company = d.Company, DebitorNr = d.DebitorNr, ContactName = d.Kontakt + "," + d.Email + "," + d.Telefon }).ToList();
        }

        /// <summary>
        /// Get Kreditor list
        /// </summary>
        public static List<Landaro.Utilities.EF.Kreditor> Suppliers(Boolean ForceUpdate = false)
        {
            // The same caching rule as Customers applies: ForceUpdate or a null field triggers a
            // query of Kreditor rows for GlobalVar.ActiveId, and the company of the first load
            // stays until a forced refresh.
            if (ForceUpdate || (GlobalVar.SupplierList == null))
            {
                using (var ctx = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    GlobalVar.SupplierList = ctx.Kreditor.Where(w => (w.Company == GlobalVar.ActiveId)).ToList();
                }
            }

            if (GlobalVar.SupplierList == null)
            {
                GlobalVar.SupplierList = new List<Landaro.Utilities.EF.Kreditor>();
            }

            return GlobalVar.SupplierList;
        }

        /// <summary>
        /// Get Report Name List
        /// </summary>
        public static List<ReportNames> ReportNames()
        {
            // The table is built once in code and kept in GlobalVar.ReportNameList; entries come
            // back in the order they are added below.
            if (GlobalVar.ReportNameList == null)
            {
                List<ReportNames> list = new List<ReportNames>();

                // ReportName is the key that identifies a report, and ReportDisplayName is the
                // text shown for it. Display names are not unique, since "Stykliste" and
                // "Følgeseddel" each appear twice, so lookups should go by ReportName.
                list.Add(new ReportNames { ReportName = "Balance", ReportDisplayName = "Balance, periode (4 kolonner)" });
                list.Add(new ReportNames { ReportName = "BalancePeriodeLY", ReportDisplayName = "Balance, periode (2 kolonner)" });
                list.Add(new ReportNames { ReportName = "BalancePeriode", ReportDisplayName = "Balance, periode (1 kolonner)" });
                list.Add(new ReportNames { ReportName = "BalanceYear2Date", ReportDisplayName = "Balance, År til dato (1 kolonne)" });
                list.Add(new ReportNames { ReportName = "AbbLinesToCharging", ReportDisplayName = "Abonnementsopkrævning" });
                list.Add(new ReportNames { ReportName = "AO_cost_prices_overview", ReportDisplayName = "AO oversigt(Kostpriser)" });
                list.Add(new ReportNames { ReportName = "AO_overview_lines", ReportDisplayName = "AO oversigt(med linjer)" });
                list.Add(new ReportNames { ReportName = "AO_plukliste", ReportDisplayName = "AO plukliste" });
                list.Add(new ReportNames { ReportName = "AO_realiseret", ReportDisplayName = "AO oversigt(Realiseret)" });
                list.Add(new ReportNames { ReportName = "LandaroList", ReportDisplayName = "Landaro liste" });
                list.Add(new ReportNames { ReportName = "ArOrdre_varegrupper_liste", ReportDisplayName = "AO varegrupper" });
                list.Add(new ReportNames { ReportName = "ArOrdreLabel", ReportDisplayName = "AO ordrelabel" });
                list.Add(new ReportNames { ReportName = "ArOrdreToDo", ReportDisplayName = "AO udskrift 0" });
                list.Add(new ReportNames { ReportName = "ArOrdreToDo1", ReportDisplayName = "AO udskrift 1" });
                list.Add(new ReportNames { ReportName = "ArOrdreToDo2", ReportDisplayName = "AO udskrift 2" });
                list.Add(new ReportNames { ReportName = "ArOrdreToDo3", ReportDisplayName = "AO udskrift 3" });
                list.Add(new ReportNames { ReportName = "ArOrdreToDo4", ReportDisplayName = "AO udskrift 4" });
                list.Add(new ReportNames { ReportName = "ArOrdreToDo5", ReportDisplayName = "AO udskrift 5" });
                list.Add(new ReportNames { ReportName = "ArOrdreToDo6", ReportDisplayName = "AO udskrift 6" });
                list.Add(new ReportNames { ReportName = "ArOrdreToDo7", ReportDisplayName = "AO udskrift 7" });
                list.Add(new ReportNames { ReportName = "ArOrdreToDo8", ReportDisplayName = "AO udskrift 8" });
                list.Add(new ReportNames { ReportName = "ArOrdreToDo9", ReportDisplayName = "AO udskrift 9" });
                list.Add(new ReportNames { ReportName = "WorkOrderCard", ReportDisplayName = "Arbejdsordre kort" });
                list.Add(new ReportNames { ReportName = "WorkOrderDetails", ReportDisplayName = "Arbejdsordre detaljer" });
                list.Add(new ReportNames { ReportName = "ArOrdreToDoOversigt", ReportDisplayName = "AO oversigt" });
                list.Add(new ReportNames { ReportName = "BankSupplierSelectedPosts", ReportDisplayName = "Bank kreditor poster" });
                list.Add(new ReportNames { ReportName = "DB_list", ReportDisplayName = "AO Dækningsbidrag" });
                list.Add(new ReportNames { ReportName = "Deb_Labels", ReportDisplayName = "Debitor label" });
                list.Add(new ReportNames { ReportName = "Deb_sales_specifics", ReportDisplayName = "Debitor statistik" });
                list.Add(new ReportNames { ReportName = "DebitorFakKre", ReportDisplayName = "Salgsfaktura" });
                list.Add(new ReportNames { ReportName = "DebKontoudtog", ReportDisplayName = "Debitor kontoudtog" });
                list.Add(new ReportNames { ReportName = "DebKontoudtogEkstern", ReportDisplayName = "Debitor ekstern kontoudtog" });
                list.Add(new ReportNames { ReportName = "DebKre_Aldersopdelt", ReportDisplayName = "Aldersopdelt" });
                list.Add(new ReportNames { ReportName = "DebKre_overdue_items", ReportDisplayName = "Forfaldsliste" });
                list.Add(new ReportNames { ReportName = "DebRykker", ReportDisplayName = "Rykker" });
                list.Add(new ReportNames { ReportName = "Debs_monthly_sales", ReportDisplayName = "Debitor salg pr.md." });
                list.Add(new ReportNames { ReportName = "Debs_monthly_sales_budget", ReportDisplayName = "Debitor salg pr.md.budget" });
                list.Add(new ReportNames { ReportName = "DebSaldoliste", ReportDisplayName = "Debitor saldoliste" });
                list.Add(new ReportNames { ReportName = "FakturaTransAkt", ReportDisplayName = "Faktura Transaktioner" });
                list.Add(new ReportNames { ReportName = "FinansPosterExp", ReportDisplayName = "Finansposter" });
                list.Add(new ReportNames { ReportName = "FinKontoSpec", ReportDisplayName = "Finanskontospecifikation" });
                list.Add(new ReportNames { ReportName = "FinKontoStam", ReportDisplayName = "Finansstamdata" });
                list.Add(new ReportNames { ReportName = "Inven_parts_level", ReportDisplayName = "Stykliste" });
                list.Add(new ReportNames { ReportName = "Inventory_jounal", ReportDisplayName = "Lagerkladde" });
                list.Add(new ReportNames { ReportName = "Item_sold_stat", ReportDisplayName = "Varesalgsstatistik" });
                list.Add(new ReportNames { ReportName = "Kassekladde", ReportDisplayName = "Kassekladde" });
                list.Add(new ReportNames { ReportName = "Kre_Labels", ReportDisplayName = "Kreditor label" });
                list.Add(new ReportNames { ReportName = "KreditorFakKre", ReportDisplayName = "Købsfaktura" });
                list.Add(new ReportNames { ReportName = "KreKontoudtog", ReportDisplayName = "Kreditor kontoudtog" });
                list.Add(new ReportNames { ReportName = "KreKontoudtogEkstern", ReportDisplayName = "Kreditor ekstern kontoudtog" });
                list.Add(new ReportNames { ReportName = "KreSaldoliste", ReportDisplayName = "Kreditor saldoliste" });
                list.Add(new ReportNames { ReportName = "LabelSalesOrderLine", ReportDisplayName = "Linje label" });
                list.Add(new ReportNames { ReportName = "LagerStykliste", ReportDisplayName = "Stykliste" });
                list.Add(new ReportNames { ReportName = "LagKostPrisGr", ReportDisplayName = "Beholdning /Værdi pr. gruppe" });
                list.Add(new ReportNames { ReportName = "LagKostPrisGrPr", ReportDisplayName = "Beholdning /Værdi pr. gruppe /dato" });
                list.Add(new ReportNames { ReportName = "LagOptaltKladde", ReportDisplayName = "Optællingskladde" });
                list.Add(new ReportNames { ReportName = "LagSaldoliste", ReportDisplayName = "Beholdning /Værdi" });
                list.Add(new ReportNames { ReportName = "LagSalgGruppePris", ReportDisplayName = "Prisliste (Priskode)" });
                list.Add(new ReportNames { ReportName = "LagSalgGruppePrisGr", ReportDisplayName = "Prisliste pr. gruppe (Priskode)" });
                list.Add(new ReportNames { ReportName = "LagSalgPris", ReportDisplayName = "Prisliste" });
                list.Add(new ReportNames { ReportName = "LagSalgPrisGr", ReportDisplayName = "Prisliste pr. gruppe" });
                list.Add(new ReportNames { ReportName = "LagSalgStatGrPr", ReportDisplayName = "Salgsstatistik (Kvartalsvis)" });
                list.Add(new ReportNames { ReportName = "MedarbejOversigt", ReportDisplayName = "Medarbejder oversigt" });
                list.Add(new ReportNames { ReportName = "MpsListe", ReportDisplayName = "Produktion liste" });
                list.Add(new ReportNames { ReportName = "MpsPrint", ReportDisplayName = "Produktion" });
                list.Add(new ReportNames { ReportName = "OrdreFolgeseddel", ReportDisplayName = "Følgeseddel" });
                list.Add(new ReportNames { ReportName = "OrdreOrdre", ReportDisplayName = "Ordrebekræftelse" });
                list.Add(new ReportNames { ReportName = "OrdreOversigt", ReportDisplayName = "Oversigt" });
                list.Add(new ReportNames { ReportName = "OrdrePlukliste", ReportDisplayName = "Plukliste" });
                list.Add(new ReportNames { ReportName = "OrdreTilbud", ReportDisplayName = "Tilbud" });
                list.Add(new ReportNames { ReportName = "PosBetalingsKort", ReportDisplayName = "Betalingskort" });
                list.Add(new ReportNames { ReportName = "PosCount", ReportDisplayName = "Kasseoptælling" });
                list.Add(new ReportNames { ReportName = "PosTurnover", ReportDisplayName = "Omsætning" });
                list.Add(new ReportNames { ReportName = "PurchDeliverynote", ReportDisplayName = "Følgeseddel" });
                list.Add(new ReportNames { ReportName = "PurchRequest", ReportDisplayName = "Forespørgsel" });
                list.Add(new ReportNames { ReportName = "PurchRequisition", ReportDisplayName = "Rekvisition" });
                list.Add(new ReportNames { ReportName = "Sales_Journal", ReportDisplayName = "Salgsjounal" });
                list.Add(new ReportNames { ReportName = "Sales_Journal_02", ReportDisplayName = "Salgsjounal (Ydelse Salg/Materiale)" });
                list.Add(new ReportNames { ReportName = "Sales_Journal_03", ReportDisplayName = "Salgsjounal(Grupperet på leveringsadressen)" });
                list.Add(new ReportNames { ReportName = "ServiceLinesToCharging", ReportDisplayName = "Servicekald" });
                list.Add(new ReportNames { ReportName = "TaxSettlement", ReportDisplayName = "Momsangivelse" });
                list.Add(new ReportNames { ReportName = "TurnoverListCustomer", ReportDisplayName = "Omsætningsliste debitor" });
                list.Add(new ReportNames { ReportName = "TurnoverListSupplier", ReportDisplayName = "Omsætningsliste kreditor" });
                list.Add(new ReportNames { ReportName = "VareLabel", ReportDisplayName = "Varelabel" });
                list.Add(new ReportNames { ReportName = "VareLabelMedPris", ReportDisplayName = "Varelabel med pris" });
                list.Add(new ReportNames { ReportName = "PosReceipt", ReportDisplayName = "Kvittering" });
                list.Add(new ReportNames { ReportName = "PosCashDrawerOpen", ReportDisplayName = "Kasse åbnet" });
                list.Add(new ReportNames { ReportName = "PosGiftCard", ReportDisplayName = "Gavekort" });
                list.Add(new ReportNames { ReportName = "PosCommittee", ReportDisplayName = "Udvalg" });
                list.Add(new ReportNames { ReportName = "PosComplaint", ReportDisplayName = "Reklamation" });
                list.Add(new ReportNames { ReportName = "FinansKartotekExp", ReportDisplayName = "Finanskartotek" });

                if (GlobalVar.ReportNameList != null)
                {
                    GlobalVar.ReportNameList.Clear();
                }

                GlobalVar.ReportNameList = list;
            }

            return GlobalVar.ReportNameList;
        }

        /// <summary>
        /// Denmark - Virks Standard - Get VAT codes
        /// </summary>
        public static List<Landaro.Utilities.BusinessAuthorityStandard_DK.VATcodes> Standard_DK_VATcodes()
        {
            if (GlobalVar.Standard_DK_VATcodes == null)
            {
                List<Landaro.Utilities.BusinessAuthorityStandard_DK.VATcodes> list = new List<Landaro.Utilities.BusinessAuthorityStandard_DK.VATcodes>();

                // Get path of application
                string appPath = AppDomain.CurrentDomain.BaseDirectory;
                // The path is the application base directory plus \Data\Standard_DK_VATcodes.csv.
                // This open is outside the per-line try, so if the file cannot be opened the
                // exception leaves this method, nothing is cached, and the next call tries again.
                using (StreamReader sr = new StreamReader(appPath + @"\Data\Standard_DK_VATcodes.csv"))
                {
                    while (!sr.EndOfStream)
                    {
                        // Each line is parsed inside its own try. A line that fails, because it
                        // has fewer than fourteen fields or a non-boolean value in one of the last
                        // five, is dropped without notice and reading continues with the next
                        // line.
                        try
                        {
                            string line = sr.ReadLine();
                            // Fields are split on every semicolon with no quoting support, so a
                            // semicolon inside a text field such as Guidance shifts all later
                            // columns.
                            string[] cols = line.Split(';');
                            // The first nine fields are kept as text, so VATRatePct stays a string
                            // such as "25" and is never parsed. Fields ten to fourteen become
                            // booleans: an empty field means false, and Convert.ToBoolean accepts
                            // "True" or "false" in any letter case but throws on values such as
                            // "1" or "yes". Fields after the fourteenth are ignored.
                            list.Add(new Landaro.Utilities.BusinessAuthorityStandard_DK.VATcodes()
                            {
                                Category = cols[0] ?? "",
                                FlowDirection = cols[1] ?? "",
                                Headline = cols[2] ?? "",
                                VATRatePct = cols[3] ?? "",
                                RightOfDeduction = cols[4] ?? "",
                                VATCodeDesignation = cols[5] ?? "",
                                VATCode = cols[6] ?? "",
                                VATDeclaration = cols[7] ?? "",
                                Guidance = cols[8] ?? "",
                                ExclusiveTradeDK = (!string.IsNullOrEmpty(Convert.ToString(cols[9]))) ? Convert.ToBoolean(cols[9]) : false,
                                ExclusiveTradeDK_MixedActivities = (!string.IsNullOrEmpty(Convert.ToString(cols[10]))) ? Convert.ToBoolean(cols[10]) : false,
                                AlsoTradeWithForeignCountries = (!string.IsNullOrEmpty(Convert.ToString(cols[11]))) ? Convert.ToBoolean(cols[11]) : false,
                                AlsoTradeWithForeignCountries_MixedActivities = (!string.IsNullOrEmpty(Convert.ToString(cols[12]))) ? Convert.ToBoolean(cols[12]) : false,
                                SpecialCodes = (!string.IsNullOrEmpty(Convert.ToString(cols[13]))) ? Convert.ToBoolean(cols[13]) : false
                            });
                        }
                        catch (Exception) { }
                    }
                }

                if (GlobalVar.Standard_DK_VATcodes != null)
                {
                    GlobalVar.Standard_DK_VATcodes.Clear();
                }

                // Lines that failed are simply absent from the stored list, so its count can be
                // lower than the number of lines in the file.
                GlobalVar.Standard_DK_VATcodes = list;
            }

            return GlobalVar.Standard_DK_VATcodes;
        }

        /// <summary>
        /// Denmark - Virks Standard - Get chart of accounts
        /// </summary>
        public static List<Landaro.Utilities.BusinessAuthorityStandard_DK.ChartOfAccounts> Standard_DK_ChartOfAccounts()
        {
            // This uses the same load-once pattern as the VAT codes, reading a four-column file
            // from the same Data folder.
            if (GlobalVar.Standard_DK_ChartOfAccounts == null)
            {
                List<Landaro.Utilities.BusinessAuthorityStandard_DK.ChartOfAccounts> list = new List<Landaro.Utilities.BusinessAuthorityStandard_DK.ChartOfAccounts>();

                // Get path of application
                string appPath = AppDomain.CurrentDomain.BaseDirectory;
                // As with the VAT codes, a file that cannot be opened throws to the caller and
                // leaves the cache null for the next attempt.
                using (StreamReader sr = new StreamReader(appPath + @"\Data\Standard_DK_ChartOfAccounts.csv"))
                {
                    while (!sr.EndOfStream)
                    {
                        try
                        {
                            string line = sr.ReadLine();
                            string[] cols = line.Split(';');
                            // No is parsed with Convert.ToInt32, so an empty first field gives 0,
                            // while text that is not an integer or is beyond the Int32 range
                            // throws and drops that line. For example,
                            // "1010;Sales;Income;Operating" yields No 1010 and the three texts.
                            // Lines with fewer than four fields are dropped, and fields after the
                            // fourth are ignored.
                            list.Add(new Landaro.Utilities.BusinessAuthorityStandard_DK.ChartOfAccounts()
                            {
                                No = (!string.IsNullOrEmpty(Convert.ToString(cols[0]))) ? Convert.ToInt32(cols[0]) : 0,
                                Name = cols[1] ?? "",
                                Category = cols[2] ?? "",
                                Type = cols[3] ?? ""
                            });
                        }
                        catch (Exception) { }
                    }
                }

                if (GlobalVar.Standard_DK_ChartOfAccounts != null)
                {
                    GlobalVar.Standard_DK_ChartOfAccounts.Clear();
                }

                GlobalVar.Standard_DK_ChartOfAccounts = list;
            }

            return GlobalVar.Standard_DK_ChartOfAccounts;
        }
    }
}
