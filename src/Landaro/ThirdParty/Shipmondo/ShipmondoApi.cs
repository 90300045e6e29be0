/*
 * Wraps the Shipmondo REST API for the shipment screen. ShipmondoClient builds every request: the
 * base address comes from ServiceSettings, or from the sandbox or live address by
 * ShipmondoParameters.TestMode. It adds Basic credentials and an optional Json.NET body, and
 * returns the response as UTF-8 text. The service classes add a path and query string and
 * deserialize the reply into the lowercase classes, whose property names are the API's JSON keys.
 * A null result becomes an empty list or a new object. Shipment.Create and PrintClient.AllPrinters
 * catch WebException; the other calls pass it to the caller.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Landaro.Parameters;
using Newtonsoft.Json;

namespace Landaro.ThirdParty.Shipmondo
{
    /// <summary>
    /// An address on a shipment (sender or receiver), named as the Shipmondo API names its fields.
    /// </summary>
    public class ShipmentAddress
    {
        /// <summary>
        /// Create serializes Sender and Receiver as they stand, so these property names are the
        /// JSON keys the API receives.
        /// </summary>
        public string name { get; set; }
        public string attention { get; set; }
        public string address1 { get; set; }
        public string address2 { get; set; }
        public string zipcode { get; set; }
        public string city { get; set; }
        public string country_code { get; set; }
        public string email { get; set; }
        public string phone { get; set; }
        public string mobile { get; set; }
        public string instruction { get; set; }
    }

    /// <summary>
    /// One parcel line of the shipment screen; Id tells the grid rows apart.
    /// </summary>
    public class ShipmentParcel
    {
        /// <summary>
        /// Each instance gets its own Guid. Create sends neither Id nor Name to the API.
        /// </summary>
        public Guid Id { get; set; } = Guid.NewGuid();
        public string Name { get; set; }
        public int Quantity { get; set; }
        public int Height { get; set; }
        public int Length { get; set; }
        public int Width { get; set; }
        /// <summary>
        /// Create sends this as "weight" with no unit conversion.
        /// </summary>
        public int WeightInGram { get; set; }
        public string Packaging { get; set; }
        public string Content { get; set; }
    }

    /// <summary>
    /// The shipment to be booked: addresses, product, services, parcels and print settings.
    /// </summary>
    public class ShipmentProperties
    {
        /// <summary>
        /// Create sends this as test_mode. It is separate from ShipmondoParameters.TestMode, which
        /// picks the base address.
        /// </summary>
        public bool TestMode { get; set; }
        public bool OwnAgreement { get; set; }
        public string LabelFormat { get; set; }
        public bool AutomaticSelectServicePoint { get; set; }
        public string CarrierCode { get; set; }
        public string ProductCode { get; set; }
        /// <summary>
        /// Create joins these with commas into one string. A null list becomes an empty string.
        /// </summary>
        public List<string> ServiceCodes { get; set; } = new List<string>();
        public string Reference { get; set; }
        public string Contents { get; set; }
        public bool Print { get; set; }
        /// <summary>
        /// Create uses only the first entry, and only when Print is true.
        /// </summary>
        public List<string> PrintAt { get; set; } = new List<string>();
        public ShipmentAddress Sender { get; set; } = new ShipmentAddress();
        public ShipmentAddress Receiver { get; set; } = new ShipmentAddress();
        public List<ShipmentParcel> Parcels { get; set; } = new List<ShipmentParcel>();
    }

    /// <summary>
    /// Read from the "carriers" endpoint by AvailableCarriers.
    /// </summary>
    public class Carrier
    {
        public string code { get; set; }
        public string name { get; set; }
    }

    public class AvailableService
    {
        public string code { get; set; }
        public string name { get; set; }
        public string required_fields { get; set; }
        public bool own_agreement_required { get; set; }
    }

    /// <summary>
    /// Read from "products" by AllProducts. The service lists start empty, so they stay empty when
    /// the JSON leaves them out.
    /// </summary>
    public class CarrierProduct
    {
        public string code { get; set; }
        public string name { get; set; }
        public bool own_agreement_available { get; set; }
        public string required_fields { get; set; }
        public string required_parcel_fields { get; set; }
        public List<AvailableService> available_services { get; set; } = new List<AvailableService>();
        public List<AvailableService> required_services { get; set; } = new List<AvailableService>();
    }

    public class PackageType
    {
        public string code { get; set; }
        public string description { get; set; }
    }

    public class Printer
    {
        public string hostname { get; set; }
        public string printer { get; set; }
        public string name { get; set; }
        public string label_format { get; set; }
    }

    /// <summary>
    /// Create reads one of these from the POST reply, and ShipmentList reads a list. created_at
    /// stays null when the reply has no value.
    /// </summary>
    public class ShipmentCreated
    {
        public long id { get; set; }
        public ShipmentAddress receiver { get; set; }
        public string source_type { get; set; }
        public decimal price { get; set; }
        public DateTime? created_at { get; set; }
    }

    /// <summary>
    /// Account.Balance returns a new one (amount 0, currency null) when the reply deserializes to
    /// null.
    /// </summary>
    public class Balance
    {
        public decimal amount { get; set; }
        public string currency_code { get; set; }
    }

    /// <summary>
    /// Calls to the Shipmondo REST API (v3) with the user and key of ShipmondoParameters. The address
    /// is appSettings "ShipmondoUrl"; without it, the sandbox in test mode, else the live API.
    /// </summary>
    internal static class ShipmondoClient
    {
        /// <summary>
        /// Read again on every request, so a change of TestMode takes effect on the next call. Url
        /// ensures a trailing "/", so paths are given without a leading slash.
        /// </summary>
        internal static string BaseUrl() =>
            ServiceSettings.Url("ShipmondoUrl", ShipmondoParameters.TestMode ? "https://sandbox.shipmondo.com/api/public/v3/" : "https://app.shipmondo.com/api/public/v3/");

        internal static string Send(string method, string path, object body = null)
        {
            // The path is appended as given, including any query string built by Query.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(BaseUrl() + path);
            request.Method = method;
            request.Accept = "application/json";
            // The header value is the Base64 of the UTF-8 text "user:key".
            request.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(ShipmondoParameters.User + ":" + ShipmondoParameters.Key));
            // Only callers with a body set the content type and length. These must be set before
            // the request stream is opened. GET passes none.
            if (body != null)
            {
                byte[] data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(body));
                request.ContentType = "application/json";
                request.ContentLength = data.Length;
                using (Stream s = request.GetRequestStream())
                    s.Write(data, 0, data.Length);
            }
            // GetResponse throws WebException on an error status, so API refusals reach the caller
            // as exceptions.
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                return reader.ReadToEnd();
        }

        /// <summary>
        /// An empty reply or the JSON literal null yields default(T), which callers replace with an
        /// empty value.
        /// </summary>
        internal static T Get<T>(string path)
        {
            return JsonConvert.DeserializeObject<T>(Send("GET", path));
        }

        /// <summary>
        /// Pairs alternate key and value. An odd trailing key is dropped. Only values are escaped,
        /// and a null value becomes empty. For example, ("a", "DK", "b", null) gives
        /// "?a=DK&amp;b=", and no pairs give "?".
        /// </summary>
        internal static string Query(params string[] pairs)
        {
            List<string> parts = new List<string>();
            for (int i = 0; i + 1 < pairs.Length; i += 2)
                parts.Add(pairs[i] + "=" + Uri.EscapeDataString(pairs[i + 1] ?? ""));
            return "?" + string.Join("&", parts);
        }
    }

    /// <summary>
    /// Carriers, their products and package types for a sender/receiver country pair.
    /// </summary>
    public static class CarriersProductService
    {
        public static List<Carrier> AvailableCarriers(string senderCountry, string receiverCountry)
        {
            // The country codes are passed as given. A null reply becomes an empty list, and a
            // WebException goes to the caller.
            return ShipmondoClient.Get<List<Carrier>>("carriers" + ShipmondoClient.Query("sender_country_code", senderCountry, "receiver_country_code", receiverCountry)) ?? new List<Carrier>();
        }

        public static List<CarrierProduct> AllProducts(string senderCountry, string receiverCountry, string carrierCode)
        {
            return ShipmondoClient.Get<List<CarrierProduct>>("products" + ShipmondoClient.Query("sender_country_code", senderCountry, "receiver_country_code", receiverCountry, "carrier_code", carrierCode)) ?? new List<CarrierProduct>();
        }

        public static List<PackageType> AvailablePackageTypes(string productCode, string senderCountry, string receiverCountry)
        {
            return ShipmondoClient.Get<List<PackageType>>("package_types" + ShipmondoClient.Query("product_code", productCode, "sender_country_code", senderCountry, "receiver_country_code", receiverCountry)) ?? new List<PackageType>();
        }
    }

    /// <summary>
    /// The printers of the account's print clients.
    /// </summary>
    public static class PrintClient
    {
        /// <summary>
        /// The only lookup that turns a WebException into an empty list instead of throwing.
        /// </summary>
        public static List<Printer> AllPrinters()
        {
            try
            {
                return ShipmondoClient.Get<List<Printer>>("printers") ?? new List<Printer>();
            }
            catch (WebException)
            {
                return new List<Printer>();
            }
        }
    }

    public static class Account
    {
        public static Balance Balance()
        {
            // The type is qualified because, inside Account, the simple name Balance resolves to
            // this method.
            return ShipmondoClient.Get<Shipmondo.Balance>("account/balance") ?? new Shipmondo.Balance();
        }
    }

    /// <summary>
    /// Books shipments and lists the booked ones.
    /// </summary>
    public static class Shipment
    {
        /// <summary>
        /// Books the shipment; the list holds the created shipment, or is empty when the API
        /// refuses it (the error is shown).
        /// </summary>
        public static List<ShipmentCreated> Create(ShipmentProperties shipment)
        {
            List<ShipmentCreated> created = new List<ShipmentCreated>();
            // The body is a dictionary so its keys are exactly the API field names. Parcels are
            // projected to the API fields, leaving out Id and Name.
            var body = new Dictionary<string, object>
            {
                ["test_mode"] = shipment.TestMode,
                ["own_agreement"] = shipment.OwnAgreement,
                ["label_format"] = shipment.LabelFormat,
                ["product_code"] = shipment.ProductCode,
                ["service_codes"] = string.Join(",", shipment.ServiceCodes ?? new List<string>()),
                ["reference"] = shipment.Reference,
                ["contents"] = shipment.Contents,
                ["automatic_select_service_point"] = shipment.AutomaticSelectServicePoint,
                ["sender"] = shipment.Sender,
                ["receiver"] = shipment.Receiver,
                ["parcels"] = shipment.Parcels.Select(p => new Dictionary<string, object>
                {
                    ["quantity"] = p.Quantity,
                    ["weight"] = p.WeightInGram,
                    ["length"] = p.Length,
                    ["width"] = p.Width,
                    ["height"] = p.Height,
                    ["packaging"] = p.Packaging,
                    ["content"] = p.Content
                }).ToList()
            };
            // PrintAt holds "(hostname/printer/name/label_format)" as the shipment screen lists it.
            if (shipment.Print && shipment.PrintAt != null && shipment.PrintAt.Count > 0)
            {
                // For example, "(host1/Zebra/Office/zpl)" loses its outer parentheses and splits
                // into host1, Zebra, Office and zpl. The third part is not used. With fewer parts,
                // printer_name is empty and label_format falls back to the shipment's LabelFormat.
                string[] printer = shipment.PrintAt[0].Trim('(', ')').Split('/');
                body["print"] = true;
                body["print_at"] = new Dictionary<string, object>
                {
                    ["host_name"] = printer[0],
                    ["printer_name"] = printer.Length > 1 ? printer[1] : "",
                    ["label_format"] = printer.Length > 3 ? printer[3] : shipment.LabelFormat
                };
            }
            try
            {
                // The POST reply is a single shipment. A null result is not added, so the list
                // stays empty.
                ShipmentCreated one = JsonConvert.DeserializeObject<ShipmentCreated>(ShipmondoClient.Send("POST", "shipments", body));
                if (one != null)
                    created.Add(one);
            }
            catch (WebException ex)
            {
                // Only WebException is caught and shown. A reply that is not valid JSON still
                // throws to the caller.
                Landaro.Utilities.Log_files.DebugErrorDialoge("", ex);
            }
            return created;
        }

        public static List<ShipmentCreated> ShipmentList()
        {
            // The path carries no query parameters, so the result is whatever one GET of
            // "shipments" returns.
            return ShipmondoClient.Get<List<ShipmentCreated>>("shipments") ?? new List<ShipmentCreated>();
        }
    }
}
