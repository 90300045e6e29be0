// Stand-in for the field-service app's REST API (JSON) that 003 LandaroMobileAPI calls for the mobile sync. It knows
// one account (identifier, password and the account's employee id): POST Login gives a new bearer token with the
// employee id, GET Logout ends the token it carries; every other request must carry a token that it gave (401).
// It holds records by collection, the collection being the path's first segment in any case ("Customers",
// "Addresses", "Employees", "WorkOrders", …, and the "Departments" and "Companies" that employees belong to).
// A GET of a collection, or of its "Company" and "simple" lists (the account's company: all its records), lists its
// records; a GET of "<collection>/<id>" gives one (404 when there is none); POST adds the record sent under a new
// id; PUT and PATCH ("<collection>/<id>[/<field>]") merge the fields sent into the record; DELETE removes it.
// Each record goes out with every "<name>Id" field that names a held record also given as "<name>": that record
// (a customer's address, an employee's department and its company, a work order's customer).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace LandaroMobileApi
{
    public sealed class MobileApiService : IDisposable
    {
        public const string DefaultPrefix = "http://127.0.0.1:1594/api/";

        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, List<JObject>> _collections = new Dictionary<string, List<JObject>>(StringComparer.OrdinalIgnoreCase);
        private readonly HashSet<string> _tokens = new HashSet<string>();
        private string _identifier, _password, _employeeId;
        private Thread _thread;

        public string Prefix { get; }

        public MobileApiService(string prefix = DefaultPrefix)
        {
            Prefix = prefix.EndsWith("/") ? prefix : prefix + "/";
            _listener.Prefixes.Add(Prefix);
        }

        /// <summary>The account that logs in: its identifier, password and the id of its employee.</summary>
        public void Account(string identifier, string password, string employeeId)
        {
            _identifier = identifier;
            _password = password;
            _employeeId = employeeId;
        }

        /// <summary>Adds a record to a collection (an id is given when it has none) and returns it.</summary>
        public JObject Add(string collection, object record)
        {
            JObject item = JObject.FromObject(record);
            if (string.IsNullOrEmpty((string)item["id"])) item["id"] = Guid.NewGuid().ToString();
            lock (_collections) List(collection).Add(item);
            return item;
        }

        /// <summary>The records a collection holds, as they were sent.</summary>
        public JObject[] Items(string collection)
        {
            lock (_collections) return List(collection).ToArray();
        }

        private List<JObject> List(string collection)
        {
            if (!_collections.TryGetValue(collection, out List<JObject> list)) _collections[collection] = list = new List<JObject>();
            return list;
        }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true, Name = "MobileApiService" };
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
                JToken reply;
                try
                {
                    string body;
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        body = reader.ReadToEnd();
                    string path = context.Request.Url.AbsolutePath.Substring(new Uri(Prefix).AbsolutePath.Length).Trim('/');
                    string authorization = context.Request.Headers["Authorization"] ?? "";
                    string token = authorization.StartsWith("Bearer ") ? authorization.Substring(7) : "";
                    lock (_collections)
                        reply = Answer(context.Request.HttpMethod, path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries), token, body, ref status);
                }
                catch (Exception ex)
                {
                    status = 400;
                    reply = Message(ex.Message);
                }
                byte[] bytes = Encoding.UTF8.GetBytes(reply.ToString());
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private JToken Answer(string method, string[] segments, string token, string body, ref int status)
        {
            if (segments.Length == 1 && method == "POST" && segments[0].Equals("Login", StringComparison.OrdinalIgnoreCase))
            {
                JObject login = JObject.Parse(body);
                if (_identifier == null || (string)login["identifier"] != _identifier || (string)login["password"] != _password)
                {
                    status = 401;
                    return Message("Wrong identifier or password");
                }
                string issued = Guid.NewGuid().ToString("N");
                _tokens.Add(issued);
                return new JObject { ["token"] = issued, ["employeeId"] = _employeeId };
            }
            if (segments.Length == 1 && method == "GET" && segments[0].Equals("Logout", StringComparison.OrdinalIgnoreCase))
            {
                _tokens.Remove(token);
                return new JObject();
            }
            if (!_tokens.Contains(token))
            {
                status = 401;
                return Message("Unauthorized");
            }
            if (segments.Length == 0)
            {
                status = 404;
                return Message("Not Found");
            }
            List<JObject> list = List(segments[0]);
            bool isList = segments.Length == 1 || (segments.Length == 2 && (segments[1].Equals("Company", StringComparison.OrdinalIgnoreCase) || segments[1].Equals("simple", StringComparison.OrdinalIgnoreCase)));
            if (isList)
            {
                switch (method)
                {
                    case "GET":
                        return new JArray(list.Select(r => Expand(r, 3)));
                    case "POST":
                        if (segments.Length > 1) break;
                        JObject added = JObject.Parse(body);
                        added["id"] = Guid.NewGuid().ToString();
                        list.Add(added);
                        status = 201;
                        return Expand(added, 3);
                }
            }
            else
            {
                JObject record = list.FirstOrDefault(r => (string)r["id"] == segments[1]);
                if (record == null)
                {
                    status = 404;
                    return Message("Not Found");
                }
                switch (method)
                {
                    case "GET":
                        if (segments.Length == 2) return Expand(record, 3);
                        break;
                    case "PUT":
                    case "PATCH":
                        if (segments.Length > 3 || (segments.Length == 3 && method == "PUT")) break;
                        record.Merge(JObject.Parse(body));
                        record["id"] = segments[1];
                        return Expand(record, 3);
                    case "DELETE":
                        if (segments.Length > 2) break;
                        list.Remove(record);
                        return new JObject();
                }
            }
            status = 405;
            return Message("Method Not Allowed");
        }

        /// <summary>
        /// The record with each "&lt;name&gt;Id" field that names a held record also given as "&lt;name&gt;", to depth
        /// levels.
        /// </summary>
        private JObject Expand(JObject record, int depth)
        {
            JObject copy = (JObject)record.DeepClone();
            if (depth == 0) return copy;
            foreach (JProperty field in record.Properties())
            {
                if (field.Name.Length <= 2 || !field.Name.EndsWith("Id", StringComparison.Ordinal) || field.Value.Type != JTokenType.String) continue;
                string id = (string)field.Value;
                JObject named = id == "" ? null : _collections.Values.SelectMany(l => l).FirstOrDefault(r => (string)r["id"] == id);
                if (named != null && named != record) copy[field.Name.Substring(0, field.Name.Length - 2)] = Expand(named, depth - 1);
            }
            return copy;
        }

        private static JObject Message(string message) => new JObject { ["message"] = message };

        public void Dispose()
        {
            if (_listener.IsListening) _listener.Stop();
            _listener.Close();
        }
    }
}
