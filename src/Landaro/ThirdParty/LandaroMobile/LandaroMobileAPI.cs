/*
 * Wraps a field-service REST API in static methods that send HTTP requests carrying the bearer
 * token cached in company_settings and map the JSON replies onto DTOs. ApiLogin fills that token
 * and the employee id. Most methods call it first when LoginFirst is true or no token is cached,
 * while some rely on a token already being cached. Most reads give null on failure, PostPut
 * methods return the server's id through a ref parameter, and deletes report by bool or by text.
 * Most calls use synchronous HttpWebRequest; the mass-migration calls use HttpClient, and the
 * appointment upsert also updates a local database row.
 */
using System;
using System.IO;
using System.Net;
using Landaro.Parameters;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Landaro.Utilities;
using System.Collections.Generic;
using Landaro.Data;
using static Landaro.Utilities.TimeRegistrationDTO;
using Landaro.Utilities.Loader;
using System.Linq;
using Landaro.Utilities.EF;
using Landaro.Functions;
using System.Data.Entity;
using Landaro.Utilities.EstimateDTO;
using Landaro.Utilities.ThorDTO;
using System.Threading.Tasks;
using System.Text;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;

namespace Landaro.ThirdParty.LandaroMobile
{
    /// <summary>
    /// Static wrapper around the field-service REST API. Every call reads the bearer token and
    /// employee id from company_settings, so all callers share one login state.
    /// </summary>
    public class LandaroMobileAPI
    {
        /// <summary>
        /// One shared wait form for the whole process, created when the class is first used.
        /// </summary>
        public static WaitFormSmall loader_runWaitForm = new WaitFormSmall();

        /// <summary>
        /// The field-service API's address: appSettings "LandaroMobileApiUrl"; without it, the live API.
        /// </summary>
        internal static string BaseUrl() => ServiceSettings.Url("LandaroMobileApiUrl", "https://app.fieldmobile.example/api/");

        #region Login
        /// <summary>
        /// Logs in with the stored credentials and caches the returned token and employee id in
        /// company_settings. Returns false on any failure, and the previously cached token is then
        /// left unchanged.
        /// </summary>
        public static bool ApiLogin()
        {
            // Starts false and becomes true only on the success path below; every exception leaves
            // it false, whatever the cause.
            bool _result = false;
            // Points company_settings at the active company before its credentials are read, so
            // the login uses that company's account.
            company_settings.settings = GlobalVar.ActiveId;

            // JsonConvert.ToString quotes and escapes each value, so quotes or backslashes in a
            // username or password cannot break the JSON. A null credential is sent as an empty
            // string rather than JSON null.
            string JsonString = @"{""identifier"": " + JsonConvert.ToString(company_settings.arkamobil_username ?? "") + @",""password"": " + JsonConvert.ToString(company_settings.arkamobil_password ?? "") + @"}";

            // Parsing the body here makes malformed JSON fail before any request is sent.
            JsonString = JObject.Parse(JsonString).ToString();

            // The request, the reply read and the token parsing all share this try. A network
            // error, an error status and a malformed reply each end in one of the two catch blocks
            // below rather than reaching the caller.
            try
            {
                // BaseUrl is joined with no separator, so the configured value must end in a
                // slash. A base ending in 'api/' gives 'api/Login', while one ending in 'api'
                // would give 'apiLogin'.
                string url = BaseUrl() + "Login";
                // The Uri constructor throws on a malformed address. That exception is not a
                // WebException, so the general catch handles it and the login reports false.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new System.Uri(url));
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.KeepAlive = true;
                // Method is set before GetRequestStream is called, because HttpWebRequest refuses
                // to open a request body for GET, which is its default verb.
                request.Method = "POST";

                // Despite the variable name, the body is encoded as UTF-8.
                System.Text.Encoding ascii = System.Text.Encoding.GetEncoding("UTF-8");
                // GetBytes writes no byte-order mark, so the body starts directly with the opening
                // brace; non-ASCII characters in the credentials become multi-byte UTF-8
                // sequences.
                Byte[] byteArray = ascii.GetBytes(JsonString);
                // Opening the request stream can already contact the server, so a connection
                // failure may throw here, before GetResponse, and still end in the WebException
                // branch.
                Stream newStream = request.GetRequestStream();
                newStream.Write(byteArray, 0, byteArray.Length);
                // The stream is closed before GetResponse so the whole body is in place when the
                // reply is awaited.
                newStream.Close();

                // GetResponse throws a WebException for an error status such as 401 or 500, so
                // code inside this block runs only for a success reply. The using block disposes
                // the response and frees its connection.
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    Stream data = response.GetResponseStream();
                    // StreamReader decodes as UTF-8 unless the body begins with a byte-order mark
                    // for another encoding; any charset in the response headers is not consulted.
                    StreamReader reader = new StreamReader(data);
                    string result = reader.ReadToEnd();

                    // JObject.Parse requires an object at the top level, so an array, plain text
                    // or an empty reply throws here and the login reports false.
                    JObject jObject = JObject.Parse(result);

                    // Both fields are required in the response; if either is missing, the indexer
                    // returns null, the call throws, and the login reports false.
                    company_settings.arkamobil_token = jObject["token"].ToString();
                    // Stored as text; ApiGetEmployeesOnID uses this value when it is called
                    // without an employee id. A numeric JSON value is stored in its ToString form,
                    // so 42 becomes '42'.
                    company_settings.arkamobil_employee = jObject["employeeId"].ToString();
                }

                // Only reached once both values have been stored, so a true result means the reply
                // held both fields.
                _result = true;
            }
            catch (WebException webEx)
            {
                // A WebException covers both failed connections and error status codes, since
                // HttpWebRequest throws rather than returning a response for a 4xx or 5xx reply.
                var error = webEx.Message;
                // Response is null when no HTTP reply arrived at all, for example after a
                // name-resolution or connection failure; only then is the body read skipped.
                if (webEx.Response != null)
                {
                    // Disposing the error response releases its connection, whether or not the
                    // body could be read.
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }

                _result = false;
            }
            catch (Exception exp)
            {
                // Anything else also makes the login report false, such as a malformed address or
                // a reply missing 'token' or 'employeeId'.
                _result = false;
            }

            // Callers get only this flag; the values stored in company_settings are the real
            // output of a successful call.
            return _result;
        }

        /// <summary>
        /// Clears the cached token only after the server answers successfully, so a failed logout
        /// keeps the token usable.
        /// </summary>
        public static bool ApiLogout()
        {
            // Stays false unless the server answers Logout with a success status.
            bool _result = false;

            try
            {
                // Logout is a GET on 'Logout' under BaseUrl, with no request body.
                string url = BaseUrl() + "Logout";
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new System.Uri(url));
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.KeepAlive = true;
                // No Authorization header is sent, so the server cannot tie this request to the
                // cached token.
                request.Method = "GET";

                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    Stream data = response.GetResponseStream();
                    StreamReader reader = new StreamReader(data);
                    string result = reader.ReadToEnd();

                    // Cleared to the empty string rather than null. string.IsNullOrEmpty treats
                    // both alike, so any method that checks the token logs in again on its next
                    // call.
                    company_settings.arkamobil_token = "";
                }

