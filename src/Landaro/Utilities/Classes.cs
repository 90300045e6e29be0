/*
 * Looks up a company by number over an HTTP search service and turns the first hit into readable
 * strings. The file also holds plain property-bag classes whose fields get their defaults at
 * construction. CVRData and CVRData_old do all of their work in the constructor. It calls
 * get_data, which builds a JSON term query with json, sends it with HTTP Basic credentials, walks
 * the hits in the reply and fills private fields that callers then read through properties. A
 * failure inside the guarded block shows an error message box and stops filling at the failing
 * step. CVR_exist stays false unless the reply held at least one hit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net;

namespace Landaro.Utilities
{

    /// <summary>
    /// Each instance holds the result of one lookup. The fields are filled as a side effect of
    /// construction, and the properties only expose them. The setters let callers overwrite any
    /// value afterwards without a new request.
    /// </summary>
    public class CVRData
    {
        /// <summary>
        /// Every field starts as an empty string or false. get_data overwrites only the values it
        /// reaches in the reply, so a lookup with no hits, or one that fails early, leaves these
        /// defaults in place.
        /// </summary>
        private String cvr_no = "";
        private Boolean cvr_exist = false;
        private String name = "";
        private String addresse = "";
        private String zipcode_town = "";
        private String phone = "";
        private String mobil = "";
        private String fax = "";
        private String email = "";
        private String homepage = "";

        /// <summary>
        /// The lookup runs synchronously. Construction blocks until the service answers or the
        /// request fails, and network errors surface only as a message box, not as an exception to
        /// the caller.
        /// </summary>
        public CVRData(String CVR_No)
        {
            get_data(CVR_No);
        }

        /// <summary>
        /// The request is a POST with a JSON body, Basic authorization and a content type of
        /// application/json. The reply is read as JSON and descended through
        /// hits.hits[0]._source.Vrvirksomhed. The contact loop only fills fields that are still
        /// empty, so calling this again on the same instance keeps the email, homepage, phone and
        /// mobile values found by the first call.
        /// </summary>
        public void get_data(String CVR_No)
        {
            // The query goes to the service's _search endpoint as a POST body, not as URL
            // parameters.
            Uri uri = new Uri("https://distribution.virk.dk/cvr-permanent/virksomhed/_search");

            HttpWebRequest httpRequest = WebRequest.Create(uri) as HttpWebRequest;
            httpRequest.ContentType = "application/json"; //Structure of the request
            httpRequest.Method = "POST"; 

            String Username = "CVR_USERNAME_PLACEHOLDER";
            String Password = "CVR_PASSWORD_PLACEHOLDER";
            // Basic authorization is "name:password" encoded as ASCII bytes and then as Base64,
            // sent as "Basic <base64>". ASCII encoding turns any non-ASCII character in either
            // part into '?', so such credentials would not match on the server.
            String encoded = String.Format("{0}:{1}", Username, Password);
            encoded = Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(encoded));
            httpRequest.Headers["Authorization"] = string.Format("{0} {1}", "Basic", encoded);

            try
            {
            // Writing the body opens the connection. It sits inside the try, so DNS, TLS or
            // connection errors here also end in the message box. The writer must be disposed
            // before GetResponse is called on the same request.
            using (StreamWriter streamWriter = new StreamWriter(httpRequest.GetRequestStream()))
            {
                //For standard api
                streamWriter.Write(json(CVR_No));
                streamWriter.Flush();
                streamWriter.Close();
            }

                // SSL connection fail workaround
                try
                {
                    HttpWebRequest httpRequest1 = WebRequest.Create(uri) as HttpWebRequest;
                    httpRequest1.ContentType = "application/json"; //Structure of the request
                    httpRequest1.Method = "POST";
                    httpRequest1.Headers["Authorization"] = string.Format("{0} {1}", "Basic", encoded);
                    using (StreamWriter streamWriter = new StreamWriter(httpRequest1.GetRequestStream()))
                    {
                        //For standard api
                        streamWriter.Write(json(CVR_No));
                        streamWriter.Flush();
                        streamWriter.Close();
                    }

                    HttpWebResponse httpResponse1 = httpRequest1.GetResponse() as HttpWebResponse;
                    if (httpResponse1 != null)
                        httpResponse1.Close();
                }
                catch (WebException e)
                {
                    if (e.Response != null)
                    {
                        using (StreamReader errorReader = new StreamReader(e.Response.GetResponseStream()))
                        {
                            String message = errorReader.ReadToEnd();
                        }
                    }
                }

                // GetResponse sends the request and throws WebException for non-success HTTP
                // statuses. The outer catch then turns that into the error message box.
                HttpWebResponse httpResponse = httpRequest.GetResponse() as HttpWebResponse;
                using (StreamReader responseStream = new StreamReader(httpResponse.GetResponseStream()))
                {
                    // Only the first line of the response body is read, and it is parsed as one
                    // JSON object.
                    JToken json = JObject.Parse(responseStream.ReadLine());

                    // The hit list sits two levels down, at hits.hits. If either level is missing,
                    // SelectToken returns null and the next call on it throws, which lands in the
                    // outer catch.
                    JToken data = json.SelectToken("hits"); //data.hits.hits
                    data = data.SelectToken("hits");

                    // At least one hit means the number was found. With zero hits every other
                    // field keeps its default.
                    cvr_exist = (data.Count() > 0) ? true : false;

                    if (cvr_exist)
                    {
                        // Only the first hit is used, even if the query matched several documents.
                        data = data[0];
                        data = data.SelectToken("_source");
                        data = data.SelectToken("Vrvirksomhed");

                        List<String> r = new List<String>();

                        // The number is read at the Vrvirksomhed level before data moves down to
                        // virksomhedMetadata. Every later path is relative to the metadata node,
                        // so moving this line below the next assignment would make this lookup
                        // return null and throw.
                        cvr_no = data.SelectToken("cvrNummer").ToString();

                        data = data.SelectToken("virksomhedMetadata");

                        name = (data.SelectToken("nyesteNavn.navn")).ToString();

                        // The address is built as street, space, house number, then optional
                        // pieces that are appended only when their value is a non-empty string.
                        // Example: vejnavn "Hovedgade", husnummerFra 10, bogstavFra "B",
                        // husnummerTil 12, bogstavTil "" and etage 2 give "Hovedgade 10B - 12 2.
                        // sal". A missing key makes SelectToken return null, and the ToString call
                        // then throws into the catch.
                        addresse = (data.SelectToken("nyesteBeliggenhedsadresse.vejnavn")).ToString() + " " + (data.SelectToken("nyesteBeliggenhedsadresse.husnummerFra")).ToString();
                        if ((data.SelectToken("nyesteBeliggenhedsadresse.bogstavFra")).ToString() != "")
                            addresse += (data.SelectToken("nyesteBeliggenhedsadresse.bogstavFra")).ToString();
                        if ((data.SelectToken("nyesteBeliggenhedsadresse.husnummerTil")).ToString() != "")
                            addresse += " - " + (data.SelectToken("nyesteBeliggenhedsadresse.husnummerTil")).ToString();
                        if ((data.SelectToken("nyesteBeliggenhedsadresse.bogstavTil")).ToString() != "")
                            addresse += (data.SelectToken("nyesteBeliggenhedsadresse.bogstavTil")).ToString();
                        if ((data.SelectToken("nyesteBeliggenhedsadresse.etage")).ToString() != "")
                            addresse += " " + (data.SelectToken("nyesteBeliggenhedsadresse.etage")).ToString() + ". sal";

                        // Postal code and district are joined with one space, for example 8000 and
                        // "Aarhus C" give "8000 Aarhus C".
                        zipcode_town = (data.SelectToken("nyesteBeliggenhedsadresse.postnummer")).ToString() + " " + (data.SelectToken("nyesteBeliggenhedsadresse.postdistrikt")).ToString();

                        foreach (JToken o in data.SelectToken("nyesteKontaktoplysninger"))
                        {
                            if (o.ToString().Contains("@") && string.IsNullOrEmpty(email))
                                email = o.ToString();
                            else if (o.ToString().Contains("www") && string.IsNullOrEmpty(homepage))
                                homepage = o.ToString();
                            else if (string.IsNullOrEmpty(phone))
                                phone = o.ToString();
                            else if (string.IsNullOrEmpty(mobil))
                                mobil = o.ToString();
                        }

                        r.Add("Navn: " + name);
                        r.Add("CVR-nummer: " + cvr_no);
                        r.Add("Adresse: " + addresse);
                        r.Add("Postnummer og by: " + zipcode_town);
                        r.Add("Telefon: " + phone);
                        r.Add("Fax: " + fax);
                        r.Add("Mail: " + email);
                        r.Add("Homepage: " + homepage);
                    }
                }

            }
            catch (Exception e)
            {
                // Any exception from the request, parsing or field extraction ends here. The
                // Danish text plus the exception message is shown in a modal error box, and
                // get_data returns normally.
                MessageBoxLandaroUtil.Show("Fejl!", "Fejlede med følgende: " + e.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds an Elasticsearch bool query with one must clause that matches the exact term on
        /// Vrvirksomhed.cvrNummer.
        /// </summary>
        private String json(String cvrNummer)
        {
            // JsonConvert.ToString quotes and escapes the input, so "12345678" is inserted as the
            // JSON string "12345678", and an embedded quote cannot break the body. A null input
            // becomes the literal null.
            String s = @" 
                {
                    ""query"": 
                    {
                        ""bool"": 
                        {
                            ""must"": 
                            [{
                                ""term"": 
                                {
                                    ""Vrvirksomhed.cvrNummer"": " + JsonConvert.ToString(cvrNummer) + @"
                                }
                            }]
                        }
                    }
                }";

            return s;
        }

        public string CVR_no
        {
            get { return cvr_no; }
            set { cvr_no = value; }
        }
        public bool CVR_exist
        {
            get { return cvr_exist; }
            set { cvr_exist = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string Addresse
        {
            get { return addresse; }
            set { addresse = value; }
        }
        public string Zipcode_Town
        {
            get { return zipcode_town; }
            set { zipcode_town = value; }
        }
        public string Phone
        {
            get { return phone; }
            set { phone = value; }
        }
        public string Mobil
        {
            get { return mobil; }
            set { mobil = value; }
        }
        public string Fax
        {
            get { return fax; }
            set { fax = value; }
        }
        public string Email
        {
            get { return email; }
            set { email = value; }
        }
        public string Homepage
        {
            get { return homepage; }
            set { homepage = value; }
        }
    }
    
        /// <summary>
        /// Same lookup and parsing as CVRData, but sent to a different endpoint with a flatter
        /// query built by its own json method. Fields, properties and the handling of contacts and
        /// address are identical.
        /// </summary>
        public class CVRData_old
        {
            /// <summary>
            /// Defaults are the same as in CVRData and are left untouched when no hit is found.
            /// </summary>
            private String cvr_no = "";
            private Boolean cvr_exist = false;
            private String name = "";
            private String addresse = "";
            private String zipcode_town = "";
            private String phone = "";
            private String mobil = "";
            private String fax = "";
            private String email = "";
            private String homepage = "";


            /// <summary>
            /// Unlike CVRData, a failure while writing the request body is not caught inside
            /// get_data. Such an error propagates out of this constructor.
            /// </summary>
            public CVRData_old(String CVR_No)
            {
                get_data(CVR_No);
            }

            public void get_data(String CVR_No)
            {
                // Create the web request  
                HttpWebRequest request = WebRequest.Create("http://distribution-legacy.virk.dk/cvr-permanent/_search") as HttpWebRequest;
                // The request is built the same way as in CVRData: a JSON POST with Basic
                // authorization from the credentials below.
                request.ContentType = "application/json";
                request.Method = "POST";

                String Username = "CVR_USERNAME_PLACEHOLDER";
                String Password = "CVR_PASSWORD_PLACEHOLDER";
                String encoded = String.Format("{0}:{1}", Username, Password);
                encoded = Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(encoded));
                request.Headers["Authorization"] = string.Format("{0} {1}", "Basic", encoded);

                // The body is written before the try block. Connection errors raised by
                // GetRequestStream therefore reach the caller instead of the message box.
                using (StreamWriter streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    // For legacy api
                    streamWriter.Write(json(CVR_No));
                    streamWriter.Flush();
                    streamWriter.Close();
                }

                try
                {

                    // From here on the steps match CVRData.get_data: parse the first line, check
                    // hits.hits, take the first hit and descend into Vrvirksomhed and then
                    // virksomhedMetadata.
                    HttpWebResponse response = request.GetResponse() as HttpWebResponse;
                    using (StreamReader responseStream = new StreamReader(response.GetResponseStream()))
                    {
                        JToken json = JObject.Parse(responseStream.ReadLine());

                        JToken data = json.SelectToken("hits"); //data.hits.hits
                        data = data.SelectToken("hits");

                        cvr_exist = (data.Count() > 0) ? true : false;

                        if (cvr_exist)
                        {
                            data = data[0];
                            data = data.SelectToken("_source");
                            data = data.SelectToken("Vrvirksomhed");

                            List<String> r = new List<String>();

                            cvr_no = data.SelectToken("cvrNummer").ToString();

                            // The cvrNummer lookup above must run before this reassignment,
                            // because the number lives one level above the metadata node.
                            data = data.SelectToken("virksomhedMetadata");

                            name = (data.SelectToken("nyesteNavn.navn")).ToString();

                            addresse = (data.SelectToken("nyesteBeliggenhedsadresse.vejnavn")).ToString() + " " + (data.SelectToken("nyesteBeliggenhedsadresse.husnummerFra")).ToString();
                            if ((data.SelectToken("nyesteBeliggenhedsadresse.bogstavFra")).ToString() != "")
                                addresse += (data.SelectToken("nyesteBeliggenhedsadresse.bogstavFra")).ToString();
                            if ((data.SelectToken("nyesteBeliggenhedsadresse.husnummerTil")).ToString() != "")
                                addresse +=  " - " + (data.SelectToken("nyesteBeliggenhedsadresse.husnummerTil")).ToString();
                            if ((data.SelectToken("nyesteBeliggenhedsadresse.bogstavTil")).ToString() != "")
                                addresse += (data.SelectToken("nyesteBeliggenhedsadresse.bogstavTil")).ToString();
                            if ((data.SelectToken("nyesteBeliggenhedsadresse.etage")).ToString() != "")
                                addresse += " " + (data.SelectToken("nyesteBeliggenhedsadresse.etage")).ToString() + ". sal";

                            zipcode_town = (data.SelectToken("nyesteBeliggenhedsadresse.postnummer")).ToString() + " " + (data.SelectToken("nyesteBeliggenhedsadresse.postdistrikt")).ToString();

                            // Same slot-filling rule as CVRData: "@" goes to email, "www" to
                            // homepage, and the rest fill phone, then mobil, each only while still
                            // empty.
                            foreach (JToken o in data.SelectToken("nyesteKontaktoplysninger")) 
                            {
                                if(o.ToString().Contains("@") && string.IsNullOrEmpty(email))
                                    email = o.ToString();
                                else if (o.ToString().Contains("www") && string.IsNullOrEmpty(homepage))
                                    homepage = o.ToString();
                                else if(string.IsNullOrEmpty(phone))
                                    phone = o.ToString();
                                else if(string.IsNullOrEmpty(mobil))
                                    mobil = o.ToString();
                            }
    
                            r.Add("Navn: " + name);
                            r.Add("CVR-nummer: " + cvr_no);
                            r.Add("Adresse: " + addresse);
                            r.Add("Postnummer og by: " + zipcode_town);
                            r.Add("Telefon: " + phone);
                            r.Add("Fax: " + fax);
                            r.Add("Mail: " + email);
                            r.Add("Homepage: " + homepage);
                        }
                    }
                
                }
                catch (Exception e)
                {
                    // Errors from GetResponse, parsing or field lookups are shown here, and the
                    // constructor then completes normally.
                    MessageBoxLandaroUtil.Show("Fejl!", "Fejlede med følgende: " + e.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            /// <summary>
            /// The query asks for at most one document ("from" 0, "size" 1) whose cvrNummer equals
            /// the term. An input that is all digits after trimming is inserted bare as a JSON
            /// number, so " 12345678 " becomes 12345678. Anything else, such as "12-34", is quoted
            /// and escaped from the untrimmed input. An empty or whitespace-only value also takes
            /// the quoted path, and null becomes the literal null.
            /// </summary>
            private String json(String cvrNummer)
            {
                // If legacy api is used than use this as return

                String term = (cvrNummer ?? "").Trim();
                // term.All is checked only after the length test, because All returns true for an
                // empty string and would otherwise insert nothing after the colon.
                term = (term.Length > 0 && term.All(char.IsDigit)) ? term : JsonConvert.ToString(cvrNummer);

                String s = @"
                {
                    ""from"" : 0, ""size"" : 1,
                    ""query"": 
                    {
                        ""term"": 
                        {
                            ""cvrNummer"": " + term + @"
                        }
                    }
                }";

                return s;
            }

            public string CVR_no
            {
                get { return cvr_no; }
                set { cvr_no = value; }
            }
            public bool CVR_exist
            {
                get { return cvr_exist;  }
                set { cvr_exist = value; }
            }
            public string Name
            {
                get { return name;  }
                set { name = value; }
            }
            public string Addresse
            {
                get { return addresse; }
                set { addresse = value; }
            }
            public string Zipcode_Town
            {
                get { return zipcode_town; }
                set { zipcode_town = value; }
            }
            public string Phone
            {
                get { return phone; }
                set { phone = value; }
            }
            public string Mobil
            {
                get { return mobil; }
                set { mobil = value; }
            }
            public string Fax
            {
                get { return fax; }
                set { fax = value; }
            }
            public string Email
            {
                get { return email; }
                set { email = value; }
            }
            public string Homepage
            {
                get { return homepage; }
                set { homepage = value; }
            }
    }

    /// <summary>
    /// A plain holder for one posting row with defaults: id starts at -1, Dato at the date when the
    /// instance is created, amounts and Kurs at 0 and strings at empty.
    /// </summary>
    public class NorraRixpost {
        
        #region Properties

        /// <summary>
        /// Starts at -1 and keeps that value until a caller assigns one.
        /// </summary>
        private int _id = -1;      

        private int _Company = 0;

        /// <summary>
        /// Evaluated once per instance at construction, so an object kept past midnight still
        /// carries the earlier date.
        /// </summary>
        private DateTime _Dato = DateTime.Today.Date;

        private int _BilagsNr = 0;

        private String _Tekst = "";

        private String _KontoNr = "";

        private decimal _BelobRV = 0.00m;

        private decimal _MomsbelobRV = 0.00m;

        private String _Valuta = "";

        private decimal _BelobVAL = 0.00m;

        private decimal _MomsbelobVAL = 0.00m;

        private decimal _Kurs = 0.00m;

        private String _Dim = "";

        private String _PostType = "";

        private int _PosteringsListeNr = 0;

        private bool _Closed = false;

        private String _EksterntBilagsNr = "";

        /// <summary>
        /// A 64-bit value, unlike the int number fields in this class.
        /// </summary>
        private long _TransAkt = 0;

        #endregion

        #region Get/Set

        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        public int Company
        {
            get { return _Company; }
            set { _Company = value; }
        }
        public DateTime Dato
        {
            get { return _Dato; }
            set { _Dato = value; }
        }
        public int BilagsNr
        {
            get { return _BilagsNr; }
            set { _BilagsNr = value; }
        }
        public string Tekst
        {
            get { return _Tekst; }
            set { _Tekst = value; }
        }
        public string KontoNr
        {
            get { return _KontoNr; }
            set { _KontoNr = value; }
        }
        public decimal BelobRV
        {
            get { return _BelobRV; }
            set { _BelobRV = value; }
        }
        public decimal MomsbelobRV
        {
            get { return _MomsbelobRV; }
            set { _MomsbelobRV = value; }
        }
        public string Valuta
        {
            get { return _Valuta; }
            set { _Valuta = value; }
        }
        public decimal BelobVAL
        {
            get { return _BelobVAL; }
            set { _BelobVAL = value; }
        }
        public decimal MomsbelobVAL
        {
            get { return _MomsbelobVAL; }
            set { _MomsbelobVAL = value; }
        }
        public decimal Kurs
        {
            get { return _Kurs; }
            set { _Kurs = value; }
        }
        public string Dim
        {
            get { return _Dim; }
            set { _Dim = value; }
        }
        public string PostType
        {
            get { return _PostType; }
            set { _PostType = value; }
        }
        public int PosteringsListeNr
        {
            get { return _PosteringsListeNr; }
            set { _PosteringsListeNr = value; }
        }
        public bool Closed
        {
            get { return _Closed; }
            set { _Closed = value; }
        }
        public string EksterntBilagsNr
        {
            get { return _EksterntBilagsNr; }
            set { _EksterntBilagsNr = value; }
        }
        public long TransAkt
        {
            get { return _TransAkt; }
            set { _TransAkt = value; }
        }

        #endregion

    }
    
    /// <summary>
    /// Holds the settings of one journal. All state sits in the fields below, and the properties
    /// pass values through unchanged.
    /// </summary>
    public class LandaroKasseKladde {

        #region Properties

        private int _id;
        /// <summary>
        /// Copies GlobalVar.ActiveId when the object is constructed. A later change to the active
        /// id does not update existing instances.
        /// </summary>
        private int _Company = GlobalVar.ActiveId;
        private String _Kladdenavn = "";
        private String _Username = "";
        private bool _InUse = false;
        private bool _Standing = false;
        private bool _Keep = false;
        /// <summary>
        /// DateTime.Today is the current local date at midnight, taken at construction.
        /// </summary>
        private DateTime _LastBookedDate = System.DateTime.Today;
        private String _NummerSerieName = "";
        private bool _UdligningerPopup = false;
        private String _MType = "";
        private String _MKonto = "";
        private bool _Auto_F5 = false;
        private bool _external_annex_col = false;
        private bool _manual_number_series = false;
        /// <summary>
        /// These fields have no initializer, so they start as false or 0 until set.
        /// </summary>
        private bool _project;
        private bool _post_type_col;
        private int _annex_no_current;
        private int _annex_no_min;
        private int _annex_no_max;
        /// <summary>
        /// Starts as an empty string, not null.
        /// </summary>
        private String _unique_guid_tmp = "";
        private bool _Auto_F5_MKonto;
        private bool _valuta_col = false;
        private bool _dim_col = false;

        #endregion

        #region Get/Set

        public int id 
        { 
            get {return _id;} 
            set {_id = value;}          
        }
        public int Company
        {
            get {return _Company;} 
            set {_Company = value;}
        }
        public string Kladddenavn
        {
            get { return _Kladdenavn; }
            set { _Kladdenavn = value; }
        }
        public string Username
        {
            get { return _Username; }
            set { _Username = value; }
        }
        public bool InUse
        {
            get { return _InUse; }
            set { _InUse = value; }
        }
        public bool Standing
        {
            get { return _Standing; }
            set { _Standing = value; }
        }
        public bool Keep
        {
            get { return _Keep; }
            set { _Keep = value; }
        }
        public DateTime LastBookedDate
        {
            get { return _LastBookedDate; }
            set { _LastBookedDate = value; }
        }
        public string NummerSerieName
        {
            get { return _NummerSerieName; }
            set { _NummerSerieName = value; }
        }
        public bool UdligningerPopup
        {
            get { return _UdligningerPopup; }
            set { _UdligningerPopup = value; }
        }
        public string MType        
        {
            get { return _MType; }
            set { _MType = value; }
        }
        public string MKonto 
        {
            get { return _MKonto; }
            set { _MKonto = value; }
        }
        public bool Auto_F5
        {
            get { return _Auto_F5; }
            set { _Auto_F5 = value; }
        }
        public bool external_annex_col
        {
            get { return _external_annex_col; }
            set { _external_annex_col = value; }
        }
        public bool manual_number_series
        {
            get { return _manual_number_series; }
            set { _manual_number_series = value; }
        }
        public bool project
        {
            get { return _project; }
            set { _project = value; }
        }
        public bool post_type_col
        {
            get { return _post_type_col; }
            set { _post_type_col = value; }
        }
        public int annex_no_current
        {
            get { return _annex_no_current; }
            set { _annex_no_current = value; }
        }
        public int annex_no_min
        {
            get { return _annex_no_min; }
            set { _annex_no_min = value; }
        }
        public int annex_no_max
        {
            get { return _annex_no_max; }
            set { _annex_no_max = value; }
        }
        public string unique_guid_tmp
        {
            get { return _unique_guid_tmp; }
            set { _unique_guid_tmp = value; }
        }
        public bool Auto_F5_MKonto
        {
            get { return _Auto_F5_MKonto; }
            set { _Auto_F5_MKonto = value; }
        }
        public bool valuta_col
        {
            get { return _valuta_col; }
            set { _valuta_col = value; }
        }
        public bool dim_col
        {
            get { return _dim_col; }
            set { _dim_col = value; }
        }

        #endregion
    } 

    /// <summary>
    /// A plain holder for one stock posting row. id starts at -1, Company at 0, Dato at the
    /// creation date, Antal and Kostpris at 0, and text fields at empty.
    /// </summary>
    public class LandaroVarePost {

        #region Properties

        /// <summary>
        /// -1 until a caller assigns an id.
        /// </summary>
        private int _id = -1;
        private int _Company;
        private String _VareNr = "";
        private String _Lager = "";
        /// <summary>
        /// Evaluated once per instance at construction.
        /// </summary>
        private DateTime _Dato = DateTime.Today.Date;
        private int _LinieType = 0;
        private int _BilagsNr = 0;
        private String _Tekst = "";
        private decimal _Antal = 0.00m;
        private decimal _Kostpris = 0.00m;
        private String _Dim = "";
        private int _SerieNrKode = 0;
        private int _BatchKode = 0;
        private bool _Closed = false;
        /// <summary>
        /// A 64-bit value, like TransAkt in NorraRixpost.
        /// </summary>
        private long _TransAkt = 0;
        private String _KundeNr = "";
        private String _KundeNavn = "";




        #endregion

        #region Get/Set

        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        public int Company
        {
            get { return _Company; }
            set { _Company = value; }
        }
        public string VareNr
        {
            get { return _VareNr; }
            set { _VareNr = value; }
        }
        public string Lager
        {
            get { return _Lager; }
            set { _Lager = value; }
        }
        public DateTime Dato
        {
            get { return _Dato; }
            set { _Dato = value; }
        }
        public int LinieType
        {
            get { return _LinieType; }
            set { _LinieType = value; }
        }
        public int BilagsNr
        {
            get { return _BilagsNr; }
            set { _BilagsNr = value; }
        }
        public string Tekst
        {
            get { return _Tekst; }
            set { _Tekst = value; }
        }

        public decimal Antal
        {
            get { return _Antal; }
            set { _Antal = value; }
        }
        public decimal Kostpris
        {
            get { return _Kostpris; }
            set { _Kostpris = value; }
        }
       
        public string Dim
        {
            get { return _Dim; }
            set { _Dim = value; }
        }
        public int SerieNrKode
        {
            get { return _SerieNrKode; }
            set { _SerieNrKode = value; }
        }

        public int BatchKode
        {
            get { return _BatchKode; }
            set { _BatchKode = value; }
        }
        public bool Closed
        {
            get { return _Closed; }
            set { _Closed = value; }
        }
        public long TransAkt
        {
            get { return _TransAkt; }
            set { _TransAkt = value; }
        }
        public string KundeNavn
        {
            get { return _KundeNavn; }
            set { _KundeNavn = value; }
        }
        public string KundeNr
        {
            get { return _KundeNr; }
            set { _KundeNr = value; }
        }
        #endregion
    }

    /// <summary>
    /// Pairs an integer id with a display name. Name starts as null because it has no initializer.
    /// </summary>
    public class Companies
    {
        private int _id;
        private String _Name;

        public int id 
        { 
            get {return _id;}
            set {_id = value;}
        }
        public String Name 
        { 
            get {return _Name;}
            set {_Name = value;}
        }
    }
}
