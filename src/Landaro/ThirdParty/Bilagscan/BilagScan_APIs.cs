/*
 * Wraps the Bilagscan (Paperflow) REST API in static methods that sign in, list organizations and
 * their vouchers, fetch one voucher or its PDF, mark a voucher as seen and ask for a password
 * reset. gain_an_authentication_token posts the stored email and password to the OAuth2 token
 * endpoint and saves the returned access token in company_settings.paperflow_auth_id. Every other
 * method calls it first and then sends that stored token as a Bearer header, so company_settings
 * is the state that ties the calls together. JSON replies are parsed with Newtonsoft, and their
 * "data" member is mapped onto the classes in data_list. Failures are caught and logged or shown
 * in a dialog, and the caller gets an empty list, null or false instead of an exception.
 */
using Landaro.Parameters;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace Landaro.ThirdParty.Bilagscan
{
    public class BilagScan_APIs
    {
        /// <summary>
        /// Get a list from bilagscan of all organinzations attached to the account
        /// the auth id saved in the company settings is always used
        /// </summary>
        public static List<get_all_organization> get_all_organizations(string auth_id)
        {
            
            // The empty list is what the caller gets when sign-in fails, when the reply has no
            // items or when any exception is caught.
            List<get_all_organization> resualt = new List<get_all_organization>();
            try
            {
                // This is the one method here that checks the sign-in result; if it fails, no
                // request is sent and the empty list is returned.
                if (gain_an_authentication_token())
                {
                    // The auth_id argument is replaced by the token that
                    // gain_an_authentication_token has just stored, so the value the caller passes
                    // is never sent.
                    auth_id = company_settings.paperflow_auth_id;
                    // TLS 1.2 is set on the process-wide ServicePointManager before each request,
                    // and every method here sets it again.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    var Get_API_URL = base_API_url + "/v1/user/organizations";
                    HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(Get_API_URL);
                    httpWebRequest.Accept = "application/json";
                    httpWebRequest.Headers.Add("Authorization", "Bearer " + auth_id);
                    httpWebRequest.Method = "GET";
                    String result;
                    using (HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                    using (System.IO.StreamReader streamReader = new System.IO.StreamReader(httpResponse.GetResponseStream()))
                        result = streamReader.ReadToEnd();
                    // The reply is expected to be an object with a "data" array; if "data" is
                    // absent, obj["data"] is null and the ToString call throws, which ends in the
                    // catch below.
                    Newtonsoft.Json.Linq.JObject obj = Newtonsoft.Json.Linq.JObject.Parse(result);
                    string dataStr = obj["data"].ToString();
                    int count_all = obj["data"].Count();
                    List<get_all_organization> list = null;
                    if (result != string.Empty)
                        list = (List<get_all_organization>)Newtonsoft.Json.JsonConvert.DeserializeObject(dataStr, typeof(List<get_all_organization>));
                    if (list.Count != 0)
                    {
                        var data = list.First();
                        resualt = list;
                    }
                }
            }
            catch (Exception ex)
            {
                // The error goes to the debug dialog and the method still returns the empty list.
                Log_files.DebugErrorDialoge("PaperFLow get_all_organizations:", ex);
            }
            return resualt;
        }
        /// <summary>
        /// Get all organization vouchers(invoices or documents)
        /// the user of SEEN can be used to get only new vouchers - if leaving the user out all 100 vouchers would be turned. you can get 100 vouchers in time with COUNT
        /// </summary>
        public static List<get_vouchers_list> get_all_organization_vouchers(int organization_id, bool? seen, bool status_successful)
        {
            
            List<get_vouchers_list> resualt = new List<get_vouchers_list>();
            try
            {
                // The result is not checked here, so the request goes out with whatever token
                // company_settings holds even when sign-in failed.
                gain_an_authentication_token();
                string seen_string = "";
                if (seen != null)
                    seen_string = "&seen=" + seen.ToString();
                string status = "";
                // Only true adds a status filter; false means no status parameter, not a filter
                // for other statuses.
                if (status_successful)
                    status = "successful";
                if (!string.IsNullOrEmpty(status))
                    status = "&status=" + status;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                // Example: organization 42, seen false and status_successful true give base +
                // "/v1/organizations/42/vouchers?count=100&seen=False&status=successful".
                var Get_API_URL = base_API_url + "/v1/organizations/" + organization_id.ToString() + "/vouchers?count=100" + seen_string + status;
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(Get_API_URL);
                httpWebRequest.Accept = "application/json";
                httpWebRequest.Headers.Add("Authorization", "Bearer " + company_settings.paperflow_auth_id);
                httpWebRequest.Method = "GET";
                String result;
                using (HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                using (System.IO.StreamReader streamReader = new System.IO.StreamReader(httpResponse.GetResponseStream()))
                    result = streamReader.ReadToEnd();
                Newtonsoft.Json.Linq.JObject obj = Newtonsoft.Json.Linq.JObject.Parse(result);
                string dataStr = obj["data"].ToString();
                int count_all = obj["data"].Count();
                List<get_vouchers_list> list = null;
                if (result != string.Empty)
                    list = (List<get_vouchers_list>)Newtonsoft.Json.JsonConvert.DeserializeObject(dataStr, typeof(List<get_vouchers_list>));
                if (list.Count != 0)
                {
                    var data = list.First();
                    resualt = list;
                }
            }
            catch (Exception ex)
            {
                Log_files.DebugErrorDialoge("PaperFlow get_all_organization_vouchers:", ex);
            }
            return resualt;
        }
        /// <summary>
        /// Set a voucher as seen in bilagscan
        /// </summary>
        public static bool set_voucher_to_seen(int organization_id, int voucher_id)
        {
            bool resualt = false;
            try
            {
                gain_an_authentication_token();
                // Builds {"vouchers":[voucher_id]}, a one-element array, as the POST body.
                var obje = new Newtonsoft.Json.Linq.JObject(new Newtonsoft.Json.Linq.JProperty("vouchers", new Newtonsoft.Json.Linq.JArray(voucher_id)));
                var str = obje.ToString();
                // Round-trips the text through Parse and ToString; the JSON sent is the same as
                // before.
                str = Newtonsoft.Json.Linq.JObject.Parse(str).ToString();

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                var Get_API_URL = base_API_url + "/v1/organizations/" + organization_id.ToString() + "/vouchers/seen";
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(Get_API_URL));
                request.ContentType = "application/json";
                request.Accept = "application/json";
                request.Headers.Add("Authorization", "Bearer " + company_settings.paperflow_auth_id);
                request.Method = "POST";
                System.Text.Encoding enc = System.Text.Encoding.UTF8;
                byte[] dataBytes = enc.GetBytes(str);

                // The body has to be written before GetResponse is called, and closing the stream
                // ends the request body.
                System.IO.Stream newStream = request.GetRequestStream();
                newStream.Write(dataBytes, 0, dataBytes.Length);
                newStream.Close();

                // HttpWebRequest.GetResponse throws a WebException for error status codes, so
                // reaching this line means the server accepted the request; the reply body is
                // never read.
                using (WebResponse WebResponse = request.GetResponse())
                    resualt = true;
            }
            catch (Exception ex)
            {
                Log_files.DebugErrorDialoge("Paperflow set_voucher_to_seen:", ex);
                // Any failure, including an error status from the server, is reported as false
                // after it has been logged.
                resualt = false;
            }
            return resualt;
        }

        /// <summary>
        /// Get voucher details om voucher id
        /// </summary>
        public static List<get_vouchers_list> get_voucher_on_id(int voucher_id)
        {
            
            List<get_vouchers_list> resualt = new List<get_vouchers_list>();
            try
            {
                gain_an_authentication_token();

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                var Get_API_URL = base_API_url + "/v1/vouchers/" + voucher_id.ToString();
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(Get_API_URL);
                httpWebRequest.Accept = "application/json";
                httpWebRequest.Headers.Add("Authorization", "Bearer " + company_settings.paperflow_auth_id);
                httpWebRequest.Method = "GET";
                String result;
                using (HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                using (System.IO.StreamReader streamReader = new System.IO.StreamReader(httpResponse.GetResponseStream()))
                    result = streamReader.ReadToEnd();
                Newtonsoft.Json.Linq.JObject obj = Newtonsoft.Json.Linq.JObject.Parse(result);
                string dataStr = obj["data"].ToString();
                int count_all = obj["data"].Count();
                List<get_vouchers_list> list = null;
                if (result != string.Empty)
                    list = (List<get_vouchers_list>)Newtonsoft.Json.JsonConvert.DeserializeObject("[" + dataStr + "]", typeof(List<get_vouchers_list>));
                if (list.Count != 0)
                {
                    var data = list.First();
                    resualt = list;
                }
            }
            catch (WebException wex)
            {

                // Web errors are logged with their own label, but both catch blocks leave the
                // empty list as the result.
                Log_files.DebugErrorDialoge("Paperflow get_voucher_on_id (WebException):", wex);
            }
            catch (Exception ex)
            {
                Log_files.DebugErrorDialoge("Paperflow get_voucher_on_id (Exception):", ex);
            }
            return resualt;
        }

        /// <summary>
        /// get voucher as pdf, the file is returned as a byte[]
        /// </summary>
        public static byte[] get_voucher_as_pdf(int voucher_id)
        {
            // Stays null when anything fails, so callers must check for null before using the PDF
            // bytes.
            byte[] bytes = null;
            try
            {
                gain_an_authentication_token();
                var url = base_API_url + "/v1/vouchers/" + voucher_id.ToString() + "/pdf";
                using (var webClient = new WebClient())
                {
                    webClient.BaseAddress = url;
                    webClient.Headers[HttpRequestHeader.ContentType] = "application/pdf";
                    webClient.Headers.Add(HttpRequestHeader.Authorization, "Bearer " + company_settings.paperflow_auth_id);
                    // The whole response body is returned as raw bytes, without checking its
                    // content type.
                    bytes = webClient.DownloadData(new Uri(url));

                }

            }
            catch (Exception ex)
            {

                Log_files.DebugErrorDialoge("Paperflow get_voucher_as_pdf:", ex);
            }
            return bytes;
        }

        /// <summary>
        /// This calls the get new token for authencation whith the paperflow API
        /// this is called everytyme there is an API request to paperflow.
        /// </summary>
        public static bool gain_an_authentication_token()
        {
            string access_token_return = "";
            bool return_bool = false;

            // Without both credentials no request is made: the user is told in a dialog and false
            // is returned, which get_all_organizations treats as a reason to send nothing.
            if (string.IsNullOrEmpty(company_settings.paperflow_email) || string.IsNullOrEmpty(company_settings.paperflow_password))
            {
                LandaroMessageBox.Show("Email eller Password mangler at blive sat på Paperflow opsætningen", "Paperflow", MessageBoxButtons.OK, MessageBoxIcon.None);
                return return_bool;
            }
            

            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                company_settings.settings = GlobalVar.ActiveId;
                
                string client_id = "YOUR_CLIENT_ID";
                string client_secret = "YOUR_CLIENT_SECRET";
                // The form body is URL-encoded, and the email and password are escaped with
                // Uri.EscapeDataString so characters such as "&" or "+" cannot split or change the
                // fields; for example the password "a&b" is sent as "a%26b".
                string email_password_string = "grant_type=password&client_id=" + client_id + "&client_secret=" + client_secret + "&email=" + Uri.EscapeDataString(company_settings.paperflow_email) + "&password=" + Uri.EscapeDataString(company_settings.paperflow_password);
                string post_URL = string.Empty;
                string post_data = email_password_string;
                post_URL = base_API_url + "/oauth2/token";
                var request = (HttpWebRequest)WebRequest.Create(new Uri(post_URL));
                request.Accept = "application/json";
                request.ContentType = "application/x-www-form-urlencoded";
                request.Method = "POST";
                var fromEncoding = Encoding.GetEncoding("ISO-8859-1");
                var toEncoding = Encoding.UTF8;
                // The request is sent as the UTF-8 bytes of the form string; the ISO-8859-1
                // conversion on the next lines does not change what is written.
                var dataBytes_old = toEncoding.GetBytes(post_data);
                var converted_dataBytes = Encoding.Convert(toEncoding, fromEncoding, dataBytes_old);
                string inputString = fromEncoding.GetString(converted_dataBytes);
                var dataBytes = dataBytes_old;

                var newStream = request.GetRequestStream();
                newStream.Write(dataBytes, 0, dataBytes.Length);
                newStream.Close();

                string content;
                using (var WebResponse = request.GetResponse())
                using (var stream = WebResponse.GetResponseStream())
                using (var sr = new System.IO.StreamReader(stream))
                    content = sr.ReadToEnd();
                // Read with Newtonsoft as the other calls are: under Mono, JavaScriptSerializer sets up
                // System.Web's configuration, which hides the program's own connection strings after it.
                var deserialized_result = Newtonsoft.Json.Linq.JObject.Parse(content);
                // The access token replaces the stored one and is saved at once, because every
                // other method reads its Bearer token from company_settings and not from this
                // method's return value.
                access_token_return = (string)deserialized_result["access_token"];
                company_settings.paperflow_auth_id = access_token_return;
                company_settings.save_settings();

                return_bool = true;
            }
            catch (WebException ex)
            {
                string response_text = "";
                // On an error status the server's reply body is read so its text can be shown in
                // the dialog; a network failure with no reply leaves it empty.
                if (ex.Response != null)
                {
                    using (System.IO.Stream s = ex.Response.GetResponseStream())
                    {
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(s))
                        {
                            response_text = sr.ReadToEnd();
                        }
                    }
                }
                LandaroMessageBox.Show("Hente ny Paperflow Token fejlede" + Environment.NewLine + "Kontakt vendligst din Landaro Forhandler." + Environment.NewLine + Environment.NewLine +"ERROR: " + ex.Message + Environment.NewLine + response_text, "Paperflow Token"  , MessageBoxButtons.OK, MessageBoxIcon.None);

                return_bool = false;
            }
            catch (Exception ex)
            {
                Log_files.DebugErrorDialoge("PaperFlow: gain_an_authentication_token ", ex);
                return_bool = false;
            }
            return return_bool;
        }

        /// <summary>
        /// Asks the API to start a password reset for the stored Paperflow email. Returns true when
        /// the server answers with a success status, and otherwise returns false after showing the
        /// error and the server's reply text.
        /// </summary>
        public static bool ForgotPassword()
        {
            bool resualt = false;
            try
            {
                gain_an_authentication_token();
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                var Get_API_URL = base_API_url + "/v1/forgotpassword";
                // The email goes in the query string, escaped, and a null email is sent as an
                // empty value; no request body is written.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(Get_API_URL + "?email=" + Uri.EscapeDataString(company_settings.paperflow_email ?? "")));
                request.Accept = "application/json";
                request.Headers.Add("Authorization", "Bearer " + company_settings.paperflow_auth_id);

                request.Method = "POST";
                using (WebResponse WebResponse = request.GetResponse())
                    resualt = true;
            }
            catch (WebException ex)
            {
                var responseString = "";
                if (ex.Response != null)
                {
                    using (System.IO.Stream s = ex.Response.GetResponseStream())
                    {
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(s))
                        {
                            responseString = sr.ReadToEnd();
                        }
                    }
                }
                LandaroMessageBox.Show("Ændre password fejlede" + Environment.NewLine + "Kontakt vendligst din Landaro Forhandler." + Environment.NewLine + Environment.NewLine + "ERROR: " + ex.Message + Environment.NewLine + responseString, "Ændre password", MessageBoxButtons.OK, MessageBoxIcon.None);
                resualt = false;
            }
            catch (Exception ex)
            {
                Log_files.DebugErrorDialoge("Paperflow: ForgotPassword", ex);
                resualt = false;
            }

            return resualt;
        }



        /// <summary>
        /// Every endpoint path is appended to this root: appSettings "BilagscanUrl", else the live API.
        /// </summary>
        private static string base_API_url => ServiceSettings.Url("BilagscanUrl", "https://api.bilagscan.dk").TrimEnd('/');


    }
}
