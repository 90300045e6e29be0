/*
 * Loads a project's project_files collection when it is constructed and exposes it as a list of
 * get_project_file_cp. The URL is runs.BaseUrl() plus projects/{id}/project_files, and
 * company_settings.mobil_app_auth_id is sent as x-auth-token. Nothing is requested unless both
 * project_id and that token are non-empty. The data array is deserialized straight into the list,
 * and any exception is logged through Log_files.DebugErrorDialoge with the list left null.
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
    public class get_project_file_list_cp
    {
        /// <summary>
        /// Remains null if no request is made or if the request or deserialization throws.
        /// </summary>
        private List<get_project_file_cp> _project_file = null;

        public get_project_file_list_cp(string project_id)
        {
            if (!string.IsNullOrEmpty(project_id))
            {
                try
                {
                    if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
                    {
                        string path = runs.BaseUrl() + "projects/" + project_id + "/project_files";
                        HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(path);
                        httpWebRequest.Accept = "application/json";
                        httpWebRequest.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);
                        // A non-success HTTP status raises WebException here and skips the parsing
                        // below.
                        using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                        {
                            StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream());
                            string json = streamReader.ReadToEnd();
                            var res = JObject.Parse(json);
                            // A missing data key makes this ToString call throw, which is caught
                            // below.
                            var data = res["data"].ToString();
                            var Count = res["data"].Count();

                            if (json != string.Empty)
                                _project_file = (List<get_project_file_cp>)JsonConvert.DeserializeObject(data, typeof(List<get_project_file_cp>));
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
        /// Filled by the constructor; callers may overwrite it through the setter.
        /// </summary>
        public List<get_project_file_cp> project_file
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
