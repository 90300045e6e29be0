/*
 * Gathers everything needed to build a credit note for the active company into named tables. These
 * are the OIOUBL settings, the header, EDI data, the customer, text lines, item lines, the items
 * those lines use, the current user and company info. Credit notes are the rows with bilagstype 4
 * and the given number. The header must be loaded before the customer, because the customer number
 * is read from it. One connection is opened for all queries and closed at the end.
 */
namespace com.landaro.oio.implementations
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Sql;
    using System.Data.SqlClient;
    using System.Linq;

    public class DataCreditnote : DataDocument
    {
        public DataCreditnote(string creditNoteNumber, string userName, int documentType) : base(creditNoteNumber, userName, null, documentType)
        {
        }

        /// <summary>
        /// invoiceNo carries the credit note number passed to the constructor.
        /// </summary>
        protected override void LoadTables(string invoiceNo, string userName)
        {
            this.tables = new Dictionary<string, DataTable>();
            try
            {
                this.CurrentAccountConnection.Open();
                
                DataTable table = LoadTable(this.CurrentAccountConnection, "oioubl", "select * from oioubl where protocol = 'OIOUBL' AND Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " ");
                // Dictionary.Add throws on a repeated name, so each table loaded here must have a
                // distinct name.
                this.tables.Add(table.TableName, table);

                string salHDTable = "FAKHVD";
                table = LoadTable(this.CurrentAccountConnection, "fakhvd", "select * from " + salHDTable + " where bilagstype = 4 and bilagsnr = " + SqlText(invoiceNo) + " AND Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " ");
                this.tables.Add(table.TableName, table);

                salHDTable = "FAKEDI";
                table = LoadTable(this.CurrentAccountConnection, "fakedi", "select * from " + salHDTable + " where bilagstype = 4 and bilagsNr = " + SqlText(invoiceNo) + " AND Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " ");
                this.tables.Add(table.TableName, table);

                DataTable aktHDTable;
                string kundenr = string.Empty;
                string userkey = string.Empty;
                if (this.tables.TryGetValue("fakhvd", out aktHDTable))
                {
                    // Only the first header row is used. With no header row, kundenr stays empty
                    // and the debitor query filters on an empty number.
                    if (aktHDTable.Rows.Count > 0)
                    {
                        kundenr = aktHDTable.Rows[0]["fakkundenr"].ToString();
                        userkey = Landaro.Utilities.GlobalVar._CurrentUser;
                    }
                }
                table = LoadTable(this.CurrentAccountConnection, "debitor", "select * from debitor where debitornr = " + SqlText(kundenr) + " AND Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString());
                this.tables.Add(table.TableName, table);

                // Lines are split by linietype: type 0 rows go to "notes" and all other rows go to
                // "faklin".
                string query = "Company =" + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND linietype = 0 and bilagstype = 4 and bilagsnr = " + SqlText(invoiceNo);
                salHDTable = "FAKLIN";
                table = LoadTable(this.CurrentAccountConnection, "notes", "select * from " + salHDTable + " where " + query);
                this.tables.Add(table.TableName, table);

                // The filter is rebuilt without Company because it is reused in the vare join
                // below. There both tables have a Company column, so Company must be given with
                // its table name.
                query = "linietype <> 0 and bilagstype = 4 and bilagsnr = " + SqlText(invoiceNo);
                salHDTable = "FAKLIN";
                table = LoadTable(this.CurrentAccountConnection, "faklin", "select * from " + salHDTable + " where " + query + " AND Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString());
                this.tables.Add(table.TableName, table);

                salHDTable = "FAKLIN";
                try
                {
                    // The join returns one vare row per matching line. An item that appears on two
                    // lines is therefore loaded twice.
                    table = LoadTable(this.CurrentAccountConnection, "vare", "select vare.* from vare, " + salHDTable + " where " + query + " and " + salHDTable + ".varenr = vare.varenr AND " + salHDTable + ".Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND vare.Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString());
                    this.tables.Add(table.TableName, table);
                }
                catch (Exception ex)
                {
                    string s = ex.Message;
                }

                try
                {
                    // This lookup is by login name only, with no company filter. A failure here,
                    // unlike the item load, reaches the outer catch.
                    table = LoadTable(this.CurrentAccountConnection, "AppUsers", "select * from AppUsers where Loginname = " + SqlText(Landaro.Utilities.GlobalVar._CurrentUser));
                    this.tables.Add(table.TableName, table);
                }
                finally
                {
                    ;
                }

                try
                {
                    table = LoadTable(this.CurrentAccountConnection, "FIRMINFO", "select * from FIRMINFO where Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString());
                    this.tables.Add(table.TableName, table);
                }
                finally
                {
                    ;
                }
            }
            catch (Exception ex1)
            {
                string s = ex1.Message;
                throw;
            }
            finally
            {
                this.CurrentAccountConnection.Close();
            }
        }
    }
}
