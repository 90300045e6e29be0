/*
 * Pushes local appointments, debtors, time entry types and products to the mobile app's web API,
 * and stores the app id that comes back on the matching local row. Most methods choose POST when
 * no app record or id is known and PUT otherwise. They build a JSON body by joining strings,
 * passing text fields through remove_unwanted_char, and call a LandaroMobileAPI method that takes
 * the app id by ref. The customer, hour type and single-product methods then open their own Entity
 * Framework context to write that id into mobil_id. The bulk product path serializes DTOs with
 * Newtonsoft.Json and writes all returned ids in one SQL update through a temporary table.
 */
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using Landaro.Utilities.ScheduleEntities;
using static Landaro.Utilities.ProductEnities;
using Landaro.Shared_forms.Schedule;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using EntityState = System.Data.Entity.EntityState;

namespace Landaro.ThirdParty.LandaroMobile
{
    using Vare = Landaro.Utilities.EF.Vare;

    public partial class LandaroMobileFunctions
    {
        /// <summary>
        /// One wait form is created by the static initializer and shared by every caller of this
        /// class.
        /// </summary>
        public static WaitFormSmall loader_runWaitForm = new WaitFormSmall();

        /// <summary>
        /// Sends one appointment to the app. All the work runs synchronously on the calling thread
        /// and a completed task is returned at the end, so awaiting it adds no asynchrony. A null
        /// appointment returns at once with no call.
        /// </summary>
        public static Task CalendarLandaroToApp_Single(AppointmentDetails LandaroAppointment, IProgress<string> progress)
        {
            if (LandaroAppointment != null)
            {
                using (var context_ef = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    // The local key is parsed into id for the API call. A data_key that is not an
                    // integer leaves id at 0, and the discard shows that the success flag is
                    // ignored.
                    _ = Int32.TryParse(Convert.ToString(LandaroAppointment.data_key), out int id);
                    OPGHVD_TMP workorderTmp = null;
                    OPGHVD workorder = null;
                    string WorkorderMobilId = "";


                    // Only workorder appointments with a nonzero number get a linked work order
                    // id. Every other appointment sends an empty workOrderId.
                    if (LandaroAppointment.appointment_type == "workorder" && LandaroAppointment.work_order_no != 0)
                    {
                        // The lookup fills one of two refs. The temporary work order row is
                        // checked first, so its mobil_id wins when both are found.
                        Landaro.Functions.WoFunctions.GetWorkorderOnNo(ref workorderTmp, ref workorder, LandaroAppointment.work_order_no, context_ef, true);
                        if (workorderTmp != null)
                        {
                            WorkorderMobilId = workorderTmp.mobil_id;
                        }
                        else if (workorder != null)
                        {
                            WorkorderMobilId = workorder.mobil_id;
                        }
                    }


                    // A non-numeric owner_key gives 0, which matches only an employee whose Id is
                    // 0. With no match, employeeId is sent empty.
                    int.TryParse(LandaroAppointment.owner_key, out int OwnerKey);
                    Medarbejder AssContactPerson = Landaro.Functions.InMemoryLists.Employees().FirstOrDefault(w => w.Id == OwnerKey);
                    string AssMobilId = "";
                    if (AssContactPerson != null)
                    {
                        AssMobilId = AssContactPerson.mobil_id;
                    }

                    string AppId = LandaroAppointment.mobil_id;
                    string method = "";
                    // An appointment that has never been sent has no mobil_id and is created with
                    // POST. One that already carries an app id is updated with PUT.
                    if (string.IsNullOrEmpty(AppId)) { method = "POST"; } else { method = "PUT"; }

                    DateTime timeStart = LandaroAppointment.start_datetime;
                    DateTime timeEnd = LandaroAppointment.end_datetime;

                    // All-day events are widened to a whole day. A 09:30 start becomes midnight of
                    // that day, and the end becomes midnight of the next day whatever end time was
                    // stored.
                    if (LandaroAppointment.all_day_event)
                    {
                        timeStart = timeStart.Date;
                        timeEnd = timeStart.AddDays(1).Date;
                    }


                    // Dates are written with the pattern yyyy-MM-dd'T'HH:mm:ss and no time zone.
                    // The work order and employee ids go in as they are, while text fields are
                    // filtered so that a quote in a subject or description does not end its JSON
                    // string.
                    string strJson = "{\"id\": \"" + remove_unwanted_char(LandaroAppointment.mobil_id) + "\"," +
                        "\"title\": \"" + remove_unwanted_char(LandaroAppointment.subject) + "\"," +
                        "\"description\": \"" + remove_unwanted_char(LandaroAppointment.description) + "\"," +
                        "\"startDate\": \"" + timeStart.ToString("yyyy-MM-dd'T'HH:mm:ss") + "\"," +
                        "\"endDate\": \"" + timeEnd.ToString("yyyy-MM-dd'T'HH:mm:ss") + "\"," +
                        "\"workOrderId\": \"" + WorkorderMobilId + "\"," +
                        "\"employeeId\": \"" + AssMobilId + "\"," +
                        "\"timeRegistrationId\": \"" + remove_unwanted_char(LandaroAppointment.mobil_timereg_id) + "\"," +
                        "\"hourTypeId\": \"" + remove_unwanted_char(LandaroAppointment.internal_type_mobil_id) + "\"," +
                        "}";


                    //Makecall
                    LandaroMobileAPI.ApiPostPutAppointmentsOnID(id, ref AppId, strJson, method, false);
                }
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Creates or updates the app customer for a local debtor. It first makes sure an app
        /// address exists, then sends the customer with that address id and saves the returned
        /// customer id on the debtor row. A null AppCustomer forces creation of both the address
        /// and the customer.
        /// </summary>
        public static Customer CustomerLandaroToApp(Debitor LandaroCustomer, Customer AppCustomer, string AppCompanyId)
        {
            Customer ReturnObject = new Customer();
            string method = "";

            if (AppCustomer != null)
            {
                method = "PUT";
            }
            else
            {
                method = "POST";
            }


            // Only WebException is caught at this level. Address failures are caught separately
            // below, so a failed address call does not stop the customer call.
            try
            {
                //AddressId
                string CustomerId = "";
                string AddressId = "";
                // An existing customer supplies both ids, so an update keeps the same app customer
                // and tries to reuse its address.
                if (AppCustomer != null)
                {
                    CustomerId = AppCustomer.Id;
                    AddressId = AppCustomer.Address.Id;
                }

                // A stored address id is reused only if the app still returns that address. When
                // the lookup gives null, AddressId is cleared so the creation branch below runs
                // instead.
                if (!string.IsNullOrEmpty(AddressId))
                {
                    Address address = LandaroMobileAPI.ApiGetAddressesOnID(AddressId, false);
                    if (address != null)
                    {
                        try
                        {
                            // The whole first address line goes into streetName and streetNumber
                            // is always a single dot, so the address reaches the app as one text
                            // line with a placeholder number.
                            string strJsonAdd = "{\"id\": \"" + address.Id + "\"," +
                              "\"streetName\": \"" + remove_unwanted_char(LandaroCustomer.Adresse1) + "\"," +
                              "\"streetNumber\": \".\"," +
                              "\"postalCode\": \"" + remove_unwanted_char(LandaroCustomer.PostNr) + "\"," +
                              "\"cityName\": \"" + remove_unwanted_char(LandaroCustomer.Bynavn) + "\"," +
                              "\"countryName\": \"" + remove_unwanted_char(LandaroCustomer.Land) + "\"," +
                              "\"companyId\": \"" + AppCompanyId + "\"}";
                            Address ReturnAddress = LandaroMobileAPI.ApiPostPutAddressesOnID(ref AddressId, strJsonAdd, "PUT", false);
                        }
                        catch (Exception ex)
                        {
                            // Any exception from the address update is logged through the debug
                            // error dialog, and the method carries on with the existing AddressId.
                            Log_files.DebugErrorDialoge("", ex);
                        }
                    }
                    else
                    {
                        AddressId = "";
                    }
                }


                // This branch runs for new customers, for customers without an address, and when
                // the stored address no longer exists in the app.
                if (string.IsNullOrEmpty(AddressId))
                {
                    //Address show den opret
                    try
                    {
                        string strJsonAdd = "{\"id\": \"\"," +
                       "\"streetName\": \"" + remove_unwanted_char(LandaroCustomer.Adresse1) + "\"," +
                       "\"streetNumber\": \".\"," +
                       "\"postalCode\": \"" + remove_unwanted_char(LandaroCustomer.PostNr) + "\"," +
                       "\"cityName\": \"" + remove_unwanted_char(LandaroCustomer.Bynavn) + "\"," +
                       "\"countryName\": \"" + remove_unwanted_char(LandaroCustomer.Land) + "\"," +
                       "\"companyId\": \"" + AppCompanyId + "\"}";
                        // AddressId goes in empty and by ref, and the value it holds afterwards
                        // goes into the customer body. If the POST throws, the error is logged and
                        // the customer is sent with whatever AddressId then holds, possibly empty.
                        Address ReturnAddress = LandaroMobileAPI.ApiPostPutAddressesOnID(ref AddressId, strJsonAdd, "POST", false);
                    }
                    catch (Exception ex)
                    {
                        Log_files.DebugErrorDialoge("", ex);
                    }
                }

                //Make telefon number is right
                string PhoneNumber = LandaroCustomer.Telefon != null ? new string(LandaroCustomer.Telefon.Where(char.IsDigit).ToArray()).Trim() : "";
                // Both numbers are reduced to digits only, so "+45 12-34" becomes "451234". A null
                // field becomes an empty string.
                string MobileNumber = LandaroCustomer.Mobil != null ? new string(LandaroCustomer.Mobil.Where(char.IsDigit).ToArray()).Trim() : "";
                // Each number falls back to the other. A debtor with only one number sends it in
                // both fields, and one with neither sends two empty fields.
                if (string.IsNullOrEmpty(PhoneNumber) && !string.IsNullOrEmpty(MobileNumber))
                {
                    PhoneNumber = MobileNumber;
                }

                if (string.IsNullOrEmpty(MobileNumber) && !string.IsNullOrEmpty(PhoneNumber))
                {
                    MobileNumber = PhoneNumber;
                }

                string website = LandaroCustomer.Homepage?.ToLower().Replace("https://", "").Replace("http://", "") ?? string.Empty;
                string email = LandaroCustomer.Email?.Trim().ToLower() ?? string.Empty;
                // An email that fails IsValidEmail is sent empty rather than rejected, so one bad
                // address does not block the customer.
                if (string.IsNullOrEmpty(email) || !email.IsValidEmail())
                {
                    email = "";
                }
                // erpNumber carries the debtor number unfiltered, phoneCountryCode and
                // secondaryNumber are always empty, and CustomerId is empty on POST.
                string strJson = "{\"id\": \"" + CustomerId + "\"," +
                    "\"name\": \"" + remove_unwanted_char(LandaroCustomer.Navn) + "\"," +
                    "\"description\": \"" + remove_unwanted_char(LandaroCustomer.KundeReference) + "\"," +
                    "\"cvr\": \"" + remove_unwanted_char(LandaroCustomer.SECVR) + "\"," +
                    "\"erpNumber\": \"" + LandaroCustomer.DebitorNr + "\"," +
                    "\"phoneCountryCode\": \"\"," +
                    "\"phoneNumber\": \"" + remove_unwanted_char(PhoneNumber ?? "") + "\"," +
                    "\"mobileNumber\": \"" + remove_unwanted_char(MobileNumber ?? "") + "\"," +
                    "\"website\": \"" + website + "\"," +
                    "\"email\": \"" + email + "\"," +
                    "\"companyId\": \"" + AppCompanyId + "\"," +
                    "\"addressId\": \"" + AddressId + "\"," +
                    "\"secondaryNumber\": \"\"}";

                //Makecall
                ReturnObject = LandaroMobileAPI.ApiPostPutCustomersOnID(ref CustomerId, strJson, method, false);
                // A fresh context reloads the debtor by id and stores the id the API left in
                // CustomerId. If the debtor row is not found, nothing is saved.
                using (var context_ef = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    Debitor debitor_from_db = context_ef.Debitor.Where(w => w.id == LandaroCustomer.id).FirstOrDefault();
                    if (debitor_from_db != null)
                    {
                        debitor_from_db.mobil_id = CustomerId;
                        context_ef.SaveChanges();
                    }
                }
            }
            catch (WebException ex)
            {
                // A WebException without a response is caught and the method returns the empty
                // Customer created at the start. When a response exists, its body is read and
                // shown with the debtor number and name.
                if (ex.Response != null)
                {
                    using (HttpWebResponse tempresponse = (HttpWebResponse)ex.Response)
                    {
                        using (StreamReader reader = new StreamReader(tempresponse.GetResponseStream()))
                        {
                            LandaroCustomer.Email?.Trim().IsValidEmail();

                            string response = reader.ReadToEnd();
                            LandaroMessageBox.Show("send debitor fejl" + Environment.NewLine +
                            "Der er opstået en fejl ved oprettelse af debitor " + LandaroCustomer.DebitorNr + " - " + LandaroCustomer.Navn +
                            Environment.NewLine + response);
                        }
                    }
                }
            }

            return ReturnObject;
        }

        /// <summary>
        /// Creates or updates an app hour type for a local time entry type. It uses the same
        /// POST/PUT choice and id write-back as the customer method.
        /// </summary>
        public static HourType HourtypesLandaroToApp(TimeEntryTypes LandaroHourType, HourType AppHourType, string AppCompanyId)
        {


            HourType ReturnObject = new HourType();
            string method = "";

            if (AppHourType != null)
            {
                method = "PUT";
            }
            else
            {
                method = "POST";
            }


            try
            {
                string MobilId = "";
                if (AppHourType != null)
                {
                    MobilId = AppHourType.Id;
                }

                // Types default to the work order group. Only an internal_type of exactly true
                // switches to the internal group, so false or null both count as work order.
                string gruppe = "Arbejdsordre";
                if (LandaroHourType.internal_type == true) { gruppe = "Intern"; }

                string strJson = "{\"id\": \"" + MobilId + "\"," +
                    "\"name\": \"" + remove_unwanted_char(LandaroHourType.name) + "\"," +
                    "\"type\": \"" + remove_unwanted_char(gruppe) + "\"," +
                    "}";


                //Makecall
                ReturnObject = LandaroMobileAPI.ApiPostPutHourTypesOnID(ref MobilId, strJson, method, false);
                // The id the API left in MobilId is written to the TimeEntryTypes row with the
                // same id, in a new context.
                using (var context_ef = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    TimeEntryTypes timeEntryTypes_from_db = context_ef.TimeEntryTypes.Where(w => w.id == LandaroHourType.id).FirstOrDefault();
                    if (timeEntryTypes_from_db != null)
                    {
                        timeEntryTypes_from_db.mobil_id = MobilId;
                        context_ef.SaveChanges();
                    }
                }
            }
            catch (WebException ex)
            {
                // Error handling follows the customer method: only failures that carry a response
                // body are shown, and the default HourType is returned.
                if (ex.Response != null)
                {
                    using (HttpWebResponse tempresponse = (HttpWebResponse)ex.Response)
                    {
                        using (StreamReader reader = new StreamReader(tempresponse.GetResponseStream()))
                        {
                            string response = reader.ReadToEnd();

                            LandaroMessageBox.Show("send timetype fejl" + Environment.NewLine +
                            "Der er opstået en fejl ved oprettelse af timetype " + LandaroHourType.name + " - " + LandaroHourType.name +
                            Environment.NewLine + response);
                        }
                    }
                }
            }

            return ReturnObject;
        }

        /// <summary>
        /// Sends one product to the app, taking company and department ids from the logged-in app
        /// employee. A null product returns the empty Product with no call. AppLoginEmployee, its
        /// Department and its Company must be set, because they are read directly.
        /// </summary>
        public static Product ProductLandaroToApp(product_static_list LandaroProduct, Product AppProduct, Employee AppLoginEmployee)
        {
            Product ReturnObject = new Product();

            if (LandaroProduct != null)
            {
                string MobilId = "";

                int.TryParse(Convert.ToString(LandaroProduct.id), out int id);
                MobilId = LandaroProduct.mobil_id;
                string ProductId = LandaroProduct.VareNr;
                string ProductName = LandaroProduct.Navn;

                string method = "";

                if (AppProduct != null)
                {
                    method = "PUT";
                }
                else
                {
                    method = "POST";
                }



                try
                {
                    string AppId = "";
                    // The department defaults to the login employee's. An existing app product
                    // with its own department keeps that department on update.
                    string FirmaId = AppLoginEmployee.Department.Company.Id;
                    string AfdId = AppLoginEmployee.Department.Id;
                    if (AppProduct != null)
                    {
                        AppId = AppProduct.id;
                        if (AppProduct.department != null) { AfdId = AppProduct.department.Id; }
                    }
                    // An empty sales unit becomes "stk" and an empty name becomes a dot, so this
                    // body never carries an empty unit or name.
                    string UnitSale = LandaroProduct.Enhedsalg;
                    if (string.IsNullOrEmpty(UnitSale)) { UnitSale = "stk"; }
                    string ProductName2 = LandaroProduct.Navn;
                    if (string.IsNullOrEmpty(ProductName2)) { ProductName2 = "."; }
                    bool ArkaisActive = true;
                    if (!(LandaroProduct.show_on_mobilapp == 1)) { ArkaisActive = false; }
                    // A nullable is_active maps to false unless it is exactly true.
                    bool isActive = LandaroProduct.is_active == true ? true : false;

                    // Prices are formatted in the current culture and commas are swapped for dots,
                    // so 12,50 is sent as "12.50". Prices and isActive ("True" or "False") are
                    // sent as JSON strings, and an empty barcode is sent as a dot.
                    string strJson = "{\"id\": \"" + AppId + "\"," +
                        "\"name\": \"" + remove_unwanted_char(ProductName2) + "\"," +
                        "\"erpNumber\": \"" + remove_unwanted_char(LandaroProduct.VareNr) + "\"," +
                        "\"barCode\": \"" + (string.IsNullOrEmpty(LandaroProduct.Barcode) ? "." : LandaroProduct.Barcode) + "\"," +
                        "\"description\": \"" + remove_unwanted_char(LandaroProduct.Beskrivelse) + "\"," +
                        "\"costPrice\": \"" + Convert.ToString(LandaroProduct.StdKost).Replace(",", ".") + "\"," +
                        "\"listPrice\": \"" + Convert.ToString(LandaroProduct.StdKostDiscount).Replace(",", ".") + "\"," +
                        "\"salesPrice\": \"" + Convert.ToString(LandaroProduct.StdSalg).Replace(",", ".") + "\"," +
                        "\"unit\": \"" + UnitSale + "\"," +
                        "\"productNumber\": \"" + remove_unwanted_char(LandaroProduct.VareNr) + "\"," +
                        "\"quickNumber\": \"" + LandaroProduct.QuickNr + "\"," +
                        "\"isActive\": \"" + isActive.ToString() + "\"," +
                        "\"departmentId\": \"" + AfdId + "\"," +
                        "\"companyId\": \"" + FirmaId + "\"" +

                        "}";


                    // AppId is empty for a new product and passed by ref. The value it holds after
                    // the call is what gets stored on the Vare row.
                    ReturnObject = LandaroMobileAPI.ApiPostPutProductsOnID(ref AppId, strJson, method, false);

                    using (var context_ef = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                    {
                        // The Vare row is matched by the product's local id in a new context, and
                        // only its mobil_id is changed before SaveChanges.
                        Vare VareFromDB = context_ef.Vare.Where(w => w.id == LandaroProduct.id).FirstOrDefault();
                        if (VareFromDB != null)
                        {
                            VareFromDB.mobil_id = AppId;
                            List<DbEntityEntry> AddedItems = context_ef.ChangeTracker.Entries()
               .Where(x => x.State != EntityState.Unchanged && x.State == EntityState.Added).ToList();

                            List<DbEntityEntry> ModifiedItems = context_ef.ChangeTracker.Entries()
                                .Where(x => x.State != EntityState.Unchanged && x.State == EntityState.Modified).ToList();
                            context_ef.SaveChanges();
                        }
                    }
                }
                catch (WebException ex)
                {
                    // Errors with a response body are shown with the product number and name. The
                    // empty Product from the start is then returned.
                    if (ex.Response != null)
                    {
                        using (HttpWebResponse tempresponse = (HttpWebResponse)ex.Response)
                        {
                            using (StreamReader reader = new StreamReader(tempresponse.GetResponseStream()))
                            {
                                string response = reader.ReadToEnd();
                                LandaroMessageBox.Show("send produkt fejl" + Environment.NewLine +
                                "Der er opstået en fejl ved oprettelse af produkt " + LandaroProduct.VareNr + " - " + LandaroProduct.Navn +
                                Environment.NewLine + response);
                            }
                        }
                    }
                }
            }

            return ReturnObject;
        }
        /// <summary>
        /// Sends many products in one request, then stores the returned app ids on local Vare rows
        /// with a single SQL update. An empty list returns an empty list with no call, and a null
        /// list throws from Any().
        /// </summary>
        public static List<Product> ProductLandaroToAppMassmigration(List<product_mobilapp> LandaroProducts, Employee AppLoginEmployee, WaitFormSmall _runWaitForm)
        {
            List<Product> ReturnDetails = new List<Product>();

            if (LandaroProducts.Any())
            {
                var list = new List<ProductDto>();

                foreach (var product in LandaroProducts)
                {
                    int.TryParse(Convert.ToString(product.id), out int id);
                    string mobilId = product.mobil_id;
                    string vareNr = product.VareNr;
                    string navn = product.Navn;

                    string firmaId = "";
                    string companyId = AppLoginEmployee.Department.Company.Id;
                    string afdId = AppLoginEmployee.Department.Id;

                    string unitSale = product.Enhedsalg;
                    if (string.IsNullOrEmpty(unitSale)) { unitSale = "stk"; }

                    // Each DTO gets an empty id, the login employee's department, custom set to
                    // true and stock set to 0. Prices are converted to decimals, so they serialize
                    // as JSON numbers, and a null price becomes 0.
                    string productName2 = product.Navn;
                    if (string.IsNullOrEmpty(productName2)) { productName2 = "."; }

                    // ny ProductDto
                    list.Add(new ProductDto
                    {
                        id = firmaId,
                        name = remove_unwanted_char(productName2),
                        erpNumber = remove_unwanted_char(product.VareNr),
                        barCode = string.IsNullOrEmpty(product.Barcode) ? "." : product.Barcode,
                        description = remove_unwanted_char(product.Beskrivelse),
                        costPrice = Convert.ToDecimal(product.StdKost),
                        listPrice = Convert.ToDecimal(product.StdKostDiscount),
                        salesPrice = Convert.ToDecimal(product.StdSalg),
                        unit = unitSale,
                        productNumber = remove_unwanted_char(product.VareNr),
                        quickNumber = product.QuickNr,
                        isActive = product.is_active == true ? true : false,
                        departmentId = afdId,
                        custom = true,
                        stock = 0
                    });
                }


                //serialize object til json
                string strJson = Newtonsoft.Json.JsonConvert.SerializeObject(list);

                try
                {

                    // ReturnDetails is replaced by the API result. The products it returns drive
                    // the id write-back below, linked to local rows through erpNumber.
                    ReturnDetails = LandaroMobileAPI.ApiPutProductMassmigration(strJson, true);

                    // upload li-id
                    string connectionString = EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities");

                    // The EF connection string wraps the provider string. The builder pulls out
                    // the plain SQL Server string so ADO.NET can open a raw connection.
                    var connectionStringBuilder = new EntityConnectionStringBuilder(connectionString);
                    string sqlConnectionString = connectionStringBuilder.ProviderConnectionString;

                    // All commands share this one open connection because #TempVareUpdate is a
                    // session-local temp table that another connection would not see.
                    using (var conn = new SqlConnection(sqlConnectionString))
                    {
                        conn.Open();

                        // Create temp
                        using (var cmd = new SqlCommand(@"CREATE TABLE #TempVareUpdate (VareNr varchar(50) COLLATE Danish_Norwegian_CI_AS, mobil_id varchar(50));", conn))
                        {
                            // The temp VareNr column uses the same Danish_Norwegian_CI_AS
                            // collation named in the join, so both sides compare
                            // case-insensitively under one collation.
                            cmd.ExecuteNonQuery();
                        }

                        //Lav bulk-insert
                        using (var bulk = new SqlBulkCopy(conn))
                        {
                            // Without explicit column mappings, bulk copy maps columns by
                            // position. The DataTable order, VareNr then mobil_id, must therefore
                            // match the temp table.
                            bulk.DestinationTableName = "#TempVareUpdate";

                            var dataTable = new DataTable();
                            dataTable.Columns.Add("VareNr", typeof(string));
                            dataTable.Columns.Add("mobil_id", typeof(string));

                            //ReturnDetails
                            foreach (var p in ReturnDetails)
                            {
                                // Each returned product adds one row, with its erpNumber as VareNr
                                // and its app id as mobil_id.
                                dataTable.Rows.Add(p.erpNumber, p.id);
                            }

                            bulk.WriteToServer(dataTable);
                        }

                        // Lav samlet UPDATE med JOIN
                        using (var cmd = new SqlCommand(@"
                            UPDATE v
                            SET v.mobil_id = t.mobil_id
                            FROM Vare v
                            INNER JOIN #TempVareUpdate t
                                ON v.VareNr = t.VareNr COLLATE Danish_Norwegian_CI_AS
                            WHERE v.Company = @Company AND v.show_on_mobilapp = 1;", conn))
                        {
                            // Only rows of the active company that are shown in the mobile app are
                            // updated. A matching VareNr in another company, or on a hidden
                            // product, keeps its mobil_id.
                            cmd.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                            cmd.ExecuteNonQuery();
                        }


                        // Clean up (valgfrit)
                        using (var cmd = new SqlCommand("DROP TABLE #TempVareUpdate;", conn))
                        {
                            // The explicit drop frees the temp table at once. Otherwise it would
                            // go away only when the connection closes at the end of the using
                            // block.
                            cmd.ExecuteNonQuery();
                        }
                    }


                }
                catch (WebException ex)
                {
                    // Only a WebException from the API call is reported here. A SqlException from
                    // the update steps is not caught by this handler.
                    if (ex.Response != null)
                    {
                        using (HttpWebResponse tempresponse = (HttpWebResponse)ex.Response)
                        {
                            using (StreamReader reader = new StreamReader(tempresponse.GetResponseStream()))
                            {
                                string response = reader.ReadToEnd();
                                LandaroMessageBox.Show("send produkt fejl" + Environment.NewLine +
                                "Der er opstået en fejl ved opret/opdater produkter" + Environment.NewLine + response);
                            }
                        }
                    }
                }


            }

            return ReturnDetails;
        }
        /// <summary>
        /// Builds a JSON product body for each item in the list from the login employee's company
        /// and department. Each body has an empty id, listPrice from StdSalg and isActive from
        /// show_on_mobilapp. The method returns the empty Product created at the start.
        /// </summary>
        public static Product ProductMulitLandaroToApp(List<product_static_list> LandaroProductList, Employee AppLoginEmployee)
        {
            Product ReturnObject = new Product();

            if (LandaroProductList.Any())
            {
                string method = "";
                method = "PUT";
                try

                {
                    foreach (var product in LandaroProductList)
                    {
                        int.TryParse(Convert.ToString(product.id), out int id);
                        string MobilId = product.mobil_id;
                        string ProductId = product.VareNr;
                        string ProductName = product.Navn;
                        string AppId = "";
                        string FirmaId = AppLoginEmployee.Department.Company.Id;
                        string AfdId = AppLoginEmployee.Department.Id;
                        string UnitSale = product.Enhedsalg;
                        if (string.IsNullOrEmpty(UnitSale)) { UnitSale = "stk"; }
                        string ProductName2 = product.Navn;
                        if (string.IsNullOrEmpty(ProductName2)) { ProductName2 = "."; }
                        string strJson = "{\"id\": \"" + AppId + "\"," +
                            "\"name\": \"" + remove_unwanted_char(ProductName2) + "\"," +
                            "\"erpNumber\": \"" + remove_unwanted_char(product.VareNr) + "\"," +
                            "\"barCode\": \"" + (string.IsNullOrEmpty(product.Barcode) ? "." : product.Barcode) + "\"," +
                            "\"description\": \"" + remove_unwanted_char(product.Beskrivelse) + "\"," +
                            "\"costPrice\": \"" + Convert.ToString(product.StdKost).Replace(",", ".") + "\"," +
                            "\"listPrice\": \"" + Convert.ToString(product.StdSalg).Replace(",", ".") + "\"," +
                            "\"unit\": \"" + UnitSale + "\"," +
                            "\"productNumber\": \"" + remove_unwanted_char(product.VareNr) + "\"," +
                            "\"quickNumber\": \"" + product.QuickNr + "\"," +
                            "\"isActive\": \"" + product.show_on_mobilapp.ToString() + "\"," +
                            "\"departmentId\": \"" + AfdId + "\"," +
                            "\"companyId\": \"" + FirmaId + "\"" +

                            "}";

                    }

                }

                catch (WebException ex)
                {
                    if (ex.Response != null)
                    {
                        using (HttpWebResponse tempresponse = (HttpWebResponse)ex.Response)
                        {
                            using (StreamReader reader = new StreamReader(tempresponse.GetResponseStream()))
                            {
                                string response = reader.ReadToEnd();
                                LandaroMessageBox.Show("send produkt fejl" + Environment.NewLine +
                                "Der er opstået en fejl ved opret/opdater produkter" + Environment.NewLine + response);
                            }
                        }
                    }
                }


            }

            return ReturnObject;
        }
        /// <summary>
        /// Finds the matching app product in a list already fetched from the app, then creates or
        /// updates it and writes the id back. Matching tries the stored mobil_id, then an erpNumber
        /// equal to VareNr, then a case-insensitive name, and stops at the first hit.
        /// </summary>
        public static Product ProductLandaroToApp_WITH_AppProductList(product_static_list LandaroProduct, List<Product> AppProductList, string AppCompanyId)
        {
            Product ReturnObject = new Product();
            string method = "";

            int.TryParse(Convert.ToString(LandaroProduct.id), out int id);
            string MobilId = LandaroProduct.mobil_id;
            string ProductId = LandaroProduct.VareNr;
            string Name = LandaroProduct.Navn;

            Product AppProduct = null;
            if (AppProductList != null && AppProductList.Count > 0)
            {
                if (!string.IsNullOrEmpty(MobilId))
                    AppProduct = AppProductList.Where(w => w.id == MobilId).FirstOrDefault();

                if (AppProduct == null && !string.IsNullOrEmpty(ProductId))
                    AppProduct = AppProductList.Where(w => w.erpNumber == ProductId).FirstOrDefault();

                // Name is the last resort and compares lowercased text, so "Bolt M8" matches "bolt
                // m8".
                if (AppProduct == null && !string.IsNullOrEmpty(Name))
                    AppProduct = AppProductList.Where(w => w.name.ToLower() == Name.ToLower()).FirstOrDefault();
            }


            if (AppProduct != null)
            {
                method = "PUT";
            }
            else
            {
                method = "POST";
            }



            try
            {
                string mobilId = "";
                string department = "";

                if (AppProduct != null)
                {
                    mobilId = AppProduct.id;
                    // On update the department comes from the matched app product. For a new
                    // product, departmentId is sent empty and only AppCompanyId places it.
                    department = AppProduct.department.Id;

                }

                // In this body, VareNr, barcode and unit go in without remove_unwanted_char or
                // placeholders. isActive is the text of the nullable flag, which is empty when it
                // is null.
                string strJson = "{\"id\": \"" + mobilId + "\"," +
                    "\"name\": \"" + remove_unwanted_char(LandaroProduct.Navn) + "\"," +
                    "\"erpNumber\": \"" + LandaroProduct.VareNr + "\"," +
                    "\"barCode\": \"" + LandaroProduct.Barcode + "\"," +
                    "\"description\": \"" + remove_unwanted_char(LandaroProduct.Beskrivelse) + "\"," +
                    "\"costPrice\": \"" + Convert.ToString(LandaroProduct.StdKost).Replace(",", ".") + "\"," +
                    "\"listPrice\": \"" + Convert.ToString(LandaroProduct.StdSalg).Replace(",", ".") + "\"," +
                    "\"unit\": \"" + LandaroProduct.Enhedsalg + "\"," +
                    "\"productNumber\": \"" + LandaroProduct.VareNr + "\"," +
                    "\"quickNumber\": \"" + LandaroProduct.QuickNr + "\"," +
                    "\"isActive\": \"" + LandaroProduct.is_active + "\"," +
                    "\"departmentId\": \"" + department + "\"," +
                    "\"companyId\": \"" + AppCompanyId + "\"" +
                    "}";


                //Makecall
                ReturnObject = LandaroMobileAPI.ApiPostPutProductsOnID(ref mobilId, strJson, method, false);

                // mobilId, filled in by the call through ref, is stored on the Vare row with the
                // product's local id.
                using (var context_ef = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    Vare vare_from_db = context_ef.Vare.Where(w => w.id == LandaroProduct.id).FirstOrDefault();
                    if (vare_from_db != null)
                    {
                        vare_from_db.mobil_id = mobilId;
                        context_ef.SaveChanges();
                    }
                }
            }
            catch (WebException ex)
            {
                // Failures with a response body are shown with the product number and name. The
                // empty Product is then returned.
                if (ex.Response != null)
                {
                    using (HttpWebResponse tempresponse = (HttpWebResponse)ex.Response)
                    {
                        using (StreamReader reader = new StreamReader(tempresponse.GetResponseStream()))
                        {
                            string response = reader.ReadToEnd();
                            LandaroMessageBox.Show("send produkt fejl" + Environment.NewLine +
                            "Der er opstået en fejl ved oprettelse af produkt " + LandaroProduct.VareNr + " - " + LandaroProduct.Navn +
                            Environment.NewLine + response);
                        }
                    }
                }
            }

            return ReturnObject;
        }

        public static void ErrorLog(string Error)
        {

        }

        /// <summary>
        /// Replaces characters in text that is placed between JSON quotes. A backslash becomes " -
        /// ", and each double quote and colon becomes a space, so A\B "C":D gives A - B  C  D. Null
        /// or empty input is returned as is, and a null then joins as empty text.
        /// </summary>
        public static string remove_unwanted_char(string str)
        {
            if (!string.IsNullOrEmpty(str))
            {
                return str.
               Replace("\\", " - ").
               Replace("\"", " ").
               Replace(":", " ");
            }
            return str;
        }
    }
}
