/*
 * Fetches one contact record over HTTP and holds its fields as settable properties. The
 * constructor sends a GET request to the URL returned by runs.BaseUrl() plus "contacts/" and the
 * given id, with the token from company settings in an x-auth-token header. It reads the "data"
 * member of the JSON reply and deserializes it as a one-element list of get_contact. It then
 * copies that first element's values into the private fields. Any exception while doing this is
 * caught and discarded, so callers get an object whose fields are defaults or only partly filled,
 * with no error raised.
 */
namespace Landaro.ThirdParty.Apacta
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    public class get_debitor
    {
        /// <summary>
        /// Created and modified stay at DateTime.MinValue when no fetch happens or the fetch fails
        /// before reaching those assignments.
        /// </summary>
        private DateTime _created;
        private DateTime _modified;
        /// <summary>
        /// String fields start as "" so a skipped or failed fetch yields empty strings rather than
        /// null; a JSON null in the reply still copies null in.
        /// </summary>
        private string _id = "";
        private string _contact_id = "";
        private string _created_by_id = "";
        private string _city_id = "";
        private string _company_id = "";
        private string _name = "";
        private string _description = "";
        private string _address = "";
        private string _email = "";
        private string _website = "";
        private string _phone = "";
        private string _phone_countrycode = "";
        private string _cvr = "";
        private string _erp_id = "";
        private string _deleted = "";
        private string _city = "";

        public get_debitor(string contact_id)
        {
            // A null or empty id skips the request entirely and leaves every field at its initial
            // value.
            if (String.IsNullOrEmpty(contact_id) == false)
                try
                {
                    // Without an auth token no request is made, so the object stays at its
                    // defaults.
                    if (String.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_auth_id) == false)
                    {
                        System.Net.HttpWebRequest my_request = (System.Net.HttpWebRequest)
                            System.Net.WebRequest.Create(runs.BaseUrl() + "contacts/" + contact_id);

                        my_request.Accept = "application/json";
                        my_request.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);

                        string html_varekatelog;
                        // GetResponse throws a WebException for error status codes such as 404,
                        // which lands in the empty catch below.
                        using (System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)my_request.GetResponse())
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream()))
                            html_varekatelog = sr.ReadToEnd();

                        JObject json = JObject.Parse(html_varekatelog);
                        // The "data" value is turned back into JSON text so it can be fed to the
                        // list deserializer below.
                        var data = json["data"].ToString();
                        int count = json["data"].Count();

                        List<get_contact> my_return = null;
                        if (html_varekatelog != String.Empty)
                            my_return = JsonConvert.DeserializeObject<List<get_contact>>("[\r\n " + data + "\r\n]");

                        // First() throws if the list is empty, and every field set before such a
                        // throw keeps its value; since this is the first assignment, an empty list
                        // leaves the whole object at defaults.
                        this._contact_id = my_return.First().id;
                        this._created_by_id = my_return.First().created_by_id;
                        this._city_id = my_return.First().city_id;
                        this._company_id = my_return.First().company_id;
                        this._name = my_return.First().name;
                        this._description = my_return.First().description;
                        this._address = my_return.First().address;
                        this._email = my_return.First().email;
                        this._website = my_return.First().website;
                        this._phone = my_return.First().phone;
                        this._phone_countrycode = my_return.First().phone_countrycode;
                        this._cvr = my_return.First().cvr;
                        this._erp_id = my_return.First().erp_id;
                        this._deleted = my_return.First().deleted;

                        // The timestamps are assigned last, so a failure in any earlier line
                        // leaves them at DateTime.MinValue.
                        this._created = my_return.First().created;
                        this._modified = my_return.First().modified;
                    }
                }
                catch (Exception)
                {
                }
        }

        /// <summary>
        /// The constructor never assigns _id; it stays "" unless set through this property, while
        /// the fetched record's id goes into contact_id instead.
        /// </summary>
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string contact_id
        {
            get { return _contact_id; }
            set { _contact_id = value; }
        }

        public string created_by_id
        {
            get { return _created_by_id; }
            set { _created_by_id = value; }
        }

        public string city_id
        {
            get { return _city_id; }
            set { _city_id = value; }
        }

        public string company_id
        {
            get { return _company_id; }
            set { _company_id = value; }
        }

        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string description
        {
            get { return _description; }
            set { _description = value; }
        }

        public string address
        {
            get { return _address; }
            set { _address = value; }
        }

        public string email
        {
            get { return _email; }
            set { _email = value; }
        }

        public string website
        {
            get { return _website; }
            set { _website = value; }
        }

        public string phone
        {
            get { return _phone; }
            set { _phone = value; }
        }

        public string phone_countrycode
        {
            get { return _phone_countrycode; }
            set { _phone_countrycode = value; }
        }

        public string cvr
        {
            get { return _cvr; }
            set { _cvr = value; }
        }

        public string erp_id
        {
            get { return _erp_id; }
            set { _erp_id = value; }
        }

        public string deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }

        public DateTime created
        {
            get { return _created; }
            set { _created = value; }
        }

        public DateTime modified
        {
            get { return _modified; }
            set { _modified = value; }
        }

        /// <summary>
        /// The constructor never assigns _city either, so it stays "" unless set here; only city_id
        /// comes from the fetched record.
        /// </summary>
        public string city
        {
            get { return _city; }
            set { _city = value; }
        }
    }
}
