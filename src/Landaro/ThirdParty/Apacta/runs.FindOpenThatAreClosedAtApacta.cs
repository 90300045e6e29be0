/*
 * Reconciles local work orders in OPGHVD_TMP with projects at Apacta and stamps the ones Apacta
 * has closed with the text "Lukket hos APACTA" in OpgLoesning. Both methods take the same path.
 * They read the Apacta project status list, page through projects 100 at a time per chosen status
 * id, and compare the result against local rows of the active company that carry a mobil_id. They
 * then save the marker one row at a time. FindOpenThatAreClosedAtApacta fetches only projects in
 * statuses named "lukket" and matches their approved forms to local lines. CheckLandaroOpenWo
 * fetches projects of every named status, matches local heads by mobil_id, checks each match's
 * status name, and skips heads that already carry the marker, so marking in either method is what
 * keeps a head out of later checks.
 */
namespace Landaro.ThirdParty.Apacta
{
    using Landaro.Utilities;
    using Landaro.Utilities.EF;
    using Landaro.Utilities.Loader;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.IO;
    using System.Linq;
    using System.Net;

    public partial class runs
    {

        /// <summary>
        /// Soeger igennem alle aktive og finder hvilke der er lukket hos Apacta
        /// </summary>
        public static void FindOpenThatAreClosedAtApacta(WaitFormSmall? _runWaitForm, bool ShowLoader)
        {
            // The form goes into the shared static loader field only when ShowLoader is true; when
            // it is false the field keeps whatever an earlier call left there, and every
            // SetLoaderText call below is guarded by ShowLoader, so the field is not used.
            if (ShowLoader == true) loader_runWaitForm = _runWaitForm;

            try
            {
              
                // Without an Apacta auth token nothing is requested and the method ends with no
                // changes; the same token goes into the x-auth-token header of every request
                // below.
                if (String.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_auth_id) == false)
                {
                    // get all status id's

                    #region Declare_Variables

                    List<Landaro.ThirdParty.Apacta.get_ordre_header> ApactaWoList = new List<get_ordre_header>() { };
                    // Page size for both the project and the form requests; a page holding fewer
                    // rows than this is treated as the last one.
                    int _foritems = 100;

                    #region get states settings

                    List<get_status_list> get_status = new List<get_status_list>() { };
                    // Holds project status ids, not line ids: only those whose status name is
                    // "lukket" in any letter case.
                    List<string> _ClosedLineIDs = new List<string> { };

                    // A failure here is only logged; get_status then stays empty, no status ids
                    // are collected, no projects are fetched and the method ends with no changes.
                    try
                    {
                        HttpWebRequest _request = (HttpWebRequest)WebRequest.Create(runs.BaseUrl() + "project_statuses");
                        _request.Accept = "application/json";
                        _request.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);

                        using HttpWebResponse _response = (HttpWebResponse)_request.GetResponse();
                        using StreamReader _APICall = new StreamReader(_response.GetResponseStream());

                        string responseText = _APICall.ReadToEnd();
                        JObject _jsonObject = JObject.Parse(responseText);

                        // The list sits under the top-level "data" property of the response; a
                        // response without it throws here and lands in the catch below.
                        string _data_string = _jsonObject["data"]!.ToString();
                        if (responseText != string.Empty) get_status = (List<get_status_list>)JsonConvert.DeserializeObject(_data_string, typeof(List<get_status_list>));
                    }
                    catch (Exception ex)
                    {
                        Log_files.DebugErrorDialoge("Integration load_firmainfo apacta:", ex);
                    }

                    foreach (get_status_list item in get_status) // Closed are what is wanted
                    {
                        // The name is lowercased before comparing, so "Lukket" and "LUKKET" both
                        // match; statuses with a null name are skipped.
                        if (item.name != null && item.name.ToLower() == "lukket") _ClosedLineIDs.Add(item.id);
                    }

                    #endregion

                    #endregion

                    // Projects are fetched per closed status id, and the pages of all such
                    // statuses are appended to the same ApactaWoList.
                    foreach (var item in _ClosedLineIDs) // CLOSED LINE IDS
                    {
                        #region Search & collect into list
                        // Page counter, incremented before each request, so the first page asked
                        // for is 1; the loader shows the value before the increment, so it reads 0
                        // for the first page.
                        int i = 0;

                        bool Stillworking = false;
                        // Paging ends on the first page with fewer than 100 rows or with none.
                        // With 230 projects the pages return 100, 100 and 30 and the loop stops
                        // after page 3; with exactly 200 it needs a third, empty page to stop.
                        while (Stillworking == false)
                        {
                            if(ShowLoader) loader_runWaitForm!.SetLoaderText(i.ToString());

                            #region incresse page

                            i++;

                            #endregion

                            #region HttpWebRequest

                            string _requset_url = "";
                            _requset_url = runs.BaseUrl() + "projects?show_all=true&sort=projects.created&project_status_id=" + item + "&page=" + i.ToString() + "&limit=" + _foritems.ToString();

                            // Errors from the requests in this loop are not caught locally; they
                            // pass to the outermost catch, which logs them and ends the whole run
                            // before any row is marked.
                            HttpWebRequest _request = (HttpWebRequest)WebRequest.Create(_requset_url);
                            _request.Accept = "application/json";
                            _request.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);

                            using HttpWebResponse _response = (HttpWebResponse)_request.GetResponse();
                            using StreamReader _APICall = new StreamReader(_response.GetResponseStream());

                            string responseText = _APICall.ReadToEnd();
                            JObject _jsonObject = JObject.Parse(responseText);

                            string _data_string = _jsonObject["data"]!.ToString();
                            List<get_ordre_header>? _OrderList = null;
                            if (responseText != string.Empty) _OrderList = (List<get_ordre_header>)JsonConvert.DeserializeObject(_data_string, typeof(List<get_ordre_header>));

                            #endregion

                            #region Compare list

                            if (_OrderList!.Count > 0)
                            {
                                if (_OrderList.Count < _foritems) Stillworking = true;

                                ApactaWoList.AddRange(_OrderList);
                            }
                            else
                            {
                                Stillworking = true;
                            }


                            #endregion
                        }
                        #endregion
                    }

