/*
 * Keeps cached and external product data in line with a single product. CalcBillOfMaterial clears
 * the shared GlobalVar.ErrorTable, takes its return value from CalculateKostPrisStykliste, and
 * copies StdKost and StdSalg from the component table that call fills onto matching rows of the
 * caller's table. Upd_static_product refreshes or removes the matching row of the cached
 * GlobalVar._dsStaticVare "Vare" table from a product row. When the inventory and company settings
 * allow, it then sends the product to the configured mobile app provider by POST or PUT. After a
 * POST it writes the returned id back into the product row.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using ToolLib;
using System.Net;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.ThirdParty;
using System.Data.SqlClient;


using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using MenuToolLib;
using Landaro.Reports;
using Landaro.BusinessLogic;
using Landaro.GemDocuments;
using GlobalCacheAll;

namespace Landaro.Vare
{
    public class ProductClasses
    {
        /// <summary>
        /// Returns the calculation's value unchanged and edits dtVareSamle in place. That table
        /// needs VareNr, StdKost and StdSalg columns.
        /// </summary>
        public static decimal CalcBillOfMaterial(string ProductNo, DataTable dtVareSamle)
        {
            decimal kostPris = 0;

            // Creates the shared error table if needed and empties it, so it holds nothing from
            // earlier calls when the calculation starts.
            GlobalFunctionsFunc.CreateErrorDataTable(ref GlobalVar.ErrorTable);
            GlobalVar.ErrorTable.Clear();

            // This table is passed by ref, so the calculation may fill it or replace it. Its rows
            // are read afterwards.
            DataTable StykTable = new DataTable(); ;

            kostPris= GlobalFunctionsFunc.CalculateKostPrisStykliste(ProductNo, ref StykTable);

            if (StykTable.Rows.Count > 0)
            {
                // Every component row is checked against every product row. VareNr values are
                // matched as text, so "1" and "01" do not match. If two component rows share a
                // VareNr, the later one's prices are the ones left on the product row.
                foreach (DataRow DrStyk in StykTable.Rows)
                {
                    foreach (DataRow DrProduct in dtVareSamle.Rows)
                    {
                        if (DrStyk["VareNr"].ToString() == DrProduct["VareNr"].ToString())
                        {
                            DrProduct["StdKost"] = DrStyk["StdKost"];
                            DrProduct["StdSalg"] = DrStyk["StdSalg"];
                        }
                    }
                }
            }

            return kostPris;
        }

        /// <summary>
        /// dr_product must hold every column copied below plus id and mobil_id. DbConn is used only
        /// for the mobile app call.
        /// </summary>
        public static void Upd_static_product(string ProductNo, string ProductGroupName, bool UpdMobile, DataRow dr_product, db_conn DbConn)
        {
            // Quotes are doubled for the Select filter, so O'Neil becomes VareNr='O''Neil'. A null
            // ProductNo is searched as an empty string.
            DataRow[] Rows = GlobalVar._dsStaticVare.Tables["Vare"].Select("VareNr='" + (ProductNo ?? "").Replace("'", "''") + "'");

            // If no cached row matches, the cache is left alone, but the mobile app step below
            // still runs.
            if (Rows.Length > 0)
            {
                DataRow DR = Rows[0];

                // When several cached rows share the number, only the first match is updated or
                // deleted.
                int index = GlobalVar._dsStaticVare.Tables["Vare"].Rows.IndexOf(DR);

                int is_active = 1;
                string status_as = dr_product["is_active"].ToString();
                // TryParse writes 0 when parsing fails, so an empty or non-numeric is_active
                // counts as inactive and the starting 1 is lost. A value such as 2 fits neither
                // branch below, so the cached row stays unchanged.
                int.TryParse(dr_product["is_active"].ToString(), out is_active);

                // An active product is always refreshed. An inactive one is refreshed unless the
                // list setting is Inactive, in which case the next branch deletes it from the
                // cache.
                if (is_active == 1 || (GlobalVar.show_on_vare_list_static != active_status.Inactive && is_active == 0))
                {
                    GlobalVar._dsStaticVare.Tables["Vare"].Rows[index]["Company"] = (object)GlobalVar.ActiveId;
                    GlobalVar._dsStaticVare.Tables["Vare"].Rows[index]["VareNr"] = dr_product["VareNr"];
                    GlobalVar._dsStaticVare.Tables["Vare"].Rows[index]["Gruppe"] = dr_product["Gruppe"];
                    GlobalVar._dsStaticVare.Tables["Vare"].Rows[index]["Varegruppe"] = ProductGroupName;
                    GlobalVar._dsStaticVare.Tables["Vare"].Rows[index]["Navn"] = dr_product["Navn"];
                    GlobalVar._dsStaticVare.Tables["Vare"].Rows[index]["VareType"] = dr_product["VareType"];
                    GlobalVar._dsStaticVare.Tables["Vare"].Rows[index]["LevNr"] = dr_product["LevNr"];
                    // Beholdning is always set to zero here rather than copied from the product
                    // row.
                    GlobalVar._dsStaticVare.Tables["Vare"].Rows[index]["Beholdning"] = 0.00m;
                    GlobalVar._dsStaticVare.Tables["Vare"].Rows[index]["StdKostDiscount"] = dr_product["StdKostDiscount"];
                    GlobalVar._dsStaticVare.Tables["Vare"].Rows[index]["Enhedkøb"] = dr_product["Enhedkøb"];
                    GlobalVar._dsStaticVare.Tables["Vare"].Rows[index]["Enhedsalg"] = dr_product["Enhedsalg"];
                    GlobalVar._dsStaticVare.Tables["Vare"].Rows[index]["StdKost"] = dr_product["StdKost"];
                    GlobalVar._dsStaticVare.Tables["Vare"].Rows[index]["StdSalg"] = dr_product["StdSalg"];
                    GlobalVar._dsStaticVare.Tables["Vare"].Rows[index]["Barcode"] = dr_product["Barcode"];
                    GlobalVar._dsStaticVare.Tables["Vare"].Rows[index]["Beskrivelse"] = dr_product["Beskrivelse"];
                    GlobalVar._dsStaticVare.Tables["Vare"].Rows[index]["QuickNr"] = dr_product["QuickNr"];
                    GlobalVar._dsStaticVare.Tables["Vare"].Rows[index]["VareMrk"] = dr_product["VareMrk"];
                    GlobalVar._dsStaticVare.Tables["Vare"].Rows[index]["LagerKode"] = dr_product["LagerKode"];
                    GlobalVar._dsStaticVare.Tables["Vare"].Rows[index]["is_active"] = dr_product["is_active"];
                    GlobalVar._dsStaticVare.Tables["Vare"].Rows[index]["c_date"] = dr_product["c_date"];
                    GlobalVar._dsStaticVare.Tables["Vare"].Rows[index]["c_by"] = dr_product["c_by"];
                    GlobalVar._dsStaticVare.Tables["Vare"].Rows[index]["m_date"] = dr_product["m_date"];
                    GlobalVar._dsStaticVare.Tables["Vare"].Rows[index]["m_by"] = dr_product["m_by"];
                    GlobalVar._dsStaticVare.Tables["Vare"].Rows[index]["inventory"] = dr_product["inventory"];
                    GlobalVar._dsStaticVare.Tables["Vare"].Rows[index]["reserved"] = dr_product["reserved"];
                    GlobalVar._dsStaticVare.Tables["Vare"].Rows[index]["ordered"] = dr_product["ordered"];
                    GlobalVar._dsStaticVare.Tables["Vare"].Rows[index]["delivered"] = dr_product["delivered"];
                    GlobalVar._dsStaticVare.Tables["Vare"].Rows[index]["received"] = dr_product["received"];
                    GlobalVar._dsStaticVare.Tables["Vare"].Rows[index]["sales_line"] = dr_product["sales_line"];
                    GlobalVar._dsStaticVare.Tables["Vare"].Rows[index]["purch_line"] = dr_product["purch_line"];
                    GlobalVar._dsStaticVare.Tables["Vare"].Rows[index]["sales_work_line"] = dr_product["sales_work_line"];
                    GlobalVar._dsStaticVare.Tables["Vare"].Rows[index]["sales_project_line"] = dr_product["sales_project_line"];
                    GlobalVar._dsStaticVare.Tables["Vare"].Rows[index]["inventory_value"] = dr_product["inventory_value"];
                    GlobalVar._dsStaticVare.Tables["Vare"].Rows[index]["delivered_value"] = dr_product["delivered_value"];
                    GlobalVar._dsStaticVare.Tables["Vare"].Rows[index]["received_value"] = dr_product["received_value"];
                    // AcceptChanges runs on the whole dataset, so pending changes in every table
                    // are committed, not only this row.
                    GlobalVar._dsStaticVare.AcceptChanges();
                }
                else if (GlobalVar.show_on_vare_list_static == active_status.Inactive && is_active == 0)
                {
                    // Delete followed by AcceptChanges takes the row out of the cached table
                    // entirely, instead of leaving it marked as deleted.
                    GlobalVar._dsStaticVare.Tables["Vare"].Rows[index].Delete();
                    GlobalVar._dsStaticVare.AcceptChanges();
                }
            }

            // The push runs only when all three conditions hold: the online update setting, the
            // caller's UpdMobile flag, and an enabled company app status with a provider set. The
            // provider name is compared in lower case.
            if (Parameters.inventory_settings.update_mobile_app_online)
            {
                if (UpdMobile)
                {
                    if (company_settings.mobil_app_status && !String.IsNullOrEmpty(company_settings.mobil_app_provider))
                    {
                        if (company_settings.mobil_app_provider.ToLower() == "apacta")
                        {
                            //product id
                            int id = 0;
                            // If id is missing or not numeric, 0 is passed on to the lookup and
                            // update calls.
                            int.TryParse(dr_product["id"].ToString(), out id);

                            //check if product exist on apacta
                            Boolean is_exist_on_apacta = false;
                            string apacta_product_id = dr_product["mobil_id"].ToString();
                            string erp_product_id = dr_product["VareNr"].ToString();

                            // The stored mobil_id is checked first. The ERP number is tried only
                            // when mobil_id is empty or no product was found by it.
                            if (!(String.IsNullOrEmpty(apacta_product_id))) is_exist_on_apacta = ThirdParty.Apacta.toolbox.check_product_exist_by_mobil_id(apacta_product_id);
                            if (!(is_exist_on_apacta)) is_exist_on_apacta = ThirdParty.Apacta.toolbox.check_product_exist_by_erp_id(erp_product_id, id);

                            //get the product values
                            string product_name = dr_product["Navn"].ToString();
                            string product_description = dr_product["Beskrivelse"].ToString();
                            string product_number = dr_product["VareNr"].ToString();
                            string product_barcode = dr_product["Barcode"].ToString();
                            string product_StdKost = dr_product["StdKost"].ToString();
                            string product_StdSalg = dr_product["StdSalg"].ToString();
                            string product_group_number = dr_product["VareNr"].ToString();

                            //build the json string for the product
                            string product_json = ThirdParty.Apacta.toolbox.build_product_json_str(product_name, product_description, product_number, product_barcode, product_StdKost, product_StdSalg, product_group_number);

                            string web_method_type = "";

                            // A product not found by either lookup is created with POST; otherwise
                            // it is updated with PUT.
                            if (!is_exist_on_apacta) web_method_type = "POST"; else web_method_type = "PUT";

                            try
                            {
                                // Without both a name and a number no request is made; a message
                                // box is shown instead.
                                if (!String.IsNullOrEmpty(product_name) && !String.IsNullOrEmpty(product_number))
                                {
                                    // apacta_product_id is passed by ref so that the call can
                                    // return the provider's id. This method stores it only on the
                                    // in-memory dr_product, and only after a POST.
                                    ThirdParty.Apacta.runs.add_upd_product(id, product_json, web_method_type, ref apacta_product_id, DbConn.da, DbConn.cn);
                                    if (web_method_type == "POST")
                                    {
                                        dr_product["mobil_id"] = apacta_product_id;
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Navn eller Vare nr mangler for at den kan blive opdateret til Apacta" + Environment.NewLine + "(Navn: " + product_name + " | VareNr: " + product_number + Environment.NewLine);
                                }
                            }
                            catch (WebException ex)
                            {
                                // Web errors with a response body show that body; errors without a
                                // response show the exception message; other exception types
                                // propagate.
                                if (ex.Response != null)
                                {
                                    // The using blocks dispose of the error response and its
                                    // stream once the body has been read for display.
                                    using (var errorResponse = (HttpWebResponse)ex.Response)
                                    {
                                        using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                                        {
                                            string error = reader.ReadToEnd();
                                            MessageBox.Show("code_1" + Environment.NewLine + error);
                                        }
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("code_1" + Environment.NewLine + ex.Message);
                                }
                            }
                        }
                        else if (company_settings.mobil_app_provider.ToLower() == "reeft")
                        {
                        }
                    }
                }
            }
            if (Parameters.inventory_settings.update_web_shop_online)
            {
            }
        }
    }
}
