/*
 * Keeps static caches on GlobalVar and on several settings classes in step with the database. Each
 * upd_ method reloads its cache in three cases: SkipTblCheck is true, the cache is null (or, for
 * some lists, empty), or ListNeedsUpdate reports that the backing table changed after last_run.
 * Otherwise it leaves the cache untouched. ListNeedsUpdate only sees the change times that
 * FillTblToList loads into TblToList, so change-driven reloads depend on that list having been
 * filled first. Most loaders come in pairs: one takes the caller's context so several loads can
 * share it, the other opens and disposes its own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Landaro.DAL;
using Landaro.Utilities.EF;
using Landaro.Utilities;
using Landaro.Parameters;

namespace Landaro.Functions
{
    public class UpdInMemoryLists
    {
        public UpdInMemoryLists() { }

        /// <summary>
        /// Holds one (table name, latest change time) pair per database table. FillTblToList
        /// replaces the whole list at once, and ListNeedsUpdate reads it. While it is empty, no
        /// table ever counts as changed.
        /// </summary>
        public static List<Tuple<string, DateTime>> TblToList = new List<Tuple<string, DateTime>>();

        /// <summary>
        /// Default cut-off time for ListNeedsUpdate. It is set when the class is first initialized.
        /// Only change times strictly later than this value trigger reloads.
        /// </summary>
        public static DateTime last_run = DateTime.Now;

        /// <summary>
        /// Loads the active company's single record. FirstOrDefault yields null when no row
        /// matches, and the fallback below then replaces that null.
        /// </summary>
        public static void upd_CompanyInfo(bool SkipTblCheck, LandaroStdDirectoriesEntities DataContext)
        {
            // The negated conjunction is true when SkipTblCheck is true or the cache is null. For
            // example, SkipTblCheck=false with a cached record gives !(true && true) = false, so
            // the reload happens only if FIRMINFO changed after last_run. Because of the short
            // circuit, ListNeedsUpdate is not even called when the left side is already true.
            if (!(!SkipTblCheck && GlobalVar.CompanyInfo != null) || ListNeedsUpdate("FIRMINFO"))
            {
                var result = DataContext.FIRMINFO.Where(w => w.Company == GlobalVar.ActiveId).FirstOrDefault();

                GlobalVar.CompanyInfo = result;
            }

            // After this line the cache is never null, so callers can read fields without null
            // checks. An empty FIRMINFO stands in when the company has no row.
            if (GlobalVar.CompanyInfo == null)
                GlobalVar.CompanyInfo = new FIRMINFO();
        }
        /// <summary>
        /// Opens a context on the connection string returned by EF_Tools.ChangeConnStr and disposes
        /// it after the single load. Use the other overload to share one context across several
        /// loads.
        /// </summary>
        public static void upd_CompanyInfo(bool SkipTblCheck)
        {
            using (LandaroStdDirectoriesEntities DataContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                upd_CompanyInfo(SkipTblCheck, DataContext);
            }
        }


        public static void upd_EmployeeList(bool SkipTblCheck, LandaroStdDirectoriesEntities DataContext)
        {

            if (!(!SkipTblCheck && GlobalVar.EmployeeList != null) || ListNeedsUpdate("Medarbejder"))
            {
                // All employees of the active company, in database order, because no OrderBy is
                // applied.
                var result = DataContext.Medarbejder.Where(w => w.Company == GlobalVar.ActiveId).ToList();

                GlobalVar.EmployeeList = result;
            }

            if (GlobalVar.EmployeeList == null)
                GlobalVar.EmployeeList = new List<Medarbejder>();
        }
        public static void upd_EmployeeList(bool SkipTblCheck)
        {
            using (LandaroStdDirectoriesEntities DataContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                upd_EmployeeList(SkipTblCheck, DataContext);
            }
        }


        public static void upd_AppUser(bool SkipTblCheck, LandaroStdDirectoriesEntities DataContext)
        {
            if (!(!SkipTblCheck && GlobalVar.AppUser != null) || ListNeedsUpdate("AppUsers"))
            {
                // Keyed on the current user id, not the company, so switching company alone does
                // not change the query. FIRMINFO, Medarbejder and AppUsers reload on null only,
                // not on an empty list.
                var result = DataContext.AppUsers.Where(w => w.Id == GlobalVar._CurrentUserId).FirstOrDefault();

                GlobalVar.AppUser = result;
            }

            if (GlobalVar.AppUser == null)
                GlobalVar.AppUser = new AppUsers();
        }
        public static void upd_AppUser(bool SkipTblCheck)
        {
            using (LandaroStdDirectoriesEntities DataContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                upd_AppUser(SkipTblCheck, DataContext);
            }
        }

        public static void upd_UserInfoList(bool SkipTblCheck, LandaroStdDirectoriesEntities DataContext)
        {
            // Unlike the loaders above, this test also treats an empty list as stale. A company
            // with no matching rows is therefore queried again on every call.
            if (!(!SkipTblCheck && GlobalVar.UserInfoList != null && GlobalVar.UserInfoList.Count > 0) || ListNeedsUpdate("user_info"))
            {
                // Filters on both the active company and the current user, so the cache holds only
                // this user's rows for this company.
                var result = DataContext.user_info.Where(w => w.Company == GlobalVar.ActiveId && w.AppUsers_id == GlobalVar._CurrentUserId).ToList();

                GlobalVar.UserInfoList = result;
            }

            if (GlobalVar.UserInfoList == null)
                GlobalVar.UserInfoList = new List<user_info>();
        }
        public static void upd_UserInfoList(bool SkipTblCheck)
        {
            using (LandaroStdDirectoriesEntities DataContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                upd_UserInfoList(SkipTblCheck, DataContext);
            }
        }


        public static void upd_FinancialAccountList(bool SkipTblCheck, LandaroStdDirectoriesEntities DataContext)
        {
            if (!(!SkipTblCheck && GlobalVar.FinancialAccountList != null && GlobalVar.FinancialAccountList.Count > 0) || ListNeedsUpdate("FinansKonti"))
            {
                // Sorted by account_no so the cached list can be shown or scanned in account order
                // without re-sorting.
                var result = DataContext.FinansKonti.Where(w => w.Company == GlobalVar.ActiveId).OrderBy(ob => ob.account_no).ToList();

                GlobalVar.FinancialAccountList = result;
            }
            if (GlobalVar.FinancialAccountList == null)
                GlobalVar.FinancialAccountList = new List<FinansKonti>();
        }
        public static void upd_FinancialAccountList(bool SkipTblCheck)
        {
            using (LandaroStdDirectoriesEntities DataContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                upd_FinancialAccountList(SkipTblCheck, DataContext);
            }
        }

        public static void upd_FinancePeriodList(bool SkipTblCheck, LandaroStdDirectoriesEntities DataContext)
        {
            if (!(!SkipTblCheck && GlobalVar.FinancePeriodList != null && GlobalVar.FinancePeriodList.Count > 0) || ListNeedsUpdate("finance_period"))
            {
                // Sorted by start_date, then by month to break ties between periods that share a
                // start date.
                var result = DataContext.finance_period.Where(w => w.Company == GlobalVar.ActiveId).OrderBy(ob => ob.start_date).ThenBy(ob => ob.month).ToList();

                GlobalVar.FinancePeriodList = result;
            }
            if (GlobalVar.FinancePeriodList == null) 
                GlobalVar.FinancePeriodList = new List<finance_period>();
        }
        public static void upd_FinancePeriodList(bool SkipTblCheck)
        {
            using (LandaroStdDirectoriesEntities DataContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                upd_FinancePeriodList(SkipTblCheck, DataContext);
            }
        }

        public static void upd_ZipCodeList(bool SkipTblCheck, LandaroStdDirectoriesEntities DataContext)
        {
            if (!(!SkipTblCheck && GlobalVar.ZipCodeList != null && GlobalVar.ZipCodeList.Count > 0) || ListNeedsUpdate("ZIP"))
            {
                // This is the only list loaded without a company filter; every ZIP row goes into
                // the cache.
                var result = DataContext.ZIP.OrderBy(ob => ob.PostNr).ToList();

                GlobalVar.ZipCodeList = result;
            }

            if (GlobalVar.ZipCodeList == null)
                GlobalVar.ZipCodeList = new List<Landaro.Utilities.EF.ZIP>();
        }
        public static void upd_ZipCodeList(bool SkipTblCheck)
        {
            using (LandaroStdDirectoriesEntities DataContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                upd_ZipCodeList(SkipTblCheck, DataContext);
            }
        }

        public static void upd_VatCodeList(bool SkipTblCheck, LandaroStdDirectoriesEntities DataContext)
        {
            if (!(!SkipTblCheck && GlobalVar.VatCodeList != null && GlobalVar.VatCodeList.Count > 0) || ListNeedsUpdate("tax_code"))
            {
                // Keeps only rows with is_active true. Inactive tax codes are absent from the
                // cache even though they stay in the table.
                var result = DataContext.tax_code.Where(w => w.Company == GlobalVar.ActiveId && w.is_active == true).OrderBy(ob => ob.vat_code_txt).ToList();

                GlobalVar.VatCodeList = result;
            }

            if (GlobalVar.VatCodeList == null)
                GlobalVar.VatCodeList = new List<Landaro.Utilities.EF.tax_code>();
        }
        public static void upd_VatCodeList(bool SkipTblCheck)
        {
            using (LandaroStdDirectoriesEntities DataContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                upd_VatCodeList(SkipTblCheck, DataContext);
            }
        }


        public static void upd_CurrencyList(bool SkipTblCheck, LandaroStdDirectoriesEntities DataContext)
        {
            if (!(!SkipTblCheck && GlobalVar.CurrencyList != null && GlobalVar.CurrencyList.Count > 0) || ListNeedsUpdate("VALUTA"))
            {
                // Currency rows for the active company, sorted by the Valuta column.
                var result = DataContext.VALUTA.Where(w => w.Company == GlobalVar.ActiveId).OrderBy(ob => ob.Valuta).ToList();

                GlobalVar.CurrencyList = result;
            }

            if (GlobalVar.CurrencyList == null)
                GlobalVar.CurrencyList = new List<VALUTA>();
        }
        public static void upd_CurrencyList(bool SkipTblCheck)
        {
            using (LandaroStdDirectoriesEntities DataContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                upd_CurrencyList(SkipTblCheck, DataContext);
            }
        }


        public static void upd_FixedAccounts(bool SkipTblCheck, LandaroStdDirectoriesEntities DataContext)
        {
            // Single-record load like upd_CompanyInfo: a missing row leaves null, which the next
            // statement replaces with an empty FasteKonti.
            if (!(!SkipTblCheck && GlobalVar.FixedAccounts != null) || ListNeedsUpdate("FasteKonti"))
                GlobalVar.FixedAccounts = DataContext.FasteKonti.Where(w => w.Company == GlobalVar.ActiveId).FirstOrDefault();

            if (GlobalVar.FixedAccounts == null)
                GlobalVar.FixedAccounts = new Landaro.Utilities.EF.FasteKonti();
        }
        public static void upd_FixedAccounts(bool SkipTblCheck)
        {
            using (LandaroStdDirectoriesEntities DataContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                upd_FixedAccounts(SkipTblCheck, DataContext);
            }
        }

        public static void upd_TermsOfPayment(bool SkipTblCheck, LandaroStdDirectoriesEntities DataContext)
        {
            if (!(!SkipTblCheck && GlobalVar.TermsOfPayment != null) || ListNeedsUpdate("BETALBET"))
            {
                // Reload happens on null only, so an empty cached list is kept until a forced or
                // change-driven reload.
                var result = DataContext.BETALBET.Where(w => w.Company == GlobalVar.ActiveId).ToList();

                GlobalVar.TermsOfPayment = result;
            }
            if (GlobalVar.TermsOfPayment == null)
                GlobalVar.TermsOfPayment = new List<BETALBET>();
        }
        public static void upd_TermsOfPayment(bool SkipTblCheck)
        {
            using (LandaroStdDirectoriesEntities DataContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                upd_TermsOfPayment(SkipTblCheck, DataContext);
                //All must be set after db updates, this is outside so it's always updated
                if (GlobalVar.TermsOfPayment == null)
                    GlobalVar.TermsOfPayment = new List<BETALBET>();
            }
        }


        /// <summary>
        /// Uses the same staleness test as the other lists, but the reload goes through
        /// ProductTools.GetStaticProductsList instead of a context. This method itself never
        /// assigns ProductList and adds no empty-list fallback.
        /// </summary>
        public static void upd_ProductList(bool SkipTblCheck)
        {
            if (!(!SkipTblCheck && GlobalVar.ProductList != null && GlobalVar.ProductList.Count > 0) || ListNeedsUpdate("VARE"))
            {
                ProductTools.GetStaticProductsList(false, developer_settings.Setting00013, false);
            }
        }

        public static void upd_CustomerList(bool SkipTblCheck, LandaroStdDirectoriesEntities DataContext)
        {
            if (!(!SkipTblCheck && GlobalVar.CustomerList != null) || ListNeedsUpdate("Debitor"))
            {
                // Customer rows for the active company. There is no ordering and no fallback
                // beyond an empty list.
                var result = DataContext.Debitor.Where(w => w.Company == GlobalVar.ActiveId).ToList();

                GlobalVar.CustomerList = result;
            }

            if (GlobalVar.CustomerList == null)
                GlobalVar.CustomerList = new List<Debitor>();
        }
        public static void upd_CustomerList(bool SkipTblCheck)
        {
            using (LandaroStdDirectoriesEntities DataContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                upd_CustomerList(SkipTblCheck, DataContext);
            }
        }

        public static void upd_SupplierList(bool SkipTblCheck, LandaroStdDirectoriesEntities DataContext)
        {
            // Unlike most loaders, this one has only the overload that takes a context, so the
            // caller must supply and dispose it.
            if (!(!SkipTblCheck && GlobalVar.SupplierList != null) || ListNeedsUpdate("Kreditor"))
            {
                var result = DataContext.Kreditor.Where(w => w.Company == GlobalVar.ActiveId).ToList();

                GlobalVar.SupplierList = result;
            }

            if (GlobalVar.SupplierList == null)
                GlobalVar.SupplierList = new List<Landaro.Utilities.EF.Kreditor>();
        }


        #region Company Settings
        public static void upd_company_settings(bool SkipTblCheck)
        {
            // Here the cache test is whether the settings already belong to the active company, so
            // switching company forces a reload. Company and developer settings watch FIRMINFO,
            // while the methods below watch the Parameters table.
            if (!(!SkipTblCheck && company_settings.company == GlobalVar.ActiveId) || ListNeedsUpdate("FIRMINFO"))
                company_settings.settings = GlobalVar.ActiveId;
        }

        public static void upd_developer_settings(bool SkipTblCheck)
        {
            if (!(!SkipTblCheck && developer_settings.company == GlobalVar.ActiveId) || ListNeedsUpdate("FIRMINFO"))
                developer_settings.settings = GlobalVar.ActiveId;
        }

        public static void upd_current_employee(bool SkipTblCheck)
        {
            // Compared against the current employee id rather than the company, so the reload
            // follows a change of employee.
            if (!(!SkipTblCheck && current_employee.employee_id == GlobalVar._CurrentMedarbejderId) || ListNeedsUpdate("Parameters"))
                current_employee.settings = GlobalVar._CurrentMedarbejderId;
        }
        public static void upd_current_user(bool SkipTblCheck)
        {
            // Same pattern keyed on the current user id, reloading when another user becomes
            // current or Parameters changed.
            if (!(!SkipTblCheck && current_user.user_id == GlobalVar._CurrentUserId) || ListNeedsUpdate("Parameters"))
                current_user.settings = GlobalVar._CurrentUserId;
        }


        /// <summary>
        /// From here on, reloads go through set_settings with the active company id instead of
        /// assigning a settings property. The test is the same: forced, a company mismatch, or a
        /// Parameters change.
        /// </summary>
        public static void upd_creditor_settings(bool SkipTblCheck)
        {
            if (!(!SkipTblCheck && creditor_settings.company == GlobalVar.ActiveId) || ListNeedsUpdate("Parameters"))
                creditor_settings.set_settings(GlobalVar.ActiveId);
        }

        public static void upd_crm_settings(bool SkipTblCheck)
        {
            if (!(!SkipTblCheck && crm_settings.company == GlobalVar.ActiveId) || ListNeedsUpdate("Parameters"))
                crm_settings.set_settings(GlobalVar.ActiveId);
        }

        public static void upd_finance_settings(bool SkipTblCheck)
        {
            if (!(!SkipTblCheck && finance_settings.company == GlobalVar.ActiveId) || ListNeedsUpdate("Parameters"))
                finance_settings.set_settings(GlobalVar.ActiveId);
        }

        public static void upd_generally_settings(bool SkipTblCheck)
        {
            if (!(!SkipTblCheck && generally_settings.company == GlobalVar.ActiveId) || ListNeedsUpdate("Parameters"))
                generally_settings.set_settings(GlobalVar.ActiveId);
        }

        public static void upd_inventory_settings(bool SkipTblCheck)
        {
            if (!(!SkipTblCheck && inventory_settings.company == GlobalVar.ActiveId) || ListNeedsUpdate("Parameters"))
                inventory_settings.set_settings(GlobalVar.ActiveId);
        }

        public static void upd_mailservice_settings(bool SkipTblCheck)
        {
            if (!(!SkipTblCheck && mailservice_settings.company == GlobalVar.ActiveId) || ListNeedsUpdate("Parameters"))
                mailservice_settings.set_settings(GlobalVar.ActiveId);
        }

        public static void upd_mps_settings(bool SkipTblCheck)
        {
            if (!(!SkipTblCheck && mps_settings.company == GlobalVar.ActiveId) || ListNeedsUpdate("Parameters"))
                mps_settings.set_settings(GlobalVar.ActiveId);
        }

        public static void upd_pos_settings(bool SkipTblCheck)
        {
            if (!(!SkipTblCheck && pos_settings.company == GlobalVar.ActiveId) || ListNeedsUpdate("Parameters"))
                pos_settings.set_settings(GlobalVar.ActiveId);
        }

        public static void upd_sales_settings(bool SkipTblCheck)
        {
            if (!(!SkipTblCheck && sales_settings.company == GlobalVar.ActiveId) || ListNeedsUpdate("Parameters"))
                sales_settings.set_settings(GlobalVar.ActiveId);
        }

        public static void upd_ShipmondoParameters(bool SkipTblCheck)
        {
            if (!(!SkipTblCheck && ShipmondoParameters.company == GlobalVar.ActiveId) || ListNeedsUpdate("Parameters"))
                ShipmondoParameters.set_settings(GlobalVar.ActiveId);
        }

        public static void upd_workorder_settings(bool SkipTblCheck)
        {
            if (!(!SkipTblCheck && workorder_settings.company == GlobalVar.ActiveId) || ListNeedsUpdate("Parameters"))
                workorder_settings.set_settings(GlobalVar.ActiveId);
        }

        #endregion






        /// <summary>
        /// Rebuilds TblToList from the database's latest change times per table. On any exception
        /// the error is logged and the list keeps whatever it held before the failure, because it
        /// is replaced only after reading.
        /// </summary>
        public static void FillTblToList()
        {
            // Any failure below, including the database call or a cast, falls through to the catch
            // block and only logs.
            try
            {
                using (db_conn conn = new db_conn("UpdInMemoryLists FillTblToList"))
                {
                    // Runs on the same connection before the change times are read.
                    db_app_users_func.upd_add_app_users_conn(conn);

                    // Rows are collected into a fresh list so the static list is swapped in one
                    // assignment, never seen half built.
                    List<Tuple<string, DateTime>> list = new List<Tuple<string, DateTime>>();

                    DataTable dt = conn.GetLastestChangesInDb(conn);

                    foreach (DataRow row in dt.Rows)
                    {
                        // Column 0 must hold the table name and column 1 the change time. A row
                        // whose values do not cast to string and DateTime throws, and the whole
                        // refresh is abandoned.
                        Tuple<string, DateTime> tuple = Tuple.Create((string)row[0], (DateTime)row[1]);
                        list.Add(tuple);
                    }

                    // From this point ListNeedsUpdate compares against the new change times.
                    TblToList = list;

                }
            }
            catch (Exception ex)
            {
                // The second argument turns the current time into a name-safe token by replacing
                // slashes and spaces with underscores and dropping colons. For example, a time
                // part "3:05:07" becomes "30507". The exact text follows the current culture's
                // date format.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "MainFormLandaro.cs bw_InMemoryData_DoWork (#)", ex, "");
            }
        }

        /// <summary>
        /// Checks the table against last_run; the overload below accepts any cut-off time.
        /// </summary>
        public static bool ListNeedsUpdate(string DbTbl)
        {
           return ListNeedsUpdate(DbTbl, last_run);            
        }
        /// <summary>
        /// Returns true when TblToList has an entry for DbTbl whose change time is strictly later
        /// than LastCheck.
        /// </summary>
        public static bool ListNeedsUpdate(string DbTbl, DateTime LastCheck)
        {
            // The name match ignores case through ToLower on both sides, and null entries are
            // skipped. For example, with ("Debitor", 10:05) in the list and LastCheck 10:00,
            // "DEBITOR" matches and 10:05 > 10:00 gives true. An entry at exactly 10:00 gives
            // false.
            var result = TblToList.Where(w => w != null && w.Item1.ToLower() == DbTbl.ToLower() && w.Item2 > LastCheck);

            // Any() stops at the first match, so duplicate entries for one table cost nothing
            // extra.
            if (result.Any()) return true;
            else return false;
        }
    }
}