                    if (ApactaWoList.Count > 0)
                    {

                        #region Get valid list and find forms

                        // Sorting by created fixes the order in which projects are processed and
                        // counted in the progress text.
                        ApactaWoList = ApactaWoList.OrderBy(o => o.created).ToList();

                        // Gathers one link per matched head and Apacta project; it feeds both the
                        // loader counts and the final write-back.
                        List<HeaderMobilIdLink> HeaderMovilData = new List<HeaderMobilIdLink>() { };

                        List<OPGHVD_TMP> OpenOpgHeads = new List<OPGHVD_TMP>() { };
                        List<OPGLIN_TMP> OpenOpgLines = new List<OPGLIN_TMP>() { };
                        // Loads every head of the active company with a non-empty mobil_id and all
                        // lines of those heads; the context is disposed right after, so the
                        // matching below works on these in-memory lists only.
                        using (LandaroStdDirectoriesEntities mobil_Entities = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                        {
                            OpenOpgHeads = mobil_Entities.OPGHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.mobil_id != "").ToList();
                            List<int> WoIds = OpenOpgHeads.Select(s => s.Id).ToList();

                            // WoIds.Contains is sent to the database as an IN list over the loaded
                            // head ids.
                            OpenOpgLines = mobil_Entities.OPGLIN_TMP.Where(w => WoIds.Contains(w.wo_head_id)).ToList();
                        }

                        int progressCount = 0;
                        foreach (var item in ApactaWoList)  // ApactaItems
                        {
                            #region Loop INT to find item

                            // Used only in the log entry of the outer handler for this project.
                            string itemTitel = "ID: " + item.id + " Title:" + item.full_name;
                            
                            if(ShowLoader)
                            {
                                // Shows processed count against total plus how many Open and
                                // Closed links exist so far; each update rescans HeaderMovilData.
                                loader_runWaitForm!.SetLoaderText(++progressCount + " / " + ApactaWoList.Count + System.Environment.NewLine + "Open:" + HeaderMovilData.Where(w => w.Type == "Open").Count() + " | Closed:" + HeaderMovilData.Where(w => w.Type == "Closed").Count());
                            }
                           
                            #endregion
                            #region Add lines

                            // Two nested handlers: the inner one catches failures of the form
                            // requests and matching for this project, logs them and lets the loop
                            // continue with the next project; the outer one, whose log carries
                            // itemTitel, only sees what the inner handler itself throws.
                            try
                            {
                                #region Apacta add Apacta Lines to lists

                                try
                                {
                                    if (String.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_auth_id) == false)
                                    {

                                        #region Http request

                                        // Forms are fetched only for projects for which
                                        // toolbox.check_project_exist returns true; other projects
                                        // add nothing to HeaderMovilData.
                                        if (toolbox.check_project_exist(item.id))
                                        {
                                            int _foritem1s = 0;
                                            bool WorKing = false;
                                            // Pages through the approved forms of this project,
                                            // newest first, 100 per page; any page with fewer than
                                            // 100 forms, an empty one included, ends the loop
                                            // through the same check.
                                            while (WorKing == false)
                                            {
                                                _foritem1s++;

                                                // The page counter for forms is separate from the
                                                // project counter and restarts at 1 for each
                                                // project.
                                                string _requset_url = runs.BaseUrl() + "forms?project_id=" + item.id + "&include=Products,CreatedBy,form_fields.form_template_fields,forms_products&sort=Forms.created&direction=desc&extended=true&is_approved=true&page=" + _foritem1s.ToString() + "&limit=" + _foritems.ToString();

                                                HttpWebRequest _request = (HttpWebRequest)WebRequest.Create(_requset_url);
                                                _request.Accept = "application/json";
                                                _request.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);

                                                using (HttpWebResponse _response = (HttpWebResponse)_request.GetResponse())
                                                {
                                                    StreamReader _APICall = new StreamReader(_response.GetResponseStream());

                                                    string responseText = _APICall.ReadToEnd();
                                                    JObject _jsonObject = JObject.Parse(responseText);

                                                    string _data_string = _jsonObject["data"]!.ToString();

                                                    List<get_ordre_line>? _FormList = null;

                                                    if (responseText != string.Empty)
                                                    {
                                                        _FormList = (List<get_ordre_line>)JsonConvert.DeserializeObject(_data_string, typeof(List<get_ordre_line>));
                                                    }

                                                    if (_FormList!.Count < _foritems) WorKing = true;

                                                    if (_FormList.Count > 0)
                                                    {
                                                        foreach (get_ordre_line FormItem in _FormList)
                                                        {
                                                            #region Opglin - table

                                                            
                                                            // A form reaches the local data only through a
                                                            // loaded line whose mobil_id equals the form id;
                                                            // forms without such a line are ignored.
                                                            OPGLIN_TMP? ClosedLineItem = OpenOpgLines.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.mobil_id == FormItem.id);
                                                            if (ClosedLineItem != null && ClosedLineItem.mobil_id == FormItem.id)
                                                            {
                                                                // The line's head is looked up among the loaded
                                                                // heads, so only heads that passed the non-empty
                                                                // mobil_id filter can be marked.
                                                                OPGHVD_TMP? _repair_head = OpenOpgHeads.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.Id == ClosedLineItem.wo_head_id);
                                                                if (_repair_head != null && _repair_head.Id == ClosedLineItem.wo_head_id)
                                                                {
                                                                    // At most one link is kept per head and Apacta
                                                                    // project pair. With three matching forms on one
                                                                    // head, the first one seen becomes FormDetail, which
                                                                    // is the newest given the descending sort, and the
                                                                    // other two are skipped.
                                                                    if (HeaderMovilData.Where(w => w.WoId == ClosedLineItem.wo_head_id && w.WoHeaderMobilId == FormItem.project_id).Any() == false) // line no exist yet
                                                                    {
                                                                        // Type "Open" here means a local work order still
                                                                        // open whose Apacta project sits in a closed status;
                                                                        // it is the only type this method creates.
                                                                        HeaderMobilIdLink Task = new HeaderMobilIdLink()
                                                                        {
                                                                            Type = "Open",
                                                                            WoId = ClosedLineItem.wo_head_id,
                                                                            WoNo = ClosedLineItem.BilagsNr,
                                                                            WoLineMobilId = FormItem.id,
                                                                            WoHeaderMobilId = FormItem.project_id,
                                                                            OrderDetail = item,
                                                                            FormDetail = FormItem,

                                                                        }; ;
                                                                        HeaderMovilData.Add(Task);
                                                                    }
                                                                }
                                                            }

                                                            #endregion
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        #endregion
                                    }

                                }
                                catch (Exception ex)
                                {
                                    // The log name is the current time with slashes and spaces
                                    // turned into underscores and colons removed, so a time such
                                    // as 14:22:10 contributes 142210; other separators that a
                                    // culture may use pass through unchanged.
                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "runs.cs get_new_workorders (#Apacta add lines)", ex, "");
                                }

                                #endregion
                            }
                            catch (Exception ex)
                            {
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "runs.cs get_new_workorders (#Apacta project loop)", ex, itemTitel);
                            }

                            #endregion
                        }

