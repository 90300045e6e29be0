/*
 * Drives a mobile app's REST API from a Windows Forms test screen and moves data between that app
 * and the ERP database. Each call builds its URL from runs.BaseUrl(), authenticates with an
 * x-auth-token header and shows the raw reply or error in a text box. The bulk handlers post ERP
 * employees, products and customers one row at a time and store each returned id as the row's
 * mobil_id, which later runs use to skip or recheck rows. The work order import saves one
 * OPGHVD_TMP header per new app project, then turns its forms into priced OPGLIN_TMP lines. A
 * header must exist before its lines or files are imported.
 */
using Landaro.DAL;
using Landaro.Utilities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using System.Windows.Forms;

namespace Landaro.ThirdParty.Apacta
{
    public partial class apacta_test : Form
    {
        /// <summary>
        /// The wait form is shared by the bulk handlers. Each handler creates, closes and disposes
        /// its own instance.
        /// </summary>
        public SplashScreen.CWaitFormSmall _runWaitForm = default(SplashScreen.CWaitFormSmall);
        #region 'open\close'
        public apacta_test()
        {
            // InitializeComponent comes from the designer half of this partial class and must run
            // before any handler touches the text boxes, buttons and combo that the handlers below
            // read from and write to.
            InitializeComponent();
        }

        private void apacta_test_Load(object sender, EventArgs e)
        {
        }
        #endregion

        #region 'GET'
        /// <summary>
        /// Each GET handler in this region follows one pattern. It builds the URL from
        /// runs.BaseUrl() plus a resource path, asks for JSON, authenticates with the company
        /// token, reads the whole body as text and shows it unchanged. HttpWebRequest raises a
        /// WebException for error status codes, so a 401 or 404 reply shows the exception message
        /// rather than the body the server sent with it.
        /// </summary>
        private void btn_get_projects_Click(object sender, EventArgs e)
        {
            try
            {
                // show_all=false is sent as-is. This is the same query the work order import uses.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(runs.BaseUrl() + "projects?show_all=false");
                httpWebRequest.Accept = "application/json";
                httpWebRequest.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);

                // GetResponse is synchronous and runs on the UI thread, so the form does not
                // respond until the server answers or the request times out.
                HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                // With no encoding given, StreamReader uses a byte order mark if one is present
                // and otherwise reads the body as UTF-8.
                StreamReader reader = new StreamReader(httpResponse.GetResponseStream());
                string result = reader.ReadToEnd();

                ultraTextEditor1.Text = result;
            }
            catch (Exception err)
            {
                // The message is HTML-encoded before it is shown in the text box.
                ultraTextEditor1.Text = HttpUtility.HtmlEncode(err.Message);
            }
        }

        /// <summary>
        /// The text deleted:false follows contacts/ exactly as written, with no encoding and no
        /// name=value form, and is passed to the server unchanged.
        /// </summary>
        private void btn_get_contacts_Click(object sender, EventArgs e)
        {
            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(runs.BaseUrl() + "contacts/?deleted:false");
                httpWebRequest.Accept = "application/json";
                httpWebRequest.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);

                HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                StreamReader reader = new StreamReader(httpResponse.GetResponseStream());
                string result = reader.ReadToEnd();

