/*
 * Checks whether users, products, contacts, projects and stock locations exist on a remote REST
 * service, and builds the JSON bodies sent to it. Each check needs a non-empty
 * company_settings.mobil_app_auth_id. It then sends a GET to runs.BaseUrl() plus a resource path,
 * with that value in the x-auth-token header. It parses the reply with JObject and tests how many
 * children its "data" token has. The user and product erp_id lookups, and the contact one when
 * asked, write the returned remote id back to the local database. Exceptions are caught and passed
 * to Log_files.DebugErrorDialoge, so callers of the checks only see the boolean.
 */
using System;
using System.IO;
using System.Data;
using System.Net;
using System.Web;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Cryptography;
using Landaro.Functions;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Parameters;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Landaro.ThirdParty
{
	namespace Apacta
	{
		/// <summary>
		/// Static helpers only; all settings come from company_settings and all local data from
		/// db_conn and the db_*_func classes.
		/// </summary>
		public class toolbox
		{
			/// <summary>
			/// Returns true when GET users/{mobil_id} has a non-empty "data" token. An empty
			/// mobil_id skips the request and returns false. A non-success HTTP status makes
			/// GetResponse throw a WebException, which the catch logs, so the result is also false.
			/// </summary>
			public static bool check_user_exist_by_mobil_id(string mobil_id)
			{
				bool exist = false;
			
				try
				{					
					if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
					{
						if (!string.IsNullOrEmpty(mobil_id))
						{
							var request = (HttpWebRequest)WebRequest.Create(Apacta.runs.BaseUrl() + "users/" + mobil_id);
							request.Accept = "application/json";
							request.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);
							request.Method = "GET";

							var response = (HttpWebResponse)request.GetResponse();
							var reader = new StreamReader(response.GetResponseStream());

							string responseFromServer = reader.ReadToEnd();

							var res = JObject.Parse(responseFromServer);
							// Count() enumerates the token's children (an object's properties or
							// an array's items), so an empty object or array gives 0. A reply with
							// no "data" makes res["data"] null, and the call throws into the
							// catch.
							var length = res["data"].Count();

							if (length > 0)
								exist = true;
						}							
					}
				}
				catch (Exception ex)
				{
					Log_files.DebugErrorDialoge("", ex);
				}

				return exist;
			}

			/// <summary>
			/// Looks a user up by erp_id in the query string. When at least one match returns, the
			/// first match's id is stored as the mobil id of local employee row id. Here "data" is
			/// an array, so it deserializes straight into List&lt;get_user&gt;.
			/// </summary>
			public static bool check_user_exist_by_erp_id(string erp_id, int id)
			{
				bool exist = false;
			
				try
				{					
					if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
					{
						var request = (HttpWebRequest)WebRequest.Create(Apacta.runs.BaseUrl() + "users/?erp_id=" + erp_id);
						request.Accept = "application/json";
						request.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);
						request.Method = "GET";

						var response = (HttpWebResponse)request.GetResponse();
						var reader = new StreamReader(response.GetResponseStream());

						string responseFromServer = reader.ReadToEnd();

						var res = JObject.Parse(responseFromServer);
						var data = res["data"].ToString();
						var length = res["data"].Count();

						if (length > 0)
						{
							// exist is set before the deserialize and the database write, so if
							// either of them throws, the method still returns true after logging.
							exist = true;
							var collection = new List<get_user>();
							if (responseFromServer != String.Empty)
								collection = (List<get_user>)JsonConvert.DeserializeObject(data, typeof(List<get_user>));

							// When several users share the erp_id, only the first one's id is
							// saved.
							using (db_conn conn = new db_conn())
								db_employees_func.upd_employee_mobil_id(id, collection.First().id, conn.da, conn.cn);
						}
					}
				}
				catch (Exception ex)
				{
					Log_files.DebugErrorDialoge("", ex);
				}

				return exist;
			}

			/// <summary>
			/// Unlike the user check, an empty mobil_id is not filtered out, so the request then
			/// goes to products/ and the result depends on that reply. A product counts as existing
			/// only when its deleted field is null or empty.
			/// </summary>
			public static bool check_product_exist_by_mobil_id(string mobil_id)
			{
				bool exist = false;
			
				try
				{					
					if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
					{
						var request = (HttpWebRequest)WebRequest.Create(Apacta.runs.BaseUrl() + "products/" + mobil_id);
						request.Accept = "application/json";
						request.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);
						request.Method = "GET";

						var response = (HttpWebResponse)request.GetResponse();
						var reader = new StreamReader(response.GetResponseStream());

						string responseFromServer = reader.ReadToEnd();

						var res = JObject.Parse(responseFromServer);
						var data = res["data"].ToString();
						var length = res["data"].Count();

						if (length > 0)
						{
							var collection = new List<get_products>();
							if (responseFromServer != String.Empty)
								collection = (List<get_products>)JsonConvert.DeserializeObject("[\r\n " + data + "\r\n]", typeof(List<get_products>));

							if (collection.Count > 0)
							{
								if (string.IsNullOrEmpty(collection.First().deleted))
									exist = true;
								else
									exist = false;
							}							
						}						
					}
				}
				catch (Exception ex)
				{
					Log_files.DebugErrorDialoge("", ex);
				}

				return exist;
			}

			/// <summary>
			/// Same test as the product check, but queried by erp_id, whose "data" is already an
			/// array. Only when the first match is not deleted is its id saved as the mobil id of
			/// local product row id.
			/// </summary>
			public static bool check_product_exist_by_erp_id(string erp_id, int id)
			{
				bool exist = false;
			
				try
				{					
					if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
					{
						var request = (HttpWebRequest)WebRequest.Create(Apacta.runs.BaseUrl() + "products/?erp_id=" + erp_id);
						request.Accept = "application/json";
						request.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);
						request.Method = "GET";
						// A null Proxy makes this request go out directly instead of through a
						// default or system proxy.
						request.Proxy = null;

						// Unlike the other checks, the response and reader are disposed here,
						// which releases the connection.
						using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
						using (StreamReader reader = new StreamReader(response.GetResponseStream()))
						{
							string responseFromServer = reader.ReadToEnd();

							var res = JObject.Parse(responseFromServer);
							var data = res["data"].ToString();
							var length = res["data"].Count();

							if (length > 0)
							{
								var collection = new List<get_products>();
								if (responseFromServer != String.Empty)
									collection = (List<get_products>)JsonConvert.DeserializeObject(data, typeof(List<get_products>));

								if (collection.Count > 0)
								{
									if (string.IsNullOrEmpty(collection.First().deleted))
									{
										exist = true;
										using (db_conn conn = new db_conn())
											db_products_func.upd_product_mobil_id(id, collection.First().id, conn.da, conn.cn);
									}	
									else
										exist = false;
								}
							}
						}						
					}
				}
				catch (Exception ex)
				{
					Log_files.DebugErrorDialoge("", ex);
				}

				return exist;
			}

			/// <summary>
			/// Same flow as the product check by mobil_id, but an empty mobil_id returns false
			/// without a request.
			/// </summary>
			public static bool check_contact_exist_by_mobil_id(string mobil_id)
			{
				bool exist = false;
			
				try
				{					
					if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
					{
						if (!string.IsNullOrEmpty(mobil_id))
						{
							var request = (HttpWebRequest)WebRequest.Create(Apacta.runs.BaseUrl() + "contacts/" + mobil_id);
							request.Accept = "application/json";
							request.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);
							request.Method = "GET";

							var response = (HttpWebResponse)request.GetResponse();
							var reader = new StreamReader(response.GetResponseStream());

							string responseFromServer = reader.ReadToEnd();

							var res = JObject.Parse(responseFromServer);
							var data = res["data"].ToString();
							var length = res["data"].Count();

							if (length > 0)
							{
								var collection = new List<get_contact>();
								if (responseFromServer != string.Empty)
									collection = (List<get_contact>)JsonConvert.DeserializeObject("[\r\n " + data + "\r\n]", typeof(List<get_contact>));

								if (collection.Count > 0)
								{
									if (string.IsNullOrEmpty(collection.First().deleted))
										exist = true;
									else
										exist = false;
								}
							}
						}
					}
				}
				catch (Exception ex)
				{
					Log_files.DebugErrorDialoge("", ex);
				}

				return exist;
			}


			/// <summary>
			/// Looks a contact up by erp_id and returns the first match's remote id through
			/// mobil_id. That id is saved on local debitor row id only when UpdateMobilId is true.
			/// deleted is parsed as a boolean here, not tested for emptiness.
			/// </summary>
			public static bool check_contact_exist_by_erp_id(string erp_id, int id, bool UpdateMobilId, ref string mobil_id)
			{
				bool exist = false;
			
				try
				{					
					if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
					{
						//unicode char "+"
						string query_url = Apacta.runs.BaseUrl() + "contacts/?erp_id=" + erp_id.Replace("+", "%2B");
						var request = (HttpWebRequest)WebRequest.Create(query_url);
						request.Accept = "application/json";
						request.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);
						request.Method = "GET";

						var response = (HttpWebResponse)request.GetResponse();
						var reader = new StreamReader(response.GetResponseStream());

						string responseFromServer = reader.ReadToEnd();

						var res = JObject.Parse(responseFromServer);
						var data = res["data"].ToString();
						var length = res["data"].Count();

						if (length > 0)
						{
							exist = true;
							var collection = new List<get_contact>();
							if (responseFromServer != String.Empty)
								collection = (List<get_contact>)JsonConvert.DeserializeObject(data, typeof(List<get_contact>));

							if (collection.Count > 0)
							{
								bool deleted = false;
								// TryParse leaves deleted false for null, empty or any text other
								// than true/false (case-insensitive), so such contacts count as
								// existing.
								bool.TryParse(collection.First().deleted, out deleted);

								if (deleted)
									exist = false;
								else
									exist = true;

								// mobil_id is filled even for a deleted contact, so a caller can
								// get the id while the method returns false.
								mobil_id = collection.First().id;

								if (UpdateMobilId)
								{
									using (db_conn conn = new db_conn())
										db_debitor_func.upd_debitor_mobil_id(id, collection.First().id, conn.da, conn.cn);
								}
							}
						}
					}
				}
				catch (Exception ex)
				{
					Log_files.DebugErrorDialoge("", ex);
				}

				return exist;
			}

			/// <summary>
			/// Returns true when projects/{project_id} has a non-empty "data" token. project_id is
			/// appended without checking it for empty.
			/// </summary>
			public static bool check_project_exist(string project_id)
			{
				bool exist = false;
			
				try
				{					
					if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
					{
						var request = (HttpWebRequest)WebRequest.Create(Apacta.runs.BaseUrl() + "projects/" + project_id);
						request.Accept = "application/json";
						request.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);
						request.Method = "GET";

						var response = (HttpWebResponse)request.GetResponse();
						var reader = new StreamReader(response.GetResponseStream());

						string responseFromServer = reader.ReadToEnd();

						var res = JObject.Parse(responseFromServer);
						var length = res["data"].Count();

						if (length > 0)
							exist = true;
					}
				}
				catch (Exception ex)
				{
					Log_files.DebugErrorDialoge("", ex);
				}

				return exist;
			}

			/// <summary>
			/// Same check as for projects, against stock_locations/{location_id}.
			/// </summary>
			public static bool check_location_exist(string location_id)
			{
				bool exist = false;
			
				try
				{					
					if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
					{
						var request = (HttpWebRequest)WebRequest.Create(Apacta.runs.BaseUrl() + "stock_locations/" + location_id);
						request.Accept = "application/json";
						request.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);
						request.Method = "GET";

						var response = (HttpWebResponse)request.GetResponse();
						var reader = new StreamReader(response.GetResponseStream());

						string responseFromServer = reader.ReadToEnd();

						var res = JObject.Parse(responseFromServer);
						var length = res["data"].Count();

						if (length > 0)
							exist = true;
					}
				}
				catch (Exception ex)
				{
					Log_files.DebugErrorDialoge("", ex);
				}

				return exist;
			}
			
			/// <summary>
			/// Builds the product JSON by concatenation. The name comes from the company template
			/// through build_product_name and falls back to name when that yields an empty string,
			/// for example when no local row matches product_number. Prices are inserted quoted,
			/// exactly as given.
			/// </summary>
			public static string build_product_json_str(string name, string description, string product_number, string barcode, string buying_price, string selling_price, string erp_id)
			{
				string product_name = build_product_name(product_number);

				if (string.IsNullOrEmpty(product_name))
					product_name = name;

				string str = "{" +
								"\"name\": \"" + remove_unwanted_char(product_name) + "\", " +
								"\"description\": \"" + remove_unwanted_char(description) + "\"" + ", " +
								"\"product_number\": \"" + remove_unwanted_char(product_number) + "\"" + ", " +
								"\"barcode\": \"" + remove_unwanted_char(barcode) + "\"" + ", " +
								"\"buying_price\": \"" + buying_price + "\"" + ", " +
								"\"selling_price\": \"" + selling_price + "\"" + ", " +
								"\"erp_id\": \"" + remove_unwanted_char(erp_id) + "\"" + 
							" }";

				return str;
			}

			/// <summary>
			/// Fills the company_settings.mobil_app_productname template from the first local
			/// product row matching product_number. Returns an empty string when no row matches.
			/// </summary>
			private static string build_product_name(string product_number)
			{
				string product_name = "";

				using (db_conn conn = new db_conn())
				{
					DataTable dt = db_products_func.get_product_by_no(product_number, false, conn.da, conn.cn);

					if (dt.Rows.Count != 0)
					{
						//"[ProduktNavn] arbejdstøj model [VareNr] - [Quick] [ProduktNavn2] Producent: [Producent] Kostpris: [Salgspris] kr. Listepris: [Listepris] kr. Enhedsalg: [EnhedSalg]"
						product_name = company_settings.mobil_app_productname;
						string var_produktnr = Convert.ToString(dt.Rows[0]["VareNr"]);
						string var_quickext = Convert.ToString(dt.Rows[0]["QuickNr"]);
						string var_produktnavn = Convert.ToString(dt.Rows[0]["Navn"]);
						string var_produktnavn2 = Convert.ToString(dt.Rows[0]["name_02"]);
						string var_producent = Convert.ToString(dt.Rows[0]["Varemrk"]);
						// A price that does not parse stays 0.
						decimal var_salgspris = 0;
						decimal.TryParse(Convert.ToString(dt.Rows[0]["StdSalg"]), out var_salgspris);
						decimal var_listepris = 0;
						decimal.TryParse(Convert.ToString(dt.Rows[0]["StdKostDiscount"]), out var_listepris);
						string var_enhedsalg = Convert.ToString(dt.Rows[0]["Enhedsalg"]);

						product_name = product_name.Replace("[VareNr]", var_produktnr);
						product_name = product_name.Replace("[Quick]", var_quickext);						
						product_name = product_name.Replace("[ProduktNavn2]", var_produktnavn2);
						product_name = product_name.Replace("[Producent]", var_producent);
						// Convert.ToString formats the decimals in the current culture, so 12.5
						// can appear as "12,5".
						product_name = product_name.Replace("[Salgspris]", Convert.ToString(var_salgspris));
						product_name = product_name.Replace("[Listepris]", Convert.ToString(var_listepris));
						product_name = product_name.Replace("[EnhedSalg]", var_enhedsalg);

						// [ProduktNavn] is filled last so the length of all other text is known.
						// The name is cut to keep the result within 255 characters. For example,
						// 200 characters outside the token give maxlen 55, so an 80-character Navn
						// is shortened to its first 55.
						int namelen = product_name.Replace("[ProduktNavn]", "").Length;
						int maxlen = 255 - namelen;
						
						var_produktnavn = var_produktnavn.Length <= maxlen ? var_produktnavn : var_produktnavn.Substring(0, maxlen);						
						product_name = product_name.Replace("[ProduktNavn]", var_produktnavn);
					}
				}

				return product_name;
			}

			/// <summary>
			/// Builds the employee JSON. An email that fails tools.IsValidEmail is sent as an empty
			/// string.
			/// </summary>
			public static string build_employee_json_str(string email, string password, string first_name, string last_name, string mobile, decimal sale_price, decimal cost_price, string erp_id)
			{
				//language_id: "f29f1d42-b1d3-11e4-b2b9-f23c91842e2b"

				email = remove_unwanted_char(email);

				if (!tools.IsValidEmail(email))
					email = "";

				// JObject.Parse throws to the caller if the concatenated text is not valid JSON,
				// and ToString re-emits it indented. The decimals are written unquoted with commas
				// turned into dots, so 123,45 under a comma-decimal culture becomes 123.45.
				JObject json = JObject.Parse("{" +
				                            "\"language_id\": \"f29f1d42-b1d3-11e4-b2b9-f23c91842e2b\"" + "," +
				                            "\"email\": \"" + remove_unwanted_char(email) + "\"" + "," +
				                            "\"first_name\": \"" + remove_unwanted_char(first_name) + "\"" + "," +										
				                            "\"last_name\": \"" + remove_unwanted_char(last_name) + "\"" + "," +
				                            "\"mobile\": \"" + mobile + "\"" + "," +
											"\"erp_id\": \"" + erp_id + "\"" + "," +
				                            "\"cost_price\": " + cost_price.ToString().Replace(",", ".") + "," +
				                            "\"sale_price\": " + sale_price.ToString().Replace(",", ".") + "," +
				                            "\"receive_form_mails\": false" +									
				                "}");

				string str = json.ToString();

				return str;
			}

			/// <summary>
			/// Builds the contact JSON by concatenation. city_id is looked up from zip through
			/// runs.get_city_id_by_zip, description is always empty, and contact_types holds one
			/// fixed id.
			/// </summary>
			public static string build_contact_json_str(string name, string address, string zip, string email, string website, string phone, string cvr, string erp_id)
			{
				//contact_types: "63e83af4-9e83-462e-856b-440e2ef1e318"

				email = remove_unwanted_char(email);

				if (!tools.IsValidEmail(email))
					email = "";

				// email was already cleaned and validated above, so it is inserted as it is.
				string str = "{" +
								"\"contact_types\": " +
								"{" +
									"\"_ids\": [\"63e83af4-9e83-462e-856b-440e2ef1e318\"]" +
									"}" +
								"," +
								"\"city_id\": \"" + runs.get_city_id_by_zip(zip) + "\"" + "," +
								"\"name\": \"" + remove_unwanted_char(name) + "\"" + "," +
								"\"description\": \"" + "" + "\"" + "," +
								"\"address\": \"" + remove_unwanted_char(address) + "\"" + "," +
								"\"email\": \"" + email + "\"" + "," +
								"\"website\": \"" + remove_unwanted_char(website) + "\"" + "," +
								"\"phone\": \"" + remove_unwanted_char(phone) + "\"" + "," +
								"\"cvr\": \"" + remove_unwanted_char(cvr) + "\"" + "," +
								"\"erp_id\": \"" + erp_id + "\"" +
							"}";

				return str;
			}

			/// <summary>
			/// Builds a wall-post body in which the given mobil_id becomes project_id. It goes
			/// through JObject.Parse like the employee builder, so invalid text throws.
			/// </summary>
			public static string build_wall_post_json_str(string mobil_id, string message)
			{
				JObject json = JObject.Parse("{" +
				                            "\"project_id\": \"" + mobil_id + "\"" + "," +
				                            "\"message\": \"" + remove_unwanted_char(message) + "\"" +
				                "}");

				string str = json.ToString();

				return str;
			}

			/// <summary>
			/// Builds a {"user_id": ...} body. user_id is inserted without remove_unwanted_char.
			/// </summary>
			public static string build_employee_to_workorder_json_str(string user_id)
			{
				JObject json = JObject.Parse(@"{" +
				                    @"""user_id"": """ + user_id + @"""" + 
				                "}");

				string str = json.ToString();

				return str;
			}

			/// <summary>
			/// Builds a {"name": ...} body for a stock location, with the name cleaned first.
			/// </summary>
			public static string build_location_json_str(string name)
			{
				JObject json = JObject.Parse(@"{" +
				                    @"""name"": """ + remove_unwanted_char(name) + @"""" +
				                "}");

				string str = json.ToString();

				return str;
			}

			/// <summary>
			/// Keeps text from breaking a JSON string: a backslash becomes " - ", and a double
			/// quote or colon becomes a space. For example, a\"b:c becomes "a -  b c". A null str
			/// throws NullReferenceException.
			/// </summary>
			private static string remove_unwanted_char(string str)
			{
				return str.Replace(@"\", " - ").Replace(@"""", @" ").Replace(":", " ");
			}

		}
	}
}
