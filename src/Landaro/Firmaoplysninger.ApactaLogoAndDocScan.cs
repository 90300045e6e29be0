/*
 * Event handlers for the company-settings form that copy ERP products, employees and customers to
 * Apacta, remove them there again, and manage logo, watermark, document-scan, tax-code and folder
 * settings. The sync handlers read active rows, look for an existing Apacta record by stored
 * mobile id and then by ERP id, and build JSON through toolbox. They then call runs with POST or
 * PUT, passing the app id by ref together with the open connection. The delete handlers repeatedly
 * GET an Apacta endpoint with the auth token from company_settings, delete every returned item and
 * clear the stored mobile ids. Every Apacta handler creates, shows, updates and disposes the
 * shared _runWaitForm field in that order, and most write their messages to ultraTextEditor1.
 */
using Landaro.DAL;
using Landaro.Shared_forms.Customer; // Landaro.Debitor: its forms are built in Shared_forms.Customer
using Landaro.Functions;
using Landaro.Kreditor;
using Landaro.Parameters;
using Landaro.ThirdParty;
using Landaro.ThirdParty.Apacta;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using BusinessLogic;
using Landaro.BusinessLogic;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Web;
using System.Windows.Forms;

namespace Landaro
{
    public partial class Firmaoplysninger : Form
    {
        /// <summary>
        /// Each active product from get_all_products_for_mobilapp is either sent to Apacta when
        /// show_on_mobilapp is true or deleted there when it is false. The whole loop uses one
        /// db_conn, whose adapter and connection go to every runs call.
        /// </summary>
        private void btn_apacta_upd_products_Click(object sender, EventArgs e)
        {
            // The wait form is kept in the shared _runWaitForm field because wait_form.set_counter
            // takes it by ref and may replace it.
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Loading.. [ Flytter vare til Apacta ]..", 100);

            // Clearing the log first means it holds only the messages from this run.
            ultraTextEditor1.Text = "";

            int count = 0;
            using (db_conn conn = new db_conn())
            {
                DataTable produktion_product_groups = db_products_func.get_all_products_for_mobilapp(active_status.aktiv, conn.da);
                foreach (DataRow row in produktion_product_groups.Rows)
                {
                    count++;
                    // The counter shows the current row against the table's row count, for example
                    // row 3 of 40 gives set_counter(3, 40, ...).
                    wait_form.set_counter(count, produktion_product_groups.Rows.Count, ref _runWaitForm, "Opdatere");
                    bool show_in_app = false;
                    string val = row["show_on_mobilapp"].ToString();
                    // Visibility in the app is decided by tools.IsTrue on the column's string
                    // form.
                    show_in_app = tools.IsTrue(row["show_on_mobilapp"].ToString());
                    string app_id = row["mobil_id"].ToString();
                    // int.Parse throws for an id that isn't an integer, and this line is outside
                    // the try below, so such a row leaves the handler.
                    int erp_id = int.Parse(row["id"].ToString());
                    string erp_no = row["VareNr"].ToString();

                    if (show_in_app)
                        {
                        bool exist = false;
                        // The mobile id is tried first. When it is empty or not found, the ERP
                        // number and id are tried, so a product whose stored mobile id is stale is
                        // still matched and gets a PUT instead of a second POST.
                        if (!string.IsNullOrEmpty(app_id))
                            exist = toolbox.check_product_exist_by_mobil_id(app_id);
                        if (!exist)
                            exist = toolbox.check_product_exist_by_erp_id(erp_no, erp_id);

                        // Backslashes become " - " and double quotes become spaces, and only the
                        // name also has colons replaced. For example, 12"\A:B becomes 12"  - A:B,
                        // then 12  - A:B, then 12  - A B.
                        string app_Name = row["Navn"].ToString().Replace("\\", " - ").Replace("\"", " ").Replace(":"," ");
                        string app_Beskrivelse = row["Beskrivelse"].ToString().Replace("\\", " - ").Replace("\"", " ");
                        string app_VareNr = row["VareNr"].ToString().Replace("\\", " - ").Replace("\"", " ");
                        string app_BarCode = row["Barcode"].ToString().Replace("\\", " - ").Replace("\"", " ");
                        // Convert.ToString formats the decimals with the current culture, and a
                        // DBNull value gives an empty string.
                        string app_StdKost = Convert.ToString(row["StdKost"]);
                        string app_StdSalg = Convert.ToString(row["StdSalg"]);
                        // The additional field carries the VareNr again, cleaned the same way.
                        string app_additional1 = row["VareNr"].ToString().Replace("\\", " - ").Replace("\"", " ");
                        string jsonPost = toolbox.build_product_json_str(app_Name, app_Beskrivelse, app_VareNr, app_BarCode, app_StdKost, app_StdSalg, app_additional1);

                        // POST is used to create the product when no match was found, and PUT is
                        // used to update it otherwise.
                        string func_type = "";
                        if (!exist)
                            func_type = "POST";
                        else
                            func_type = "PUT";

                        try
                        {
                            // Both name and VareNr must be non-empty after cleaning. Otherwise
                            // nothing is sent, a line is appended to the log and the loop moves
                            // on.
                            if (!string.IsNullOrEmpty(app_Name) && !string.IsNullOrEmpty(app_VareNr))
                            {
                                // app_id goes by ref so the call can hand back the Apacta id for
                                // this product.
                                runs.add_upd_product(erp_id, jsonPost, func_type, ref app_id, conn.da, conn.cn);
                            }
                            else
                            {
                                ultraTextEditor1.Text = ultraTextEditor1.Text + "Navn eller Vare nr mangler (Navn: " + app_Name + " | VareNr: " + app_VareNr + Environment.NewLine;
                            }
                        }
                        catch (WebException webEx)
                        {
                            // Only a WebException that carries a response has a body to read.
                            if (webEx.Response != null)
                            {
                                using (var errorResponse = (HttpWebResponse)webEx.Response)
                                {
                                    using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                                    {
                                        string responsetext = reader.ReadToEnd();
                                        // The text box is overwritten rather than appended, so
                                        // only the last web error survives. Errors that come with
                                        // no response body are appended with their message.
                                        ultraTextEditor1.Text = "code_1" + Environment.NewLine + responsetext;
                                    }
                                }
                            }
                            else
                            {
                                ultraTextEditor1.Text = ultraTextEditor1.Text + webEx.Message + Environment.NewLine;
                            }
                        }
                    }
                    else
                    {
                        // Products not shown in the app are removed there using the stored app id,
                        // which may be empty.
                        Landaro.ThirdParty.Apacta.runs.del_product(erp_id, app_id, false, conn.da, conn.cn);
                    }
                }
            }
            // The closing text is the same whether or not any rows logged errors above.
            _runWaitForm.SetLoaderText("Flytning.. Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();
        }

        /// <summary>
        /// Deletes every product in Apacta and clears the stored mobile ids. Without an auth id the
        /// handler does nothing and shows no message.
        /// </summary>
        private void btn_apacta_del_products_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
            {
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Loading.. [ Sletter vare fra Apacta ]..", 100);

                ultraTextEditor1.Text = "";

                try
                {
                    bool run = true;
                    // attempted collects ids across passes, and HashSet.Add returns false for an
                    // id already seen, which is how repeats are detected.
                    HashSet<string> attempted = new HashSet<string>();
                    int status_count = 0;
                    int count_all = 0;
                    while (run)
                    {
                        // Each pass sends the same request with no paging values and sends the
                        // auth token in the x-auth-token header.
                        HttpWebRequest post_req = (HttpWebRequest)WebRequest.Create("https://app.apacta.com/api/v1/products");
                        post_req.Method = "GET";
                        post_req.Accept = "application/json";
                        post_req.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);

                        string rs;
                        using (HttpWebResponse response = (HttpWebResponse)post_req.GetResponse())
                        using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                            rs = reader.ReadToEnd();

                        // The loop ends when a GET returns an empty "data" array or only products
                        // already tried; the same first page is fetched again and again until then.
                        JObject rss = JObject.Parse(rs);
                        string ts = rss["data"].ToString();
                        // The count is the number of elements in the data array of this response.
                        int obj_count = rss["data"].Count();

                        if (obj_count == 0)
                            run = false;

                        List<get_products> obj = null;
                        if (rs != string.Empty)
                            obj = (List<get_products>)Newtonsoft.Json.JsonConvert.DeserializeObject(ts, typeof(List<get_products>));
                        // Count both records each id and counts only the new ones. If a pass
                        // returns A and B with A already seen, the result is 1 and the loop goes
                        // on; if both were seen, it is 0 and the loop stops after this pass, whose
                        // items are still deleted below.
                        if (obj.Count(w => attempted.Add(w.id)) == 0)
                            run = false;

                        // The progress total grows with every page, for example 25 after the first
                        // pass and 50 after the second.
                        count_all = count_all + obj_count;
                        foreach (get_products go in obj)
                        {
                            status_count++;
                            wait_form.set_counter(status_count, count_all, ref _runWaitForm, "Sletter");
                            // The delete is sent with ERP id 0 and no adapter or connection, only
                            // the Apacta id.
                            runs.del_product(0, go.id, false, null, null);
                        }

                        // The local product mobile ids are cleared at the end of every pass, not
                        // once after the loop.
                        db_products_func.clear_all_product_mobil_id();
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, from the request, the parsing or a delete, ends the whole
                    // loop. Its message is HTML-encoded and appended to the log.
                    ultraTextEditor1.Text = ultraTextEditor1.Text + HttpUtility.HtmlEncode(ex.Message) + Environment.NewLine;
                }

                // The wait form is closed whether the loop ended normally or through the catch.
                _runWaitForm.SetLoaderText("Flytning.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
        }

        /// <summary>
        /// Follows the same steps as the product sync, but for active employees. Only a name is
        /// required before sending.
        /// </summary>
        private void btn_apacta_upd_employees_Click(object sender, EventArgs e)
        {
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Loading.. [ Flytter vare til Apacta ]..", 100);

            ultraTextEditor1.Text = "";

            int count = 0;
            using (db_conn conn = new db_conn())
            {
                DataTable kob_shop_product_groups = db_employees_func.get_all_employees_by_active_status(active_status.aktiv, conn.da);
                foreach (DataRow row in kob_shop_product_groups.Rows)
                {
                    count++;
                    wait_form.set_counter(count, kob_shop_product_groups.Rows.Count, ref _runWaitForm, "Opdatere");

                    bool show_in_app = false;
                    string val = row["show_on_mobilapp"].ToString();
                    show_in_app = tools.IsTrue(row["show_on_mobilapp"].ToString());
                    string app_id = row["mobil_id"].ToString();
                    int erp_id = int.Parse(row["id"].ToString());

                    if (show_in_app)
                    {
                        bool exist = false;
                        if (!string.IsNullOrEmpty(app_id))
                            exist = toolbox.check_user_exist_by_mobil_id(app_id);
                        if (!exist)
                            exist = toolbox.check_user_exist_by_erp_id(erp_id.ToString(), erp_id);

                        string app_Name = row["Name"].ToString().Replace("\\", " - ").Replace("\"", " ");
                        string app_LastName = row["last_name"].ToString().Replace("\\", " - ").Replace("\"", " ");
                        string app_Product_no = row["Product_no"].ToString().Replace("\\", " - ").Replace("\"", " ");

                        decimal app_cost_hour, app_sale_hour;
                        // Both rates start at 0, so an employee with no product number is sent
                        // with zero hourly rates.
                        app_cost_hour = app_sale_hour = 0;
                        // The hourly sale and cost prices come from the linked product's StdSalg
                        // and StdKost. With no product number, or with values that don't parse,
                        // both stay 0. When the product lookup returns no row, both also stay 0.
                        if (!string.IsNullOrEmpty(app_Product_no))
                        {
                            // Only the first returned row is read when the product number matches
                            // more than one row.
                            DataTable erp_product = db_products_func.get_product_by_no(app_Product_no, true, conn.da, conn.cn);
                            if (erp_product.Rows.Count > 0)
                            {
                                decimal.TryParse(erp_product.Rows[0]["StdSalg"].ToString(), out app_sale_hour);
                                decimal.TryParse(erp_product.Rows[0]["StdKost"].ToString(), out app_cost_hour);
                            }
                        }

                        // Email, password and mobile go into the JSON straight from the row,
                        // without the backslash and quote replacements used for the names.
                        string jsonPost = toolbox.build_employee_json_str(row["email"].ToString(), row["Password"].ToString(), app_Name, app_LastName,
                            row["mobile"].ToString(), app_sale_hour, app_cost_hour, row["id"].ToString());

                        string func_type = "";
                        if (!exist)
                            func_type = "POST";
                        else
                            func_type = "PUT";

                        try
                        {
                            // Only the name must be non-empty here, unlike the product handler,
                            // which also requires a number.
                            if (!string.IsNullOrEmpty(app_Name))
                            {
                                runs.add_upd_employee(erp_id, jsonPost, func_type, ref app_id, conn.da, conn.cn);
                            }
                            else
                            {
                                ultraTextEditor1.Text = ultraTextEditor1.Text + "Medarbejder med id  " + row["id"] + " mangler et navn." + Environment.NewLine;
                            }
                        }
                        catch (WebException webEx)
                        {
                            // There is no else branch here, so a WebException without a response
                            // adds no log line and the loop continues.
                            if (webEx.Response != null)
                            {
                                using (var errorResponse = (HttpWebResponse)webEx.Response)
                                {
                                    using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                                    {
                                        string responsetext = reader.ReadToEnd();
                                        ultraTextEditor1.Text = "code_1" + Environment.NewLine + responsetext;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Employees not shown in the app are removed in Apacta using their stored
                        // app id.
                        Landaro.ThirdParty.Apacta.runs.del_employee(erp_id, app_id, false, conn.da, conn.cn);
                    }
                }
            }
            _runWaitForm.SetLoaderText("Flytning.. Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();
        }

        /// <summary>
        /// Deletes every user in Apacta by the same repeated GET and repeat check as the product
        /// delete, then clears the local employee mobile ids.
        /// </summary>
        private void btn_apacta_del_employees_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
            {
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Loading.. [ Sletter vare fra Apacta ]..", 100);

                ultraTextEditor1.Text = "";

                try
                {
                    bool run = true;
                    HashSet<string> attempted = new HashSet<string>();
                    int status_count = 0;
                    while (run)
                    {
                        // The users endpoint is read repeatedly until its "data" array comes back
                        // empty or holds only users already tried; each pass deletes what it returned.
                        HttpWebRequest post_req = (HttpWebRequest)WebRequest.Create("https://app.apacta.com/api/v1/users");
                        post_req.Method = "GET";
                        post_req.Accept = "application/json";
                        post_req.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);

                        string rs;
                        using (HttpWebResponse response = (HttpWebResponse)post_req.GetResponse())
                        using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                            rs = reader.ReadToEnd();

                        JObject rss = JObject.Parse(rs);
                        string ts = rss["data"].ToString();
                        int obj_count = rss["data"].Count();

                        if (obj_count == 0)
                            run = false;

                        List<get_user> obj = null;
                        if (rs != string.Empty)
                            obj = (List<get_user>)Newtonsoft.Json.JsonConvert.DeserializeObject(ts, typeof(List<get_user>));
                        if (obj.Count(w => attempted.Add(w.id)) == 0)
                            run = false;

                        foreach (get_user go in obj)
                        {
                            status_count++;
                            // The progress total is the size of the current pass only, while
                            // status_count keeps rising across passes. With two passes of 20, the
                            // second pass starts at 21 of 20.
                            wait_form.set_counter(status_count, obj_count, ref _runWaitForm, "Sletter");
                            runs.del_employee(0, go.id, false, null, null);
                        }
                    }
                    // Unlike the product delete, the ids are cleared once after the loop, and this
                    // is skipped when an exception ends the loop.
                    db_employees_func.clear_all_employee_mobil_id();
                }
                catch (Exception ex)
                {
                    ultraTextEditor1.Text = ultraTextEditor1.Text + HttpUtility.HtmlEncode(ex.Message) + Environment.NewLine;
                }

                _runWaitForm.SetLoaderText("Flytning.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }            
        }

        /// <summary>
        /// Sends every active customer to Apacta as a contact. The rows come from the in-memory
        /// customer list filtered on is_active == 1, converted to a DataTable so columns can be
        /// read by name. Errors are shown in message boxes rather than in the log, which is not
        /// cleared here.
        /// </summary>
        private void btn_apacta_upd_debitor_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
            {
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Loading.. [ Flytter debitor til Apacta ]..", 100);
                using (db_conn conn = new db_conn())
                {
                    DataTable dt_debitor = Landaro.Utilities.ListConverter.ListConverter_ToDataTable(InMemoryLists.Customers().Where(w => w.is_active == 1).ToList(), "Debitor");
                    int count = 0;
                    foreach (DataRow row in dt_debitor.Rows)
                    {
                        count++;
                        wait_form.set_counter(count, dt_debitor.Rows.Count, ref _runWaitForm, "Flytter");

                        string func_type = "";
                        int erp_id = int.Parse(row["id"].ToString());
                        string apacta_id = row["mobil_id"].ToString();
                        string erp_no = row["DebitorNr"].ToString();
                        bool exist = false;
                        if (!string.IsNullOrEmpty(apacta_id))
                        {
                            exist = toolbox.check_contact_exist_by_mobil_id(apacta_id);
                        }
                        if (!exist)
                        {
                            // apacta_id is passed by ref, so an id found through the ERP lookup
                            // can be used by the PUT below.
                            exist = toolbox.check_contact_exist_by_erp_id(erp_no, erp_id, true, ref apacta_id);
                        }
                        if (exist)
                            func_type = "PUT";
                        else
                            func_type = "POST";
                        // The try covers both building the JSON and sending it, so a web error
                        // stops only this customer.
                        try
                        {
                            string debitor_navn = row["Navn"].ToString();
                            string debitor_1 = row["Adresse1"].ToString();
                            string debitor_3 = row["PostNr"].ToString();
                            string debitor_email = row["Email"].ToString();
                            string debitor_homesite = row["Homepage"].ToString();
                            string debitor_telefon = row["Telefon"].ToString();
                            string local_vat = row["SECVR"].ToString();
                            string debitor_no = row["DebitorNr"].ToString();
                            // Only Adresse1 and PostNr are sent for the address, and no field is
                            // cleaned as the product and employee texts are.
                            string jsonPost = toolbox.build_contact_json_str(debitor_navn, debitor_1, debitor_3, debitor_email, debitor_homesite, debitor_telefon, local_vat, debitor_no);
                            runs.add_upd_contact(erp_id, jsonPost, func_type, ref apacta_id, conn.da, conn.cn);

                        }
                        catch (WebException webEx)
                        {
                            // A web error for one customer shows a message box and the loop
                            // continues with the next customer. Errors without a response show
                            // their exception message.
                            if (webEx.Response != null)
                            {
                                using (var errorResponse = (HttpWebResponse)webEx.Response)
                                {
                                    using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                                    {
                                        bool validateEmail = tools.IsValidEmail(row["Email"].ToString().Trim());
                                        string responsetext = reader.ReadToEnd();
                                        MessageBox.Show("send debitor fejl" + Environment.NewLine + "Der er opstået en fejl ved oprettelse af debitor " + row["DebitorNr"].ToString() + " - " + row["Navn"].ToString() + Environment.NewLine + responsetext);
                                    }
                                }
                            }
                            else
                            {
                                MessageBox.Show("send debitor fejl" + Environment.NewLine + "Der er opstået en fejl ved oprettelse af debitor " + row["DebitorNr"].ToString() + " - " + row["Navn"].ToString() + Environment.NewLine + webEx.Message);
                            }
                        }
                    }
                }

                _runWaitForm.SetLoaderText("Flytning.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
        }

        /// <summary>
        /// Deletes every contact in Apacta using the same loop as the other delete handlers, then
        /// clears the local customer mobile ids once after the loop ends normally.
        /// </summary>
        private void btn_apacta_del_debitor_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
            {
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Loading.. [ Sletter vare fra Apacta ]..", 100);

                ultraTextEditor1.Text = "";

                try
                {
                    bool run = true;
                    HashSet<string> attempted = new HashSet<string>();
                    int status_count = 0;
                    while (run)
                    {
                        // The contacts endpoint is polled until "data" is empty or holds only
                        // contacts already tried, so deletions in each pass move the loop to its end.
                        HttpWebRequest post_req = (HttpWebRequest)WebRequest.Create("https://app.apacta.com/api/v1/contacts/");
                        post_req.Method = "GET";
                        post_req.Accept = "application/json";
                        post_req.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);

                        string rs;
                        using (HttpWebResponse response = (HttpWebResponse)post_req.GetResponse())
                        using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                            rs = reader.ReadToEnd();

                        JObject rss = JObject.Parse(rs);
                        string ts = rss["data"].ToString();
                        int obj_count = rss["data"].Count();

                        if (obj_count == 0)
                            run = false;

                        List<get_contact> obj = null;
                        if (rs != string.Empty)
                            obj = (List<get_contact>)Newtonsoft.Json.JsonConvert.DeserializeObject(ts, typeof(List<get_contact>));
                        if (obj.Count(w => attempted.Add(w.id)) == 0)
                            run = false;

                        foreach (get_contact go in obj)
                        {
                            status_count++;
                            wait_form.set_counter(status_count, obj_count, ref _runWaitForm, "Sletter");
                            runs.del_contact(0, go.id, false, null, null);
                        }
                    }
                    // This runs only when the loop ends without an exception, because the catch
                    // skips it.
                    db_debitor_func.clear_all_debitor_mobil_id();
                }
                catch (Exception ex)
                {
                    ultraTextEditor1.Text = ultraTextEditor1.Text + HttpUtility.HtmlEncode(ex.Message) + Environment.NewLine;
                }

                _runWaitForm.SetLoaderText("Flytning.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
        }

        /// <summary>
        /// Changing the mobile app provider rebuilds the mobile tab through activate_mobil_tab.
        /// </summary>
        private void cb_mobil_app_provider_ValueChanged(object sender, EventArgs e)
        {
            activate_mobil_tab();
        }

        /// <summary>
        /// The one-line option can only be set while the description option is checked. Unchecking
        /// the description also unchecks and disables it.
        /// </summary>
        private void cb_AO_description_CheckStateChanged(object sender, EventArgs e)
        {
            if (cb_AO_description.Checked)
            {
                cb_AO_no_1_line.Enabled = true;
            }
            else if (!cb_AO_description.Checked)
            {
                cb_AO_no_1_line.Enabled = false;
                cb_AO_no_1_line.Checked = false;
            }
        }
        /// <summary>
        /// The dialog's result isn't checked, so after Cancel FileName is empty and is still passed
        /// to ReadFileIntoByte. Only a null return skips the load. Image.FromStream throws
        /// ArgumentException for data that isn't an image, and its message is shown. The
        /// MemoryStream is left open, which Image.FromStream needs for as long as the image is
        /// used.
        /// </summary>
        private void buLoadPicLogo_Click(object sender, EventArgs e)
        {
            OpenFileDialog file_dialog = new OpenFileDialog();
            file_dialog.ShowDialog(this);
            string fullPathName = file_dialog.FileName;
            byte[] inData = ToolLib.StreamFunctions.ReadFileIntoByte(fullPathName);
            if (inData != null)
            {
                MemoryStream ms = new MemoryStream(inData);
                try
                {
                    Image returnImage = Image.FromStream(ms);
                    pbFirmaLogo.Image = returnImage;
                }
                catch (ArgumentException ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void buClearPicLogo_Click(object sender, EventArgs e)
        {
            // Setting the picture box image to null removes the logo from the form.
            pbFirmaLogo.Image = null;
        }

        /// <summary>
        /// Loads the watermark the same way as the logo, into pbFirmaWatermark, with the same
        /// handling of Cancel and of data that isn't an image.
        /// </summary>
        private void buLoadPicWatermark_Click(object sender, EventArgs e)
        {
            OpenFileDialog file_dialog = new OpenFileDialog();
            file_dialog.ShowDialog(this);
            string fullPathName = file_dialog.FileName;
            byte[] inData = ToolLib.StreamFunctions.ReadFileIntoByte(fullPathName);
            if (inData != null)
            {
                MemoryStream ms = new MemoryStream(inData);
                try
                {
                    Image returnImage = Image.FromStream(ms);
                    pbFirmaWatermark.Image = returnImage;
                }
                catch (ArgumentException ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void buClearPicWatermark_Click(object sender, EventArgs e)
        {
            pbFirmaWatermark.Image = null;
        }

        /// <summary>
        /// Joins the value_member of every checked status with "|" and then drops the trailing
        /// separator. Checked values 3 and 7 give "3|7|" and then "3|7". With none checked, the
        /// result is an empty string. Each checked item is read as a DataRowView.
        /// </summary>
        private string apacta_get_on_status_array()
        {
            string apacta_status_id = "";
            foreach (object o in lbc_apacta_status_get.CheckedItems)
            {
                var check_item = o as DataRowView;
                apacta_status_id = apacta_status_id + check_item["value_member"].ToString() + "|";
            }
            if (!string.IsNullOrEmpty(apacta_status_id))
                apacta_status_id = apacta_status_id.Substring(0, apacta_status_id.Length - 1);

            return apacta_status_id;
        }

        /// <summary>
        /// F5 opens the product search with the current text, and e.Handled stops further handling
        /// of the key. The text is replaced only when the dialog returns OK with a non-empty
        /// product number.
        /// </summary>
        private void tbx_doc_scan_default_product_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.F5)
            {
                e.Handled = true;

                DialogResult dlgResult = DialogResult.None;
                string no = Functions.F5_search.search_of_products(tbx_doc_scan_default_product.Text, ref dlgResult, this.Name);

                if (dlgResult == DialogResult.OK)
                {
                    if (no != "")
                        tbx_doc_scan_default_product.Text = no;
                }
            }
        }

        /// <summary>
        /// Each time the auth id changes, the organization list is reloaded from the document-scan
        /// API using the new text. The previous value and display text are saved first, and the
        /// value is restored only if an item with the saved text is in the new list. For example,
        /// "Firma A" with value 12 gets 12 back if "Firma A" is still listed.
        /// </summary>
        private void tbx_doc_scan_auth_id_ValueChanged(object sender, EventArgs e)
        {
            object selectedObj = cb_doc_scan_organization.SelectedItem;
            object selectedObjValue = cb_doc_scan_organization.Value;
            string selectedObjText = cb_doc_scan_organization.Text;

            cb_doc_scan_organization.Items.Clear();
            cb_doc_scan_organization.Value = "";
            cb_doc_scan_organization.Text = "";

            List<Landaro.ThirdParty.Bilagscan.get_all_organization> _organizations = ThirdParty.Bilagscan.BilagScan_APIs.get_all_organizations(tbx_doc_scan_auth_id.Text);
            foreach (Landaro.ThirdParty.Bilagscan.get_all_organization _org in _organizations)
            {
                cb_doc_scan_organization.Items.Add(_org.id, _org.name);
            }

            if (cb_doc_scan_organization.IsItemInList(selectedObjText))
                cb_doc_scan_organization.Value = selectedObjValue;
        }

        /// <summary>
        /// All columns are hidden and given the default filter, then only id, vat_short_code and
        /// vat_rate are shown. The pre-increment of gridPos gives them visible positions 1, 2 and
        /// 3. vat_rate is right-aligned with two decimals, and a click selects a single whole row.
        /// </summary>
        private void cb_tax_code_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int gridPos = 0;
            this.cb_tax_code.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.cb_tax_code.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                Utilities.GridFilter.set_default(band.Columns[i]);
            }

            #region id
            gridPos = ++gridPos;
            band.Columns["id"].Header.Caption = "id";
            band.Columns["id"].Width = 50;
            band.Columns["id"].Header.VisiblePosition = gridPos;
            band.Columns["id"].Hidden = false;
            band.Columns["id"].CellAppearance.TextHAlign = HAlign.Left;
            #endregion
            #region vat_short_code
            gridPos = ++gridPos;
            band.Columns["vat_short_code"].Header.Caption = "Momskode";
            band.Columns["vat_short_code"].Width = 150;
            band.Columns["vat_short_code"].Header.VisiblePosition = gridPos;
            band.Columns["vat_short_code"].Hidden = false;
            band.Columns["vat_short_code"].CellAppearance.TextHAlign = HAlign.Left;
            #endregion
            #region vat_rate
            gridPos = ++gridPos;
            band.Columns["vat_rate"].Header.Caption = "Sats";
            band.Columns["vat_rate"].Width = 150;
            band.Columns["vat_rate"].Header.VisiblePosition = gridPos;
            band.Columns["vat_rate"].Hidden = false;
            band.Columns["vat_rate"].CellAppearance.TextHAlign = HAlign.Right;
            GridValues.amount_2_decimal_column(band.Columns["vat_rate"], true);
            #endregion

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// The shared folder_select dialog opens at the folder already in the text box, and the box
        /// is updated only when the user confirms with OK.
        /// </summary>
        private void btn_doc_scan_import_folder_Click(object sender, EventArgs e)
        {
            folder_select.SelectedPath = tbx_doc_scan_import_folder.Text;
            if (folder_select.ShowDialog() == DialogResult.OK)
                tbx_doc_scan_import_folder.Text = folder_select.SelectedPath;
        }

        /// <summary>
        /// Picks the export folder with the same shared dialog and the same rule.
        /// </summary>
        private void btn_doc_scan_export_folder_Click(object sender, EventArgs e)
        {
            folder_select.SelectedPath = tbx_doc_scan_export_folder.Text;
            if (folder_select.ShowDialog() == DialogResult.OK)
                tbx_doc_scan_export_folder.Text = folder_select.SelectedPath;
        }

        /// <summary>
        /// Picks the document folder with the same shared dialog and the same rule.
        /// </summary>
        private void btn_doc_scan_document_folder_Click(object sender, EventArgs e)
        {
            folder_select.SelectedPath = tbx_doc_scan_document_folder.Text;
            if (folder_select.ShowDialog() == DialogResult.OK)
                tbx_doc_scan_document_folder.Text = folder_select.SelectedPath;
        }

        /// <summary>
        /// Picks the after-load folder with the same shared dialog and the same rule.
        /// </summary>
        private void btn_doc_scan_after_loaded_folder_Click(object sender, EventArgs e)
        {
            folder_select.SelectedPath = tbx_doc_scan_after_loaded_folder.Text;
            if (folder_select.ShowDialog() == DialogResult.OK)
                tbx_doc_scan_after_loaded_folder.Text = folder_select.SelectedPath;
        }
    }
}
