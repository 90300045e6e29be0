/*
 * Pushes work orders from the local database to a remote project API reached through
 * runs.BaseUrl(), authenticated by the x-auth-token header from
 * company_settings.mobil_app_auth_id. add_upd_project reads the work order head row and makes sure
 * its customer exists remotely as a contact, creating one and saving the returned id on the
 * debitor row if needed. It then builds a project JSON body, works out whether the project already
 * exists remotely, and sends a POST or a PUT. upd_project_status sends only a status change,
 * del_project deletes a remote project and can clear the stored id, and get_project returns the
 * raw project JSON. With an empty auth token, none of these methods sends a request.
 */
using GlobalCacheAll;
using System.Net;
using System.Text;
using System.IO;
using Newtonsoft.Json.Linq;
using Landaro.Parameters;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Newtonsoft.Json;
using System.Data;
using System.Data.SqlClient;
using Landaro.DAL;
using Landaro.Utilities;

namespace Landaro.ThirdParty.Apacta
{
    public partial class runs

    {

        /// <summary>
        /// Creates or updates the remote project for work order head wo_head_id and returns whether
        /// it succeeded. work_order_mobil_id is both an input and an output: on return it holds the
        /// remote id that was actually used, or the new id after a POST. It returns false when the
        /// head row or the debitor is missing, or when the HTTP call raises a WebException.
        /// Exceptions of other kinds, such as JSON parse errors, are not caught and reach the
        /// caller.
        /// </summary>
        public static bool add_upd_project(ref string work_order_mobil_id, int wo_head_id, string status_id)
        {
            bool send_ok = true;
            // Keeps the caller's id so the error log can show it next to the id the method finally
            // resolved.
            string work_order_mobil_id_org = work_order_mobil_id;

            using (var conn = new db_conn())
            {

                DataTable dt = db_work_order_func.get_OPGHVD_TMP_by_id(wo_head_id, conn.da);

                if (dt.Rows.Count > 0)
                {
                    int bill_no = 0;
                    // If BilagsNr is not an integer, bill_no stays 0 and the description shows "0"
                    // as the order number.
                    int.TryParse(dt.Rows[0]["BilagsNr"].ToString(), out bill_no);

                    #region debitor

                    DataTable dt_debitor = db_debitor_func.get_debitor_by_debitor_no(dt.Rows[0]["FakKundeNr"].ToString(), conn.da);
                    string contact_id = "";

                    if (dt_debitor.Rows.Count > 0)
                    {
                        int debitor_id = int.Parse(dt_debitor.Rows[0]["id"].ToString());
                        contact_id = dt_debitor.Rows[0]["mobil_id"].ToString();
                        string erp_id = dt_debitor.Rows[0]["DebitorNr"].ToString();
                        get_ApactaDebitor get_ApactaDebitor = new get_ApactaDebitor(null);
                        get_ApactaDebitor = new get_ApactaDebitor(contact_id);

                        if (get_ApactaDebitor.erp_id != erp_id) // hvis det er ikke den armige debitor vi har fundet i contact_id på adm_debitor
                        {
                            // On a match, the ref call replaces contact_id with the contact found
                            // by ERP id, and the debitor details are fetched again by that id.
                            // Otherwise contact_id is cleared, so the creation branch below is
                            // taken.
                            if (toolbox.check_contact_exist_by_erp_id(erp_id, debitor_id, false, ref contact_id))
                            {
                                get_ApactaDebitor = get_ApactaDebitor.get_ApactaDebitorOnErpId(erp_id);
                            }
                            else
                            {
                                contact_id = "";
                            }
                        }

                        if (string.IsNullOrEmpty(contact_id) && !toolbox.check_contact_exist_by_mobil_id(contact_id))
                        {
                            if (!toolbox.check_contact_exist_by_erp_id(erp_id, debitor_id, false, ref contact_id))
                            {
                                string name = dt_debitor.Rows[0]["Navn"].ToString();
                                string streetName = dt_debitor.Rows[0]["Adresse1"].ToString();
                                string zip = dt_debitor.Rows[0]["PostNr"].ToString();
                                string email = dt_debitor.Rows[0]["Email"].ToString();
                                string www = dt_debitor.Rows[0]["Homepage"].ToString();
                                string phone = dt_debitor.Rows[0]["Telefon"].ToString();
                                string cvr = dt_debitor.Rows[0]["SECVR"].ToString();
                                string debitor_no = dt_debitor.Rows[0]["DebitorNr"].ToString();

                                string json_str = toolbox.build_contact_json_str(name, streetName, zip, email, www, phone, cvr, debitor_no);

                                // Passing 0 and "POST" creates a new contact, and the ref argument
                                // receives its new id, which the project JSON then uses as
                                // contact_id.
                                add_upd_contact(0, json_str, "POST", ref contact_id, conn.da, conn.cn);
                                int olx_id = 0;
                                int.TryParse(dt_debitor.Rows[0]["id"].ToString(), out olx_id);
                                // Writes the new contact id back to the debitor row, so a later
                                // call reads it from mobil_id and does not create the contact
                                // again.
                                if (olx_id > 0) db_debitor_func.upd_debitor_mobil_id(olx_id, contact_id, conn.da, conn.cn);
                            }
                        }
                    }
                    else
                    {
                        send_ok = false;
                    }

                    #endregion debitor

                    #region work order

                    string project_name = dt.Rows[0]["OpgTitle"].ToString();
                    string sub_txt = "";
                    // Each delivery line is added only when non-empty and ends with a newline.
                    // Postal code and town are joined on one line only when both are present, for
                    // example "8000" and "Town" become "8000 Town".
                    if (!string.IsNullOrEmpty(dt.Rows[0]["LevKundeNavn"].ToString())) sub_txt += dt.Rows[0]["LevKundeNavn"]?.ToString() + Environment.NewLine;
                    if (!string.IsNullOrEmpty(dt.Rows[0]["LevKundeAtt"].ToString())) sub_txt += dt.Rows[0]["LevKundeAtt"]?.ToString() + Environment.NewLine;
                    if (!string.IsNullOrEmpty(dt.Rows[0]["LevKundeAdr1"].ToString())) sub_txt += dt.Rows[0]["LevKundeAdr1"]?.ToString() + Environment.NewLine;
                    if (!string.IsNullOrEmpty(dt.Rows[0]["LevKundeAdr2"].ToString())) sub_txt += dt.Rows[0]["LevKundeAdr2"]?.ToString() + Environment.NewLine;
                    if (!string.IsNullOrEmpty(dt.Rows[0]["LevKundePostNr"].ToString()) && !string.IsNullOrEmpty(dt.Rows[0]["LevKundeBy"].ToString()))
                        sub_txt += (dt.Rows[0]["LevKundePostNr"]?.ToString() + " " + dt.Rows[0]["LevKundeBy"]?.ToString()).Trim() + Environment.NewLine;

                    // Builds labelled blocks separated by blank lines, starting with the order
                    // number. For example, bill_no 1234 gives "Ordrenr.:", then "1234", then an
                    // empty line.
                    string description = "Ordrenr.: " + Environment.NewLine + bill_no.ToString() + Environment.NewLine + Environment.NewLine;

                    if (!string.IsNullOrEmpty(dt.Rows[0]["OpgAnsvarlig"].ToString()))
                    {
                        int owner_id = 0;
                        // If OpgAnsvarlig is not numeric, owner_id stays 0 and the name is added
                        // only if an employee with id 0 exists.
                        int.TryParse(dt.Rows[0]["OpgAnsvarlig"].ToString(), out owner_id);

                        DataTable dtOwner = Landaro.DAL.db_employees_func.get_employee_by_id(owner_id, conn.da);
                        if (dtOwner.Rows.Count > 0) description += "Ansvarlig: " + Environment.NewLine + dtOwner.Rows[0]["Name"].ToString().Trim() + Environment.NewLine + Environment.NewLine;
                    }
                    // The final Trim removes the trailing newline of the last delivery line before
                    // the block is closed with its own blank lines.
                    if (!string.IsNullOrEmpty(sub_txt)) description += "Levering: " + Environment.NewLine + sub_txt.Trim() + Environment.NewLine + Environment.NewLine;
                    if (!string.IsNullOrEmpty(dt.Rows[0]["OpgBeskrivelse"].ToString())) description += "Beskrivelse: " + Environment.NewLine + dt.Rows[0]["OpgBeskrivelse"]?.ToString() + Environment.NewLine + Environment.NewLine;
                    if (!string.IsNullOrEmpty(dt.Rows[0]["OpgInternTxt"].ToString())) description += "Intern tekst: " + Environment.NewLine + dt.Rows[0]["OpgInternTxt"]?.ToString() + Environment.NewLine + Environment.NewLine;

                    // The JSON is built by concatenation. Double quotes in name and description
                    // become &quot; so they do not end the string, but other fields are inserted
                    // as they are.
                    string json_str_with = "{\"contact_id\": \"" + contact_id + "\",";
                    // project_status_id is left out entirely when no status is given, so the
                    // remote side keeps its current status on a PUT.
                    if (!string.IsNullOrEmpty(status_id)) json_str_with += "\"project_status_id\": \"" + status_id + "\",";
                    json_str_with +=
                        "\"name\": \"" + project_name.Replace("\"", "&quot;") + "\"," +
                        "\"description\": \"" + description.Replace("\"", "&quot;") + "\"," +
                        "\"street_name\": \"" + dt.Rows[0]["FakKundeAdr1"]?.ToString() + "\"," +
                        "\"erp_project_id\": \"\"," +
                        "\"erp_task_id\": \"" + wo_head_id.ToString() + "\"" +
                        "}";
                    // Parsing and re-serialising checks that the concatenated text is valid JSON.
                    // This call is outside the try, so a parse failure throws to the caller before
                    // any request is made.
                    json_str_with = JObject.Parse(json_str_with).ToString();
                    #endregion work order

                    try
                    {

                        // Without an auth token nothing is sent, and send_ok keeps the value set
                        // by the debitor step.
                        if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
                        {
                            bool work_order_mobil_id_exist = false;

                            // First candidate: the caller's id, kept only if the remote API
                            // confirms that the project exists. Otherwise it is nulled, so an
                            // unverified id is never reused as is.
                            if (!string.IsNullOrEmpty(work_order_mobil_id) && toolbox.check_project_exist(work_order_mobil_id))
                                work_order_mobil_id_exist = true; // eksistere i App
                            else
                                work_order_mobil_id = null; // ikke eksistere i app

                            // Second candidate: the mobil_id column of the head row.
                            // Convert.ToString turns a DB null into "", so a null caller id and an
                            // empty column still count as different here.
                            string _work_order_mobil_id = Convert.ToString(dt.Rows[0]["mobil_id"]);

                            // When the column differs from the current candidate, the column value
                            // wins. The exists flag keeps any earlier true, and a new check is
                            // made only while it is still false.
                            if (work_order_mobil_id != _work_order_mobil_id)
                            {
                                work_order_mobil_id = _work_order_mobil_id;

                                if (!work_order_mobil_id_exist && !string.IsNullOrEmpty(work_order_mobil_id) && toolbox.check_project_exist(work_order_mobil_id))
                                    work_order_mobil_id_exist = true; // eksistere i App

                            }

                            if (!work_order_mobil_id_exist && wo_head_id > 0)
                            {
                                // Third candidate: reads the head row again and takes its mobil_id
                                // only when it differs from both earlier values. It is checked
                                // remotely in the same way.
                                DataTable dtttt = db_work_order_func.get_OPGHVD_TMP_by_id(wo_head_id, conn.da);

                                if (dtttt.Rows.Count > 0) // _work_order_mobil_id findes på OPGHVG
                                {
                                    string _2work_order_mobil_id = Convert.ToString(dtttt.Rows[0]["mobil_id"]);

                                    if (work_order_mobil_id != _2work_order_mobil_id && _work_order_mobil_id != _2work_order_mobil_id)
                                    {
                                        work_order_mobil_id = _2work_order_mobil_id;

                                        if (!work_order_mobil_id_exist && !string.IsNullOrEmpty(work_order_mobil_id) && toolbox.check_project_exist(work_order_mobil_id))
                                            work_order_mobil_id_exist = true; // eksistere i App

                                    }
                                }
                            }

                            string method = "";
                            // POST if no candidate was confirmed to exist remotely, otherwise PUT.
                            if (!work_order_mobil_id_exist)
                                method = "POST";
                            else
                                method = "PUT";

                            // The id goes on the URL for both methods. For a POST with a null or
                            // empty id, the URL ends in "projects/".
                            string url = runs.BaseUrl() + "projects/" + work_order_mobil_id;


                            HttpWebRequest requestWith = (HttpWebRequest)WebRequest.Create(new Uri(url));
                            requestWith.Accept = "application/json";
                            requestWith.ContentType = "application/json";
                            requestWith.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);
                            requestWith.Method = method;
                            Encoding encoding = Encoding.GetEncoding("UTF-8");
                            byte[] dataBytes = encoding.GetBytes(json_str_with);
                            // The body has to be written and its stream closed before GetResponse
                            // sends the request.
                            Stream requestStream = requestWith.GetRequestStream();
                            requestStream.Write(dataBytes, 0, dataBytes.Length);
                            requestStream.Close();
                            using (HttpWebResponse response = (HttpWebResponse)requestWith.GetResponse())
                            {
                                Stream responseStream = response.GetResponseStream();
                                StreamReader sr = new StreamReader(responseStream);
                                string result = sr.ReadToEnd();
                                JObject obj = JObject.Parse(result);
                                // Reading "data" assumes a successful response wraps its payload
                                // in that property. A missing property throws a non-web exception
                                // that is not caught here.
                                IList<JToken> _results = obj["data"].ToList();

                                if (method == "POST")
                                {
                                    // After a POST, the new remote id is the first value inside
                                    // the first entry of "data". It is returned through the ref
                                    // parameter and stored on the work order row, so the next call
                                    // finds it and sends a PUT.
                                    work_order_mobil_id = _results[0].First().ToString();
                                    db_work_order_func.upd_work_order_mobil_id(wo_head_id, work_order_mobil_id, conn.da, conn.cn);
                                }
                            }

                            // Runs only after a successful request, with the final resolved remote
                            // id.
                            upd_employee_to_work_order(work_order_mobil_id, wo_head_id);

                            send_ok = true;
                        }
                    }
                    catch (WebException ex)
                    {
                        // Error statuses arrive as a WebException that carries the response. Its
                        // body is read and logged together with the original and resolved ids.
                        // Failures without a response, such as connection errors, are not logged,
                        // but the method still returns false.
                        if (ex.Response != null)
                        {
                            using (var errorResponse = (HttpWebResponse)ex.Response)
                            {
                                using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                                {
                                    string error = reader.ReadToEnd();
                                    // The log entry name is the current time text with slashes,
                                    // spaces and colons removed or replaced, so it can serve as a
                                    // file name.
                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "   runs.cs add_upd_project (Apaca)", null,
                                   error + Environment.NewLine + "work_order_mobil_id_org: " + (work_order_mobil_id_org) + Environment.NewLine +
                                   "work_order_mobil_id: " + (work_order_mobil_id) + Environment.NewLine +
                                   "wo_head_id: " + (wo_head_id).ToString() + Environment.NewLine +
                                   "status_id:" + (status_id)
                                   ); // error from APACTA - returns jobject
                                }
                            }
                        }

                        send_ok = false;
                    }
                }
                else
                {
                    send_ok = false;
                }
            }