                ultraTextEditor1.Text = result;
            }
            catch (Exception err)
            {
                ultraTextEditor1.Text = HttpUtility.HtmlEncode(err.Message);
            }
        }

        /// <summary>
        /// No Method is set here. HttpWebRequest defaults to GET, so this request is the same kind
        /// as the products list, which sets GET explicitly.
        /// </summary>
        private void btn_get_users_Click(object sender, EventArgs e)
        {
            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(runs.BaseUrl() + "users");
                httpWebRequest.Accept = "application/json";
                httpWebRequest.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);

                HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                StreamReader reader = new StreamReader(httpResponse.GetResponseStream());
                string result = reader.ReadToEnd();

                ultraTextEditor1.Text = result;
            }
            catch (Exception err)
            {
                ultraTextEditor1.Text = HttpUtility.HtmlEncode(err.Message);
            }
        }

        /// <summary>
        /// This is the same products URL that btn_delete_products_Click lists before it deletes
        /// each product, so it shows what a delete run would remove.
        /// </summary>
        private void btn_get_products_Click(object sender, EventArgs e)
        {
            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(runs.BaseUrl() + "products");
                httpWebRequest.Method = "GET";
                httpWebRequest.Accept = "application/json";
                httpWebRequest.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);

                HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                StreamReader reader = new StreamReader(httpResponse.GetResponseStream());
                string result = reader.ReadToEnd();

                ultraTextEditor1.Text = result;
            }
            catch (Exception err)
            {
                ultraTextEditor1.Text = HttpUtility.HtmlEncode(err.Message);
            }

        }

        private void btn_get_one_project_Click(object sender, EventArgs e)
        {
            try
            {
                // The id is appended to the URL without encoding. The same box supplies ids to the
                // project, contact and product lookups.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(runs.BaseUrl() + "projects/" + tbx_get_project.Text);
                // An empty box leaves the URL ending in projects/ with no id after it.
                httpWebRequest.Accept = "application/json";
                httpWebRequest.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);
                httpWebRequest.Method = "GET";

                HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                StreamReader reader = new StreamReader(httpResponse.GetResponseStream());
                string result = reader.ReadToEnd();

                ultraTextEditor1.Text = result;
            }
            catch (Exception err)
            {
                ultraTextEditor1.Text = HttpUtility.HtmlEncode(err.Message);
            }
        }

        /// <summary>
        /// Customers are stored in the app as contacts, so this reads one contact. The id typed
        /// here is the kind btn_add_debitor_Click stores as a customer's mobil_id, because it saves
        /// the id from the contacts POST reply.
        /// </summary>
        private void btn_get_one_debitor_Click(object sender, EventArgs e)
        {
            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(runs.BaseUrl() + "contacts/" + tbx_get_project.Text);
                httpWebRequest.Accept = "application/json";
                httpWebRequest.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);
                httpWebRequest.Method = "GET";

                HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                StreamReader reader = new StreamReader(httpResponse.GetResponseStream());
                string result = reader.ReadToEnd();

                ultraTextEditor1.Text = result;
            }
            catch (Exception err)
            {
                ultraTextEditor1.Text = HttpUtility.HtmlEncode(err.Message);
            }
        }

        /// <summary>
        /// This reads one product by the id in the shared box. That id has the same form as the
        /// mobil_id that btn_add_products_Click stores from the products POST reply.
        /// </summary>
        private void btn_get_one_product_Click(object sender, EventArgs e)
        {
            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(runs.BaseUrl() + "products/" + tbx_get_project.Text);
                httpWebRequest.Accept = "application/json";
                httpWebRequest.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);

                HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                StreamReader reader = new StreamReader(httpResponse.GetResponseStream());
                string result = reader.ReadToEnd();

                ultraTextEditor1.Text = result;
            }
            catch (Exception err)
            {
                ultraTextEditor1.Text = HttpUtility.HtmlEncode(err.Message);
            }
        }

        /// <summary>
        /// This sends the same forms request that add_work_order_header and btn_test_code_Click
        /// send for the project in tbx_get_project, so the raw JSON shown here is exactly what the
        /// line import will deserialize.
        /// </summary>
        private void btn_get_project_lines_Click(object sender, EventArgs e)
        {
            try
            {
                // Forms are requested with products and creator included, newest first. These are
                // the fields get_ordre_line reads.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(runs.BaseUrl() + "forms?project_id=" + tbx_get_project.Text + "&include=Products,CreatedBy&sort=Forms.created&direction=desc&extended=true");
                httpWebRequest.Accept = "application/json";
                httpWebRequest.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);

                HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                StreamReader reader = new StreamReader(httpResponse.GetResponseStream());
                string result = reader.ReadToEnd();

                ultraTextEditor1.Text = result;
            }
            catch (Exception err)
            {
                ultraTextEditor1.Text = HttpUtility.HtmlEncode(err.Message);
            }
        }

        /// <summary>
        /// The contact JSON in btn_send_contacts_Click and btn_add_debitor_Click sends a fixed
        /// contact type id under contact_types._ids. This button shows the contact types the server
        /// returns, so that id can be compared against them.
        /// </summary>
        private void btn_get_contacttypes_Click(object sender, EventArgs e)
        {

            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(runs.BaseUrl() + "contact_types");
                httpWebRequest.Accept = "application/json";
                httpWebRequest.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);

                HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                StreamReader reader = new StreamReader(httpResponse.GetResponseStream());
                string result = reader.ReadToEnd();

                ultraTextEditor1.Text = result;
            }
            catch (Exception err)
            {
                ultraTextEditor1.Text = HttpUtility.HtmlEncode(err.Message);
            }
        }
        #endregion

        #region 'SEND'
        /// <summary>
        /// Posts one fixed sample project and reads nothing from the ERP. contact_id and
        /// project_status_id are sent as empty strings, and erp_project_id and erp_task_id are both
        /// sent as the text 0.
        /// </summary>
        private void btn_send_projects_Click(object sender, EventArgs e)
        {
            string json_str = @"{""contact_id"": """",""project_status_id"": """",""name"": ""Efterårsarbejde"",""description"": ""lave efterårs ting"",""street_name"": ""her alle 1"",""erp_project_id"": ""0"",""erp_task_id"": ""0""}";
            // Parse checks the sample JSON and rewrites it indented. The server receives the
            // reformatted text.
            json_str = JObject.Parse(json_str).ToString();

            try
            {

                string postURL = runs.BaseUrl() + "projects";
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new System.Uri(postURL));

                httpWebRequest.Accept = "application/json";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);
                // The method must be POST before GetRequestStream is called, because
                // HttpWebRequest refuses to open a request body for a GET request.
                httpWebRequest.Method = "POST";

                // serialize the data into bytes
                ASCIIEncoding asciiEncoding = new ASCIIEncoding();
                // ASCIIEncoding turns every non-ASCII character into '?'. For example, the 'å' in
                // the sample name is sent as '?'.
                byte[] postBytes = asciiEncoding.GetBytes(json_str);

                //Write the request Stream
                Stream requestStream = httpWebRequest.GetRequestStream();
                requestStream.Write(postBytes, 0, postBytes.Length);
                // Closing the request stream completes the body. Only after that does GetResponse
                // send the request and wait for the reply.
                requestStream.Close();

                WebResponse webResponse = httpWebRequest.GetResponse();
                Stream responseStream = webResponse.GetResponseStream();
                StreamReader responseReader = new StreamReader(responseStream);
                string rest = responseReader.ReadToEnd();
                ultraTextEditor1.Text = rest;
            }
            catch (WebException wex)
            {
                // An error without a server response, such as a DNS failure, leaves the text box
                // unchanged.
                if (wex.Response != null)
                {
                    // For an error status, wex.Response holds the server's reply, such as a
                    // validation message. The using blocks dispose the response and its reader
                    // once the error text has been read.
                    using (var errorResponse = (HttpWebResponse)wex.Response)
                    {
                        using (var errorReader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            string error = errorReader.ReadToEnd();
                            // The prefix names which request produced the error text.
                            ultraTextEditor1.Text = "send_contacts" + Environment.NewLine + error;
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Posts one fixed sample contact. It uses the same field layout that btn_add_debitor_Click
        /// fills from customer rows: contact_types._ids, city_id, name, description, address,
        /// email, website, phone, cvr and erp_id.
        /// </summary>
        private void btn_send_contacts_Click(object sender, EventArgs e)
        {
            string json_str = @"{""contact_types"": {""_ids"": [""63e83af4-9e83-462e-856b-440e2ef1e318""]},""city_id"": """",""name"": ""Debitor 1"",""description"": ""en debitor beskrivelse"",""address"": ""Gade 1"",""email"": ""mail@domain.dk"",""website"": ""www.domain.dk"",""phone"": ""11223344"",""cvr"": ""12345678"",""erp_id"": ""11223344""}";
            json_str = JObject.Parse(json_str).ToString();
            try
            {
                string postURL = runs.BaseUrl() + "contacts";
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new System.Uri(postURL));

                httpWebRequest.Accept = "application/json";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);
                httpWebRequest.Method = "POST";

                // serialize the data into bytes
                ASCIIEncoding asciiEncoding = new ASCIIEncoding();
                byte[] postBytes = asciiEncoding.GetBytes(json_str);

                //Write the request Stream
                Stream requestStream = httpWebRequest.GetRequestStream();
                requestStream.Write(postBytes, 0, postBytes.Length);
                requestStream.Close();

                WebResponse webResponse = httpWebRequest.GetResponse();
                Stream responseStream = webResponse.GetResponseStream();
                StreamReader responseReader = new StreamReader(responseStream);
                string rest = responseReader.ReadToEnd();
                ultraTextEditor1.Text = rest;
            }
            catch (WebException wex)
            {
                if (wex.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)wex.Response)
                    {
                        using (var errorReader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            string error = errorReader.ReadToEnd();
                            // The prefix here is send_contacts, the same label the project sample
                            // uses, so that label alone does not tell the two replies apart.
                            ultraTextEditor1.Text = "send_contacts" + Environment.NewLine + error;
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Posts one fixed sample user. It has the same fields that btn_add_employees_Click fills,
        /// except that erp_id is absent. The language_id value is the same fixed text that the bulk
        /// employee import sends.
        /// </summary>
        private void btn_send_users_Click(object sender, EventArgs e)
        {

            string json_str = @"{""language_id"": ""f29f1d42-b1d3-11e4-b2b9-f23c91842e2b"", ""email"": ""ole.olsen@mail.example"", ""password"": ""<password>"", ""first_name"": ""Ole"", ""last_name"": ""Olsen"", ""receive_form_mails"": true }";
            json_str = JObject.Parse(json_str).ToString();
            try
            {

                string postURL = runs.BaseUrl() + "users";
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new System.Uri(postURL));

                httpWebRequest.Accept = "application/json";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);
                httpWebRequest.Method = "POST";

                // serialize the data into bytes
                ASCIIEncoding asciiEncoding = new ASCIIEncoding();
                byte[] postBytes = asciiEncoding.GetBytes(json_str);

                //Write the request Stream
                Stream requestStream = httpWebRequest.GetRequestStream();
                requestStream.Write(postBytes, 0, postBytes.Length);
                requestStream.Close();

                WebResponse webResponse = httpWebRequest.GetResponse();
                Stream responseStream = webResponse.GetResponseStream();
                StreamReader responseReader = new StreamReader(responseStream);
                string rest = responseReader.ReadToEnd();
                ultraTextEditor1.Text = rest;
            }
            catch (WebException wex)
            {
                if (wex.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)wex.Response)
                    {
                        using (var errorReader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            string error = errorReader.ReadToEnd();
                            // Only a WebException that carries a server reply writes anything. A
                            // JSON parse failure in the sample, for example, is not caught by this
                            // handler.
                            ultraTextEditor1.Text = "send_users" + Environment.NewLine + error;
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Posts one fixed sample product. buying_price and selling_price are JSON strings here,
        /// just as in btn_add_products_Click, which puts StdKost and StdSalg between quotes.
        /// </summary>
        private void btn_send_products_Click(object sender, EventArgs e)
        {

            string json_str = @"{""name"": ""Min vare"", ""description"": ""Min vare nr 1"", ""product_number"": ""123456"", ""barcode"": ""1234567891234"", ""buying_price"": ""12"", ""selling_price"": ""30"", ""erp_id"": ""3"" }";
            json_str = JObject.Parse(json_str).ToString();

            // Only the first of the three posting variants is used.
            products_code_1(json_str);
        }

        #region products_code
        /// <summary>
        /// This variant writes ASCII bytes to the request stream and reads the reply with a
        /// StreamReader, like the other POST handlers. Its error text is prefixed code_1, so its
        /// output can be told apart from code_2 and code_3.
        /// </summary>
        private void products_code_1(string json_str)
        {
            try
            {

                string postURL = runs.BaseUrl() + "products";
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new System.Uri(postURL));

                httpWebRequest.Accept = "application/json";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);
                httpWebRequest.Method = "POST";

                // serialize the data into bytes
                ASCIIEncoding asciiEncoding = new ASCIIEncoding();
                byte[] postBytes = asciiEncoding.GetBytes(json_str);

                //Write the request Stream
                Stream requestStream = httpWebRequest.GetRequestStream();
                requestStream.Write(postBytes, 0, postBytes.Length);
                requestStream.Close();

                WebResponse webResponse = httpWebRequest.GetResponse();
                Stream responseStream = webResponse.GetResponseStream();
                StreamReader responseReader = new StreamReader(responseStream);
                string rest = responseReader.ReadToEnd();
                ultraTextEditor1.Text = rest;
            }
            catch (WebException wex)
            {
                if (wex.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)wex.Response)
                    {
                        using (var errorReader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            string error = errorReader.ReadToEnd();
                            ultraTextEditor1.Text = "code_1" + Environment.NewLine + error;
                        }
                    }
                }
            }


        }

        /// <summary>
        /// This variant uses WebClient. The headers are set on the client, and UploadString sends
        /// the body and returns the reply body as a string in one call. A failed status still
        /// raises a WebException that carries the server reply, so the same catch applies.
        /// </summary>
        private void products_code_2(string json_str)
        {

            try
            {
                string strData = "";
                using (WebClient client = new WebClient())
                {
                    client.Headers[HttpRequestHeader.Accept] = "application/json";
                    client.Headers[HttpRequestHeader.ContentType] = "application/json";
                    client.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);
                    // UploadString sends the body in the client's default encoding.
                    strData = client.UploadString(runs.BaseUrl() + "products", "POST", json_str);
                }
                ultraTextEditor1.Text = strData;
            }
            catch (WebException wex)
            {
                if (wex.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)wex.Response)
                    {
                        using (var errorReader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            string error = errorReader.ReadToEnd();
                            ultraTextEditor1.Text = "code_2" + Environment.NewLine + error;
                        }
                    }
                }
            }


        }

        /// <summary>
        /// This variant uses a StreamWriter, which encodes the text itself, by default as UTF-8
        /// without a byte order mark. Closing the writer also closes the request stream, which must
        /// happen before GetResponse.
        /// </summary>
        private void products_code_3(string json_str)
        {

            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(runs.BaseUrl() + "products");
                httpWebRequest.Accept = "application/json";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);
                httpWebRequest.Method = "POST";

                HttpWebResponse httpResponse;
                using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Write(json_str);
                    streamWriter.Flush();
                    streamWriter.Close();
                }
                httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();

                using (StreamReader sr = new StreamReader(httpResponse.GetResponseStream()))
                {
                    string result = sr.ReadToEnd();
                    // A successful response is HTML-encoded here, unlike in the other variants.
                    ultraTextEditor1.Text = HttpUtility.HtmlEncode(result);
                }

            }
            catch (WebException wex)
            {
                if (wex.Response != null)
                {
                    using (var errorResponse = (HttpWebResponse)wex.Response)
                    {
                        using (var errorReader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            string error = errorReader.ReadToEnd();
                            ultraTextEditor1.Text = "code_3" + Environment.NewLine + error;
                        }
                    }
                }
            }


        }
        #endregion
        /// <summary>
        /// Copies ERP employees into the app as users. For each row it checks the stored mobil_id
        /// with the app, posts a new user when needed and writes the id from the reply back through
        /// upd_employee_mobil_id. The wait form shows progress while the loop runs. One database
        /// connection is held for the whole run.
        /// </summary>
        private void btn_add_employees_Click(object sender, EventArgs e)
        {
            #region 'wait_form'
            // A new wait form is created on every run, because the one from the previous run was
            // disposed at the end of that run.
            _runWaitForm = new SplashScreen.CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Loading.. [ Flytter medarbejder til Apacta ]..", 100);
            #endregion
            using (db_conn db = new db_conn())
            {
                int cur_counter = 0;
                // All rows that get_all_employees returns are processed. The loop reads mobil_id,
                // id, IsActive, Password and Name from each row.
                DataTable cur_employees_table = Landaro.DAL.db_employees_func.get_all_employees(db.da);
                foreach (DataRow cur_employees_row in cur_employees_table.Rows)
                {
                    cur_counter++;
                    // The counter runs over all rows, including those that are skipped.
                    wait_form.set_counter(cur_counter, cur_employees_table.Rows.Count, ref _runWaitForm, "Flytter", "");

                    bool exist = false;
                    string mobil_id = cur_employees_row["mobil_id"].ToString();
                    // The id column must hold a whole number. int.Parse throws on anything else,
                    // and that exception is not a WebException.
                    int cur_employees_row_id = int.Parse(cur_employees_row["id"].ToString());

                    // An employee with no stored app id is always created. One with an id is
                    // created only when the app lookup fails or returns no data.
                    if (!String.IsNullOrEmpty(mobil_id))
                        exist = check_user_exist(mobil_id);

                    // exist stays false both for an empty mobil_id and for an id that
                    // check_user_exist could not confirm, so both cases post a new user.
                    if (!exist)
                    {
                        bool isActive = true;
                        if (cur_employees_row["IsActive"].ToString() != "1") { isActive = false; }
                        {
                            try
                            {
                                // Backslashes and double quotes in the name are replaced, so the
                                // hand-built JSON stays parseable by the Parse call below.
                                string json_str = @"{""language_id"": ""f29f1d42-b1d3-11e4-b2b9-f23c91842e2b"", ""email"": ""info@domain.dk"", ""password"": """ + cur_employees_row["Password"] + @""", ""first_name"": """ + cur_employees_row["Name"].ToString().Replace(@"\", " - ").Replace(@"""", " ") + @""", ""last_name"": """", ""erp_id"": """ + cur_employees_row["id"] + @""", ""receive_form_mails"": false }";

                                // Parse checks the built text and rewrites it as indented JSON
                                // before sending. A parse error is not a WebException.
                                json_str = JObject.Parse(json_str).ToString();

                                string postURL = runs.BaseUrl() + "users";
                                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new System.Uri(postURL));

                                httpWebRequest.Accept = "application/json";
                                httpWebRequest.ContentType = "application/json";
                                httpWebRequest.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);
                                httpWebRequest.Method = "POST";

                                Encoding latin1 = System.Text.Encoding.GetEncoding("ISO-8859-1");
                                Encoding utf8 = System.Text.Encoding.UTF8;
                                byte[] utfBytes = utf8.GetBytes(json_str);
                                byte[] isoBytes = Encoding.Convert(utf8, latin1, utfBytes);
                                string msg_8859_1 = latin1.GetString(isoBytes);

                                Stream requestStream = httpWebRequest.GetRequestStream();
                                // The UTF-8 bytes are what is sent.
                                requestStream.Write(utfBytes, 0, utfBytes.Length);
                                requestStream.Close();


                                WebResponse webResponse = httpWebRequest.GetResponse();
                                Stream responseStream = webResponse.GetResponseStream();
                                StreamReader responseReader = new StreamReader(responseStream);
                                string rest = responseReader.ReadToEnd();

                                JObject json_result = JObject.Parse(rest);
                                // The created user comes back under the reply's data member.
                                // ToString turns it into indented JSON text, which the next step
                                // wraps into a one-element array.
                                string cur_data = json_result["data"].ToString();
                                int data_count = json_result["data"].Count();

                                List<get_added_id> _wo_list = null;
                                if (rest != String.Empty)
                                {
                                    // The response's "data" is a single object. Wrapping it in
                                    // brackets lets the shared list type deserialize it, and
                                    // First() then takes its id.
                                    _wo_list = JsonConvert.DeserializeObject<List<get_added_id>>("[\r\n " + cur_data + "\r\n]");
                                }


                                // The new app id is stored on the employee. A later run then
                                // checks this id with the app before creating the employee again.
                                Landaro.DAL.db_employees_func.upd_employee_mobil_id(cur_employees_row_id, _wo_list.First().id, db.da, db.cn);



                                // Each success overwrites the text box. After the loop, the box
                                // holds the reply or error for the last employee that reached the
                                // POST.
                                ultraTextEditor1.Text = rest;
                            }
                            catch (WebException wex)
                            {
                                if (wex.Response != null)
                                {
                                    using (var errorResponse = (HttpWebResponse)wex.Response)
                                    {
                                        using (var errorReader = new StreamReader(errorResponse.GetResponseStream()))
                                        {
                                            string error = errorReader.ReadToEnd();
                                            // The error replaces the box text and the loop moves
                                            // on to the next employee. This employee's mobil_id is
                                            // not updated, so the next run treats it the same way
                                            // again.
                                            ultraTextEditor1.Text = "send_users" + Environment.NewLine + error;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            #region 'wait_form'
            _runWaitForm.settext1("Flytning.. Succesfuldt..  [ 'ok' ]", 200);
            // The success text is shown even when some rows failed. Failures appear only in the
            // text box.
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();
            #endregion
        }

        /// <summary>
        /// Sends ERP products that have no mobil_id to the app, one POST per product, and stores
        /// each returned id on its product. get_all_products_for_mobilapp is called with
        /// active_status.all, so within this handler the mobil_id check is the only filter.
        /// </summary>
        private void btn_add_products_Click(object sender, EventArgs e)
        {
            #region 'wait_form'
            _runWaitForm = new SplashScreen.CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Loading.. [ Flytter vare til Apacta ]..", 100);
            #endregion
            int cur_counter = 0;
            using (db_conn db = new db_conn())
            {
                DataTable cur_product_table = Landaro.DAL.db_products_func.get_all_products_for_mobilapp(active_status.all, db.da);
                foreach (DataRow cur_product_row in cur_product_table.Rows)
                {
                    cur_counter++;
                    // The counter and the total count every row, including products that are
                    // skipped because they already have an app id.
                    wait_form.set_counter(cur_counter, cur_product_table.Rows.Count, ref _runWaitForm, "Flytter", "");

                    // Only products without an app id are sent, so running this again skips those
                    // already sent.
                    if (String.IsNullOrEmpty(cur_product_row["mobil_id"].ToString()))
                    {

                        bool exist = false;

                        string mobil_id = cur_product_row["mobil_id"].ToString();
                        // The id is parsed before anything is sent, so a row whose id is not a
                        // whole number throws before its POST is made.
                        int cur_product_row_id = int.Parse(cur_product_row["id"].ToString());

                        if (!exist)
                        {
                            try
                            {
                                // Text fields are escaped the same way as employee names. StdKost
                                // and StdSalg are inserted as they are.
                                string json_str = @"{""name"": """ + cur_product_row["Navn"].ToString().Replace(@"\", " - ").Replace(@"""", " ") +
                                                    @""", ""description"": """ + cur_product_row["Beskrivelse"].ToString().Replace(@"\", " - ").Replace(@"""", " ") +
                                                    @""", ""product_number"": """ + cur_product_row["VareNr"].ToString().Replace(@"\", " - ").Replace(@"""", " ") +
                                                    @""", ""barcode"": """ + cur_product_row["Barcode"].ToString().Replace(@"\", " - ").Replace(@"""", " ") +
                                                    @""", ""buying_price"": """ + cur_product_row["StdKost"] +
                                                    @""", ""selling_price"": """ + cur_product_row["StdSalg"] +
                                                    @""", ""erp_id"": """ + cur_product_row["VareNr"].ToString().Replace(@"\", " - ").Replace(@"""", " ") + @""" }";
                                // StdKost and StdSalg are placed between quotes, so they travel as
                                // text in the current culture's number format. Under a culture
                                // with a decimal comma, for example, a cost of 12.5 is sent as
                                // "12,5".
                                json_str = JObject.Parse(json_str).ToString();

                                string postURL = runs.BaseUrl() + "products";
                                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new System.Uri(postURL));

                                httpWebRequest.Accept = "application/json";
                                httpWebRequest.ContentType = "application/json";
                                httpWebRequest.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);
                                httpWebRequest.Method = "POST";

                                Encoding latin1 = System.Text.Encoding.GetEncoding("ISO-8859-1");
                                Encoding utf8 = System.Text.Encoding.UTF8;
                                byte[] utfBytes = utf8.GetBytes(json_str);
                                byte[] isoBytes = Encoding.Convert(utf8, latin1, utfBytes);
                                string msg_8859_1 = latin1.GetString(isoBytes);


                                Stream requestStream = httpWebRequest.GetRequestStream();
                                requestStream.Write(utfBytes, 0, utfBytes.Length);
                                requestStream.Close();

                                WebResponse webResponse = httpWebRequest.GetResponse();
                                Stream responseStream = webResponse.GetResponseStream();
                                StreamReader responseReader = new StreamReader(responseStream);
                                string rest = responseReader.ReadToEnd();

                                JObject json_result = JObject.Parse(rest);
                                string cur_data = json_result["data"].ToString();
                                int data_count = json_result["data"].Count();

                                List<get_added_id> _wo_list = null;
                                if (rest != String.Empty)
                                {
                                    // As with users, data holds the single new product, and the
                                    // brackets turn it into a one-element list that get_added_id
                                    // can read.
                                    _wo_list = JsonConvert.DeserializeObject<List<get_added_id>>("[\r\n " + cur_data + "\r\n]");
                                }


                                // The returned app id is stored so the product is not sent again.
                                Landaro.DAL.db_products_func.upd_product_mobil_id(cur_product_row_id, _wo_list.First().id, db.da, db.cn);

                                // Only the reply for the most recent product stays in the box once
                                // the loop has finished.
                                ultraTextEditor1.Text = rest;
                            }
                            catch (WebException wex)
                            {
                                if (wex.Response != null)
                                {
                                    using (var errorResponse = (HttpWebResponse)wex.Response)
                                    {
                                        using (var errorReader = new StreamReader(errorResponse.GetResponseStream()))
                                        {
                                            string error = errorReader.ReadToEnd();
                                            // A failed product keeps its empty mobil_id and is
                                            // sent again on the next run. The error is prefixed
                                            // code_1, the same label the single-product test uses.
                                            ultraTextEditor1.Text = "code_1" + Environment.NewLine + error;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            #region 'wait_form'
            _runWaitForm.settext1("Flytning.. Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();
            #endregion
        }

        /// <summary>
        /// Sends ERP customers without a mobil_id to the app as contacts and stores each returned
        /// contact id on its customer. get_all_debitor is called with active_status.all and a null
        /// second argument. upd_debitor_mobil_id is called with null for both the adapter and the
        /// connection, unlike the employee and product updates.
        /// </summary>
        private void btn_add_debitor_Click(object sender, EventArgs e)
        {
            #region 'wait_form'
            _runWaitForm = new SplashScreen.CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Loading.. [ Flytter debitor til Apacta ]..", 100);
            #endregion
            using (db_conn db = new db_conn())
            {
                DataTable cur_debitor_table = Landaro.DAL.db_debitor_func.get_all_debitor(Landaro.Utilities.active_status.all, null, db.da);
                int cur_counter = 0;
                foreach (DataRow cur_debitor_row in cur_debitor_table.Rows)
                {
                    cur_counter++;
                    // Progress counts every customer row, including those skipped because they
                    // already have an app id.
                    wait_form.set_counter(cur_counter, cur_debitor_table.Rows.Count, ref _runWaitForm, "Flytter", "");

                    // Only customers without an app id are sent.
                    if (String.IsNullOrEmpty(cur_debitor_row["mobil_id"].ToString()))
                    {

                        bool exist = false;

                        string mobil_id = cur_debitor_row["mobil_id"].ToString();
                        int cur_debitor_row_id = int.Parse(cur_debitor_row["id"].ToString());

                        if (!exist)
                        {
                            try
                            {
                                // Every customer is sent with the same fixed contact type id.
                                // DebitorNr becomes erp_id, which add_work_order_header later uses
                                // to find the customer.
                                string json_str = @"{""contact_types"": {""_ids"": [""63e83af4-9e83-462e-856b-440e2ef1e318""]},""city_id"": """",""name"": """ + cur_debitor_row["Navn"].ToString().Replace(@"\", " - ").Replace(@"""", " ") + @""",""description"": """",""address"": """ + cur_debitor_row["Adresse1"].ToString().Replace(@"\", " - ").Replace(@"""", " ") + @""",""email"": """ + cur_debitor_row["Email"] + @""",""website"": """ + cur_debitor_row["Homepage"].ToString().Replace(@"\", " - ").Replace(@"""", " ") + @""",""phone"": """ + cur_debitor_row["Telefon"] + @""",""cvr"": """ + cur_debitor_row["SECVR"] + @""",""erp_id"": """ + cur_debitor_row["DebitorNr"] + @"""}";
                                // Only Navn, Adresse1 and Homepage get the backslash and quote
                                // replacement. Email, Telefon, SECVR and DebitorNr are inserted as
                                // they are, so their text must contain neither character for Parse
                                // to succeed.
                                json_str = JObject.Parse(json_str).ToString();

                                string postURL = runs.BaseUrl() + "contacts";
                                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new System.Uri(postURL));

                                httpWebRequest.Accept = "application/json";
                                httpWebRequest.ContentType = "application/json";
                                httpWebRequest.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);
                                httpWebRequest.Method = "POST";

                                Encoding latin1 = System.Text.Encoding.GetEncoding("ISO-8859-1");
                                Encoding utf8 = System.Text.Encoding.UTF8;
                                byte[] utfBytes = utf8.GetBytes(json_str);
                                byte[] isoBytes = Encoding.Convert(utf8, latin1, utfBytes);
                                string msg_8859_1 = latin1.GetString(isoBytes);


                                Stream requestStream = httpWebRequest.GetRequestStream();
                                requestStream.Write(utfBytes, 0, utfBytes.Length);
                                requestStream.Close();

                                WebResponse webResponse = httpWebRequest.GetResponse();
                                Stream responseStream = webResponse.GetResponseStream();
                                StreamReader responseReader = new StreamReader(responseStream);
                                string rest = responseReader.ReadToEnd();

                                JObject json_result = JObject.Parse(rest);
                                string cur_data = json_result["data"].ToString();
                                int data_count = json_result["data"].Count();

                                List<get_added_id> _wo_list = null;
                                if (rest != String.Empty)
                                {
                                    // The reply's data member is the single created contact, and
                                    // wrapping it in brackets gives a one-element list whose first
                                    // id is stored.
                                    _wo_list = JsonConvert.DeserializeObject<List<get_added_id>>("[\r\n " + cur_data + "\r\n]");
                                }


                                // The returned app id is stored on the customer so a rerun skips
                                // it.
                                Landaro.DAL.db_debitor_func.upd_debitor_mobil_id(cur_debitor_row_id, _wo_list.First().id, null, null);

                                ultraTextEditor1.Text = rest;
                            }
                            catch (WebException wex)
                            {
                                if (wex.Response != null)
                                {
                                    using (var errorResponse = (HttpWebResponse)wex.Response)
                                    {
                                        using (var errorReader = new StreamReader(errorResponse.GetResponseStream()))
                                        {
                                            string error = errorReader.ReadToEnd();
                                            // The error text replaces the box, and this customer
                                            // keeps an empty mobil_id, so a rerun posts it again.
                                            ultraTextEditor1.Text = "send_contacts" + Environment.NewLine + error;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            #region 'wait_form'
            _runWaitForm.settext1("Flytning.. Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();
            #endregion
        }

        private void btn_delete_employees_Click(object sender, EventArgs e)
        {
            // The box is cleared first because each delete reply is appended below it, which
            // builds a running log of the whole run.
            ultraTextEditor1.Text = "";
            try
            {
                bool not_empty = true;
                // The list is fetched again after each round of deletes, because one GET may not
                // return every record. The loop ends only when a GET returns an empty data list.
                while (not_empty)
                {
                    HttpWebRequest httpWebRequest1 = (HttpWebRequest)WebRequest.Create(runs.BaseUrl() + "users");
                    httpWebRequest1.Method = "GET";
                    httpWebRequest1.Accept = "application/json";
                    httpWebRequest1.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);

                    HttpWebResponse httpResponse1 = (HttpWebResponse)httpWebRequest1.GetResponse();
                    StreamReader reader1 = new StreamReader(httpResponse1.GetResponseStream());
                    string result = reader1.ReadToEnd();

                    // The reply is parsed before the count is checked. A reply without a data
                    // member throws here, and the outer catch then ends the whole loop.
                    JObject json_result = JObject.Parse(result);
                    string cur_data = json_result["data"].ToString();
                    int data_count = json_result["data"].Count();
                    if (data_count == 0) not_empty = false;

                    List<get_contact> _wo_list = null;
                    if (result != String.Empty)
                    {
                        // Users are read into get_contact objects, and only the id of each one is
                        // used to build the DELETE URL.
                        _wo_list = JsonConvert.DeserializeObject<List<get_contact>>(cur_data);
                    }

                    // A failed delete is logged and skipped. If a record can never be deleted, the
                    // loop keeps fetching it again.
                    foreach (var _list in _wo_list)
                    {
                        try
                        {
                            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(runs.BaseUrl() + "users/" + _list.id);
                            httpWebRequest.Method = "DELETE";
                            httpWebRequest.Accept = "application/json";
                            httpWebRequest.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);

                            HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                            StreamReader reader = new StreamReader(httpResponse.GetResponseStream());
                            // The reply text is appended with a line break, so the box lists one
                            // result per deleted record in the order the records were processed.
                            ultraTextEditor1.Text += reader.ReadToEnd() + Environment.NewLine;
                        }
                        catch (Exception err)
                        {
                            ultraTextEditor1.Text += HttpUtility.HtmlEncode(err.Message) + Environment.NewLine;
                        }
                    }



                }
            }
            catch (Exception err)
            {
                ultraTextEditor1.Text += HttpUtility.HtmlEncode(err.Message) + Environment.NewLine;
            }
        }

        /// <summary>
        /// This is the same fetch, delete and refetch loop as btn_delete_employees_Click, run
        /// against products. ERP products keep their stored mobil_id, so btn_add_products_Click
        /// keeps skipping them after this runs.
        /// </summary>
        private void btn_delete_products_Click(object sender, EventArgs e)
        {
            ultraTextEditor1.Text = "";
            try
            {
                bool not_empty = true;
                while (not_empty)
                {
                    HttpWebRequest httpWebRequest1 = (HttpWebRequest)WebRequest.Create(runs.BaseUrl() + "products");
                    httpWebRequest1.Method = "GET";
                    httpWebRequest1.Accept = "application/json";
                    httpWebRequest1.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);

                    HttpWebResponse httpResponse1 = (HttpWebResponse)httpWebRequest1.GetResponse();
                    StreamReader reader1 = new StreamReader(httpResponse1.GetResponseStream());
                    string result = reader1.ReadToEnd();

                    JObject json_result = JObject.Parse(result);
                    string cur_data = json_result["data"].ToString();
                    int data_count = json_result["data"].Count();
                    if (data_count == 0) not_empty = false;

                    List<get_products> _wo_list = null;
                    if (result != String.Empty)
                    {
                        // data is deserialized straight into a list here, so the products reply
                        // must carry an array under data.
                        _wo_list = JsonConvert.DeserializeObject<List<get_products>>(cur_data);
                    }

                    foreach (var _list in _wo_list)
                    {
                        try
                        {
                            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(runs.BaseUrl() + "products/" + _list.id);
                            httpWebRequest.Method = "DELETE";
                            httpWebRequest.Accept = "application/json";
                            httpWebRequest.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);

                            HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                            StreamReader reader = new StreamReader(httpResponse.GetResponseStream());
                            ultraTextEditor1.Text += reader.ReadToEnd() + Environment.NewLine;
                        }
                        catch (Exception err)
                        {
                            // A failed delete is logged and the next product is tried. The outer
                            // loop then fetches the list again and retries any product that is
                            // still there.
                            ultraTextEditor1.Text += HttpUtility.HtmlEncode(err.Message) + Environment.NewLine;
                        }
                    }



                }
            }
            catch (Exception err)
            {
                ultraTextEditor1.Text += HttpUtility.HtmlEncode(err.Message) + Environment.NewLine;
            }
        }

        /// <summary>
        /// This is the same loop run against contacts. The GET path ends with a slash, and each
        /// DELETE goes to contacts/ followed by the id. ERP customers keep their mobil_id, so
        /// btn_add_debitor_Click skips them afterwards.
        /// </summary>
        private void btn_delete_debitor_Click(object sender, EventArgs e)
        {
            ultraTextEditor1.Text = "";
            try
            {
                bool not_empty = true;
                while (not_empty)
                {
                    HttpWebRequest httpWebRequest1 = (HttpWebRequest)WebRequest.Create(runs.BaseUrl() + "contacts/");
                    httpWebRequest1.Method = "GET";
                    httpWebRequest1.Accept = "application/json";
                    httpWebRequest1.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);

                    HttpWebResponse httpResponse1 = (HttpWebResponse)httpWebRequest1.GetResponse();
                    StreamReader reader1 = new StreamReader(httpResponse1.GetResponseStream());
                    string result = reader1.ReadToEnd();

                    JObject json_result = JObject.Parse(result);
                    string cur_data = json_result["data"].ToString();
                    int data_count = json_result["data"].Count();
                    if (data_count == 0) not_empty = false;

                    List<get_contact> _wo_list = null;
                    if (result != String.Empty)
                    {
                        _wo_list = JsonConvert.DeserializeObject<List<get_contact>>(cur_data);
                    }

                    foreach (var _list in _wo_list)
                    {
                        try
                        {
                            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(runs.BaseUrl() + "contacts/" + _list.id);
                            httpWebRequest.Method = "DELETE";
                            httpWebRequest.Accept = "application/json";
                            httpWebRequest.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);

                            HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                            StreamReader reader = new StreamReader(httpResponse.GetResponseStream());
                            // Each reply is appended, so the box keeps the result of every delete
                            // made during the run.
                            ultraTextEditor1.Text += reader.ReadToEnd() + Environment.NewLine;
                        }
                        catch (Exception err)
                        {
                            ultraTextEditor1.Text += HttpUtility.HtmlEncode(err.Message) + Environment.NewLine;
                        }
                    }



                }
            }
            catch (Exception err)
            {
                ultraTextEditor1.Text += HttpUtility.HtmlEncode(err.Message) + Environment.NewLine;
            }
        }


        #endregion

        #region 'check_user'
        /// <summary>
        /// Any failure, including a not-found response, returns false. Callers then treat the user
        /// as missing and create it.
        /// </summary>
        private bool check_user_exist(string user_id)
        {
            bool exist = false;
            try
            {
                // user_id is appended without encoding, so it must be the plain id that the app
                // returned when the user was created.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(runs.BaseUrl() + "users/" + user_id);
                httpWebRequest.Accept = "application/json";
                httpWebRequest.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);
                httpWebRequest.Method = "GET";

                HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                StreamReader reader = new StreamReader(httpResponse.GetResponseStream());
                string result = reader.ReadToEnd();

                JObject json_result = JObject.Parse(result);
                string cur_data = json_result["data"].ToString();
                // For a single object under data, Count() counts its properties. An object with no
                // properties gives 0, so exist stays false.
                int data_count = json_result["data"].Count();
                // An empty "data" value counts as not existing.
                if (data_count > 0) exist = true;
            }
            catch (Exception err)
            {
                // The error message replaces the box text. During btn_add_employees_Click it is
                // overwritten by the next reply or error the caller writes.
                ultraTextEditor1.Text = HttpUtility.HtmlEncode(err.Message);
            }
            return exist;
        }
        /// <summary>
        /// This is the same check as check_user_exist, for a product id. It returns false on any
        /// exception and true only when data has at least one property.
        /// </summary>
        private bool check_product_exist(string product_id)
        {
            bool exist = false;
            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(runs.BaseUrl() + "products/" + product_id);
                httpWebRequest.Accept = "application/json";
                httpWebRequest.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);
                httpWebRequest.Method = "GET";

                HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                StreamReader reader = new StreamReader(httpResponse.GetResponseStream());
                string result = reader.ReadToEnd();

                JObject json_result = JObject.Parse(result);
                string cur_data = json_result["data"].ToString();
                int data_count = json_result["data"].Count();
                if (data_count > 0) exist = true;
            }
            catch (Exception err)
            {
                ultraTextEditor1.Text = HttpUtility.HtmlEncode(err.Message);
            }
            return exist;
        }
        /// <summary>
        /// This is the same check for a contact id. Any failure, including a not-found status,
        /// returns false and writes the message to the text box.
        /// </summary>
        private bool check_contact_exist(string contact_id)
        {
            bool exist = false;
            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(runs.BaseUrl() + "contacts/" + contact_id);
                httpWebRequest.Accept = "application/json";
                httpWebRequest.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);
                httpWebRequest.Method = "GET";

                HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                StreamReader reader = new StreamReader(httpResponse.GetResponseStream());
                string result = reader.ReadToEnd();

                JObject json_result = JObject.Parse(result);
                string cur_data = json_result["data"].ToString();
                int data_count = json_result["data"].Count();
                if (data_count > 0) exist = true;
            }
            catch (Exception err)
            {
                ultraTextEditor1.Text = HttpUtility.HtmlEncode(err.Message);
            }
            return exist;
        }
        #endregion

        #region 'work_orders'
        #region 'get_work_orders'
        /// <summary>
        /// Starts the work order import. It fetches the projects that the app returns for
        /// show_all=false, turns them into get_ordre_header objects and passes the whole list to
        /// add_work_order_header, which creates the headers and lines. The raw project JSON is
        /// shown at the end, replacing anything the line import wrote.
        /// </summary>
        private void btn_get_new_workorders_Click(object sender, EventArgs e)
        {
            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(runs.BaseUrl() + "projects?show_all=false");
                httpWebRequest.Accept = "application/json";
                httpWebRequest.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);

                HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                StreamReader reader = new StreamReader(httpResponse.GetResponseStream());
                string result = reader.ReadToEnd();

                JObject json_result = JObject.Parse(result);
                string cur_data = json_result["data"].ToString();
                int data_count = json_result["data"].Count();

                List<get_ordre_header> _wo_list = null;
                if (result != String.Empty)
                {
                    // data must be an array here. A single object under data would make this list
                    // deserialization throw, and the catch below would show that.
                    _wo_list = JsonConvert.DeserializeObject<List<get_ordre_header>>(cur_data);
                }

                // Every project returned is passed on. Projects already imported are skipped
                // inside add_work_order_header.
                int added_id = add_work_order_header(_wo_list);
                




                ultraTextEditor1.Text = result;
            }
            catch (Exception err)
            {
                // An exception that escapes add_work_order_header stops the import at that
                // project, and projects later in the list are not processed.
                ultraTextEditor1.Text = HttpUtility.HtmlEncode(err.Message);
            }
        }
        /// <summary>
        /// Walks the project list in order on one database connection. A project that is new and
        /// has a contact gets a new OPGHVD_TMP header filled from the matching ERP customer. Then,
        /// whenever a document number is known, the project's forms are fetched and passed to
        /// add_work_order_lines with that number.
        /// </summary>
        private int add_work_order_header(List<get_ordre_header> json_Obj)
        {
            // This starts at 0, which marks "no header yet". The lines step below depends on that.
            int added_BilagsNr = 0;
            decimal VAT_pct = 0;

            using (db_conn db = new db_conn())
            {
                // json_Obj must not be null. An empty list creates nothing and returns 0.
                foreach (get_ordre_header cur_ph in json_Obj)
                {
                    bool exist = false;
                    // The header is built only when this call returns false. The ref flag is not
                    // read afterwards.
                    if (!Landaro.DAL.db_work_order_func.mobil_work_order_exist(cur_ph.id, ref exist, db.da))
                    {
                        // A project without a contact gets no header here. The lookup below can
                        // still attach lines to a header imported earlier.
                        if (!String.IsNullOrEmpty(cur_ph.contact_id))
                        {
                            int VAT_account = 0;
                            // The currency starts as the company standard and is replaced by the
                            // customer's Valuta when the customer is found. It drives both the VAT
                            // account lookup and the exchange rate lookup below.
                            string _Valuta = Landaro.Utilities.GlobalVar.ActiveStdValuta;

                            DataTable oDataTable_VATAccounts = new DataTable();

                            // get_debitor is built from the contact id. The ERP customer is then
                            // matched on its erp_id.
                            get_debitor _debtior = new get_debitor(null);
                            _debtior = new get_debitor(cur_ph.contact_id);

                            DataTable debtor_data = Landaro.DAL.db_debitor_func.get_debitor_by_debitor_no(_debtior.erp_id, db.da);
                            bool debtor_exist = false;
                            // Zero rows means no ERP customer has that number. The header is still
                            // written, filled through the else branches below.
                            if (debtor_data.Rows.Count != 0) debtor_exist = true;

                            // get_OPGHVD_TMP_tbl_structure supplies a table with the header
                            // columns. The new row is built on it and saved through the binding
                            // source that points at it.
                            DataTable oDataSet_ProjectLines_tbl = Landaro.DAL.db_work_order_func.get_OPGHVD_TMP_tbl_structure(db.da);

                            BindingSource oBindingSource_CustomerOrderHeader = new BindingSource();
                            BindingSource oBindingSource_ProjectLines = new BindingSource();
                            DataSet oDataSet_ProjectLines = new DataSet();
                            oDataSet_ProjectLines.Tables.Add(oDataSet_ProjectLines_tbl);
                            oDataSet_ProjectLines.AcceptChanges();
                            oBindingSource_CustomerOrderHeader.DataSource = oDataSet_ProjectLines;
                            oBindingSource_CustomerOrderHeader.DataMember = "OPGHVD_TMP";

                            // BilagsType 0 marks these headers, and add_work_order_lines reads the
                            // header back with the same type 0 and this document number.
                            int bilagsType = 0;
                            // Each new header takes the next number from the "Opgave"/"Salg"
                            // series, so every imported project consumes one document number.
                            int bilagsNr = Landaro.DAL.db_global_func.get_next_doc_no_series("Opgave", "Salg", db.da);


                            DataRow oRow_ProjectLines = oDataSet_ProjectLines_tbl.NewRow();
                            // mobil_id holds the app project id. mobil_work_order_exist and
                            // get_OPGHVD_TMP_by_mobil_id use this value to find the header again
                            // on later runs.
                            oRow_ProjectLines["mobil_id"] = cur_ph.id;
                            oRow_ProjectLines["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                            oRow_ProjectLines["BilagsType"] = bilagsType;
                            oRow_ProjectLines["BilagsNr"] = bilagsNr;
                            oRow_ProjectLines["Locked"] = false;
                            oRow_ProjectLines["LockedBy"] = "";
                            // The document date comes from the project's creation time in the app,
                            // not from the import time.
                            oRow_ProjectLines["BilagsDato"] = cur_ph.created;
                            oRow_ProjectLines["ForFaldsDato"] = System.DateTime.Now.Date;
                            oRow_ProjectLines["LeveringsDato"] = System.DateTime.Now.Date;
                            // For a known customer, the invoice fields are copied from the first
                            // matching customer row.
                            if (debtor_exist)
                            {
                                oRow_ProjectLines["FakKundeNr"] = debtor_data.Rows[0]["DebitorNr"].ToString();
                                oRow_ProjectLines["FakKundeNavn"] = debtor_data.Rows[0]["Navn"].ToString();
                                oRow_ProjectLines["FakKundeAtt"] = debtor_data.Rows[0]["Kontakt"].ToString();
                                oRow_ProjectLines["FakKundeAdr1"] = debtor_data.Rows[0]["Adresse1"].ToString();
                                oRow_ProjectLines["FakKundeAdr2"] = debtor_data.Rows[0]["Adresse2"].ToString();
                                oRow_ProjectLines["FakKundePostNr"] = debtor_data.Rows[0]["PostNr"].ToString();
                                oRow_ProjectLines["FakKundeBy"] = debtor_data.Rows[0]["Bynavn"].ToString();
                                oRow_ProjectLines["FakKundeGruppe"] = debtor_data.Rows[0]["Gruppe"].ToString();
                                oRow_ProjectLines["PDFEmail"] = debtor_data.Rows[0]["Email"].ToString();
                                oRow_ProjectLines["EANNr"] = debtor_data.Rows[0]["EANNr"].ToString();
                                oRow_ProjectLines["EANKontakt"] = debtor_data.Rows[0]["EANKontakt"].ToString();
                            }
                            else
                            {
                                oRow_ProjectLines["FakKundeNr"] = _debtior.erp_id;
                                // A contact unknown to the ERP is still imported, with a name text
                                // that flags the missing customer and keeps its erp_id for lookup.
                                oRow_ProjectLines["FakKundeNavn"] = "debitor " + _debtior.name + " (" + _debtior.erp_id + ") findes ikke";
                                oRow_ProjectLines["FakKundeAtt"] = "";
                                oRow_ProjectLines["FakKundeAdr1"] = _debtior.address;
                                oRow_ProjectLines["FakKundeAdr2"] = "";
                                oRow_ProjectLines["FakKundePostNr"] = "";
                                oRow_ProjectLines["FakKundeBy"] = _debtior.city;
                                oRow_ProjectLines["PDFEmail"] = _debtior.email;
                                oRow_ProjectLines["EANNr"] = "";
                                oRow_ProjectLines["EANKontakt"] = "";
                            }
                            oRow_ProjectLines["KundeReference"] = "";
                            oRow_ProjectLines["FakKundeFinansKonto"] = "";
                            oRow_ProjectLines["FakKundeDim"] = "";
                            oRow_ProjectLines["LevKundeNr"] = "";
                            // The delivery name, address and city come from the app contact in
                            // both cases, never from the ERP customer row.
                            oRow_ProjectLines["LevKundeNavn"] = _debtior.name;
                            oRow_ProjectLines["LevKundeAtt"] = "";
                            oRow_ProjectLines["LevKundeAdr1"] = _debtior.address;
                            oRow_ProjectLines["LevKundeAdr2"] = "";
                            oRow_ProjectLines["LevKundePostNr"] = "";
                            oRow_ProjectLines["LevKundeBy"] = _debtior.city;
                            oRow_ProjectLines["LevKundeGruppe"] = 0;
                            oRow_ProjectLines["Levering"] = "";
                            oRow_ProjectLines["OrdreNr"] = 0;
                            // For an unknown customer, DebPrisKode and Valuta are not set here,
                            // and the currency used below stays the company standard.
                            if (debtor_exist)
                            {
                                oRow_ProjectLines["DebPrisKode"] = debtor_data.Rows[0]["SalgPrisKode"].ToString();
                                oRow_ProjectLines["Valuta"] = debtor_data.Rows[0]["Valuta"].ToString();
                                _Valuta = debtor_data.Rows[0]["Valuta"].ToString();
                            }



                            #region "_stdMoms_res_"
                            // This sets the shared global to 0 for the whole program, not just for
                            // this import.
                            GlobalVar.ActiveStdMomsKode = 0;

                            // VAT_account used to return values from application params and salgs\debitor
                            VAT_account = GlobalVar.ActiveStdMomsKode;


                            // Because of the reset above, StdMomsKtoNr is stored as 0 and the VAT
                            // account lookup is made for account 0.
                            oRow_ProjectLines["StdMomsKtoNr"] = GlobalVar.ActiveStdMomsKode;
                            if (debtor_exist) { oRow_ProjectLines["MomsKode"] = debtor_data.Rows[0]["MomsKode"].ToString(); }
                            else { oRow_ProjectLines["MomsKode"] = 0; }

                            System.Data.DataTable oDataTable_CalcVAT;
                            oDataTable_CalcVAT = new System.Data.DataTable();

                            oDataTable_CalcVAT = Landaro.DAL.db_VAT_accounts_func.get_VAT_account(VAT_account, _Valuta, db.da);
                            // VAT applies only when exactly one VAT account row matches. If the
                            // customer has no positive MomsKode, or the cast fails, the rate is 0.
                            if (oDataTable_CalcVAT.Rows.Count == 1)
                            {
                                try
                                {
                                    // For example, MomsKode 1 with one matching account whose
                                    // MomsPct is 25 gives VAT_pct 25. MomsKode 0 gives 0 even when
                                    // the account exists.
                                    if ((int)oRow_ProjectLines["MomsKode"] > 0) VAT_pct = (decimal)oDataTable_CalcVAT.Rows[0]["MomsPct"]; else VAT_pct = 0.00M;
                                }
                                catch
                                {
                                    VAT_pct = 0.00M;
                                }
                            }
                            else VAT_pct = 0.00M;
                            // add_work_order_lines later reads this header MomsPct as the VAT rate
                            // for every line on the order.
                            oRow_ProjectLines["MomsPct"] = VAT_pct;
                            #endregion

                            #region  '// payment (betalingsbetingelser)

                            try
                            {
                                string _Payment_text = "";
                                DateTime _forfaldsDate = System.DateTime.Today;
                                // When the customer is unknown, Rows[0] throws. The catch then
                                // stores payment code -1, no text, and today as the due date.
                                int _payment_code = System.Int32.Parse(debtor_data.Rows[0]["Betalingskode"].ToString());

                                _Payment_text = Landaro.Functions.global.get_payment_text(_payment_code, null);

                                oRow_ProjectLines["BetalBetNr"] = (int)debtor_data.Rows[0]["Betalingskode"];
                                oRow_ProjectLines["BetalBetTxt"] = _Payment_text;
                                // The due date is counted from today by GetdueDate using the
                                // payment code, not from the document date taken from the app.
                                oRow_ProjectLines["ForfaldsDato"] = Landaro.Functions.GlobalFunctionsFunc.GetdueDate(_payment_code, System.DateTime.Today);
                            }
                            catch
                            {
                                oRow_ProjectLines["BetalBetNr"] = -1;
                                oRow_ProjectLines["BetalBetTxt"] = "";
                                oRow_ProjectLines["ForfaldsDato"] = System.DateTime.Today;
                            }
                            #endregion

                            System.Data.DataTable oDataTable_Currency;
                            oDataTable_Currency = new System.Data.DataTable();
                            oDataTable_Currency = Landaro.DAL.db_currency_func.get_currency_by_code(_Valuta, db.da);
                            try
                            {
                                // Kurs is an exchange rate per 100 units, so 100.00 means the
                                // order currency equals the standard currency. Any lookup that
                                // does not return exactly one row also falls back to 100.
                                if (oDataTable_Currency.Rows.Count == 1) oRow_ProjectLines["Kurs"] = (decimal)oDataTable_Currency.Rows[0]["Kurs"]; else oRow_ProjectLines["Kurs"] = 100.00M;
                            }
                            catch
                            {
                                oRow_ProjectLines["Kurs"] = 100.00M;
                            }
                            // All totals start at zero. They are filled by
                            // CalcAndUpdateArbejdsOrdreTotal as each line is saved.
                            oRow_ProjectLines["Subtotal"] = 0.00M;
                            oRow_ProjectLines["BundRabatPct"] = 0.00M;
                            oRow_ProjectLines["Fragt"] = 0.00M;
                            oRow_ProjectLines["Momspligtigt"] = 0.00M;
                            oRow_ProjectLines["Moms"] = 0.00M;
                            oRow_ProjectLines["Ialt"] = 0.00M;
                            oRow_ProjectLines["Alfa1"] = "";
                            oRow_ProjectLines["Alfa2"] = "";
                            oRow_ProjectLines["Alfa3"] = "";
                            oRow_ProjectLines["VægtIalt"] = 0.00M;
                            oRow_ProjectLines["TransaktionsArt"] = "F";
                            oRow_ProjectLines["TransportMåde"] = "";
                            oRow_ProjectLines["ProjNr"] = 0;
                            oRow_ProjectLines["KontantRabat"] = 0.00M;   //Udsalgsrabat
                            oRow_ProjectLines["EkspNr"] = "";
                            oRow_ProjectLines["Kasse"] = "";
                            oRow_ProjectLines["PBSNr"] = "";
                            oRow_ProjectLines["EDato"] = System.DateTime.Now;
                            if (debtor_exist)
                            {
                                // The direct bool cast requires the customer's PDF column to hold
                                // a boolean value.
                                oRow_ProjectLines["PDFViaEmail"] = (bool)debtor_data.Rows[0]["PDF"];
                                // For a known customer this overwrites PDFEmail with PDFMail,
                                // replacing the Email set further up.
                                oRow_ProjectLines["PDFEmail"] = debtor_data.Rows[0]["PDFMail"];
                            }
                            oRow_ProjectLines["Betalingskontrol"] = "";
                            oRow_ProjectLines["FIK_ID"] = "";
                            oRow_ProjectLines["Alfa1"] = "";

                            // The name is verbatim text, so @"\n" is the two characters backslash
                            // and n. Literal "\r\n" and "\n" sequences become real line breaks.
                            oRow_ProjectLines["OpgTitle"] = cur_ph.name.Replace(@"\r\n", @"\n").Replace(@"\n", Environment.NewLine);
                            // The description starts with the project name and a colon on its own
                            // line. For example, "Roof" and "fix tiles" become "Roof:" followed by
                            // "fix tiles".
                            string OpgBeskrivelse = 
                                (cur_ph.name + @":" + Environment.NewLine + cur_ph.description).Replace(@"\r\n", @"\n").Replace(@"\n", Environment.NewLine);
                            oRow_ProjectLines["OpgBeskrivelse"] = OpgBeskrivelse;

                            oRow_ProjectLines["OpgLoesning"] = "";
                            oRow_ProjectLines["OpgInternTxt"] = "";
                            oRow_ProjectLines["OpgStatus"] = 0;
                            oRow_ProjectLines["OpgCreatedDate"] = System.DateTime.Now;

                            DateTime _startDate = DateTime.MinValue;
                            // TryParse sets the value to DateTime.MinValue when start_time is
                            // null, empty or unparseable. That value is then replaced with today,
                            // so the planned start is always a real date.
                            DateTime.TryParse(cur_ph.start_time, out _startDate);
                            // MinValue is the only failure marker here, because TryParse writes it
                            // on every failure.
                            if (_startDate == DateTime.MinValue) _startDate = DateTime.Today;
                            oRow_ProjectLines["OpgPlanStartDate"] = _startDate;
                            // The planned end date is always today, whatever start_time holds.
                            oRow_ProjectLines["OpgPlanSlutDate"] = System.DateTime.Today;
                            oRow_ProjectLines["OpgPlanTo"] = "";
                            oRow_ProjectLines["OpgCreatedBy"] = "";
                            oRow_ProjectLines["c_date"] = System.DateTime.Now;
                            oRow_ProjectLines["m_date"] = System.DateTime.Now;

                            // The row is added to the table only after every column has been set.
                            // It is then saved through DoInsertUpdateCancel on OPGHVD_TMP with id
                            // as the key column.
                            oDataSet_ProjectLines.Tables["OPGHVD_TMP"].Rows.Add(oRow_ProjectLines);
                            int tempid = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save",
                                                                                        oBindingSource_CustomerOrderHeader,
                                                                                        oDataSet_ProjectLines,
                                                                                        "OPGHVD_TMP",
                                                                                        1,
                                                                                        true,
                                                                                        "id"
                                                                                    );
                            // This holds the number of the last header created, and it is carried
                            // into the next project in the loop.
                            added_BilagsNr = bilagsNr;


                        }
                    }
                    // When no new header was made, the number is looked up from an earlier import
                    // by mobile id. Rows[0] throws if no such header exists.
                    if (added_BilagsNr == 0)
                    {
                        DataTable tempData = Landaro.DAL.db_work_order_func.get_OPGHVD_TMP_by_mobil_id(cur_ph.id, db.da);
                        // If the stored BilagsNr is not a number, TryParse leaves added_BilagsNr
                        // at 0 and the lines step is skipped.
                        int.TryParse(tempData.Rows[0]["BilagsNr"].ToString(), out added_BilagsNr);
                    }
                    // Lines are fetched for every project that has a document number, whether new
                    // or imported earlier. A rerun therefore adds forms created since the last
                    // import, because lines already stored are skipped by their mobile id.
                    if (added_BilagsNr != 0)
                    {
                        #region lines

                        try
                        {

                            // The project id for the lines is read from the text box, not from the
                            // current project.
                            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(runs.BaseUrl() + "forms?project_id=" + tbx_get_project.Text + "&include=Products,CreatedBy&sort=Forms.created&direction=desc&extended=true");
                            httpWebRequest.Accept = "application/json";
                            httpWebRequest.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);

                            HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                            StreamReader reader = new StreamReader(httpResponse.GetResponseStream());
                            string result = reader.ReadToEnd();

                            JObject json_result = JObject.Parse(result);
                            string cur_data = json_result["data"].ToString();
                            int data_count = json_result["data"].Count();

                            List<get_ordre_line> _wo_list_lines = null;
                            if (result != String.Empty)
                            {
                                // Each form is deserialized with its products and created_by
                                // embedded, matching the include parameter in the URL.
                                _wo_list_lines = JsonConvert.DeserializeObject<List<get_ordre_line>>(cur_data);
                            }

                            // add_work_order_lines opens its own database connection, separate
                            // from the one this method holds.
                            add_work_order_lines(_wo_list_lines, added_BilagsNr);


                            // The forms JSON replaces the box text, and
                            // btn_get_new_workorders_Click overwrites it again when the import
                            // ends.
                            ultraTextEditor1.Text = result;
                        }
                        catch (Exception err)
                        {
                            // A failure while fetching or saving lines is shown but does not stop
                            // the loop, so the next project is still processed.
                            ultraTextEditor1.Text = HttpUtility.HtmlEncode(err.Message);
                        }
                        #endregion
                    }
                }
            }
            // The method returns the last document number used, or 0 when none was found.
            return added_BilagsNr;
        }

        /// <summary>
        /// Runs only the fetch and deserialize steps of the line import for the project in
        /// tbx_get_project, and saves nothing. An error, such as a form that does not fit
        /// get_ordre_line, shows in the box. On success the box is left as it was.
        /// </summary>
        private void btn_test_code_Click(object sender, EventArgs e)
        {
            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(runs.BaseUrl() + "forms?project_id=" + tbx_get_project.Text + "&include=Products,CreatedBy&sort=Forms.created&direction=desc&extended=true");
                httpWebRequest.Accept = "application/json";
                httpWebRequest.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);

                HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                StreamReader reader = new StreamReader(httpResponse.GetResponseStream());
                string result = reader.ReadToEnd();

                JObject json_result = JObject.Parse(result);
                string cur_data = json_result["data"].ToString();
                int data_count = json_result["data"].Count();

                List<get_ordre_line> _wo_list_lines = null;
                if (result != String.Empty)
                {
                    _wo_list_lines = JsonConvert.DeserializeObject<List<get_ordre_line>>(cur_data);
                }


            }
            catch (Exception err)
            {
                ultraTextEditor1.Text = HttpUtility.HtmlEncode(err.Message);

            }
        }

        /// <summary>
        /// Turns forms into OPGLIN_TMP lines on the header with document number annex_no. It first
        /// flattens every form into a string table: a time line when the form's creator maps to an
        /// employee, plus one line per product. It then saves, one at a time, each row that has no
        /// stored line with the same mobile id.
        /// </summary>
        private int add_work_order_lines(List<get_ordre_line> json_Obj_lines, int annex_no)
        {
            // The returned value is always 0, and no caller uses it.
            int added_linie_no = 0;

            using (db_conn db = new db_conn())
            {
                // Every column holds text. Quantity and Delivery_Date are parsed back when each
                // line is built.
                DataTable dt = new DataTable("work_order_lines");
                dt.Columns.Add("mobil_id", typeof(string));
                dt.Columns.Add("Product_no", typeof(string));
                dt.Columns.Add("Name", typeof(string));
                dt.Columns.Add("Quantity", typeof(string));
                dt.Columns.Add("Delivery_Date", typeof(string));

                string _parent_id = "";
                foreach (get_ordre_line cur_line in json_Obj_lines)
                {
                    #region 'setup data data'

                    _parent_id = cur_line.id;

                    get_created_by employee = cur_line.created_by;
                    int employee_id = 0;
                    // A missing or non-numeric erp_id leaves employee_id at 0.
                    int.TryParse(employee.erp_id, out employee_id);

                    // employee_id 0 is still looked up. Only a returned row enables the time line.
                    DataTable employee_data = Landaro.DAL.db_employees_func.get_employee_by_id(employee_id, db.da);

                    // A time line is added only when the form's creator maps to an ERP employee
                    // through erp_id and that employee's product exists. Otherwise only the
                    // product lines below are added.
                    if (employee_data.Rows.Count > 0)
                    {
                        // The time line uses the product number stored on the employee, with that
                        // product's VareNr and Navn, so the hours are booked on that product.
                        DataTable product_data = Landaro.DAL.db_products_func.get_product_by_no(employee_data.Rows[0]["Product_no"].ToString(), true, db.da, db.cn);
                        if (product_data.Rows.Count > 0)
                        {
                            string time_from = cur_line.time_from;
                            string time_to = cur_line.time_to;

                            // The hours worked come from the form's time span. For example, 08:00
                            // to 10:30 gives TotalHours 2.5, which is stored as text in Quantity.
                            // DateTime.Parse throws if either time is missing or unreadable.
                            DateTime dateTime_time_to = DateTime.Parse(time_to);
                            TimeSpan ts = dateTime_time_to.Subtract(DateTime.Parse(time_from));


                            // TotalHours is written with the current culture and later read by
                            // decimal.TryParse in the same culture, so a value such as 2.5
                            // survives the round trip. The form id serves as the mobile id of the
                            // time line.
                            dt.Rows.Add(cur_line.id,
                                    product_data.Rows[0]["VareNr"].ToString(),
                                    product_data.Rows[0]["Navn"].ToString(),
                                    ts.TotalHours.ToString(),
                                    cur_line.created.Date.ToString());
                        }
                    }
                    // Each product on a form becomes one line. The joined amount is used as the
                    // quantity, and the product's erp_id is used as the product number.
                    foreach (get_products cur_product in cur_line.products)
                    {
                        // _joinData holds the product's amount on this form. A product without
                        // join data throws here, and the exception reaches the catch in
                        // add_work_order_header.
                        get_joinData _joinData = cur_product._joinData;
                        dt.Rows.Add(cur_product.id,
                                cur_product.erp_id,
                                cur_product.name,
                                _joinData.amount,
                                cur_product.created.Date.ToString());
                    }
                    #endregion

                }

                // Rows are saved in the order they were collected: for each form, its time line
                // first and then its products.
                if (dt.Rows.Count != 0)
                {
                    foreach (DataRow cur_dt_row in dt.Rows)
                    {
                        // Lines are keyed by their mobile id, so a line already imported is
                        // skipped. Running the import again adds only new lines.
                        if (!Landaro.DAL.db_work_order_func.mobil_work_order_line_exist(cur_dt_row["mobil_id"].ToString(), db.da))
                        {
                            #region 'setup data to save'
                            decimal Quantity = 0.00M;
                            // A quantity that is not a valid number becomes 0.
                            decimal.TryParse(cur_dt_row["Quantity"].ToString(), out Quantity);
                            int ToDispositionType = 0;


                            int convert_LinieType = 1;

                            string _Valuta = Landaro.Utilities.GlobalVar.ActiveStdValuta;
                            // DataTable instancing
                            System.Data.DataTable oDataTable_ProductNo = Landaro.DAL.db_products_func.get_product_by_no(cur_dt_row["Product_no"].ToString(), true, db.da, db.cn);
                            bool hasproduct = false;
                            if (oDataTable_ProductNo.Rows.Count != 0) hasproduct = true;

                            int _gruppenr = 0;
                            // The work order header must already exist under this document number.
                            // With no header row, the line is not written at all.
                            DataTable oDataTable_VATAccounts = Landaro.DAL.db_work_order_func.get_OPGHVD_TMP(ToDispositionType, annex_no, db.da);

                            if (oDataTable_VATAccounts.Rows.Count > 0)
                            {
                                DataTable oDataTable_FinancialSetup = new System.Data.DataTable();


                                // The account setup is looked up only when both the product group
                                // and the invoice customer group are integers. Otherwise the
                                // finance account columns stay unset.
                                if (hasproduct && oDataTable_ProductNo.Rows.Count != 0)
                                {
                                    int _vareGruppenr = 0;
                                    int _kundeGruppenr = 0;
                                    bool isint_gruppe = int.TryParse((oDataTable_ProductNo.Rows[0]["Gruppe"].ToString()), out _vareGruppenr);
                                    // FakKundeGruppe comes from the header, which copied it from
                                    // the customer's Gruppe. For an unknown customer the header
                                    // never sets it, so this parse usually fails and no account
                                    // setup is read.
                                    bool isint_FakKundeGruppe = int.TryParse((oDataTable_VATAccounts.Rows[0]["FakKundeGruppe"].ToString()), out _kundeGruppenr);


                                    if (hasproduct && oDataTable_VATAccounts.Rows.Count != 0 && isint_gruppe && isint_FakKundeGruppe)
                                        oDataTable_FinancialSetup = Landaro.DAL.DBSalgskonteringFunc.GetSalgskonteringskonti(_vareGruppenr, _kundeGruppenr);
                                }

                                #region '// oDataSet_adding_rows_tbl'
                                // ***************   Dataset instancing   ***************
                                DataTable oDataSet_adding_rows_tbl = Landaro.DAL.db_work_order_func.get_OPGLIN_TMP_tbl_structure(db.da);
                                BindingSource oBindingSource_CustomerOrderHeader = new BindingSource();
                                DataSet oDataSet_adding_rows = new DataSet();
                                oDataSet_adding_rows.Tables.Add(oDataSet_adding_rows_tbl);
                                oDataSet_adding_rows.AcceptChanges();
                                oBindingSource_CustomerOrderHeader.DataSource = oDataSet_adding_rows;


                                oBindingSource_CustomerOrderHeader.DataMember = "OPGLIN_TMP";
                                oDataSet_adding_rows.AcceptChanges();

                                bool _productsfound = false;

                                DataRow oRowLin_adding_rows_ = oDataSet_adding_rows.Tables["OPGLIN_TMP"].NewRow();
                                oRowLin_adding_rows_["mobil_id"] = cur_dt_row["mobil_id"].ToString();
                                oRowLin_adding_rows_["Company"] = GlobalVar.ActiveId;
                                oRowLin_adding_rows_["BilagsType"] = ToDispositionType;
                                // The line is tied to its header by BilagsType 0 and BilagsNr
                                // annex_no, the same pair used to read the header above.
                                oRowLin_adding_rows_["BilagsNr"] = annex_no;
                                // The line number is read from the stored lines before this line
                                // is saved. Lines are saved one at a time, so each read sees the
                                // previous insert.
                                oRowLin_adding_rows_["LinieNr"] =
                                    Landaro.DAL.db_work_order_func.get_next_line_no(ToDispositionType, annex_no, db.da);
                                oRowLin_adding_rows_["LinieType"] = convert_LinieType;

                                oRowLin_adding_rows_["VareNr"] = cur_dt_row["Product_no"].ToString();
                                // An unknown product number is still imported, with a text that
                                // says so. The line stays visible and can be corrected by hand.
                                if (hasproduct) oRowLin_adding_rows_["Betegnelse"] = cur_dt_row["Name"].ToString();
                                else oRowLin_adding_rows_["Betegnelse"] = "Vare (" + cur_dt_row["Product_no"].ToString() + ": " + cur_dt_row["Name"].ToString() + ") findes ikke";
                                
                                oRowLin_adding_rows_["Antal"] = Quantity;
                                oRowLin_adding_rows_["Enhed"] = "";
                                oRowLin_adding_rows_["RabatPct"] = 0.00M;
                                // Pris starts at 0 and stays 0 for a product not found in the ERP,
                                // so such a line carries no amount.
                                oRowLin_adding_rows_["Pris"] = 0.00M;

                                #region 'Beregn pris og rabat'
                                decimal _costPrice = 0.00M;
                                decimal _discountprice = 0.00M;
                                decimal _discountamount = 0.00M;
                                decimal _discountline = 0.00M;
                                decimal _VATPct = 0.00M;
                                decimal _exchangerate = 0.00M;

                                // The header's MomsPct and Kurs feed the price. If Kurs does not
                                // parse, the rate stays 0, and any GetPrisVare path that divides
                                // by it throws DivideByZeroException, which that method logs
                                // before returning 0.
                                if (oDataTable_VATAccounts.Rows.Count != 0)
                                    decimal.TryParse(oDataTable_VATAccounts.Rows[0]["MomsPct"].ToString(), out _VATPct);
                                if (oDataTable_VATAccounts.Rows.Count != 0)
                                    decimal.TryParse(oDataTable_VATAccounts.Rows[0]["Kurs"].ToString(), out _exchangerate);

                                if (hasproduct)
                                {
                                    if (oDataTable_VATAccounts.Rows.Count != 0)
                                    {
                                        // The price uses the header's DebPrisKode and Valuta, both
                                        // copied from the customer. When DebPrisKode is empty,
                                        // GetPrisVare takes its no-price-code path and uses the
                                        // product's StdSalg.
                                        _costPrice = GetPrisVare(oDataTable_ProductNo.Rows[0]["VareNr"].ToString(),
                                                                    oDataTable_VATAccounts.Rows[0]["DebPrisKode"].ToString(),
                                                                    _exchangerate,
                                                                    oDataTable_VATAccounts.Rows[0]["Valuta"].ToString(),
                                                                    _VATPct
                                                                    );     //kostpris
                                        oRowLin_adding_rows_["Pris"] = _costPrice;     //kostpris (egen funktion - denne driller)
                                        // GetFromDiscount fills three values through ref: a
                                        // discount price, a discount amount and a line discount
                                        // percent. It takes this product, the invoice customer,
                                        // the quantity and the currency.
                                        Landaro.Functions.ItemCustDiscount.GetFromDiscount(oDataTable_ProductNo.Rows[0]["VareNr"].ToString(),
                                                                    oDataTable_VATAccounts.Rows[0]["FakKundeNr"].ToString(),
                                                                    Quantity,
                                                                    oDataTable_VATAccounts.Rows[0]["Valuta"].ToString(),
                                                                    ref _discountprice,
                                                                    ref _discountamount,
                                                                    ref _discountline,
                                                                    db.da);

                                        // A customer discount price replaces the computed price
                                        // only when it is non-zero. The discount amount is
                                        // subtracted from it.
                                        if (_discountprice != 0.00M)
                                        {
                                            _costPrice = _discountprice - _discountamount;
                                            oRowLin_adding_rows_["Pris"] = _costPrice;

                                        }

                                        oRowLin_adding_rows_["RabatPct"] = _discountline;
                                    }
                                }


                                // The line total is rounded before the line discount is applied.
                                // For example, price 33.33 × quantity 3 = 99.99, and with a 10 %
                                // line discount that becomes 99.99 × 0.90 = 89.991, which is not
                                // rounded again.
                                decimal oBeregn = System.Math.Round(_costPrice * Quantity, 2, System.MidpointRounding.AwayFromZero);
                                // A zero or negative line discount leaves the total unchanged.
                                if (_discountline > 0.0M) oBeregn *= (100.00M - _discountline) / 100.00M;
                                oRowLin_adding_rows_["Ialt"] = oBeregn;

                                #endregion
                                #region 'Beregn Momes'
                                if (hasproduct)
                                {
                                    // Salgsmomskode 0 means the price excludes VAT, so VAT is
                                    // added on top. For example, 100.00 × 25 / 100 = 25.00.
                                    if ((int)oDataTable_ProductNo.Rows[0]["Salgsmomskode"] == 0)
                                    {
                                        oRowLin_adding_rows_["MomsPct"] = _VATPct;   //Salgsmomspct
                                        oRowLin_adding_rows_["Moms"] = (_costPrice * Quantity) * (_VATPct / 100.00M);
                                    }
                                    // Salgsmomskode 1 means the price already includes VAT, so the
                                    // VAT share is taken out of it. For example, 125.00 − 125.00 /
                                    // 1.25 = 25.00.
                                    if ((int)oDataTable_ProductNo.Rows[0]["Salgsmomskode"] == 1)
                                    {
                                        oRowLin_adding_rows_["MomsPct"] = _VATPct;   //Salgsmomspct
                                        oRowLin_adding_rows_["Moms"] = (_costPrice * Quantity) - (_costPrice * Quantity) / (1.00M + (_VATPct / 100.00M));
                                    }

                                    // Salgsmomskode 2 means no VAT. Any other code leaves MomsPct
                                    // and Moms at their column defaults.
                                    if ((int)oDataTable_ProductNo.Rows[0]["Salgsmomskode"] == 2)
                                    {
                                        oRowLin_adding_rows_["MomsPct"] = 0.00M;   //Salgsmomspct
                                        oRowLin_adding_rows_["Moms"] = 0.00M;
                                    }
                                }
                                else
                                {

                                    // A line whose product is not in the ERP carries no VAT.
                                    oRowLin_adding_rows_["MomsPct"] = 0.00M;
                                    oRowLin_adding_rows_["Moms"] = 0.00M;
                                }

                                #endregion

                                if (hasproduct)
                                {
                                    // The direct casts require Salgsmomskode, Gruppe, Lagerkode
                                    // and VareType to be int columns and Lokation and
                                    // Transportmaade to be string columns. A mismatch throws and
                                    // ends the line import for this project.
                                    oRowLin_adding_rows_["VareMomsKode"] = (int)oDataTable_ProductNo.Rows[0]["Salgsmomskode"];

                                    oRowLin_adding_rows_["VareGruppe"] = (int)oDataTable_ProductNo.Rows[0]["Gruppe"];
                                    decimal _VareKøbsPris = 0.00M;
                                    decimal.TryParse(oDataTable_ProductNo.Rows[0]["StdKost"].ToString(), out _VareKøbsPris);
                                    oRowLin_adding_rows_["VareKøbsPris"] = _VareKøbsPris; //standartkost
                                    decimal _VægtPrEnhed = 0.00M;
                                    decimal.TryParse(oDataTable_ProductNo.Rows[0]["VaegtPrEnhed"].ToString(), out _VægtPrEnhed);
                                    oRowLin_adding_rows_["VægtPrEnhed"] = _VægtPrEnhed;
                                    oRowLin_adding_rows_["LagerKode"] = (int)oDataTable_ProductNo.Rows[0]["Lagerkode"];
                                    oRowLin_adding_rows_["Lokation"] = (string)oDataTable_ProductNo.Rows[0]["Lokation"];

                                    oRowLin_adding_rows_["TransportMåde"] = (string)oDataTable_ProductNo.Rows[0]["Transportmaade"];
                                }
                                else
                                {

                                    // Without an ERP product, these columns are stored as database
                                    // nulls rather than zeros.
                                    oRowLin_adding_rows_["VareMomsKode"] = DBNull.Value;

                                    oRowLin_adding_rows_["VareGruppe"] = DBNull.Value;
                                    oRowLin_adding_rows_["VareKøbsPris"] = 0.00M;
                                    oRowLin_adding_rows_["VægtPrEnhed"] = 0.00M;
                                    oRowLin_adding_rows_["LagerKode"] = DBNull.Value;
                                    oRowLin_adding_rows_["Lokation"] = DBNull.Value;
                                    oRowLin_adding_rows_["TransportMåde"] = DBNull.Value;

                                }

                                // The finance account numbers are copied only when the account
                                // setup lookup ran and returned a row. Otherwise they keep their
                                // column defaults.
                                if (oDataTable_FinancialSetup.Rows.Count != 0)
                                {
                                    oRowLin_adding_rows_["VareSalgsFinansNr"] = oDataTable_FinancialSetup.Rows[0]["VareSalgFinansNr"];
                                    oRowLin_adding_rows_["VareForbrugFinansNr"] = oDataTable_FinancialSetup.Rows[0]["VareForbrugFinansNr"];
                                    oRowLin_adding_rows_["LagerFinansNr"] = oDataTable_FinancialSetup.Rows[0]["LagerFinansNr"];

                                }

                                // LeveringsDato takes the date text from the collected row: the
                                // form's creation date for a time line, and the app product's
                                // creation date for a product line.
                                oRowLin_adding_rows_["LeveringsDato"] = cur_dt_row["Delivery_Date"].ToString();
                                oRowLin_adding_rows_["TransaktionsArt"] = "F";

                                oRowLin_adding_rows_["Lager"] = "";
                                oRowLin_adding_rows_["BatchNr"] = (int)0;
                                oRowLin_adding_rows_["SnBnKode"] = (int)0;
                                oRowLin_adding_rows_["IntrastatLøbeNr"] = (int)0;
                                oRowLin_adding_rows_["AfgiftPrEnhed"] = 0.00M;
                                oRowLin_adding_rows_["EkspNr"] = "";
                                oRowLin_adding_rows_["StrTab"] = (int)0;
                                oRowLin_adding_rows_["StrKod"] = (int)0;
                                if (hasproduct) oRowLin_adding_rows_["Varetype"] = (int)oDataTable_ProductNo.Rows[0]["VareType"]; else oRowLin_adding_rows_["Varetype"] = (int)0;
                                oRowLin_adding_rows_["HovedVareNr"] = "";
                                oRowLin_adding_rows_["OrdreAntal"] = 0.00M;
                                oRowLin_adding_rows_["LevAntal"] = 0.00M;
                                oRowLin_adding_rows_["RestAntal"] = 0.00M;
                                oRowLin_adding_rows_["InColli"] = (int)0;
                                #endregion
                                // The employee and time columns get placeholders: employee 0, with
                                // start and end both set to the current time.
                                oRowLin_adding_rows_["OPG_employee_id"] = 0;
                                oRowLin_adding_rows_["OPG_start_datetime"] = DateTime.Now;
                                oRowLin_adding_rows_["OPG_end_datetime"] = DateTime.Now;
                                oRowLin_adding_rows_["OPG_registered"] = (int)0;

                                // The markup comes from the product's standard prices, not from
                                // the price computed for this line.
                                oRowLin_adding_rows_["Avance"] = cal_avance(oDataTable_ProductNo);
                                // The list price is taken from StdKostDiscount. A missing product
                                // gets 0.
                                if (hasproduct) oRowLin_adding_rows_["list_price"] = (decimal)oDataTable_ProductNo.Rows[0]["StdKostDiscount"];
                                else oRowLin_adding_rows_["list_price"] = (decimal)0.00M;

                                _productsfound = true;

                                #endregion


                                if (_productsfound) oDataSet_adding_rows.Tables["OPGLIN_TMP"].Rows.Add(oRowLin_adding_rows_);


                                // Each line is saved in its own call. A failure partway leaves the
                                // earlier lines stored and the header totals updated up to the
                                // last saved line.
                                int tempid = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save",
                                                                                            oBindingSource_CustomerOrderHeader,
                                                                                            oDataSet_adding_rows,
                                                                                            "OPGLIN_TMP",
                                                                                            1,
                                                                                            true,
                                                                                            "Id"
                                                                                        );

                                // The order totals are recalculated after every saved line, so the
                                // header always matches the lines stored so far.
                                Landaro.Functions.GlobalFunctionsFunc.CalcAndUpdateArbejdsOrdreTotal(oDataTable_VATAccounts, SqlConnectTranactionsType.SaveBeforeTransaction);
                            }
                        }
                    }
                }




            }
            return added_linie_no;
        }

        /// <summary>
        /// Finds a product's unit sales price in the order currency. It prefers the price row for
        /// the customer's price code, first in the order currency and then in the standard
        /// currency, and otherwise falls back to the product's StdSalg. Amounts from another
        /// currency are divided by the per-100 rate, and an inclusive price code has VAT removed.
        /// Any exception is logged, and 0.00 is returned.
        /// </summary>
        decimal GetPrisVare(string _vareNr, string _prisKode, decimal _kurs, string _valuta, decimal VAT_pct)
        {
            decimal salesprice = 0.00M;
            try
            {
                // An empty product number skips every lookup, and the method returns 0.00.
                if (_vareNr != "")
                {
                    DataTable oDataTable_Vare = new DataTable();
                    DataTable oDataTablePris = new DataTable();
                    DataTable oDataTable_cur_kode = new DataTable();

                    // Exactly one product row is required. Zero rows or several rows leave the
                    // price at 0.00.
                    oDataTable_Vare = Landaro.DAL.DBVareFunc.GetVareByVareNr(_vareNr);
                    if (oDataTable_Vare.Rows.Count == 1)
                    {
                        if (_prisKode != "")
                        {
                            oDataTablePris = Landaro.DAL.DBPrisKodeFunc.GetVareSalgPris(_vareNr, _prisKode, _valuta);
                            // When no price exists in the order currency, the price in the
                            // standard currency is used instead. The Valuta check below then
                            // converts it.
                            if (oDataTablePris.Rows.Count == 0)
                            {
                                oDataTablePris = Landaro.DAL.DBPrisKodeFunc.GetVareSalgPris(_vareNr, _prisKode, GlobalVar.ActiveStdValuta);
                            }

                            // Exactly one price row is required. Zero rows or several rows fall
                            // through to the product's StdSalg.
                            if (oDataTablePris.Rows.Count == 1)
                            {
                                // All price codes are read so the loop below can tell whether this
                                // price code stores prices including VAT.
                                oDataTable_cur_kode = Landaro.DAL.DBPrisKodeFunc.GetAllVareSalgPrisKode();
                                if (oDataTablePris.Rows[0]["Valuta"].ToString() == _valuta)
                                {
                                    salesprice = (decimal)oDataTablePris.Rows[0]["VarePris"];
                                }
                                else if (oDataTablePris.Rows[0]["Valuta"].ToString() != _valuta)
                                {
                                    // The price is converted from the price row's currency with
                                    // the per-100 rate. For example, 250.00 at Kurs 750 gives 250
                                    // / 7.5 = 33.33, rounded to 2 decimals away from zero.
                                    salesprice = System.Math.Round(((decimal)oDataTablePris.Rows[0]["VarePris"] / (_kurs / 100.00M)), 2, MidpointRounding.AwayFromZero);
                                }

                                if (oDataTable_cur_kode.Rows.Count > 0)
                                {
                                    foreach (DataRow oRow in oDataTable_cur_kode.Rows)
                                    {
                                        if (oRow["PrisKode"].ToString() == _prisKode)
                                        {
                                            if ((bool)oRow["InklMoms"])
                                            {
                                                try
                                                {
                                                    if (VAT_pct.ToString() != "")
                                                    {
                                                        // An inclusive price code stores prices with VAT, so
                                                        // VAT is removed by dividing. At 25 % the rate is
                                                        // (25 + 100) / 100 = 1.25, and 125.00 becomes
                                                        // 100.00.
                                                        decimal rate = VAT_pct + 100;
                                                        rate /= 100;
                                                        salesprice /= rate;
                                                    }
                                                }
                                                catch { }
                                                // Only the first price code row that matches and is
                                                // marked InklMoms is applied, so VAT is never
                                                // divided out twice.
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // This is the fallback when the price code has no single price
                                // row. StdSalg is treated as the standard currency and converted
                                // with the same per-100 rate.
                                salesprice = System.Math.Round(((decimal)oDataTable_Vare.Rows[0]["StdSalg"] / (_kurs / 100.00M)), 2, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            // With no price code the product's StdSalg is always used, converted
                            // the same way.
                            salesprice = System.Math.Round(((decimal)oDataTable_Vare.Rows[0]["StdSalg"] / (_kurs / 100.00M)), 2, MidpointRounding.AwayFromZero);
                        }
                    }
                }
            }
            catch (Exception Fejl)
            {
                // The timestamp has '/', spaces and ':' removed or replaced so it can be used as
                // part of a log name.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                        "OpgaveListe.cs GetPrisVare (#GetPrisVare)", Fejl, "_vareNr: " + _vareNr);
            }
            // A price with VAT removed is returned without rounding. At 25 %, 99.00 / 1.25 = 79.20
            // exactly, but other rates can give long fractions.
            return salesprice;
        }

        /// <summary>
        /// Computes the markup percentage of the product's standard sales price over its cost or
        /// list price. company_settings.cal_avance_from picks the base, and the result is 0
        /// whenever no usable base exists.
        /// </summary>
        decimal cal_avance(System.Data.DataTable _product)
        {
            decimal res = 0.00M;
            // An empty product table, such as for a product not found in the ERP, gives a markup
            // of 0.
            if (_product.Rows.Count != 0)
            {
                decimal standart_salg = 0.00M;
                decimal standart_kost = 0.00M;
                decimal list_price = 0.00M;
                // Each price that fails to parse counts as 0.
                decimal.TryParse(_product.Rows[0]["StdSalg"].ToString(), out standart_salg);
                decimal.TryParse(_product.Rows[0]["StdKost"].ToString(), out standart_kost);
                decimal.TryParse(_product.Rows[0]["StdKostDiscount"].ToString(), out list_price);

                decimal cal_from = 0.00M;
                if (Landaro.Parameters.company_settings.cal_avance_from == "cost_price")
                {
                    // dim cost
                    cal_from = standart_kost;
                }
                else if (Landaro.Parameters.company_settings.cal_avance_from == "list_price")
                {
                    // dim list_price
                    cal_from = list_price;
                }

                // A zero base, an unknown setting value or an unparseable price gives a markup of
                // 0 instead of dividing by zero.
                if (cal_from != 0.00M)
                {
                    // The markup is measured against cost or list price, depending on the company
                    // setting. For example, sale 150 against base 100 gives (150 / 100 − 1) × 100
                    // = 50 %.
                    decimal cal_avance = (standart_salg / cal_from - 1.00M) * 100.00M;
                    res = cal_avance;
                }
                else
                {
                    res = 0.00M;
                }

            }
            return res;
        }

        #endregion

        #region 'send_work_order'
        /// <summary>
        /// Imports the files attached to the app project in tbx_get_project into the document
        /// store. Each file is linked to the work order imported for that project, whose BilagsNr
        /// and FakKundeNr become the document's link id and account number.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            ultraTextEditor1.Text = "";
            // Files are imported only when the CRM module is licensed.
            if (Landaro.Utilities.LicenseUtils.ModCrm)
            {
                using (db_conn db = new db_conn())
                {
                    // Files are imported once per project id. If any document already carries this
                    // mobile id, nothing is downloaded.
                    bool exist = Landaro.DAL.db_documents_func.mobil_document_exist(tbx_get_project.Text, db.da);
                    if (!exist)
                    {
                        DataTable cur_ordreheader = Landaro.DAL.db_work_order_func.get_OPGHVD_TMP_by_mobil_id(tbx_get_project.Text, db.da);

                        // get_project_file_list_app is built from the project id and exposes the
                        // project's files through project_file, each with a name, extension and
                        // file_url.
                        get_project_file_list_app cur_project_list = new get_project_file_list_app(tbx_get_project.Text);
                        string ultraTextEditor1_text = "";

                        foreach (get_project_file_app ph in cur_project_list.project_file)
                        {
                            get_project_file_detail cur_project_file = new get_project_file_detail(tbx_get_project.Text, ph.id);

                            WebClient webClient = new WebClient();
                            // The whole file is fetched from file_url into memory by a plain
                            // WebClient, with no x-auth-token header added.
                            using (MemoryStream stream = new MemoryStream(webClient.DownloadData(ph.file_url)))
                            {
                                byte[] documentData = null;
                                // Image files are scaled with a 2097152-byte (2 MiB) limit
                                // argument. All other files are stored byte for byte.
                                if (ph.extension.ToUpper() == "BMP" ||
                                    ph.extension.ToUpper() == "JPG" ||
                                    ph.extension.ToUpper() == "JPEG" ||
                                    ph.extension.ToUpper() == "GIF" ||
                                    ph.extension.ToUpper() == "PNG")
                                    documentData = file_tools.ScaleImage_MemoryStream(stream, 2097152).ToArray();
                                else documentData = stream.ToArray();


                                Utilities.Documents docData = new Utilities.Documents();
                                docData.company = Landaro.Utilities.GlobalVar.ActiveId;
                                docData.createdBy = Utilities.GlobalVar._CurrentMedarbejderId;
                                docData.createdDate = DateTime.Now;
                                docData.description = "";
                                docData.documentData = documentData;
                                docData.documentTypesId = 0;
                                docData.fileName = ph.name;
                                docData.fileExtension = ph.extension;
                                // fileSize is the stored byte count after any image scaling, not
                                // the size that was downloaded.
                                docData.fileSize = documentData.Length;
                                // The document is linked to the work order through its BilagsNr.
                                // The header must already be imported, or Rows[0] throws.
                                docData.fromLinkId = cur_ordreheader.Rows[0]["BilagsNr"].ToString();
                                // Module 1 with sub-module 3 is the link target the documents code
                                // uses for work orders.
                                docData.fromModule = 1;
                                docData.fromSubModule = 3;
                                docData.kontoNr = cur_ordreheader.Rows[0]["FakKundeNr"].ToString();
                                docData.locked = false;
                                docData.lockedBy = -1;
                                docData.modifiedBy = -1;
                                docData.modifiedDate = DateTime.Now;
                                // mobil_id holds the project id, which mobil_document_exist checks
                                // on the next run to skip the whole import.
                                docData.mobil_id = tbx_get_project.Text;
                                Landaro.DAL.DBDocuments Documents = new Landaro.DAL.DBDocuments();


                                if (Documents.OpretDocuments(docData))
                                {

                                }
                                ultraTextEditor1_text += ph.ToString() + Environment.NewLine;
                            }

                           
                        }
                        // The file list is shown only after every file has been processed.
                        ultraTextEditor1.Text = ultraTextEditor1_text;
                    }
                }
            }
        }
        #endregion

        #region 'status_list'
        /// <summary>
        /// Shows the project statuses using the company token. This is the same request
        /// btn_get_status_list_Click sends with the typed token.
        /// </summary>
        private void ultraButton2_Click(object sender, EventArgs e)
        {
            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(runs.BaseUrl() + "project_statuses");
                httpWebRequest.Accept = "application/json";
                httpWebRequest.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);

                HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                StreamReader reader = new StreamReader(httpResponse.GetResponseStream());
                string result = reader.ReadToEnd();

                ultraTextEditor1.Text = result;
            }
            catch (Exception err)
            {
                ultraTextEditor1.Text = HttpUtility.HtmlEncode(err.Message);
            }
        }
        #endregion

        #endregion

        #region 'tab1'
        /// <summary>
        /// Loads the project statuses with the token typed in tbx_auth_id, shows the JSON with
        /// added line breaks and fills cb_status_list from the data array.
        /// </summary>
        private void btn_get_status_list_Click(object sender, EventArgs e)
        {
            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(runs.BaseUrl() + "project_statuses");
                httpWebRequest.Accept = "application/json";
                // The tab1 handlers use the token typed in tbx_auth_id instead of the company
                // setting, so they can test another account.
                httpWebRequest.Headers.Add("x-auth-token", tbx_auth_id.Text);

                HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                StreamReader reader = new StreamReader(httpResponse.GetResponseStream());
                string result = reader.ReadToEnd();

                // The line breaks are inserted by plain text replacement. Brackets and braces
                // inside string values are split too.
                utbx_jason.Text = result.Replace("[", Environment.NewLine + "[")
                                        .Replace("]", "]" + Environment.NewLine)
                                        .Replace("{", Environment.NewLine + "{" + Environment.NewLine)
                                        .Replace("}", Environment.NewLine + "}" + Environment.NewLine);

                // The original reply text is parsed, not the text with inserted line breaks, so
                // the display formatting does not affect the data.
                JObject json_result = JObject.Parse(result);
                string cur_data = json_result["data"].ToString();
                int data_count = json_result["data"].Count();

                List<get_status_list> _status_list = null;
                if (result != String.Empty)
                {
                    _status_list = JsonConvert.DeserializeObject<List<get_status_list>>(cur_data);
                }

                // Items are appended without clearing the combo first, so each click adds the full
                // list again.
                foreach (get_status_list cur_status in _status_list)
                {
                    // Each status is added to the combo with its id as the value and its name as
                    // the shown text.
                    cb_status_list.Items.Add(cur_status.id, cur_status.name);
                }
            }
            catch (Exception err)
            {
                utbx_jason.Text = HttpUtility.HtmlEncode(err.Message);
            }
        }

        /// <summary>
        /// Pages through the forms of the project in tbx_id with the typed token, after first
        /// checking that the project exists. Each page replaces the JSON view, so the last page
        /// fetched stays shown. The forms are deserialized only to count them.
        /// </summary>
        private void btn_get_pro_lines_Click(object sender, EventArgs e)
        {
            try
            {
                bool exist = false;
                // Any failure in the existence check is swallowed and leaves exist false. Nothing
                // further happens, and no error is shown.
                try
                {
                    HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(runs.BaseUrl() + "projects/" + tbx_id.Text);
                    httpWebRequest.Accept = "application/json";
                    httpWebRequest.Headers.Add("x-auth-token", tbx_auth_id.Text);
                    httpWebRequest.Method = "GET";

                    HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                    StreamReader reader = new StreamReader(httpResponse.GetResponseStream());
                    string result = reader.ReadToEnd();

                    JObject json_result = JObject.Parse(result);
                    string cur_data = json_result["data"].ToString();
                    int data_count = json_result["data"].Count();
                    if (data_count > 0) exist = true;
                }
                catch (Exception)
                {
                }

                // The form pages are read only when the project id is found in the app.
                if (exist)
                {
                    int page_no = 0;
                    bool last_page = false;
                    while (!last_page)
                    {
                        page_no++;
                        // Page numbers start at 1.
                        HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(runs.BaseUrl() + "forms?project_id=" + tbx_id.Text + "&include=Products,CreatedBy&sort=Forms.created&direction=desc&extended=true&page=" + page_no);
                        httpWebRequest.Accept = "application/json";
                        httpWebRequest.Headers.Add("x-auth-token", tbx_auth_id.Text);

                        // The response is disposed at the end of each page, before the next page
                        // is requested.
                        using (HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                        {
                            StreamReader reader = new StreamReader(httpResponse.GetResponseStream());
                            string result = reader.ReadToEnd();

                            utbx_jason.Text = result.Replace("[", Environment.NewLine + "[")
                                                    .Replace("]", "]" + Environment.NewLine)
                                                    .Replace("{", Environment.NewLine + "{" + Environment.NewLine)
                                                    .Replace("}", Environment.NewLine + "}" + Environment.NewLine);

                            JObject json_result = JObject.Parse(result);
                            string cur_data = json_result["data"].ToString();

                            List<get_ordre_line> _wo_list_lines = null;
                            if (result != String.Empty)
                            {
                                _wo_list_lines = JsonConvert.DeserializeObject<List<get_ordre_line>>(cur_data);
                            }

                            // This assumes a page holds 20 forms. A shorter page ends the loop.
                            // When the total is an exact multiple of 20, one more request returns
                            // an empty page.
                            if (_wo_list_lines.Count < 20) last_page = true;
                        }
                    }
                }
            }
            catch (Exception Fejl)
            {
                // Failures in the paging loop go to the error log, not the JSON view, which keeps
                // the last page that was shown.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                        "runs.cs get_new_workorders (#Apacta add lines)", Fejl, "");
            }
        }

        /// <summary>
        /// Posts a fixed login to apiKey and shows the returned key in utbx_jason. The company
        /// x-auth-token is sent with it, as in the other company-token calls.
        /// </summary>
        private void btn_get_apikey_Click(object sender, EventArgs e)
        {
            try
            {
                // Json.NET accepts single-quoted JSON. ToString writes it back out with double
                // quotes.
                string login_str = "{'email': 'user@company.example', 'password':'<password>'}";
                string json_str = JObject.Parse(login_str).ToString();

                string postURL = runs.BaseUrl() + "apiKey";
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new System.Uri(postURL));

                httpWebRequest.Accept = "application/json";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);
                httpWebRequest.Method = "POST";

                Encoding latin1 = System.Text.Encoding.GetEncoding("ISO-8859-1");
                Encoding utf8 = System.Text.Encoding.UTF8;
                byte[] utfBytes = utf8.GetBytes(json_str);
                byte[] isoBytes = Encoding.Convert(utf8, latin1, utfBytes);
                string msg_8859_1 = latin1.GetString(isoBytes);

                Stream requestStream = httpWebRequest.GetRequestStream();
                // The UTF-8 bytes of the indented JSON are sent, so non-ASCII characters arrive
                // intact, unlike in the ASCII-encoded sample posts.
                requestStream.Write(utfBytes, 0, utfBytes.Length);
                requestStream.Close();

                WebResponse webResponse = httpWebRequest.GetResponse();
                Stream responseStream = webResponse.GetResponseStream();
                StreamReader responseReader = new StreamReader(responseStream);
                string rest = responseReader.ReadToEnd();

                JObject json_result = JObject.Parse(rest);
                string cur_data = json_result["data"].ToString();
                int data_count = json_result["data"].Count();

                List<get_apikey> _apikey_list = null;
                if (rest != String.Empty)
                {
                    // The single key object is wrapped in brackets, as with the create responses.
                    _apikey_list = JsonConvert.DeserializeObject<List<get_apikey>>("[\r\n " + cur_data + "\r\n]");
                    // Only the key of the single wrapped object is shown, replacing the box text.
                    utbx_jason.Text = _apikey_list.First().api_key;
                }
            }
            catch (Exception err)
            {
                utbx_jason.Text = HttpUtility.HtmlEncode(err.Message);
            }
        }
        #endregion

        
    }
}
