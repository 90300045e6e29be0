// Stand-in for the IDSolution document exchange API (REST, JSON) that 003 IDSolutionAPI calls. It knows one API key
// (header "ApiKey") and the documents it was given, each with a direction, a status code and its instances (the
// document in each format, e.g. OIOUBL XML). Documents are listed by status code and direction, read by id, and
// given a new status code.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace IDSolution
{
    public sealed class DocumentService : IDisposable
    {
        public const string DefaultPrefix = "http://127.0.0.1:15021/";

        private readonly HttpListener _listener = new HttpListener();
        private Thread _thread;

        public string ApiKey { get; set; } = "";

        /// <summary>The documents held, by id, as the API gives them (outbound, statusCode, senderIdent, instances, ...).</summary>
        public ConcurrentDictionary<string, JObject> Documents { get; } = new ConcurrentDictionary<string, JObject>();

        public string Prefix { get; }

        public DocumentService(string prefix = DefaultPrefix)
        {
            Prefix = prefix.EndsWith("/") ? prefix : prefix + "/";
            _listener.Prefixes.Add(Prefix);
        }

        /// <summary>
        /// Keeps an inbound document from the sender (its VAT number) with the given status code and its instances
        /// (format, content). Returns its new id.
        /// </summary>
        public string Add(string senderIdent, int statusCode, IDictionary<string, string> instances)
        {
            string id = Guid.NewGuid().ToString();
            Documents[id] = new JObject(
                new JProperty("id", id), new JProperty("outbound", false), new JProperty("senderIdent", senderIdent),
                new JProperty("statusCode", statusCode.ToString()),
                new JProperty("instances", new JArray(instances.Select(i => new JObject(
                    new JProperty("documentInstanceID", Guid.NewGuid().ToString()), new JProperty("documentFormat", i.Key), new JProperty("documentValue", i.Value))))));
            return id;
        }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true, Name = "IDSolutionDocumentService" };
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
                try { reply = Answer(context.Request, ref status); }
                catch (Exception ex)
                {
                    status = 400;
                    reply = new JObject(new JProperty("error", ex.Message));
                }
                byte[] body = Encoding.UTF8.GetBytes(reply.ToString());
                context.Response.StatusCode = status;
                context.Response.KeepAlive = false;
                context.Response.ContentType = "application/json";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private JToken Answer(HttpListenerRequest request, ref int status)
        {
            if (ApiKey == "" || request.Headers["ApiKey"] != ApiKey)
            {
                status = 401;
                return new JObject(new JProperty("error", "unauthorized"));
            }
            string path = request.Url.AbsolutePath.TrimEnd('/');
            Dictionary<string, string> query = request.Url.Query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(p => p.Split(new[] { '=' }, 2)).ToDictionary(p => Uri.UnescapeDataString(p[0]).ToLowerInvariant(), p => p.Length > 1 ? Uri.UnescapeDataString(p[1]) : "");
            if (request.HttpMethod == "GET" && path.EndsWith("/documents/get"))
            {
                bool outbound = bool.Parse(query["outbound"]);
                return new JArray(Documents.Values.Where(d => (bool)d["outbound"] == outbound && (string)d["statusCode"] == query["statuscode"])
                    .Select(d => { var head = (JObject)d.DeepClone(); head.Remove("instances"); return head; }));
            }
            if (query.TryGetValue("documentid", out string id) && Documents.TryGetValue(id, out JObject document))
            {
                if (request.HttpMethod == "GET" && path.EndsWith("/document/get")) return document;
                if (request.HttpMethod == "PATCH" && path.EndsWith("/document/statuscode/update"))
                {
                    document["statusCode"] = int.Parse(query["statuscode"]).ToString();
                    return new JObject(new JProperty("id", id), new JProperty("statusCode", document["statusCode"]));
                }
            }
            status = 404;
            return new JObject(new JProperty("error", "not found"));
        }

        public void Dispose()
        {
            if (_listener.IsListening) _listener.Stop();
            _listener.Close();
        }
    }
}
