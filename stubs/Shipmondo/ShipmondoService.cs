// Stand-in for the Shipmondo REST API (v3) that 003 Shipmondo's screens call: carriers, products and package types
// for a country pair, the print clients' printers, the account balance, and shipments booked and listed. It holds
// the account (user and key of HTTP Basic authentication, balance), the products it is given (each of a carrier, for
// a sender/receiver country pair, with its required fields, services, package types and price) and the printers it
// is given. A shipment is checked against its product as the API checks it (known product for the countries, the
// receiver's address, the product's and chosen services' required fields, parcels with the required parcel fields,
// a balance that covers the price); a valid one is kept under a new id and its price drawn from the balance, an
// invalid one is answered 422 with the reason.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Shipmondo
{
    public sealed class ShipmondoService : IDisposable
    {
        public const string DefaultPrefix = "http://127.0.0.1:5490/api/public/v3/";

        public sealed class Service
        {
            public string Code, Name, RequiredFields;
            public bool OwnAgreementRequired, Required;
        }

        public sealed class Product
        {
            public string Code, Name, RequiredFields = "", RequiredParcelFields = "";
            public bool OwnAgreementAvailable;
            public decimal Price;
            public List<Service> Services = new List<Service>();
            public Dictionary<string, string> PackageTypes = new Dictionary<string, string>();
            internal string CarrierCode, CarrierName, SenderCountry, ReceiverCountry;
        }

        private readonly HttpListener _listener = new HttpListener();
        private readonly List<Product> _products = new List<Product>();
        private readonly object _lock = new object();
        private Thread _thread;
        private long _nextId = 1;

        public string Prefix { get; }
        public string User { get; set; } = "";
        public string Key { get; set; } = "";
        public decimal Balance { get; set; } = 1000m;
        public string Currency { get; set; } = "DKK";

        /// <summary>The print clients' printers: hostname, printer, name, label format.</summary>
        public List<string[]> Printers { get; } = new List<string[]>();

        /// <summary>The shipments booked, as they were sent, with the id, price and time they were given.</summary>
        public List<JObject> Shipments { get; } = new List<JObject>();

        public ShipmondoService(string prefix = DefaultPrefix)
        {
            Prefix = prefix.EndsWith("/") ? prefix : prefix + "/";
            _listener.Prefixes.Add(Prefix);
        }

        public void AddProduct(string carrierCode, string carrierName, string senderCountry, string receiverCountry, Product product)
        {
            product.CarrierCode = carrierCode;
            product.CarrierName = carrierName;
            product.SenderCountry = senderCountry;
            product.ReceiverCountry = receiverCountry;
            lock (_lock) _products.Add(product);
        }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true, Name = "ShipmondoService" };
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
                int status = 200;
                object reply;
                try
                {
                    string body;
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        body = reader.ReadToEnd();
                    lock (_lock)
                        reply = Answer(context.Request, body, ref status);
                }
                catch (Exception ex)
                {
                    status = 400;
                    reply = new { error = ex.Message };
                }
                byte[] data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(reply));
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = data.Length;
                context.Response.OutputStream.Write(data, 0, data.Length);
                context.Response.Close();
            }
        }

        private object Answer(HttpListenerRequest request, string body, ref int status)
        {
            string expected = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(User + ":" + Key));
            if (request.Headers["Authorization"] != expected)
            {
                status = 401;
                return new { error = "Unauthorized" };
            }
            string path = request.Url.AbsolutePath.Substring(new Uri(Prefix).AbsolutePath.Length).Trim('/');
            var q = request.QueryString;
            IEnumerable<Product> pair = _products.Where(p => p.SenderCountry == q["sender_country_code"] && p.ReceiverCountry == q["receiver_country_code"]);
            switch (request.HttpMethod + " " + path)
            {
                case "GET carriers":
                    return pair.GroupBy(p => p.CarrierCode).Select(g => new { code = g.Key, name = g.First().CarrierName }).ToList();
                case "GET products":
                    return pair.Where(p => p.CarrierCode == q["carrier_code"]).Select(p => new
                    {
                        code = p.Code, name = p.Name, own_agreement_available = p.OwnAgreementAvailable,
                        required_fields = p.RequiredFields, required_parcel_fields = p.RequiredParcelFields,
                        available_services = p.Services.Select(ServiceJson).ToList(),
                        required_services = p.Services.Where(s => s.Required).Select(ServiceJson).ToList()
                    }).ToList();
                case "GET package_types":
                    return pair.Where(p => p.Code == q["product_code"]).SelectMany(p => p.PackageTypes).Select(t => new { code = t.Key, description = t.Value }).ToList();
                case "GET printers":
                    return Printers.Select(p => new { hostname = p[0], printer = p[1], name = p[2], label_format = p[3] }).ToList();
                case "GET account/balance":
                    return new { amount = Balance, currency_code = Currency };
                case "GET shipments":
                    return Shipments;
                case "POST shipments":
                    JObject shipment = JObject.Parse(body);
                    string refused = Check(shipment, out Product product);
                    if (refused != null)
                    {
                        status = 422;
                        return new { error = refused };
                    }
                    decimal price = product.Price * shipment["parcels"].Sum(p => Math.Max(1, (int?)p["quantity"] ?? 1));
                    if (price > Balance)
                    {
                        status = 422;
                        return new { error = "Insufficient balance" };
                    }
                    Balance -= price;
                    shipment["id"] = _nextId++;
                    shipment["price"] = price;
                    shipment["source_type"] = "api";
                    shipment["created_at"] = DateTime.Now;
                    Shipments.Add(shipment);
                    status = 201;
                    return shipment;
            }
            status = 404;
            return new { error = "Not found: " + request.HttpMethod + " " + path };
        }

        private static object ServiceJson(Service s) =>
            new { code = s.Code, name = s.Name, required_fields = s.RequiredFields, own_agreement_required = s.OwnAgreementRequired };

        // The reason the API refuses the shipment, or null.
        private string Check(JObject shipment, out Product found)
        {
            string code = (string)shipment["product_code"];
            JToken sender = shipment["sender"], receiver = shipment["receiver"];
            Product product = found = _products.FirstOrDefault(p => p.Code == code && p.SenderCountry == (string)sender?["country_code"] && p.ReceiverCountry == (string)receiver?["country_code"]);
            if (product == null)
                return "Unknown product " + code + " for these countries";
            foreach (string field in new[] { "name", "address1", "zipcode", "city" })
                if (string.IsNullOrEmpty((string)receiver[field]))
                    return "receiver." + field + " is required";
            string[] services = ((string)shipment["service_codes"] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string s in services.Where(s => !product.Services.Any(x => x.Code == s)))
                return "Unknown service " + s;
            IEnumerable<string> required = product.RequiredFields.Split(',')
                .Concat(product.Services.Where(s => s.Required || services.Contains(s.Code)).SelectMany(s => (s.RequiredFields ?? "").Split(',')));
            foreach (string field in required.Where(f => f.StartsWith("receiver_") || f.StartsWith("sender_")))
            {
                int cut = field.IndexOf('_');
                if (string.IsNullOrEmpty((string)shipment[field.Substring(0, cut)][field.Substring(cut + 1)]))
                    return field + " is required";
            }
            JArray parcels = shipment["parcels"] as JArray;
            if (parcels == null || parcels.Count == 0)
                return "parcels are required";
            foreach (string field in product.RequiredParcelFields.Split(',').Where(f => f != ""))
            {
                string name = field == "weight_kg" ? "weight" : field;
                if (parcels.Any(p => p[name] == null || (p[name].Type == JTokenType.Integer ? (int)p[name] <= 0 : string.IsNullOrEmpty((string)p[name]))))
                    return "parcels." + name + " is required";
            }
            return null;
        }

        public void Dispose()
        {
            if (_listener.IsListening) _listener.Stop();
            _listener.Close();
        }
    }
}
