/*
 * Recalculates a product's bill-of-material price and sends product data to a mobile app service.
 * CalcBillOfMaterial clears the shared global error table, has
 * GlobalFunctionsFunc.CalculateKostPrisStykliste fill a new table and return the price, then
 * copies StdKost and StdSalg from that table onto rows of the caller's table that have the same
 * VareNr. UpdProductToMobilService runs only when the flag and both settings are on and the
 * provider is "apacta", compared case-insensitively. It checks whether the product already exists
 * remotely, builds a JSON body, and sends it with POST or PUT. The other providers and the web
 * shop section do nothing.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.ThirdParty.Apacta;
using Landaro.Utilities;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Net;
using static Landaro.Utilities.ProductEnities;
using static Landaro.Utilities.ProductEnities.Billof_material_datatables;
using Landaro.Parameters;
using System.IO;

namespace Landaro.Shared_forms
{
    public class ProductClasses
    {

        #region Styklister Og Prisberegning
        /// <summary>
        /// Calc the Stykliste for the product, and fill the dtVareSamle if it's not NULL
        /// </summary>
        /// <param name="ProductNo"></param>
        /// <returns>Returns the Calculate price</returns>
        
        public static decimal CalcBillOfMaterial(string ProductNo, DataTable dtVareSamle)
        {
            var functionReturnValue = default(decimal);
            // GlobalVar.ErrorTable is shared global state, so it is created if needed and then
            // emptied, which keeps rows from an earlier calculation out of this one.
            GlobalFunctionsFunc.CreateErrorDataTable(ref GlobalVar.ErrorTable);
            GlobalVar.ErrorTable.Clear();

            DataTable BOMTable = new DataTable();
             
            // BOMTable is passed by ref and filled by the call, and the value returned here is
            // what this method returns, even if no rows are copied afterwards.
            functionReturnValue = GlobalFunctionsFunc.CalculateKostPrisStykliste(ProductNo, ref BOMTable);

            // With a null dtVareSamle or an empty BOMTable, only the price is returned and no
            // caller rows change.
            if (BOMTable.Rows.Count > 0 && dtVareSamle != null)
            {
                foreach (DataRow Bomdr in BOMTable.Rows)
                {
                    // Every BOM row is compared with every caller row, so all caller rows with the
                    // same VareNr are updated; if BOMTable holds a VareNr twice, its last row's
                    // prices win.
                    foreach (DataRow ItemDr in dtVareSamle.Rows)
                    {
                        // Matching uses the string forms of both values, so it is exact and
                        // case-sensitive: "A1" does not match "a1".
                        if (Bomdr["VareNr"].ToString() == ItemDr["VareNr"].ToString())
                        {
                            ItemDr["StdKost"] = Bomdr["StdKost"];
                            ItemDr["StdSalg"] = Bomdr["StdSalg"];
                        }
                    }
                }
            }
            return functionReturnValue;
        }
        #endregion

        public static void UpdProductToMobilService(bool UpdMobile, product_static_list Product, db_conn DbConn)
        {
            string mobil_id;
            string json_str;

            // ** UPDATE OUT MOBILE APP
            if (UpdMobile && inventory_settings.update_mobile_app_online && company_settings.mobil_app_status)
            {
                if (!string.IsNullOrEmpty(company_settings.mobil_app_provider))
                {
                    if (company_settings.mobil_app_provider.ToLower() == "apacta")
                    {
                        int api_id = Product.id;
                        bool product_exist = false;
                        mobil_id = Product.mobil_id;
                        string erp_id = Product.VareNr;

                        // The lookup by stored mobile id comes first; when there is no id, or no
                        // product is found with it, the lookup falls back to the product number
                        // together with the local id.
                        if (!string.IsNullOrEmpty(mobil_id))
                        {
                            //find product by id
                            product_exist = toolbox.check_product_exist_by_mobil_id(mobil_id);
                        }

                        if (!product_exist)
                        {
                            //find product by erp_id
                            product_exist = toolbox.check_product_exist_by_erp_id(erp_id, api_id);
                        }

                        string name = Product.Navn;
                        string description = Product.Beskrivelse;
                        string artume_number = Product.VareNr;
                        string ean_number = Product.Barcode;
                        string cost_price = Convert.ToString(Product.StdKost);
                        string sales_price = Convert.ToString(Product.StdSalg);
                        string number = Product.VareNr;

                        // The product number is passed twice, as both the article number and the
                        // number field of the JSON body.
                        json_str = toolbox.build_product_json_str(name, description, artume_number, ean_number, cost_price, sales_price, number);
                        string method;

                        // A product not found by either lookup is created with POST; a found one
                        // is updated with PUT.
                        if (!product_exist)
                        {
                            method = "POST";  //PUT or POST
                        }
                        else
                        {
                            method = "PUT";  //PUT or POST
                        }

                        
                        try
                        {
                            // Without a name or product number no request is sent, and the user is
                            // told which values were present.
                            if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(artume_number))
                            {
                                runs.add_upd_product(api_id, json_str, method, ref mobil_id, DbConn.da, DbConn.cn);

                                // Only after a POST is the id returned through the ref parameter
                                // written back to Product; after a PUT the product keeps its
                                // existing mobile id.
                                if (method == "POST")
                                {
                                    Product.mobil_id = mobil_id;
                                }
                            }
                            else
                            {
                                LandaroMessageBox.Show("Navn eller Vare nr mangler for at den kan blive opdateret til Apacta" + Environment.NewLine +
                                                    "(Navn: " + name + " | VareNr: " + artume_number + Environment.NewLine);
                            }
                        }
                        catch (WebException ex)
                        {
                            if (ex.Response != null)
                            {
                                // The response is disposed here so its connection is released; a
                                // WebException with no response (timeout, DNS failure) shows its
                                // message.
                                using (var exResponse = (HttpWebResponse)ex.Response)
                                {
                                    using (StreamReader reader = new StreamReader(exResponse.GetResponseStream()))
                                    {
                                        var responseStr = reader.ReadToEnd();
                                        // The service's response body is shown to the user as it
                                        // is.
                                        LandaroMessageBox.Show("code_1" + Environment.NewLine + responseStr);
                                    }
                                }
                            }
                            else
                            {
                                LandaroMessageBox.Show("code_1" + Environment.NewLine + ex.Message);
                            }
                        }
                    }
                    else if (company_settings.mobil_app_provider.ToLower() == "reeft")
                    {
                    }

                    else if (company_settings.mobil_app_provider.ToLower() == "arkamobile")
                    {
                    }
                }
            }
            // ** END UPDATE YOU MOBILE APP

            #region Update Online wibshop
            if (inventory_settings.update_web_shop_online)
            {

            }
                #endregion Update Online wibshop
            }
    }
}
