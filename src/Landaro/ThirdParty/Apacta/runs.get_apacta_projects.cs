/*
 * Pulls projects from the mobile app web API into the local work order tables and then copies each
 * project's details into the local work order. Projects come either page by page for each status
 * listed in mobil_app_data_01 or as one project by id. They are sorted by creation time and
 * handled one at a time on a single database connection. For each project the code finds or
 * creates the local header, sets the local status, syncs the assigned employees and, unless
 * header_only is set, loads form lines, wall posts and documents. Problems gathered in error_mess
 * are written to a log file at the end, and the user may open that file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.IO;
using Landaro.DAL;
using System.Windows.Forms;
using System.Resources;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Linq;
using System.IO.IsolatedStorage;
using System.Web;
using Landaro.Utilities;
using Landaro.Functions;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using ToolLib;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro.ThirdParty.Apacta
{
  public partial class runs
  {
    /// <summary>
    /// As below, with the caller's small wait form: progress shows on it when it is the loader's
    /// wait form.
    /// </summary>
    public static void get_apacta_projects(SplashScreen.CWaitFormSmall _runWaitForm, string mobil_app_project_id, bool refresh_one, bool new_only, bool header_only, int days_back)
    {
      // The cast yields null when the caller's form is not a loader WaitFormSmall, and that null
      // turns off every progress update in the main overload.
      var loader = _runWaitForm as Landaro.Utilities.Loader.WaitFormSmall;
      get_apacta_projects(loader, loader != null, mobil_app_project_id, refresh_one, new_only, header_only, days_back);
    }

    /// <summary>
    /// The main overload. refresh_one with a project id fetches only that project. new_only limits
    /// the detail load to orders created in this run. header_only skips lines, wall posts and
    /// documents. A days_back above zero limits form lines to that many days back from today.
    /// </summary>
    public static void get_apacta_projects(Landaro.Utilities.Loader.WaitFormSmall _runWaitForm, bool ShowLoader, string mobil_app_project_id, bool refresh_one, bool new_only, bool header_only, int days_back)
    {
      // Every later SetLoaderText call is guarded by ShowLoader, so the class-level
      // loader_runWaitForm is only touched when it was set here.
      if (ShowLoader)
        loader_runWaitForm = _runWaitForm;
      // add_work_order_header and add_work_order_lines fill this by ref. If it is not empty at the
      // end, it becomes the log file and triggers the prompt.
      string error_mess = "";
      try
      {
        // With no auth token set, nothing is fetched and the method returns without a message.
        if (!String.IsNullOrEmpty(Parameters.company_settings.mobil_app_auth_id))
        {
          List<get_ordre_header> apacta_projects = new List<get_ordre_header>();

          // The same page size serves the project pages and the form pages. Any page shorter than
          // this is taken as the last one.
          int limit = 100;
          if (!refresh_one)
          {
            // Each '|'-separated entry is used as a project_status_id filter with its own paging
            // pass. For example, two entries give two independent page loops whose results are
            // concatenated.
            string[] mobil_app_data_01 = Parameters.company_settings.mobil_app_data_01.Split('|');

            foreach (string item in mobil_app_data_01)
            {
              int page = 0;
              bool continue_loop_stage = false;
              int cancel = 0;

              // Pages are requested until one comes back short or empty. For example, 250 matching
              // projects give pages of 100, 100 and 50, and the loop stops after page 3.
              while (!continue_loop_stage)
              {
                page++;
                string url = "";
                // show_all=true and sorting by projects.created are sent with every page. page
                // starts at 1 because it is incremented before the first request.
                url = runs.BaseUrl() + "projects?show_all=true&sort=projects.created&project_status_id=" + item + "&page=" + page + "&limit=" + limit + "";

                HttpWebRequest request2 = (HttpWebRequest)WebRequest.Create(url);

                request2.Accept = @"application/json";
                // The API authenticates through this header rather than through credentials on the
                // request.
                request2.Headers.Add("x-auth-token", Parameters.company_settings.mobil_app_auth_id);

                using HttpWebResponse response2 = (HttpWebResponse)request2.GetResponse();
                using var reader2 = new StreamReader(response2.GetResponseStream());
                var career_model_string2 = reader2.ReadToEnd();

                // The response is an envelope whose "data" member holds the array of projects that
                // is deserialized into get_ordre_header items.
                JObject jObject = JObject.Parse(career_model_string2);
                string dataResult = jObject["data"].ToString();
                if (refresh_one)
                  dataResult = "[\r\n " + dataResult + "\r\n]";
                
                List<get_ordre_header> result = null;
                if (career_model_string2 != string.Empty)
                  result = JsonConvert.DeserializeObject(dataResult, typeof(List<get_ordre_header>)) as List<get_ordre_header>;

                // A non-empty page is always added. Only a page with fewer than limit items, or
                // with none, ends the loop for this status.
                if (result.Count > 0)
                {
                  if (result.Count < limit)
                    continue_loop_stage = true;
                  apacta_projects.AddRange(result);
                }
                else
                  continue_loop_stage = true;
              }
            }
          }
          else
          {
            // The single-project endpoint returns one object under "data", so it is wrapped in
            // brackets to deserialize into a list with one element.
            if (refresh_one && !String.IsNullOrEmpty(mobil_app_project_id))
            {
              string url = "";
              url = runs.BaseUrl() + "projects/" + mobil_app_project_id;
              HttpWebRequest request2 = (HttpWebRequest)WebRequest.Create(url);

              request2.Accept = @"application/json";
              request2.Headers.Add("x-auth-token", Parameters.company_settings.mobil_app_auth_id);

              HttpWebResponse response2 = (HttpWebResponse)request2.GetResponse();
              var reader2 = new StreamReader(response2.GetResponseStream());
              var career_model_string2 = reader2.ReadToEnd();

              JObject jObject = JObject.Parse(career_model_string2);
              string dataResult = jObject["data"].ToString();
              if (refresh_one)
                dataResult = "[\r\n " + dataResult + "\r\n]";

              if (career_model_string2 != string.Empty)
                apacta_projects = JsonConvert.DeserializeObject(dataResult, typeof(List<get_ordre_header>)) as List<get_ordre_header>;
            }
          }

          // Ordering by created makes older projects run first, even across the separately fetched
          // status lists.
          if (apacta_projects.Count > 0)
          {
            apacta_projects = apacta_projects.OrderBy(o => o.created).ToList();
            // One connection serves every lookup, insert and update for all projects in this run.
            using (db_conn conn = new db_conn())
            {
              // The dots in the progress text grow by one each time and go back to a single dot
              // once they pass eight characters.
              string loader_info = ".";
              int ordre_counter = 0;
              foreach (get_ordre_header work_data_header in apacta_projects)
              {
                // Kept outside the try so the per-project error log can name the project that
                // failed.
                string project_name = "ID: " + work_data_header.id + " Title:" + work_data_header.full_name;
                // Each project has its own try, so one failing project is logged and the loop
                // moves on to the next.
                try 
                  {
                  ordre_counter++;
                  loader_info = loader_info + ".";
                  if (loader_info.Length > 8)
                    loader_info = ".";
                  int erp_task_id = 0;
                  // A missing or non-numeric erp_task_id leaves 0, which the fallback lookups
                  // below then search with.
                  int.TryParse(work_data_header.erp_task_id, out erp_task_id);


                  DataTable dtOPGHVD_TMP = null;
                  // The local row is looked up first by mobile id, preferring the caller's
                  // mobil_app_project_id over the header's id. Then it is looked up by
                  // erp_task_id, and finally through get_OPGHVD_TMP(0, erp_task_id).
                  if (!String.IsNullOrEmpty(mobil_app_project_id))
                    dtOPGHVD_TMP = db_work_order_func.get_OPGHVD_TMP_by_mobil_id(mobil_app_project_id, conn.da);
                  else if (!String.IsNullOrEmpty(work_data_header.id))
                    dtOPGHVD_TMP = db_work_order_func.get_OPGHVD_TMP_by_mobil_id(work_data_header.id, conn.da);

                  if (dtOPGHVD_TMP == null || dtOPGHVD_TMP.Rows.Count == 0)
                    dtOPGHVD_TMP = db_work_order_func.get_OPGHVD_TMP_by_id(erp_task_id, conn.da);

                  if (dtOPGHVD_TMP == null || dtOPGHVD_TMP.Rows.Count == 0)
                    dtOPGHVD_TMP = db_work_order_func.get_OPGHVD_TMP(0, erp_task_id, conn.da);

                  int ERP_WO_id = 0;
                  int WO_id = 0;
                  bool Apacta_WO_exist = false;
                  bool ERP_WO_exist = false;
                  bool WO_new = false;
                  int OpgStatus = 0;

                  if (dtOPGHVD_TMP.Rows.Count > 0)
                  {
                    Apacta_WO_exist = true;
                    if (dtOPGHVD_TMP.Rows.Count > 0)
                      ERP_WO_exist = tools.IsTrue(Convert.ToString(dtOPGHVD_TMP.Rows[0]["sync_to_mobil"]));
                    // Values that fail to parse stay 0. A zero WO_id or ERP_WO_id is later
                    // refilled by the mobile-id lookup before the sync.
                    int.TryParse(Convert.ToString(dtOPGHVD_TMP.Rows[0]["id"]), out WO_id);
                    int.TryParse(Convert.ToString(dtOPGHVD_TMP.Rows[0]["BilagsNr"]), out ERP_WO_id);
                    int.TryParse(Convert.ToString(dtOPGHVD_TMP.Rows[0]["OpgStatus"]), out OpgStatus);
                  }

                    // Filled by ref from mobil_work_order_exist.
                    bool WO_exist = false;

                    // The return value reports whether a work order has the project's id. WO_exist
                    // reports whether it is archived. Without one, a new header is created.
                    if (db_work_order_func.mobil_work_order_exist(work_data_header.id, ref WO_exist, conn.da))
                    {
                      // An archived order only gets its remote status set to mobil_app_data_06.
                      // Because WO_exist stays true, the sync block below is skipped for it.
                      if (WO_exist)
                      {
                        upd_project_status(work_data_header.id, WO_id, Parameters.company_settings.mobil_app_data_06);                        
                      }
                      else 
                      {
                        // The local status changes only for orders flagged for sync. Matching
                        // mobil_app_data_04 needs a local OpgStatus of 0, while matching
                        // mobil_app_data_05 always applies.
                        if (ERP_WO_exist)
                        {
                          if (work_data_header.project_status_id == Parameters.company_settings.mobil_app_data_04 && OpgStatus == 0)
                            db_work_order_func.upd_work_order_status(WO_id, 2, conn.da, conn.cn);  //update to approved in Landaro
                          else if (work_data_header.project_status_id == Parameters.company_settings.mobil_app_data_05)
                            db_work_order_func.upd_work_order_status(WO_id, 5, conn.da, conn.cn);  //update to Invoiced in Landaro
                        }
                      }
                    }
                    else
                    {
                      if (ShowLoader)
                        loader_runWaitForm.SetLoaderText("[Apacta] Opretter ny arbejdsordre");
                      // The new header gets its status the same way as an existing one. OpgStatus
                      // is 0 here unless a local row was found by the fallback lookups.
                      int new_OpgStatus = 0;
                      if (work_data_header.project_status_id == Parameters.company_settings.mobil_app_data_04 && OpgStatus == 0)
                        new_OpgStatus = 2;
                      else if (work_data_header.project_status_id == Parameters.company_settings.mobil_app_data_05)
                        new_OpgStatus = 5;
                      

                      add_work_order_header(apacta_projects, conn, work_data_header.contact_id, work_data_header.id, work_data_header.created,
                                              work_data_header.name, work_data_header.description, work_data_header.start_time,
                                              work_data_header.created_by_id, new_OpgStatus, ref error_mess);
                      
                      // Setting both flags makes the sync block below run for the new order.
                      // WO_new also lets it through when new_only is set.
                      ERP_WO_exist = true;
                      WO_new = true;
                    }

                    // Only non-archived orders that are flagged for sync or were just created
                    // reach the employee, line, wall post and document sync.
                    if (!WO_exist && ERP_WO_exist)
                    {
                      // Orders created just above still have zero ids, so the new row is read back
                      // by mobile id to get the local id and BilagsNr.
                      if (ERP_WO_id == 0 || WO_id == 0)
                      {
                        DataTable tbV = db_work_order_func.get_OPGHVD_TMP_by_mobil_id(work_data_header.id, conn.da);
                        if (tbV.Rows.Count != 0)
                        {
                          int.TryParse(System.Convert.ToString(tbV.Rows[0]["id"]), out WO_id);
                          int.TryParse(System.Convert.ToString(tbV.Rows[0]["BilagsNr"]), out ERP_WO_id);
                        }
                      }

                      if (ShowLoader)
                      {
                        loader_info = loader_info + ".";
                        if (loader_info.Length > 8)
                          loader_info = ".";

                        if (new_only)
                          loader_runWaitForm.SetLoaderText("[Søger efter nye Apacta sager" + loader_info + "]");
                        else
                          loader_runWaitForm.SetLoaderText("[Indlæser Apacta] arbejdsordre: " + ERP_WO_id);
                      }

                      // Employees are reconciled against the project's remote user ids. Local rows
                      // whose mobil_id is still remote are kept and struck from the list, local
                      // rows not remote are deleted, and the ids left over are inserted. For
                      // example, remote {A,B} and local {B,C} delete C and insert A.
                      List<string> employees_id_list = new List<string>();
                      foreach (get_user item in get_project_employees(work_data_header.id))
                      {
                        employees_id_list.Add(item.id);
                      }

                      DataTable tbWO_employees_list = db_work_order_func.get_all_WO_employees_with_mobil_id(WO_id, conn.da);
                      foreach (DataRow dr in tbWO_employees_list.Rows)
                      {
                        if (employees_id_list.Contains(Convert.ToString(dr["mobil_id"])))
                          employees_id_list.Remove(Convert.ToString(dr["mobil_id"]));
                        else
                        {
                          int TMP_id = 0;
                          int.TryParse(System.Convert.ToString(dr["id"]), out TMP_id);
                          if (TMP_id > 0)
                            db_work_order_func.delete_work_order_employees_by_id(TMP_id, conn.da, conn.cn);
                        }
                      }

                      // This table only supplies the row schema. It is cleared before each insert,
                      // so the row inserted is always at index 0.
                      DataTable tbEmpDetail = db_work_order_func.get_work_order_employees_by_hvd_id(0, false, conn.da);
                      foreach (string employee in employees_id_list)
                      {
                        // A remote user with no local employee carrying that mobile id is skipped.
                        DataTable tbEmployee = db_employees_func.get_employee_by_mobil_id(employee, conn.da);
                        if (tbEmployee.Rows.Count > 0)
                        {
                          tbEmpDetail.Clear();
                          DataRow drEmpDetail = tbEmpDetail.NewRow();
                          drEmpDetail["Company"] = GlobalVar.ActiveId;
                          drEmpDetail["MedarbejderId"] = tbEmployee.Rows[0]["id"];
                          drEmpDetail["OpgaveId"] = WO_id;
                          tbEmpDetail.Rows.Add(drEmpDetail);
                          int W = DbFunctionsAll.DoInsert(tbEmpDetail, tbEmpDetail.Rows.Count - 1, 1, true);

                        }
                      }

                      // With header_only, the header, status and employees are still handled, and
                      // so is the final status push at the end of the block.
                      if (!header_only)
                      {
                        //update some more
                        if (ERP_WO_exist && (WO_new && new_only || !new_only))
                        {
                          if (ShowLoader)
                            loader_runWaitForm.SetLoaderText("[Indlæser Apacta] arbejdsordre: " + ERP_WO_id);

                          if (db_work_order_func.mobil_work_order_tmp_exist(work_data_header.id, conn.da))
                          {
                            #region "Add DisplayLines"
                            // Form lines are attached by BilagsNr, so they are skipped while no
                            // ERP number is known.
                            if (ERP_WO_id != 0)
                            {
                              try
                              {
                                if (!String.IsNullOrEmpty(Parameters.company_settings.mobil_app_auth_id))
                                {
                                  if(toolbox.check_project_exist(work_data_header.id))
                                  {
                                    int page = 0;
                                    bool continue_loop_stage = false;
                                    while (!continue_loop_stage)
                                    {
                                      page++;
                                      string url = "";

                                      // Only approved forms of this project are requested, with
                                      // products, creator and form fields included and the newest
                                      // first. The same page size and short-page stop rule apply
                                      // as for projects.
                                      url = runs.BaseUrl() + "forms" +
                                                                               "?project_id=" + work_data_header.id +
                                                                               "&include=Products,CreatedBy,form_fields.form_template_fields,forms_products" +
                                                                               "&sort=Forms.created" +
                                                                               "&direction=desc" +
                                                                               "&extended=true" +
                                                                               "&is_approved=true" +
                                                                               "&page=" + page +
                                                                               "&limit=" + limit + "";

                                      // For example, a days_back of 7 sends date_from as today
                                      // minus seven days and date_to as today, both in yyyy-MM-dd.
                                      if (days_back > 0)
                                      {
                                        url = url + "&date_from=" + DateTime.Now.Date.AddDays(days_back * -1).ToString("yyyy-MM-dd") +
                                                    "&date_to=" + DateTime.Now.Date.ToString("yyyy-MM-dd");

                                      }

                                      HttpWebRequest request2 = (HttpWebRequest)WebRequest.Create(url);

                                      request2.Accept = @"application/json";
                                      request2.Headers.Add("x-auth-token", Parameters.company_settings.mobil_app_auth_id);

                                      using (HttpWebResponse response2 = (HttpWebResponse)request2.GetResponse())
                                      {
                                        var reader2 = new StreamReader(response2.GetResponseStream());
                                        var jsonResult = reader2.ReadToEnd();

                                        JObject jObject = JObject.Parse(jsonResult);
                                        string dataResult = jObject["data"].ToString();

                                        JsonSerializer JsSerializer = new JsonSerializer();
                                        List<get_ordre_line> apacta_order_lines = null;
                                        if (jsonResult != string.Empty)
                                        {
                                          List<get_ordre_line> work_data_lines = JsonConvert.DeserializeObject<List<get_ordre_line>>(dataResult);
                                          apacta_order_lines = JsonConvert.DeserializeObject(dataResult, typeof(List<get_ordre_line>)) as List<get_ordre_line>;
                                          
                                        }

                                        // A page with fewer than limit forms is the last one, but
                                        // it is still handed to add_work_order_lines below.
                                        if (apacta_order_lines.Count < limit)
                                          continue_loop_stage = true;

                                        if (apacta_order_lines.Count > 0)
                                        {
                                          // A false return from add_work_order_lines stops paging
                                          // for this project. Its details are left in error_mess.
                                          if (!add_work_order_lines(apacta_order_lines, ERP_WO_id, WO_id, ref error_mess))
                                            continue_loop_stage = true;
                                        }
                                      }

                                      if (ShowLoader)
                                        loader_runWaitForm.SetLoaderText("[Indlæser Apacta] arbejdsordre: " + ERP_WO_id);
                                    }
                                  }
                                }
                              }
                              catch (Exception exTryCatch)
                              {
                                // A failure while loading lines is logged here, and wall posts and
                                // documents are still processed for the same project.
                                string log_subfolder = "TryCatch";
                                Landaro.Utilities.Log_files.Error_log_email(log_subfolder, DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "runs.cs get_new_workorders (#Apacta add lines)", exTryCatch, "");
                              }
                            }
                            #endregion

                            #region "Add Wall posts"
                            // A wall post is stored as archive text only when no TextArchiv row
                            // carries its id yet, so repeated runs add no duplicates.
                            get_wall_posts_list wall_posts_header = new get_wall_posts_list(work_data_header.id, "");
                            if (wall_posts_header.wall_posts != null)
                            {
                              foreach (get_wall_post wall_post in wall_posts_header.wall_posts)
                              {
                                DataTable tb = db_text_archiv_func.get_TextArchiv_on_mobil_id(wall_post.id, conn.da);
                                if (tb.Rows.Count == 0)
                                  db_text_archiv_func.add_to_TextArchiv("Arbejdsordre", "Arbejdsordre", "Tekst fra Apacta", "",
                                                                        work_data_header.erp_task_id, 0, wall_post.message, wall_post.created,
                                                                        0, wall_post.id, conn.da, conn.cn);
                              }
                            }
                            #endregion

                            #region "Add Documents"
                            // Documents are loaded only with the Documents license. The order row
                            // is re-read here to supply BilagsNr and FakKundeNr for the stored
                            // document.
                            if (LicenseUtils.Documents)
                            {
                              DataTable tbV = db_work_order_func.get_OPGHVD_TMP_by_mobil_id(work_data_header.id, conn.da);
                              get_project_file_list_app get_project_file_list_header = new get_project_file_list_app(work_data_header.id);
                              if (get_project_file_list_header.project_file != null)
                              {
                                foreach (get_project_file_app item in get_project_file_list_header.project_file)
                                {
                                  // A file whose id already exists as a document's mobile id is
                                  // skipped, which keeps repeated runs from downloading it again.
                                  bool doc_exist = db_documents_func.mobil_document_exist(item.id, conn.da);
                                  if (!doc_exist)
                                  {
                                    get_project_file_detail document = new get_project_file_detail(work_data_header.id, item.id);

                                    WebClient client = new WebClient();

                                    using (MemoryStream ms = new MemoryStream(client.DownloadData(item.file_url)))
                                    {
                                      byte[] imageBytes = null;
                                      // The extension check is case-insensitive through ToUpper.
                                      // BMP, JPG, JPEG, GIF and PNG files go through
                                      // ScaleImage_MemoryStream, and any other file is stored as
                                      // downloaded.
                                      if (item.extension.ToUpper() == "BMP" || item.extension.ToUpper() == "JPG" ||
                                          item.extension.ToUpper() == "JPEG" || item.extension.ToUpper() == "GIF" ||
                                          item.extension.ToUpper() == "PNG")
                                      {
                                        imageBytes = Utilities.file_tools.ScaleImage_MemoryStream(ms, 1024 * 1024 * 2).ToArray();
                                      }
                                      else
                                        imageBytes = ms.ToArray();


                                      DocumentsEntities doc = new DocumentsEntities();
                                      doc.company = GlobalVar.ActiveId;
                                      doc.createdBy = Utilities.GlobalVar._CurrentMedarbejderId;
                                      doc.createdDate = System.DateTime.Now;
                                      doc.description = "Apacta: ";
                                      doc.documentData = imageBytes;
                                      doc.documentTypesId = 0;
                                      doc.fileName = item.name;
                                      doc.fileExtension = item.extension;
                                      // fileSize is the stored byte count, so for images it is the
                                      // size after scaling.
                                      doc.fileSize = imageBytes.Length;
                                      doc.fromLinkId = tbV.Rows[0]["BilagsNr"].ToString();
                                      doc.fromModule = 1;
                                      doc.fromSubModule = 3;
                                      doc.kontoNr = tbV.Rows[0]["FakKundeNr"].ToString();
                                      doc.locked = false;
                                      doc.lockedBy = -1;
                                      doc.modifiedBy = -1;
                                      doc.modifiedDate = System.DateTime.Now;

                                      // Setting mobil_id is what lets mobil_document_exist
                                      // recognise this file on later runs.
                                      doc.mobil_id = item.id;

                                      DBDocuments dbDoc = new DBDocuments();
                                      if (dbDoc.OpretDocuments(doc))
                                      {
                                      }

                                    }

                                  }
                                }
                              }

                            }
                            #endregion
                          }
                        }
                      }

                      // Once synced, the remote project is set to mobil_app_data_02 when that
                      // setting is filled. This also runs for header_only and for orders that were
                      // just created.
                      if (!string.IsNullOrEmpty(Parameters.company_settings.mobil_app_data_02))
                        upd_project_status(work_data_header.id, WO_id, Parameters.company_settings.mobil_app_data_02);
                    }
                }
                catch (Exception exTryCatch)
                {
                  // The log entry includes the project id and title built before the try.
                  string log_subfolder = "TryCatch";
                  Landaro.Utilities.Log_files.Error_log_email(log_subfolder, DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                           "runs.cs get_new_workorders (#Apacta project loop)", exTryCatch, project_name);
                }
              }
            }
          }          

          // The log file name is the current timestamp with '/', spaces and ':' replaced. The path
          // opened in Notepad is built from the same subfolder and file name.
          if (!string.IsNullOrEmpty(error_mess))
          {
            string log_subfolder = "Apacta";
            string log_filename = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
            using (Log_files.create_log_file(log_subfolder, log_filename, error_mess)) { }
            DialogResult _result = DialogResult.No;
            _result = LandaroMessageBox.Show("Der var data fra Apacta der ikke kunne indlæses i Landaro." + Environment.NewLine + "Klik JA for at se log fil.", "Apacta", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (_result == DialogResult.Yes)
            {
              string path = GlobalCacheMenu.Instance._appPath + @"log\" + log_subfolder + @"\" + log_filename + ".txt";
              System.Diagnostics.Process.Start("notepad.exe", path);
            }
          }
        }
      }
      catch (Exception exTryCatch)
      {
        // Failures outside the per-project try are caught here, such as a WebException from
        // GetResponse while fetching the project list. They end the whole run after logging,
        // before any project is processed.
        string log_subfolder = "TryCatch";
        Landaro.Utilities.Log_files.Error_log_email(log_subfolder, DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "runs.cs get_new_workorders (#Apacta)", exTryCatch, "");
      }
    }

  }
}
