/*
 * Turns the form lines of one work order into rows of a 14-column DataTable, and passes each form
 * line's rows to create_WO_lines separately. A form line is skipped if it is a draft or marked
 * deleted. Its hours part is built only when its id is not stored locally yet: worked time comes
 * from the from/to/break fields, hour-type entries and their rates are collected, and the two are
 * compared. That part adds a main hours line, optional text and information lines, hour-type lines
 * and form-field product lines. The attached products are then found locally or fetched, and added
 * as product lines. Assembled products are expanded by GetSamleVare, which appends child rows
 * after the header row, and problems are added to error_msg as text lines instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;

using Newtonsoft.Json;
using Landaro.Utilities;
using Landaro.Utilities.Helpers;
using static Landaro.Utilities.ProductEnities;
using Newtonsoft.Json.Linq;
using Landaro.Utilities.Loader;
using Application = System.Windows.Forms.Application;
using System.Security.Policy;
using Newtonsoft.Json.Converters;
using Landaro.Parameters;
using Landaro.ImportDef;
using System.Text.RegularExpressions;
using Landaro.Functions.Clases.Api;
using Landaro.Functions;

using ConvertDataType = Landaro.Utilities.ConvertDataType;
namespace Landaro.ThirdParty.Apacta
{
    #region Arkas lastmaskine

    public partial class runs
    {
        /// <summary>
        /// annex_no is used only in loader text and error messages and is passed on to
        /// create_WO_lines. wo_head_id selects the work order head whose price fields drive the
        /// sales price calculation. error_msg is appended to, never reset, so the caller sees all
        /// messages of the batch.
        /// </summary>
        private static bool add_work_order_lines(List<get_ordre_line> json_Obj_lines, int annex_no, int wo_head_id, ref string error_msg)
        {
            // ret is the returned result and must be true for create_WO_lines to be called; count
            // is handed to create_WO_lines without being changed here.
            bool ret = true;
            int count = 0;

            // This one connection serves every lookup and insert for the whole batch; its da and
            // cn are handed to the helper functions, while GetSamleVare opens a connection of its
            // own.
            using (db_conn conn = new db_conn())
            {
                // Every Rows.Add below is positional and relies on this column order: LinieType,
                // mobil_id, Product_no, Name, Quantity, Delivery_Date, Description, Location,
                // Cost_price, List_price, Sales_price, percent_discount, time_entry_id,
                // Head_product_no. LinieType is 1 for hours and product rows and 0 for text-only
                // rows, and decimals and dates added to the string columns are stored as text.
                DataTable dtOrdrelinjer = new DataTable("work_order_lines");
                dtOrdrelinjer.Columns.Add("LinieType", typeof(int));
                dtOrdrelinjer.Columns.Add("mobil_id", typeof(string));
                dtOrdrelinjer.Columns.Add("Product_no", typeof(string));
                dtOrdrelinjer.Columns.Add("Name", typeof(string));
                dtOrdrelinjer.Columns.Add("Quantity", typeof(string));
                dtOrdrelinjer.Columns.Add("Delivery_Date", typeof(string));
                dtOrdrelinjer.Columns.Add("Description", typeof(string));
                dtOrdrelinjer.Columns.Add("Location", typeof(string));
                dtOrdrelinjer.Columns.Add("Cost_price", typeof(string));
                dtOrdrelinjer.Columns.Add("List_price", typeof(string));
                dtOrdrelinjer.Columns.Add("Sales_price", typeof(string));
                dtOrdrelinjer.Columns.Add("percent_discount", typeof(string));
                dtOrdrelinjer.Columns.Add("time_entry_id", typeof(string));
                dtOrdrelinjer.Columns.Add("Head_product_no", typeof(string));

                // Row 0 of this head table supplies MomsPct, Kurs, DebPrisKode, FakKundeNr and
                // Valuta to the price calculation. If the head is not found, that calculation is
                // skipped and the employee product's standard sales price stays in place.
                DataTable dt_work_order = db_work_order_func.get_OPGHVD_TMP_by_id(wo_head_id, conn.da);


                // Each form line is handled independently. Because the rows table is cleared at
                // the start of each one, create_WO_lines receives only the rows of the current
                // form line.
                foreach (get_ordre_line orderline in json_Obj_lines)
                {
                    // Draft form lines are skipped entirely, including their attached products.
                    if (orderline.is_draft == false)
                    {
                        // Refreshes the wait form's text so the user can see which work order is
                        // being loaded.
                        loader_runWaitForm.SetLoaderText("[Indlæser Apacta] arbejdsordre: " + annex_no.ToString());

                        // Clearing is needed because the same DataTable instance is reused for
                        // every form line; without it, rows would be sent to create_WO_lines again
                        // with the next line.
                        dtOrdrelinjer.Rows.Clear();

                            // bool.TryParse writes false when parsing fails, so the initial true
                            // is always overwritten. A missing or unreadable deleted value counts
                            // as not deleted, and only the text "true" (any case) skips the line.
                            bool deleted = true;

                            bool.TryParse(orderline.deleted, out deleted);

                            if (!deleted)
                            {
                                string orderline_Date = "";

                                // A null id becomes an empty string. That string is the existence
                                // key, and it is also the base for the derived ids "_text",
                                // "_info", "_field" and "_sub".
                                string orderlineid = "";
                                if (orderline.id != null)
                                    orderlineid = orderline.id;

                                // When a line with this mobile id already exists, the whole hours
                                // part is skipped, but the products loop further down still runs
                                // for this form line.
                                bool linie_exist = db_work_order_func.mobil_work_order_line_exist(orderlineid, conn.da);

                                if (!linie_exist)
                                {
                                    string time_from = orderline.time_from;
                                    string time_to = orderline.time_to;
                                    // If either end time is missing, hours_sum is used as a span
                                    // from midnight, e.g. hours_sum "7:30" gives from "0:0" to
                                    // "7:30", that is 7.5 hours. When both ends are given,
                                    // hours_sum is cleared so the fixed-price rule below cannot
                                    // apply.
                                    if (string.IsNullOrEmpty(time_from) || string.IsNullOrEmpty(time_to))
                                    {
                                        time_from = "0:0";
                                        if (string.IsNullOrEmpty(orderline.hours_sum))
                                            time_to = "0:0";
                                        else
                                            time_to = orderline.hours_sum;
                                    }
                                    else
                                        orderline.hours_sum = null;


                                    // The break time is subtracted from the span below; when it is
                                    // missing or unreadable it counts as zero.
                                    string time_break = orderline.hours_break;


                                    TimeSpan tsFra;
                                    TimeSpan tsTil;
                                    TimeSpan tsPause;


                                    // TimeSpan.TryParse leaves TimeSpan.Zero when parsing fails,
                                    // so an unreadable time counts as midnight rather than raising
                                    // an error.
                                    TimeSpan.TryParse(time_from, out tsFra);
                                    TimeSpan.TryParse(time_to, out tsTil);

                                    // If hours_sum has content but did not parse to a non-zero end
                                    // time, e.g. a plain text value, the end becomes one full day.
                                    // The worked time is then 24 hours minus the break instead of
                                    // zero, so the hour-type check further down does not reject
                                    // the line.
                                    if (tsTil == TimeSpan.Zero && !string.IsNullOrEmpty(orderline.hours_sum) && orderline.hours_sum != "0:0")
                                        tsTil = TimeSpan.FromDays(1); //støtte til fastpris


                                    // A missing or unreadable break parses to TimeSpan.Zero, so
                                    // nothing is subtracted for it.
                                    TimeSpan.TryParse(time_break, out tsPause);

                                    //arbejdstid 
                                    TimeSpan tsSum = new TimeSpan();
                                    // Worked time is end minus start minus break, e.g. 07:00 to
                                    // 15:30 with a 0:30 break gives 8:00. An end before the start
                                    // gives a negative value, which later leaves the hours
                                    // quantity at 0.
                                    if (!string.IsNullOrEmpty(time_from) && !string.IsNullOrEmpty(time_to))
                                        tsSum = tsTil.Subtract(tsFra).Subtract(tsPause);



                                    // orderline_Date is kept as text in the current culture's
                                    // format: form_date when it is set, otherwise the creation
                                    // date at midnight. It is parsed back later, for the error
                                    // message and in GetSamleVare.
                                    if (orderline.form_date != null)
                                        orderline_Date = orderline.form_date.ToString();

                                    // dato starts as the full creation timestamp and is cut to its
                                    // date only when no form_date was set.
                                    DateTime dato = orderline.created;

                                    DateTime dt_closing_date = orderline.created.Date;
                                    if (string.IsNullOrEmpty(orderline_Date))
                                    {
                                        dato = orderline.created;
                                        dato = dato.Date;
                                        orderline_Date = dato.ToString();
                                    }


                                    // Loads the hour-type entries for this creator, form line and
                                    // project; each entry's sum is in seconds, as the later
                                    // divisions by 60 twice and TimeSpan.FromSeconds show.
                                    List<get_time_entries> time_entries_list = get_time_entries(orderline.created_by_id, orderline.id, orderline.project_id);


                                    // One row per matched hour-type entry. hour_type_duration
                                    // holds seconds, and time_entry_id holds the local time entry
                                    // id that is later copied into the work order line.
                                    DataTable dt_timeEntry = new DataTable("hour_type");
                                    dt_timeEntry.Columns.Add("mobil_id", typeof(string));
                                    dt_timeEntry.Columns.Add("name", typeof(string));
                                    dt_timeEntry.Columns.Add("identifier", typeof(string));
                                    dt_timeEntry.Columns.Add("type", typeof(string));

                                    dt_timeEntry.Columns.Add("cost_amount", typeof(string));
                                    dt_timeEntry.Columns.Add("sales_amount", typeof(string));
                                    dt_timeEntry.Columns.Add("hour_type_duration", typeof(int));
                                    dt_timeEntry.Columns.Add("time_entry_id", typeof(int));
                                    dt_timeEntry.Columns.Add("description", typeof(string));
                                    dt_timeEntry.Columns.Add("product_no", typeof(string));


                                    // htd collects the total time of all entries that have a type
                                    // id, whether or not a rate definition matches. tillaegstimer
                                    // collects, in hours, only the entries whose identifier is
                                    // "total_amount".
                                    TimeSpan htd = new TimeSpan();
                                    decimal tillaegstimer = 0;

                                    // A single entry without a type id means there are no hour
                                    // types. The empty branch then leaves dt_timeEntry empty and
                                    // both totals at zero.
                                    if (time_entries_list.Count == 1 && string.IsNullOrEmpty(time_entries_list.FirstOrDefault().time_entry_type_id))
                                    {

                                    }
                                    else
                                    {

                                        // The rate definitions are fetched once per form line and
                                        // searched by id for every entry.
                                        List<get_time_entry_types_values_rates> time_entry_types_values_rates_list = get_time_entry_types_values_rates();

                                        foreach (get_time_entries time_entries in time_entries_list)
                                        {
                                            if (time_entries.time_entry_type_id != null)
                                            {
                                                get_time_entry_type type = time_entries.time_entry_type;
                                                string time_entry_type_id = time_entries.time_entry_type_id;
                                                string tid_name = "";
                                                string tid_identifier = "";
                                                string tid_unit = "";
                                                string tid_cost_amount = "";
                                                string tid_sum_amount = "";

                                                // The entry's seconds go into the duration column
                                                // and into tillaegstimer, and also into htd via
                                                // FromSeconds below.
                                                decimal durationsum = (decimal)time_entries.sum;

                                                foreach (get_time_entry_types_values_rates time_entry_types_values_rates in time_entry_types_values_rates_list)
                                                {
                                                    // Only definitions whose id equals the entry's type
                                                    // id produce a row. An entry with no matching
                                                    // definition adds no line, but its seconds still
                                                    // count in htd.
                                                    if (time_entry_types_values_rates.id == time_entry_type_id)
                                                    {
                                                        tid_identifier = time_entry_types_values_rates.time_entry_value_type.identifier;
                                                        tid_unit = time_entry_types_values_rates.time_entry_value_type.type;
                                                        tid_name = time_entry_types_values_rates.name;


                                                        // Converts seconds to hours for total_amount
                                                        // entries, e.g. 5400 seconds adds 1.5. That amount
                                                        // is later taken off the main hours line unless the
                                                        // mode is "price_with_appendix".
                                                        if (tid_identifier == "total_amount")
                                                            tillaegstimer += (durationsum / 60 / 60);


                                                        // Each pass overwrites the two amounts, so the last
                                                        // rate in the list decides the cost and selling
                                                        // amount. The point is swapped for a comma to give
                                                        // comma-decimal text.
                                                        foreach (Apacta.get_time_entry_rates row_time_entry_rate in time_entry_types_values_rates.time_entry_rates)
                                                        {
                                                            tid_cost_amount = row_time_entry_rate.amount.Replace(".", ",");
                                                            tid_sum_amount = row_time_entry_rate.selling_amount.Replace(".", ",");
                                                        }


                                                        int time_entry_id = 0;
                                                        string time_entry_product_no = "";

                                                        // Looks up the local time entry by the rate
                                                        // definition id. When it exists, its id and
                                                        // product_no are reused; otherwise one is created,
                                                        // and product_no stays empty, which leaves the
                                                        // product choice to the bracket and fallback rules
                                                        // below.
                                                        DataTable dt_mobil_time_entries = db_time_entries_func.get_time_entries_on_mobil_id(time_entry_types_values_rates.id, conn.da);

                                                        if (dt_mobil_time_entries.Rows.Count != 0)
                                                        {

                                                            int.TryParse(dt_mobil_time_entries.Rows[0]["id"].ToString(), out time_entry_id);

                                                            time_entry_product_no = Convert.ToString(dt_mobil_time_entries.Rows[0]["product_no"]);
                                                        }
                                                        else
                                                        {
                                                            time_entry_id = db_time_entries_func.add_time_entries(time_entry_types_values_rates.name, time_entry_types_values_rates.id, conn.da, conn.cn);
                                                        }


                                                        // The row keeps the entry id as mobil_id, so each
                                                        // hour-type work order line is keyed by its own
                                                        // entry rather than by the form line.
                                                        dt_timeEntry.Rows.Add(
                                                        time_entries.id,
                                                        tid_name,
                                                        tid_identifier,
                                                        tid_unit,
                                                        tid_cost_amount,
                                                        tid_sum_amount,
                                                        durationsum,
                                                        time_entry_id,
                                                        time_entry_types_values_rates.description,
                                                        time_entry_product_no);
                                                    }
                                                }



                                                // Adds this entry's seconds to the total that is
                                                // compared with the worked time.
                                                htd = htd.Add(TimeSpan.FromSeconds(time_entries.sum));
                                            }
                                        }
                                    }

                                    //time sortering DATATABLE
                                    if (dt_timeEntry.Rows.Count > 0)
                                    {
                                        // Sorting by name makes the hour-type lines appear
                                        // alphabetically. ToTable returns a new sorted table that
                                        // replaces the old one.
                                        DataView dv = new DataView(dt_timeEntry);
                                        dv.Sort = "name ASC";
                                        dt_timeEntry = dv.ToTable();
                                    }



                                    string medarbejdernavn = "";
                                    int employ_no = 0;
                                    // The employee name is used only in messages. An erp_id that
                                    // is missing or unreadable leaves employ_no at 0 for the
                                    // fallback employee lookup.
                                    if (orderline.created_by != null)
                                    {
                                        get_created_by created_by = orderline.created_by;

                                        if (created_by.erp_id != null)
                                            int.TryParse(created_by.erp_id, out employ_no);

                                        medarbejdernavn = created_by.full_name;
                                    }


                                    // If the hour types add up to more than the worked time, e.g.
                                    // 7 hours of hour types on 6 hours worked, no hours lines are
                                    // made for this form line and an error is recorded. Its
                                    // attached products are still processed.
                                    if (tsSum < htd)
                                    {
                                        DateTime dataErr = DateTime.Now;
                                        // If the stored date text cannot be parsed, TryParse sets
                                        // dataErr to DateTime.MinValue, and the message then shows
                                        // 01.01.0001.
                                        DateTime.TryParse(orderline_Date, out dataErr);

                                        error_msg +=
                                            "( " +
                                            annex_no.ToString() +
                                            " | Dato: " +
                                            dataErr.ToString("dd.MM.yyyy") +
                                            " | Oprettet: " +
                                            orderline.created.ToString("dd.MM.yyyy HH:mm") +
                                            " | " +
                                            medarbejdernavn +
                                            " ) - Dagseddel fra medarbejder " +
                                            medarbejdernavn +
                                            " har en arbejdstid på " +
                                            tsSum.TotalHours.ToString().Replace(".", ",") +
                                            " timer og der er indtastet timetyper for " +
                                            htd.TotalHours.ToString().Replace(".", ",") +
                                            " timer. Linjen bliver derfor ikke oprette i Arbejdsordren" +
                                            Environment.NewLine;
                                    }
                                    else
                                    {
                                        // In "price_with_appendix" mode the main line is reduced
                                        // by the whole hour-type time, e.g. 8 hours minus 2 gives
                                        // 6. In the other modes only the total_amount hours are
                                        // subtracted, later and from the decimal duration.
                                        if (Landaro.Parameters.company_settings.mobil_app_get_time_entries_lines == "price_with_appendix")
                                            tsSum = tsSum.Subtract(htd);



                                        // These defaults stay zero or empty when the employee's
                                        // product is not found, so the lines are then added
                                        // without product number or prices.
                                        decimal cost_amount = 0;
                                        decimal standardrate = 0;
                                        decimal sales_amount = 0;
                                        string varenr = "";
                                        string varenrNavn = "";
                                        string medarbejderUsername = "";
                                        decimal duration = 0;
                                        string description = "";
                                        int vareType = 0;
                                        string vareNr = "";

                                        if (orderline.work_description != null)
                                            description = orderline.work_description.ToString();



                                        // The employee is looked up first by the creator's mobile
                                        // id and then by the ERP number. If neither finds a row,
                                        // the else branch records an error and no hours, text,
                                        // info or form-field lines are made.
                                        DataTable dt_employee = orderline.created_by != null ? db_employees_func.get_employee_by_mobil_id(orderline.created_by.id, conn.da) : new DataTable();

                                        if (dt_employee.Rows.Count == 0)
                                            dt_employee = db_employees_func.get_employee_by_id(employ_no, conn.da);


                                        if (dt_employee.Rows.Count > 0)
                                        {

                                            // The employee's Product_no is the hours product. Its
                                            // StdKost and StdSalg are the starting cost and sales
                                            // price, and its VareType decides whether the main
                                            // line is expanded as an assembly.
                                            DataTable dt_product = db_products_func.get_product_by_no(dt_employee.Rows[0]["Product_no"].ToString(), true, conn.da, conn.cn);

                                            if (dt_product.Rows.Count > 0)
                                            {
                                                if (dt_product.Rows[0]["VareNr"] != null)
                                                    varenr = dt_product.Rows[0]["VareNr"].ToString();

                                                if (dt_product.Rows[0]["Navn"] != null)
                                                    varenrNavn = dt_product.Rows[0]["Navn"].ToString();

                                                if (dt_employee.Rows[0]["Username"] != null)
                                                    medarbejderUsername = dt_employee.Rows[0]["Username"].ToString();

                                                if (dt_product.Rows[0]["StdKost"] != null)
                                                    decimal.TryParse(dt_product.Rows[0]["StdKost"].ToString(), out cost_amount);

                                                if (dt_product.Rows[0]["StdSalg"] != null)
                                                    decimal.TryParse(dt_product.Rows[0]["StdSalg"].ToString(), out sales_amount);


                                                // A VareType that is missing or unreadable becomes 0
                                                // and is then not treated as an assembly.
                                                int.TryParse(dt_product.Rows[0]["VareType"].ToString(), out vareType);


                                            }
                                            else
                                            {
                                                // A missing hours product does not stop the lines
                                                // from being built. They carry an empty product
                                                // number and this marker text as name, and one error
                                                // line is added.
                                                varenr = "";
                                                varenrNavn = "*** varenr på medarbejder " + dt_employee.Rows[0]["Username"].ToString() + " findes ikke";
                                                medarbejderUsername = "*** Medarbejder findes ikke";

                                                error_msg += "(" + annex_no.ToString() + ") - " + varenrNavn + Environment.NewLine;
                                            }

                                            //work description linie
                                            //------------------------------------------------------
                                            if (Landaro.Parameters.company_settings.mobil_app_text_line_position == "before")
                                            {
                                                // With "before", the text line is added ahead of the
                                                // main line, because rows keep their insertion
                                                // order. "after" adds it at the end instead, and any
                                                // other setting value adds no text line.
                                                if (!string.IsNullOrEmpty(orderline.work_description))
                                                    dtOrdrelinjer.Rows.Add(
                                                       0,
                                                       orderlineid + "_text",
                                                       "",
                                                       "Arbejdsbeskrivelse",
                                                       1,
                                                       orderline_Date,
                                                       medarbejderUsername + " - " + orderline.work_description,
                                                       "",
                                                       null,
                                                       null,
                                                       null,
                                                       null,
                                                       null,
                                                       null);
                                            }



                                            //vælg tillægs vare hvis pris med tillægsvare, det er valgt i systemindstillinger
                                            if (Landaro.Parameters.company_settings.mobil_app_get_time_entries_lines == "appendix_only")
                                            {
                                                // "appendix_only" takes vareNr from the employee's
                                                // Product_no_appendix product, "price_with_appendix"
                                                // reuses the hours product, and other modes leave it
                                                // empty. vareNr is the product for supplement lines
                                                // that have no product number of their own.
                                                DataTable dt = db_products_func.get_product_by_no(dt_employee.Rows[0]["Product_no_appendix"].ToString(), true, conn.da, conn.cn);
                                                if (dt.Rows.Count > 0)
                                                    if (dt.Rows[0]["VareNr"] != null)
                                                        vareNr = dt.Rows[0]["VareNr"].ToString();
                                                    else
                                                        vareNr = "";
                                            }
                                            else if (Landaro.Parameters.company_settings.mobil_app_get_time_entries_lines == "price_with_appendix")
                                                vareNr = varenr;

                                            // Only positive worked time gives a quantity; zero or
                                            // negative leaves duration at 0. Unless the mode is
                                            // "price_with_appendix", duration is then reduced by
                                            // tillaegstimer, e.g. 8 minus 1.5 gives 6.5.
                                            if (tsSum.TotalHours > 0)
                                                decimal.TryParse(tsSum.TotalHours.ToString(), out duration);


                                            //Debig.Pris udregning.
                                            /*----------------------------------------------*/
                                            if (dt_work_order.Rows.Count != 0)
                                            {
                                                // The price is calculated for the employee's hours
                                                // product, with an empty number if that product is
                                                // missing. calc_salesprice receives the quantity and
                                                // the head's fields, and may overwrite sales_amount
                                                // and standardrate through ref.
                                                string PrisVarenr = "";
                                                if (dt_product.Rows.Count > 0)
                                                    PrisVarenr = Convert.ToString(dt_product.Rows[0]["VareNr"]);

                                                decimal fee_percentage;
                                                // A MomsPct that is missing or unreadable leaves
                                                // fee_percentage at 0 for the price calculation.
                                                decimal.TryParse(dt_work_order.Rows[0]["MomsPct"].ToString(), out fee_percentage);


                                                decimal Kurs;
                                                // A Kurs that is missing or unreadable leaves Kurs
                                                // at 0 for the price calculation.
                                                decimal.TryParse(dt_work_order.Rows[0]["Kurs"].ToString(), out Kurs);

                                                string PrisKode = dt_work_order.Rows[0]["DebPrisKode"].ToString();
                                                string FakKundeNr = dt_work_order.Rows[0]["FakKundeNr"].ToString();
                                                string Valuta = dt_work_order.Rows[0]["Valuta"].ToString();


                                                
                                                // standardrate from this call is written to the
                                                // percent_discount column of the main hours line and
                                                // of every hour-type line of this form line.
                                                WoFunctions.calc_salesprice(
                                                    duration,
                                                    PrisVarenr,
                                                    FakKundeNr,
                                                    fee_percentage,
                                                    Valuta,
                                                    Kurs,
                                                    PrisKode,
                                                    ref sales_amount,
                                                    ref standardrate);
                                            }
                                            /*----------------------------------------------*/



                                            if (Landaro.Parameters.company_settings.mobil_app_get_time_entries_lines != "price_with_appendix")
                                                duration = duration - tillaegstimer;







                                            // For an assembled hours product, the assembly price
                                            // method is read from the inventory settings. The
                                            // header row carries the calculated sales price, and
                                            // GetSamleVare then adds the component rows, with
                                            // their quantities multiplied by the hours.
                                            if (vareType == (int)ProductTools.enum_product_VareType.SamleVareNormal)
                                            {
                                                assemble_product_salesprice_method _assemble_product_salesprice_method = assemble_product_salesprice_method.header_no_price;
                                                _assemble_product_salesprice_method = (assemble_product_salesprice_method)Landaro.Parameters.inventory_settings.assemble_product_salesprice_method;

                                                string sPrisHoved = null;
                                                if (_assemble_product_salesprice_method == assemble_product_salesprice_method.header_no_price)
                                                    sPrisHoved = "0";

                                                // The main hours line is keyed by the form line id.
                                                // Quantity is the hours as text, and the cost and
                                                // sales prices go into their columns with no list
                                                // price.
                                                dtOrdrelinjer.Rows.Add(
                                                    1,
                                                    orderlineid,
                                                    varenr,
                                                    varenrNavn,
                                                    duration.ToString(),
                                                    orderline_Date,
                                                    description,
                                                    "",
                                                    cost_amount,
                                                    null,
                                                    sales_amount,
                                                    standardrate,
                                                    null, //time
                                                    null);

                                                // Runs after the header row has been added, so the
                                                // component rows follow their header in the table.
                                                GetSamleVare(dt_work_order, orderlineid, varenr, duration, _assemble_product_salesprice_method, dtOrdrelinjer, orderline_Date);
                                            }
                                            else
                                            {
                                                // A main hours line for a product that is not an
                                                // assembly, with the same columns as the assembly
                                                // header but no component rows after it.
                                                dtOrdrelinjer.Rows.Add(
                                                    1,
                                                    orderlineid,
                                                    varenr,
                                                    varenrNavn,
                                                    duration.ToString(),
                                                    orderline_Date,
                                                    description,
                                                    "",
                                                    cost_amount,
                                                    null,
                                                    sales_amount,
                                                    standardrate,
                                                    null,
                                                    null);
                                            }

                                            //--

                                            if (dt_timeEntry.Rows.Count != 0)
                                            {
                                                // For each hour-type row, picks the product number
                                                // and line name, converts seconds to hours, sets the
                                                // prices and adds one line, expanding assemblies.
                                                foreach (DataRow row in dt_timeEntry.Rows)
                                                {
                                                    string description_identifier = row["description"].ToString();
                                                    string product_no = row["product_no"].ToString();
                                                    // The pattern captures each bracketed key lazily,
                                                    // e.g. a description "Weekend [A1] [B2]" gives the
                                                    // keys A1 and B2; only the first key is used.
                                                    string pattern = @"\[(?<key>.*?)\]";

                                                    Regex regex = new Regex(pattern);
                                                    MatchCollection matches = regex.Matches(description_identifier);

                                                    int matchCount = matches.Count;

                                                    List<string> matchValues = matches.Cast<Match>().Select(x => x.Groups["key"].Value).ToList();

                                                    string value_identifier = row["identifier"].ToString();
                                                    string value_mobil_id = row["mobil_id"].ToString();
                                                    // The line name is the hour-type name followed by
                                                    // the employee's Username, e.g. "Overtime - jdoe".
                                                    string time_entry_name = row["name"].ToString() + " - " + dt_employee.Rows[0]["Username"].ToString();
                                                    string timeEntryVareNr = "";

                                                    // With no bracketed key and no product_no,
                                                    // total_amount lines use the employee's hours
                                                    // product. Other identifiers get the "Tillæg: "
                                                    // prefix and the vareNr chosen earlier, which may be
                                                    // empty.
                                                    if (matchValues.Count() == 0 && string.IsNullOrEmpty(product_no)) //hvis der ikke er sat produktnr.
                                                    {
                                                        timeEntryVareNr = varenr;

                                                        if (value_identifier != "total_amount")
                                                        {
                                                            time_entry_name = "Tillæg: " + time_entry_name;
                                                            timeEntryVareNr = vareNr;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Otherwise the prefix rule is the same, and a
                                                        // bracketed key in the description takes priority
                                                        // over the product_no stored on the time entry.
                                                        if (value_identifier != "total_amount")
                                                            time_entry_name = "Tillæg: " + time_entry_name;

                                                        if (matchValues.Count() == 0)
                                                            timeEntryVareNr = product_no;
                                                        else
                                                            timeEntryVareNr = matchValues.First();
                                                    }

                                                    // A duration that is missing or unreadable stays 0,
                                                    // otherwise it is seconds turned into hours, e.g.
                                                    // 5400 becomes 1.5.
                                                    decimal timeEntiTimer = 0;
                                                    decimal.TryParse(row["hour_type_duration"].ToString(), out timeEntiTimer);
                                                    timeEntiTimer = timeEntiTimer / 60 / 60;//sek til timer

                                                    string timeEntryDescription = "";
                                                    // The prices start from the main line's cost and
                                                    // sales values and are passed by ref to
                                                    // calc_hour_type_cost_sales along with the row,
                                                    // which may replace them.
                                                    decimal cost_amount_timeEntry = cost_amount;
                                                    decimal sales_amount_timeEntry = sales_amount;
                                                    calc_hour_type_cost_sales(row, ref cost_amount_timeEntry, ref sales_amount_timeEntry);

                                                    // A negative sales price becomes a negative quantity
                                                    // with positive prices, e.g. -200 at 1.5 hours gives
                                                    // quantity -1.5 at 200, and the cost is made
                                                    // positive as well.
                                                    if(sales_amount_timeEntry < 0)
                                                    {
                                                        timeEntiTimer *= -1;
                                                        cost_amount_timeEntry = Math.Abs(cost_amount_timeEntry);
                                                        sales_amount_timeEntry = Math.Abs(sales_amount_timeEntry);
                                                    }

                                                    int time_entry_id = 0;

                                                    // The local time entry id from the hour-type row is
                                                    // written to the time_entry_id column of the line.
                                                    int.TryParse(row["time_entry_id"].ToString(), out time_entry_id);

                                                    int timeEntyVareType = 0;
                                                    // Looks up the chosen product. Its standard cost or
                                                    // sales price fills a value only when that value is
                                                    // still zero, and its VareType decides whether the
                                                    // line is expanded.
                                                    DataTable dt = db_products_func.get_product_by_no(timeEntryVareNr, true, conn.da, conn.cn);

                                                    if (dt.Rows.Count != 0)
                                                    {
                                                        object oTyp = dt.Rows[0]["VareType"];
                                                        int.TryParse(Convert.ToString(oTyp), out timeEntyVareType);

                                                        if (cost_amount_timeEntry == 0 && dt.Rows[0]["StdKost"] != null)
                                                            decimal.TryParse(dt.Rows[0]["StdKost"].ToString(), out cost_amount_timeEntry);
                                                        if (sales_amount_timeEntry == 0 && dt.Rows[0]["StdSalg"] != null)
                                                            decimal.TryParse(dt.Rows[0]["StdSalg"].ToString(), out sales_amount_timeEntry);
                                                    }



                                                    // An assembled hour-type product gets a header row
                                                    // with the cost in both the Cost_price and
                                                    // List_price columns and the time entry id, followed
                                                    // by component rows whose quantity is multiplied by
                                                    // the hours.
                                                    if (timeEntyVareType == (int)ProductTools.enum_product_VareType.SamleVareNormal)
                                                    {
                                                        assemble_product_salesprice_method _assemble_product_salesprice_method = assemble_product_salesprice_method.header_no_price;
                                                        _assemble_product_salesprice_method = (assemble_product_salesprice_method)Landaro.Parameters.inventory_settings.assemble_product_salesprice_method;
                                                        string sPrisHoved = null;
                                                        if (_assemble_product_salesprice_method == assemble_product_salesprice_method.header_no_price)
                                                            sPrisHoved = "0";
                                                        dtOrdrelinjer.Rows.Add(
                                                        1,
                                                        value_mobil_id,
                                                        timeEntryVareNr,
                                                        time_entry_name,
                                                        timeEntiTimer.ToString(),
                                                        orderline_Date,
                                                        timeEntryDescription,
                                                        "",
                                                        cost_amount_timeEntry, //Overføres til apacta
                                                        cost_amount_timeEntry,
                                                        sales_amount_timeEntry,
                                                        standardrate,
                                                        time_entry_id,
                                                        null);

                                                        // Component rows get ids built from the hour-type
                                                        // entry's mobil_id, so they stay distinct from those
                                                        // of the main line.
                                                        GetSamleVare(dt_work_order, value_mobil_id, timeEntryVareNr, timeEntiTimer, _assemble_product_salesprice_method, dtOrdrelinjer, orderline_Date);
                                                    }
                                                    else
                                                    
                                                        dtOrdrelinjer.Rows.Add(
                                                            1,
                                                            value_mobil_id,
                                                            timeEntryVareNr,
                                                            time_entry_name,
                                                            timeEntiTimer.ToString(),
                                                            orderline_Date,
                                                            timeEntryDescription,
                                                            "",
                                                            cost_amount_timeEntry, //Overføres til apacta
                                                            cost_amount_timeEntry,
                                                            sales_amount_timeEntry,
                                                            standardrate,
                                                            time_entry_id,
                                                            null);

                                                    



                                                }
                                            }

                                            // The text line is placed after the hour-type lines
                                            // when the setting is "after", with the same layout
                                            // and id as the "before" variant.
                                            if (Landaro.Parameters.company_settings.mobil_app_text_line_position == "after")
                                            {
                                                if (!string.IsNullOrEmpty(orderline.work_description))
                                                    dtOrdrelinjer.Rows.Add(
                                                        0,
                                                        orderlineid + "_text",
                                                        "",
                                                        "Arbejdsbeskrivelse",
                                                        1,
                                                        orderline_Date,
                                                        medarbejderUsername + " - " + orderline.work_description,
                                                        "",
                                                        null,
                                                        null,
                                                        null,
                                                        null,
                                                        null,
                                                        null);
                                            }



                                            //form_fields
                                            List<get_form_fields> form_fields_list = orderline.form_fields.OrderBy(o => o.placement).ToList();

                                            // info_text collects one "label: value" line per
                                            // filled form field, for the optional information
                                            // line.
                                            string info_text = "";

                                            // Fields are taken in placement order, so both the
                                            // field product lines and the info text follow the
                                            // form's layout. Fields with neither content nor
                                            // comment are ignored.
                                            foreach (get_form_fields form_fields in form_fields_list)
                                            {
                                                if (!string.IsNullOrEmpty(form_fields.content_value) || !string.IsNullOrEmpty(form_fields.comment))
                                                {
                                                    // A bracketed key in the template field's comment
                                                    // turns the field into a product line. The first key
                                                    // is the product number, the content_value text is
                                                    // the quantity, and the label is both name and
                                                    // description.
                                                    if (form_fields.form_template_field != null && !string.IsNullOrEmpty(form_fields.form_template_field.comment))
                                                    {
                                                        string pattern = @"\[(?<key>.*?)\]";

                                                        Regex regex = new Regex(pattern);
                                                        MatchCollection matches = regex.Matches(form_fields.form_template_field.comment);

                                                        int matchCount = matches.Count;

                                                        List<string> matchValues = matches.Cast<Match>().Select(x => x.Groups["key"].Value).ToList();

                                                        if (matchValues.Count() != 0)
                                                        {
                                                            string product_value = matchValues.First();

                                                            // The id suffix "_field" plus the placement keeps
                                                            // each field's line distinct from the form line's
                                                            // own id.
                                                            dtOrdrelinjer.Rows.Add(
                                                            1,
                                                            orderlineid + "_field" + form_fields.placement,
                                                            product_value,
                                                            form_fields.form_template_field.default_content_label,
                                                            form_fields.content_value,
                                                            orderline_Date,
                                                            form_fields.form_template_field.default_content_label,
                                                            "",
                                                            null,
                                                            null,
                                                            null,
                                                            null,
                                                            null,
                                                            null);
                                                        }
                                                    }

                                                    // Without a template field the label is empty. The
                                                    // field's content is preferred over its comment as
                                                    // the value.
                                                    string label = form_fields.form_template_field != null ? form_fields.form_template_field.default_content_label : "";

                                                    if (!string.IsNullOrEmpty(form_fields.content_value))
                                                        info_text += label + ": " + form_fields.content_value + Environment.NewLine;
                                                    else
                                                        info_text += label + ": " + form_fields.comment + Environment.NewLine;
                                                }
                                            }



                                            // The information line is added only when the setting
                                            // is on and at least one field had text. It is a
                                            // LinieType 0 row with the suffix "_info".
                                            if (Landaro.Parameters.company_settings.mobil_app_info_text_line)
                                            {
                                                if (!string.IsNullOrEmpty(info_text))
                                                    dtOrdrelinjer.Rows.Add(
                                                       0,
                                                       orderlineid + "_info",
                                                       "",
                                                       "Informaion",
                                                       1,
                                                       orderline_Date,
                                                       "INFORMATION:" + Environment.NewLine + info_text,
                                                       "",
                                                       null,
                                                       null,
                                                       null,
                                                       null,
                                                       null,
                                                       null);
                                            }
                                            //---


                                        }
                                        else
                                        {
                                            // When no employee is found, the marker values are set
                                            // but no rows are added, and only the error line
                                            // records the problem.
                                            varenr = "";
                                            varenrNavn = "*** Medarbejder " + medarbejdernavn + " er ikke oprettet i Landaro.";
                                            medarbejderUsername = "*** Medarbejder findes ikke";

                                            error_msg += "(" + annex_no.ToString() + ") - Medarbejder " + medarbejdernavn + " er ikke oprettet i Landaro." + Environment.NewLine;
                                        }


                                    }

                                }



                            //---
                            //produkter, tilkaldevagt mm.

                            foreach (Apacta.get_joinData forms_product in orderline.forms_products)
                            {
                                // This part runs for every non-deleted form line, even when its
                                // hours part was skipped because the line already existed.
                                string product_id = "";

                                if (orderline.id != null)
                                    product_id = forms_product.id;

                                // The existence check uses the id of the join entry. Only join
                                // entries not yet stored make sure that the products list has an
                                // entry for their product.
                                bool linje_eksisterer = db_work_order_func.mobil_work_order_line_exist(product_id, conn.da);

                                if (!linje_eksisterer)
                                {
                                    // A product already in the list needs nothing more. Otherwise
                                    // the local product table is tried by mobile product id, and
                                    // after that a fetch by product id.
                                    get_products p = orderline.products.Where(w => w.id == forms_product.product_id).FirstOrDefault();

                                    if (p == null)
                                    {

                                        DataTable dt_mobile_product = db_products_func.get_product_by_mobil_id(forms_product.product_id, conn.da);

                                        if (dt_mobile_product.Rows.Count != 0)
                                        {
                                            get_products ap = new get_products();
                                            ap.deleted = "false";
                                            ap._joinData = forms_product;
                                            ap.erp_id = Convert.ToString(dt_mobile_product.Rows[0]["VareNr"]);
                                            ap.product_number = Convert.ToString(dt_mobile_product.Rows[0]["VareNr"]);
                                            ap.barcode = Convert.ToString(dt_mobile_product.Rows[0]["Barcode"]);
                                            ap.name = Convert.ToString(dt_mobile_product.Rows[0]["Navn"]);
                                            ap.description = Convert.ToString(dt_mobile_product.Rows[0]["Beskrivelse"]);
                                            orderline.products.Add(ap);
                                        }
                                        else
                                        {
                                            // When the local lookup finds nothing, a product
                                            // object is built from the product id. Its Product is
                                            // added, with this join entry attached if it has none.
                                            get_ApactaProduct po = new Apacta.get_ApactaProduct(forms_product.product_id);
                                            if (po != null)
                                            {
                                                if (po.Product._joinData == null)
                                                    po.Product._joinData = forms_product;

                                                orderline.products.Add(po.Product);
                                            }
                                        }

                                    }
                                }

                            }


                            // Goes through every product of the form line, including those just
                            // added, and turns each non-deleted one into a product line.
                            foreach (get_products row in orderline.products)
                            {
                                bool deletep = true;

                                // The same TryParse rule applies as for form lines: a deleted
                                // value that is missing or unreadable counts as not deleted.
                                bool.TryParse(row.deleted, out deletep);

                                if (!deletep)
                                {
                                    string value_amount = "";

                                    // The join data gives the line id, creation date, amount and
                                    // stock location of this product use.
                                    Apacta.get_joinData forms_products = row._joinData;

                                    DateTime dato = forms_products.created;

                                    DateTime dt_closing_date = forms_products.created.Date;
                                    // If no date has been set, e.g. because the hours part was
                                    // skipped, the product's creation date is used. Once set, that
                                    // date is reused for the later products of the form line.
                                    if (string.IsNullOrEmpty(orderline_Date))
                                    {
                                        dato = forms_products.created;
                                        dato = dato.Date;
                                        orderline_Date = dato.ToString();
                                    }


                                    // Thousands commas are removed and the decimal point becomes a
                                    // comma, e.g. "1,234.5" becomes "1234,5"; a missing amount
                                    // leaves the quantity empty.
                                    if (!string.IsNullOrEmpty(forms_products.amount))
                                        value_amount = forms_products.amount.Replace(",", "").Replace(".", ",");



                                    // Each product is handled in its own try block, so an
                                    // exception only adds an error line for that product and the
                                    // loop goes on.
                                    try
                                    {
                                        product_static_list product = null;

                                        // The static product list is searched by erp_id, then
                                        // product_number, then barcode. The first hit wins and its
                                        // VareNr replaces erp_id on the row.
                                        if (!string.IsNullOrEmpty(row.erp_id))
                                            product = ProductTools.GetStaticProduct(row.erp_id);
                                        if (product == null && !string.IsNullOrEmpty(row.product_number))
                                            product = ProductTools.GetStaticProduct(row.product_number);
                                        if (product == null && !string.IsNullOrEmpty(row.barcode))
                                            product = ProductTools.GetStaticProduct(row.barcode);

                                        if (product != null)
                                        {
                                            row.erp_id = product.VareNr;

                                            // The product's VareType is converted to an int here,
                                            // and only SamleVareNormal leads to component rows
                                            // below.
                                            int vareType = ConvertDataType.SafeConvertInt(product.VareType);

                                            // For an assembly header, the sales price is "0" under
                                            // header_no_price and empty otherwise. Head_product_no
                                            // is its own number, and GetSamleVare adds components
                                            // scaled by the amount.
                                            if (vareType == (int)ProductTools.enum_product_VareType.SamleVareNormal)
                                            {
                                                assemble_product_salesprice_method _assemble_product_salesprice_method = assemble_product_salesprice_method.header_no_price;
                                                _assemble_product_salesprice_method = (assemble_product_salesprice_method)Landaro.Parameters.inventory_settings.assemble_product_salesprice_method;

                                                string sPrisHoved = null;
                                                if (_assemble_product_salesprice_method == assemble_product_salesprice_method.header_no_price)
                                                    sPrisHoved = "0";


                                                dtOrdrelinjer.Rows.Add(
                                                    1,
                                                    row._joinData.id,
                                                    row.erp_id,
                                                    row.name,
                                                    value_amount,
                                                    orderline_Date,
                                                    row.description,
                                                    forms_products.stock_location_id,
                                                    null,
                                                    null,
                                                    sPrisHoved,
                                                    null,
                                                    null,
                                                    row.erp_id);

                                                // The comma-decimal amount text is parsed in the
                                                // current culture. If that fails, the quantity is 0
                                                // and every component line gets quantity 0.
                                                decimal hovedQty = 0;
                                                decimal.TryParse(value_amount, out hovedQty);

                                                GetSamleVare(dt_work_order, row._joinData.id, row.erp_id, hovedQty, _assemble_product_salesprice_method, dtOrdrelinjer, orderline_Date);
                                            }
                                            else
                                                dtOrdrelinjer.Rows.Add(
                                                    1,
                                                    row._joinData.id,
                                                    row.erp_id,
                                                    row.name,
                                                    value_amount,
                                                    orderline_Date,
                                                    row.description,
                                                    forms_products.stock_location_id,
                                                    null,
                                                    null,
                                                    null, 
                                                    null,
                                                    null,
                                                    null);
                                        }
                                        else
                                            dtOrdrelinjer.Rows.Add(
                                                1,
                                                row._joinData.id,
                                                row.erp_id,
                                                row.name,
                                                value_amount,
                                                orderline_Date,
                                                row.description,
                                                forms_products.stock_location_id,
                                                null,
                                                null,
                                                null, //spec_er
                                                null,
                                                null,
                                                null);
                                    }
                                    catch (Exception ex)
                                    {
                                        // The message names the product as received, so a failure
                                        // can be traced to the product even when the lookup did
                                        // not complete.
                                        error_msg += "(" + annex_no.ToString() + ") - " + row.name + ": " + ex.Message + Environment.NewLine;
                                    }
                                }



                            }


                            //---

                            if (ret && dtOrdrelinjer.Rows.Count != 0)
                                create_WO_lines(dtOrdrelinjer, dt_work_order, annex_no, count, ref error_msg);

                            }
                    }
                }

            }

            // Problems with single lines do not change this result; they are reported only through
            // error_msg.
            return ret;
        }

        /// <summary>
        /// Appends one row per component of the assembly hovedvarenr to dt_WO_lines, right after
        /// the header row the caller has just added. Each component's quantity is its Antal
        /// multiplied by parent_quantity. Its price depends on the assembly price method, and its
        /// id is derived from the header's mobil_id.
        /// </summary>
        private static void GetSamleVare(DataTable opghvd_tmp, string mobil_id, string hovedvarenr, decimal parent_quantity, assemble_product_salesprice_method _assemble_product_salesprice_method, DataTable dt_WO_lines, string Delivery_Date)
        {
            // Opens a connection of its own for the component and product lookups, separate from
            // the caller's connection.
            using (db_conn conn = new db_conn())
            {
                string child_item_no = "";
                decimal Qty = 0;

                DataTable dt_sub_items = new DataTable();
                // An assembly with no component rows adds nothing, so the header row stays alone.
                dt_sub_items = db_assemble_product_func.get_assemble_by_item_no(hovedvarenr, conn.da);

                if (dt_sub_items.Rows.Count > 0)
                {
                    DateTime dato = DateTime.Now;

                    // If the delivery date text cannot be parsed, TryParse gives DateTime.MinValue
                    // and the work order head's LeveringsDato is used. That fallback reads
                    // Rows[0], so it needs a head row.
                    DateTime.TryParse(Delivery_Date, out dato);
                    if (dato == DateTime.MinValue)
                        DateTime.TryParse(opghvd_tmp.Rows[0]["LeveringsDato"].ToString(), out dato);


                    // nr counts only the components that were found, so the suffixes run _sub0,
                    // _sub1 and so on without gaps.
                    int nr = 0;
                    foreach (DataRow row in dt_sub_items.Rows)
                    {
                        child_item_no = row["VareNr"].ToString();

                        DataTable dt_lager = new DataTable();
                        dt_lager = db_products_func.get_product_by_no(child_item_no, true, conn.da, conn.cn);

                        // A component whose product number is not in the product table is skipped
                        // without a message.
                        if (dt_lager.Rows.Count > 0)
                        {
                            decimal _Qty = 0;
                            string qty = row["Antal"].ToString();
                            decimal.TryParse(qty, out _Qty);
                            // A component Antal that is missing or unreadable counts as 0.
                            // Otherwise the quantity is scaled, e.g. Antal 2 on a header quantity
                            // of 3 gives 6.
                            Qty = _Qty * parent_quantity;



                            decimal sPris;

                            // items_no_price gives components a zero price. Any other method takes
                            // the component's StdSalg, and the cast expects that column to hold a
                            // decimal.
                            if (_assemble_product_salesprice_method == assemble_product_salesprice_method.items_no_price)
                                sPris = 0;
                            else
                                sPris = (decimal)dt_lager.Rows[0]["StdSalg"];


                            // The component row repeats the product name as description. It takes
                            // the location from the product's Lokation and sets Head_product_no to
                            // the header's number, which links it to its assembly.
                            dt_WO_lines.Rows.Add(
                            1,
                            mobil_id + "_sub" + nr.ToString(),
                            child_item_no,
                            dt_lager.Rows[0]["Navn"].ToString(),
                            Qty,
                            dato,
                            dt_lager.Rows[0]["Navn"].ToString(),
                            Convert.ToString(dt_lager.Rows[0]["Lokation"]),
                            null,
                            null,
                            sPris,
                            null,
                            null,
                            hovedvarenr);

                            // nr only moves on after a row has been added, so each derived id is
                            // unique within one header.
                            nr++;
                        }
                    }
                }
            }
        }
    }

    #endregion
}
