/*
 * Fetches one file of a project from the remote API as soon as it is constructed, and exposes the
 * result as a list through project_file. The constructor builds the URL from runs.BaseUrl() and
 * sends company_settings.mobil_app_auth_id in an x-auth-token header. It parses the JSON reply and
 * wraps the single data object in brackets so that it deserializes as a one-element list. Any
 * exception is passed to Log_files.DebugErrorDialoge and leaves the list null.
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
    public class get_project_file_detail
    {
        /// <summary>
        /// Stays null when project_id or the token is empty, or when the request or parsing throws.
        /// </summary>
        private List<get_project_file_app> _project_file_detail = null;

        public get_project_file_detail(string project_id, string file_id)
        {
            if (!string.IsNullOrEmpty(project_id))
            {
                try
                {
                    if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
                    {
                        string path = runs.BaseUrl() + "projects/" + project_id + "/files/" + file_id;
                        HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(path);
                        httpWebRequest.Accept = "application/json";
                        httpWebRequest.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);
                        // For 4xx and 5xx replies GetResponse throws WebException, so those
                        // requests also end in the catch below.
                        using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                        {
                            StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream());
                            string json = streamReader.ReadToEnd();
                            var res = JObject.Parse(json);
                            // If the reply has no data key, res["data"] is null and ToString
                            // throws, which is caught below.
                            var data = res["data"].ToString();
                            var Count = res["data"].Count();

                            // The data object is wrapped as "[ data ]" so the list deserializer
                            // accepts it; for example {"id":"7",...} becomes a list whose only
                            // element has id "7".
                            if (json != string.Empty)
                                _project_file_detail = (List<get_project_file_app>)JsonConvert.DeserializeObject("[\r\n " + data + "\r\n]", typeof(List<get_project_file_app>));
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    Log_files.DebugErrorDialoge("", ex);
                }
            }
        }

        /// <summary>
        /// The constructor sets this; callers may replace the list afterwards through the setter.
        /// </summary>
        public List<get_project_file_app> project_file
        {
            get
            {
                return _project_file_detail;
            }
            set
            {
                _project_file_detail = value;
            }
        }
    }

}