            return send_ok;

        }

        /// <summary>
        /// Sends a PUT that changes only the status of an existing remote project, together with
        /// the ERP task id. It returns false when the project is not found remotely or the request
        /// fails. With no auth token it sends nothing and still returns true.
        /// </summary>
        public static bool upd_project_status(string work_order_mobil_id, int wo_head_id, string status_code)
        {
            bool send_ok = true;

            // The existence check comes first, so no PUT is sent for an unknown id, and send_ok is
            // false in that case.
            if (toolbox.check_project_exist(work_order_mobil_id))
            {
                string method = "PUT";
                string json_str_with = "{\"project_status_id\": \"" + status_code + "\"," +
                    "\"erp_project_id\": \"\"," +
                    "\"erp_task_id\": \"" + wo_head_id.ToString() + "\"" +
                    "}";
                json_str_with = JObject.Parse(json_str_with).ToString();

                try
                {

                    if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
                    {

                        string url = runs.BaseUrl() + "projects/" + work_order_mobil_id;

                        HttpWebRequest requestWith = (HttpWebRequest)WebRequest.Create(new Uri(url));
                        requestWith.Accept = "application/json";
                        requestWith.ContentType = "application/json";
                        requestWith.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);
                        requestWith.Method = method;
                        Encoding encoding = Encoding.GetEncoding("UTF-8");
                        byte[] dataBytes = encoding.GetBytes(json_str_with);
                        Stream requestStream = requestWith.GetRequestStream();
                        requestStream.Write(dataBytes, 0, dataBytes.Length);
                        requestStream.Close();
                        using (HttpWebResponse response = (HttpWebResponse)requestWith.GetResponse())
                        {
                            Stream responseStream = response.GetResponseStream();
                            StreamReader sr = new StreamReader(responseStream);
                            string result = sr.ReadToEnd();
                            JObject obj = JObject.Parse(result);
                            // The response is parsed only so that a body without "data" raises an
                            // exception; its content is not used.
                            IList<JToken> _results = obj["data"].ToList();
                        }

                        send_ok = true;
                    }
                }
                catch (WebException ex)
                {
                    if (ex.Response != null)
                    {
                        using (var errorResponse = (HttpWebResponse)ex.Response)
                        {
                            using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                            {
                                string error = reader.ReadToEnd();
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "runs.cs upd_project_status (Apaca)", null, error + Environment.NewLine +
                                    "work_order_mobil_id: " + work_order_mobil_id + Environment.NewLine +
                                    "wo_head_id: " + wo_head_id.ToString()
                                    + Environment.NewLine + "status_code:" + status_code);// error from APACTA - returns jobject
                            }
                        }
                    }

                    send_ok = false;
                }
            }
            else
            {
                send_ok = false;
            }

            return send_ok;

        }

        /// <summary>
        /// Deletes the remote project mobil_id and returns the response body followed by a newline.
        /// On any exception it returns the HTML-encoded message instead. The stored id is cleared
        /// only when upd_mobil_id is true, using the caller's adapter and connection.
        /// </summary>
        public static string del_project(int wo_head_id, string mobil_id, bool upd_mobil_id, SqlDataAdapter da, SqlConnection cn)
        {
            string result = "";
            try
            {
                if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
                {

                    string url = runs.BaseUrl() + "projects/" + mobil_id;

                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                    request.Method = "DELETE";
                    request.Accept = "application/json";
                    request.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);

                    // GetResponse throws on an error status, which skips the database update
                    // below, so the local id is kept when the remote delete fails.
                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                    if (upd_mobil_id)
                        db_work_order_func.upd_work_order_mobil_id(wo_head_id, "", da, cn);

                    StreamReader _stream = new StreamReader(response.GetResponseStream());
                    result += _stream.ReadToEnd() + Environment.NewLine;
                }

            }
            catch (Exception ex)
            {
                result = HttpUtility.HtmlEncode(ex.Message) + Environment.NewLine;
            }

            return result;

        }


        /// <summary>
        /// Returns the raw JSON of one remote project, the exception message if the request fails,
        /// or an empty string when no auth token is configured. Callers cannot tell an error from
        /// JSON except by its content.
        /// </summary>
        public static string get_project(string mobil_app_project_id)
        {
            string result = "";
            try
            {
                if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
                {

                    string url = runs.BaseUrl() + "projects/" + mobil_app_project_id;

                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                    request.Accept = "application/json";
                    request.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);
                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                    StreamReader _stream = new StreamReader(response.GetResponseStream());
                    result = _stream.ReadToEnd();

                }

            }
            catch (Exception ex)
            {
                result = ex.Message;
            }

            return result;

        }


    }
}