                _result = true;
            }
            catch (WebException webEx)
            {
                var error = webEx.Message;
                if (webEx.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }

                _result = false;
                ErrorLog(error);
            }
            catch (Exception exp)
            {
                _result = false;
                ErrorLog(exp.Message);
            }

            return _result;
        }
        #endregion

        #region Employees
        /// <summary>
        /// Every "LoginFirst" method follows the same rule: it logs in again when asked to, or when
        /// no token is cached. The outcome of that login is not checked, so the request then goes
        /// out with whatever token is cached.
        /// </summary>
        public static List<Employee> ApiGetEmployeesCompany(bool LoginFirst)
        {
            if (LoginFirst || string.IsNullOrEmpty(company_settings.arkamobil_token))
                ApiLogin();

            // Returns null on any failure or on an empty body, never an empty list. Callers must
            // null-check.
            List<Employee> _result = null;

            try
            {
                // The company's employees come from 'Employees/Company', joined to BaseUrl with no
                // extra separator.
                string url = BaseUrl() + "Employees/Company";
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new System.Uri(url));
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.KeepAlive = true;
                // The token is read here, after the possible login above, so a fresh token is used
                // at once. An empty cached token still produces the header, as 'Bearer ' with
                // nothing after it.
                request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                request.Method = "GET";

                // An error status throws before this block runs; disposing the response afterwards
                // frees the connection even when deserialization throws.
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    var reader = new StreamReader(response.GetResponseStream());
                    // The whole body is read as text first. A body of '[]' later becomes an empty
                    // list, which callers can tell apart from the null failure result.
                    var text = reader.ReadToEnd();

                    // An empty response body leaves the result null rather than an empty list.
                    if (text != String.Empty)
                        _result = JsonConvert.DeserializeObject(text, typeof(List<Employee>)) as List<Employee>;
                }
            }
            catch (WebException webEx)
            {
                // HTTP error statuses land here and leave the result null. Unlike the general
                // catch below, this branch makes no Log_files call, so callers see only the null.
                var error = webEx.Message;
                if (webEx.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Reached by non-HTTP failures, such as a body whose shape does not match a list
                // of Employee. These are handed to Log_files.DebugErrorDialoge with a context
                // label, and the result stays null.
                Log_files.DebugErrorDialoge("LandaroMobile, LandaroMobileAPI ApiGetEmployeesCompany", exp);
            }

            return _result;
        }

        /// <summary>
        /// With no id given, this falls back to the logged-in employee's id from the login
        /// response. If both are empty, it returns null without making a request.
        /// </summary>
        public static Employee ApiGetEmployeesOnID(bool LoginFirst, string AppEmployeesId)
        {
            // The login runs before the fallback below, so a fresh login also refreshes
            // arkamobil_employee, the value the fallback reads.
            if (LoginFirst || string.IsNullOrEmpty(company_settings.arkamobil_token))
                ApiLogin();

            if (string.IsNullOrEmpty(AppEmployeesId) && !string.IsNullOrEmpty(company_settings.arkamobil_employee))
                AppEmployeesId = company_settings.arkamobil_employee;

            // Null unless a request is made and the server returns a non-empty body.
            Employee _result = null;

            if (!string.IsNullOrEmpty(AppEmployeesId))
            {
                try
                {
                    // The id is appended unescaped: '17' requests 'Employees/17', and a '/' or '?'
                    // inside the id would change the path or start a query.
                    string url = BaseUrl() + "Employees/" + AppEmployeesId;
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new System.Uri(url));
                    request.Accept = "application/json";
                    request.ContentType = "application/json";
                    request.KeepAlive = true;
                    request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                    request.Method = "GET";

                    using (var response = (HttpWebResponse)request.GetResponse())
                    {
                        var reader = new StreamReader(response.GetResponseStream());
                        var text = reader.ReadToEnd();

                        if (text != String.Empty)
                            _result = JsonConvert.DeserializeObject(text, typeof(Employee)) as Employee;
                    }
                }
                catch (WebException webEx)
                {
                    // HTTP error statuses leave the result null without any Log_files call.
                    var error = webEx.Message;
                    if (webEx.Response != null)
                    {
                        using (var errorResponse = (HttpWebResponse)webEx.Response)
                        {
                            using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                            {
                                error += reader.ReadToEnd();
                            }
                        }
                    }
                }
                catch (Exception exp)
                {
                    // Only non-HTTP failures are logged, such as a reply that is not a single
                    // Employee object; the result stays null.
                    Log_files.DebugErrorDialoge("LandaroMobile, LandaroMobileAPI ApiGetCustomersCompany", exp);
                }
            }

            return _result;
        }
        #endregion

        #region HourType
        /// <summary>
        /// Lists the company's hour types from 'HourTypes/Company' under the usual LoginFirst rule;
        /// failures and empty bodies give null.
        /// </summary>
        public static List<HourType> ApiGetHourTypeCompany(bool LoginFirst)
        {
            if (LoginFirst || string.IsNullOrEmpty(company_settings.arkamobil_token))
                ApiLogin();

            // Null is the failure value; a successful reply of '[]' gives an empty list instead.
            List<HourType> _result = null;

            try
            {
                string url = BaseUrl() + "HourTypes/Company";
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new System.Uri(url));
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.KeepAlive = true;
                request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                request.Method = "GET";

                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    var reader = new StreamReader(response.GetResponseStream());
                    var text = reader.ReadToEnd();

                    if (text != String.Empty)
                        _result = JsonConvert.DeserializeObject(text, typeof(List<HourType>)) as List<HourType>;
                }
            }
            catch (WebException webEx)
            {
                var error = webEx.Message;
                if (webEx.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Non-HTTP failures, such as JSON that does not fit the HourType list, are logged
                // and the method returns null.
                Log_files.DebugErrorDialoge("LandaroMobile, LandaroMobileAPI ApiGetHourTypeCompany", exp);
            }

            return _result;
        }

        /// <summary>
        /// POST creates a new record at the collection URL; any other verb targets the record with
        /// AppHourTypeId. On success the ref id is overwritten with the id the server returns, so
        /// after a POST the caller holds the new id.
        /// </summary>
        public static HourType ApiPostPutHourTypesOnID(ref string AppHourTypeId, string JsonString, string Method, bool LoginFirst)
        {
            if (LoginFirst || string.IsNullOrEmpty(company_settings.arkamobil_token))
                ApiLogin();

            List<HourType> lsApp = new List<HourType>();
            var HourTypeId = AppHourTypeId;
            var appHourType = lsApp.Where(w => w.Id == HourTypeId).FirstOrDefault();

            // Stays null on every failure. The ref id is then left exactly as the caller passed
            // it, because it is only assigned after a successful parse.
            HourType _result = null;

            try
            {
                string url = "";

                // The comparison is case-sensitive: 'POST' targets the collection, while 'post' or
                // any other verb goes to 'HourTypes/' plus the id. With PUT and id '7', that is
                // 'HourTypes/7'.
                if (Method == "POST")
                    url = BaseUrl() + "HourTypes";
                else
                    url = BaseUrl() + "HourTypes/" + AppHourTypeId;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new System.Uri(url));
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.KeepAlive = true;
                request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                // The verb is used as given. GET or HEAD would make GetRequestStream below throw,
                // because HttpWebRequest allows no body for them, and the method would return
                // null.
                request.Method = Method;


                System.Text.Encoding ascii = System.Text.Encoding.GetEncoding("ISO-8859-1");
                System.Text.Encoding utf8 = System.Text.Encoding.UTF8;
                // JsonString is encoded unchanged, with no parsing, so malformed JSON is rejected
                // only by the server. A null JsonString makes GetBytes throw before any request
                // goes out.
                Byte[] byteUTF8 = utf8.GetBytes(JsonString);
                Byte[] byteConverted = System.Text.Encoding.Convert(utf8, ascii, byteUTF8);

                string CharConverted = ascii.GetString(byteConverted);

                // A connection failure can surface here, before GetResponse, and is handled by the
                // WebException branch.
                Stream newStream = request.GetRequestStream();
                // The UTF-8 bytes are what goes over the wire.
                newStream.Write(byteUTF8, 0, byteUTF8.Length);
                newStream.Close();

                // An error status throws a WebException here, so the parsing below sees only
                // success replies.
                WebResponse response = request.GetResponse();
                Stream data = response.GetResponseStream();
                StreamReader reader = new StreamReader(data);
                var result = reader.ReadToEnd();

                // The response must be a JSON object. An empty or array body makes JObject.Parse
                // throw before the empty check below is reached.
                JObject jObject = JObject.Parse(result);
                // The indented re-serialization is what gets deserialized; it carries the same
                // fields as the raw reply.
                string prettyJson = jObject.ToString();

                if (result != String.Empty)
                {
                    // If the reply object has no Id field, the caller's id is overwritten with
                    // null.
                    _result = JsonConvert.DeserializeObject(prettyJson, typeof(HourType)) as HourType;
                    // This updates the caller's id through the ref parameter.
                    AppHourTypeId = _result.Id;
                }
            }
            catch (WebException webEx)
            {
                var error = webEx.Message;
                if (webEx.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Non-HTTP failures, including a reply that is not a JSON object, are logged here;
                // the ref id is then unchanged.
                Log_files.DebugErrorDialoge("LandaroMobile, LandaroMobileAPI ApiGetHourTypesCompany", exp);
            }

            return _result;
        }

        /// <summary>
        /// Reads one hour type by id. A null or empty id requests 'HourTypes/' itself; if that
        /// reply is an array, deserializing it as one HourType throws and the general catch returns
        /// null.
        /// </summary>
        public static HourType ApiGetHourTypesOnID(string AppHourTypeId, bool LoginFirst)
        {
            if (LoginFirst || string.IsNullOrEmpty(company_settings.arkamobil_token))
                ApiLogin();

            HourType _result = null;

            try
            {
                string url = BaseUrl() + "HourTypes/" + AppHourTypeId;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new System.Uri(url));
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.KeepAlive = true;
                request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                request.Method = "GET";

                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    var reader = new StreamReader(response.GetResponseStream());
                    var text = reader.ReadToEnd();

                    if (text != String.Empty)
                        _result = JsonConvert.DeserializeObject(text, typeof(HourType)) as HourType;
                }
            }
            catch (WebException webEx)
            {
                var error = webEx.Message;
                if (webEx.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Non-HTTP failures are logged and HTTP errors are not; both leave the result
                // null.
                Log_files.DebugErrorDialoge("LandaroMobile, LandaroMobileAPI ApiGetCustomersCompany", exp);
            }

            return _result;
        }
        #endregion

        #region Customers
        /// <summary>
        /// Lists the company's customers from 'Customers/Company'. The body must be a JSON array of
        /// Customer; otherwise the general catch logs the failure and null is returned.
        /// </summary>
        public static List<Customer> ApiGetCustomersCompany(bool LoginFirst)
        {
            if (LoginFirst || string.IsNullOrEmpty(company_settings.arkamobil_token))
                ApiLogin();

            List<Customer> _result = null;

            try
            {
                string url = BaseUrl() + "Customers/Company";
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new System.Uri(url));
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.KeepAlive = true;
                request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                request.Method = "GET";

                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    var reader = new StreamReader(response.GetResponseStream());
                    var text = reader.ReadToEnd();

                    if (text != String.Empty)
                        _result = JsonConvert.DeserializeObject(text, typeof(List<Customer>)) as List<Customer>;
                }
            }
            catch (WebException webEx)
            {
                var error = webEx.Message;
                if (webEx.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Log_files.DebugErrorDialoge("LandaroMobile, LandaroMobileAPI ApiGetCustomersCompany", exp);
            }

            return _result;
        }

        /// <summary>
        /// Reads one customer. The result is null for an empty body, any HTTP error, or a reply
        /// that does not map onto a Customer.
        /// </summary>
        public static Customer ApiGetCustomersOnID(string AppCustomerId, bool LoginFirst)
        {
            if (LoginFirst || string.IsNullOrEmpty(company_settings.arkamobil_token))
                ApiLogin();

            Customer _result = null;

            try
            {
                // Nothing is escaped: a '?' in AppCustomerId would start a query string, and a
                // null id requests 'Customers/' itself.
                string url = BaseUrl() + "Customers/" + AppCustomerId;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new System.Uri(url));
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.KeepAlive = true;
                request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                request.Method = "GET";

                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    var reader = new StreamReader(response.GetResponseStream());
                    var text = reader.ReadToEnd();

                    if (text != String.Empty)
                        _result = JsonConvert.DeserializeObject(text, typeof(Customer)) as Customer;
                }
            }
            catch (WebException webEx)
            {
                var error = webEx.Message;
                if (webEx.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Log_files.DebugErrorDialoge("LandaroMobile, LandaroMobileAPI ApiGetCustomersCompany", exp);
            }

            return _result;
        }

        /// <summary>
        /// Same create/update rule as hour types: POST goes to the collection, other verbs go to
        /// /Customers/{id}, and the server's id is written back through the ref parameter.
        /// </summary>
        public static Customer ApiPostPutCustomersOnID(ref string AppCustomerId, string JsonString, string Method, bool LoginFirst)
        {
            if (LoginFirst || string.IsNullOrEmpty(company_settings.arkamobil_token))
                ApiLogin();

            List<Customer> lsApp = new List<Customer>();
            var CustomerId = AppCustomerId;
            var appCustomer = lsApp.Where(w => w.Id == CustomerId).FirstOrDefault();

            // Null unless the server answers with a JSON object; the ref id changes only in that
            // case.
            Customer _result = null;

            try
            {
                string url = "";

                // POST with any id goes to 'Customers', while PUT with id 'c1' goes to
                // 'Customers/c1'. The verb test is case-sensitive.
                if (Method == "POST")
                    url = BaseUrl() + "Customers";
                else
                    url = BaseUrl() + "Customers/" + AppCustomerId;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new System.Uri(url));
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.KeepAlive = true;
                request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                // Request.Method takes the caller's verb unchanged; a verb that allows no body
                // fails at GetRequestStream below and gives null.
                request.Method = Method;


                System.Text.Encoding ascii = System.Text.Encoding.GetEncoding("ISO-8859-1");
                System.Text.Encoding utf8 = System.Text.Encoding.UTF8;
                // These UTF-8 bytes are the only bytes written to the request stream below.
                Byte[] byteUTF8 = utf8.GetBytes(JsonString);
                Byte[] byteConverted = System.Text.Encoding.Convert(utf8, ascii, byteUTF8);

                string CharConverted = ascii.GetString(byteConverted);

                Stream newStream = request.GetRequestStream();
                newStream.Write(byteUTF8, 0, byteUTF8.Length);
                newStream.Close();

                // Error statuses throw here, so the reply parsed below always belongs to a
                // successful request.
                WebResponse response = request.GetResponse();
                Stream data = response.GetResponseStream();
                StreamReader reader = new StreamReader(data);
                var result = reader.ReadToEnd();

                // A JSON array or an empty body throws here. That lands in the general catch and
                // keeps the result null.
                JObject jObject = JObject.Parse(result);
                string prettyJson = jObject.ToString();

                if (result != String.Empty)
                {
                    _result = JsonConvert.DeserializeObject(prettyJson, typeof(Customer)) as Customer;
                    // The Id from the reply replaces the caller's value, so after a POST the
                    // caller holds the id the server assigned.
                    AppCustomerId = _result.Id;
                }
            }
            catch (WebException webEx)
            {
                var error = webEx.Message;
                if (webEx.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Log_files.DebugErrorDialoge("LandaroMobile, LandaroMobileAPI ApiGetCustomersCompany", exp);
            }

            return _result;
        }
        #endregion

        #region Products
        /// <summary>
        /// Lists products from 'Products', with no 'Company' segment, unlike the employee,
        /// hour-type and customer lists.
        /// </summary>
        public static List<Product> ApiGetProductsCompany(bool LoginFirst)
        {
            if (LoginFirst || string.IsNullOrEmpty(company_settings.arkamobil_token))
                ApiLogin();

            List<Product> _result = null;

            try
            {
                string url = BaseUrl() + "Products";
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new System.Uri(url));
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.KeepAlive = true;
                request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                request.Method = "GET";

                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    var reader = new StreamReader(response.GetResponseStream());
                    var text = reader.ReadToEnd();

                    if (text != String.Empty)
                        _result = JsonConvert.DeserializeObject(text, typeof(List<Product>)) as List<Product>;
                }
            }
            catch (WebException webEx)
            {
                var error = webEx.Message;
                if (webEx.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Log_files.DebugErrorDialoge("LandaroMobile, LandaroMobileAPI ApiGetCustomersCompany", exp);
            }

            return _result;
        }

        /// <summary>
        /// Fetches products with the given status. The trailing "1000" path segment is sent
        /// unchanged. The status value is inserted into the path without escaping, so it must be a
        /// valid path segment.
        /// </summary>
        public static List<Product> ApiGetProductsWithTop1000(string status, bool LoginFirst)
        {
            if (LoginFirst || string.IsNullOrEmpty(company_settings.arkamobil_token))
                ApiLogin();

            List<Product> _result = null;

            try
            {
                // Status 'A' requests 'Products/A/1000'. A null status leaves an empty segment,
                // giving 'Products//1000'.
                string url = BaseUrl() + "Products/" + status + "/" + "1000";
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new System.Uri(url));
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.KeepAlive = true;
                request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                request.Method = "GET";

                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    var reader = new StreamReader(response.GetResponseStream());
                    var text = reader.ReadToEnd();

                    // The reply must be a JSON array. A single object makes the list
                    // deserialization throw, which the general catch logs.
                    if (text != String.Empty)
                        _result = JsonConvert.DeserializeObject(text, typeof(List<Product>)) as List<Product>;
                }
            }
            catch (WebException webEx)
            {
                var error = webEx.Message;
                if (webEx.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Log_files.DebugErrorDialoge("LandaroMobile, LandaroMobileAPI ApiGetCustomersCompany", exp);
            }

            return _result;
        }

        /// <summary>
        /// Reads one product by id; null on an empty body or any failure.
        /// </summary>
        public static Product ApiGetProductsOnID(string AppProductId, bool LoginFirst)
        {
            if (LoginFirst || string.IsNullOrEmpty(company_settings.arkamobil_token))
                ApiLogin();

            Product _result = null;

            try
            {
                // A null or empty AppProductId turns this into a request for 'Products/', whose
                // reply is then deserialized as a single Product.
                string url = BaseUrl() + "Products/" + AppProductId;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new System.Uri(url));
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.KeepAlive = true;
                request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                request.Method = "GET";

                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    var reader = new StreamReader(response.GetResponseStream());
                    var text = reader.ReadToEnd();

                    if (text != String.Empty)
                        _result = JsonConvert.DeserializeObject(text, typeof(Product)) as Product;
                }
            }
            catch (WebException webEx)
            {
                var error = webEx.Message;
                if (webEx.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Log_files.DebugErrorDialoge("LandaroMobile, LandaroMobileAPI ApiGetCustomersCompany", exp);
            }

            return _result;
        }

        /// <summary>
        /// Same create/update rule as the other PostPut methods, but the product DTO exposes its id
        /// as lower-case "id".
        /// </summary>
        public static Product ApiPostPutProductsOnID(ref string AppProductId, string JsonString, string Method, bool LoginFirst)
        {
            if (LoginFirst || string.IsNullOrEmpty(company_settings.arkamobil_token))
                ApiLogin();

            List<Product> lsApp = new List<Product>();
            var ProductId = AppProductId;
            var appProducts = lsApp.Where(w => w.id == ProductId).FirstOrDefault();

            // Null on any failure, in which case the ref id is left as passed in.
            Product _result = null;

            try
            {
                string url = "";

                // The POST URL ends with a slash, unlike the other collection URLs.
                if (Method == "POST")
                    url = BaseUrl() + "Products/";
                else
                    url = BaseUrl() + "Products/" + AppProductId;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new System.Uri(url));
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.KeepAlive = true;
                request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                // The verb picks only the URL shape above; the body is written for every verb, so
                // GET is not usable here.
                request.Method = Method;


                System.Text.Encoding ascii = System.Text.Encoding.GetEncoding("ISO-8859-1");
                System.Text.Encoding utf8 = System.Text.Encoding.UTF8;
                // Only these UTF-8 bytes are sent. JsonString is not validated first, so a
                // malformed body is rejected only by the server.
                Byte[] byteUTF8 = utf8.GetBytes(JsonString);
                Byte[] byteConverted = System.Text.Encoding.Convert(utf8, ascii, byteUTF8);

                string CharConverted = ascii.GetString(byteConverted);

                Stream newStream = request.GetRequestStream();
                newStream.Write(byteUTF8, 0, byteUTF8.Length);
                newStream.Close();

                WebResponse response = request.GetResponse();
                Stream data = response.GetResponseStream();
                StreamReader reader = new StreamReader(data);
                var result = reader.ReadToEnd();

                // Requires a JSON object reply; an array makes Parse throw and the method return
                // null.
                JObject jObject = JObject.Parse(result);
                string prettyJson = jObject.ToString();

                if (result != String.Empty)
                {
                    _result = JsonConvert.DeserializeObject(prettyJson, typeof(Product)) as Product;
                    AppProductId = _result.id;
                }

            }
            catch (WebException webEx)
            {
                var error = webEx.Message;
                if (webEx.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Log_files.DebugErrorDialoge("LandaroMobile, LandaroMobileAPI ApiGetProductsCompany", exp);
            }

            return _result;
        }

        /// <summary>
        /// Lists the product rows of one work order; AppWoId is the only path parameter and is
        /// appended unescaped.
        /// </summary>
        public static List<ProductRow> ApiGetProductRow(string AppWoId, bool LoginFirst)
        {
            if (LoginFirst || string.IsNullOrEmpty(company_settings.arkamobil_token))
                ApiLogin();

            List<ProductRow> _result = null;

            try
            {
                // A null or empty AppWoId requests 'ProductRegistrations/ProductRow/' with nothing
                // after the slash.
                string url = BaseUrl() + "ProductRegistrations/ProductRow/" + AppWoId;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new System.Uri(url));
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.KeepAlive = true;
                request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                request.Method = "GET";

                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    var reader = new StreamReader(response.GetResponseStream());
                    var text = reader.ReadToEnd();

                    if (text != String.Empty)
                        _result = JsonConvert.DeserializeObject(text, typeof(List<ProductRow>)) as List<ProductRow>;
                }
            }
            catch (WebException webEx)
            {
                var error = webEx.Message;
                if (webEx.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Log_files.DebugErrorDialoge("LandaroMobile, LandaroMobileAPI ApiGetCustomersCompany", exp);
            }

            return _result;
        }

        /// <summary>
        /// Serializes the row itself and always sends it to the ProductRow collection URL, whatever
        /// the verb, so any row id must travel inside the body. Returns the server's copy of the
        /// row, or null on failure.
        /// </summary>
        public static ProductRow ApiPostPutProductRowOnID(ProductRow AppProductRow, string Method, bool LoginFirst)
        {
            if (LoginFirst || string.IsNullOrEmpty(company_settings.arkamobil_token))
                ApiLogin();

            // Null on any failure, including a failure to serialize the row.
            ProductRow _result = null;

            string JsonString = "";

            try
            {
                // Serialization happens inside the try, so a failure here is caught like any
                // other. A null row serializes to the JSON literal null and is still sent as the
                // body.
                JsonString = JsonConvert.SerializeObject(AppProductRow, Formatting.Indented);

                string url = "";

                url = BaseUrl() + "ProductRegistrations/ProductRow/";
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new System.Uri(url));
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.KeepAlive = true;
                request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                request.Method = Method;

                System.Text.Encoding ascii = System.Text.Encoding.GetEncoding("ISO-8859-1");
                System.Text.Encoding utf8 = System.Text.Encoding.UTF8;
                Byte[] byteUTF8 = utf8.GetBytes(JsonString);
                Byte[] byteConverted = System.Text.Encoding.Convert(utf8, ascii, byteUTF8);

                string CharConverted = ascii.GetString(byteConverted);

                Stream newStream = request.GetRequestStream();
                // The body is written for every verb, so a GET here would throw at
                // GetRequestStream and give null.
                newStream.Write(byteUTF8, 0, byteUTF8.Length);
                newStream.Close();

                WebResponse response = request.GetResponse();
                Stream data = response.GetResponseStream();
                StreamReader reader = new StreamReader(data);
                var result = reader.ReadToEnd();

                // The reply must be a JSON object; its fields map onto the returned ProductRow.
                JObject jObject = JObject.Parse(result);
                string prettyJson = jObject.ToString();

                if (result != String.Empty)
                {
                    // Unlike the ref-based upserts, nothing is written back here; the caller reads
                    // the server's id from the returned row.
                    _result = JsonConvert.DeserializeObject(prettyJson, typeof(ProductRow)) as ProductRow;
                }
            }
            catch (WebException webEx)
            {
                var error = webEx.Message;
                if (webEx.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Log_files.DebugErrorDialoge("LandaroMobile, LandaroMobileAPI ApiGetProductsCompany", exp);
            }

            return _result;
        }

        /// <summary>
        /// Returns true once the server answers with a success status. Any exception, including a
        /// 404, gives false, and no details are kept.
        /// </summary>
        public static bool ApiDeleteProductRowOnID(string AppProductRowId, bool LoginFirst)
        {
            if (LoginFirst || string.IsNullOrEmpty(company_settings.arkamobil_token))
                ApiLogin();
            try
            {
                // A null or empty id makes the DELETE target 'ProductRegistrations/ProductRow/'
                // itself.
                string url = BaseUrl() + "ProductRegistrations/ProductRow/" + AppProductRowId;
                // The string overload of WebRequest.Create parses the address itself. A malformed
                // one throws, and the general catch turns that into false.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "DELETE";
                request.Accept = "application/json";
                request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                // An error status throws before this block, so entering it means success; the
                // response is disposed at the end of the block.
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    StreamReader sr = new StreamReader(response.GetResponseStream());
                }

                return true;
            }
            catch (Exception exp)
            {
                // Every exception type ends here, network failures and error statuses alike, so
                // false does not say which step failed.
                return false;
            }
        }

        /// <summary>
        /// Sends JsonString serialized a second time, so the server receives a JSON string literal
        /// rather than the original JSON document. The response is read but not returned.
        /// </summary>
        public static async Task ApiPutProductMassmigration__(string JsonString, bool LoginFirst)
        {
            // The target is the same massmigration path as the blocking overload below.
            var baseAddress = BaseUrl() + "Products/massmigration";
            // A new HttpClient is created for this call and disposed once the awaited reply has
            // been handled.
            using (var client = new HttpClient())
            {
                // No login is attempted here; the header carries whatever token is cached when the
                // call starts.
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", company_settings.arkamobil_token);

                // The input {"a":1} is sent as "{\"a\":1}", a single JSON string with its inner
                // quotes escaped.
                var jsonString = JsonConvert.SerializeObject(JsonString);
                // StringContent marks the body as application/json with a utf-8 charset parameter.
                var content = new StringContent(jsonString, Encoding.UTF8, "application/json");

                // No try surrounds this await, so a network failure or timeout propagates to
                // whoever awaits the returned task.
                HttpResponseMessage response = await client.PutAsync(baseAddress, content);
                if (response.IsSuccessStatusCode)
                {
                    var returnJson = await response.Content.ReadAsStringAsync();
                }
                else
                {
                }
            }
        }

        /// <summary>
        /// Blocks on .Result, so calling this on the UI thread waits until the PUT finishes.
        /// Returns an empty list, not null, on failure or an empty body. JsonString is sent
        /// unchanged and must already be a JSON array or object.
        /// </summary>
        public static List<Product> ApiPutProductMassmigration(string JsonString, bool LoginFirst)
        {
            if (LoginFirst || string.IsNullOrEmpty(company_settings.arkamobil_token))
                ApiLogin();

            // This empty list is returned unless a successful, non-empty reply replaces it.
            List<Product> AppProducts = new List<Product>();
            var baseAddress = BaseUrl() + "Products/massmigration";
            using (var client = new HttpClient())
            {
                // The header is set after the possible login above, so a fresh token is used.
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", company_settings.arkamobil_token);

                // JsonString goes out as the body without further serialization, unlike the async
                // overload above.
                var content = new StringContent(JsonString, Encoding.UTF8, "application/json");

                // Result blocks until the PUT completes. Nothing here catches exceptions, so a
                // network failure or timeout reaches the caller wrapped in an AggregateException.
                HttpResponseMessage response = client.PutAsync(baseAddress, content).Result;

                if (response.IsSuccessStatusCode)
                {
                    // Reading the body also blocks, through Result.
                    var returnJson = response.Content.ReadAsStringAsync().Result;
                    if (!String.IsNullOrEmpty(returnJson))
                    {
                        // A reply of the JSON literal null would make this null rather than an
                        // empty list. Any other body must be an array of Product, or
                        // deserialization throws to the caller.
                        AppProducts = JsonConvert.DeserializeObject<List<Product>>(returnJson);
                    }
                }
                else
                {
                    // Handle the error response
                    Console.WriteLine($"API call failed: {response.StatusCode} - {response.ReasonPhrase}");
                }
            }
            return AppProducts;
        }

        /// <summary>
        /// Returns the response body, or the HTML-encoded exception message, each followed by a
        /// newline. Callers cannot tell success from failure by type, only by content.
        /// </summary>
        public static string ApiDeleteProductOnID(string AppProductId, bool LoginFirst)
        {
            if (LoginFirst || string.IsNullOrEmpty(company_settings.arkamobil_token))
                ApiLogin();
            string result = "";
            try
            {
                // A null or empty id would send the DELETE to 'Products/' itself.
                string url = BaseUrl() + "Products/" + AppProductId;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "DELETE";
                request.Accept = "application/json";
                request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                // An error status throws here, and the caller then gets the encoded exception
                // message instead, such as 'The remote server returned an error: (404) Not Found.'
                // followed by a newline.
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                StreamReader sr = new StreamReader(response.GetResponseStream());
                // The body is returned as read, so an empty success reply gives just
                // Environment.NewLine.
                result = sr.ReadToEnd() + Environment.NewLine;
            }
            catch (Exception ex)
            {
                // HtmlEncode escapes characters such as < and &, so a message containing 'a<b'
                // comes back as 'a&lt;b'.
                result = HttpUtility.HtmlEncode(ex.Message) + Environment.NewLine;
            }
            return result;
        }
        #endregion

        #region Adresses
        /// <summary>
        /// Reads one address by id; null on an empty body or any failure.
        /// </summary>
        public static Address ApiGetAddressesOnID(string AppAddresseId, bool LoginFirst)
        {
            if (LoginFirst || string.IsNullOrEmpty(company_settings.arkamobil_token))
                ApiLogin();

            Address _result = null;

            try
            {
                // A null or empty id requests 'Addresses/' itself; the reply must still map onto a
                // single Address for a non-null result.
                string url = BaseUrl() + "Addresses/" + AppAddresseId;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new System.Uri(url));
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.KeepAlive = true;
                request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                request.Method = "GET";

                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    var reader = new StreamReader(response.GetResponseStream());
                    var text = reader.ReadToEnd();

                    if (text != String.Empty)
                        _result = JsonConvert.DeserializeObject(text, typeof(Address)) as Address;
                }
            }
            catch (WebException webEx)
            {
                var error = webEx.Message;
                if (webEx.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Log_files.DebugErrorDialoge("LandaroMobile, LandaroMobileAPI ApiGetAddressesOnID", exp);
            }

            return _result;
        }

        /// <summary>
        /// POST creates a new address; other verbs update /Addresses/{id}. The id the server
        /// returns is written back through the ref parameter.
        /// </summary>
        public static Address ApiPostPutAddressesOnID(ref string AppAddresseId, string JsonString, string Method, bool LoginFirst)
        {
            if (LoginFirst || string.IsNullOrEmpty(company_settings.arkamobil_token))
                ApiLogin();

            // Null on every failure, which also leaves the ref id unchanged.
            Address _result = null;

            string url = "";

            try
            {
                // The verb test is case-sensitive. POST ignores AppAddresseId, while PUT with an
                // empty id is sent to 'Addresses/'.
                if (Method == "POST")
                    url = BaseUrl() + "Addresses";
                else
                    url = BaseUrl() + "Addresses/" + AppAddresseId;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new System.Uri(url));
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.KeepAlive = true;
                request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                request.Method = Method;

                System.Text.Encoding ascii = System.Text.Encoding.GetEncoding("ISO-8859-1");
                System.Text.Encoding utf8 = System.Text.Encoding.UTF8;
                // A null JsonString makes GetBytes throw before any request is sent, and the
                // general catch then returns null.
                Byte[] byteUTF8 = utf8.GetBytes(JsonString);
                Byte[] byteConverted = System.Text.Encoding.Convert(utf8, ascii, byteUTF8);

                string CharConverted = ascii.GetString(byteConverted);

                Stream newStream = request.GetRequestStream();
                // Only the UTF-8 bytes reach the server.
                newStream.Write(byteUTF8, 0, byteUTF8.Length);
                newStream.Close();

                WebResponse response = request.GetResponse();
                Stream data = response.GetResponseStream();
                StreamReader reader = new StreamReader(data);
                var result = reader.ReadToEnd();

                // A JSON array or an empty reply throws here and the method returns null.
                JObject jObject = JObject.Parse(result);
                string prettyJson = jObject.ToString();

                if (result != String.Empty)
                {
                    _result = JsonConvert.DeserializeObject(prettyJson, typeof(Address)) as Address;
                    // After a POST this hands the newly assigned id back to the caller; a reply
                    // without Id would set it to null.
                    AppAddresseId = _result.Id;
                }
            }
            catch (WebException webEx)
            {
                var error = webEx.Message;
                if (webEx.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Log_files.DebugErrorDialoge("LandaroMobile, LandaroMobileAPI ApiGetCustomersCompany", exp);
            }

            return _result;
        }
        #endregion

        #region Workorder
        /// <summary>
        /// Logs in only when no token is cached, and skips the request entirely if the token is
        /// still empty after that. The result is then null.
        /// </summary>
        public static List<WorkOrderSimple> ApiGetWorkorders()
        {
            // Null on failure, on an empty body, or when no token can be obtained.
            List<WorkOrderSimple> _result = null;

            try
            {
                // This login check sits inside the try, so an exception thrown during the login is
                // also caught here.
                if (String.IsNullOrEmpty(company_settings.arkamobil_token))
                    ApiLogin();

                if (!String.IsNullOrEmpty(company_settings.arkamobil_token))
                {
                    // 'WorkOrders/Company' is read as a list in the WorkOrderSimple shape.
                    string url = BaseUrl() + "WorkOrders/Company";
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(url));
                    request.Accept = "application/json";
                    request.ContentType = "application/json";
                    request.KeepAlive = true;
                    request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                    request.Method = "GET";

                    using (var response = (HttpWebResponse)request.GetResponse())
                    {
                        var reader = new StreamReader(response.GetResponseStream());
                        var text = reader.ReadToEnd();

                        if (text != String.Empty)
                            _result = JsonConvert.DeserializeObject(text, typeof(List<WorkOrderSimple>)) as List<WorkOrderSimple>;
                    }
                }
            }
            catch (WebException webEx)
            {
                // HTTP errors leave the result null; the message, plus any reply body, is passed
                // to ErrorLog.
                var error = webEx.Message;
                if (webEx.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }

                ErrorLog(error);
            }
            catch (Exception exp)
            {
                // Non-HTTP failures, such as a body that is not a WorkOrderSimple array, go both
                // to Log_files and to ErrorLog.
                Log_files.DebugErrorDialoge("LandaroMobile, LandaroMobileAPI ApiGetWorkorderSimple", exp);
                ErrorLog(exp.Message);
            }

            return _result;
        }

        /// <summary>
        /// Same token handling as ApiGetWorkorders, reading the 'WorkOrders/simple' path into the
        /// same list type.
        /// </summary>
        public static List<WorkOrderSimple> ApiGetWorkordersSimple()
        {
            List<WorkOrderSimple> _result = null;

            try
            {
                if (String.IsNullOrEmpty(company_settings.arkamobil_token))
                    ApiLogin();

                if (!String.IsNullOrEmpty(company_settings.arkamobil_token))
                {
                    string url = BaseUrl() + "WorkOrders/simple";
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(url));
                    request.Accept = "application/json";
                    request.ContentType = "application/json";
                    request.KeepAlive = true;
                    request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                    request.Method = "GET";

                    using (var response = (HttpWebResponse)request.GetResponse())
                    {
                        var reader = new StreamReader(response.GetResponseStream());
                        var text = reader.ReadToEnd();

                        if (text != String.Empty)
                            _result = JsonConvert.DeserializeObject(text, typeof(List<WorkOrderSimple>)) as List<WorkOrderSimple>;
                    }
                }
            }
            catch (WebException webEx)
            {
                var error = webEx.Message;
                if (webEx.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }

                ErrorLog(error);
            }
            catch (Exception exp)
            {
                Log_files.DebugErrorDialoge("LandaroMobile, LandaroMobileAPI ApiGetWorkorderSimple", exp);
                ErrorLog(exp.Message);
            }

            return _result;
        }

        /// <summary>
        /// The endpoint is deserialized as a list and only its first element is returned. It
        /// returns null when the list is empty or the call fails.
        /// </summary>
        public static WorkOrderSimple ApiGetWorkordersSimpleOnID(string ID)
        {
            // Held as a list because the reply is read as an array; only its first element leaves
            // the method.
            List<WorkOrderSimple> _result = null;

            try
            {
                if (String.IsNullOrEmpty(company_settings.arkamobil_token))
                    ApiLogin();

                if (!String.IsNullOrEmpty(company_settings.arkamobil_token))
                {
                    // The id is appended unescaped; an empty ID requests 'WorkOrders/simple/' with
                    // nothing after the slash.
                    string url = BaseUrl() + "WorkOrders/simple/" + ID;
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(url));
                    request.Accept = "application/json";
                    request.ContentType = "application/json";
                    request.KeepAlive = true;
                    request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                    request.Method = "GET";

                    using (var response = (HttpWebResponse)request.GetResponse())
                    {
                        var reader = new StreamReader(response.GetResponseStream());
                        var text = reader.ReadToEnd();

                        // A reply that is a single JSON object rather than an array makes the list
                        // deserialization throw. The general catch then logs it and the method
                        // returns null.
                        if (text != String.Empty)
                            _result = JsonConvert.DeserializeObject(text, typeof(List<WorkOrderSimple>)) as List<WorkOrderSimple>;
                    }
                }
            }
            catch (WebException webEx)
            {
                var error = webEx.Message;
                if (webEx.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }

                ErrorLog(error);
            }
            catch (Exception exp)
            {
                Log_files.DebugErrorDialoge("LandaroMobile, LandaroMobileAPI ApiGetWorkorderSimple", exp);
                ErrorLog(exp.Message);
            }

            return _result?.FirstOrDefault();
        }

        /// <summary>
        /// Never logs in; it relies on a token already being cached.
        /// </summary>
        public static WorkOrder ApiGetWorkordersOnID(string AppWorkOrderId)
        {
            // Null on an empty body or any failure.
            WorkOrder _result = null;
            try
            {
                // A null or empty id requests 'WorkOrders/' itself, and that reply must map onto
                // one WorkOrder.
                string url = BaseUrl() + "WorkOrders/" + AppWorkOrderId;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new System.Uri(url));
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.KeepAlive = true;
                // The cached token is used as it stands. If none is cached, the header is 'Bearer
                // ' with nothing after it.
                request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                request.Method = "GET";

                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    var reader = new StreamReader(response.GetResponseStream());
                    var text = reader.ReadToEnd();

                    if (text != String.Empty)
                        _result = JsonConvert.DeserializeObject(text, typeof(WorkOrder)) as WorkOrder;
                }
            }
            catch (WebException webEx)
            {
                var error = webEx.Message;
                if (webEx.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }
                ErrorLog(error);
            }
            catch (Exception exp)
            {
                Log_files.DebugErrorDialoge("LandaroMobile, LandaroMobileAPI ApiGetWorkorderOnID", exp);
                ErrorLog(exp.Message);
            }
            return _result;
        }

        /// <summary>
        /// Logs in first; true when the server answered with the work order.
        /// </summary>
        public static bool ApiPostPutWorkOrdersOnID(ref string AppWorkOrderId, string JsonString, string Method)
        {
            // Passes LoginFirst as true, so this overload logs in again on every call; the result
            // is reduced to whether a WorkOrder came back.
            return ApiPostPutWorkOrdersOnID(ref AppWorkOrderId, JsonString, Method, true) != null;
        }

        /// <summary>
        /// The body is normalized through JObject.Parse first, so invalid JSON throws before any
        /// request is sent. The id returned by the server is written back through the ref
        /// parameter.
        /// </summary>
        public static WorkOrder ApiPostPutWorkOrdersOnID(ref string AppWorkOrderId, string JsonString, string Method, bool LoginFirst)
        {
            if (LoginFirst || string.IsNullOrEmpty(company_settings.arkamobil_token))
                ApiLogin();

            // Null on any failure; the ref id then keeps the caller's value.
            WorkOrder _result = null;

            try
            {
                JsonString = JObject.Parse(JsonString).ToString();
                string url = "";
                // The collection URL is used only for a POST with a non-empty AppWorkOrderId.
                // Every other combination appends AppWorkOrderId to the path.
                if (Method == "POST" && !string.IsNullOrEmpty(AppWorkOrderId))
                    url = BaseUrl() + "WorkOrders";
                else
                    url = BaseUrl() + "WorkOrders/" + AppWorkOrderId;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new System.Uri(url));
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.KeepAlive = true;
                request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                // The body is written for every verb, so GET here would throw at GetRequestStream
                // and give null.
                request.Method = Method;

                System.Text.Encoding utf8 = System.Text.Encoding.UTF8;
                // The indented text produced by the parse above is what gets encoded and sent.
                Byte[] byteUTF8 = utf8.GetBytes(JsonString);

                Stream newStream = request.GetRequestStream();
                newStream.Write(byteUTF8, 0, byteUTF8.Length);
                newStream.Close();

                WebResponse response = request.GetResponse();
                Stream data = response.GetResponseStream();
                StreamReader reader = new StreamReader(data);
                var result = reader.ReadToEnd();

                // The reply must be a JSON object; an array or an empty body throws and the method
                // returns null.
                JObject jObject = JObject.Parse(result);
                string prettyJson = jObject.ToString();

                if (result != String.Empty)
                {
                    _result = JsonConvert.DeserializeObject(prettyJson, typeof(WorkOrder)) as WorkOrder;
                    // The server's Id replaces the caller's value; a reply without Id sets it to
                    // null.
                    AppWorkOrderId = _result.Id;
                }
            }
            catch (WebException webEx)
            {
                var error = webEx.Message;
                if (webEx.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Log_files.DebugErrorDialoge("LandaroMobile, LandaroMobileAPI ApiGetCustomersCompany", exp);
            }

            return _result;
        }

        /// <summary>
        /// Convenience overload that always logs in before patching the status.
        /// </summary>
        public static bool ApiPatchWorkOrdersStatusOnID(string AppWorkOrderId, int StatusId)
        {
            return ApiPatchWorkOrdersStatusOnID(AppWorkOrderId, StatusId, true);
        }

        /// <summary>
        /// Does nothing and returns false when AppWorkOrderId is empty. Returns true only when the
        /// PATCH gets a success response.
        /// </summary>
        public static bool ApiPatchWorkOrdersStatusOnID(string AppWorkOrderId, int StatusId, bool LoginFirst)
        {
            // False unless the PATCH reply is a success.
            bool _result = false;

            // The empty-id check comes before the login, so a call with no id makes no network
            // request at all.
            if (!string.IsNullOrEmpty(AppWorkOrderId))
            {
                if (LoginFirst || string.IsNullOrEmpty(company_settings.arkamobil_token))
                    ApiLogin();

                try
                {
                    // StatusId is an int, so concatenating it directly always produces a valid
                    // JSON number. For example, 3 gives {"status": 3}.
                    string JsonString = @"{""status"": " + StatusId + "}";

                    // Re-parsing only reformats: {"status": 3} is sent as the same single-field
                    // object spread over several indented lines.
                    JsonString = JObject.Parse(JsonString).ToString();

                    // Id 'w1' patches 'WorkOrders/w1/status'; the id is appended unescaped.
                    string url = BaseUrl() + "WorkOrders/" + AppWorkOrderId + "/status";

                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new System.Uri(url));
                    request.Accept = "application/json";
                    request.ContentType = "application/json";
                    request.KeepAlive = true;
                    request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                    // PATCH may carry a body, so GetRequestStream below is allowed for this verb.
                    request.Method = "PATCH";

                    System.Text.Encoding utf8 = System.Text.Encoding.UTF8;
                    Byte[] byteUTF8 = utf8.GetBytes(JsonString);

                    Stream newStream = request.GetRequestStream();
                    newStream.Write(byteUTF8, 0, byteUTF8.Length);
                    newStream.Close();

                    // Any error status throws here, so the flag below is set only after a success
                    // reply.
                    WebResponse response = request.GetResponse();
                    Stream data = response.GetResponseStream();
                    StreamReader reader = new StreamReader(data);
                    var result = reader.ReadToEnd();

                    // The reply body is not inspected; a success status alone makes the result
                    // true.
                    _result = true;
                }
                catch (WebException webEx)
                {
                    var error = webEx.Message;
                    if (webEx.Response != null)
                    {
                        using (var errorResponse = (HttpWebResponse)webEx.Response)
                        {
                            using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                            {
                                error += reader.ReadToEnd();
                            }
                        }
                    }
                }
                catch (Exception exp)
                {
                    Log_files.DebugErrorDialoge("LandaroMobile, LandaroMobileAPI ApiGetCustomersCompany", exp);
                }
            }
            return _result;
        }

        /// <summary>
        /// Deletes one work order and reports as text, in the same form as ApiDeleteProductOnID:
        /// the reply body or the encoded error message, each with a trailing newline.
        /// </summary>
        public static string ApiDeleteWorkOrdersOnID(string AppWorkOrderId, bool LoginFirst)
        {
            if (LoginFirst || string.IsNullOrEmpty(company_settings.arkamobil_token))
                ApiLogin();
            string result = "";
            try
            {
                // A null or empty id would send the DELETE to 'WorkOrders/' itself.
                string url = BaseUrl() + "WorkOrders/" + AppWorkOrderId;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "DELETE";
                request.Accept = "application/json";
                request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                StreamReader sr = new StreamReader(response.GetResponseStream());
                result = sr.ReadToEnd() + Environment.NewLine;
            }
            catch (Exception ex)
            {
                // Every exception ends here, so an error status, a malformed address and a read
                // failure all come back as encoded message text.
                result = HttpUtility.HtmlEncode(ex.Message) + Environment.NewLine;
            }
            return result;
        }

        /// <summary>
        /// Uses the lower-case "workorders/image" path. Returns null on failure or an empty body.
        /// </summary>
        public static List<WorkOrderImages> ApiGetWorkordersImages(string AppWorkOrderId)
        {
            // Null on failure, on an empty body, or when no token can be obtained.
            List<WorkOrderImages> _result = null;
            string text = "";
            try
            {
                // Logs in only when no token is cached; this method has no LoginFirst parameter.
                if (String.IsNullOrEmpty(company_settings.arkamobil_token))
                    ApiLogin();

                if (!String.IsNullOrEmpty(company_settings.arkamobil_token))
                {
                    string url = BaseUrl() + "workorders/image/" + AppWorkOrderId;
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(url));
                    request.Accept = "application/json";
                    request.ContentType = "application/json";
                    request.KeepAlive = true;
                    request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                    request.Method = "GET";

                    using (var response = (HttpWebResponse)request.GetResponse())
                    {
                        var reader = new StreamReader(response.GetResponseStream());
                        text = reader.ReadToEnd();

                        if (text != String.Empty)
                            _result = JsonConvert.DeserializeObject(text, typeof(List<WorkOrderImages>)) as List<WorkOrderImages>;
                    }
                }
            }
            catch (WebException webEx)
            {
                var error = webEx.Message;
                if (webEx.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }

                ErrorLog(error);
            }
            catch (Exception exp)
            {
                Log_files.DebugErrorDialoge("LandaroMobile, LandaroMobileAPI ApiGetWorkordersImages", exp);
                ErrorLog(exp.Message);
            }

            return _result;
        }

        #endregion

        #region Calendar/Appointment
        /// <summary>
        /// Lists the company's calendar appointments; like the work-order reads, it logs in only
        /// when no token is cached.
        /// </summary>
        public static List<CalendarAppointment> ApiGetAppointments()
        {
            List<CalendarAppointment> _result = null;

            try
            {
                if (String.IsNullOrEmpty(company_settings.arkamobil_token))
                    ApiLogin();

                if (!String.IsNullOrEmpty(company_settings.arkamobil_token))
                {
                    // The calendar list path is 'WorkOrders/calendar/company', with lower-case
                    // segments.
                    string url = BaseUrl() + "WorkOrders/calendar/company";
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(url));
                    request.Accept = "application/json";
                    request.ContentType = "application/json";
                    request.KeepAlive = true;
                    request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                    request.Method = "GET";

                    using (var response = (HttpWebResponse)request.GetResponse())
                    {
                        var reader = new StreamReader(response.GetResponseStream());
                        var text = reader.ReadToEnd();

                        if (text != String.Empty)
                            _result = JsonConvert.DeserializeObject(text, typeof(List<CalendarAppointment>)) as List<CalendarAppointment>;
                    }
                }
            }
            catch (WebException webEx)
            {
                var error = webEx.Message;
                if (webEx.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }

                ErrorLog(error);
            }
            catch (Exception exp)
            {
                Log_files.DebugErrorDialoge("LandaroMobile, LandaroMobileAPI ApiGetWorkorderSimple", exp);
                ErrorLog(exp.Message);
            }

            return _result;
        }

        /// <summary>
        /// Creates or updates a calendar appointment. Both verbs use the same calendar URL, so the
        /// appointment id must be carried in JsonString. After a successful POST, the new id is
        /// stored as mobil_id on the local work-hours row.
        /// </summary>
        public static CalendarAppointment ApiPostPutAppointmentsOnID(int LandaroAppointmentId, ref string AppAppointmentId, string JsonString, string Method, bool LoginFirst)
        {
            if (LoginFirst || string.IsNullOrEmpty(company_settings.arkamobil_token))
                ApiLogin();

            CalendarAppointment _result = null;

            try
            {
                // Invalid JSON throws here, before any request. That is not a WebException, so the
                // general catch handles it and no retry happens.
                JsonString = JObject.Parse(JsonString).ToString();

                string url = "";
                url = BaseUrl() + "WorkOrders/calendar";
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new System.Uri(url));
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.KeepAlive = true;
                request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                // The verb is used as given; the 404 retry below reacts only to the exact string
                // 'PUT'.
                request.Method = Method;

                System.Text.Encoding utf8 = System.Text.Encoding.UTF8;
                Byte[] byteUTF8 = utf8.GetBytes(JsonString);

                Stream newStream = request.GetRequestStream();
                newStream.Write(byteUTF8, 0, byteUTF8.Length);
                newStream.Close();

                // An error status throws here; for a PUT, a 404 among those leads to the retry in
                // the WebException branch.
                WebResponse response = request.GetResponse();
                Stream data = response.GetResponseStream();
                StreamReader reader = new StreamReader(data);
                var result = reader.ReadToEnd();

                // The reply must be a JSON object for the id write-back and the database update to
                // run.
                JObject jObject = JObject.Parse(result);
                string prettyJson = jObject.ToString();

                if (result != String.Empty)
                {
                    // If the reply has no Id, AppAppointmentId becomes null and a POST then stores
                    // null as mobil_id.
                    _result = JsonConvert.DeserializeObject(prettyJson, typeof(CalendarAppointment)) as CalendarAppointment;
                    // This write-back happens before the database update below, which reads
                    // AppAppointmentId.
                    AppAppointmentId = _result.Id;
                }

                // Only a POST links the local row. The id from a PUT is assumed to be already
                // stored.
                if (Method == "POST")
                {
                    // A database context is created only for a POST and disposed at the end of the
                    // using block; any failure while opening or saving it goes to the general
                    // catch.
                    using (var entities = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                    {
                        // Filters by both company and id, so a row belonging to another company is
                        // never updated. If no row matches, nothing is saved.
                        OPG_employee_work_hours opg = entities.OPG_employee_work_hours.Where(w => w.company == GlobalVar.ActiveId && w.id == LandaroAppointmentId).FirstOrDefault();
                        if (opg != null)
                        {
                            opg.mobil_id = AppAppointmentId;
                            // If SaveChanges throws, the general catch runs, but _result, already
                            // set above, is still returned to the caller.
                            entities.SaveChanges();
                        }
                    }
                }
            }
            catch (WebException webEx)
            {
                // A PUT that gets 404 is retried once as a POST, with every occurrence of the old
                // id removed from the JSON text. The server then creates a new appointment, and
                // the recursive POST stores its id locally. Its result is not returned; this call
                // still returns null. If the id is empty, Replace throws inside this handler.
                if ((Method == "PUT") && (webEx.Message.Contains("(404)")))
                {
                    // The test matches the status text in messages such as 'The remote server
                    // returned an error: (404) Not Found.'. LoginFirst is passed on, so a true
                    // value logs in again before the retried POST.
                    ApiPostPutAppointmentsOnID(LandaroAppointmentId, ref AppAppointmentId, JsonString.Replace(AppAppointmentId, ""), "POST", LoginFirst);
                }
                else
                {
                }
                var error = webEx.Message;
                if (webEx.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Log_files.DebugErrorDialoge("LandaroMobile, LandaroMobileAPI ApiGetCustomersCompany", exp);
            }

            return _result;
        }

        /// <summary>
        /// Returns the response body, or the HTML-encoded error, each followed by a newline.
        /// </summary>
        public static string ApiDeleteAppointmentsOnID(string AppAppointmentId, bool LoginFirst)
        {
            if (LoginFirst || string.IsNullOrEmpty(company_settings.arkamobil_token))
                ApiLogin();
            string result = "";
            try
            {
                // The id is the last segment after 'WorkOrders/calendar/'; a null or empty id
                // sends the DELETE to that collection path itself.
                string url = BaseUrl() + "WorkOrders/calendar/" + AppAppointmentId;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "DELETE";
                request.Accept = "application/json";
                request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                StreamReader sr = new StreamReader(response.GetResponseStream());
                // An empty success body gives just the newline; an error status throws and is
                // reported through the catch below instead.
                result = sr.ReadToEnd() + Environment.NewLine;
            }
            catch (Exception ex)
            {
                result = HttpUtility.HtmlEncode(ex.Message) + Environment.NewLine;
            }
            return result;
        }
        #endregion

        #region TimeRegistrationSimple
        /// <summary>
        /// These reads log in only when no token is cached, and never when asked to.
        /// </summary>
        public static List<TimeRegistrationSimple> ApiGetTimeRegistrations()
        {
            if (String.IsNullOrEmpty(company_settings.arkamobil_token))
                ApiLogin();

            List<TimeRegistrationSimple> _result = null;
            try
            {
                // 'TimeRegistrations/' keeps its trailing slash; the reply is read as an array of
                // TimeRegistrationSimple.
                string url = BaseUrl() + "TimeRegistrations/";
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new System.Uri(url));
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.KeepAlive = true;
                request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                request.Method = "GET";

                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    var reader = new StreamReader(response.GetResponseStream());
                    var text = reader.ReadToEnd();

                    if (text != String.Empty)
                        _result = JsonConvert.DeserializeObject(text, typeof(List<TimeRegistrationSimple>)) as List<TimeRegistrationSimple>;
                }
            }
            catch (WebException webEx)
            {
                var error = webEx.Message;
                if (webEx.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }

                ErrorLog(error);
            }
            catch (Exception exp)
            {
                Log_files.DebugErrorDialoge("LandaroMobile, LandaroMobileAPI ApiGetTimeRegistrationsSimple", exp);
                ErrorLog(exp.Message);
            }

            return _result;
        }

        /// <summary>
        /// Same flow as ApiGetTimeRegistrations, against 'TimeRegistrations/Simple/'.
        /// </summary>
        public static List<TimeRegistrationSimple> ApiGetTimeRegistrationsSimple()
        {
            if (String.IsNullOrEmpty(company_settings.arkamobil_token))
                ApiLogin();

            List<TimeRegistrationSimple> _result = null;
            try
            {
                string url = BaseUrl() + "TimeRegistrations/Simple/";
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new System.Uri(url));
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.KeepAlive = true;
                request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                request.Method = "GET";

                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    var reader = new StreamReader(response.GetResponseStream());
                    var text = reader.ReadToEnd();

                    if (text != String.Empty)
                        _result = JsonConvert.DeserializeObject(text, typeof(List<TimeRegistrationSimple>)) as List<TimeRegistrationSimple>;
                }
            }
            catch (WebException webEx)
            {
                var error = webEx.Message;
                if (webEx.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }

                ErrorLog(error);
            }
            catch (Exception exp)
            {
                Log_files.DebugErrorDialoge("LandaroMobile, LandaroMobileAPI ApiGetTimeRegistrationsSimple", exp);
                ErrorLog(exp.Message);
            }

            return _result;
        }

        /// <summary>
        /// Same flow again, against 'TimeRegistrations/Simple/Activities/Seen'; the reply uses the
        /// same TimeRegistrationSimple shape.
        /// </summary>
        public static List<TimeRegistrationSimple> ApiGetTimeRegistrationsSimpleActivitiesSeen()
        {
            if (String.IsNullOrEmpty(company_settings.arkamobil_token))
                ApiLogin();

            List<TimeRegistrationSimple> _result = null;
            try
            {
                string url = BaseUrl() + "TimeRegistrations/Simple/Activities/Seen";
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new System.Uri(url));
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.KeepAlive = true;
                request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                request.Method = "GET";

                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    var reader = new StreamReader(response.GetResponseStream());
                    var text = reader.ReadToEnd();

                    if (text != String.Empty)
                        _result = JsonConvert.DeserializeObject(text, typeof(List<TimeRegistrationSimple>)) as List<TimeRegistrationSimple>;
                }
            }
            catch (WebException webEx)
            {
                var error = webEx.Message;
                if (webEx.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }

                ErrorLog(error);
            }
            catch (Exception exp)
            {
                Log_files.DebugErrorDialoge("LandaroMobile, LandaroMobileAPI ApiGetTimeRegistrationsSimple", exp);
                ErrorLog(exp.Message);
            }

            return _result;
        }

        /// <summary>
        /// Lists the time registrations of one work order; AppWorkOrderId is appended unescaped to
        /// 'TimeRegistrations/simple/workorder/'.
        /// </summary>
        public static List<TimeRegistrationSimple> ApiGetTimeRegistrationsSimpleActivitiesWo(string AppWorkOrderId)
        {
            if (String.IsNullOrEmpty(company_settings.arkamobil_token))
                ApiLogin();

            List<TimeRegistrationSimple> _result = null;
            try
            {
                string url = BaseUrl() + "TimeRegistrations/simple/workorder/" + AppWorkOrderId;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new System.Uri(url));
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.KeepAlive = true;
                request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                request.Method = "GET";

                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    var reader = new StreamReader(response.GetResponseStream());
                    var text = reader.ReadToEnd();

                    if (text != String.Empty)
                        _result = JsonConvert.DeserializeObject(text, typeof(List<TimeRegistrationSimple>)) as List<TimeRegistrationSimple>;
                }
            }
            catch (WebException webEx)
            {
                var error = webEx.Message;
                if (webEx.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }

                ErrorLog(error);
            }
            catch (Exception exp)
            {
                Log_files.DebugErrorDialoge("LandaroMobile, LandaroMobileAPI ApiGetTimeRegistrationsSimple", exp);
                ErrorLog(exp.Message);
            }

            return _result;
        }
        #endregion

        #region TimeregistrationClocking
        /// <summary>
        /// Reads 'TimeRegistrations/clocking/' into a list of TimeRegistrationClocking under the
        /// cached-token rule; null on failure or an empty body.
        /// </summary>
        public static List<TimeRegistrationClocking> ApiGetTimeRegistrationsClocking()
        {
            if (String.IsNullOrEmpty(company_settings.arkamobil_token))
                ApiLogin();

            List<TimeRegistrationClocking> _result = null;
            try
            {
                string url = BaseUrl() + "TimeRegistrations/clocking/";
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new System.Uri(url));
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.KeepAlive = true;
                request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                request.Method = "GET";

                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    var reader = new StreamReader(response.GetResponseStream());
                    var text = reader.ReadToEnd();

                    if (text != String.Empty)
                        _result = JsonConvert.DeserializeObject(text, typeof(List<TimeRegistrationClocking>)) as List<TimeRegistrationClocking>;
                }
            }
            catch (WebException webEx)
            {
                var error = webEx.Message;
                if (webEx.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }

                ErrorLog(error);
            }
            catch (Exception exp)
            {
                Log_files.DebugErrorDialoge("LandaroMobile, LandaroMobileAPI ApiGetTimeRegistrationsClocking", exp);
                ErrorLog(exp.Message);
            }

            return _result;
        }
        #endregion

        #region HandlingSeen/Lock
        /// <summary>
        /// SetSeenTo becomes the last path segment through bool.ToString, so it is sent as "True"
        /// or "False". Never logs in.
        /// </summary>
        public static void ApiPutTimeRegistrationsSetSeen(string TimeRegistrationId, bool SetSeenTo)
        {
            // Id 'r5' with SetSeenTo true gives 'TimeRegistrations/SetSeen/r5/True'.
            string URL = BaseUrl() + "TimeRegistrations/SetSeen/" + TimeRegistrationId + "/" + SetSeenTo;
            try
            {
                // A malformed id can make the Uri constructor throw; that lands in the general
                // catch.
                HttpWebRequest httpWebRequest2 = (HttpWebRequest)WebRequest.Create(new Uri(URL));
                httpWebRequest2.Accept = "*.*";
                httpWebRequest2.KeepAlive = true;
                httpWebRequest2.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                // ContentLength is set to zero because the PUT sends no body.
                httpWebRequest2.ContentLength = 0;
                httpWebRequest2.Method = "PUT";

                // An error status throws before this block, so only a success reply gets here.
                using (var response = (HttpWebResponse)httpWebRequest2.GetResponse())
                {
                    var reader = new StreamReader(response.GetResponseStream());
                    var text = reader.ReadToEnd();
                }
            }
            catch (WebException webEx)
            {
                var error = webEx.Message;
                if (webEx.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }

                ErrorLog(error);
            }
            catch (Exception exp)
            {
                Log_files.DebugErrorDialoge("LandaroMobile, LandaroMobileAPI ApiPutTimeRegistrationsSetSeen", exp);
                ErrorLog(exp.Message);
            }
        }

        /// <summary>
        /// Serialized with System.Text.Json in camelCase, unlike the Newtonsoft calls elsewhere, so
        /// property names follow the DTO's casing with the first letter lowered. Returns true only
        /// for a non-empty JSON-object response.
        /// </summary>
        public static bool ApiPutTimeRegistrationsActivity(string ActivityId, ActivityDto JsonRequest, bool LoginFirst)
        {
            if (LoginFirst || string.IsNullOrEmpty(company_settings.arkamobil_token))
                ApiLogin();

            string Method = "PUT";
            // ActivityId 'a9' is sent to 'TimeRegistrations/Activity/a9', always with PUT.
            string url = BaseUrl() + "TimeRegistrations/Activity/" + ActivityId;
            string JsonString = "";

            try
            {
                // CamelCase lowers the first letter of each property name, so a property Foo is
                // written as foo; WriteIndented only adds whitespace.
                JsonString = System.Text.Json.JsonSerializer.Serialize(JsonRequest, new System.Text.Json.JsonSerializerOptions() { PropertyNamingPolicy = System.Text.Json.JsonNamingPolicy.CamelCase, WriteIndented = true });
                // A null JsonRequest serializes to the literal null, which JObject.Parse rejects;
                // the general catch then returns false without sending any request.
                JsonString = JObject.Parse(JsonString).ToString();

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new System.Uri(url));
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.KeepAlive = true;
                request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                request.Method = Method;

                System.Text.Encoding utf8 = System.Text.Encoding.UTF8;
                Byte[] byteUTF8 = utf8.GetBytes(JsonString);

                Stream newStream = request.GetRequestStream();
                newStream.Write(byteUTF8, 0, byteUTF8.Length);
                newStream.Close();

                WebResponse response = request.GetResponse();
                Stream data = response.GetResponseStream();
                StreamReader reader = new StreamReader(data);
                var result = reader.ReadToEnd();

                JObject jObject = JObject.Parse(result);
                string prettyJson = jObject.ToString();

                if (result != String.Empty)
                    return true;
                else
                    return false;
            }
            catch (WebException webEx)
            {
                var error = webEx.Message;
                if (webEx.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }

                ErrorLog(error);
                // Error statuses return false after the message and any reply body are passed to
                // ErrorLog.
                return false;
            }
            catch (Exception exp)
            {
                Log_files.DebugErrorDialoge("LandaroMobile, LandaroMobileAPI ApiPutTimeRegistrationsSetSeen", exp);
                ErrorLog(exp.Message);
                return false;
            }
        }

        /// <summary>
        /// Sends an empty PUT that locks the given registration. Failures are swallowed.
        /// </summary>
        public static void ApiPutTimeRegistrationsActivityLock(string TimeRegistrationId, bool LoginFirst)
        {
            if (LoginFirst || string.IsNullOrEmpty(company_settings.arkamobil_token))
                ApiLogin();

            // Id 'r5' locks via 'TimeRegistrations/Activity/Lock/r5'; unlike SetSeen, this method
            // applies the LoginFirst rule before sending.
            string URL = BaseUrl() + "TimeRegistrations/Activity/Lock/" + TimeRegistrationId;
            try
            {
                HttpWebRequest httpWebRequest2 = (HttpWebRequest)WebRequest.Create(new Uri(URL));
                httpWebRequest2.Accept = "*.*";
                httpWebRequest2.KeepAlive = true;
                httpWebRequest2.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                httpWebRequest2.ContentLength = 0;
                httpWebRequest2.Method = "PUT";

                // Reaching this block means the lock request got a success status.
                using (var response = (HttpWebResponse)httpWebRequest2.GetResponse())
                {
                    var reader = new StreamReader(response.GetResponseStream());
                    var text = reader.ReadToEnd();
                }
            }
            catch (WebException webEx)
            {
                var error = webEx.Message;
                if (webEx.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }

                ErrorLog(error);
            }
            catch (Exception exp)
            {
                Log_files.DebugErrorDialoge("LandaroMobile, LandaroMobileAPI ApiPutTimeRegistrationsSetSeen", exp);
                ErrorLog(exp.Message);
            }
        }
        #endregion

        #region ProductRegistrationSimple
        /// <summary>
        /// Never logs in; it needs a cached token.
        /// </summary>
        public static List<ProductRegistrationSimple> ApiGetProductRegistrationsSimple()
        {
            // Null on failure or an empty body.
            List<ProductRegistrationSimple> _result = null;
            try
            {
                // 'ProductRegistrations/Simple/' is read as a list of ProductRegistrationSimple.
                string url = BaseUrl() + "ProductRegistrations/Simple/";
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new System.Uri(url));
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.KeepAlive = true;
                // With no token cached, the header is 'Bearer ' alone and the request goes out
                // anyway.
                request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                request.Method = "GET";

                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    var reader = new StreamReader(response.GetResponseStream());
                    var text = reader.ReadToEnd();

                    if (text != String.Empty)
                        _result = JsonConvert.DeserializeObject(text, typeof(List<ProductRegistrationSimple>)) as List<ProductRegistrationSimple>;
                }
            }
            catch (WebException webEx)
            {
                var error = webEx.Message;
                if (webEx.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }

                ErrorLog(error);
            }
            catch (Exception exp)
            {
                Log_files.DebugErrorDialoge("LandaroMobile, LandaroMobileAPI ApiGetProductRegistrationsSimple", exp);
                ErrorLog(exp.Message);
            }

            return _result;
        }
        #endregion

        #region ProductRegistrations Seen/Unseen
        /// <summary>
        /// Always sets seen to true. No method here sends false to this endpoint.
        /// </summary>
        public static void ApiPutProductRegistrationsSetSeen(string ProductRegistrationId)
        {
            try
            {
                // The seen flag is the lower-case literal '/true', whereas the time-registration
                // SetSeen puts bool.ToString in the path as 'True'. Id 'p2' gives
                // 'ProductRegistrations/SetSeen/p2/true'.
                string URL = BaseUrl() + "ProductRegistrations/SetSeen/" + ProductRegistrationId + "/true";
                HttpWebRequest httpWebRequest2 = (HttpWebRequest)WebRequest.Create(new Uri(URL));
                httpWebRequest2.Accept = "*.*";
                httpWebRequest2.KeepAlive = true;
                // No login happens here; the cached token is used as it stands.
                httpWebRequest2.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                httpWebRequest2.ContentLength = 0;
                httpWebRequest2.Method = "PUT";

                using (var response = (HttpWebResponse)httpWebRequest2.GetResponse())
                {
                    var reader = new StreamReader(response.GetResponseStream());
                    var text = reader.ReadToEnd();
                }
            }
            catch (WebException webEx)
            {
                var error = webEx.Message;
                if (webEx.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }

                ErrorLog(error);
            }
            catch (Exception exp)
            {
                Log_files.DebugErrorDialoge("LandaroMobile, LandaroMobileAPI ApiGetTimeRegistrationsSimple", exp);
                ErrorLog(exp.Message);
            }
        }
        #endregion

        #region ProductRegistrations
        /// <summary>
        /// Despite the parameter name, the id goes to the ProductRegistrations path. Returns true
        /// on success and false on any exception.
        /// </summary>
        public static bool ApiDeleteProductRegistrationsOnID(string AppTimeRegistrationsId, bool LoginFirst)
        {
            if (LoginFirst || string.IsNullOrEmpty(company_settings.arkamobil_token))
                ApiLogin();
            try
            {
                // A null or empty id targets 'ProductRegistrations/' itself with a DELETE.
                string url = BaseUrl() + "ProductRegistrations/" + AppTimeRegistrationsId;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "DELETE";
                request.Accept = "application/json";
                request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                // An error status throws before this block, so entering it means the server
                // accepted the deletion.
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    StreamReader sr = new StreamReader(response.GetResponseStream());
                }

                return true;
            }
            catch (Exception exp)
            {
                // Every exception, including an error status, comes back as false with no detail
                // kept.
                return false;
            }
        }

        /// <summary>
        /// Overload of ApiPostPutProductRowOnID that takes raw JSON. The response is deserialized
        /// as a WorkOrder, and its Id is written back as the row id.
        /// </summary>
        public static WorkOrder ApiPostPutProductRowOnID(ref string AppProductRowId, string JsonString, string Method, bool LoginFirst)
        {
            if (LoginFirst || string.IsNullOrEmpty(company_settings.arkamobil_token))
                ApiLogin();

            // Null on any failure, and the ref id then keeps the caller's value.
            WorkOrder _result = null;

            try
            {
                // Invalid JSON throws here, before any request, and is handled by the general
                // catch.
                JsonString = JObject.Parse(JsonString).ToString();

                string url = "";
                // POST uses 'ProductRegistrations/ProductRow' with no trailing slash, while the
                // object overload always sends to the form with a slash; other verbs append
                // AppProductRowId.
                if (Method == "POST")
                    url = BaseUrl() + "ProductRegistrations/ProductRow";
                else
                    url = BaseUrl() + "ProductRegistrations/ProductRow/" + AppProductRowId;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new System.Uri(url));
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.KeepAlive = true;
                request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                request.Method = Method;

                System.Text.Encoding utf8 = System.Text.Encoding.UTF8;
                Byte[] byteUTF8 = utf8.GetBytes(JsonString);

                Stream newStream = request.GetRequestStream();
                newStream.Write(byteUTF8, 0, byteUTF8.Length);
                newStream.Close();

                WebResponse response = request.GetResponse();
                Stream data = response.GetResponseStream();
                StreamReader reader = new StreamReader(data);
                var result = reader.ReadToEnd();

                // The reply must be a JSON object; its fields are read through the WorkOrder type
                // below.
                JObject jObject = JObject.Parse(result);
                string prettyJson = jObject.ToString();

                if (result != String.Empty)
                {
                    _result = JsonConvert.DeserializeObject(prettyJson, typeof(WorkOrder)) as WorkOrder;
                    // The Id read through WorkOrder replaces the caller's row id; if the reply has
                    // no Id, it becomes null.
                    AppProductRowId = _result.Id;
                }
            }
            catch (WebException webEx)
            {
                var error = webEx.Message;
                if (webEx.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Log_files.DebugErrorDialoge("LandaroMobile, LandaroMobileAPI ApiGetCustomersCompany", exp);
            }

            return _result;
        }
        #endregion

        #region AnswerForm
        /// <summary>
        /// Reads one answer form by id; null on an empty body or any failure.
        /// </summary>
        public static AnswerForms ApiGetAnswerFormsOnID(string AnswerFormId, bool LoginFirst)
        {
            if (LoginFirst || string.IsNullOrEmpty(company_settings.arkamobil_token))
                ApiLogin();

            AnswerForms _result = null;
            string text = "";
            try
            {
                // A null or empty id requests 'AnswerForms/' itself; the reply must still map onto
                // one AnswerForms object.
                string url = BaseUrl() + "AnswerForms/" + AnswerFormId;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(url));
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.KeepAlive = true;
                request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                request.Method = "GET";

                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    var reader = new StreamReader(response.GetResponseStream());
                    text = reader.ReadToEnd();

                    if (text != String.Empty)
                        _result = JsonConvert.DeserializeObject(text, typeof(AnswerForms)) as AnswerForms;
                }
            }
            catch (WebException webEx)
            {
                var error = webEx.Message;
                if (webEx.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }

                ErrorLog(error);
            }
            catch (Exception exp)
            {
                Log_files.DebugErrorDialoge("LandaroMobile, LandaroMobileAPI ApiGetWorkorderOnID", exp);
                ErrorLog(exp.Message);
            }

            return _result;
        }

        /// <summary>
        /// Reads the PDF response as text with StreamReader's default UTF-8 decoding, so the
        /// returned string is not the raw byte content. Returns an empty string on failure.
        /// </summary>
        public static string ApiGetAnswerFormsPdfOnID(string AnswerFormId, bool LoginFirst)
        {
            if (LoginFirst || string.IsNullOrEmpty(company_settings.arkamobil_token))
                ApiLogin();

            // The empty string is the failure value here, not null.
            string _result = "";
            try
            {
                // The path is spelled 'Answerforms/pdf/', which differs in case from
                // 'AnswerForms/' used for the form itself.
                string url = BaseUrl() + "Answerforms/pdf/" + AnswerFormId;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new System.Uri(url));
                request.Accept = "*/*";
                request.ContentType = "*/*";
                request.KeepAlive = true;
                request.ContentLength = 0;
                request.Headers.Add("Authorization", "Bearer " + company_settings.arkamobil_token);
                request.Method = "GET";

                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    var reader = new StreamReader(response.GetResponseStream());
                    // A success reply of any content type is returned as decoded text; an error
                    // status throws before this line and leaves the empty string.
                    _result = reader.ReadToEnd();
                }
            }
            catch (WebException webEx)
            {
                var error = webEx.Message;
                if (webEx.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Log_files.DebugErrorDialoge("LandaroMobile, LandaroMobileAPI ApiGetCustomersCompany", exp);
            }

            return _result;
        }
        #endregion

        /// <summary>
        /// Every error path in this class calls this method; it currently does nothing with the
        /// message.
        /// </summary>
        public static void ErrorLog(string Error)
        {
        }
    }
}
