/*
 * Declares JSON shapes for projects, forms, products, contacts, users, wall posts and company
 * settings read from a REST API, and several classes whose constructors fetch that data. Each
 * fetching class builds a URL from runs.BaseUrl() and sends a synchronous HttpWebRequest whose
 * x-auth-token header comes from Landaro.Parameters.company_settings.mobil_app_auth_id. It parses
 * the body with JObject, takes its "data" member and deserializes it with JsonConvert into the
 * types declared here. The result sits in a private field behind a property, so callers construct
 * the object and then read the property. Failures are caught inside the constructors and leave a
 * default, empty or null result; get_employees_in_project_list is the exception, because it
 * catches only WebException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Newtonsoft.Json;
using System.IO;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using System.Net.Http;
using System.Text.Json;
using Landaro.Utilities;
using System.Net.Http.Headers;


namespace Landaro.ThirdParty.Apacta
{
    /// <summary>
    /// Holds no state; its only member is a parameterless constructor with an empty body.
    /// </summary>
    class data
    {
        public data()
        {
         }
 
    }
    /// <summary>
    /// JSON shape of a project record; Newtonsoft maps each property by its snake_case name, and
    /// most numeric or flag values are kept as strings exactly as they arrive.
    /// </summary>
    public class get_ordre_header
    {
  


    public string id { get; set; }
    public string company_id { get; set; }
    public string created_by_id { get; set; }
    public string contact_id { get; set; }
    public string contact_person_id { get; set; }
    public string city_id { get; set; }
    public string project_status_id { get; set; }
    public string shared_project_id { get; set; }
    public string project_number { get; set; }
    public string name { get; set; }
   
        /// <summary>
        /// Starts as an empty string, so reading description before any assignment yields "" rather
        /// than null.
        /// </summary>
        private string _description="";
        public string description 
        {
            get 
            { return _description; }
            // A JSON null, or any null assignment, is stored as "", so code reading description
            // never has to check for null.
            set 
            {
                if (value == null)                
                    _description = "";
                else
                    _description = value;
            }

        }

      
    public string street_name { get; set; }
    public string latitude { get; set; }
    public string longitude { get; set; }
    public string erp_project_id { get; set; }
    public string erp_task_id { get; set; }
        /// <summary>
        /// Same empty-string default and null-to-"" setter as description, so start_time is never
        /// null.
        /// </summary>
        private string _start_time = "";
        public string start_time 
        {
            get 
            { return _start_time; }
            set 
            {
                if (value == null) 
                    _start_time = "";
                else
                    _start_time = value;
            }

        }
    /// <summary>
    /// Same rule as start_time: a null end time from the JSON is kept as "".
    /// </summary>
    private string _end_time = "";
    public string end_time 
        {
        get 
            { return _end_time; }
            set 
            {
                if (value == null)  
                    _end_time = "";
                else
                    _end_time = value;
            }

        }
        

    public string is_fixed_price { get; set; }
    public string working_hours_total_cost_price { get; set; }
    public string products_total_cost_price { get; set; }
    public string total_sales_price { get; set; }
    public string project_image_url { get; set; }
    public string deleted { get; set; }
    /// <summary>
    /// Non-nullable, so when the JSON omits created it stays DateTime.MinValue; the same holds for
    /// modified.
    /// </summary>
    public DateTime created { get; set; }
    public DateTime modified { get; set; }
    public string full_name { get; set; }
    public string thumbnail { get; set; }
        /// <summary>
        /// get_ApactaDebitor has only a constructor that takes a string, so Newtonsoft builds it
        /// through that constructor. No JSON key matches the parameter name, so null is passed and
        /// the constructor sends no request before the properties are filled.
        /// </summary>
        public get_ApactaDebitor debtor { get; set; }
    /// <summary>
    /// Nested forms of the project, each deserialized as a get_ordre_line; stays null when the JSON
    /// has no ordre_lines key.
    /// </summary>
    public List<get_ordre_line> ordre_lines { get; set; }
    public List<get_wall_post> wall_posts { get; set; }
        public List<get_project_file_app> project_files { get; set; }
        


    }

    /// <summary>
    /// JSON shape of one contact; the get_ApactaDebitor constructor and get_ApactaDebitorOnErpId
    /// deserialize into it and copy its values out field by field.
    /// </summary>
    public class get_contact
    {
        public string id { get; set; }
        public string created_by_id { get; set; }
        public string city_id { get; set; }
        public string company_id { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public string address { get; set; }
        public string email { get; set; }
        public string website { get; set; }
        public string phone { get; set; }
        public string phone_countrycode { get; set; }
        public string cvr { get; set; }
        public string erp_id { get; set; }
        public string deleted { get; set; }
        public DateTime created { get; set; }
        public DateTime modified { get; set; }
        /// <summary>
        /// A nested get_city object here, whereas get_ApactaDebitor keeps city as a plain string.
        /// </summary>
        public get_city city { get; set; }

    }
    /// <summary>
    /// JSON shape of one form record of a project, with its field values, products, creator and
    /// time entries nested inside.
    /// </summary>
    public class get_ordre_line
    {
        
    public string id { get; set; }
    public string created_by_id { get; set; }
    public string modified_by_id { get; set; }
    public string user_id { get; set; }
    public string company_id { get; set; }
    public string project_id { get; set; }
    public string form_template_id { get; set; }
    public string mass_form_id { get; set; }
    public string approved_by_id { get; set; }
    public string activity_id { get; set; }
    public string form_date { get; set; }
    public string is_invoiced { get; set; }
    /// <summary>
    /// Nullable, so a JSON null or a missing key keeps null here instead of forcing false;
    /// is_shared behaves the same way.
    /// </summary>
    public bool? is_draft { get; set; }
    public bool? is_shared { get; set; }
        /// <summary>
        /// Starts as "", and the setter turns a null from the JSON into "", so work_description is
        /// never null.
        /// </summary>
        private string _work_description = "";
        public string work_description
        {
            get
            { return _work_description; }
            set
            {
                if (value == null)
                    _work_description = "";
                else
                    _work_description = value;
            }

        }
        public string hours_sum { get; set; }
        public string time_from { get; set; }
        public string time_to { get; set; }
        public string hours_break { get; set; }
        /// <summary>
        /// Non-nullable, so a form with no approval time in the JSON reads as DateTime.MinValue.
        /// </summary>
        public DateTime approved { get; set; }
    public DateTime created { get; set; }
    public DateTime modified { get; set; }
    public string deleted { get; set; }
    public List<get_form_fields> form_fields { get; set; }
    public get_created_by created_by { get; set; }
    public List<get_products> products { get; set; }
    /// <summary>
    /// Each entry has the same shape as the _joinData carried by every product in products.
    /// </summary>
    public List<get_joinData> forms_products { get; set; }
    public string link_to_pdf { get; set; }
        public List<get_time_entries> time_entries { get; set; }

    }

    public class get_ordre_lines
    {
        private List<get_ordre_line> get_ordre_line { get; set; }
    }



    /// <summary>
    /// JSON shape of the user who created a form; created and modified are strings here, while
    /// get_user holds them as DateTime.
    /// </summary>
    public class get_created_by
    {
        public string id { get; set; }
        public string company_id { get; set; }
        public string city_id { get; set; }
        public string language_id { get; set; }
        public string created_by_id { get; set; }
        public string stock_location_id { get; set; }
        public string email { get; set; }
        public string date_of_birth { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string street_name { get; set; }
        public string phone { get; set; }
        public string phone_countrycode { get; set; }
        public string mobile_countrycode { get; set; }
        public string cost_price { get; set; }
        public string extra_price { get; set; }
        public string sale_price { get; set; }
        public string is_active { get; set; }
        public string erp_id { get; set; }
        public string api_key { get; set; }
        public string token_expires { get; set; }
        public string receive_form_mails { get; set; }
        public string deleted { get; set; }
        public string created { get; set; }
        public string modified { get; set; }
        public string full_name { get; set; }
        public string total_cost_price { get; set; }

    }



    /// <summary>
    /// JSON shape of a product; get_ApactaProduct and get_ApactaAllProducts deserialize into it,
    /// and forms nest it in their products list.
    /// </summary>
    public class get_products
    {

        public string id { get; set; }
        public string company_id { get; set; }
        public string created_by_id { get; set; }
        public string unit_id { get; set; }
        public string name { get; set; }
        public string nickname { get; set; }
        public string description { get; set; }
        public string product_number { get; set; }
        public string buying_price { get; set; }
        public string selling_price { get; set; }
        public string erp_id { get; set; }
        public string deleted { get; set; }
        public DateTime created { get; set; }
        public DateTime modified { get; set; }
        public string barcode { get; set; }
        /// <summary>
        /// Matched to the JSON key "_joinData"; on a product nested in a form it links the product
        /// to that form and carries the amount used.
        /// </summary>
        public get_joinData _joinData { get; set; }
    }

    /// <summary>
    /// Link record between a form and a product, recording form_id, product_id, stock location and
    /// amount.
    /// </summary>
    public class get_joinData
    {
        public string id { get; set; }
        public string form_id { get; set; }
        public string product_id { get; set; }
        public string stock_location_id { get; set; }
        /// <summary>
        /// The amount is held as the raw string from the JSON; callers must parse it themselves if
        /// they need a number.
        /// </summary>
        public string amount { get; set; }
        public string deleted { get; set; }
        public DateTime created { get; set; }
        public DateTime modified { get; set; }
    }

       /// <summary>
       /// JSON shape of one filled-in field of a form, carrying its value, comment and the template
       /// field that defines it.
       /// </summary>
       public class get_form_fields
    {
      

    public string id { get; set; }
    public string created_by_id { get; set; }
    public string form_id { get; set; }
    public string form_field_type_id { get; set; }
    public string form_template_field_id { get; set; }
    public string file_id { get; set; }
    public string content_value { get; set; }
    public string comment { get; set; }
    public string placement { get; set; }
    public DateTime created { get; set; }
    public DateTime modified { get; set; }
    public string deleted { get; set; }
    public get_form_template_field form_template_field { get; set; }

    }
     /// <summary>
     /// Template definition behind a form field, with default label and value, identifier and
     /// placement.
     /// </summary>
     public class get_form_template_field
    {
        public string id { get; set; }
        public string created_by_id { get; set; }
        public string form_template_id { get; set; }
        public string form_field_type_id { get; set; }
        public string default_content_label { get; set; }
        public string default_content_value { get; set; }
        public string comment_label { get; set; }
        public string comment { get; set; }
        public string identifier { get; set; }
        public string placement { get; set; }
        public string deleted { get; set; }
        public DateTime created { get; set; }
        public DateTime modified { get; set; }


    }
    /// <summary>
    /// City
    /// </summary>
     public class get_city
     {
        public string id { get; set; }
        public string country_id { get; set; }
        public string zip_code { get; set; }
        public string name { get; set; }
        public string deleted { get; set; }
        public string pretty_string { get; set; }

    }

     /// <summary>
     /// JSON shape of a user; get_employees_in_project_list deserializes the users of a project
     /// into a list of these.
     /// </summary>
     public class get_user
     {

         public string id { get; set; }
         public string company_id { get; set; }
         public string city_id { get; set; }
         public string created_by_id { get; set; }
         public string stock_location_id { get; set; }
         public string email { get; set; }
         public string date_of_birth { get; set; }
         public string first_name { get; set; }
         public string last_name { get; set; }
         public string street_name { get; set; }
         public string website { get; set; }
         public string phone { get; set; }
         public string phone_countrycode { get; set; }
         public string mobile { get; set; }
         public string mobile_countrycode { get; set; }
         public string cost_price { get; set; }
         public string extra_price { get; set; }
         public string sale_price { get; set; }
         public string is_active { get; set; }
         public string erp_id { get; set; }
         public string api_key { get; set; }
         public string token_expires { get; set; }
         public string receive_form_mails { get; set; }
         public string deleted { get; set; }
         public DateTime created { get; set; }
         public DateTime modified { get; set; }
         public string full_name { get; set; }
         public string total_cost_price { get; set; }
     }

/// <summary>
/// Holds nothing but an id string.
/// </summary>
public class get_added_id
{
    public string id { get; set; }
}

    /// <summary>
    /// Debtor or contact record whose string fields all default to "". It is filled by the
    /// constructor, which fetches a contact by id, or by get_ApactaDebitorOnErpId, which looks a
    /// contact up by erp_id; with a null or empty id it is a plain container.
    /// </summary>
    public class get_ApactaDebitor
    {
        /// <summary>
        /// The setters below store whatever they are given, null included, so the "" defaults hold
        /// only until a value is assigned.
        /// </summary>
        private string _id = "";
        public string id
        {
            get
            {
                return _id;
            }

            set
            {
                _id = value;
            }
        }

        private string _contact_id = "";
        public string contact_id
        {
            get
            {
                return _contact_id;
            }

            set
            {
                _contact_id = value;
            }
        }

        private string _created_by_id = "";
        public string created_by_id
        {
            get
            {
                return _created_by_id;
            }

            set
            {
                _created_by_id = value;
            }
        }

        private string _city_id = "";
        public string city_id
        {
            get
            {
                return _city_id;
            }

            set
            {
                _city_id = value;
            }
        }

        private string _company_id = "";
        public string company_id
        {
            get
            {
                return _company_id;
            }

            set
            {
                _company_id = value;
            }
        }

        private string _name = "";
        public string name
        {
            get
            {
                return _name;
            }

            set
            {
                _name = value;
            }
        }

        private string _description = "";
        public string description
        {
            get
            {
                return _description;
            }

            set
            {
                _description = value;
            }
        }

        private string _address = "";
        public string address
        {
            get
            {
                return _address;
            }

            set
            {
                _address = value;
            }
        }

        private string _email = "";
        public string email
        {
            get
            {
                return _email;
            }

            set
            {
                _email = value;
            }
        }

        private string _website = "";
        public string website
        {
            get
            {
                return _website;
            }

            set
            {
                _website = value;
            }
        }

        private string _phone = "";
        public string phone
        {
            get
            {
                return _phone;
            }

            set
            {
                _phone = value;
            }
        }

        private string _phone_countrycode = "";
        public string phone_countrycode
        {
            get
            {
                return _phone_countrycode;
            }

            set
            {
                _phone_countrycode = value;
            }
        }

        private string _cvr = "";
        public string cvr
        {
            get
            {
                return _cvr;
            }

            set
            {
                _cvr = value;
            }
        }

        private string _erp_id = "";
        public string erp_id
        {
            get
            {
                return _erp_id;
            }

            set
            {
                _erp_id = value;
            }
        }

        private string _deleted = "";
        public string deleted
        {
            get
            {
                return _deleted;
            }

            set
            {
                _deleted = value;
            }
        }

        /// <summary>
        /// Not initialised, so created and modified read as DateTime.MinValue until a fetch or the
        /// deserializer fills them.
        /// </summary>
        private DateTime _created;
        public DateTime created
        {
            get
            {
                return _created;
            }

            set
            {
                _created = value;
            }
        }

        private DateTime _modified;
        public DateTime modified
        {
            get
            {
                return _modified;
            }

            set
            {
                _modified = value;
            }
        }

        /// <summary>
        /// The constructor never writes this field; get_ApactaDebitorOnErpId assigns it the
        /// contact's city_id.
        /// </summary>
        private string _city = "";
        public string city
        {
            get
            {
                return _city;
            }

            set
            {
                _city = value;
            }
        }


        /// <summary>
        /// Fetches the contact with id CheckContactId and copies its values into the backing
        /// fields. It writes the private fields directly rather than going through the setters. Any
        /// failure is caught below, so construction itself never throws.
        /// </summary>
        public get_ApactaDebitor(string CheckContactId)
        {
            // A null or empty id skips all network work; get_ApactaDebitorOnErpId and Newtonsoft
            // deserialization rely on this to get an empty object.
            if (!string.IsNullOrEmpty(CheckContactId))
            {
                try
                {
                    // Without an auth token no request is sent and the object keeps its ""
                    // defaults.
                    if (!string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_auth_id))
                    {
                        // The id is concatenated onto runs.BaseUrl() as it stands, with no
                        // escaping, to form the contacts/{id} path.
                        HttpWebRequest httpWebRequest_Contact = (HttpWebRequest)WebRequest.Create(runs.BaseUrl() + "contacts/" + CheckContactId);
                        httpWebRequest_Contact.Accept = "application/json";
                        // The API authenticates through the x-auth-token header rather than an
                        // Authorization header.
                        httpWebRequest_Contact.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);
                        using HttpWebResponse httpWebResponse_Contact = (HttpWebResponse)httpWebRequest_Contact.GetResponse();
                        using StreamReader streamReader_Contact = new StreamReader(httpWebResponse_Contact.GetResponseStream());
                        string result_Contact = streamReader_Contact.ReadToEnd();

                        // JObject.Parse requires the body to be a JSON object. If it has no "data"
                        // member, the indexer returns null and ToString throws, which lands in the
                        // catch below.
                        var json_Contact = JObject.Parse(result_Contact);
                        var json_result_Contact = json_Contact["data"].ToString();


                        int count_Contact = json_Contact["data"].Count();
                        List<get_contact> get_contact = null;
                        // Here "data" holds a single object, so it is wrapped in brackets to make
                        // a one-element array: {"id":"7",...} becomes [ {"id":"7",...} ], which
                        // deserializes into a List of one get_contact.
                        if (result_Contact != string.Empty)
                            get_contact = (List<get_contact>)JsonConvert.DeserializeObject("[\r\n " + json_result_Contact + "\r\n]", typeof(List<get_contact>));

                        // Each First() reads the single element again. If an exception is thrown
                        // part way through these assignments, the fields already copied keep their
                        // new values.
                        _contact_id = get_contact.First().id;
                        _created_by_id = get_contact.First().created_by_id;
                        _city_id = get_contact.First().city_id;
                        _company_id = get_contact.First().company_id;
                        _name = get_contact.First().name;
                        _description = get_contact.First().description;
                        _address = get_contact.First().address;
                        _email = get_contact.First().email;
                        _website = get_contact.First().website;
                        _phone = get_contact.First().phone;
                        _phone_countrycode = get_contact.First().phone_countrycode;
                        _cvr = get_contact.First().cvr;
                        _erp_id = get_contact.First().erp_id;
                        _deleted = get_contact.First().deleted;
                        _created = get_contact.First().created;
                        _modified = get_contact.First().modified;

                    }
                }
                catch (Exception er)
                {

                    // Catches every exception, including the WebException that GetResponse throws
                    // for an error status code, and passes it to Log_files.DebugErrorDialoge with
                    // an empty message.
                    Log_files.DebugErrorDialoge("", er);

                }
            }

        }
        /// <summary>
        /// Looks up a contact by its erp_id and returns a get_ApactaDebitor built from the first
        /// match; when there is no match or the request fails, the returned object keeps its ""
        /// defaults.
        /// </summary>
        public static get_ApactaDebitor get_ApactaDebitorOnErpId(string CheckErpId)
        {
            // Passing null makes the constructor skip its own request, giving an object with all
            // fields at their "" defaults before the lookup.
            get_ApactaDebitor get_ApactaDebitor = new get_ApactaDebitor(null);
            if (!string.IsNullOrEmpty(CheckErpId))
            {
                try
                {
                    if (!string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_auth_id))
                    {
                        // The erp_id goes into the query string as it stands, with no URL
                        // encoding.
                        HttpWebRequest httpWebRequest_Contact = (HttpWebRequest)WebRequest.Create(runs.BaseUrl() + "contacts/?erp_id=" + CheckErpId);
                        httpWebRequest_Contact.Accept = "application/json";
                        httpWebRequest_Contact.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);
                        using HttpWebResponse httpWebResponse_Contact = (HttpWebResponse)httpWebRequest_Contact.GetResponse();
                        using StreamReader streamReader_Contact = new StreamReader(httpWebResponse_Contact.GetResponseStream());
                        string result_Contact = streamReader_Contact.ReadToEnd();

                        var json_Contact = JObject.Parse(result_Contact);
                        var json_result_Contact = json_Contact["data"].ToString();


                        int count_Contact = json_Contact["data"].Count();
                        List<get_contact> get_contact = null;
                        if (result_Contact != string.Empty)
                            get_contact = (List<get_contact>)JsonConvert.DeserializeObject(json_result_Contact, typeof(List<get_contact>));

                        // Only the first contact returned is used and any further matches are
                        // ignored. An empty list makes First() throw InvalidOperationException,
                        // which the catch handles, leaving the defaults.
                        get_ApactaDebitor.id = get_contact.First().id;
                        get_ApactaDebitor.created_by_id = get_contact.First().created_by_id;
                        get_ApactaDebitor.city = get_contact.First().city_id;
                        get_ApactaDebitor.company_id = get_contact.First().company_id;
                        get_ApactaDebitor.name = get_contact.First().name;
                        get_ApactaDebitor.description = get_contact.First().description;
                        get_ApactaDebitor.address = get_contact.First().address;
                        get_ApactaDebitor.email = get_contact.First().email;
                        get_ApactaDebitor.website = get_contact.First().website;
                        get_ApactaDebitor.phone = get_contact.First().phone;
                        get_ApactaDebitor.phone_countrycode = get_contact.First().phone_countrycode;
                        get_ApactaDebitor.cvr = get_contact.First().cvr;
                        get_ApactaDebitor.erp_id = get_contact.First().erp_id;
                        get_ApactaDebitor.deleted = get_contact.First().deleted;
                        get_ApactaDebitor.created = get_contact.First().created;
                        get_ApactaDebitor.modified = get_contact.First().modified;
                    }
                }
                catch (Exception er)
                {

                    Log_files.DebugErrorDialoge("", er);

                }
            }

            // Always returns a non-null object, whether or not the lookup succeeded.
            return get_ApactaDebitor;
        }




    }


    /// <summary>
    /// Fetches one product by id in its constructor and exposes it through Product.
    /// </summary>
    public class get_ApactaProduct
    {
        /// <summary>
        /// Starts as an empty get_products, so Product is not null after a skipped or failed fetch
        /// unless a caller sets it to null.
        /// </summary>
        private get_products _Product = new get_products();
        public get_ApactaProduct( string ProductId)
        {
            if (!string.IsNullOrEmpty(ProductId))
            {
                try
                {
    
                    if (!string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_auth_id))
                    {
                       
                        HttpWebRequest httpWebRequest_Contact = (HttpWebRequest)WebRequest.Create(runs.BaseUrl() + "products/" + ProductId);
                        httpWebRequest_Contact.Accept = "application/json";
                        httpWebRequest_Contact.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);
                        // Explicitly a GET request, the same method the other fetches use by
                        // default.
                        httpWebRequest_Contact.Method = "GET";
                        HttpWebResponse httpWebResponse_Contact = (HttpWebResponse)httpWebRequest_Contact.GetResponse();
                        StreamReader streamReader_Contact = new StreamReader(httpWebResponse_Contact.GetResponseStream());
                        string result_Contact = streamReader_Contact.ReadToEnd();
                        
                        var json_Contact = JObject.Parse(result_Contact);
                        var json_result_Contact = json_Contact["data"].ToString();
                        // For a JSON object, Count() counts its properties, so an empty {} or an
                        // empty array under "data" gives 0 and the product stays empty.
                        int count_Contact = json_Contact["data"].Count();
                        
                        if (count_Contact > 0)
                        {
                            List<get_products> get_productLst = null;
                            if (result_Contact != string.Empty)
                                get_productLst = (List<get_products>)JsonConvert.DeserializeObject("[\r\n " + json_result_Contact + "\r\n]", typeof(List<get_products>));
                            if (get_productLst.Count > 0)
                            {
                                _Product = get_productLst.FirstOrDefault();
                            }
                        }
                        
                    }
                }
                catch (Exception er)
                {

                    // Any error, such as a web error status or unexpected JSON, is passed to
                    // Log_files.DebugErrorDialoge, and _Product keeps its previous value.
                    Log_files.DebugErrorDialoge("", er);

                }
            }
        }

        /// <summary>
        /// Read this after construction; setting it replaces the fetched product.
        /// </summary>
        public get_products Product
        {

            get
            {
                return _Product;

            }
            set
            {
                _Product = value;


            }
        }
    }

    /// <summary>
    /// Downloads the whole product list page by page in its constructor and collects every page
    /// into Products.
    /// </summary>
    public class get_ApactaAllProducts
    {
        private List<get_products> _Products = new List<get_products>();
        /// <summary>
        /// The loop requests one page per iteration until a page comes back short or empty. An
        /// exception ends the loop, but products already added stay in the list.
        /// </summary>
        public get_ApactaAllProducts()
        {
            try
            {
                // Pages are requested from number 0 with 100 items each.
                int Page = 0;
                bool stop = false;
                int limit = 100;
                while (stop == false)
                {
                    string url = "";
                    url = runs.BaseUrl() + "products/?page=" + Page.ToString() + "&limit=" + limit.ToString();
                    // The page number is advanced right after the URL is built, so the next
                    // iteration asks for the following page.
                    Page = Page + 1;
                    HttpWebRequest httpWebRequest_Contact = (HttpWebRequest)WebRequest.Create(url);
                    httpWebRequest_Contact.Accept = "application/json";
                    // This request goes out even when the auth token is empty; there is no token
                    // check in this class.
                    httpWebRequest_Contact.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);
                    HttpWebResponse httpWebResponse_Contact = (HttpWebResponse)httpWebRequest_Contact.GetResponse();
                    StreamReader streamReader_Contact = new StreamReader(httpWebResponse_Contact.GetResponseStream());
                    string result_Contact = streamReader_Contact.ReadToEnd();
                    var json_Contact = JObject.Parse(result_Contact);
                    var json_result_Contact = json_Contact["data"].ToString();
                    List<get_products> get_productLst = null;
                    if (result_Contact != string.Empty)
                        get_productLst = (List<get_products>)JsonConvert.DeserializeObject(json_result_Contact, typeof(List<get_products>));
                    // A full page of 100 continues the loop, a shorter page is added and then
                    // stops it, and an empty page stops it at once. For example, pages of 100, 100
                    // and 50 items give 250 products after three requests.
                    if (get_productLst.Count > 0)
                    {

                        if (get_productLst.Count < limit)
                            stop = true;

                        // The page is added before the loop condition is checked again, so the
                        // final short page is still included.
                        _Products.AddRange(get_productLst);
                    }
                    else
                        stop = true;
                }

            }
            catch (Exception er)
            {

                // Passes the error to Log_files.DebugErrorDialoge; Products keeps whatever pages
                // were fetched before the failure.
                Log_files.DebugErrorDialoge("", er);

            }

        }

        /// <summary>
        /// Holds every product fetched by the constructor, possibly only part of the list if a page
        /// request failed.
        /// </summary>
        public List<get_products> Products
        {

            get
            {
                return _Products;

            }
            set
            {
                _Products = value;


            }
        }
    }

   
    
    /// <summary>
    /// Fetches the wall posts of a project in its constructor and exposes them through wall_posts.
    /// </summary>
    public class get_wall_posts_list
    {
                
        /// <summary>
        /// Stays null when project_id is empty, no auth token is set or the request fails, so
        /// callers must check for null before reading it.
        /// </summary>
        private List<get_wall_post> _wall_posts = null;
        /// <summary>
        /// The user_id parameter is not used in the request; only project_id filters the posts.
        /// </summary>
        public get_wall_posts_list(string project_id,string user_id)
        {
            if (!string.IsNullOrEmpty(project_id))
            {

                try
                {
                    if (!string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_auth_id))
                    {
                        // Filters by the project_id query parameter, which is appended as it
                        // stands without encoding.
                        HttpWebRequest httpWebRequest_wall_posts = (HttpWebRequest)WebRequest.Create(runs.BaseUrl() + "wall_posts?project_id=" + project_id);
                        httpWebRequest_wall_posts.Accept = "application/json";
                        httpWebRequest_wall_posts.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);
                        // The using block disposes the response once the body has been read.
                        using (HttpWebResponse httpWebResponse_wall_posts = (HttpWebResponse)httpWebRequest_wall_posts.GetResponse())
                        {
                            StreamReader streamReader_wall_posts = new StreamReader(httpWebResponse_wall_posts.GetResponseStream());
                            string result_wall_posts = streamReader_wall_posts.ReadToEnd();

                            var json_wall_posts = JObject.Parse(result_wall_posts);
                            var json_result_wal_post = json_wall_posts["data"].ToString();

                            int count_wal_posts = json_wall_posts["data"].Count();

                            // "data" is an array here and deserializes directly into the list.
                            if (result_wall_posts != string.Empty)
                                _wall_posts = (List<get_wall_post>)JsonConvert.DeserializeObject(json_result_wal_post, typeof(List<get_wall_post>));
                        }
                    }
                }
                catch (Exception er)
                {

                    // Errors are passed to Log_files.DebugErrorDialoge and leave _wall_posts null.
                    Log_files.DebugErrorDialoge("", er);

                }
            }


        }



        /// <summary>
        /// May be null, as described for _wall_posts; setting it replaces the fetched list.
        /// </summary>
        public List<get_wall_post> wall_posts
        {
            get { return _wall_posts; }
            set { _wall_posts = value; }
        }


    }
    /// <summary>
    /// JSON shape of one wall post message attached to a project.
    /// </summary>
    public class get_wall_post
    {
        public string id { get; set; }
        public string user_id { get; set; }
        public string project_id { get; set; }
        public string message { get; set; }
        public DateTime created { get; set; }
        public DateTime modified { get; set; }
        public string deleted { get; set; }

    }

    
    /// <summary>
    /// One company's value for a setting, nested under apacta_company_settings; deleted is typed
    /// object so it accepts any JSON type.
    /// </summary>
    public class CompanySettingsCompany
    {
        public string id { get; set; }
        public string company_setting_id { get; set; }
        public string company_id { get; set; }
        public string value { get; set; }
        public object deleted { get; set; }
        public DateTime created { get; set; }
        public DateTime modified { get; set; }
        public string translated_value { get; set; }
    }

    /// <summary>
    /// Definition of a company setting with its identifier, type and default, plus the per-company
    /// values in company_settings_companies.
    /// </summary>
    public class apacta_company_settings
    {
        public string id { get; set; }
        public string company_settings_category_id { get; set; }
        public string new_company_settings_category_id { get; set; }
        public string feature_id { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public string identifier { get; set; }
        public string options { get; set; }
        public string default_value { get; set; }
        public string type { get; set; }
        public int placement { get; set; }
        public object deleted { get; set; }
        /// <summary>
        /// Nullable, so a JSON null is kept as null; modified is non-nullable and stays
        /// DateTime.MinValue when absent.
        /// </summary>
        public DateTime? created { get; set; }
        public DateTime modified { get; set; }
        public List<CompanySettingsCompany> company_settings_companies { get; set; }
    }

    /// <summary>
    /// Fetches all company settings in its constructor and exposes them through
    /// ApactaCompanySettings.
    /// </summary>
    public class get_apacta_company_settings
    {
        private List<apacta_company_settings> _apacta_company_settings = null;
        /// <summary>
        /// Sends a single request with no paging parameters, so the list holds whatever one
        /// response returns; it stays null when there is no token or the request fails.
        /// </summary>
        public get_apacta_company_settings()
        {
      

            try
            {
                if (!string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_auth_id))
                {

                    // The company_settings path is appended directly to runs.BaseUrl().
                    string url = runs.BaseUrl() + "company_settings";
                    HttpWebRequest httpWebRequest_wall_posts = (HttpWebRequest)WebRequest.Create(url);
                    httpWebRequest_wall_posts.Accept = "application/json";
                    httpWebRequest_wall_posts.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id); 
                    using (HttpWebResponse httpWebResponse_wall_posts = (HttpWebResponse)httpWebRequest_wall_posts.GetResponse())
                    {
                        StreamReader streamReader_wall_posts = new StreamReader(httpWebResponse_wall_posts.GetResponseStream());
                        string result_wall_posts = streamReader_wall_posts.ReadToEnd();

                        var json_wall_posts = JObject.Parse(result_wall_posts);
                        var json_result_wal_post = json_wall_posts["data"].ToString();

                        int count_wal_posts = json_wall_posts["data"].Count();

                        // The "data" array deserializes into the list of setting definitions, each
                        // with its nested per-company values.
                        if (result_wall_posts != string.Empty)
                            _apacta_company_settings = (List<apacta_company_settings>)JsonConvert.DeserializeObject(json_result_wal_post, typeof(List<apacta_company_settings>));
                    }
                }
            }
            catch (Exception er)
            {

                // Errors go to Log_files.DebugErrorDialoge and leave the settings list null.
                Log_files.DebugErrorDialoge("", er);

            }


        }

        /// <summary>
        /// May be null, as described in the constructor; setting it replaces the fetched list.
        /// </summary>
        public List<apacta_company_settings> ApactaCompanySettings
        {
            get { return _apacta_company_settings; }
            set { _apacta_company_settings = value; }
        }
    }
    /// <summary>
    /// Fetches the users assigned to a project in its constructor and exposes them through
    /// employees_in_project.
    /// </summary>
    public class get_employees_in_project_list
    {


        /// <summary>
        /// Stays null when project_id is empty, the token is missing or the request fails.
        /// </summary>
        private List<get_user> _employees_in_project = null;
        public get_employees_in_project_list(string project_id)
        {
            if (!string.IsNullOrEmpty(project_id))
            {

                // Only WebException is caught, and it is dropped without logging. A JSON parse or
                // other error propagates out of the constructor to the caller, unlike the other
                // fetching classes.
                try
                {
                    if (!string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_auth_id))
                    {

                        // Builds the projects/{project_id}/users/ path, with the id inserted as it
                        // stands.
                        string url = runs.BaseUrl() + "projects/" + project_id + "/users/";
                        HttpWebRequest httpWebRequest_wall_posts = (HttpWebRequest)WebRequest.Create(url);
                        httpWebRequest_wall_posts.Accept = "application/json";
                        httpWebRequest_wall_posts.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id); 
                        HttpWebResponse httpWebResponse_wall_posts = (HttpWebResponse)httpWebRequest_wall_posts.GetResponse();
                        StreamReader streamReader_wall_posts = new StreamReader(httpWebResponse_wall_posts.GetResponseStream());
                        string result_wall_posts = streamReader_wall_posts.ReadToEnd();

                        var json_wall_posts = JObject.Parse(result_wall_posts);
                        var json_result_get_employees_in_project = json_wall_posts["data"].ToString();

                        int count_wal_posts = json_wall_posts["data"].Count();

                        // Assigns through the public property rather than the backing field; the
                        // "data" array becomes a list of get_user.
                        if (result_wall_posts != string.Empty)
                            employees_in_project = (List<get_user>)JsonConvert.DeserializeObject(json_result_get_employees_in_project, typeof(List<get_user>));
                    }
                }
                catch (WebException)
                {

                }
            }
        }

        /// <summary>
        /// May be null, as described for _employees_in_project; setting it replaces the fetched
        /// list.
        /// </summary>
        public List<get_user> employees_in_project
        {
            get { return _employees_in_project; }
            set { _employees_in_project = value; }
        }











    }
}
