/*
 * Keeps local products, employees, contacts and text-archive posts in step with a remote JSON REST
 * service, and reads its users and cities. Each request sends the
 * company_settings.mobil_app_auth_id token in an x-auth-token header and is sent only when that
 * token is non-empty. Add/update methods POST to a collection URL or use another verb on
 * collection/{mobil_id}; after a POST they read the new id from the response's "data" object,
 * return it through the ref mobil_id and store it locally through the passed adapter and
 * connection. Delete methods send DELETE, can blank the stored mobil_id afterwards and return
 * either the response text or an HTML-encoded error message. upd_employee_to_work_order can first
 * clear a project's users with del_all_employee_from_work_order, then adds each qualifying
 * employee of a work order who is not yet on the project.
 */
using Landaro.DAL;
using Landaro.Utilities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

using Landaro.Parameters;

namespace Landaro.ThirdParty.Apacta
{
    public partial class runs
    {
        /// <summary>
        /// Returns the markup percentage of sales_price over a base price picked by
        /// Parameters.sales_settings.cal_avance_from: "cost_price" or "list_price". Any other
        /// setting value leaves the base at 0, so the result is 0.
        /// </summary>
        private static decimal cal_avance(decimal sales_price, decimal cost_price, decimal list_price, decimal quantity)
        {
            var avance_procent = 0.0M;
            var avance_from_price = 0.0M;

            if (Parameters.sales_settings.cal_avance_from == "cost_price")
            {
                avance_from_price = cost_price;
            }
            else if (Parameters.sales_settings.cal_avance_from == "list_price")
            {
                avance_from_price = list_price;
            }

            // A zero base or a zero sales price gives 0 rather than dividing by zero or reporting
            // -100 %.
            if (avance_from_price != 0 && sales_price != 0)
            {
                // Example: sales 125, base 100 gives (125 / 100 - 1) * 100 = 25. Sales 80, base
                // 100 gives -20.
                var avance_procentOffset = ((sales_price / avance_from_price - 1.0M) * 100.0M);
                avance_procent = avance_procentOffset;
            }
            else
            {
                avance_procent = 0.0M;
            }

            // A negative quantity flips the sign, so the same prices with quantity -2 give -25
            // instead of 25.
            if (quantity < 0) avance_procent *= -1.0M;

            return avance_procent;
        }

        /// <summary>
        /// Creates (Method "POST") or updates (any other verb) a product remotely and returns the
        /// raw response body. Only a POST changes mobil_id and the product's stored mobil_id. No
        /// exception is caught here: bad JSON, HTTP errors and database errors all reach the
        /// caller. With an empty token nothing is sent and "" is returned.
        /// </summary>
        public static string add_upd_product(int product_id, string json_str, string Method, ref string mobil_id, SqlDataAdapter da, SqlConnection cn)
        {
            string d = "";

            if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
            {
                // Parsing checks that json_str is a single JSON object and throws otherwise; the
                // reformatted text is what gets sent.
                json_str = JObject.Parse(json_str).ToString();

                string url = "";

                // A POST goes to the collection; any other verb targets the existing record, so
                // mobil_id must already hold its remote id.
                if (Method == "POST")
                    url = runs.BaseUrl() + "products";

                else url = runs.BaseUrl() + "products/" + mobil_id;

                var httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(url));
                httpWebRequest.Accept = "application/json";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);
                httpWebRequest.Method = Method;

                var encoding = Encoding.GetEncoding("ISO-8859-1");
                var utf_8_cd = Encoding.UTF8;
                // The request body is the UTF-8 bytes of the reformatted JSON.
                Byte[] byteData = utf_8_cd.GetBytes(json_str);

                Byte[] Dk = Encoding.Convert(utf_8_cd, encoding, byteData);

                string msgDk = encoding.GetString(Dk);

                Stream requestStream = httpWebRequest.GetRequestStream();

                // The body must be written and its stream closed before GetResponse sends the
                // request.
                requestStream.Write(byteData, 0, byteData.Length);
                requestStream.Close();

