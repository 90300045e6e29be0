/*
 * Loads the data for one invoice into the tables dictionary, keyed by each table's TableName:
 * oioubl settings, the FAKHVD header, FAKEDI rows, the debitor named by the header's fakkundenr,
 * FAKLIN note lines and other lines, vare rows joined to those lines, the current AppUsers row and
 * FIRMINFO. Every query except the AppUsers one is limited to GlobalVar.ActiveId. The debitor
 * query and the line rebuild read the header loaded earlier, and the vare query reuses the line
 * filter. For a non-detail invoice, the FAKLIN lines become one summary line plus the lines that
 * are neither detail nor difference lines.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using com.landaro.oio.interfaces;

using Landaro.Utilities;
using Landaro.BusinessLogic;
using Landaro.Parameters;

namespace com.landaro.oio.implementations
{
    public class DataInvoice : DataDocument
    {
        public DataInvoice(string invoiceNumber, string userName, interfaces.IPaymentMeans payments,int documentType) : base(invoiceNumber, userName, payments, documentType) { }
        /// <summary>
        /// Fills tables from the connection. A failure in any load except vare reaches the caller,
        /// and the connection is closed either way.
        /// </summary>
        protected override void LoadTables(string invoiceNo /*documentnr*/, string userName)
        {
            // A new dictionary is made on each call, so tables from an earlier load cannot clash
            // with the Add calls below, which throw on a repeated key.
            tables = new Dictionary<string, DataTable>();

            try
            {
                // The inner catch rethrows any load failure to the caller; the outer finally still
                // closes the connection.
                try
                {
                    #region Intial

                    CurrentAccountConnection.Open();

                    //query to select setting for OIOUBL
                    DataTable table = LoadTable(CurrentAccountConnection, "oioubl", "select * from oioubl where protocol = 'OIOUBL' " +
                                                                                          "AND Company = " + GlobalVar.ActiveId.ToString() + " ");
                    // Dictionary.Add throws on a duplicate name, so each LoadTable call here must
                    // use a distinct table name.
                    tables.Add(table.TableName, table);

                    string fakhvdTable = "FAKHVD";

                    //query load bilag fakhvd
                    string query = "select * from " + fakhvdTable + " where bilagstype = 4 and bilagsnr = " + SqlText(invoiceNo)
                        + " AND Company = " + GlobalVar.ActiveId.ToString() + " ";

                    // Loads the header rows for this number with bilagstype 4; later steps read
                    // only the first one.
                    table = LoadTable(CurrentAccountConnection, "fakhvd", query);
                    tables.Add(table.TableName, table);

                    //Load bilag from FAKEDI
                    string fakediTable = "FAKEDI";

                    query = "select * from " + fakediTable + " where bilagstype = 4 and bilagsNr = " + SqlText(invoiceNo)
                                + " AND Company = " + GlobalVar.ActiveId.ToString() + " ";

                    table = LoadTable(CurrentAccountConnection, "fakedi", query);
                    tables.Add(table.TableName, table);

                    //query to load debitor
                    DataTable dtFakhvd;
                    string debitorNr = string.Empty;
                    string sysUser = string.Empty;

                    // With no header rows, debitorNr stays empty and the debitor query below still
                    // runs with it.
                    if (tables.TryGetValue("fakhvd", out dtFakhvd))
                    {
                        if (dtFakhvd.Rows.Count > 0)
                        {
                            debitorNr = dtFakhvd.Rows[0]["fakkundenr"].ToString();
                            sysUser = GlobalVar._CurrentUser;
                        }
                    }
                    query = "select * from debitor where debitornr = " + SqlText(debitorNr) +
                            " AND Company= " + GlobalVar.ActiveId.ToString() + " ";

                    table = LoadTable(CurrentAccountConnection, "debitor", query);
                    tables.Add(table.TableName, table);

                    //query to load notes
                    string filter = "Company =" + GlobalVar.ActiveId.ToString() + " AND linietype = 0 and bilagstype = 4 and bilagsnr = " + SqlText(invoiceNo);
                    fakhvdTable = "FAKLIN";

                    table = LoadTable(CurrentAccountConnection, "notes", "select * from " + fakhvdTable + " where " + filter);
                    tables.Add(table.TableName, table);

                    //query load produktType FAKLIN
                    filter = "linietype <> 0 and bilagstype = 4 and bilagsnr = " + SqlText(invoiceNo);
                    fakhvdTable = "FAKLIN";

                    table = LoadTable(CurrentAccountConnection, "faklin", "select * from " + fakhvdTable
                                    + " where " + filter + " AND Company = " + GlobalVar.ActiveId.ToString());

                    bool is_not_detail_invoice = false;
                    decimal not_detail_line_amount = 0.00m;
                    string not_detail_line_text = "";

                    // Needs at least one header row, or Rows[0] throws and the whole load fails.
                    // Values that cannot be parsed leave false and 0, and bool.TryParse accepts
                    // only true or false text.
                    bool.TryParse(dtFakhvd.Rows[0]["is_not_detail_invoice"].ToString(), out is_not_detail_invoice);
                    decimal.TryParse(dtFakhvd.Rows[0]["not_detail_line_amount"].ToString(), out not_detail_line_amount);
                    not_detail_line_text = dtFakhvd.Rows[0]["not_detail_line_text"].ToString();

                    if (is_not_detail_invoice == true)
                    {
                        // Copy followed by Clear gives an empty table with the same columns and
                        // TableName, so the rebuilt lines are stored under the same key.
                        DataTable Newtable = table.Copy();
                        Newtable.Rows.Clear();

                        #region Dummy item for at kunne smide rabatten som line
                        // The summary line always gets positive amounts. For an amount of -250,
                        // the call gets -1.00 and 250 twice, where a positive amount gives 1.00
                        // and the amount itself. An amount of 0 adds no summary line.
                        if (not_detail_line_amount > 0.00m)
                        {
                            Landaro.BusinessLogic.BookingFuncs bf = new Landaro.BusinessLogic.BookingFuncs();

                            bf.insert_not_detail_invoice_line(Landaro.Parameters.sales_settings.detail_print_item_no, 1.00m, not_detail_line_amount, not_detail_line_amount,
                                                                not_detail_line_text, dtFakhvd, ref Newtable);
                        }
                        else if (not_detail_line_amount < 0.00m)
                        {
                            Landaro.BusinessLogic.BookingFuncs bf = new Landaro.BusinessLogic.BookingFuncs();

                            bf.insert_not_detail_invoice_line(Landaro.Parameters.sales_settings.detail_print_item_no, -1.00m, not_detail_line_amount * -1m, not_detail_line_amount * -1m,
                                                                not_detail_line_text, dtFakhvd, ref Newtable);
                        }
                        #endregion

                        #region indsæt resten af linierne

                        // Copies the loaded lines after the summary line, dropping difference and
                        // detail lines. A line_type_more that cannot be parsed becomes 0 before
                        // the cast.
                        foreach (DataRow t in table.Rows)
                        {
                            line_type_more _line_type_more = 0;
                            int evalit = 0;

                            int.TryParse(t["line_type_more"].ToString(), out evalit);

                            _line_type_more = (line_type_more)evalit;

                            if (_line_type_more == line_type_more.not_detail_diff_line)
                                continue;

                            if (_line_type_more == line_type_more.detail_line)
                                continue;

                            DataRow t2 = Newtable.NewRow();
                            // A row of table cannot be added to Newtable directly, so a new row of
                            // Newtable gets a copy of its values.
                            t2.ItemArray = (t.ItemArray.Clone() as object[]);
                            Newtable.Rows.Add(t2);
                        }

                        // From here, table is the rebuilt line set, so the Add below stores it
                        // instead of the loaded lines.
                        table = Newtable.Copy();
                        #endregion
                    }

                    tables.Add(table.TableName, table);

                    //query load vare
                    fakhvdTable = "FAKLIN";

                    // A failure in this load is not passed on: no vare entry is added and loading
                    // goes on.
                    try
                    {
                        // Returns only the vare rows that match an invoice line's varenr, with
                        // both tables limited to the active company.
                        table = LoadTable(CurrentAccountConnection, "vare", "select vare.* from vare, " + fakhvdTable + " where " + filter + " and "
                                                                                + fakhvdTable + ".varenr = vare.varenr "
                                                                                + "AND " + fakhvdTable + ".Company = " + GlobalVar.ActiveId.ToString()
                                                                                + " AND vare.Company = " + GlobalVar.ActiveId.ToString());
                        tables.Add(table.TableName, table);
                    }
                    catch (Exception ex)
                    {
                        string msg=ex.Message;
                    }

                    //query to load appUser
                    try
                    {
                        // Looks up the user by GlobalVar._CurrentUser with no company condition. A
                        // failure here still reaches the caller, because the finally adds no
                        // handling.
                        table = LoadTable(CurrentAccountConnection, "AppUsers", "select * from AppUsers where Loginname = " + SqlText(GlobalVar._CurrentUser));
                        tables.Add(table.TableName, table);
                    }
                    finally
                    {
                    }

                    //load firminfo
                    try
                    {
                        table = LoadTable(CurrentAccountConnection, "FIRMINFO", "select * from FIRMINFO where Company = " + GlobalVar.ActiveId.ToString());
                        tables.Add(table.TableName, table);
                    }
                    finally
                    {
                    }

                    #endregion
                }
                catch (Exception ex)
                {
                    string msg = ex.Message;
                    // throw; rethrows the same exception with its stack trace intact.
                    throw;
                }
            }
            finally
            {
                // Runs after a failure too, so the connection opened above is always closed.
                CurrentAccountConnection.Close();
            }

        }
    }

}
