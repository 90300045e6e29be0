/*
 * Links Landaro work-order headers to Apacta projects by reading projects, and then their approved
 * forms, from the Apacta REST API with the company's x-auth-token. Projects are fetched page by
 * page for each project status and processed oldest first. Each form whose id equals the mobil_id
 * of a stored work-order line yields one link between that line's header and the form's project.
 * Each link then sets the header's mobil_id to the Apacta project id. Failures are logged: one
 * failing project is skipped, while a failure outside the per-project loop ends the run.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Landaro.Utilities.Config;
using System.IO;


using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
using ConvertDataType = Landaro.Utilities.ConvertDataType;
namespace Landaro.ThirdParty.Apacta
{
    public partial class runs
    {
         
        /// <summary>
        /// The Apacta API's address: appSettings "ApactaUrl"; without it, the live API.
        /// </summary>
        internal static string BaseUrl() => ServiceSettings.Url("ApactaUrl", "https://app.apacta.com/api/v1/");

        /// <summary>
        /// Does nothing unless company_settings.mobil_app_auth_id is non-empty. When ShowLoader is
        /// true the passed form is stored in the static loader_runWaitForm and receives progress
        /// text. Every use of that field is guarded by ShowLoader, so callers passing false may
        /// pass a form that is never touched. No value is returned; the only lasting effect is the
        /// mobil_id written to OPGHVD rows.
        /// </summary>
        public static void SetHeaderMobilIdFromForms(WaitFormSmall _runWaitForm, bool ShowLoader)
        {            
            if (ShowLoader)
                loader_runWaitForm = _runWaitForm;

            string messageDebug = "";
            // Catches anything not handled by the inner blocks, such as a failing project page
            // request, and reports it through Log_files.Error_log_email; any headers already saved
            // stay saved.
            try
            {
                if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
                {
                    List<get_ordre_header> allOrders = new List<get_ordre_header>();

                    int limit = 100;
                    string[] data01 = company_settings.mobil_app_data_01.Split('|');
                    List<get_status_list> returnStatusList = new List<get_status_list>();

                    #region find project status
                    // A failure fetching statuses is reported through DebugErrorDialoge and leaves
                    // returnStatusList empty. The run then continues with no statuses, so no
                    // projects are read and nothing is linked.
                    try
                    {
                        var requestNr = (HttpWebRequest)WebRequest.Create(runs.BaseUrl() + "project_statuses");
                        requestNr.Accept = "application/json";
                        requestNr.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);

                        string responseString;
                        using (var response = (HttpWebResponse)requestNr.GetResponse())
                        using (var reader = new StreamReader(response.GetResponseStream()))
                            responseString = reader.ReadToEnd();
                        JObject obj = JObject.Parse(responseString);
                        // The API wraps its result array in a "data" property, so only that part
                        // is deserialized into the typed list; the same pattern is used for
                        // projects and forms.
                        string JsonString = obj["data"].ToString();

                        if (responseString != string.Empty)
                            returnStatusList = JsonConvert.DeserializeObject(JsonString, typeof(List<get_status_list>)) as List<get_status_list>;
                    }
                    catch (Exception ex)
                    {
                        Landaro.Utilities.Log_files.DebugErrorDialoge("Integration load_firmainfo apacta:", ex);

                    }

                    List<string> ListStatus = new List<string>();

                    // Only statuses with a non-null name contribute their id; each id then drives
                    // its own paged project query below.
                    foreach (get_status_list status in returnStatusList)
                    {
                        if (status.name != null)
                            ListStatus.Add(status.id);
                    }
                    #endregion
                    #region Find ordre header
                    // Projects are queried once per status id, so allOrders holds the union across
                    // all listed statuses in status-then-page order until it is sorted below.
                    foreach (var status in ListStatus)
                    {
                        int page = 0;
                        bool endOfStreem = false;
                        while (!endOfStreem)
                        {
                            // The text is set before the increment, so the first request of each
                            // status shows "0", the second "1", and so on.
                            if (ShowLoader)
                                loader_runWaitForm.SetLoaderText(page.ToString());
                            page++;
                            string url = "";
                            // For status id 3 on the first pass this asks for
                            // projects?show_all=true&sort=projects.created&project_status_id=3&page=1&limit=100;
                            // page numbering therefore starts at 1.
                            url = runs.BaseUrl() + "projects?show_all=true&sort=projects.created&project_status_id=" + status + "&page=" + page + "&limit=" + limit.ToString();
                            var request = (HttpWebRequest)WebRequest.Create(url);
                            request.Accept = "application/json";
                            request.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);

                            string responseString;
                            using (var response = (HttpWebResponse)request.GetResponse())
                            using (var reader = new StreamReader(response.GetResponseStream()))
                                responseString = reader.ReadToEnd();
                            JObject obj = JObject.Parse(responseString);
                            string JsonString = obj["data"].ToString();
                            List<get_ordre_header> returnOrderList = null;

                            if (responseString != string.Empty)
                                returnOrderList = JsonConvert.DeserializeObject(JsonString, typeof(List<get_ordre_header>)) as List<get_ordre_header>;

                            // A short page ends the paging for this status. With 250 projects the
                            // pages hold 100, 100 and 50 and the loop stops after the third
                            // request. With exactly 200, a third request returns 0 and the else
                            // branch stops it.
                            if (returnOrderList.Count > 0)
                            {
                                if (returnOrderList.Count < limit)
                                    endOfStreem = true;

                                allOrders.AddRange(returnOrderList);
                            }
                            else
                                endOfStreem = true;
                        }
                    }
                    #endregion
                    #region add new items to the temporary list
                    if (allOrders.Count > 0)
                    {
                        // Sorting by created ascending makes older projects produce their links
                        // first. When several projects link to the same work order, the newest
                        // one's id is written last in the update loop and is the one that remains.
                        allOrders = allOrders.OrderBy(o => o.created).ToList();
                        string animator = ".";

                        List<HeaderMobilIdLink> ProjectAndFormIdList = new List<HeaderMobilIdLink>();

                        #region find abreved headers
                        // Headers and lines are loaded once into memory before the project loop,
                        // so all matching below uses this snapshot. Header mobil_id values written
                        // later in this run do not change which lines are found.
                        List<OPGHVD> all_wos = new List<OPGHVD>();
                        List<OPGLIN> all_wolines = new List<OPGLIN>();
                        using (LandaroStdDirectoriesEntities DBA = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                        {
                            // Only headers of the active company with a mobil_id other than the
                            // empty string are loaded. Their lines are then fetched in a single
                            // query filtered on those header ids.
                            all_wos = DBA.OPGHVD.Where(w => w.Company == GlobalVar.ActiveId && w.mobil_id != "").ToList();
                            List<int> WoIds = all_wos.Select(s => s.Id).ToList();
                            all_wolines = DBA.OPGLIN.Where(w => WoIds.Contains(w.wo_head_id)).ToList();
                        }
                        #endregion

                        int SumLoaded = 0;
                        foreach (get_ordre_header Project in allOrders)
                        {                           
                            int erp_task_id = ConvertDataType.SafeConvertInt(Project.erp_task_id);
                            if (erp_task_id == 0)
                                erp_task_id = -99;

                            string ErrorMessageString = "ID: " + Project.id + " Title:" + Project.full_name;
                            // Progress shows the running project count against the total plus the
                            // number of links gathered so far, split by their Type value.
                            if (ShowLoader)
                                loader_runWaitForm.SetLoaderText((SumLoaded += 1) + " / " + allOrders.Count + System.Environment.NewLine +
                                    "Open:" + ProjectAndFormIdList.Where(w => w.Type == "Open").Count() + " | Closed:" + ProjectAndFormIdList.Where(w => w.Type == "Closed").Count());

                            // Each project is handled in its own try. An exception is logged
                            // together with ErrorMessageString, holding the project's id and full
                            // name, and the loop moves on to the next project.
                            try
                            {
                                animator = animator + ".";
                                if (animator.Length > 8)
                                    animator = ".";

                                int.TryParse(Project.erp_task_id, out int erp_task_id_int);

                                if (ShowLoader)
                                {
                                    animator = animator + ".";
                                    if (animator.Length > 8)
                                        animator = ".";
                                }

                                #region #Apacta add new lines                             
                                var FormsForOrder = new List<get_ordre_line>();
                                try
                                {
                                    if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
                                    {
                                        int page = 0;
                                        // Forms are requested only for projects that
                                        // toolbox.check_project_exist accepts; any other project
                                        // adds no link and costs no form request.
                                        if (toolbox.check_project_exist(Project.id)) // check om Project alrede er sagt til ordre
                                        {
                                            bool endOfStreem = false;
                                            while (!endOfStreem)
                                            {
                                                page++;

                                                // The query asks for approved forms of this one
                                                // project with products, creator and field templates
                                                // included, newest first. Paging is 100 per request,
                                                // as with projects.
                                                string url = runs.BaseUrl() + "forms?project_id="
                                                    + Project.id
                                                    + "&include=Products,CreatedBy,form_fields.form_template_fields,forms_products&sort=Forms.created&direction=desc&extended=true&is_approved=true&page=" + page + "&limit=" + limit.ToString();
                                                var request = (HttpWebRequest)WebRequest.Create(url);
                                                request.Accept = "application/json";
                                                request.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);
                                                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                                                {
                                                    var responseString = new StreamReader(response.GetResponseStream()).ReadToEnd();
                                                    JObject obj = JObject.Parse(responseString);
                                                    string JsonString = obj["data"].ToString();
                                                    JsonSerializer serializer = new JsonSerializer();

                                                    List<get_ordre_line> returnFormList = null;

                                                    if (responseString != string.Empty)
                                                    {
                                                        var formList = JsonConvert.DeserializeObject<List<get_ordre_line>>(JsonString);
                                                        returnFormList = JsonConvert.DeserializeObject(JsonString, typeof(List<get_ordre_line>)) as List<get_ordre_line>;
                                                    }

                                                    // The form loop stops on the first page shorter than
                                                    // the limit, so exactly 100 forms cost one extra
                                                    // request that returns an empty page.
                                                    if (returnFormList.Count < limit)
                                                        endOfStreem = true;

                                                    if (returnFormList.Count > 0)
                                                    {
                                                        foreach (var FormItem in returnFormList)
                                                        {
                                                            // A form counts only when its id equals the mobil_id
                                                            // of a stored work-order line of the active company,
                                                            // so forms never pulled into Landaro as lines are
                                                            // passed over without error.
                                                            OPGLIN ClosedLineItem = all_wolines.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.mobil_id == FormItem.id);
                                                            if (ClosedLineItem != null && ClosedLineItem.mobil_id == FormItem.id)
                                                            {
                                                                // The header is looked up in the same in-memory
                                                                // snapshot. Since lines were loaded only for ids
                                                                // taken from all_wos, a matched line's header is
                                                                // found there.
                                                                OPGHVD HeaderItem = all_wos.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.Id == ClosedLineItem.wo_head_id);
                                                                if (HeaderItem != null && HeaderItem.Id == ClosedLineItem.wo_head_id)
                                                                {
                                                                    // Keeps at most one link per pair of work-order id
                                                                    // and Apacta project id. Because forms arrive newest
                                                                    // first, the kept link carries the newest matching
                                                                    // form seen for that pair. Links for the same work
                                                                    // order from different projects are all kept.
                                                                    if (!ProjectAndFormIdList.Where(w => w.WoId == ClosedLineItem.wo_head_id && w.WoHeaderMobilId == FormItem.project_id).Any())
                                                                    {
                                                                        var item = new HeaderMobilIdLink()
                                                                        {
                                                                            Type = "Closed",
                                                                            WoId = ClosedLineItem.wo_head_id,
                                                                            WoNo = ClosedLineItem.BilagsNr,
                                                                            WoLineMobilId = FormItem.id,
                                                                            WoHeaderMobilId = FormItem.project_id,
                                                                            OrderDetail = Project,
                                                                            FormDetail = FormItem,
                                                                        };
                                                                        ProjectAndFormIdList.Add(item); //add LandaroWoId and MobilFormId to list                                                                    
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
                                #endregion #Apacta add new lines
                                catch (Exception ex)
                                {
                                    // The timestamp passed to the log is DateTime.Now in the
                                    // current culture's format, with slashes and spaces turned
                                    // into underscores and colons removed. The same scheme is used
                                    // for every log name here.
                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "runs.cs get_new_workorders (#Apacta add lines)", ex, "");
                                }
                            }
                            catch (Exception ex)
                            {
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "runs.cs get_new_workorders (#Apacta project loop)", ex, ErrorMessageString);

                            }
                        }

                        #region MakeProzessLists       
                        // Links are split by their Type value; only the Closed group is written
                        // back to the database below.
                        List<HeaderMobilIdLink> Opens = ProjectAndFormIdList.Where(w => w.Type == "Open").ToList();
                        List<HeaderMobilIdLink> Closed = ProjectAndFormIdList.Where(w => w.Type == "Closed").ToList();
                        List<HeaderMobilIdLink> EmptyItem = ProjectAndFormIdList.Where(w => w.Type == "").ToList();
                        #endregion

                        #region update Landaro WoHeader with mobil link via mobil ProjectId       
                        // Each link opens its own context and saves at once. Headers saved before
                        // a later failure stay changed, because that failure leaves the loop
                        // through the outer catch.
                        foreach (HeaderMobilIdLink item in Closed)
                        {
                            using (LandaroStdDirectoriesEntities DBA = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                            {
                                // The header is re-read fresh rather than taken from the snapshot
                                // and must match company, id and document number together; if none
                                // matches, the link is skipped silently.
                                OPGHVD LandaroWoItem = DBA.OPGHVD.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.Id == item.WoId && w.BilagsNr == item.WoNo);

                                if (LandaroWoItem != null && LandaroWoItem.Id == item.WoId)
                                {
                                    LandaroWoItem.mobil_id = item.WoHeaderMobilId;
                                    DBA.SaveChanges();
                                }
                            }
                        }
                        #endregion
                    }
                    #endregion

                    // When messageDebug holds text, it is written to a log file named by the
                    // timestamp. The user is then asked, in Danish, whether to view that log.
                    if (!string.IsNullOrEmpty(messageDebug))
                    {
                        string logtype = "Apacta";
                        string currday = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                        // The using block with an empty body only calls Dispose on whatever
                        // create_log_file returns, right after creating it.
                        using (Log_files.create_log_file(logtype, currday, messageDebug))
                        { }
                        DialogResult result = DialogResult.No;
                        result = LandaroMessageBox.Show("Der var data fra Apacta der ikke kunne indlæses i Landaro." + Environment.NewLine + "Klik JA for at se log fil.", "Apacta", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (result == DialogResult.Yes)
                        {
                            // The path is built from the same logtype and currday given to
                            // create_log_file, giving appPath plus log\Apacta\ and the timestamp
                            // with .txt. Notepad opens it only when the user answers Yes.
                            var windowsPath = GlobalCacheMenu.Instance._appPath + "log\\" + logtype + "\\" + currday + ".txt";
                            System.Diagnostics.Process.Start("notepad.exe", windowsPath);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Top-level failures are logged with an empty detail string, unlike the
                // per-project catch, so the log entry does not identify which project was being
                // handled.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "runs.cs get_new_workorders (#Apacta)", ex, "");
            }
        }
    }
}
