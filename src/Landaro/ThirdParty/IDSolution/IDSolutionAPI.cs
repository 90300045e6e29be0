/*
 * Wraps a remote document REST API in static calls that each read the API key from the company
 * settings and build their URL from base_API_url. Listing documents, fetching one document and
 * patching a status code use blocking HttpWebRequest calls, and uploading a file uses an awaited
 * HttpClient PUT. Each method catches its own exceptions and returns a fallback instead of
 * throwing: an empty list, an empty document, false or an error text. JSON bodies are turned into
 * IDS_Document objects with Newtonsoft.Json.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net;
using Landaro.Utilities;
using System.Windows.Forms;

using System.Net.Http;
using System.IO;
using Newtonsoft.Json;




namespace Landaro.ThirdParty.IDSolution
{
    /// <summary>
    /// Holds no instance state; every member is static and shares only the computed base URL, which
    /// is read again on each access.
    /// </summary>
    public class IDSolutionAPI
    {
        // The API's root: appSettings "IDSolutionUrl", else the live API.
        static string base_API_url => ServiceSettings.Url("IDSolutionUrl", "https://api.edimondo.com/api").TrimEnd('/');

        /// <summary>
        /// Returns the documents with the given status code and direction. Any failure or an empty
        /// response yields an empty list, never null, so callers can check Count directly.
        /// </summary>
        public static List<IDS_Document> DocumentsGet(int StatusCode, bool Outbound)
        {
            // This list is replaced only by a non-empty deserialised list, so a JSON empty array
            // or a JSON null both return this same empty instance.
            List<IDS_Document> ReturnString = new List<IDS_Document>();

            string url = "";
            try
            {
                // When the key is null or empty, no request is sent and the empty list is
                // returned.
                string API_KEY_string = Landaro.Parameters.company_settings.idsolution_api_key;
                if (!string.IsNullOrEmpty(API_KEY_string))
                {
                    // For example, status 3 and outbound true give
                    // "/documents/get?statuscode=3&outbound=True", because bool.ToString writes
                    // True or False with a capital letter.
                    url = base_API_url + "/documents/get?statuscode=" + StatusCode.ToString() + "&outbound=" + Outbound.ToString();
                    // Sets the process-wide protocol to TLS 1.2 before each request. This affects
                    // every HTTP call the process makes.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                    request.Accept = "application/json";
                    // The key travels in a custom "ApiKey" header rather than in the query string.
                    request.Headers.Add("ApiKey", API_KEY_string);
                    request.Method = "GET";

                    string res;
                    // GetResponse throws a WebException for non-success HTTP status codes, so
                    // those responses reach the WebException catch and never the parser.
                    using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                        res = reader.ReadToEnd();

                    List<IDS_Document> jsonResult = null;

                    // An empty body is treated as no documents rather than passed to the
                    // deserialiser.
                    if (res != string.Empty)
                        jsonResult = ((List<IDS_Document>)Newtonsoft.Json.JsonConvert.DeserializeObject(res, typeof(List<IDS_Document>)));

                    if (jsonResult != null && jsonResult.Count > 0)
                    {
                        ReturnString = jsonResult;
                    }
                }
            }
            catch (WebException webEx)
            {
                // The message is joined with the server's error body when one came back, and the
                // using block disposes the error response.
                string error = webEx.Message;

                if (webEx.Response != null)
                {
                    using (HttpWebResponse errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (StreamReader reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Other failures, such as malformed JSON from the deserialiser or a missing
                // settings object, show a debug error and fall through to return the empty list.
                Log_files.DebugErrorDialoge("IDSolutionAPI GetDocumentList:", ex);
            }
            return ReturnString;
        }

        /// <summary>
        /// Returns a new empty document, not null, when the key is missing or the call fails. A
        /// null check on the result therefore never detects a failure; an empty id does.
        /// </summary>
        public static IDS_Document DocumentGet(string DocumentId)
        {
            IDS_Document ReturnString = new IDS_Document();
            try
            {
                string API_KEY_string = Landaro.Parameters.company_settings.idsolution_api_key;
                if (!string.IsNullOrEmpty(API_KEY_string))
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    // The id is appended as is, so it must not contain characters that need
                    // escaping in a query string.
                    string url = base_API_url + "/document/get?documentid=" + DocumentId;
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                    request.Accept = "application/json";
                    request.Headers.Add("ApiKey", API_KEY_string);
                    request.Method = "GET";

                    string res;
                    using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                        res = reader.ReadToEnd();

                    IDS_Document jsonResult = null;

                    if (res != string.Empty)
                        jsonResult = ((IDS_Document)Newtonsoft.Json.JsonConvert.DeserializeObject(res, typeof(IDS_Document)));

                    // JsonConvert returns null for a body of "null", and that case keeps the empty
                    // document created above.
                    if (jsonResult != null)
                        ReturnString = jsonResult;
                }
            }
            catch (WebException webEx)
            {
                string error = webEx.Message;

                if (webEx.Response != null)
                {
                    using (HttpWebResponse errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (StreamReader reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }
                Log_files.DebugErrorDialoge("IDSolutionAPI GetDocumentDetails: " + error, webEx);
            }
            catch (Exception ex)
            {
                Log_files.DebugErrorDialoge("IDSolutionAPI GetDocumentDetails:", ex);
            }
            return ReturnString;

        }

        /// <summary>
        /// Updates the status code for the specified document.
        /// </summary>
        /// <param name="StatusCode">New statuscode.</param>
        public static bool DocumentStatuscodeUpdate(string DocumentId, int StatusCode)
        {
            // Stays false unless a request completes without an exception.
            bool ReturnString = false;

            string API_KEY_string = Landaro.Parameters.company_settings.idsolution_api_key;

            // The URL is built outside the try, so anything thrown while reading the settings or
            // the base URL escapes to the caller instead of returning false.
            string url = base_API_url + "/document/statuscode/update?documentid=" + DocumentId + "&statuscode=" + StatusCode.ToString();

            try
            {
                if (!string.IsNullOrEmpty(API_KEY_string))
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                    request.Accept = "application/json";
                    request.Headers.Add("ApiKey", API_KEY_string);
                    // PATCH is sent with no body; both parameters are in the query string.
                    request.Method = "PATCH";

                    string res;
                    using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                        res = reader.ReadToEnd();
                    // Success means only that GetResponse returned without throwing; the response
                    // body is not parsed.
                    ReturnString = true;
                }
                else
                    ReturnString = false;
            }
            catch (WebException webEx)
            {
                string error = webEx.Message;

                if (webEx.Response != null)
                {
                    using (HttpWebResponse errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (StreamReader reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }
                // A WebException returns false without a dialog, while the generic catch below
                // also shows a debug error.
                ReturnString = false;
            }
            catch (Exception ex)
            {
                Log_files.DebugErrorDialoge("IDSolutionAPI GetDocumentDetails:", ex);
                ReturnString = false;
            }
            return ReturnString;
        }

        /// <summary>
        /// Uploads the file as multipart form data with an empty boxid and filename. Returns "" on
        /// success, otherwise the reason phrase or the error text. Callers treat any non-empty
        /// result as failure.
        /// </summary>
        public static async Task<string> DocumentSend(string FileFullPath, IProgress<string> progress)
        {
            // Unlike the other calls, this one does not check for an empty key; the header is sent
            // with whatever value is configured, and the server's answer decides the result.
            string apiUrl = base_API_url + "/document/create";
            string apiKey = Landaro.Parameters.company_settings.idsolution_api_key;

            string boxid = "";
            string filename = "";

            string filePath = FileFullPath;

            try
            {
                // A new client is created for each upload and disposed when the method returns.
                using (HttpClient client = new HttpClient())
                {
                    client.DefaultRequestHeaders.Add("ApiKey", apiKey);

                    using (MultipartFormDataContent content = new MultipartFormDataContent())
                    {
                        content.Add(new StringContent(boxid), "boxid");
                        content.Add(new StringContent(filename), "filename");

                        // Reads the whole file into memory. Missing or locked files end up in the
                        // generic catch, and the exception message is returned.
                        byte[] fileBytes = File.ReadAllBytes(filePath);
                        ByteArrayContent fileContent = new ByteArrayContent(fileBytes);
                        fileContent.Headers.Add("Content-Type", "text/xml");
                        // The file part is named "filevalue" and carries the file's own name,
                        // while the separate filename field stays empty.
                        content.Add(fileContent, "filevalue", Path.GetFileName(filePath));

                        // HttpClient does not throw on an error status code, so success is decided
                        // by IsSuccessStatusCode; connection failures throw and are handled by the
                        // generic catch.
                        HttpResponseMessage response = await client.PutAsync(apiUrl, content);

                        if (response.IsSuccessStatusCode)
                        {
                            string responseContent = await response.Content.ReadAsStringAsync();
                            Console.WriteLine("API call was successful. Response: " + responseContent);
                            return "";
                        }
                        else
                        {
                            Console.WriteLine($"API call failed with status code: {response.StatusCode}");
                            string responseContent = await response.Content.ReadAsStringAsync();
                            Console.WriteLine("Response content: " + responseContent);
                            // For example, a 400 response returns "Bad Request", which the caller
                            // sees as a non-empty result and treats as a failure.
                            return response.ReasonPhrase.ToString();
                        }
                    }
                }
            }
            catch (WebException webEx)
            {
                string error = webEx.Message;

                if (webEx.Response != null)
                {
                    using (HttpWebResponse errorResponse = (HttpWebResponse)webEx.Response)
                    {
                        using (StreamReader reader = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            error += reader.ReadToEnd();
                        }
                    }
                }
                // Returns the exception message followed by any error body the server sent.
                return error;
            }
            catch (Exception ex)
            {
                Console.WriteLine("An error occurred: " + ex.Message);
                // The exception message is returned, so the caller treats a local file error the
                // same way as a rejected upload.
                return ex.Message;
            }
        }

    }
}
