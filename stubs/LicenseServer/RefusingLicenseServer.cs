// Stand-in for the vendor's licence web service (api/Licens/...). It knows no licence: every
// request, whatever its path or key, is answered 401 Unauthorized with an empty body, so the
// program's licence client sees a refused licence and the licence stays in force.
using System;
using System.Net;
using System.Threading;

namespace LicenseServer
{
    public sealed class RefusingLicenseServer : IDisposable
    {
        public const string DefaultPrefix = "http://127.0.0.1:5480/";

        private readonly HttpListener _listener = new HttpListener();
        private Thread _thread;

        /// <summary>Number of requests answered (all refused).</summary>
        public int Refused { get; private set; }

        public string Prefix { get; }

        public RefusingLicenseServer(string prefix = DefaultPrefix)
        {
            Prefix = prefix.EndsWith("/") ? prefix : prefix + "/";
            _listener.Prefixes.Add(Prefix);
        }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true, Name = "RefusingLicenseServer" };
            _thread.Start();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return; // stopped
                }
                try
                {
                    context.Request.InputStream.Close();
                    context.Response.StatusCode = (int)HttpStatusCode.Unauthorized;
                    context.Response.ContentLength64 = 0;
                    context.Response.Close();
                    Refused++;
                }
                catch (Exception)
                {
                    // the client went away; nothing to answer
                }
            }
        }

        public void Stop()
        {
            if (_listener.IsListening) _listener.Stop();
            _listener.Close();
        }

        public void Dispose()
        {
            Stop();
        }
    }
}
