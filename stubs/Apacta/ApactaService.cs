// Stand-in for the Apacta REST API (v1, JSON under "data"). It holds records by collection, the collection being the
// path without the record id: "projects", "contacts", "forms", "projects/<id>/users", … A GET of a collection lists
// its records, filtered by each query value whose name is a field of the record and paged by page/limit; a GET of
// "<collection>/<id>" gives that record (404 when there is none); POST adds a record under a new id, PUT merges the
// fields sent into the record, DELETE removes it. With a Token set, a request with another x-auth-token gets 401.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace Apacta
{
    public sealed class ApactaService : IDisposable
    {
        public const string DefaultPrefix = "http://127.0.0.1:15040/api/v1/";

        private readonly HttpListener _listener = new HttpListener();
        private readonly ConcurrentDictionary<string, List<JObject>> _collections = new ConcurrentDictionary<string, List<JObject>>();
        private Thread _thread;

        public string Prefix { get; }

        /// <summary>The API key that requests must carry (x-auth-token); none: any.</summary>
        public string Token { get; set; }

        /// <summary>Each request received, as "METHOD path?query" with the body that came with it.</summary>
        public ConcurrentQueue<KeyValuePair<string, string>> Requests { get; } = new ConcurrentQueue<KeyValuePair<string, string>>();

        public ApactaService(string prefix = DefaultPrefix)
        {
            Prefix = prefix.EndsWith("/") ? prefix : prefix + "/";
            _listener.Prefixes.Add(Prefix);
        }

        /// <summary>Adds a record to a collection (an id is given when it has none) and returns it.</summary>
        public JObject Add(string collection, object record)
        {
            JObject item = JObject.FromObject(record);
            if (item["id"] == null) item["id"] = Guid.NewGuid().ToString();
            List<JObject> list = _collections.GetOrAdd(collection.Trim('/'), _ => new List<JObject>());
            lock (list) list.Add(item);
            return item;
        }

        /// <summary>The records a collection holds.</summary>
        public JObject[] Items(string collection)
        {
            if (!_collections.TryGetValue(collection.Trim('/'), out List<JObject> list)) return new JObject[0];
            lock (list) return list.ToArray();
        }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true, Name = "ApactaService" };
            _thread.Start();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch (HttpListenerException) { return; }
                catch (ObjectDisposedException) { return; }
                catch (InvalidOperationException) { return; }
                int status = 200;
                JObject reply;
                try
                {
                    string body;
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        body = reader.ReadToEnd();
                    string path = context.Request.Url.AbsolutePath.Substring(new Uri(Prefix).AbsolutePath.Length).Trim('/');
                    Requests.Enqueue(new KeyValuePair<string, string>(context.Request.HttpMethod + " " + path + context.Request.Url.Query, body));
                    if (!string.IsNullOrEmpty(Token) && context.Request.Headers["x-auth-token"] != Token)
                    {
                        status = 401;
                        reply = Failure("Unauthorized");
                    }
                    else
                        reply = Answer(context.Request.HttpMethod, path, context.Request.QueryString, body, ref status);
                }
                catch (Exception ex)
                {
                    status = 400;
                    reply = Failure(ex.Message);
                }
                byte[] bytes = Encoding.UTF8.GetBytes(reply.ToString());
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private JObject Answer(string method, string path, System.Collections.Specialized.NameValueCollection query, string body, ref int status)
        {
            string[] segments = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            bool isRecord = segments.Length % 2 == 0;
            string collection = string.Join("/", segments.Take(isRecord ? segments.Length - 1 : segments.Length));
            List<JObject> list = _collections.GetOrAdd(collection, _ => new List<JObject>());
            lock (list)
            {
                JObject record = isRecord ? list.FirstOrDefault(r => (string)r["id"] == segments[segments.Length - 1]) : null;
                if (isRecord && record == null)
                {
                    status = 404;
                    return Failure("Not Found");
                }
                switch (method)
                {
                    case "GET":
                        if (isRecord) return Success(record);
                        var found = list.Where(r => query.AllKeys.All(k => k == null || r[k] == null || r[k].Type == JTokenType.Object
                            || string.Equals(Convert.ToString(((JValue)r[k]).Value, System.Globalization.CultureInfo.InvariantCulture), query[k], StringComparison.OrdinalIgnoreCase))).ToList();
                        int limit = int.TryParse(query["limit"], out int l) && l > 0 ? l : 100;
                        int page = int.TryParse(query["page"], out int p) && p > 0 ? p : 1;
                        JObject reply = Success(new JArray(found.Skip((page - 1) * limit).Take(limit)));
                        reply["pagination"] = new JObject { ["count"] = found.Count, ["current_page"] = page, ["limit"] = limit, ["page_count"] = (found.Count + limit - 1) / limit };
                        return reply;
                    case "POST":
                        if (isRecord) break;
                        JObject added = JObject.Parse(body);
                        added["id"] = Guid.NewGuid().ToString();
                        added["created"] = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
                        list.Add(added);
                        status = 201;
                        return Success(new JObject { ["id"] = added["id"] });
                    case "PUT":
                        if (!isRecord) break;
                        record.Merge(JObject.Parse(body));
                        record["id"] = segments[segments.Length - 1];
                        return Success(record);
                    case "DELETE":
                        if (!isRecord) break;
                        list.Remove(record);
                        return Success(new JArray());
                }
                status = 405;
                return Failure("Method Not Allowed");
            }
        }

        private static JObject Success(JToken data) => new JObject { ["success"] = true, ["data"] = data };

        private static JObject Failure(string message) => new JObject { ["success"] = false, ["data"] = new JObject { ["message"] = message } };

        public void Dispose()
        {
            if (_listener.IsListening) _listener.Stop();
            _listener.Close();
        }
    }
}
