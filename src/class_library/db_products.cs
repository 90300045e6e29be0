/*
 * Loads the product records of the company in GlobalVar.ActiveId from SQL Server into typed
 * objects. Every read method follows the same path. It builds the SELECT text, runs it through a
 * SqlCommand on the caller's connection, walks the SqlDataReader row by row and maps columns to
 * properties, turning DBNull into defaults or, in the light reader, into null. Each row is mapped
 * inside its own try, so a bad row is logged through Log_files.Error_log_email and left out while
 * later rows are still read. The class keeps no state between calls, and the company number is
 * read again each time a query is built.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using Landaro.Utilities;

namespace class_library
{
    /// <summary>
    /// Reads product rows for the company in GlobalVar.ActiveId from the Vare table, joined to
    /// VARGRP on company and group number. Every method runs on the connection the caller passes
    /// in. That connection must already be open. It must also not have another open reader, unless
    /// the connection string allows several active result sets. The SqlDataAdapter parameter is
    /// never read by any method here.
    /// </summary>
    public class db_products : IDisposable
    {

        /// <summary>
        /// Nothing is set up here, and the class declares no fields, so one instance behaves like
        /// any other. Which company a call reads depends on GlobalVar.ActiveId at the moment that
        /// call builds its SQL. Setting it to 7 and then to 9 between two calls makes the first
        /// call read company 7 and the second read company 9, even on the same instance.
        /// </summary>
        public db_products()
        {
             
        }


        #region Products (_get_all_products)
            

        /// <summary>
        /// Returns one full_product_catalog_import for each product row of the active company,
        /// filtered by status. The object initializer reads every column twice, once for the DBNull
        /// test and once for the value, and looks each one up by name. Reading a name the result
        /// set lacks throws IndexOutOfRangeException inside the try. A column missing from both
        /// Vare and VARGRP therefore makes every row fail, and the list comes back empty with one
        /// log entry per row.
        /// </summary>
        public List<full_product_catalog_import> get_all_products_list(active_status status, SqlDataAdapter da, SqlConnection cn)
        {
            // Ret exists before any database work, so an empty list is the answer when the query
            // yields no rows. Errors raised by ExecuteReader or by Read itself sit outside the
            // per-row try. A syntax error, a closed connection or a stream that breaks while
            // reading reaches the caller as an exception. On that path Ret is never returned, so
            // the rows gathered so far are lost.
            List<full_product_catalog_import> Ret = new List<full_product_catalog_import>();

            // SELECT * over the join returns the Vare columns and then the VARGRP columns. Company
            // exists in both tables, and reading a column by name returns the first match, so
            // reader["Company"] gives the Vare value. If a Vare column is dropped or renamed, a
            // VARGRP column of the same name would be read in its place. A Vare product with no
            // matching group row is still returned, because the join is a LEFT OUTER JOIN.
            string sql_cmd = "SELECT * FROM [dbo].[Vare] LEFT OUTER JOIN [dbo].[VARGRP] ON [VARGRP].[Company]=[Vare].[Company] AND [VARGRP].[GruppeNr]=[Vare].[Gruppe] WHERE ( Vare.Company = " + GlobalVar.ActiveId.ToString() + " ) ";
            // Only active and inactive add a filter. Any other status value returns every
            // product of the company. In SQL a NULL is_active never satisfies "= 1" or "<> 1".
            // Such rows therefore appear only when no filter is added.
            if ((int)status == (int)active_status.active) sql_cmd += " AND is_active = 1";
            else if ((int)status == (int)active_status.inactive) sql_cmd += " AND is_active <> 1";

            // The command runs with the default CommandTimeout of 30 seconds, and a timeout
            // reaches the caller as an exception. No Transaction is set on it. ExecuteReader
            // therefore throws InvalidOperationException when cn has a pending local transaction
            // begun by the caller.
            using (SqlCommand cmd = new SqlCommand(sql_cmd, cn))
            {

                // The reader is closed by the using block before the method returns. This frees
                // the connection for the caller's next command.
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    // Each pass converts the current row and moves on, and the loop ends when Read
                    // returns false. For status active and three matching rows, the loop runs
                    // three times. If no row throws, Ret ends with three items.
                    while (reader.Read())
                    {

                        // The try sits inside the loop, so a row that fails is logged and skipped.
                        // The remaining rows are still read, and the caller gets a shorter list
                        // with no exception. Plain casts such as (int) and (decimal) throw when
                        // the column's type differs even slightly, for example smallint or float.
                        // In that case every row fails and the result is empty. The tax codes and
                        // OptaltAntal use Convert.ToInt16, which accepts any numeric column type.
                        // Values above 32767 or below -32768 then throw an OverflowException,
                        // which also drops the row.
                        try { 
                        
                            // Null columns become defaults: 0 for numbers, "" for text, false for
                            // flags and DateTime.MinValue for most dates. Rettet, c_date and
                            // m_date instead default to DateTime.Now. A row with no timestamps
                            // therefore looks as if it was changed at the moment of reading.
                            full_product_catalog_import new_item = new full_product_catalog_import
                            {
                                id = reader["id"] != DBNull.Value ? (int)reader["id"] : 0,
                                Company = reader["Company"] != DBNull.Value ? (int)reader["Company"] : GlobalVar.ActiveId,
                                VareNr  = reader["VareNr"] != DBNull.Value ? System.Convert.ToString(reader["VareNr"]) : "",
                                Gruppe = reader["Gruppe"] != DBNull.Value ? (int)reader["Gruppe"] : 0,
                                Navn = reader["Navn"] != DBNull.Value ? System.Convert.ToString(reader["Navn"]) : "",
                                Enhedkøb = reader["Enhedkøb"] != DBNull.Value ? System.Convert.ToString(reader["Enhedkøb"]) : "",
                                Enhedsalg = reader["Enhedsalg"] != DBNull.Value ? System.Convert.ToString(reader["Enhedsalg"]) : "",
                                Kollikøb = reader["Kollikøb"] != DBNull.Value ? (decimal)(reader["Kollikøb"]) : 0,
                                Kollisalg = reader["Kollisalg"] != DBNull.Value ? (decimal)(reader["Kollisalg"]) : 0,
                                Faktorsalg = reader["Faktorsalg"] != DBNull.Value ? (decimal)(reader["Faktorsalg"]) : 0,
                                Faktorkøb = reader["Faktorkøb"] != DBNull.Value ? (decimal)(reader["Faktorkøb"]) : 0,
                                Kostmetode = reader["Kostmetode"] != DBNull.Value ? (int)reader["Kostmetode"] : 0,
                                Avanceberegn = reader["Avanceberegn"] != DBNull.Value ? (bool)reader["Avanceberegn"] : false,
                                StdKost = reader["StdKost"] != DBNull.Value ? (decimal)(reader["StdKost"]) : 0,
                                StdSalg = reader["StdSalg"] != DBNull.Value ? (decimal)(reader["StdSalg"]) : 0,
                                StdAvance = reader["StdAvance"] != DBNull.Value ? (decimal)(reader["StdAvance"]) : 0,
                                Sidstekost = reader["Sidstekost"] != DBNull.Value ? (decimal)(reader["Sidstekost"]) : 0,
                                Beholdning = reader["Beholdning"] != DBNull.Value ? (decimal)(reader["Beholdning"]) : 0,
                                Minimum = reader["Minimum"] != DBNull.Value ? (decimal)(reader["Minimum"]) : 0,
                                Maximum = reader["Maximum"] != DBNull.Value ? (decimal)(reader["Maximum"]) : 0,
                                Barcode = reader["Barcode"] != DBNull.Value ? System.Convert.ToString(reader["Barcode"]) : "",
                                BarcodeKolli = reader["BarcodeKolli"] != DBNull.Value ? System.Convert.ToString(reader["BarcodeKolli"]) : "",
                                Rettet = reader["Rettet"] != DBNull.Value ? (DateTime)reader["Rettet"] : DateTime.Now,
                                VareMrk = reader["VareMrk"] != DBNull.Value ? System.Convert.ToString(reader["VareMrk"]) : "",
                                LevNr = reader["LevNr"] != DBNull.Value ? System.Convert.ToString(reader["LevNr"]) : "",
                                DoRecalc = reader["DoRecalc"] != DBNull.Value ? (bool)reader["DoRecalc"] : false,
                                Lokation = reader["Lokation"] != DBNull.Value ? System.Convert.ToString(reader["Lokation"]) : "",
                                Lagerkode = reader["Lagerkode"] != DBNull.Value ? (int)reader["Lagerkode"] : 0,
                                Salgsmomskode = reader["Salgsmomskode"] == DBNull.Value ? 0 : System.Convert.ToInt16(reader["Salgsmomskode"]),
                                Kobsmomskode = reader["Kobsmomskode"] == DBNull.Value ? 0 : System.Convert.ToInt16(reader["Kobsmomskode"]),
                                Sidstekobsdato = reader["Sidstekobsdato"] != DBNull.Value ? System.Convert.ToDateTime(reader["Sidstekobsdato"]) : DateTime.MinValue,
                                Sidstesalgsdato = reader["Sidstesalgsdato"] != DBNull.Value ? System.Convert.ToDateTime(reader["Sidstesalgsdato"]) : DateTime.MinValue,
                                ToldPosition = reader["ToldPosition"] != DBNull.Value ? System.Convert.ToString(reader["ToldPosition"]) : "",
                                SupplerendeEnheder = reader["SupplerendeEnheder"] != DBNull.Value ? (decimal)reader["SupplerendeEnheder"] : 0,
                                VaegtPrEnhed = reader["VaegtPrEnhed"] != DBNull.Value ? System.Convert.ToString(reader["VaegtPrEnhed"]) : "",
                                Bemaerkninger = reader["Bemaerkninger"] != DBNull.Value ? System.Convert.ToString(reader["Bemaerkninger"]) : "",
                                Transportmaade = reader["Transportmaade"] != DBNull.Value ? System.Convert.ToString(reader["Transportmaade"]) : "",
                                Slettemarkeret = reader["Slettemarkeret"] != DBNull.Value ? (bool)reader["Slettemarkeret"] : false,
                                VisPopupBem = reader["VisPopupBem"] != DBNull.Value ? (bool)reader["VisPopupBem"] : false,
                                PopupBem = reader["PopupBem"] != DBNull.Value ? System.Convert.ToString(reader["PopupBem"]) : "",
                                SerieNrKode = reader["SerieNrKode"] != DBNull.Value ? (int)reader["SerieNrKode"] : 0,
                                BatchKode = reader["BatchKode"] != DBNull.Value ? (int)reader["BatchKode"] : 0,
                                OptaltAntal = reader["OptaltAntal"] == DBNull.Value ? 0 : System.Convert.ToInt16(reader["OptaltAntal"]),
                                OptaltDato = reader["OptaltDato"] != DBNull.Value ? System.Convert.ToDateTime(reader["OptaltDato"]) : DateTime.MinValue,
                                VareType = reader["VareType"] != DBNull.Value ? (int)reader["VareType"] : 0,
                                Tekst0 = reader["Tekst0"] != DBNull.Value ? System.Convert.ToString(reader["Tekst0"]) : "",
                                Tekst1 = reader["Tekst1"] != DBNull.Value ? System.Convert.ToString(reader["Tekst1"]) : "",
                                Tekst2 = reader["Tekst2"] != DBNull.Value ? System.Convert.ToString(reader["Tekst2"]) : "",
                                Tekst4 = reader["Tekst4"] != DBNull.Value ? System.Convert.ToString(reader["Tekst4"]) : "",
                                Tekst3 = reader["Tekst3"] != DBNull.Value ? System.Convert.ToString(reader["Tekst3"]) : "",
                                Tekst5 = reader["Tekst5"] != DBNull.Value ? System.Convert.ToString(reader["Tekst5"]) : "",
                                Tekst6 = reader["Tekst6"] != DBNull.Value ? System.Convert.ToString(reader["Tekst6"]) : "",
                                Tekst7 = reader["Tekst7"] != DBNull.Value ? System.Convert.ToString(reader["Tekst7"]) : "",
                                Tekst8 = reader["Tekst8"] != DBNull.Value ? System.Convert.ToString(reader["Tekst8"]) : "",
                                Tekst9 = reader["Tekst9"] != DBNull.Value ? System.Convert.ToString(reader["Tekst9"]) : "",
                                Num0 = reader["Num0"] != DBNull.Value ? (decimal)reader["Num0"] : 0,
                                Num1 = reader["Num1"] != DBNull.Value ? (decimal)reader["Num1"] : 0,
                                Num2 = reader["Num2"] != DBNull.Value ? (decimal)reader["Num2"] : 0,
                                Num3 = reader["Num3"] != DBNull.Value ? (decimal)reader["Num3"] : 0,
                                Num4 = reader["Num4"] != DBNull.Value ? (decimal)reader["Num4"] : 0,
                                Num5 = reader["Num5"] != DBNull.Value ? (decimal)reader["Num5"] : 0,
                                Num6 = reader["Num6"] != DBNull.Value ? (decimal)reader["Num6"] : 0,
                                Num7 = reader["Num7"] != DBNull.Value ? (decimal)reader["Num7"] : 0,
                                Num8 = reader["Num8"] != DBNull.Value ? (decimal)reader["Num8"] : 0,
                                Num9 = reader["Num9"] != DBNull.Value ? (decimal)reader["Num9"] : 0,
                                Date0 = reader["Date0"] != DBNull.Value ? (DateTime)reader["Date0"] : DateTime.MinValue,
                                Date1 = reader["Date1"] != DBNull.Value ? (DateTime)reader["Date1"] : DateTime.MinValue,
                                Date2 = reader["Date2"] != DBNull.Value ? (DateTime)reader["Date2"] : DateTime.MinValue,
                                Date3 = reader["Date3"] != DBNull.Value ? (DateTime)reader["Date3"] : DateTime.MinValue,
                                Date4 = reader["Date4"] != DBNull.Value ? (DateTime)reader["Date4"] : DateTime.MinValue,
                                Date5 = reader["Date5"] != DBNull.Value ? (DateTime)reader["Date5"] : DateTime.MinValue,
                                Date6 = reader["Date6"] != DBNull.Value ? (DateTime)reader["Date6"] : DateTime.MinValue,
                                Date7 = reader["Date7"] != DBNull.Value ? (DateTime)reader["Date7"] : DateTime.MinValue,
                                Date8 = reader["Date8"] != DBNull.Value ? (DateTime)reader["Date8"] : DateTime.MinValue,
                                Date9 = reader["Date9"] != DBNull.Value ? (DateTime)reader["Date9"] : DateTime.MinValue,
                                Iordre_Køb = reader["Iordre_Køb"] != DBNull.Value ? (decimal)reader["Iordre_Køb"] : 0,
                                Modtaget_Køb = reader["Modtaget_Køb"] != DBNull.Value ? (decimal)reader["Modtaget_Køb"] : 0,
                                Iordre_Salg = reader["Iordre_Salg"] != DBNull.Value ? (decimal)reader["Iordre_Salg"] : 0,
                                Reserveret_Salg = reader["Reserveret_Salg"] != DBNull.Value ? (decimal)reader["Reserveret_Salg"] : 0,
                                Udleveret_Salg = reader["Udleveret_Salg"] != DBNull.Value ? (decimal)reader["Udleveret_Salg"] : 0,
                                DisponibelBeholdning = reader["DisponibelBeholdning"] != DBNull.Value ? (decimal)reader["DisponibelBeholdning"] : 0,
                                Beskrivelse = reader["Beskrivelse"] != DBNull.Value ? System.Convert.ToString(reader["Beskrivelse"]) : "",
                                QuickNr = reader["QuickNr"] != DBNull.Value ? System.Convert.ToString(reader["QuickNr"]) : "",
                                KostPrisModel = reader["KostPrisModel"] != DBNull.Value ? (int)reader["KostPrisModel"] : 0,
                                DiscountGroupId = reader["DiscountGroupId"] != DBNull.Value ? (int)reader["DiscountGroupId"] : 0,
                                StdKostDiscount = reader["StdKostDiscount"] != DBNull.Value ? (decimal)reader["StdKostDiscount"] : 0,
                                excise_tax = reader["excise_tax"] != DBNull.Value ? (decimal)reader["excise_tax"] : 0,
                                AvanceGroupId = reader["AvanceGroupId"] != DBNull.Value ? (int)reader["AvanceGroupId"] : 0,
                                is_active = reader["is_active"] != DBNull.Value ? (int)reader["is_active"] : 0,
                                show_in_POS = reader["show_in_POS"] != DBNull.Value ? (int)reader["show_in_POS"] : 0,
                                show_in_webshop = reader["show_in_webshop"] != DBNull.Value ? (int)reader["show_in_webshop"] : 0,
                                show_on_mobilapp = reader["show_on_mobilapp"] != DBNull.Value ? (int)reader["show_on_mobilapp"] : 0,
                                negativ_sale_POS = reader["negativ_sale_POS"] != DBNull.Value ? (int)reader["negativ_sale_POS"] : 0,
                                mobil_id = reader["mobil_id"] != DBNull.Value ? System.Convert.ToString(reader["mobil_id"]) : "",
                                c_date = reader["c_date"] != DBNull.Value ? (DateTime)reader["c_date"] : DateTime.Now,
                                c_by = reader["c_by"] != DBNull.Value ? (int)reader["c_by"] : 0,
                                m_date = reader["m_date"] != DBNull.Value ? (DateTime)reader["m_date"] : DateTime.Now,
                                m_by = reader["m_by"] != DBNull.Value ? (int)reader["m_by"] : 0,
                                inventory = reader["inventory"] != DBNull.Value ? (decimal)reader["inventory"] : 0,
                                reserved = reader["reserved"] != DBNull.Value ? (decimal)reader["reserved"] : 0,
                                ordered = reader["ordered"] != DBNull.Value ? (decimal)reader["ordered"] : 0,
                                delivered = reader["delivered"] != DBNull.Value ? (decimal)reader["delivered"] : 0,
                                received = reader["received"] != DBNull.Value ? (decimal)reader["received"] : 0,
                                sales_line = reader["sales_line"] != DBNull.Value ? (decimal)reader["sales_line"] : 0,
                                purch_line = reader["purch_line"] != DBNull.Value ? (decimal)reader["purch_line"] : 0,
                                sales_work_line = reader["sales_work_line"] != DBNull.Value ? (decimal)reader["sales_work_line"] : 0,
                                sales_project_line = reader["sales_project_line"] != DBNull.Value ? (decimal)reader["sales_project_line"] : 0,
                                inventory_value = reader["inventory_value"] != DBNull.Value ? (decimal)reader["inventory_value"] : 0,
                                delivered_value = reader["delivered_value"] != DBNull.Value ? (decimal)reader["delivered_value"] : 0,
                                received_value = reader["received_value"] != DBNull.Value ? (decimal)reader["received_value"] : 0,
                                supplier_no1 = reader["supplier_no1"] != DBNull.Value ? System.Convert.ToString(reader["supplier_no1"]) : "",
                                supplier_no2 = reader["supplier_no2"] != DBNull.Value ? System.Convert.ToString(reader["supplier_no2"]) : "",
                                supplier_no3 = reader["supplier_no3"] != DBNull.Value ? System.Convert.ToString(reader["supplier_no3"]) : "",
                                supplier_no4 = reader["supplier_no4"] != DBNull.Value ? System.Convert.ToString(reader["supplier_no4"]) : "",
                                supplier_no5 = reader["supplier_no5"] != DBNull.Value ? System.Convert.ToString(reader["supplier_no5"]) : "",
                                InvenPosition_id = reader["InvenPosition_id"] != DBNull.Value ? (int)reader["InvenPosition_id"] : 0,
                                purchase_order_qty = reader["purchase_order_qty"] != DBNull.Value ? (decimal)reader["purchase_order_qty"] : 0,
                                reg_calculate_this_item = reader["reg_calculate_this_item"] != DBNull.Value ? (int)reader["reg_calculate_this_item"] : 0,
                                note = reader["note"] != DBNull.Value ? System.Convert.ToString(reader["note"]) : "",
                                supplier_no6 = reader["supplier_no6"] != DBNull.Value ? System.Convert.ToString(reader["supplier_no6"]) : "",
                                supplier_no7 = reader["supplier_no7"] != DBNull.Value ? System.Convert.ToString(reader["supplier_no7"]) : "",
                                supplier_no8 = reader["supplier_no8"] != DBNull.Value ? System.Convert.ToString(reader["supplier_no8"]) : "",
                                supplier_no9 = reader["supplier_no9"] != DBNull.Value ? System.Convert.ToString(reader["supplier_no9"]) : "",
                                supplier_no10 = reader["supplier_no10"] != DBNull.Value ? System.Convert.ToString(reader["supplier_no10"]) : "",
                                webshop_id = reader["webshop_id"] != DBNull.Value ? System.Convert.ToString(reader["webshop_id"]) : "",
                                webshop_needs_upd = reader["webshop_needs_upd"] != DBNull.Value ? (bool)reader["webshop_needs_upd"] : false,
                                name_02 = reader["name_02"] != DBNull.Value ? System.Convert.ToString(reader["name_02"]) : ""
                             };

                       
                            // The list keeps the reader's order. The query has no ORDER BY, so
                            // that order is whatever the server returns.
                            Ret.Add(new_item);
    
                        }
                        catch (Exception exp)
                        {
                            // The second argument turns the current local time into a name-safe
                            // string. Slashes and spaces become underscores and colons are
                            // removed. The exact text depends on the thread culture's date format.
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs get_all_products_by_active_status (#db_call)", exp);
                        }


                    }
                }

            }
            // The list is empty, never null, when no row matches or every row failed.
            return Ret;

        }
            
        /// <summary>
        /// Builds the same records as get_all_products_list but returns them in a HashSet.
        /// Duplicates are decided by the Equals and GetHashCode of full_product_catalog_import.
        /// With default reference equality, every row is kept and the only difference from the list
        /// is that order is lost.
        /// </summary>
        public HashSet<full_product_catalog_import> get_all_products_hashset(active_status status, SqlDataAdapter da, SqlConnection cn)
        {
            // If full_product_catalog_import overrides GetHashCode using its fields, a caller who
            // changes such a field on an item after this method returns may no longer find that
            // item with Contains, because the set stored it under the old hash. Enumerating the
            // set gives the set's own order, which need not match the reader's order.
            HashSet<full_product_catalog_import> Ret = new HashSet<full_product_catalog_import>();

            // The same query and filter as the list variant. Any change to the SQL or the column
            // mapping has to be made in both methods, and in get_product_by_product_no, to keep
            // the results the same.
            string sql_cmd = "SELECT * FROM [dbo].[Vare] LEFT OUTER JOIN [dbo].[VARGRP] ON [VARGRP].[Company]=[Vare].[Company] AND [VARGRP].[GruppeNr]=[Vare].[Gruppe] WHERE ( Vare.Company = " + GlobalVar.ActiveId.ToString() + " ) ";
            // A status other than active or inactive returns all products. Rows with a NULL
            // is_active appear only in that case.
            if ((int)status == (int)active_status.active) sql_cmd += " AND is_active = 1";
            else if ((int)status == (int)active_status.inactive) sql_cmd += " AND is_active <> 1";

            // As in the list reader, the company number is part of the command text, not a
            // parameter. For company 7 and status inactive, the server receives WHERE (
            // Vare.Company = 7 ) followed by AND is_active <> 1. Each company therefore gets its
            // own text.
            using (SqlCommand cmd = new SqlCommand(sql_cmd, cn))
            {

                // The reader is closed when this block ends, before Ret is returned, so the caller
                // can run its next command on cn straight away. Until then, cn stays tied to this
                // reader.
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    // A failure in Read itself, not in the mapping, leaves both the loop and the
                    // method by exception. Only mapping failures are caught per row.
                    while (reader.Read())
                    {

                        // A row that fails a cast or conversion is logged and left out, and the
                        // loop continues.
                        try
                        {

                            // Each plain cast needs the exact type SqlClient produces. (int) fits
                            // only an int column, so bigint, smallint or tinyint throws. (decimal)
                            // fits decimal, numeric, money and smallmoney, but not float or real.
                            // (bool) needs bit. (DateTime) fits date, datetime, datetime2 and
                            // smalldatetime, but not datetimeoffset. The three Convert.ToDateTime
                            // fields also accept text, parsed with the thread culture.
                            // Convert.ToInt16 on a decimal tax code rounds to even, so 2.5 gives 2
                            // and 3.5 gives 4.
                            full_product_catalog_import new_item = new full_product_catalog_import
                            {
                                id = reader["id"] != DBNull.Value ? (int)reader["id"] : 0,
                                Company = reader["Company"] != DBNull.Value ? (int)reader["Company"] : GlobalVar.ActiveId,
                                VareNr = reader["VareNr"] != DBNull.Value ? System.Convert.ToString(reader["VareNr"]) : "",
                                Gruppe = reader["Gruppe"] != DBNull.Value ? (int)reader["Gruppe"] : 0,
                                Navn = reader["Navn"] != DBNull.Value ? System.Convert.ToString(reader["Navn"]) : "",
                                Enhedkøb = reader["Enhedkøb"] != DBNull.Value ? System.Convert.ToString(reader["Enhedkøb"]) : "",
                                Enhedsalg = reader["Enhedsalg"] != DBNull.Value ? System.Convert.ToString(reader["Enhedsalg"]) : "",
                                Kollikøb = reader["Kollikøb"] != DBNull.Value ? (decimal)(reader["Kollikøb"]) : 0,
                                Kollisalg = reader["Kollisalg"] != DBNull.Value ? (decimal)(reader["Kollisalg"]) : 0,
                                Faktorsalg = reader["Faktorsalg"] != DBNull.Value ? (decimal)(reader["Faktorsalg"]) : 0,
                                Faktorkøb = reader["Faktorkøb"] != DBNull.Value ? (decimal)(reader["Faktorkøb"]) : 0,
                                Kostmetode = reader["Kostmetode"] != DBNull.Value ? (int)reader["Kostmetode"] : 0,
                                Avanceberegn = reader["Avanceberegn"] != DBNull.Value ? (bool)reader["Avanceberegn"] : false,
                                StdKost = reader["StdKost"] != DBNull.Value ? (decimal)(reader["StdKost"]) : 0,
                                StdSalg = reader["StdSalg"] != DBNull.Value ? (decimal)(reader["StdSalg"]) : 0,
                                StdAvance = reader["StdAvance"] != DBNull.Value ? (decimal)(reader["StdAvance"]) : 0,
                                Sidstekost = reader["Sidstekost"] != DBNull.Value ? (decimal)(reader["Sidstekost"]) : 0,
                                Beholdning = reader["Beholdning"] != DBNull.Value ? (decimal)(reader["Beholdning"]) : 0,
                                Minimum = reader["Minimum"] != DBNull.Value ? (decimal)(reader["Minimum"]) : 0,
                                Maximum = reader["Maximum"] != DBNull.Value ? (decimal)(reader["Maximum"]) : 0,
                                Barcode = reader["Barcode"] != DBNull.Value ? System.Convert.ToString(reader["Barcode"]) : "",
                                BarcodeKolli = reader["BarcodeKolli"] != DBNull.Value ? System.Convert.ToString(reader["BarcodeKolli"]) : "",
                                Rettet = reader["Rettet"] != DBNull.Value ? (DateTime)reader["Rettet"] : DateTime.Now,
                                VareMrk = reader["VareMrk"] != DBNull.Value ? System.Convert.ToString(reader["VareMrk"]) : "",
                                LevNr = reader["LevNr"] != DBNull.Value ? System.Convert.ToString(reader["LevNr"]) : "",
                                DoRecalc = reader["DoRecalc"] != DBNull.Value ? (bool)reader["DoRecalc"] : false,
                                Lokation = reader["Lokation"] != DBNull.Value ? System.Convert.ToString(reader["Lokation"]) : "",
                                Lagerkode = reader["Lagerkode"] != DBNull.Value ? (int)reader["Lagerkode"] : 0,
                                Salgsmomskode = reader["Salgsmomskode"] == DBNull.Value ? 0 : System.Convert.ToInt16(reader["Salgsmomskode"]),
                                Kobsmomskode = reader["Kobsmomskode"] == DBNull.Value ? 0 : System.Convert.ToInt16(reader["Kobsmomskode"]),
                                Sidstekobsdato = reader["Sidstekobsdato"] != DBNull.Value ? System.Convert.ToDateTime(reader["Sidstekobsdato"]) : DateTime.MinValue,
                                Sidstesalgsdato = reader["Sidstesalgsdato"] != DBNull.Value ? System.Convert.ToDateTime(reader["Sidstesalgsdato"]) : DateTime.MinValue,
                                ToldPosition = reader["ToldPosition"] != DBNull.Value ? System.Convert.ToString(reader["ToldPosition"]) : "",
                                SupplerendeEnheder = reader["SupplerendeEnheder"] != DBNull.Value ? (decimal)reader["SupplerendeEnheder"] : 0,
                                VaegtPrEnhed = reader["VaegtPrEnhed"] != DBNull.Value ? System.Convert.ToString(reader["VaegtPrEnhed"]) : "",
                                Bemaerkninger = reader["Bemaerkninger"] != DBNull.Value ? System.Convert.ToString(reader["Bemaerkninger"]) : "",
                                Transportmaade = reader["Transportmaade"] != DBNull.Value ? System.Convert.ToString(reader["Transportmaade"]) : "",
                                Slettemarkeret = reader["Slettemarkeret"] != DBNull.Value ? (bool)reader["Slettemarkeret"] : false,
                                VisPopupBem = reader["VisPopupBem"] != DBNull.Value ? (bool)reader["VisPopupBem"] : false,
                                PopupBem = reader["PopupBem"] != DBNull.Value ? System.Convert.ToString(reader["PopupBem"]) : "",
                                SerieNrKode = reader["SerieNrKode"] != DBNull.Value ? (int)reader["SerieNrKode"] : 0,
                                BatchKode = reader["BatchKode"] != DBNull.Value ? (int)reader["BatchKode"] : 0,
                                OptaltAntal = reader["OptaltAntal"] == DBNull.Value ? 0 : System.Convert.ToInt16(reader["OptaltAntal"]),
                                OptaltDato = reader["OptaltDato"] != DBNull.Value ? System.Convert.ToDateTime(reader["OptaltDato"]) : DateTime.MinValue,
                                VareType = reader["VareType"] != DBNull.Value ? (int)reader["VareType"] : 0,
                                Tekst0 = reader["Tekst0"] != DBNull.Value ? System.Convert.ToString(reader["Tekst0"]) : "",
                                Tekst1 = reader["Tekst1"] != DBNull.Value ? System.Convert.ToString(reader["Tekst1"]) : "",
                                Tekst2 = reader["Tekst2"] != DBNull.Value ? System.Convert.ToString(reader["Tekst2"]) : "",
                                Tekst4 = reader["Tekst4"] != DBNull.Value ? System.Convert.ToString(reader["Tekst4"]) : "",
                                Tekst3 = reader["Tekst3"] != DBNull.Value ? System.Convert.ToString(reader["Tekst3"]) : "",
                                Tekst5 = reader["Tekst5"] != DBNull.Value ? System.Convert.ToString(reader["Tekst5"]) : "",
                                Tekst6 = reader["Tekst6"] != DBNull.Value ? System.Convert.ToString(reader["Tekst6"]) : "",
                                Tekst7 = reader["Tekst7"] != DBNull.Value ? System.Convert.ToString(reader["Tekst7"]) : "",
                                Tekst8 = reader["Tekst8"] != DBNull.Value ? System.Convert.ToString(reader["Tekst8"]) : "",
                                Tekst9 = reader["Tekst9"] != DBNull.Value ? System.Convert.ToString(reader["Tekst9"]) : "",
                                Num0 = reader["Num0"] != DBNull.Value ? (decimal)reader["Num0"] : 0,
                                Num1 = reader["Num1"] != DBNull.Value ? (decimal)reader["Num1"] : 0,
                                Num2 = reader["Num2"] != DBNull.Value ? (decimal)reader["Num2"] : 0,
                                Num3 = reader["Num3"] != DBNull.Value ? (decimal)reader["Num3"] : 0,
                                Num4 = reader["Num4"] != DBNull.Value ? (decimal)reader["Num4"] : 0,
                                Num5 = reader["Num5"] != DBNull.Value ? (decimal)reader["Num5"] : 0,
                                Num6 = reader["Num6"] != DBNull.Value ? (decimal)reader["Num6"] : 0,
                                Num7 = reader["Num7"] != DBNull.Value ? (decimal)reader["Num7"] : 0,
                                Num8 = reader["Num8"] != DBNull.Value ? (decimal)reader["Num8"] : 0,
                                Num9 = reader["Num9"] != DBNull.Value ? (decimal)reader["Num9"] : 0,
                                Date0 = reader["Date0"] != DBNull.Value ? (DateTime)reader["Date0"] : DateTime.MinValue,
                                Date1 = reader["Date1"] != DBNull.Value ? (DateTime)reader["Date1"] : DateTime.MinValue,
                                Date2 = reader["Date2"] != DBNull.Value ? (DateTime)reader["Date2"] : DateTime.MinValue,
                                Date3 = reader["Date3"] != DBNull.Value ? (DateTime)reader["Date3"] : DateTime.MinValue,
                                Date4 = reader["Date4"] != DBNull.Value ? (DateTime)reader["Date4"] : DateTime.MinValue,
                                Date5 = reader["Date5"] != DBNull.Value ? (DateTime)reader["Date5"] : DateTime.MinValue,
                                Date6 = reader["Date6"] != DBNull.Value ? (DateTime)reader["Date6"] : DateTime.MinValue,
                                Date7 = reader["Date7"] != DBNull.Value ? (DateTime)reader["Date7"] : DateTime.MinValue,
                                Date8 = reader["Date8"] != DBNull.Value ? (DateTime)reader["Date8"] : DateTime.MinValue,
                                Date9 = reader["Date9"] != DBNull.Value ? (DateTime)reader["Date9"] : DateTime.MinValue,
                                Iordre_Køb = reader["Iordre_Køb"] != DBNull.Value ? (decimal)reader["Iordre_Køb"] : 0,
                                Modtaget_Køb = reader["Modtaget_Køb"] != DBNull.Value ? (decimal)reader["Modtaget_Køb"] : 0,
                                Iordre_Salg = reader["Iordre_Salg"] != DBNull.Value ? (decimal)reader["Iordre_Salg"] : 0,
                                Reserveret_Salg = reader["Reserveret_Salg"] != DBNull.Value ? (decimal)reader["Reserveret_Salg"] : 0,
                                Udleveret_Salg = reader["Udleveret_Salg"] != DBNull.Value ? (decimal)reader["Udleveret_Salg"] : 0,
                                DisponibelBeholdning = reader["DisponibelBeholdning"] != DBNull.Value ? (decimal)reader["DisponibelBeholdning"] : 0,
                                Beskrivelse = reader["Beskrivelse"] != DBNull.Value ? System.Convert.ToString(reader["Beskrivelse"]) : "",
                                QuickNr = reader["QuickNr"] != DBNull.Value ? System.Convert.ToString(reader["QuickNr"]) : "",
                                KostPrisModel = reader["KostPrisModel"] != DBNull.Value ? (int)reader["KostPrisModel"] : 0,
                                DiscountGroupId = reader["DiscountGroupId"] != DBNull.Value ? (int)reader["DiscountGroupId"] : 0,
                                StdKostDiscount = reader["StdKostDiscount"] != DBNull.Value ? (decimal)reader["StdKostDiscount"] : 0,
                                excise_tax = reader["excise_tax"] != DBNull.Value ? (decimal)reader["excise_tax"] : 0,
                                AvanceGroupId = reader["AvanceGroupId"] != DBNull.Value ? (int)reader["AvanceGroupId"] : 0,
                                is_active = reader["is_active"] != DBNull.Value ? (int)reader["is_active"] : 0,
                                show_in_POS = reader["show_in_POS"] != DBNull.Value ? (int)reader["show_in_POS"] : 0,
                                show_in_webshop = reader["show_in_webshop"] != DBNull.Value ? (int)reader["show_in_webshop"] : 0,
                                show_on_mobilapp = reader["show_on_mobilapp"] != DBNull.Value ? (int)reader["show_on_mobilapp"] : 0,
                                negativ_sale_POS = reader["negativ_sale_POS"] != DBNull.Value ? (int)reader["negativ_sale_POS"] : 0,
                                mobil_id = reader["mobil_id"] != DBNull.Value ? System.Convert.ToString(reader["mobil_id"]) : "",
                                c_date = reader["c_date"] != DBNull.Value ? (DateTime)reader["c_date"] : DateTime.Now,
                                c_by = reader["c_by"] != DBNull.Value ? (int)reader["c_by"] : 0,
                                m_date = reader["m_date"] != DBNull.Value ? (DateTime)reader["m_date"] : DateTime.Now,
                                m_by = reader["m_by"] != DBNull.Value ? (int)reader["m_by"] : 0,
                                inventory = reader["inventory"] != DBNull.Value ? (decimal)reader["inventory"] : 0,
                                reserved = reader["reserved"] != DBNull.Value ? (decimal)reader["reserved"] : 0,
                                ordered = reader["ordered"] != DBNull.Value ? (decimal)reader["ordered"] : 0,
                                delivered = reader["delivered"] != DBNull.Value ? (decimal)reader["delivered"] : 0,
                                received = reader["received"] != DBNull.Value ? (decimal)reader["received"] : 0,
                                sales_line = reader["sales_line"] != DBNull.Value ? (decimal)reader["sales_line"] : 0,
                                purch_line = reader["purch_line"] != DBNull.Value ? (decimal)reader["purch_line"] : 0,
                                sales_work_line = reader["sales_work_line"] != DBNull.Value ? (decimal)reader["sales_work_line"] : 0,
                                sales_project_line = reader["sales_project_line"] != DBNull.Value ? (decimal)reader["sales_project_line"] : 0,
                                inventory_value = reader["inventory_value"] != DBNull.Value ? (decimal)reader["inventory_value"] : 0,
                                delivered_value = reader["delivered_value"] != DBNull.Value ? (decimal)reader["delivered_value"] : 0,
                                received_value = reader["received_value"] != DBNull.Value ? (decimal)reader["received_value"] : 0,
                                supplier_no1 = reader["supplier_no1"] != DBNull.Value ? System.Convert.ToString(reader["supplier_no1"]) : "",
                                supplier_no2 = reader["supplier_no2"] != DBNull.Value ? System.Convert.ToString(reader["supplier_no2"]) : "",
                                supplier_no3 = reader["supplier_no3"] != DBNull.Value ? System.Convert.ToString(reader["supplier_no3"]) : "",
                                supplier_no4 = reader["supplier_no4"] != DBNull.Value ? System.Convert.ToString(reader["supplier_no4"]) : "",
                                supplier_no5 = reader["supplier_no5"] != DBNull.Value ? System.Convert.ToString(reader["supplier_no5"]) : "",
                                InvenPosition_id = reader["InvenPosition_id"] != DBNull.Value ? (int)reader["InvenPosition_id"] : 0,
                                purchase_order_qty = reader["purchase_order_qty"] != DBNull.Value ? (decimal)reader["purchase_order_qty"] : 0,
                                reg_calculate_this_item = reader["reg_calculate_this_item"] != DBNull.Value ? (int)reader["reg_calculate_this_item"] : 0,
                                note = reader["note"] != DBNull.Value ? System.Convert.ToString(reader["note"]) : "",
                                supplier_no6 = reader["supplier_no6"] != DBNull.Value ? System.Convert.ToString(reader["supplier_no6"]) : "",
                                supplier_no7 = reader["supplier_no7"] != DBNull.Value ? System.Convert.ToString(reader["supplier_no7"]) : "",
                                supplier_no8 = reader["supplier_no8"] != DBNull.Value ? System.Convert.ToString(reader["supplier_no8"]) : "",
                                supplier_no9 = reader["supplier_no9"] != DBNull.Value ? System.Convert.ToString(reader["supplier_no9"]) : "",
                                supplier_no10 = reader["supplier_no10"] != DBNull.Value ? System.Convert.ToString(reader["supplier_no10"]) : "",
                                webshop_id = reader["webshop_id"] != DBNull.Value ? System.Convert.ToString(reader["webshop_id"]) : "",
                                webshop_needs_upd = reader["webshop_needs_upd"] != DBNull.Value ? (bool)reader["webshop_needs_upd"] : false,
                                name_02 = reader["name_02"] != DBNull.Value ? System.Convert.ToString(reader["name_02"]) : ""
                            };


                            // Add returns false, and the row is silently not stored, if an equal
                            // item is already in the set.
                            Ret.Add(new_item);

                        }
                        catch (Exception exp)
                        {
                            // The log text names the method by an older label. Searching the logs
                            // for get_all_products_hashset will not find these entries.
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs get_all_products_by_active_status (#db_call)", exp);
                        }


                    }
                }

            }
            // The set is empty, never null, when nothing matched.
            return Ret;

        }

        /// <summary>
        /// Reads only the product numbers of the company, with the same active-status filter as the
        /// full readers. The join to VARGRP does not narrow the result, because it is an outer
        /// join. A NULL VareNr becomes "", so the list can hold empty and repeated numbers. Callers
        /// comparing numbers should allow for this.
        /// </summary>
        public List<full_product_numbers_import> get_all_product_numbers(active_status status, SqlDataAdapter da, SqlConnection cn)
        {
            // Builds one full_product_numbers_import per matching row, holding only VareNr. Only
            // VareNr and is_active are named in the SQL, so a missing or retyped column elsewhere
            // in Vare cannot make these rows fail. A company with 250 matching rows yields 250
            // entries, unless some rows throw.
            List<full_product_numbers_import> Ret = new List<full_product_numbers_import>();

            // The SELECT names only VareNr, so no other column may be read from this reader.
            string sql_cmd = "SELECT VareNr FROM [dbo].[Vare] LEFT OUTER JOIN [dbo].[VARGRP] ON [VARGRP].[Company]=[Vare].[Company] AND [VARGRP].[GruppeNr]=[Vare].[Gruppe] WHERE ( Vare.Company = " + GlobalVar.ActiveId.ToString() + " ) ";
            // The filter is appended after the closing parenthesis of the company test. For
            // company 7 and status active, the final condition reads WHERE ( Vare.Company = 7 )
            // AND is_active = 1. For any other status value the text ends at the parenthesis.
            if ((int)status == (int)active_status.active) sql_cmd += " AND is_active = 1";
            else if ((int)status == (int)active_status.inactive) sql_cmd += " AND is_active <> 1";

            // The set-up matches the full readers: default timeout, no parameters and no
            // transaction, with the company number already written into the text.
            using (SqlCommand cmd = new SqlCommand(sql_cmd, cn))
            {

                // The result has a single column, so VareNr is ordinal 0. Because the code reads
                // VareNr by name, adding more columns to the SELECT does not change which value it
                // gets.
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    // There is one pass per product row. A company with 40 active products and
                    // status active gives 40 passes.
                    while (reader.Read())
                    {

                        // The try guards the single VareNr read. A numeric VareNr column would
                        // still come back as text through Convert.ToString, so an int 1001 becomes
                        // "1001".
                        try
                        {

                            // Only VareNr is assigned here. Any other member of
                            // full_product_numbers_import stays as its constructor leaves it. A
                            // NULL number and an empty-string number both produce "", so the
                            // result cannot tell the two cases apart.
                            full_product_numbers_import new_item = new full_product_numbers_import
                            {
                                VareNr = reader["VareNr"] != DBNull.Value ? System.Convert.ToString(reader["VareNr"]) : ""
                            };
                             
                            // The order follows the server's order, because the query has no ORDER
                            // BY.
                            Ret.Add(new_item);

                        }
                        catch (Exception exp)
                        {
                            // The third argument names get_all_product_numbers, so failures from
                            // this method are logged under their own label. The two full readers
                            // and the light reader share a single label. After logging, the
                            // exception is swallowed, so the caller learns of a dropped row only
                            // from a shorter list.
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs get_all_product_numbers (#db_call)", exp);
                        }


                    }
                }

            }
            // The list is empty, never null, when nothing matched or every row failed.
            return Ret;
        }

        #endregion


        #region Products (_get_all_products - alternatives
            

        /// <summary>
        /// Returns the light full_product_catalog records. When super_fast is true, only the eight
        /// columns read below are fetched, which reduces the data sent from the server. Any column
        /// added to the object initializer must also be added to that short SELECT. Otherwise every
        /// row throws on the missing name and is dropped.
        /// </summary>
        public List<full_product_catalog> TEST_get_all_products_by_active_status_read(active_status status, SqlDataAdapter da, SqlConnection cn, bool  super_fast)
        {
            // Ret collects the light records in reader order. With super_fast false, the server
            // sends every Vare and VARGRP column, although the code reads only eight of them. Both
            // modes read the same eight names, and they differ in how much data crosses the
            // connection.
            List<full_product_catalog> Ret = new List<full_product_catalog>();

            // With super_fast true, company 7 and status active, the finished text is the
            // eight-column SELECT followed by FROM [dbo].[Vare] LEFT OUTER JOIN [dbo].[VARGRP],
            // then WHERE ( Vare.Company = 7 ) and AND is_active = 1. The filter can test is_active
            // even though that column is not in the short SELECT list.
            string sql_cmd = "";

            // sql_cmd starts empty, and the FROM clause is appended after this choice. Both
            // branches must end with a trailing space.
            if(super_fast)
                sql_cmd += "SELECT Vare.VareNr, Vare.Navn, Vare.StdKost, Vare.StdSalg, Vare.Barcode, Vare.QuickNr, Vare.StdKostDiscount, Vare.inventory ";
            else
                sql_cmd +=   "SELECT * ";
            

            // The WHERE clause names is_active without a table prefix. If VARGRP ever gains an
            // is_active column, the name becomes ambiguous and the whole command fails.
            sql_cmd += "FROM [dbo].[Vare] LEFT OUTER JOIN [dbo].[VARGRP] ON [VARGRP].[Company]=[Vare].[Company] AND [VARGRP].[GruppeNr]=[Vare].[Gruppe] WHERE ( Vare.Company = " + GlobalVar.ActiveId.ToString() + " ) ";
            // Any status other than active or inactive adds no filter.
            if ((int)status == (int)active_status.active) sql_cmd += " AND is_active = 1";
            else if ((int)status == (int)active_status.inactive) sql_cmd += " AND is_active <> 1";

            // The command runs with the default timeout and no parameters. The whole filter is
            // already part of the text built above.
            using (SqlCommand cmd = new SqlCommand(sql_cmd, cn))
            {

                // In super_fast mode the columns arrive in the SELECT's order, VareNr at 0 through
                // inventory at 7. They are read by name below, so reordering that SELECT list does
                // not change any record.
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    // Consider a row whose StdSalg is stored as decimal 12.50 and whose inventory
                    // is NULL. Its record gets StdSalg 12.50 and inventory null. The same StdSalg
                    // stored as float would give null rather than 12.5.
                    while (reader.Read())
                    {

                        // An as decimal? read never throws. Failures caught here come from the
                        // name lookups or the four text conversions, for example a name missing
                        // from the short SELECT.
                        try
                        {

                            // Here the numeric fields use "as decimal?". A NULL column, or a
                            // column of a type other than decimal, gives null rather than 0 and
                            // raises no error. Callers must handle null prices and stock in these
                            // records.
                            full_product_catalog new_item = new full_product_catalog
                            {
                                VareNr = reader["VareNr"] != DBNull.Value ? System.Convert.ToString(reader["VareNr"]) : "",
                                Navn = reader["Navn"] != DBNull.Value ? System.Convert.ToString(reader["Navn"]) : "",
                                StdKost = reader["StdKost"] as decimal?,
                                StdSalg = reader["StdSalg"] as decimal?,
                                Barcode = reader["Barcode"] != DBNull.Value ? System.Convert.ToString(reader["Barcode"]) : "",
                                QuickNr = reader["QuickNr"] != DBNull.Value ? System.Convert.ToString(reader["QuickNr"]) : "",
                                StdKostDiscount = reader["StdKostDiscount"] as decimal?,
                                inventory = reader["inventory"] as decimal?
                             };


                            // Rows are added in the server's order.
                            Ret.Add(new_item);

                        }
                        catch (Exception exp)
                        {
                            // A failing row is logged and skipped, and the remaining rows are
                            // still read.
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs get_all_products_by_active_status (#db_call)", exp);
                        }


                    }
                }

            }
            // Unlike the full readers, a record here can carry null numbers. Adding decimal?
            // values propagates null, so 1.5 plus a null StdKost gives null. A caller summing over
            // this list has to decide how to treat nulls.
            return Ret;

        }
            
            
        /// <summary>
        /// Returns the first Vare row of the active company whose VareNr equals product_no. When no
        /// row matches, or the single row fails to convert, the result is a new, unfilled
        /// full_product_catalog_import instead of null. Callers cannot tell "not found" apart from
        /// a default record, except by checking the key fields.
        /// </summary>
        public full_product_catalog_import get_product_by_product_no(string product_no, SqlDataAdapter da, SqlConnection cn)
        {
            // Ret holds a freshly built record with whatever defaults full_product_catalog_import
            // gives its members. It stays that way unless a row is read and mapped. The lookup has
            // no is_active filter, so an inactive product is found in the same way as an active
            // one.
            full_product_catalog_import Ret = new full_product_catalog_import();
            // This query reads Vare alone without the VARGRP join. No group columns are available
            // here, which differs from the list readers. top(1) without ORDER BY picks an
            // arbitrary row when a product number occurs more than once.
            string sql_cmd = "SELECT top(1) * FROM VARE WHERE Company = " + GlobalVar.ActiveId.ToString();
            // The product number is sent as a parameter, so quotes or other SQL characters in it
            // are matched literally.
            sql_cmd += " AND VareNr = @product_no";

            // AddWithValue infers the type from the .NET string, so the value is sent as nvarchar
            // with a size taken from its length. SQL Server ignores trailing spaces in =
            // comparisons, so product_no "A1" also matches a stored "A1 ". Whether letter case
            // matters depends on the collation of the VareNr column.
            using (SqlCommand cmd = new SqlCommand(sql_cmd, cn))
            {
                // A null product_no is sent as "". It matches only rows whose VareNr is an empty
                // string, never rows where VareNr is NULL.
                cmd.Parameters.AddWithValue("@product_no", product_no ?? "");

                // If product_no matches nothing, Read returns false at once and no try runs.
                // Nothing is logged on this path, and the method returns the default record.
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    // Because of top(1), this loop runs at most once.
                    while (reader.Read())
                    {

                        // Each clamped date is converted twice, once for the test and once for the
                        // value. The test is a strict greater-than against midnight of the floor
                        // day. A value later on that same day, such as 10:30 that morning, is
                        // therefore kept, and only values at or before midnight are replaced.
                        // Date0 to Date9 use a plain cast, so unlike the three clamped fields they
                        // throw on a text column.
                        try
                        {
                            // Unlike the list readers, this reader clamps some dates to a floor of
                            // 2000-01-01. Sidstekobsdato, Sidstesalgsdato and OptaltDato become
                            // 2000-01-01 when they are NULL or fall on or before that day. A
                            // stored value three years before the floor is therefore returned as
                            // the floor itself. Date0 to Date9 use the same day only when they are
                            // NULL, and earlier stored values pass through unchanged. Rettet,
                            // c_date and m_date still default to DateTime.Now.
                            full_product_catalog_import full_product_catalog = new full_product_catalog_import
                            {
                                id = reader["id"] != DBNull.Value ? (int)reader["id"] : 0,
                                Company = reader["Company"] != DBNull.Value ? (int)reader["Company"] : GlobalVar.ActiveId,
                                VareNr = reader["VareNr"] != DBNull.Value ? System.Convert.ToString(reader["VareNr"]) : "",
                                Gruppe = reader["Gruppe"] != DBNull.Value ? (int)reader["Gruppe"] : 0,
                                Navn = reader["Navn"] != DBNull.Value ? System.Convert.ToString(reader["Navn"]) : "",
                                Enhedkøb = reader["Enhedkøb"] != DBNull.Value ? System.Convert.ToString(reader["Enhedkøb"]) : "",
                                Enhedsalg = reader["Enhedsalg"] != DBNull.Value ? System.Convert.ToString(reader["Enhedsalg"]) : "",
                                Kollikøb = reader["Kollikøb"] != DBNull.Value ? (decimal)(reader["Kollikøb"]) : 0,
                                Kollisalg = reader["Kollisalg"] != DBNull.Value ? (decimal)(reader["Kollisalg"]) : 0,
                                Faktorsalg = reader["Faktorsalg"] != DBNull.Value ? (decimal)(reader["Faktorsalg"]) : 0,
                                Faktorkøb = reader["Faktorkøb"] != DBNull.Value ? (decimal)(reader["Faktorkøb"]) : 0,
                                Kostmetode = reader["Kostmetode"] != DBNull.Value ? (int)reader["Kostmetode"] : 0,
                                Avanceberegn = reader["Avanceberegn"] != DBNull.Value ? (bool)reader["Avanceberegn"] : false,
                                StdKost = reader["StdKost"] != DBNull.Value ? (decimal)(reader["StdKost"]) : 0,
                                StdSalg = reader["StdSalg"] != DBNull.Value ? (decimal)(reader["StdSalg"]) : 0,
                                StdAvance = reader["StdAvance"] != DBNull.Value ? (decimal)(reader["StdAvance"]) : 0,
                                Sidstekost = reader["Sidstekost"] != DBNull.Value ? (decimal)(reader["Sidstekost"]) : 0,
                                Beholdning = reader["Beholdning"] != DBNull.Value ? (decimal)(reader["Beholdning"]) : 0,
                                Minimum = reader["Minimum"] != DBNull.Value ? (decimal)(reader["Minimum"]) : 0,
                                Maximum = reader["Maximum"] != DBNull.Value ? (decimal)(reader["Maximum"]) : 0,
                                Barcode = reader["Barcode"] != DBNull.Value ? System.Convert.ToString(reader["Barcode"]) : "",
                                BarcodeKolli = reader["BarcodeKolli"] != DBNull.Value ? System.Convert.ToString(reader["BarcodeKolli"]) : "",
                                Rettet = reader["Rettet"] != DBNull.Value ? (DateTime)reader["Rettet"] : DateTime.Now,
                                VareMrk = reader["VareMrk"] != DBNull.Value ? System.Convert.ToString(reader["VareMrk"]) : "",
                                LevNr = reader["LevNr"] != DBNull.Value ? System.Convert.ToString(reader["LevNr"]) : "",
                                DoRecalc = reader["DoRecalc"] != DBNull.Value ? (bool)reader["DoRecalc"] : false,
                                Lokation = reader["Lokation"] != DBNull.Value ? System.Convert.ToString(reader["Lokation"]) : "",
                                Lagerkode = reader["Lagerkode"] != DBNull.Value ? (int)reader["Lagerkode"] : 0,
                                Salgsmomskode = reader["Salgsmomskode"] == DBNull.Value ? 0 : System.Convert.ToInt16(reader["Salgsmomskode"]),
                                Kobsmomskode = reader["Kobsmomskode"] == DBNull.Value ? 0 : System.Convert.ToInt16(reader["Kobsmomskode"]),
                                Sidstekobsdato = reader["Sidstekobsdato"] != DBNull.Value && System.Convert.ToDateTime(reader["Sidstekobsdato"]) > new DateTime(2000,1,1) ? System.Convert.ToDateTime(reader["Sidstekobsdato"]) : new DateTime(2000, 1, 1),
                                Sidstesalgsdato = reader["Sidstesalgsdato"] != DBNull.Value && System.Convert.ToDateTime(reader["Sidstesalgsdato"]) > new DateTime(2000, 1, 1) ? System.Convert.ToDateTime(reader["Sidstesalgsdato"]) : new DateTime(2000, 1, 1),
                                ToldPosition = reader["ToldPosition"] != DBNull.Value ? System.Convert.ToString(reader["ToldPosition"]) : "",
                                SupplerendeEnheder = reader["SupplerendeEnheder"] != DBNull.Value ? (decimal)reader["SupplerendeEnheder"] : 0,
                                VaegtPrEnhed = reader["VaegtPrEnhed"] != DBNull.Value ? System.Convert.ToString(reader["VaegtPrEnhed"]) : "",
                                Bemaerkninger = reader["Bemaerkninger"] != DBNull.Value ? System.Convert.ToString(reader["Bemaerkninger"]) : "",
                                Transportmaade = reader["Transportmaade"] != DBNull.Value ? System.Convert.ToString(reader["Transportmaade"]) : "",
                                Slettemarkeret = reader["Slettemarkeret"] != DBNull.Value ? (bool)reader["Slettemarkeret"] : false,
                                VisPopupBem = reader["VisPopupBem"] != DBNull.Value ? (bool)reader["VisPopupBem"] : false,
                                PopupBem = reader["PopupBem"] != DBNull.Value ? System.Convert.ToString(reader["PopupBem"]) : "",
                                SerieNrKode = reader["SerieNrKode"] != DBNull.Value ? (int)reader["SerieNrKode"] : 0,
                                BatchKode = reader["BatchKode"] != DBNull.Value ? (int)reader["BatchKode"] : 0,
                                OptaltAntal = reader["OptaltAntal"] == DBNull.Value ? 0 : System.Convert.ToInt16(reader["OptaltAntal"]),
                                OptaltDato = reader["OptaltDato"] != DBNull.Value && System.Convert.ToDateTime(reader["OptaltDato"]) > new DateTime(2000, 1, 1) ? System.Convert.ToDateTime(reader["OptaltDato"]) : new DateTime(2000, 1, 1),
                                VareType = reader["VareType"] != DBNull.Value ? (int)reader["VareType"] : 0,
                                Tekst0 = reader["Tekst0"] != DBNull.Value ? System.Convert.ToString(reader["Tekst0"]) : "",
                                Tekst1 = reader["Tekst1"] != DBNull.Value ? System.Convert.ToString(reader["Tekst1"]) : "",
                                Tekst2 = reader["Tekst2"] != DBNull.Value ? System.Convert.ToString(reader["Tekst2"]) : "",
                                Tekst4 = reader["Tekst4"] != DBNull.Value ? System.Convert.ToString(reader["Tekst4"]) : "",
                                Tekst3 = reader["Tekst3"] != DBNull.Value ? System.Convert.ToString(reader["Tekst3"]) : "",
                                Tekst5 = reader["Tekst5"] != DBNull.Value ? System.Convert.ToString(reader["Tekst5"]) : "",
                                Tekst6 = reader["Tekst6"] != DBNull.Value ? System.Convert.ToString(reader["Tekst6"]) : "",
                                Tekst7 = reader["Tekst7"] != DBNull.Value ? System.Convert.ToString(reader["Tekst7"]) : "",
                                Tekst8 = reader["Tekst8"] != DBNull.Value ? System.Convert.ToString(reader["Tekst8"]) : "",
                                Tekst9 = reader["Tekst9"] != DBNull.Value ? System.Convert.ToString(reader["Tekst9"]) : "",
                                Num0 = reader["Num0"] != DBNull.Value ? (decimal)reader["Num0"] : 0,
                                Num1 = reader["Num1"] != DBNull.Value ? (decimal)reader["Num1"] : 0,
                                Num2 = reader["Num2"] != DBNull.Value ? (decimal)reader["Num2"] : 0,
                                Num3 = reader["Num3"] != DBNull.Value ? (decimal)reader["Num3"] : 0,
                                Num4 = reader["Num4"] != DBNull.Value ? (decimal)reader["Num4"] : 0,
                                Num5 = reader["Num5"] != DBNull.Value ? (decimal)reader["Num5"] : 0,
                                Num6 = reader["Num6"] != DBNull.Value ? (decimal)reader["Num6"] : 0,
                                Num7 = reader["Num7"] != DBNull.Value ? (decimal)reader["Num7"] : 0,
                                Num8 = reader["Num8"] != DBNull.Value ? (decimal)reader["Num8"] : 0,
                                Num9 = reader["Num9"] != DBNull.Value ? (decimal)reader["Num9"] : 0,
                                Date0 = reader["Date0"] != DBNull.Value ? (DateTime)reader["Date0"] : new DateTime(2000, 1, 1),
                                Date1 = reader["Date1"] != DBNull.Value ? (DateTime)reader["Date1"] : new DateTime(2000, 1, 1),
                                Date2 = reader["Date2"] != DBNull.Value ? (DateTime)reader["Date2"] : new DateTime(2000, 1, 1),
                                Date3 = reader["Date3"] != DBNull.Value ? (DateTime)reader["Date3"] : new DateTime(2000, 1, 1),
                                Date4 = reader["Date4"] != DBNull.Value ? (DateTime)reader["Date4"] : new DateTime(2000, 1, 1),
                                Date5 = reader["Date5"] != DBNull.Value ? (DateTime)reader["Date5"] : new DateTime(2000, 1, 1),
                                Date6 = reader["Date6"] != DBNull.Value ? (DateTime)reader["Date6"] : new DateTime(2000, 1, 1),
                                Date7 = reader["Date7"] != DBNull.Value ? (DateTime)reader["Date7"] : new DateTime(2000, 1, 1),
                                Date8 = reader["Date8"] != DBNull.Value ? (DateTime)reader["Date8"] : new DateTime(2000, 1, 1),
                                Date9 = reader["Date9"] != DBNull.Value ? (DateTime)reader["Date9"] : new DateTime(2000, 1, 1),
                                Iordre_Køb = reader["Iordre_Køb"] != DBNull.Value ? (decimal)reader["Iordre_Køb"] : 0,
                                Modtaget_Køb = reader["Modtaget_Køb"] != DBNull.Value ? (decimal)reader["Modtaget_Køb"] : 0,
                                Iordre_Salg = reader["Iordre_Salg"] != DBNull.Value ? (decimal)reader["Iordre_Salg"] : 0,
                                Reserveret_Salg = reader["Reserveret_Salg"] != DBNull.Value ? (decimal)reader["Reserveret_Salg"] : 0,
                                Udleveret_Salg = reader["Udleveret_Salg"] != DBNull.Value ? (decimal)reader["Udleveret_Salg"] : 0,
                                DisponibelBeholdning = reader["DisponibelBeholdning"] != DBNull.Value ? (decimal)reader["DisponibelBeholdning"] : 0,
                                Beskrivelse = reader["Beskrivelse"] != DBNull.Value ? System.Convert.ToString(reader["Beskrivelse"]) : "",
                                QuickNr = reader["QuickNr"] != DBNull.Value ? System.Convert.ToString(reader["QuickNr"]) : "",
                                KostPrisModel = reader["KostPrisModel"] != DBNull.Value ? (int)reader["KostPrisModel"] : 0,
                                DiscountGroupId = reader["DiscountGroupId"] != DBNull.Value ? (int)reader["DiscountGroupId"] : 0,
                                StdKostDiscount = reader["StdKostDiscount"] != DBNull.Value ? (decimal)reader["StdKostDiscount"] : 0,
                                excise_tax = reader["excise_tax"] != DBNull.Value ? (decimal)reader["excise_tax"] : 0,
                                AvanceGroupId = reader["AvanceGroupId"] != DBNull.Value ? (int)reader["AvanceGroupId"] : 0,
                                is_active = reader["is_active"] != DBNull.Value ? (int)reader["is_active"] : 0,
                                show_in_POS = reader["show_in_POS"] != DBNull.Value ? (int)reader["show_in_POS"] : 0,
                                show_in_webshop = reader["show_in_webshop"] != DBNull.Value ? (int)reader["show_in_webshop"] : 0,
                                show_on_mobilapp = reader["show_on_mobilapp"] != DBNull.Value ? (int)reader["show_on_mobilapp"] : 0,
                                negativ_sale_POS = reader["negativ_sale_POS"] != DBNull.Value ? (int)reader["negativ_sale_POS"] : 0,
                                mobil_id = reader["mobil_id"] != DBNull.Value ? System.Convert.ToString(reader["mobil_id"]) : "",
                                c_date = reader["c_date"] != DBNull.Value ? (DateTime)reader["c_date"] : DateTime.Now,
                                c_by = reader["c_by"] != DBNull.Value ? (int)reader["c_by"] : 0,
                                m_date = reader["m_date"] != DBNull.Value ? (DateTime)reader["m_date"] : DateTime.Now,
                                m_by = reader["m_by"] != DBNull.Value ? (int)reader["m_by"] : 0,
                                inventory = reader["inventory"] != DBNull.Value ? (decimal)reader["inventory"] : 0,
                                reserved = reader["reserved"] != DBNull.Value ? (decimal)reader["reserved"] : 0,
                                ordered = reader["ordered"] != DBNull.Value ? (decimal)reader["ordered"] : 0,
                                delivered = reader["delivered"] != DBNull.Value ? (decimal)reader["delivered"] : 0,
                                received = reader["received"] != DBNull.Value ? (decimal)reader["received"] : 0,
                                sales_line = reader["sales_line"] != DBNull.Value ? (decimal)reader["sales_line"] : 0,
                                purch_line = reader["purch_line"] != DBNull.Value ? (decimal)reader["purch_line"] : 0,
                                sales_work_line = reader["sales_work_line"] != DBNull.Value ? (decimal)reader["sales_work_line"] : 0,
                                sales_project_line = reader["sales_project_line"] != DBNull.Value ? (decimal)reader["sales_project_line"] : 0,
                                inventory_value = reader["inventory_value"] != DBNull.Value ? (decimal)reader["inventory_value"] : 0,
                                delivered_value = reader["delivered_value"] != DBNull.Value ? (decimal)reader["delivered_value"] : 0,
                                received_value = reader["received_value"] != DBNull.Value ? (decimal)reader["received_value"] : 0,
                                supplier_no1 = reader["supplier_no1"] != DBNull.Value ? System.Convert.ToString(reader["supplier_no1"]) : "",
                                supplier_no2 = reader["supplier_no2"] != DBNull.Value ? System.Convert.ToString(reader["supplier_no2"]) : "",
                                supplier_no3 = reader["supplier_no3"] != DBNull.Value ? System.Convert.ToString(reader["supplier_no3"]) : "",
                                supplier_no4 = reader["supplier_no4"] != DBNull.Value ? System.Convert.ToString(reader["supplier_no4"]) : "",
                                supplier_no5 = reader["supplier_no5"] != DBNull.Value ? System.Convert.ToString(reader["supplier_no5"]) : "",
                                InvenPosition_id = reader["InvenPosition_id"] != DBNull.Value ? (int)reader["InvenPosition_id"] : 0,
                                purchase_order_qty = reader["purchase_order_qty"] != DBNull.Value ? (decimal)reader["purchase_order_qty"] : 0,
                                reg_calculate_this_item = reader["reg_calculate_this_item"] != DBNull.Value ? (int)reader["reg_calculate_this_item"] : 0,
                                note = reader["note"] != DBNull.Value ? System.Convert.ToString(reader["note"]) : "",
                                supplier_no6 = reader["supplier_no6"] != DBNull.Value ? System.Convert.ToString(reader["supplier_no6"]) : "",
                                supplier_no7 = reader["supplier_no7"] != DBNull.Value ? System.Convert.ToString(reader["supplier_no7"]) : "",
                                supplier_no8 = reader["supplier_no8"] != DBNull.Value ? System.Convert.ToString(reader["supplier_no8"]) : "",
                                supplier_no9 = reader["supplier_no9"] != DBNull.Value ? System.Convert.ToString(reader["supplier_no9"]) : "",
                                supplier_no10 = reader["supplier_no10"] != DBNull.Value ? System.Convert.ToString(reader["supplier_no10"]) : "",
                                webshop_id = reader["webshop_id"] != DBNull.Value ? System.Convert.ToString(reader["webshop_id"]) : "",
                                webshop_needs_upd = reader["webshop_needs_upd"] != DBNull.Value ? (bool)reader["webshop_needs_upd"] : false,
                                name_02 = reader["name_02"] != DBNull.Value ? System.Convert.ToString(reader["name_02"]) : ""
                            };

                            // Ret is replaced only after the whole record is built. A row that
                            // throws midway leaves the empty default in Ret.
                            Ret = full_product_catalog;

                        }
                        catch (Exception exp)
                        {
                            // The failure is logged, and the method still returns the unfilled
                            // default record.
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_products_func.cs get_product_by_product_no (#db_call full_product_catalog)", exp);
                        } 
                    }
                }
            }
            // The result is never null.
            return Ret;
        }


        #endregion


        #region

        /// <summary>
        /// No action is taken for either value of disposing, and the class has no fields to
        /// release. The method is not virtual, so a derived class cannot override it. A member of
        /// the same name in a derived class would hide it.
        /// </summary>
        protected void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Calling Dispose, directly or through a using block, leaves the object as it was.
        /// GC.SuppressFinalize is not called, so the finalizer still runs later. The SqlConnection
        /// passed to the read methods belongs to the caller, and this method does not close it.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// The finalizer only calls Dispose(false). Because the class has a finalizer, every
        /// instance is queued for finalization when it is collected.
        /// </summary>
        ~db_products()
        {
            // The finalizer runs on the garbage collector's finalizer thread at a time the runtime
            // chooses. Dispose(bool) is empty, so nothing is released here, and the caller's
            // connection is not touched.
            Dispose(false);
        }

        #endregion


    }

    

}