                // HttpWebRequest throws a WebException for non-success statuses, so the lines
                // below only run for a success response.
                WebResponse webResponse = httpWebRequest.GetResponse();
                Stream stream = webResponse.GetResponseStream();
                StreamReader streamReader = new StreamReader(stream);
                var readToEnd = streamReader.ReadToEnd();
                // The caller gets the full response text, not just the id.
                d = readToEnd.ToString();

                var aResult = JObject.Parse(readToEnd);
                // The response must have a "data" property; indexing a missing one yields null and
                // the ToString call throws.
                string logo_parent = aResult["data"].ToString();
                int data_count = aResult["data"].Count();

                List<get_added_id> projects = null;

                if (Method == "POST")
                {
                    if (readToEnd != string.Empty)
                    {
                        // The single "data" object is wrapped in brackets so it deserializes as a
                        // one-element list. For example, data {"id":"x"} becomes "[\r\n
                        // {"id":"x"}\r\n]", and First().id gives "x".
                        projects = (List<get_added_id>)JsonConvert.DeserializeObject("[\r\n " + logo_parent + "\r\n]",
                            typeof(List<get_added_id>));

                        // The new remote id goes back to the caller through the ref parameter and
                        // is saved on the local product row, so later updates and deletes can
                        // address it.
                        mobil_id = projects.First().id;
                        db_products_func.upd_product_mobil_id(product_id, mobil_id, da, cn);
                    }
                }
            }
            return d;
        }

        /// <summary>
        /// Deletes the product remotely at products/{mobil_id}. Any exception, including a failing
        /// database update, is caught and returned as HTML-encoded text, so the method does not
        /// throw.
        /// </summary>
        public static string del_product(int product_id, string mobil_id, bool upd_mobil_id, SqlDataAdapter da, SqlConnection cn)
        {
            string d = "";

            try
            {
                if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
                {
                    var httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(
                      runs.BaseUrl() + "products/" + mobil_id));
                    httpWebRequest.Method = "DELETE";
                    httpWebRequest.Accept = "application/json";
                    httpWebRequest.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);
                    
                    HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                    
                    // The stored mobil_id is blanked only after GetResponse has returned, so a
                    // failed DELETE leaves the local link in place. It is blanked only when
                    // upd_mobil_id is true.
                    if (upd_mobil_id) db_products_func.upd_product_mobil_id(product_id, "", da, cn);

                    var streamReader = new StreamReader(httpResponse.GetResponseStream());

                    d = streamReader.ReadToEnd() + Environment.NewLine;
                }
            }
            catch (Exception ex)
            {
                // The message is HTML-encoded and ends with a newline, the same shape as the
                // success text, so callers can append both kinds of result.
                d = System.Web.HttpUtility.HtmlEncode(ex.Message) + Environment.NewLine;
            }

            return d;
        }

        /// <summary>
        /// Does the same steps as add_upd_product against "users", saving a new remote id on the
        /// employee row through db_employees_func. Exceptions reach the caller.
        /// </summary>
        public static string add_upd_employee(int employee_id, string json_str, string Method, ref string mobil_id, SqlDataAdapter da, SqlConnection cn)
        {
            string d = "";

            if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
            {
                json_str = JObject.Parse(json_str).ToString();

                string url = "";

                if (Method == "POST")
                    url = runs.BaseUrl() + "users";

                else url = runs.BaseUrl() + "users/" + mobil_id;

                var httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(url));
                httpWebRequest.Accept = "application/json";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);
                httpWebRequest.Method = Method;


                var encoding = Encoding.GetEncoding("ISO-8859-1");
                var utf_8_cd = Encoding.UTF8;
                Byte[] byteData = utf_8_cd.GetBytes(json_str);

                Byte[] Dk = Encoding.Convert(utf_8_cd, encoding, byteData);

                string msgDk = encoding.GetString(Dk);

                Stream requestStream = httpWebRequest.GetRequestStream();

                requestStream.Write(byteData, 0, byteData.Length);
                requestStream.Close();

                WebResponse webResponse = httpWebRequest.GetResponse();
                Stream stream = webResponse.GetResponseStream();
                StreamReader streamReader = new StreamReader(stream);
                var readToEnd = streamReader.ReadToEnd();
                d = readToEnd.ToString();

                var aResult = JObject.Parse(readToEnd);
                string logo_parent = aResult["data"].ToString();
                int data_count = aResult["data"].Count();

                List<get_added_id> projects = null;

                if (Method == "POST")
                {
                    if (readToEnd != string.Empty)
                    {
                        // Wraps the "data" object in a one-element list, as add_upd_product does,
                        // so First().id is the created user's id.
                        projects = (List<get_added_id>)JsonConvert.DeserializeObject("[\r\n " + logo_parent + "\r\n]",
                            typeof(List<get_added_id>));

                        mobil_id = projects.First().id;
                        // The remote user id is kept on the local employee.
                        // upd_employee_to_work_order needs it there, because it skips employees
                        // whose mobil_id is empty.
                        db_employees_func.upd_employee_mobil_id(employee_id, mobil_id, da, cn);
                    }
                }
            }
            return d;
        }

        /// <summary>
        /// Deletes the remote user at users/{mobil_id} and can blank the employee's stored
        /// mobil_id. Errors are caught and returned as HTML-encoded text, like del_product.
        /// </summary>
        public static string del_employee(int employee_id, string mobil_id, bool upd_mobil_id, SqlDataAdapter da, SqlConnection cn)
        {
            string d = "";

            try
            {
                if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
                {
                    var httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(
     runs.BaseUrl() + "users/" + mobil_id));

                    httpWebRequest.Method = "DELETE";
                    httpWebRequest.Accept = "application/json";
                    httpWebRequest.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);
                    
                    HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                    
                    // Runs only after a successful DELETE and only when upd_mobil_id is set.
                    if (upd_mobil_id) db_employees_func.upd_employee_mobil_id(employee_id, "", da, cn);

                    var streamReader = new StreamReader(httpResponse.GetResponseStream());
                    d = streamReader.ReadToEnd() + Environment.NewLine;
                }
            }
            catch (Exception ex)
            {
                d = System.Web.HttpUtility.HtmlEncode(ex.Message) + Environment.NewLine;
            }

            return d;
        }

        /// <summary>
        /// The active remote users: each walk of the list reads them with get_all_employee (none
        /// when they could not be read).
        /// </summary>
        public static readonly IEnumerable<get_user> all_employee = Enumerable.Range(0, 1).SelectMany(i => get_all_employee() ?? new List<get_user>());

        /// <summary>
        /// Fetches active users in one GET and deserializes the "data" array into get_user objects.
        /// Returns null when the token is empty or when anything fails; failures are logged.
        /// </summary>
        public static List<get_user> get_all_employee()
        {
            List<get_user> get_user = null;
            try
            {
                if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
                {
                    // The request asks for at most 100 active users, and no further pages are
                    // requested here.
                    int limit = 100;
                    var httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(
     runs.BaseUrl() + "users?is_active=true&limit=" + limit.ToString()));
                    httpWebRequest.Accept = "application/json";
                    httpWebRequest.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);

                    HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                    var streamReader = new StreamReader(httpResponse.GetResponseStream());
                    var readToEnd = streamReader.ReadToEnd();

                    var aResult = JObject.Parse(readToEnd);
                    string logo_parent = aResult["data"].ToString();

                    // "data" must be a JSON array here; a single object makes deserialization
                    // throw, which the catch below logs.
                    if (readToEnd != string.Empty)
                        get_user = (List<get_user>)JsonConvert.DeserializeObject(logo_parent,
                            typeof(List<get_user>));
                }
            }
            catch (Exception ex)
            {
                // After logging, get_user is still null, so callers must handle a null list.
                Log_files.DebugErrorDialoge("Apacta  get_all_employee", ex);
            }

            return get_user;
        }

        /// <summary>
        /// Fetches one user by remote id and deserializes "data" as a single get_user object.
        /// Returns null when the token is empty or on any logged error.
        /// </summary>
        public static get_user get_employee(string apacta_user_id)
        {
            get_user get_user = null;
            try
            {
                if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
                {
                    var httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(
      runs.BaseUrl() + "users/" + apacta_user_id));
                    httpWebRequest.Accept = "application/json";
                    httpWebRequest.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);

                    HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                    var streamReader = new StreamReader(httpResponse.GetResponseStream());
                    var readToEnd = streamReader.ReadToEnd();

                    var aResult = JObject.Parse(readToEnd);
                    string logo_parent = aResult["data"].ToString();

                    if (readToEnd != string.Empty)
                        get_user = (get_user)JsonConvert.DeserializeObject(logo_parent,typeof(get_user));
                }
            }
            catch (Exception ex)
            {
                Log_files.DebugErrorDialoge("", ex);
            }

            return get_user;
        }

        /// <summary>
        /// Lists the users attached to the remote project mobil_id, reading "data" as an array.
        /// Returns null when the token is empty or on a logged error.
        /// </summary>
        public static List<get_user> get_project_employees(string mobil_id)
        {
            List<get_user> get_user = null;
            try
            {
                if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
                {
                    var httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(
     runs.BaseUrl() + "projects/" + mobil_id + "/users/"));
                    httpWebRequest.Accept = "application/json";
                    httpWebRequest.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);

                    HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                    var streamReader = new StreamReader(httpResponse.GetResponseStream());
                    var readToEnd = streamReader.ReadToEnd();

                    var aResult = JObject.Parse(readToEnd);
                    string logo_parent = aResult["data"].ToString();

                    if (readToEnd != string.Empty)
                        get_user = (List<get_user>)JsonConvert.DeserializeObject(logo_parent, typeof(List<get_user>));
                }
            }
            catch (Exception ex)
            {
                Log_files.DebugErrorDialoge("", ex);
            }

            return get_user;
        }
        
        /// <summary>
        /// Attaches a remote user to a remote project by POSTing {"user_id": ...} to
        /// projects/{id}/users/ and returns the raw response body. Nothing is caught, so HTTP and
        /// parse errors reach the caller. With an empty token it returns "" without sending
        /// anything.
        /// </summary>
        public static string add_employee_to_apacta_project(string work_order_mobil_id, string emplyee_mobil_id)
        {
            string d = "";

            if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
            {
                // The id is placed inside the JSON text as is, and the parse below requires the
                // result to be a valid object.
                string json_str = "{\"user_id\": \"" + emplyee_mobil_id + "\" }";

                json_str = JObject.Parse(json_str).ToString();

                string url = "";

                url = runs.BaseUrl() + "projects/" + work_order_mobil_id + "/users/";

                var httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(url));
                httpWebRequest.Accept = "application/json";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);
                httpWebRequest.Method = "POST";

                var encoding = Encoding.GetEncoding("ISO-8859-1");
                var utf_8_cd = Encoding.UTF8;
                Byte[] byteData = utf_8_cd.GetBytes(json_str);

                Byte[] Dk = Encoding.Convert(utf_8_cd, encoding, byteData);

                string msgDk = encoding.GetString(Dk);

                Stream requestStream = httpWebRequest.GetRequestStream();

                requestStream.Write(byteData, 0, byteData.Length);
                requestStream.Close();

                WebResponse webResponse = httpWebRequest.GetResponse();

                Stream stream = webResponse.GetResponseStream();
                StreamReader streamReader = new StreamReader(stream);
                var readToEnd = streamReader.ReadToEnd();
                d = readToEnd.ToString();

                // Parsing the body requires a "data" property; a response without one makes the
                // next line throw.
                var aResult = JObject.Parse(readToEnd);
                string logo_parent = aResult["data"].ToString();
                int data_count = aResult["data"].Count();

            }
            return d;
        }
        
        /// <summary>
        /// Removes one user from a remote project with DELETE on projects/{project}/users/{user}.
        /// No local record changes. Errors come back as HTML-encoded text instead of being thrown.
        /// </summary>
        public static string del_employee_from_apacta_project(string work_order_mobil_id, string employee_mobil_id)
        {
            string d = "";

            try
            {
                if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
                {
                    var httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(
                 runs.BaseUrl() + "projects/" + work_order_mobil_id + "/users/" + employee_mobil_id));

                    httpWebRequest.Method = "DELETE";
                    httpWebRequest.Accept = "application/json";
                    httpWebRequest.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);
                    
                    HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                    
                    var streamReader = new StreamReader(httpResponse.GetResponseStream());

                    d = streamReader.ReadToEnd() + Environment.NewLine;
                }
            }
            catch (Exception ex)
            {
                d = System.Web.HttpUtility.HtmlEncode(ex.Message) + Environment.NewLine;
            }

            return d;
        }

        /// <summary>
        /// Creates or updates a remote contact the way add_upd_product does, against "contacts".
        /// After a POST it stores the new id on the local debitor row with contact_id. Exceptions
        /// reach the caller.
        /// </summary>
        public static string add_upd_contact(
            int contact_id, string json_str, string Method, ref string mobil_id, SqlDataAdapter da, SqlConnection cn)
        {
            string d = "";

            if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
            {
                json_str = JObject.Parse(json_str).ToString();

                string url = "";

                if (Method == "POST")
                    url = runs.BaseUrl() + "contacts";

                else url = runs.BaseUrl() + "contacts/" + mobil_id;

                var httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(url));
                httpWebRequest.Accept = "application/json";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);
                httpWebRequest.Method = Method;


                var encoding = Encoding.GetEncoding("ISO-8859-1");
                var utf_8_cd = Encoding.UTF8;
                Byte[] byteData = utf_8_cd.GetBytes(json_str);

                Byte[] Dk = Encoding.Convert(utf_8_cd, encoding, byteData);

                string msgDk = encoding.GetString(Dk);

                Stream requestStream = httpWebRequest.GetRequestStream();

                requestStream.Write(byteData, 0, byteData.Length);
                requestStream.Close();

                WebResponse webResponse = httpWebRequest.GetResponse();
                Stream stream = webResponse.GetResponseStream();
                StreamReader streamReader = new StreamReader(stream);
                var readToEnd = streamReader.ReadToEnd();
                d = readToEnd.ToString();

                var aResult = JObject.Parse(readToEnd);
                string logo_parent = aResult["data"].ToString();
                int data_count = aResult["data"].Count();

                List<get_added_id> projects = null;

                if (Method == "POST")
                {
                    if (readToEnd != string.Empty)
                    {
                        projects = (List<get_added_id>)JsonConvert.DeserializeObject("[\r\n " + logo_parent + "\r\n]",
                            typeof(List<get_added_id>));

                        // The created contact's id replaces the caller's mobil_id and is written
                        // to the debitor record.
                        mobil_id = projects.First().id;
                        db_debitor_func.upd_debitor_mobil_id(contact_id, mobil_id, da, cn);
                    }
                }
            }
            return d;
        }

        /// <summary>
        /// Deletes the remote contact at contacts/{mobil_id}. When upd_mobil_id is true and the
        /// DELETE succeeded, it blanks the debitor's stored mobil_id. Errors return as HTML-encoded
        /// text.
        /// </summary>
        public static string del_contact(int contact_id, string mobil_id, bool upd_mobil_id, SqlDataAdapter da, SqlConnection cn)
        {
            string d = "";

            try
            {
                if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
                {
                    var httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(
                     runs.BaseUrl() + "contacts/" + mobil_id));

                    httpWebRequest.Method = "DELETE";
                    httpWebRequest.Accept = "application/json";
                    httpWebRequest.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);

                    HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();

                    if (upd_mobil_id)
                        db_debitor_func.upd_debitor_mobil_id(contact_id, "", da, cn);

                    var streamReader = new StreamReader(httpResponse.GetResponseStream());

                    d = streamReader.ReadToEnd() + Environment.NewLine;
                }
            }
            catch (Exception ex)
            {
                d = System.Web.HttpUtility.HtmlEncode(ex.Message) + Environment.NewLine;
            }

            return d;
        }

        /// <summary>
        /// Posts a wall post, always with POST, then stores the returned id on the text-archive row
        /// TextArchiv_id and passes it back through mobil_id. Exceptions reach the caller.
        /// </summary>
        public static string add_Wall_Post
            (
                int TextArchiv_id, string json_str, string project_mobil_id, ref string mobil_id, SqlDataAdapter da, SqlConnection cn)            
        {
            string d = "";

            if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
            {
                json_str = JObject.Parse(json_str).ToString();

                // The URL is "wall_posts" followed directly by the current mobil_id, with no
                // separator.
                string url = runs.BaseUrl() + "wall_posts" + mobil_id;

                var httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(url));
                httpWebRequest.Accept = "application/json";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);
                httpWebRequest.Method = "POST";


                var encoding = Encoding.GetEncoding("ISO-8859-1");
                var utf_8_cd = Encoding.UTF8;
                Byte[] byteData = utf_8_cd.GetBytes(json_str);

                Byte[] Dk = Encoding.Convert(utf_8_cd, encoding, byteData);

                string msgDk = encoding.GetString(Dk);

                Stream requestStream = httpWebRequest.GetRequestStream();

                requestStream.Write(byteData, 0, byteData.Length);
                requestStream.Close();

                WebResponse webResponse = httpWebRequest.GetResponse();
                Stream stream = webResponse.GetResponseStream();
                StreamReader streamReader = new StreamReader(stream);
                var readToEnd = streamReader.ReadToEnd();
                d = readToEnd.ToString();

                var aResult = JObject.Parse(readToEnd);
                string logo_parent = aResult["data"].ToString();
                int data_count = aResult["data"].Count();

                List<get_added_id> projects = null;

                // Unlike the add_upd_ methods there is no verb check, so every successful call
                // overwrites mobil_id with the returned id.
                if (readToEnd != string.Empty)
                {
                    projects = (List<get_added_id>)JsonConvert.DeserializeObject("[\r\n " + logo_parent + "\r\n]",
                        typeof(List<get_added_id>));

                    mobil_id = projects.First().id;
                    db_text_archiv_func.upd_text_archiv_mobil_id(TextArchiv_id, mobil_id, da, cn);
                }
            }
            return d;
        }

        /// <summary>
        /// Brings a remote project's user list up to date with the employees linked to local work
        /// order wo_head_id. Nothing happens unless the company setting "add_employees_to_project"
        /// exists and has at least one company value. When that value is "ja" (any case), all users
        /// are removed from the project first. Each employee is then added only if they are active,
        /// shown on the mobile app, have a mobil_id and are not already on the project.
        /// </summary>
        public static void upd_employee_to_work_order(string project_mobil_id, int wo_head_id)
        {
            get_apacta_company_settings apacta_get_settings = new get_apacta_company_settings();

            if (apacta_get_settings.ApactaCompanySettings.Count > 0)
            {
                // Only the first setting with this identifier, and below only its first company
                // value, are used.
                var get_apacta_value = apacta_get_settings.ApactaCompanySettings.Where(w => w.identifier == "add_employees_to_project").FirstOrDefault();

                if (get_apacta_value != null)
                {
                    var include_employee = get_apacta_value.company_settings_companies.FirstOrDefault();

                    if (include_employee != null)
                    {
                        // value is compared after ToLower, so "Ja" and "JA" also trigger the
                        // removal.
                        if (include_employee.value.ToLower() == "ja") 
                        { 
                            del_all_employee_from_work_order(project_mobil_id);
                        }

                        // This list is built after the optional removal, so it is read after those
                        // DELETE calls.
                        get_employees_in_project_list get_employees_in_project_list = new get_employees_in_project_list(project_mobil_id);
                        var employees_in_project = get_employees_in_project_list.employees_in_project;

                        // medarbejdere pr opgave

                        var OpgaveMedarblist = DBOpgavebilagFunc.GetAllOpgaveMedarbejderByOpgaveId(wo_head_id);

                        if (OpgaveMedarblist.Rows.Count != 0)
                        {
                            using (db_conn cs = new db_conn())                           
                            foreach (DataRow OpgaveBilagMedarblist in OpgaveMedarblist.Rows)
                            {
                                int OpgaveBilagMedarbId = 0;
                                // A MedarbejderId that does not parse leaves the id at 0, and that
                                // id is still looked up.
                                int.TryParse(OpgaveBilagMedarblist["MedarbejderId"].ToString(), out OpgaveBilagMedarbId);

                                var medarbsource = db_employees_func.get_employee_by_id(OpgaveBilagMedarbId, cs.da );
                                bool in_list = false;

                                // Rows whose employee lookup returns nothing are skipped without
                                // any request.
                                if (medarbsource.Rows.Count != 0)
                                {
                                    if (employees_in_project.Count != 0)
                                    {
                                        foreach (var ExistingEmployees in employees_in_project)
                                        {
                                            // Matches by local id in text form. For example,
                                            // MedarbejderId 17 is treated as present when any
                                            // project user has erp_id "17", and is then not added
                                            // again.
                                            if (ExistingEmployees.erp_id == OpgaveBilagMedarbId.ToString()) in_list = true;
                                        }
                                    }

                                    var medarbrow = medarbsource.Rows[0];
                                    string name = medarbrow["name"].ToString();
                                    bool isactive = tools.IsTrue(medarbrow["IsActive"].ToString());
                                    bool show = tools.IsTrue(medarbrow["show_on_mobilapp"].ToString());
                                    string mobil_id = medarbrow["mobil_id"].ToString();

                                    // All four conditions must hold. A missing mobil_id means the
                                    // employee was never created remotely, so there is no user to
                                    // attach.
                                    if (isactive && show && mobil_id != "" && !in_list)
                                    {
                                        if (!string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_auth_id))
                                        {
                                            // A WebException from one employee's POST is ignored,
                                            // so the loop goes on to the next employee. Other
                                            // exception types are not caught here.
                                            try
                                            {
                                                // The body comes from toolbox and is re-parsed,
                                                // which throws if it is not a JSON object. That
                                                // throw is not a WebException, so it leaves the
                                                // method.
                                                string json_str = toolbox.build_employee_to_workorder_json_str(mobil_id);
                                                json_str = Newtonsoft.Json.Linq.JObject.Parse(json_str).ToString();
                                                var url = runs.BaseUrl() + "projects/" + project_mobil_id + "/users/";

                                                var httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(url));
                                                httpWebRequest.Accept = "application/json";
                                                httpWebRequest.ContentType = "application/json";                                    
                                                httpWebRequest.Headers.Add("x-auth-token", Parameters.company_settings.mobil_app_auth_id);
                                                httpWebRequest.Method = "POST";

                                                var encoding = System.Text.Encoding.GetEncoding("ISO-8859-1");
                                                var utf_8_cd = System.Text.Encoding.UTF8;
                                                Byte[] byteData = utf_8_cd.GetBytes(json_str);

                                                Byte[] Dk = System.Text.Encoding.Convert(utf_8_cd, encoding, byteData);

                                                string msgDk = encoding.GetString(Dk);

                                                Stream requestStream = httpWebRequest.GetRequestStream();

                                                requestStream.Write(byteData, 0, byteData.Length);
                                                requestStream.Close();

                                                // The using block disposes the response, and the
                                                // body is read but not kept.
                                                using (var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                                                {
                                                    Stream stream = httpResponse.GetResponseStream();
                                                    StreamReader streamReader = new StreamReader(stream);
                                                    var readToEnd = streamReader.ReadToEnd();
                                                }
                                            }
                                            catch (WebException)
                                            {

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

        /// <summary>
        /// Sends one DELETE per user currently on the remote project. A WebException for one user
        /// is logged and the loop continues with the rest.
        /// </summary>
        public static void del_all_employee_from_work_order(string project_mobil_id)
        {            
            get_employees_in_project_list get_employees_in_project_list = new get_employees_in_project_list(project_mobil_id);
            var employees_in_project = get_employees_in_project_list.employees_in_project;

            if (employees_in_project.Count != 0)
            {
                using (db_conn cs = new db_conn())
                {

                    foreach (var m in employees_in_project)
                    {
                        try
                        {
                            if (!string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_auth_id))
                            {
                                // The URL uses each entry's remote id m.id, not its erp_id.
                                var url = runs.BaseUrl() + "projects/" + project_mobil_id + "/users/" + m.id;
                                var httpWebRequest = (HttpWebRequest)WebRequest.Create(url);

                                httpWebRequest.Method = "DELETE";
                                httpWebRequest.Accept = "application/json";
                                httpWebRequest.Headers.Add("x-auth-token", Parameters.company_settings.mobil_app_auth_id);

                                using (HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                                {
                                    var streamReader = new StreamReader(httpResponse.GetResponseStream());
                                }
                            }
                        }
                        catch (WebException ex)
                        {
                            Log_files.DebugErrorDialoge("", ex);
                        }
                    }
                }
            }
        }

        //City
        public static string get_city_id_by_zip(string zip)
        {
            // Looks up cities by zip code and returns the first match's remote id. Returns "" when
            // the token is empty, when there is no match, or on any error, which is logged.
            string id = "";

            try
            {
                if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
                {
                    // The zip is appended to the query string as given.
                    var httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(
     runs.BaseUrl() + "cities?zip_code=" + zip));
                    httpWebRequest.Accept = "application/json";
                    httpWebRequest.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);
                    httpWebRequest.Method = "GET";
                    
                    HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                    
                    var streamReader = new StreamReader(httpResponse.GetResponseStream());
                    
                    var readToEnd = streamReader.ReadToEnd();

                    var aResult = JObject.Parse(readToEnd);

                    string logo_parent = aResult["data"].ToString();
                    int data_count = aResult["data"].Count();

                    List<get_city> get_city = null;
                    // "data" must be an array for this list deserialization; anything else throws
                    // and is logged by the catch.
                    if (readToEnd != string.Empty)
                        get_city = (List<get_city>)JsonConvert.DeserializeObject(logo_parent,
                            typeof(List<get_city>));

                    // With several matches, only the first city's id is returned.
                    if (get_city.Count != 0)
                    {
                        var first_city = get_city.First();
                        id = first_city.id;
                    }
                }
            }
            catch (Exception ex)
            {
                Log_files.DebugErrorDialoge("", ex);
            }

            return id;
        }
        /// <summary>
        /// Fetches one city by remote id and returns its zip_code. Returns "" when the token is
        /// empty, when there is no city, or on any logged error.
        /// </summary>
        public static string get_city_zip_id_by_id(string city_id)
        {
            string id = "";
            string album = "";

            // The token is read once into a local and used for both the check and the header.
            album = Parameters.company_settings.mobil_app_auth_id;

            try
            {
                if (!string.IsNullOrEmpty(album))
                {
                    var httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(
                     runs.BaseUrl() + "cities/" + city_id));
                    httpWebRequest.Accept = "application/json";
                    httpWebRequest.Headers.Add("x-auth-token", album);
                    httpWebRequest.Method = "GET";

                    HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                    var streamReader = new StreamReader(httpResponse.GetResponseStream());
                    var readToEnd = streamReader.ReadToEnd();

                    var aResult = JObject.Parse(readToEnd);

                    string logo_parent = aResult["data"].ToString();
                    int data_count = aResult["data"].Count();

                    // A single "data" object is wrapped into a one-element array so the same list
                    // deserialization works. For example, {"zip_code":"1000"} becomes
                    // "[\n{...}\n]" and the method returns "1000". Text that already starts with
                    // "[" is left as is.
                    if (!logo_parent.StartsWith("["))
                        logo_parent = "[" + Environment.NewLine + logo_parent + Environment.NewLine + "]";

                    List<get_city> get_city = null;
                    if (readToEnd != string.Empty)
                        get_city = (List<get_city>)JsonConvert.DeserializeObject(logo_parent,
                            typeof(List<get_city>));

                    if (get_city.Count != 0)
                    {
                        var first_city = get_city.First();
                        id = first_city.zip_code;
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and id stays "", so callers cannot tell a failure from a
                // city with no match.
                Log_files.DebugErrorDialoge("", ex);
            }

            return id;
        }
    }
}