                        #region Import Databsae to local database

                        // Only Open links are written back, each in its own context and
                        // SaveChanges call, so rows saved before a failure stay saved while the
                        // failure goes to the outer catch.
                        var CloseFormTmpList = HeaderMovilData.Where(w => w.Type == "Open").ToList();

                        foreach (HeaderMobilIdLink item in CloseFormTmpList)
                        {
                            using (LandaroStdDirectoriesEntities arkMe_Entities = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                            {
                                // The row is reloaded by company, Id and BilagsNr, so a head whose
                                // voucher number changed after the snapshot is not found and is
                                // left alone.
                                OPGHVD_TMP? WosearchObj = arkMe_Entities.OPGHVD_TMP.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.Id == item.WoId && w.BilagsNr == item.WoNo);
                                if (WosearchObj != null && WosearchObj.Id == item.WoId)
                                {
                                    // This text is also the marker that CheckLandaroOpenWo
                                    // filters on, so both must use the same string.
                                    WosearchObj.OpgLoesning = "Lukket hos APACTA";

                                    // The marker replaces any text already in OpgLoesning rather
                                    // than being appended to it.
                                    arkMe_Entities.SaveChanges();
                                }

                            }
                        }

                        #endregion

                        #endregion
                    }
                }
            }
        
            catch (Exception ex)
            {
                // Catches what the inner handlers do not, including failures of the project paging
                // and of the write-back loop, and logs it instead of passing it to the caller.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "runs.cs get_new_workorders (#Apacta)", ex, "");
            }
        }
    
        /// <summary>
        /// Marks local work orders whose Apacta project is in a status named "lukket", matching the
        /// head's mobil_id against the project id instead of going through forms, and leaves out
        /// heads already carrying the marker.
        /// </summary>
        public static void CheckLandaroOpenWo( WaitFormSmall? _runWaitForm, bool ShowLoader)
        {
            // Same loader handling as in FindOpenThatAreClosedAtApacta: the shared field is set
            // only when ShowLoader is true.
            if (ShowLoader == true) loader_runWaitForm = _runWaitForm;

            try
            {
                if (String.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_auth_id) == false)
                {
                    // get all status id's

                    #region Declare_Variables

                    List<Landaro.ThirdParty.Apacta.get_ordre_header> ApactaWoList = new List<get_ordre_header>() { };
                    int _foritems = 100;

                    #region get states settings

                    List<get_status_list> get_status = new List<get_status_list>() { };
                    // Despite the name, this ends up holding the id of every status with a
                    // non-null name, so projects of all named statuses are paged in below; the
                    // closed test happens per matched project further down.
                    List<string> _ClosedLineIDs = new List<string> { };

                    // If this fails, get_status stays empty, no projects are fetched and nothing
                    // is marked.
                    try
                    {
                        HttpWebRequest _request = (HttpWebRequest)WebRequest.Create(runs.BaseUrl() + "project_statuses");
                        _request.Accept = "application/json";
                        _request.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);

                        using HttpWebResponse _response = (HttpWebResponse)_request.GetResponse();
                        using StreamReader _APICall = new StreamReader(_response.GetResponseStream());

                        string responseText = _APICall.ReadToEnd();
                        JObject _jsonObject = JObject.Parse(responseText);

                        string _data_string = _jsonObject["data"]!.ToString();
                        if (responseText != string.Empty) get_status = (List<get_status_list>)JsonConvert.DeserializeObject(_data_string, typeof(List<get_status_list>));
                    }
                    catch (Exception ex)
                    {
                        Log_files.DebugErrorDialoge("Integration load_firmainfo apacta:", ex);
                    }

                    foreach (get_status_list item in get_status)
                    {
                        if (item.name != null ) _ClosedLineIDs.Add(item.id);
                    }

                    #endregion

                    #endregion

                    // Each status id is paged separately with the same 100-row pages, and all
                    // results land in one list.
                    foreach (var item in _ClosedLineIDs)
                    {
                        #region Search & collect into list
                        int i = 0;

                        bool Stillworking = false;
                        // Same stopping rule as in the first method: a short or empty page ends
                        // paging for the current status.
                        while (Stillworking == false)
                        {
                            if (ShowLoader) loader_runWaitForm!.SetLoaderText(i.ToString());

                            #region incresse page

                            i++;

                            #endregion

                            #region HttpWebRequest

                            string _requset_url = "";
                            _requset_url = runs.BaseUrl() + "projects?show_all=true&sort=projects.created&project_status_id=" + item + "&page=" + i.ToString() + "&limit=" + _foritems.ToString();

                            HttpWebRequest _request = (HttpWebRequest)WebRequest.Create(_requset_url);
                            _request.Accept = "application/json";
                            _request.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);

                            using HttpWebResponse _response = (HttpWebResponse)_request.GetResponse();
                            using StreamReader _APICall = new StreamReader(_response.GetResponseStream());

                            string responseText = _APICall.ReadToEnd();
                            JObject _jsonObject = JObject.Parse(responseText);

                            string _data_string = _jsonObject["data"]!.ToString();
                            List<get_ordre_header>? _OrderList = null;
                            if (responseText != string.Empty) _OrderList = (List<get_ordre_header>)JsonConvert.DeserializeObject(_data_string, typeof(List<get_ordre_header>));

                            #endregion

                            #region Compare list

                            if (_OrderList!.Count > 0)
                            {
                                if (_OrderList.Count < _foritems) Stillworking = true;

                                ApactaWoList.AddRange(_OrderList);
                            }
                            else
                            {
                                Stillworking = true;
                            }


                            #endregion
                        }
                        #endregion
                    }

                    // When Apacta returned no projects at all, no local head is checked, not even
                    // as missing.
                    if (ApactaWoList.Count > 0)
                    {

                        #region Get valid list and find forms

                        // Sorting fixes the order in which matching projects are found for a head
                        // below.
                        ApactaWoList = ApactaWoList.OrderBy(o => o.created).ToList();

                        List<HeaderMobilIdLink> HeaderMovilData = new List<HeaderMobilIdLink>() { };
                        
                        List<OPGHVD_TMP> OpenLandaroWo;
                        using (LandaroStdDirectoriesEntities mobil_Entities = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                        {
                            // Heads whose OpgLoesning already contains the marker are filtered out
                            // in the query, so a head marked by either method is not looked at
                            // again here.
                            OpenLandaroWo = mobil_Entities.OPGHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.mobil_id != "" && !w.OpgLoesning.Contains("Lukket hos APACTA")).ToList();
                        }
                        

                        int progressCount = 0;
                        foreach (OPGHVD_TMP item in OpenLandaroWo)
                        {
                            #region Add lines

                            try
                            {

                                if (ShowLoader)
                                {
                                    // Progress counts local heads rather than Apacta projects, and
                                    // the counts rescan HeaderMovilData on each update.
                                    loader_runWaitForm!.SetLoaderText(++progressCount + " / " + OpenLandaroWo.Count + System.Environment.NewLine + "Open:" + HeaderMovilData.Where(w => w.Type == "Open").Count() + " | Closed:" + HeaderMovilData.Where(w => w.Type == "Closed").Count());
                                }

                                #region Apacta add Apacta Lines to lists

                                // Every Apacta project whose id equals the head's mobil_id is
                                // taken, and each match is checked on its own below.
                                List<get_ordre_header> TmpApactaList = ApactaWoList.Where(w => w.id == item.mobil_id).ToList();
                                // DoNoExistApacta links are only collected: they appear in neither
                                // loader count and are not written back below.
                                if (TmpApactaList.Any() == false) //do no exist in apacta
                                {
                                    HeaderMobilIdLink Task = new HeaderMobilIdLink()
                                    {
                                        Type = "DoNoExistApacta",
                                        WoId = item.Id,
                                        WoNo = item.BilagsNr,
                                        WoHeaderMobilId = item.mobil_id,
                                    }; ;
                                    HeaderMovilData.Add(Task);
                                }
                                else foreach (get_ordre_header ApactaItem in TmpApactaList)
                                {
                                    // The project's status id is mapped back to a name through
                                    // get_status; if no status has that id, or its name is null,
                                    // this throws and the catch below logs it and moves on to the
                                    // next head.
                                    string _proj_state = get_status.FirstOrDefault(w => w.id == ApactaItem.project_status_id).name;
                                    // Same case-insensitive "lukket" test as the status filter in
                                    // the first method, applied here per project.
                                    if (_proj_state.ToLower() == "lukket")
                                    {
                                        HeaderMobilIdLink Task = new HeaderMobilIdLink()
                                        {
                                            Type = "Closed",
                                            WoId = item.Id,
                                            WoNo = item.BilagsNr,
                                            WoLineMobilId = ApactaItem.id,
                                            WoHeaderMobilId = item.mobil_id,
                                            OrderDetail = ApactaItem,
                                        }; ;
                                        HeaderMovilData.Add(Task);
                                    }
                                }

                                #endregion
                            }
                            catch (Exception ex)
                            {
                                // Logs a failure for one head without naming it and continues with
                                // the next head.
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "runs.cs get_new_workorders (#Apacta project loop)", ex, "");
                            }

                            #endregion
                        }

                        #region Import Databsae to local database

                        // Only Closed links are saved, each in its own context and SaveChanges
                        // call, so rows saved before a failure stay saved while the failure goes
                        // to the outer catch.
                        var ClosedList = HeaderMovilData.Where(w => w.Type == "Closed").ToList();
                        foreach (HeaderMobilIdLink item in ClosedList)
                        {
                            using (LandaroStdDirectoriesEntities arkMe_Entities = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                            {
                                // Reloaded by company, Id and BilagsNr, so a head whose voucher
                                // number changed since the load is skipped.
                                OPGHVD_TMP? WosearchObj = arkMe_Entities.OPGHVD_TMP.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.Id == item.WoId && w.BilagsNr == item.WoNo);
                                if (WosearchObj != null && WosearchObj.Id == item.WoId)
                                {
                                    // Writes the same marker as FindOpenThatAreClosedAtApacta,
                                    // replacing the field's content; the query above filters on
                                    // this text, so the head drops out of the next run.
                                    WosearchObj.OpgLoesning = "Lukket hos APACTA";

                                    arkMe_Entities.SaveChanges();
                                }

                            }
                        }

                        #endregion

                        #endregion
                    }
                }
            }

            catch (Exception ex)
            {
                // Logs anything not handled per head, including failed project paging or a failed
                // save, instead of passing it to the caller.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "runs.cs get_new_workorders (#Apacta)", ex, "");
            }
        }
    
    }
}
