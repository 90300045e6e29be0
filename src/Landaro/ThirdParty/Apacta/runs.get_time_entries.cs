/*
 * Each method here calls an HTTP JSON service that sits under runs.BaseUrl() and authenticates
 * with the company's mobile-app token in the x-auth-token header. The methods cover an API key,
 * stock locations, time entries, and their types, intervals, unit types, value types and rates.
 * Each method first checks that company_settings.mobil_app_auth_id is non-empty; if it is null or
 * empty, no request is sent and the caller gets an empty string or an empty list. Each reply is
 * parsed as an object, and its "data" member is deserialized into the matching get_* model list.
 * add_upd_location also writes a newly created id back to the database. Every method except
 * add_upd_location catches all exceptions, hands them to Log_files.DebugErrorDialoge and returns
 * the default value.
 */
#pragma warning disable IDE0060
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using Landaro.Utilities.EF;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;

namespace Landaro.ThirdParty.Apacta
{
    public partial class runs
    {
        /// <summary>
        /// One wait form instance, created when the class is first used and shared by every caller
        /// through this static field.
        /// </summary>
        public static WaitFormSmall loader_runWaitForm = new WaitFormSmall();

        //Get API KEY
        public static string get_apikey(string json_str)
        {
            // This stays empty when there is no token, when the request fails or when the reply
            // body is empty.
            string get_apikey = "";

            try
            {
                if (company_settings.mobil_app_auth_id != null && company_settings.mobil_app_auth_id != "")
                {
                    // Parsing and re-serializing the input requires it to be a JSON object; any
                    // other text throws here and ends in the catch below.
                    json_str = JObject.Parse(json_str).ToString();
                    string url = runs.BaseUrl() + "apiKey";

                    // Method, headers and content type must all be set before GetRequestStream is
                    // called, because HttpWebRequest rejects changes once the body stream is open.
                    var httpRequest1 = (HttpWebRequest)WebRequest.Create(new Uri(url));
                    httpRequest1.Accept = "application/json";
                    httpRequest1.ContentType = "application/json";
                    httpRequest1.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);
                    httpRequest1.Method = "POST";

                    Encoding ASCII = Encoding.GetEncoding("ISO-8859-1");
                    Encoding ANSI = Encoding.UTF8;
                    byte[] array = ANSI.GetBytes(json_str);
                    byte[] temparrayANSI = Encoding.Convert(ANSI, ASCII, array);
                    string decodedStringANSI = ASCII.GetString(temparrayANSI);

                    Stream httpRequestStream = httpRequest1.GetRequestStream();
                    // The body sent is the UTF-8 encoding of json_str.
                    httpRequestStream.Write(array, 0, array.Length);
                    httpRequestStream.Close();

                    // GetResponse throws WebException for error status codes, so an error reply
                    // reaches the catch block rather than the parsing below.
                    var httpResponse = (HttpWebResponse)httpRequest1.GetResponse();
                    var responseStream = httpResponse.GetResponseStream();
                    var streamReader = new StreamReader(responseStream);
                    var returnStr = streamReader.ReadToEnd();

                    JObject rss = JObject.Parse(returnStr);
                    string active_records = rss["data"].ToString();
                    int count = rss["data"].Count();

                    List<get_apikey> myDeserializedObjList = null;

                    if (returnStr != string.Empty)
                    {
                        // The "data" value is a single object, so it is wrapped in brackets to
                        // deserialize as a one-element list; for example data {"api_key":"k"}
                        // becomes [ {"api_key":"k"} ], and First() yields "k".
                        myDeserializedObjList = (List<get_apikey>)JsonConvert.DeserializeObject("[\r\n " + active_records + "\r\n]", typeof(List<get_apikey>));

                        get_apikey = myDeserializedObjList.First().api_key;
                    }

                }
            }
            catch (Exception ex)
            {
                // Any failure, whether parsing, network or a missing "data", is logged here, and
                // the method returns whatever get_apikey holds, normally "".
                Log_files.DebugErrorDialoge("", ex);
            }
            return get_apikey;
        }





