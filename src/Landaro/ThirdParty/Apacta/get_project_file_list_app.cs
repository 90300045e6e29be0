/*
 * Loads every file of a project from projects/{id}/files when it is constructed, and exposes the
 * files as project_file. A request is sent only when project_id and
 * company_settings.mobil_app_auth_id are both non-empty. The token travels in the x-auth-token
 * header. The data array of the JSON reply is deserialized directly into get_project_file_app
 * objects. Errors are caught and logged through Log_files.DebugErrorDialoge, leaving the list
 * null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Landaro.Parameters;
using Landaro.Utilities;

namespace Landaro.ThirdParty.Apacta
{
    public class get_project_file_list_app
    {
        /// <summary>
        /// Null until a request succeeds; it stays null on an empty id, a missing token or any
        /// exception.
        /// </summary>
        private List<get_project_file_app> _project_file = null;

        public get_project_file_list_app(string project_id)
        {
            if (!string.IsNullOrEmpty(project_id))
            {
                try
                {
                    if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
                    {
                        string path = runs.BaseUrl() + "projects/" + project_id + "/files";
                        HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(path);
                        httpWebRequest.Accept = "application/json";
                        httpWebRequest.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);
                        // Error status codes make GetResponse throw WebException, which the catch
                        // handles like any other failure.
                        using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                        {
                            StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream());
                            string json = streamReader.ReadToEnd();
                            var res = JObject.Parse(json);
                            // Here data is already a JSON array, so, unlike the single-file
                            // request, it is deserialized without wrapping.
                            var data = res["data"].ToString();
                            var Count = res["data"].Count();

                            if (json != string.Empty)
                                _project_file = (List<get_project_file_app>)JsonConvert.DeserializeObject(data, typeof(List<get_project_file_app>));
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    Log_files.DebugErrorDialoge("",ex);
                }
            }
        }

        /// <summary>
        /// Holds the constructor's result; the setter lets callers swap in another list.
        /// </summary>
        public List<get_project_file_app> project_file
        {
            get
            {
                return _project_file;
            }
            set
            {
                _project_file = value;
            }
        }
    }
}