        /// <summary>
        /// Creates a stock location when Method is "POST" and otherwise sends Method to the
        /// existing location's URL. On create, the server-assigned id is returned through mobil_id
        /// and stored for location_id using the caller's adapter and connection. The raw reply body
        /// is returned. This method has no try/catch, so network, HTTP-status and JSON errors
        /// propagate to the caller.
        /// </summary>
        public static string add_upd_location(int location_id, string json_str, string Method, ref string mobil_id, SqlDataAdapter da, SqlConnection cn)
        {
            string return_message = "";
            // Without a token the method sends nothing and returns "", and mobil_id is left
            // unchanged.
            if (company_settings.mobil_app_auth_id != null && company_settings.mobil_app_auth_id != "")
            {
                json_str = JObject.Parse(json_str).ToString();
                string url = "";

                // Only a create omits the id from the path; for example Method "PUT" with mobil_id
                // "42" targets stock_locations/42, so callers must pass an existing mobile id for
                // anything other than POST.
                if (Method == "POST")
                    url = runs.BaseUrl() + "stock_locations";
                else
                    url = runs.BaseUrl() + "stock_locations/" + mobil_id;


                var httpRequest1 = (HttpWebRequest)WebRequest.Create(new Uri(url));
                httpRequest1.Accept = "application/json";
                httpRequest1.ContentType = "application/json";
                httpRequest1.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);
                httpRequest1.Method = Method;


                Encoding ASCII = Encoding.GetEncoding("ISO-8859-1");
                Encoding ANSI = Encoding.UTF8;
                byte[] array = ANSI.GetBytes(json_str);
                byte[] temparrayANSI = Encoding.Convert(ANSI, ASCII, array);
                string decodedStringANSI = ASCII.GetString(temparrayANSI);

                Stream httpRequestStream = httpRequest1.GetRequestStream();
                httpRequestStream.Write(array, 0, array.Length);
                httpRequestStream.Close();

                var httpResponse = (HttpWebResponse)httpRequest1.GetResponse();
                var responseStream = httpResponse.GetResponseStream();
                var streamReader = new StreamReader(responseStream);
                var returnStr = streamReader.ReadToEnd();

                // The unparsed body is captured before parsing, so the caller receives the
                // server's full reply for both create and update.
                return_message = returnStr.ToString();

                JObject rss = JObject.Parse(returnStr);
                string active_records = rss["data"].ToString();
                int count = rss["data"].Count();

                List<get_added_id> myDeserializedObjList = null;

                // Only a create yields a new id to persist; an update reuses the mobil_id the
                // caller passed in.
                if (Method == "POST")
                {
                    if (returnStr != string.Empty)
                    {
                        myDeserializedObjList = (List<get_added_id>)JsonConvert.DeserializeObject("[\r\n " + active_records + "\r\n]", typeof(List<get_added_id>));
                        // The wrapped "data" object gives a one-element list, and its id replaces
                        // the caller's mobil_id through the ref parameter.
                        mobil_id = myDeserializedObjList.First().id;
                        // Saving the id locally links this location to its mobile record, so later
                        // calls for it can build the stock_locations/{id} URL.
                        db_inven_locations_func.upd_location_mobil_id(location_id, mobil_id, da, cn);
                    }
                }
            }
            return return_message;
        }


        //Get time entries
        public static List<get_time_entries> get_time_entries(string user_id, string form_id, string project_id)
        {
            // Starts as an empty list and is replaced only by a non-empty server result, so
            // callers never receive null from this method.
            List<get_time_entries> get_time_entries = new List<get_time_entries>();
            try
            {
                if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
                {
                    // The query filters by user_id and form_id, and their values are concatenated
                    // into the URL as given.
                    string url = runs.BaseUrl() + "time_entries?user_id="
                        + user_id
                        + "&form_id=" + form_id;

                    var httpRequest1 = (HttpWebRequest)WebRequest.Create(url);
                    httpRequest1.Accept = "application/json";
                    httpRequest1.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);
                    httpRequest1.Method = "GET";

                    HttpWebResponse response = (HttpWebResponse)httpRequest1.GetResponse();
                    StreamReader sr = new StreamReader(response.GetResponseStream());
                    string strresult = sr.ReadToEnd();


                    // Here "data" is expected to be a JSON array, so it is deserialized directly
                    // without bracket wrapping.
                    JObject rss = JObject.Parse(strresult);
                    string active_records = rss["data"].ToString();
                    int count = rss["data"].Count();

                    List<get_time_entries> myDeserializedObjList = null;

                    if (strresult != string.Empty)
                        myDeserializedObjList = (List<get_time_entries>)JsonConvert.DeserializeObject(active_records, typeof(List<get_time_entries>));


                    // With zero records the initial empty list is returned; otherwise the
                    // deserialized list replaces it.
                    if (myDeserializedObjList.Count != 0)
                    {
                        get_time_entries singel = myDeserializedObjList.First();
                        get_time_entries = myDeserializedObjList;
                    }

                }
            }
            catch (Exception ex)
            {

                // Errors, including HTTP error statuses, are logged and an empty list is returned.
                Log_files.DebugErrorDialoge("", ex);
            }
            return get_time_entries;

        }




        //  Get get_time_entry_intervals
        public static List<get_time_entry_intervals> get_time_entry_intervals(string time_entry_interval_id)
        {
            // Looks up a single interval by id; the result list holds at most that one record.
            List<get_time_entry_intervals> get_time_entry_intervals = new List<get_time_entry_intervals>();
            try
            { 
                if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
                {
                    // The id forms the last path segment, for example time_entry_intervals/7.
                    string url = runs.BaseUrl() + "time_entry_intervals/" + time_entry_interval_id;

                    var httpRequest1 = (HttpWebRequest)WebRequest.Create(url);
                    httpRequest1.Accept = "application/json";
                    httpRequest1.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);
                    httpRequest1.Method = "GET";

                    HttpWebResponse response = (HttpWebResponse)httpRequest1.GetResponse();
                    StreamReader sr = new StreamReader(response.GetResponseStream());
                    string strresult = sr.ReadToEnd();

                    JObject rss = JObject.Parse(strresult);
                    string active_records = rss["data"].ToString();
                    int count = rss["data"].Count();

                    List<get_time_entry_intervals> myDeserializedObjList = null;

                    // The single "data" object is wrapped so the list deserializer accepts it,
                    // giving a one-element list.
                    active_records = "[\r\n " + active_records + "\r\n]";

                    if (strresult != string.Empty)
                        myDeserializedObjList = (List<get_time_entry_intervals>)JsonConvert.DeserializeObject(active_records, typeof(List<get_time_entry_intervals>));

                    // A non-empty result replaces the initial empty list; the caller still gets a
                    // list even though only one record is expected.
                    if (myDeserializedObjList.Count != 0)
                    {
                        get_time_entry_intervals singel = myDeserializedObjList.First();
                        get_time_entry_intervals = myDeserializedObjList;
                    }
                }

            }
            catch (Exception ex)
            {

                // Failures are logged and the empty list is returned.
                Log_files.DebugErrorDialoge("", ex);
            }
            return get_time_entry_intervals;

        }



        //  Get time_entry_types
        public static List<get_time_entry_types> get_time_entry_types()
        {
            // Unlike the per-id lookups, this one fetches the collection of time entry types with
            // no id or filter.
            List<get_time_entry_types> get_time_entry_types = new List<get_time_entry_types>();
            try
            {
                if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
                {
                    string url = runs.BaseUrl() + "time_entry_types";

                    var httpRequest1 = (HttpWebRequest)WebRequest.Create(url);
                    httpRequest1.Accept = "application/json";
                    httpRequest1.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);
                    httpRequest1.Method = "GET";

                    HttpWebResponse response = (HttpWebResponse)httpRequest1.GetResponse();
                    StreamReader sr = new StreamReader(response.GetResponseStream());
                    string strresult = sr.ReadToEnd();

                    JObject rss = JObject.Parse(strresult);
                    string active_records = rss["data"].ToString();
                    int count = rss["data"].Count();

                    List<get_time_entry_types> myDeserializedObjList = null;

                    // "data" is an array here, so no bracket wrapping is applied.
                    if (strresult != string.Empty)
                        myDeserializedObjList = (List<get_time_entry_types>)JsonConvert.DeserializeObject(active_records, typeof(List<get_time_entry_types>));

                    // An empty array leaves the initial empty list in place.
                    if (myDeserializedObjList.Count != 0)
                    {
                        get_time_entry_types singel = myDeserializedObjList.First();
                        get_time_entry_types = myDeserializedObjList;
                    }

                }
            }
            catch (Exception ex)
            {

                // Failures are logged and the empty list is returned.
                Log_files.DebugErrorDialoge("", ex);
            }
            return get_time_entry_types;

        }


        //  Get time_entry_unit_types
        public static List<get_time_entry_unit_types> get_time_entry_unit_types(string time_entry_unit_type_id)
        {
            // Per-id lookup of one unit type, returned as a list of at most one element.
            List<get_time_entry_unit_types> get_time_entry_unit_types = new List<get_time_entry_unit_types>();
            try
            {
                if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
                {
                    // The id is appended as the last path segment of time_entry_unit_types.
                    string url = runs.BaseUrl() + "time_entry_unit_types/" + time_entry_unit_type_id;

                    var httpRequest1 = (HttpWebRequest)WebRequest.Create(url);
                    httpRequest1.Accept = "application/json";
                    httpRequest1.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);
                    httpRequest1.Method = "GET";

                    HttpWebResponse response = (HttpWebResponse)httpRequest1.GetResponse();
                    StreamReader sr = new StreamReader(response.GetResponseStream());
                    string strresult = sr.ReadToEnd();

                    JObject rss = JObject.Parse(strresult);
                    string active_records = rss["data"].ToString();
                    int count = rss["data"].Count();

                    List<get_time_entry_unit_types> myDeserializedObjList = null;

                    // The single object under "data" is wrapped in brackets to fit the list
                    // deserializer.
                    active_records = "[\r\n " + active_records + "\r\n]";

                    if (strresult != string.Empty)
                        myDeserializedObjList = (List<get_time_entry_unit_types>)JsonConvert.DeserializeObject(active_records, typeof(List<get_time_entry_unit_types>));

                    if (myDeserializedObjList.Count != 0)
                    {
                        get_time_entry_unit_types singel = myDeserializedObjList.First();
                        get_time_entry_unit_types = myDeserializedObjList;
                    }
                }

            }
            catch (Exception ex)
            {

                // Failures are logged and the empty list is returned.
                Log_files.DebugErrorDialoge("", ex);
            }
            return get_time_entry_unit_types;

        }


        //  Get time_entry_value_types
        public static List<get_time_entry_value_types> get_time_entry_value_types(string time_entry_value_type_id)
        {
            // Per-id lookup of one value type, returned as a list of at most one element.
            List<get_time_entry_value_types> get_time_entry_value_types = new List<get_time_entry_value_types>();
            try
            {
                if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
                {
                    // The id is appended as the last path segment of time_entry_value_types.
                    string url = runs.BaseUrl() + "time_entry_value_types/" + time_entry_value_type_id;

                    var httpRequest1 = (HttpWebRequest)WebRequest.Create(url);
                    httpRequest1.Accept = "application/json";
                    httpRequest1.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);
                    httpRequest1.Method = "GET";

                    HttpWebResponse response = (HttpWebResponse)httpRequest1.GetResponse();
                    StreamReader sr = new StreamReader(response.GetResponseStream());
                    string strresult = sr.ReadToEnd();

                    JObject rss = JObject.Parse(strresult);
                    string active_records = rss["data"].ToString();
                    int count = rss["data"].Count();

                    List<get_time_entry_value_types> myDeserializedObjList = null;

                    // Wrapping turns the single "data" object into a one-element array.
                    active_records = "[\r\n " + active_records + "\r\n]";

                    if (strresult != string.Empty)
                        myDeserializedObjList = (List<get_time_entry_value_types>)JsonConvert.DeserializeObject(active_records, typeof(List<get_time_entry_value_types>));

                    if (myDeserializedObjList.Count != 0)
                    {
                        get_time_entry_value_types singel = myDeserializedObjList.First();
                        get_time_entry_value_types = myDeserializedObjList;
                    }
                }
            }
            catch (Exception ex)
            {

                // Failures are logged and the empty list is returned.
                Log_files.DebugErrorDialoge("", ex);
            }
            return get_time_entry_value_types;

        }





        /// <summary>
        /// Fetches the time entry types with their related value types and rates embedded in one
        /// reply, so the caller needs no follow-up lookups per type.
        /// </summary>
        public static List<get_time_entry_types_values_rates> get_time_entry_types_values_rates()
        {
            List<get_time_entry_types_values_rates> get_time_entry_types_values_rates = new List<get_time_entry_types_values_rates>();

            try
            {

                if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
                {
                    // The query requests at most 100 types, and only this single request is made,
                    // so any types beyond that count are not fetched.
                    int limit = 100;
                    // The include list asks the server to embed TimeEntryValueTypes and
                    // TimeEntryRates in each type, and the get_time_entry_types_values_rates model
                    // receives them.
                    string url = runs.BaseUrl() + "time_entry_types?include=TimeEntryValueTypes,TimeEntryRates&limit=" + limit.ToString();

                    var httpRequest1 = (HttpWebRequest)WebRequest.Create(url);
                    httpRequest1.Accept = "application/json";
                    httpRequest1.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);
                    httpRequest1.Method = "GET";

                    HttpWebResponse response = (HttpWebResponse)httpRequest1.GetResponse();
                    StreamReader sr = new StreamReader(response.GetResponseStream());
                    string strresult = sr.ReadToEnd();


                    JObject rss = JObject.Parse(strresult);
                    string active_records = rss["data"].ToString();
                    int count = rss["data"].Count();

                    List<get_time_entry_types_values_rates> myDeserializedObjList = null;

                    // "data" is an array of types, each carrying its embedded collections, so it
                    // is deserialized directly.
                    if (strresult != string.Empty)
                        myDeserializedObjList = (List<get_time_entry_types_values_rates>)JsonConvert.DeserializeObject(active_records, typeof(List<get_time_entry_types_values_rates>));


                    // With no types returned, the initial empty list stands.
                    if (myDeserializedObjList.Count != 0)
                    {
                        get_time_entry_types_values_rates singel = myDeserializedObjList.First();
                        get_time_entry_types_values_rates = myDeserializedObjList;
                    }

                }
            }

            catch (Exception ex)
            {

                // Failures are logged and the empty list is returned, so callers cannot tell a
                // failed request from a server with no types.
                Log_files.DebugErrorDialoge("", ex);

            }
            return get_time_entry_types_values_rates;
        }
    }
}
