/*
 * Reads, checks and changes sales documents in two table pairs: the FAKHVD_TMP/FAKLIN_TMP header
 * and line tables and the FAKHVD/FAKLIN header and line tables. It also runs contains-style
 * searches over whichever table name the caller passes in. Each method takes a caller-owned
 * SqlDataAdapter and reuses its SelectCommand, clearing its parameters and replacing its text,
 * before calling Fill into a new DataTable. The caller must therefore supply an adapter whose
 * SelectCommand already exists and has a connection. Every query filters on Company =
 * GlobalVar.ActiveId, so results always belong to the active company. The update methods instead
 * build a new UpdateCommand on the given SqlConnection, run it with ExecuteNonQuery, and report
 * success as a bool.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using Landaro.Utilities;

namespace Landaro.DAL
{
    /// <summary>
    ///  Salgsbilag 
    /// </summary>
    public class db_salgsbilag : IDisposable
    {
        #region FAKHVD_TMP

        /// <summary>
        /// get empty header table.
        /// </summary>
        public DataTable get_empty_fakhvd_tmp(SqlDataAdapter da)
        {
            // TOP(0) returns no rows, but Fill still creates the columns from the result schema.
            // The caller gets an empty table with the full FAKHVD_TMP column layout, ready for new
            // rows to be added and saved.
            DataTable DT = new DataTable("FAKHVD_TMP");
            // The adapter is shared between calls, so any parameters left by an earlier query are
            // removed before the new text is set. The same clear-then-set step opens almost every
            // query method below.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT Top(0) * FROM FAKHVD_TMP ";
            da.Fill(DT);

            return DT;
        }

        /// <summary>
        /// get empty line table.
        /// </summary>
        public DataTable get_empty_faklin_tmp(SqlDataAdapter da)
        {
            // Same approach as the empty header table: a zero-row query whose only purpose is to
            // give the table the FAKLIN_TMP columns.
            DataTable DT = new DataTable("FAKLIN_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT Top(0) * FROM FAKLIN_TMP ";
            da.Fill(DT);

            return DT;
        }

        /// <summary>
        /// get all sales order header records.
        /// </summary>
        public DataTable get_all_fakhvd_tmp(SqlDataAdapter da)
        {
            DataTable DT = new DataTable("FAKHVD_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Newest document date comes first, and documents sharing a date are ordered by
            // BilagsNr ascending. Most header queries in this region use this ordering.
            da.SelectCommand.CommandText =
                "SELECT * FROM FAKHVD_TMP WHERE Company = " + GlobalVar.ActiveId.ToString() + " " +
                "ORDER BY BilagsDato DESC, BilagsNr ";
            da.Fill(DT);

            return DT;
        }

        /// <summary>
        /// get temp sales order header by company and type.
        /// </summary>
        public DataTable get_all_fakhvd_tmp_by_type(int bilagstype, SqlDataAdapter da)
        {
            DataTable DT = new DataTable("FAKHVD_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // The BilagsType value is written straight into the SQL text as a number, so only
            // headers of that one type for the active company come back.
            da.SelectCommand.CommandText =
                "SELECT * FROM FAKHVD_TMP WHERE Company = " + GlobalVar.ActiveId.ToString() + " " +
                "AND BilagsType = " + bilagstype.ToString() + " " +
                "ORDER BY BilagsDato DESC, BilagsNr ";
            da.Fill(DT);

            return DT;
        }

        /// <summary>
        /// get temp sales order header by company and Order no.
        /// </summary>
        public DataTable get_all_fakhvd_tmp_by_id(int FakHvd_tmp_id, SqlDataAdapter da)
        {
            DataTable DT = new DataTable("FAKHVD_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Matching on id as well as Company means a wrong id, or an id from another company,
            // yields an empty table rather than an error.
            da.SelectCommand.CommandText =
                "SELECT * FROM FAKHVD_TMP WHERE Company = " + GlobalVar.ActiveId.ToString() + " " +
                "AND id= " + FakHvd_tmp_id.ToString() + " " +
                "ORDER BY BilagsNr ";
            da.Fill(DT);

            return DT;
        }

        /// <summary>
        /// get temp sales order header by company and debitor no.
        /// </summary>
        public DataTable get_all_fakhvd_tmp_by_debitor_no(string _debitor_no, SqlDataAdapter da)
        {
            DataTable DT = new DataTable("FAKHVD_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // The debitor number goes in as the @FakKundeNr parameter. A null argument is sent as
            // an empty string, so it matches rows whose FakKundeNr is '' but never rows where the
            // column is NULL.
            da.SelectCommand.CommandText =
                "SELECT * FROM FAKHVD_TMP WHERE Company = " + GlobalVar.ActiveId.ToString() + " " +
                "AND FakKundeNr=@FakKundeNr ORDER BY BilagsDato DESC, BilagsNr ";
            da.SelectCommand.Parameters.AddWithValue("@FakKundeNr", _debitor_no ?? "");
            da.Fill(DT);

            return DT;
        }

        /// <summary>
        /// get temp sales order header by company, debitor no and status.
        /// </summary>
        public DataTable get_all_fakhvd_tmp_by_debitor_no_less_or_eqal(string _debitor_no, int OrdreStatus_id, SqlDataAdapter da)
        {
            DataTable DT = new DataTable("FAKHVD_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // OrdreStatus_id is compared with <=, so passing 3 returns headers with status 3 and
            // every lower status for that debitor.
            da.SelectCommand.CommandText =
                "SELECT * FROM FAKHVD_TMP WHERE Company = " + GlobalVar.ActiveId.ToString() + " " +
                "AND FakKundeNr=@FakKundeNr AND OrdreStatus_id<=" + OrdreStatus_id + " ORDER BY BilagsDato DESC, BilagsNr ";
            da.SelectCommand.Parameters.AddWithValue("@FakKundeNr", _debitor_no ?? "");
            da.Fill(DT);

            return DT;
        }

        /// <summary>
        /// get temp sales order header by company, debitor no and status and contact id.
        /// </summary>
        public DataTable get_all_fakhvd_tmp_by_debitor_no_less_or_eqal(string _debitor_no, int OrdreStatus_id, int _contact_id, SqlDataAdapter da)
        {
            DataTable DT = new DataTable("FAKHVD_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // This overload adds an equality filter on hvd_id to the debitor and status filters of
            // the two-argument version.
            da.SelectCommand.CommandText =
                "SELECT * FROM FAKHVD_TMP WHERE Company = " + GlobalVar.ActiveId.ToString() + " " +
                "AND FakKundeNr=@FakKundeNr " +
                "AND hvd_id=" + _contact_id + " AND OrdreStatus_id<=" + OrdreStatus_id + " " +
                "ORDER BY BilagsDato DESC, BilagsNr ";
            da.SelectCommand.Parameters.AddWithValue("@FakKundeNr", _debitor_no ?? "");
            da.Fill(DT);

            return DT;
        }

        /// <summary>
        /// get temp sales order header by company, debitor no and status and contact id.
        /// </summary>
        public DataTable get_all_fakhvd_tmp_by_debitor_no_less_or_eqal(string _debitor_no, int OrdreStatus_id, int _contact_id, int _activity_id, SqlDataAdapter da)
        {
            DataTable DT = new DataTable("FAKHVD_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // This overload narrows further with hvd_id_tmp, so a header must match the debitor,
            // hvd_id, hvd_id_tmp and the status ceiling all at once.
            da.SelectCommand.CommandText =
                "SELECT * FROM FAKHVD_TMP WHERE Company = " + GlobalVar.ActiveId.ToString() + " " +
                "AND FakKundeNr=@FakKundeNr " +
                "AND hvd_id=" + _contact_id + " AND hvd_id_tmp=" + _activity_id + " AND OrdreStatus_id<=" + OrdreStatus_id + " " +
                "ORDER BY BilagsDato DESC, BilagsNr ";
            da.SelectCommand.Parameters.AddWithValue("@FakKundeNr", _debitor_no ?? "");
            da.Fill(DT);

            return DT;
        }

        /// <summary>
        /// get temp sales order header by company, debitor no and status and contact id.
        /// </summary>
        public DataTable get_all_fakhvd_tmp_by_debitor_no_less_or_eqal(string _debitor_no, int OrdreStatus_id, int _contact_id, int _activity_id, int _bilagsnr, SqlDataAdapter da)
        {
            DataTable DT = new DataTable("FAKHVD_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // This is the most specific overload: it adds BilagsNr to all the filters above, so
            // normally at most the rows of one document number come back.
            da.SelectCommand.CommandText =
                "SELECT * FROM FAKHVD_TMP WHERE Company = " + GlobalVar.ActiveId.ToString() + " " +
                "AND FakKundeNr=@FakKundeNr " +
                "AND hvd_id=" + _contact_id + " AND hvd_id_tmp=" + _activity_id + " " +
                "AND BilagsNr=" + _bilagsnr + " AND OrdreStatus_id<=" + OrdreStatus_id + " " +
                "ORDER BY BilagsDato DESC, BilagsNr ";
            da.SelectCommand.Parameters.AddWithValue("@FakKundeNr", _debitor_no ?? "");
            da.Fill(DT);

            return DT;
        }




        /// <summary>
        /// get temp sales order header by company and type and number.
        /// </summary>
        public DataTable get_all_fakhvd_tmp_by_type_no(int bilagstype, int bilagsnr, SqlDataAdapter da)
        {
            DataTable DT = new DataTable("FAKHVD_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Type and number together pick out one document series entry. Several rows can still
            // return if the table holds duplicates, and the date ordering then puts the newest
            // first.
            da.SelectCommand.CommandText =
                "SELECT * FROM FAKHVD_TMP WHERE Company = " + GlobalVar.ActiveId.ToString() + " " +
                "AND BilagsType = " + bilagstype.ToString() + " " +
                "AND BilagsNr = " + bilagsnr + " " +
                "ORDER BY BilagsDato DESC, BilagsNr ";
            da.Fill(DT);

            return DT;
        }

        /// <summary>
        /// get temp sales order header by company and work order
        /// </summary>
        public DataTable get_all_fakhvd_tmp_by_workorder_no(int workorder_no, SqlDataAdapter da)
        {
            DataTable DT = new DataTable("FAKHVD_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // ProjNr is compared with the work order number as an integer literal in the SQL text.
            da.SelectCommand.CommandText =
                "SELECT * FROM FAKHVD_TMP WHERE Company = " + GlobalVar.ActiveId.ToString() + " " +
                "AND ProjNr = " + workorder_no.ToString() + " " +
                "ORDER BY BilagsDato DESC, BilagsNr ";
            da.Fill(DT);

            return DT;
        }

        /// <summary>
        /// check if debitor exists on sales order
        /// </summary>
        public bool debitor_has_fakhvd_tmp(string _debitor_no, SqlDataAdapter da)
        {
            DataTable DT = new DataTable("FAKHVD_TMP");
            // Only existence matters here, so TOP 1 stops the server after the first matching row
            // and fetches just one column.
            String strSQL = "SELECT TOP 1 FakKundeNr FROM FAKHVD_TMP WHERE Company=@Company AND FakKundeNr=@FakKundeNr";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = strSQL;
            // Unlike most methods in this class, the company and debitor values are passed as
            // typed parameters rather than concatenated into the text.
            SqlParameter Company = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            Company.Direction = ParameterDirection.Input;
            Company.Value = GlobalVar.ActiveId;

            // The debitor parameter is declared as VarChar with a size of 20.
            SqlParameter FakKundeNr = da.SelectCommand.Parameters.Add("@FakKundeNr", SqlDbType.VarChar, 20);
            FakKundeNr.Direction = ParameterDirection.Input;
            FakKundeNr.Value = _debitor_no;

            da.Fill(DT);

            // The check reports true as soon as one row came back and false for an empty table,
            // including when no debitor matches.
            if (DT.Rows.Count > 0)
                return true;
            else
                return false;
        }

        #region Department
        /// <summary>
        /// get temp sales order header by department no and company id.
        /// </summary>
        public DataTable get_fakhvd_tmp_on_departments(List<int> departments, SqlDataAdapter da)
        {
            // The WHERE clause starts with the company filter, and the department conditions are
            // appended to it piece by piece.
            String sqlstr = "SELECT * FROM FAKHVD_TMP WHERE Company = " + GlobalVar.ActiveId.ToString() + " ";

            // A non-empty list becomes one parenthesised OR group. For example, departments {2, 5}
            // produce "AND (department = 2 OR department = 5 )".
            if (departments.Count != 0)
            {
                sqlstr += "AND (";
                bool first = true;
                foreach (int i in departments)
                {
                    // The first flag keeps "OR" off the first term and puts it before every later
                    // one, so the group never starts or ends with an operator.
                    if (!first) sqlstr += "OR ";
                    else first = false;

                    sqlstr += "department = " + i + " ";
                }
                sqlstr += ")";
            }
            else
            {
                // An empty list selects only headers with no department, meaning an empty value or
                // NULL. It does not drop the filter and return every header.
                sqlstr += "AND (department = '' OR department IS NULL) ";
            }

            // The ORDER BY is appended last, after either branch, so it always follows the closing
            // parenthesis or the empty-department condition.
            sqlstr += "ORDER BY BilagsDato DESC, BilagsNr ";

            DataTable DT = new DataTable("FAKHVD_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sqlstr;
            da.Fill(DT);

            return DT;
        }
        #endregion

        #endregion

        #region A_SALESORDER_LINES


        /// <summary>
        /// get all sales order lines records.
        /// </summary>
        public DataTable get_all_faklin_tmp(SqlDataAdapter da)
        {
            DataTable DT = new DataTable("FAKLIN_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Lines whose FakHvd_id is NULL belong to no header and are left out. The rest come
            // back grouped by document number and then in line order.
            da.SelectCommand.CommandText =
                "SELECT * FROM FAKLIN_TMP WHERE Company = " + GlobalVar.ActiveId.ToString() + " " +
                "AND FakHvd_id IS NOT NULL " +
                "ORDER BY BilagsNr, LinieNr";
            da.Fill(DT);

            return DT;
        }

        /// <summary>
        /// get all temp sales order lines by company and FakHvd_id.
        /// </summary>
        public DataTable get_all_faklin_tmp_by_FakHvd_id(int FakHvd_tmp_id, SqlDataAdapter da)
        {
            DataTable DT = new DataTable("FAKLIN_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Only lines of one temporary header are returned, still ordered by BilagsNr and
            // LinieNr so they show in entry order.
            da.SelectCommand.CommandText =
                "SELECT * FROM FAKLIN_TMP WHERE Company = " + GlobalVar.ActiveId.ToString() + " " +
                "AND FakHvd_id=" + FakHvd_tmp_id + " " +
                "ORDER BY BilagsNr, LinieNr";
            da.Fill(DT);

            return DT;
        }

        /// <summary>
        /// get all temp sales order lines by company and BilagsType.
        /// </summary>
        public DataTable get_all_faklin_tmp_by_type(int bilagstype, SqlDataAdapter da)
        {
            DataTable DT = new DataTable("FAKLIN_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // This filters lines by their own BilagsType column, not through the header, so it
            // relies on each line carrying the same type as its document.
            da.SelectCommand.CommandText =
                "SELECT * FROM FAKLIN_TMP WHERE Company = " + GlobalVar.ActiveId.ToString() + " " +
                "AND BilagsType = " + bilagstype.ToString() + " " +
                "ORDER BY BilagsNr, LinieNr";
            da.Fill(DT);

            return DT;
        }

        /// <summary>
        /// get all temp sales order lines by company and _id.
        /// </summary>
        public DataTable get_faklin_tmp_by_id(int _id, SqlDataAdapter da)
        {
            DataTable DT = new DataTable("FAKLIN_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // No ORDER BY is needed because id picks at most one line, and a wrong id simply gives
            // an empty table.
            da.SelectCommand.CommandText =
                "SELECT * " +
                "FROM FAKLIN_TMP " +
                "WHERE Company=" + GlobalVar.ActiveId.ToString() + " AND id=" + _id + " ";
            da.Fill(DT);

            return DT;
        }

        #endregion

        #region FAKHVD

        /// <summary>
        /// get all salesinvoice header records.
        /// </summary>
        public DataTable get_all_fakhvd(SqlDataAdapter da)
        {
            DataTable DT = new DataTable("FAKHVD");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Unlike the temporary header queries, the document number here is also descending, so
            // the newest number within a date appears first.
            da.SelectCommand.CommandText =
                "SELECT * FROM FAKHVD WHERE Company = " + GlobalVar.ActiveId.ToString() + " " +
                "ORDER BY BilagsDato DESC, BilagsNr DESC";
            da.Fill(DT);

            return DT;
        }

        /// <summary>
        /// get all salesinvoice header records by id.
        /// </summary>
        public DataTable get_all_fakhvd_by_id(int FakHvd_id, SqlDataAdapter da)
        {
            DataTable DT = new DataTable("FAKHVD");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText =
                "SELECT * FROM FAKHVD WHERE Company = " + GlobalVar.ActiveId.ToString() + " " +
                "AND id = " + FakHvd_id + "ORDER BY BilagsNr ";
            da.Fill(DT);

            return DT;
        }


        public DataTable get_all_fakhvd_by_transakt(long transAktId, SqlDataAdapter da)
        {
            DataTable DT = new DataTable("FAKHVD");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText =
                "SELECT * FROM FAKHVD WHERE Company = " + GlobalVar.ActiveId.ToString() + " " +
                "AND TransAkt = " + transAktId ?? "";
            da.Fill(DT);

            return DT;
        }


        /// <summary>
        /// get salesinvoice header records by type, number and debitor no.
        /// </summary>
        public DataTable get_all_fakhvd_by_type_no_deb(int Annex_type, int Annex_no, string debitor_no, SqlDataAdapter da)
        {
            DataTable DT = new DataTable("FAKHVD");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // debitor_no.ToString() is called before the query runs, so a null debitor number
            // throws here, unlike the other methods that replace null with an empty string.
            da.SelectCommand.CommandText =
                "SELECT * FROM FAKHVD WHERE Company = " + GlobalVar.ActiveId.ToString() + " " +
                "AND BilagsType = " + Annex_type.ToString() + " AND BilagsNr = " + Annex_no.ToString() + " " +
                "AND FakKundeNr = @FakKundeNr " +
                "ORDER BY BilagsDato DESC, BilagsNr ";
            da.SelectCommand.Parameters.AddWithValue("@FakKundeNr", debitor_no.ToString());
            da.Fill(DT);

            return DT;
        }

        /// <summary>
        /// get salesorder header records by no.
        /// </summary>
        public DataTable get_all_fakhvd_by_no(int Annex_type, int Annex_no, SqlDataAdapter da)
        {
            DataTable DT = new DataTable("FAKHVD");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // This is the same type-and-number lookup as the debitor variant but without the
            // debitor filter, so it can return documents of several debitors sharing that number.
            da.SelectCommand.CommandText =
                "SELECT * FROM FAKHVD WHERE Company = " + GlobalVar.ActiveId.ToString() + " " +
                "AND BilagsType = " + Annex_type.ToString() + " AND BilagsNr = " + Annex_no.ToString() + " " +
                "ORDER BY BilagsDato DESC, BilagsNr ";
            da.Fill(DT);

            return DT;
        }

        /// <summary>
        /// get overview of all lines on salesorder
        /// </summary>
        public DataTable get_FAKHVD_TMP_overview_list(int line_type, int annex_type, int id, bool group_description, SqlDataAdapter da)
        {
            DataTable DT = new DataTable("FAKLIN_TMP");
            da.SelectCommand.Parameters.Clear();
            // All four filter values go in as Int parameters. The SQL text can then name them in
            // either branch without any string building.
            da.SelectCommand.Parameters.Add(new SqlParameter
            {
                Direction = ParameterDirection.Input,
                ParameterName = "@LinieType",
                Value = line_type,
                SqlDbType = SqlDbType.Int
            });

            da.SelectCommand.Parameters.Add(new SqlParameter
            {
                Direction = ParameterDirection.Input,
                ParameterName = "@BilagsType",
                Value = annex_type,
                SqlDbType = SqlDbType.Int
            });

            da.SelectCommand.Parameters.Add(new SqlParameter
            {
                Direction = ParameterDirection.Input,
                ParameterName = "@ID",
                Value = id,
                SqlDbType = SqlDbType.Int
            });

            da.SelectCommand.Parameters.Add(new SqlParameter
            {
                Direction = ParameterDirection.Input,
                ParameterName = "@Company",
                Value = GlobalVar.ActiveId,
                SqlDbType = SqlDbType.Int
            });

            String strSQL = "";
            // group_description decides where the text column comes from and what it groups on.
            // True uses each line's own Betegnelse, so lines of one product with different
            // descriptions stay on separate rows. False uses the product's Navn from Vare, so
            // those lines merge into one row.
            if (group_description)
            {
                // Rows are grouped by product, description, sales price, purchase price and
                // product type. For example, two lines of one product at PrisRV 10 with quantities
                // 2 and 3 collapse to one row with quantity 5. A third line of that product at a
                // different price forms its own row. purchase_price_total sums VareKøbsPris times
                // Antal line by line.
                strSQL =
                    "SELECT " +
                    "       SUM(Antal) AS quantity, " +
                    "       FAKLIN_TMP.VareNr AS product_no, " +
                    "       FAKLIN_TMP.Betegnelse AS text, " +
                    "       VareKøbsPris AS purchase_price, " +
                    "       PrisRV AS sales_price, " +
                    "       SUM(VareKøbsPris * Antal) AS purchase_price_total, " +
                    "       SUM(IaltRV) AS sales_price_total, " +
                    "       Vare.VareType AS product_type " +
                    "FROM FAKLIN_TMP INNER JOIN Vare " + 
                    "   ON FAKLIN_TMP.Company = Vare.Company AND FAKLIN_TMP.VareNr = Vare.VareNr " +
                    "WHERE (FAKLIN_TMP.LinieType = @LinieType) AND (FAKLIN_TMP.BilagsType = @BilagsType) AND (FAKLIN_TMP.Company = @Company) " +
                    "       AND (FAKLIN_TMP.FakHvd_id = @ID) " +
                    "GROUP BY FAKLIN_TMP.VareNr, FAKLIN_TMP.Betegnelse, FAKLIN_TMP.PrisRV, FAKLIN_TMP.VareKøbsPris, Vare.VareType " +
                    "HAVING (FAKLIN_TMP.VareNr <> '') OR  (FAKLIN_TMP.VareNr IS NOT NULL) " +
                    "ORDER BY quantity";
            }
            else
            {
                // This branch is identical apart from the text column and the grouping. Because
                // both use Vare.Navn, all lines of a product with the same prices and type merge
                // whatever their own descriptions say.
                strSQL =
                    "SELECT " +
                    "       SUM(Antal) AS quantity, " +
                    "       FAKLIN_TMP.VareNr AS product_no, " +
                    "       Vare.Navn AS text, " +
                    "       VareKøbsPris AS purchase_price, " +
                    "       PrisRV AS sales_price, " +
                    "       SUM(VareKøbsPris * Antal) AS purchase_price_total, " +
                    "       SUM(IaltRV) AS sales_price_total, " +
                    "       Vare.VareType AS product_type " +
                    "FROM FAKLIN_TMP INNER JOIN Vare " +
                    "   ON FAKLIN_TMP.Company = Vare.Company AND FAKLIN_TMP.VareNr = Vare.VareNr " +
                    "WHERE (LinieType = @LinieType) AND (BilagsType = @BilagsType) AND (FAKLIN_TMP.Company = @Company) " +
                    "       AND (FakHvd_id = @ID) " +
                    "GROUP BY FAKLIN_TMP.VareNr, Vare.Navn, PrisRV, VareKøbsPris, Vare.VareType " +
                    "HAVING (FAKLIN_TMP.VareNr <> '') OR (FAKLIN_TMP.VareNr IS NOT NULL) " +
                    "ORDER BY quantity";
            }

            // The INNER JOIN to Vare means lines whose VareNr has no matching product in the same
            // company never appear in the overview. Results are sorted by summed quantity,
            // smallest first.
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = strSQL;
            da.Fill(DT);

            return DT;
        }

        /// <summary>
        /// get overview of all lines on salesorder
        /// </summary>
        public DataTable get_FAKHVD_overview_list(int line_type, int annex_type, int id, bool group_description, SqlDataAdapter da)
        {
            // This mirrors the temporary overview query but reads the FAKLIN lines joined to Vare.
            // The four Int parameters and the two group_description branches work the same way.
            DataTable DT = new DataTable("FAKLIN");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.Parameters.Add(new SqlParameter
            {
                Direction = ParameterDirection.Input,
                ParameterName = "@LinieType",
                Value = line_type,
                SqlDbType = SqlDbType.Int
            });

            da.SelectCommand.Parameters.Add(new SqlParameter
            {
                Direction = ParameterDirection.Input,
                ParameterName = "@BilagsType",
                Value = annex_type,
                SqlDbType = SqlDbType.Int
            });

            da.SelectCommand.Parameters.Add(new SqlParameter
            {
                Direction = ParameterDirection.Input,
                ParameterName = "@ID",
                Value = id,
                SqlDbType = SqlDbType.Int
            });

            da.SelectCommand.Parameters.Add(new SqlParameter
            {
                Direction = ParameterDirection.Input,
                ParameterName = "@Company",
                Value = GlobalVar.ActiveId,
                SqlDbType = SqlDbType.Int
            });

            String strSQL = "";
            if (group_description)
            {
                // Grouping works as in the temporary version, using the FAKLIN line's own
                // Betegnelse as the text, so identical products with different descriptions stay
                // apart.
                strSQL =
                    "SELECT " +
                    "       SUM(Antal) AS quantity, " +
                    "       FAKLIN.VareNr AS product_no, " +
                    "       FAKLIN.Betegnelse AS text, " +
                    "       VareKøbsPris AS purchase_price, " +
                    "       PrisRV AS sales_price, " +
                    "       SUM(VareKøbsPris * Antal) AS purchase_price_total, " +
                    "       SUM(IaltRV) AS sales_price_total, " +
                    "       Vare.VareType AS product_type " +
                    "FROM FAKLIN INNER JOIN Vare " +
                    "   ON FAKLIN.Company = Vare.Company AND FAKLIN.VareNr = Vare.VareNr " +
                    "WHERE (FAKLIN.LinieType = @LinieType) AND (FAKLIN.BilagsType = @BilagsType) AND (FAKLIN.Company = @Company) " +
                    "       AND (FAKLIN.FakHvd_id = @ID) " +
                    "GROUP BY FAKLIN.VareNr, FAKLIN.Betegnelse, FAKLIN.PrisRV, FAKLIN.VareKøbsPris, Vare.VareType " +
                    "HAVING (FAKLIN.VareNr <> '') OR (FAKLIN.VareNr IS NOT NULL) " +
                    "ORDER BY quantity";
            }
            else
            {
                // Using Vare.Navn as both text and grouping key merges every FAKLIN line of a
                // product that shares prices and product type.
                strSQL =
                    "SELECT " +
                    "       SUM(Antal) AS quantity, " +
                    "       FAKLIN.VareNr AS product_no, " +
                    "       Vare.Navn AS text, " +
                    "       VareKøbsPris AS purchase_price, " +
                    "       PrisRV AS sales_price, " +
                    "       SUM(VareKøbsPris * Antal) AS purchase_price_total, " +
                    "       SUM(IaltRV) AS sales_price_total, " +
                    "       Vare.VareType AS product_type " +
                    "FROM FAKLIN INNER JOIN Vare " +
                    "   ON FAKLIN.Company = Vare.Company AND FAKLIN.VareNr = Vare.VareNr " +
                    "WHERE (LinieType = @LinieType) AND (BilagsType = @BilagsType) AND (FAKLIN.Company = @Company) " +
                    "       AND (FakHvd_id = @ID) " +
                    "GROUP BY FAKLIN.VareNr, Vare.Navn, PrisRV, VareKøbsPris, Vare.VareType " +
                    "HAVING (FAKLIN.VareNr <> '') OR (FAKLIN.VareNr IS NOT NULL) " +
                    "ORDER BY quantity";
            }

            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = strSQL;
            da.Fill(DT);

            return DT;
        }

        /// <summary>
        /// Instead of one header id, this variant filters lines by FakKundeNr. The overview
        /// therefore adds up every FAKLIN line of that debitor with the given line and document
        /// types, across all of the debitor's documents.
        /// </summary>
        public DataTable get_FAKHVD_overview_list_on_debitor(int line_type, int annex_type, String Debitor_no, bool group_description, SqlDataAdapter da)
        {
            DataTable DT = new DataTable("FAKLIN");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.Parameters.Add(new SqlParameter
            {
                Direction = ParameterDirection.Input,
                ParameterName = "@LinieType",
                Value = line_type,
                SqlDbType = SqlDbType.Int
            });

            da.SelectCommand.Parameters.Add(new SqlParameter
            {
                Direction = ParameterDirection.Input,
                ParameterName = "@BilagsType",
                Value = annex_type,
                SqlDbType = SqlDbType.Int
            });

            // The debitor number is a VarChar parameter with no size set, so its length comes from
            // the value passed in.
            da.SelectCommand.Parameters.Add(new SqlParameter
            {
                Direction = ParameterDirection.Input,
                ParameterName = "@FakKundeNr",
                Value = Debitor_no,
                SqlDbType = SqlDbType.VarChar
            });

            da.SelectCommand.Parameters.Add(new SqlParameter
            {
                Direction = ParameterDirection.Input,
                ParameterName = "@Company",
                Value = GlobalVar.ActiveId,
                SqlDbType = SqlDbType.Int
            });

            String strSQL = "";
            if (group_description)
            {
                // Grouping and totals are the same as in the per-document overview; only the WHERE
                // clause differs, using FakKundeNr in place of FakHvd_id.
                strSQL =
                    "SELECT " +
                    "       SUM(Antal) AS quantity, " +
                    "       FAKLIN.VareNr AS product_no, " +
                    "       FAKLIN.Betegnelse AS text, " +
                    "       VareKøbsPris AS purchase_price, " +
                    "       PrisRV AS sales_price, " +
                    "       SUM(VareKøbsPris * Antal) AS purchase_price_total, " +
                    "       SUM(IaltRV) AS sales_price_total, " +
                    "       Vare.VareType AS product_type " +
                    "FROM FAKLIN INNER JOIN Vare " +
                    "   ON FAKLIN.Company = Vare.Company AND FAKLIN.VareNr = Vare.VareNr " +
                    "WHERE (FAKLIN.LinieType = @LinieType) AND (FAKLIN.BilagsType = @BilagsType) AND (FAKLIN.Company = @Company) " +
                    "       AND (FAKLIN.FakKundeNr = @FakKundeNr) " +
                    "GROUP BY FAKLIN.VareNr, FAKLIN.Betegnelse, FAKLIN.PrisRV, FAKLIN.VareKøbsPris, Vare.VareType " +
                    "HAVING (FAKLIN.VareNr <> '') OR (FAKLIN.VareNr IS NOT NULL) " +
                    "ORDER BY quantity";
            }
            else
            {
                // The Navn-based branch of the debitor overview merges lines of a product across
                // all of the debitor's documents when their prices and type match.
                strSQL =
                    "SELECT " +
                    "       SUM(Antal) AS quantity, " +
                    "       FAKLIN.VareNr AS product_no, " +
                    "       Vare.Navn AS text, " +
                    "       VareKøbsPris AS purchase_price, " +
                    "       PrisRV AS sales_price, " +
                    "       SUM(VareKøbsPris * Antal) AS purchase_price_total, " +
                    "       SUM(IaltRV) AS sales_price_total, " +
                    "       Vare.VareType AS product_type " +
                    "FROM FAKLIN INNER JOIN Vare " +
                    "   ON FAKLIN.Company = Vare.Company AND FAKLIN.VareNr = Vare.VareNr " +
                    "WHERE (LinieType = @LinieType) AND (BilagsType = @BilagsType) AND (FAKLIN.Company = @Company) " +
                    "       AND (FakKundeNr = @FakKundeNr) " +
                    "GROUP BY FAKLIN.VareNr, Vare.Navn, PrisRV, VareKøbsPris, Vare.VareType " +
                    "HAVING (FAKLIN.VareNr <> '') OR (FAKLIN.VareNr IS NOT NULL) " +
                    "ORDER BY quantity";
            }

            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = strSQL;
            da.Fill(DT);

            return DT;
        }


        /// <summary>
        /// update  ReportFile_Id
        /// </summary>
        public bool Upd_FakHvd_ReportFile(int ReportFile_Id, int FakHvd_id, SqlDataAdapter da, SqlConnection cn)
        {
            // The method returns false unless the statement ran without throwing.
            bool RETURN_VALUE = false;
            #region SQL

            string strUpdate = "";
            strUpdate =
                "UPDATE FAKHVD SET ReportFile_Id = '" + ReportFile_Id + "' " +
                "WHERE Company = " + GlobalVar.ActiveId + " AND id = " + FakHvd_id + ";";
            #endregion
            // A fresh command is created on the given connection for each call and stored as the
            // adapter's UpdateCommand, replacing whatever was there. The SelectCommand is left
            // untouched.
            da.UpdateCommand = cn.CreateCommand();
            da.UpdateCommand.CommandText = strUpdate;

            // ExecuteNonQuery needs cn to be open. Any exception, including one from a closed
            // connection, is caught and turned into false. The affected row count is not checked,
            // so an id that matches no row still returns true.
            try
            {
                da.UpdateCommand.ExecuteNonQuery();
                RETURN_VALUE = true;
            }
            catch (Exception ex)
            {
                RETURN_VALUE = false;
            }
            return RETURN_VALUE;
        }

        /// <summary>
        /// update  IsPrinted
        /// </summary>
        public bool Upd_FakHvd_IsPrinted(int _IsPrinted, int FakHvd_id, SqlDataAdapter da, SqlConnection cn)
        {
            bool RETURN_VALUE = false;
            #region SQL

            string strUpdate = "";
            // The values are written into the text inside quotes, so SQL Server converts the
            // quoted digits back to numbers when it compares and assigns them.
            strUpdate =
                "UPDATE FAKHVD SET IsPrinted='" + _IsPrinted + "' " +
                "WHERE Company='" + GlobalVar.ActiveId + "' AND id='" + FakHvd_id + "';";
            #endregion
            da.UpdateCommand = cn.CreateCommand();
            da.UpdateCommand.CommandText = strUpdate;

            // Failure handling matches the ReportFile update: any exception gives false, and
            // success only means the statement ran.
            try
            {
                da.UpdateCommand.ExecuteNonQuery();
                RETURN_VALUE = true;
            }
            catch (Exception ex)
            {
                RETURN_VALUE = false;
            }
            return RETURN_VALUE;
        }

        /// <summary>
        /// update  PDFviaEmail
        /// </summary>
        public bool Upd_FakHvd_PDFviaEmail(int _PDFviaEmail, int FakHvd_id, SqlDataAdapter da, SqlConnection cn)
        {
            bool RETURN_VALUE = false;
            #region SQL

            string strUpdate = "";
            // This follows the same build, execute and catch pattern as the IsPrinted update,
            // setting PDFviaEmail for one header of the active company.
            strUpdate =
                "UPDATE FAKHVD SET PDFviaEmail='" + _PDFviaEmail + "' " +
                "WHERE Company = " + GlobalVar.ActiveId + " AND id = " + FakHvd_id + ";";
            #endregion
            da.UpdateCommand = cn.CreateCommand();
            da.UpdateCommand.CommandText = strUpdate;

            try
            {
                da.UpdateCommand.ExecuteNonQuery();
                RETURN_VALUE = true;
            }
            catch (Exception ex)
            {
                RETURN_VALUE = false;
            }
            return RETURN_VALUE;
        }

        /// <summary>
        /// check if debitor exists on sales order
        /// </summary>
        public bool debitor_has_fakhvd(string _debitor_no, SqlDataAdapter da)
        {
            DataTable DT = new DataTable("FAKHVD");
            // This is the FAKHVD version of the existence check: TOP 1 on one column, with typed
            // Company and FakKundeNr parameters.
            String strSQL = "SELECT TOP 1 FakKundeNr FROM FAKHVD WHERE Company=@Company AND FakKundeNr=@FakKundeNr";
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = strSQL;
            SqlParameter Company = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            Company.Direction = ParameterDirection.Input;
            Company.Value = GlobalVar.ActiveId;

            SqlParameter FakKundeNr = da.SelectCommand.Parameters.Add("@FakKundeNr", SqlDbType.VarChar, 20);
            FakKundeNr.Direction = ParameterDirection.Input;
            FakKundeNr.Value = _debitor_no;

            da.Fill(DT);

            // One returned row is enough for true, and no rows gives false.
            if (DT.Rows.Count > 0)
                return true;
            else
                return false;
        }

        #region Department
        /// <summary>
        /// get sales invoice header by department no
        /// </summary>
        public DataTable get_fakhvd_on_departments(List<int> departments, SqlDataAdapter da)
        {
            // This builds the same department filter as the temporary version, against FAKHVD.
            String sqlstr = "SELECT * FROM FAKHVD WHERE Company = " + GlobalVar.ActiveId.ToString() + " ";

            // Each listed department becomes one OR term. For example, {4} gives "AND (department
            // = 4 )".
            if (departments.Count != 0)
            {
                sqlstr += "AND (";
                bool first = true;
                foreach (int i in departments)
                {
                    if (!first) sqlstr += "OR ";
                    else first = false;

                    sqlstr += "department = " + i + " ";
                }
                sqlstr += ")";
            }
            else
            {
                // As in the temporary version, an empty list returns headers without a department
                // rather than all headers.
                sqlstr += "AND (department = '' OR department IS NULL) ";
            }

            sqlstr += "ORDER BY BilagsDato DESC, BilagsNr ";

            DataTable DT = new DataTable("FAKHVD");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sqlstr;
            da.Fill(DT);

            return DT;
        }
        #endregion

        #endregion

        #region FAKLIN

        #region Sales Invoice
        /// <summary>
        /// Get ongoing orders from date
        /// </summary>
        public DataTable get_faklin_ongoing_from_date(DateTime date, SqlDataAdapter da)
        {
            // yyyyMMdd is a date literal format that SQL Server reads the same way whatever the
            // language settings, so the quoted string compares correctly with the date columns.
            String strDate = date.ToString("yyyyMMdd");
            String strSQL = "";
            // When LicenseUtils.ModDim is true, the query also LEFT JOINs Dimensioner on the
            // header's Dim to add a Dimension column. Headers without a matching dimension still
            // appear, with a NULL Dimension.
            if (LicenseUtils.ModDim)
                strSQL =
                   "SELECT FAKLIN.BilagsNr, FAKLIN.LeveringsDato, FAKLIN.LinieNr, FAKLIN.VareNr, FAKLIN.Betegnelse, " +
                       "FAKLIN.Antal, FAKLIN.Enhed, FAKLIN.RabatPct, FAKLIN.Pris, FAKLIN.Ialt, FAKLIN.VareKøbsPris, " +
                       "FAKLIN.MomsPct, FAKLIN.Moms, Dimensioner.Value AS Dimension " +
                   "FROM FAKHVD INNER JOIN FAKLIN " +
                   "   ON FAKHVD.id = FAKLIN.FakHvd_id AND FAKHVD.Company = FAKLIN.Company " +
                   "   LEFT OUTER JOIN Dimensioner ON FAKHVD.Company = Dimensioner.Company AND FAKHVD.Dim = Dimensioner.id " +
                   "WHERE (FAKHVD.Company = " + GlobalVar.ActiveId + ") AND (FAKHVD.BilagsDato >= '" + strDate + "') AND (FAKLIN.LeveringsDato < '" + strDate + "') " +
                    "ORDER BY FAKLIN.BilagsNr, FAKLIN.LinieNr";
            else
                strSQL =
                   "SELECT FAKLIN.BilagsNr, FAKLIN.LeveringsDato, FAKLIN.LinieNr, FAKLIN.VareNr, FAKLIN.Betegnelse, " +
                       "FAKLIN.Antal, FAKLIN.Enhed, FAKLIN.RabatPct, FAKLIN.Pris, FAKLIN.Ialt, FAKLIN.VareKøbsPris, " +
                       "FAKLIN.MomsPct, FAKLIN.Moms " +
                   "FROM FAKHVD INNER JOIN FAKLIN " +
                   "   ON FAKHVD.id = FAKLIN.FakHvd_id AND FAKHVD.Company = FAKLIN.Company " +
                   "WHERE (FAKHVD.Company = " + GlobalVar.ActiveId + ") AND (FAKHVD.BilagsDato >= '" + strDate + "') AND (FAKLIN.LeveringsDato < '" + strDate + "') " +
                    "ORDER BY FAKLIN.BilagsNr, FAKLIN.LinieNr";
            // The returned table is named FAKHVD even though its columns come from FAKLIN lines,
            // optionally with the dimension value.
            DataTable DT = new DataTable("FAKHVD");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = strSQL;
            da.Fill(DT);

            return DT;
        }

        /// <summary>
        /// get sold item sold statistic
        /// </summary>
        public DataTable get_faklin_item_sold_stat(DateTime StartDate, DateTime EndDate, List<int> product_groups, SqlDataAdapter da)
        {
            // These two strings bound the whole period: the start is inclusive and the end is
            // exclusive through the < comparison in the WHERE clause.
            String strStartDate = StartDate.ToString("yyyyMMdd");
            String strEndDate = EndDate.ToString("yyyyMMdd");

            #region SQL STR
            // Four quarter buckets are measured from StartDate rather than from calendar quarters.
            // Q1 runs from StartDate to three months later minus one day, Q2 from three to six
            // months, and so on, so a start on the first of a month gives three whole months per
            // bucket. BETWEEN is inclusive at both ends. ISNULL turns a bucket with no matching
            // lines into 0.
            String strSQL =
                "SELECT " +
                "       inv_lines.VareNr, " +
                "       Vare.Navn, " +
                "       inv_lines.VareGruppe, " +
                "       ISNULL(SUM(CASE WHEN inv_head.BilagsDato BETWEEN '" + StartDate.ToString("yyyyMMdd") + "' AND '" + StartDate.AddMonths(3).AddDays(-1).ToString("yyyyMMdd") + "' THEN inv_lines.IaltRV END), 0) AS Q1_amount, " +
                "       ISNULL(SUM(CASE WHEN inv_head.BilagsDato BETWEEN '" + StartDate.ToString("yyyyMMdd") + "' AND '" + StartDate.AddMonths(3).AddDays(-1).ToString("yyyyMMdd") + "' THEN inv_lines.Antal END), 0) AS Q1_quantity, " +
                "       ISNULL(SUM(CASE WHEN inv_head.BilagsDato BETWEEN '" + StartDate.AddMonths(3).ToString("yyyyMMdd") + "' AND '" + StartDate.AddMonths(6).AddDays(-1).ToString("yyyyMMdd") + "' THEN inv_lines.IaltRV END), 0) AS Q2_amount, " +
                "       ISNULL(SUM(CASE WHEN inv_head.BilagsDato BETWEEN '" + StartDate.AddMonths(3).ToString("yyyyMMdd") + "' AND '" + StartDate.AddMonths(6).AddDays(-1).ToString("yyyyMMdd") + "' THEN inv_lines.Antal END), 0) AS Q2_quantity, " +
                "       ISNULL(SUM(CASE WHEN inv_head.BilagsDato BETWEEN '" + StartDate.AddMonths(6).ToString("yyyyMMdd") + "' AND '" + StartDate.AddMonths(9).AddDays(-1).ToString("yyyyMMdd") + "' THEN inv_lines.IaltRV END), 0) AS Q3_amount, " +
                "       ISNULL(SUM(CASE WHEN inv_head.BilagsDato BETWEEN '" + StartDate.AddMonths(6).ToString("yyyyMMdd") + "' AND '" + StartDate.AddMonths(9).AddDays(-1).ToString("yyyyMMdd") + "' THEN inv_lines.Antal END), 0) AS Q3_quantity, " +
                "       ISNULL(SUM(CASE WHEN inv_head.BilagsDato BETWEEN '" + StartDate.AddMonths(9).ToString("yyyyMMdd") + "' AND '" + StartDate.AddMonths(12).AddDays(-1).ToString("yyyyMMdd") + "' THEN inv_lines.IaltRV END), 0) AS Q4_amount, " +
                "       ISNULL(SUM(CASE WHEN inv_head.BilagsDato BETWEEN '" + StartDate.AddMonths(9).ToString("yyyyMMdd") + "' AND '" + StartDate.AddMonths(12).AddDays(-1).ToString("yyyyMMdd") + "' THEN inv_lines.Antal END), 0) AS Q4_quantity " +
                "FROM    FAKLIN AS inv_lines INNER JOIN Vare " +
                "            ON inv_lines.Company = Vare.Company AND inv_lines.VareNr = Vare.VareNr INNER JOIN FAKHVD AS inv_head " +
                "            ON inv_lines.FakHvd_id = inv_head.id " +
                "WHERE(inv_lines.Company = " + GlobalVar.ActiveId + ") AND(inv_head.BilagsDato >= '" + strStartDate + "') AND(inv_head.BilagsDato < '" + strEndDate + "') ";

            // An empty product group list adds no condition, so every product group in the period
            // is counted.
            if (product_groups.Count != 0)
            {
                String strPG = "";
                foreach (int i in product_groups)
                {
                    // Each group adds a term followed by " OR ". For example, groups {3, 7} first
                    // build "inv_lines.VareGruppe = 3 OR inv_lines.VareGruppe = 7 OR ".
                    strPG += "inv_lines.VareGruppe = " + i + " OR ";
                }
                // LastIndexOf finds the final "OR", and Substring plus Trim cut it off, leaving
                // "inv_lines.VareGruppe = 3 OR inv_lines.VareGruppe = 7" to wrap in parentheses.
                int inLoc = strPG.LastIndexOf(@"OR");
                strPG = strPG.Substring(0, inLoc).Trim();
                strSQL += "AND (" + strPG + ") ";
            }

            // Grouping by product number, group and name gives one row per product, ordered by
            // product group and then product number.
            strSQL += "GROUP BY inv_lines.VareNr, inv_lines.VareGruppe, Vare.Navn ORDER BY inv_lines.VareGruppe, inv_lines.VareNr";

            #endregion

            DataTable DT = new DataTable("FAKLIN");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = strSQL;
            da.Fill(DT);

            return DT;
        }
        /// <summary>
        /// get all sales invoice lines records.
        /// </summary>
        public DataTable get_all_faklin(SqlDataAdapter da)
        {
            DataTable DT = new DataTable("FAKLIN");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // As with the temporary lines, rows without a FakHvd_id are left out, and the rest are
            // sorted by document and line number.
            da.SelectCommand.CommandText =
                "SELECT * FROM FAKLIN WHERE Company = " + GlobalVar.ActiveId.ToString() + " " +
                    "AND FakHvd_id IS NOT NULL " +
                    "ORDER BY BilagsNr, LinieNr";
            da.Fill(DT);

            return DT;
        }

        /// <summary>
        /// get all sales invoice lines by company and FakHvd_id.
        /// </summary>
        public DataTable get_all_faklin_by_FakHvd_id(int FakHvd_id, SqlDataAdapter da)
        {
            DataTable DT = new DataTable("FAKLIN");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // This returns every line of one header in line order.
            da.SelectCommand.CommandText =
                "SELECT * FROM FAKLIN WHERE Company = " + GlobalVar.ActiveId.ToString() + " " +
                "AND FakHvd_id = " + FakHvd_id + " ORDER BY BilagsNr, LinieNr";
            da.Fill(DT);

            return DT;
        }

        /// <summary>
        /// get all sales calc lines to copy by company and FakHvd_id.
        /// </summary>
        public DataTable get_all_faklin_to_copy_by_FakHvd_id(int FakHvd_id, SqlDataAdapter da)
        {
            DataTable DT = new DataTable("FAKLIN");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Only lines whose line_type_more is below 2 are returned, so lines with that value at
            // 2 or higher are left out of a copy.
            da.SelectCommand.CommandText =
                "SELECT * FROM FAKLIN WHERE Company = " + GlobalVar.ActiveId.ToString() + " " +
                "AND FakHvd_id = " + FakHvd_id + " AND line_type_more < 2 ORDER BY BilagsNr, LinieNr";
            da.Fill(DT);

            return DT;
        }


        /// <summary>
        /// get all salesorder header records by customer id.
        /// </summary>
        public DataTable get_all_fakhvd_by_debitor_no(string _debitor_no, SqlDataAdapter da)
        {
            DataTable DT = new DataTable("FAKHVD");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // As with the temporary headers, a null debitor number is sent as an empty string,
            // matching only rows whose FakKundeNr is ''.
            da.SelectCommand.CommandText =
                "SELECT * FROM FAKHVD WHERE Company = " + GlobalVar.ActiveId.ToString() + " " +
                "AND FakKundeNr=@FakKundeNr ORDER BY BilagsDato DESC, BilagsNr ";
            da.SelectCommand.Parameters.AddWithValue("@FakKundeNr", _debitor_no ?? "");
            da.Fill(DT);

            return DT;
        }

        public bool upd_FAKLIN_amounts(decimal quantity, decimal price, decimal total, decimal VAT, int annex_type, int FakHvd_tmp_id, int line_no, int id, SqlDataAdapter da, SqlConnection cn)
        {
            bool RETURN_VALUE = false;

            #region SQL
            // The row is found by company, header id and line id, and the statement assigns the
            // Moms column from @Moms. The WHERE parameter named @FakHvd_tmp_id is matched against
            // FAKLIN.FakHvd_id.
            String strSQL =
                "UPDATE [dbo].[FAKLIN] " +
                "SET [Moms] = @Moms " +
                "WHERE Company = @Company AND FakHvd_id = @FakHvd_tmp_id AND id = @id";
            #endregion

            // A new command is created on cn and stored as the adapter's UpdateCommand, so the
            // parameters added below belong only to this call.
            da.UpdateCommand = cn.CreateCommand();
            da.UpdateCommand.CommandText = strSQL;

            SqlParameter Antal = da.UpdateCommand.Parameters.Add("@Antal", SqlDbType.Decimal);
            Antal.Direction = ParameterDirection.Input;
            Antal.Value = quantity;

            SqlParameter Pris = da.UpdateCommand.Parameters.Add("@Pris", SqlDbType.Decimal);
            Pris.Direction = ParameterDirection.Input;
            Pris.Value = price;

            SqlParameter Ialt = da.UpdateCommand.Parameters.Add("@Ialt", SqlDbType.Decimal);
            Ialt.Direction = ParameterDirection.Input;
            Ialt.Value = total;

            SqlParameter Moms = da.UpdateCommand.Parameters.Add("@Moms", SqlDbType.Decimal);
            Moms.Direction = ParameterDirection.Input;
            Moms.Value = VAT;

            SqlParameter Company = da.UpdateCommand.Parameters.Add("@Company", SqlDbType.Int);
            Company.Direction = ParameterDirection.Input;
            Company.Value = GlobalVar.ActiveId;

            SqlParameter FakHvd_Id = da.UpdateCommand.Parameters.Add("@FakHvd_tmp_id", SqlDbType.Int);
            FakHvd_Id.Direction = ParameterDirection.Input;
            FakHvd_Id.Value = FakHvd_tmp_id;

            SqlParameter Id = da.UpdateCommand.Parameters.Add("@id", SqlDbType.Int);
            Id.Direction = ParameterDirection.Input;
            Id.Value = id;

            // Any exception, including a closed connection, gives false. A call that matches no
            // row still reports true because the row count is not checked.
            try
            {
                da.UpdateCommand.ExecuteNonQuery();
                RETURN_VALUE = true;
            }
            catch (Exception ex)
            {
                RETURN_VALUE = false;
            }
            return RETURN_VALUE;
        }

        #endregion

        #endregion

        #region Sales Order
        #region Temporære
        /// <summary>
        /// Sletter temporær salgsbilag
        /// </summary>
        public bool SletTempBilag(int FakHvd_tmp_id, SqlDataAdapter da)
        {
            // The result stays false unless every delete step has run.
            bool RETURN_VALUE = false;

            try
            {
                // Lines are deleted before their header. The returned tables are empty by-products
                // of running DELETE through Fill and are not used.
                DataTable LinieDT = SletTmpSalgsbilagLinier(FakHvd_tmp_id, da);
                DataTable HovedDT = SletTmpSalgsbilagHoved(FakHvd_tmp_id, da);

                
                // The two db_batch_serie_func calls, keyed on the same header id, run only when
                // LicenseUtils.ModBatchSerie is true.
                if (LicenseUtils.ModBatchSerie)
                {
                    DataTable DTbatch = db_batch_serie_func.delete_SalesLine_batch_TMP_fak_table_id(FakHvd_tmp_id, da);
                    DataTable DTserie = db_batch_serie_func.delete_SalesLine_serie_TMP_fak_table_id(FakHvd_tmp_id, da);
                }

                RETURN_VALUE = true;
            }
            catch (Exception ex)
            {
                // Each step is a separate command. An exception at any step skips the rest and
                // returns false, while steps that already ran stay applied.
                return RETURN_VALUE;
            }

            return RETURN_VALUE;
        }

        /// <summary>
        /// Sletter temporære salgsbilagslinier
        /// </summary>
        private DataTable SletTmpSalgsbilagLinier(int FakHvd_tmp_id, SqlDataAdapter da)
        {
            // Fill runs whatever text the SelectCommand holds, here a DELETE. It returns no result
            // set, so the returned table has no rows or columns.
            DataTable DT = new DataTable("FAKLIN_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText =
                "DELETE FROM FAKLIN_TMP " +
                "WHERE Company = " + GlobalVar.ActiveId.ToString() + " AND FakHvd_id = " + FakHvd_tmp_id + " ";
            da.Fill(DT);

            return DT;
        }

        /// <summary>
        /// Sletter salgsbilag hoved
        /// </summary>
        private DataTable SletTmpSalgsbilagHoved(int FakHvd_tmp_id, SqlDataAdapter da)
        {
            // This removes the header row by its own id in the active company, the same id used to
            // match lines by FakHvd_id.
            DataTable DT = new DataTable("FAKHVD_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText =
                "DELETE FROM FAKHVD_TMP " +
                "WHERE Company = " + GlobalVar.ActiveId.ToString() + " AND id = " + FakHvd_tmp_id + " ";
            da.Fill(DT);

            return DT;
        }

        public bool Delete_Temp_SalesOrder(int id)
        {
            return false;
        }
        #endregion

        public bool Delete_debpost_finansposter(String _posttype, int _doc_type, int _bilagsnr, String _kontonr)
        {
            return false;
        }

        /// <summary>
        /// sletter alle samlevarelinjer hvis samlevarenummeret er identisk
        /// </summary>
        public bool SletSamleVareLinjer(int FakHvd_Id, String samlevarenr, SqlDataAdapter da)
        {
            bool RETURN_VALUE = false;
            DataTable DT = new DataTable("FAKLIN_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Only lines of the given header whose HovedVareNr equals the passed number and whose
            // Varetype is 10 are deleted; other lines of that header remain.
            da.SelectCommand.CommandText =
                "DELETE FROM FAKLIN_TMP WHERE Company = " + GlobalVar.ActiveId.ToString() + " AND FakHvd_id=" + FakHvd_Id +
                " AND HovedVareNr = @HovedVareNr AND Varetype = 10 ";
            // A null number is sent as an empty string, so it deletes only matching lines whose
            // HovedVareNr is ''.
            da.SelectCommand.Parameters.AddWithValue("@HovedVareNr", samlevarenr ?? "");
            try
            {
                // The DELETE runs through Fill. Any exception is caught and reported as false, and
                // true means only that the statement ran, not that a line was removed.
                da.Fill(DT);
                RETURN_VALUE = true;
            }
            catch (Exception ex)
            {
                RETURN_VALUE = false;
            }
            return RETURN_VALUE;
        }

        /// <summary>
        /// Finder næste linie nr
        /// </summary>
        public int GetNextLinieNr(int FakHvd_id, SqlDataAdapter da)
        {
            int RETURN_VALUE = 0;
            DataTable DT = new DataTable("FAKLIN_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // MAX always returns exactly one row, holding NULL when the header has no lines yet.
            da.SelectCommand.CommandText =
                "SELECT Max(LinieNr) as Lnr FROM FAKLIN_TMP WHERE Company=" + GlobalVar.ActiveId.ToString() + " " +
                "AND FakHvd_id=" + FakHvd_id + " ";
            da.Fill(DT);

            if (DT.Rows.Count > 0)
            {
                RETURN_VALUE = 0;
                // A NULL maximum becomes an empty string through ToString. TryParse then fails and
                // sets the value to 0, so the first line of a new header gets number 1.
                Int32.TryParse(DT.Rows[0]["Lnr"].ToString(), out RETURN_VALUE);
            }

            RETURN_VALUE += 1;

            return RETURN_VALUE;
        }

        #endregion

        #region Print


        /// <summary>
        /// get_highest_bilagsnr
        /// </summary>
        public int get_highest_bilagsnr(int bilagstype, SqlDataAdapter da)
        {
            int return_value = 0;
            DataTable DT = new DataTable("FAKHVD");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Sorting BilagsNr descending and taking TOP (1) gives the highest number used for
            // this document type in the active company.
            da.SelectCommand.CommandText =
                "SELECT TOP (1) BilagsNr FROM FAKHVD " +
                "WHERE Company = " + GlobalVar.ActiveId + " " +
                "AND BilagsType = " + bilagstype + " ORDER BY BilagsNr DESC";
            da.Fill(DT);

            if (DT.Rows.Count > 0)
            {
                // With no documents of this type the method returns 0. Otherwise the value is
                // unboxed directly, which expects the column to hold an int.
                return_value = (int)DT.Rows[0]["BilagsNr"];
            }
            return return_value;

        }



        /// <summary>
        /// Get all FAQ Data
        /// </summary>
        public DataTable GetAllFakturaFAQ(string _searchText, string _fromTable, SqlDataAdapter da)
        {
            // The table name comes from the caller and is placed into the SQL text, so the result
            // table and the searched table share that name.
            DataTable DT = new DataTable(_fromTable);
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // The search text is a single parameter placed between % wildcards, so each listed
            // column is tested for containing it anywhere. A row matches when any one column does,
            // and NULL columns never match.
            da.SelectCommand.CommandText =
                "SELECT * FROM " + _fromTable + " WHERE " +
                "Company='" + GlobalVar.ActiveId + "' AND " +
                "(BilagsNr LIKE '%' + @SearchText + '%' OR " +
                "FakKundeAdr1 LIKE '%' + @SearchText + '%' OR " +
                "FakKundePostNr LIKE '%' + @SearchText + '%' OR " +
                "FakKundeBy LIKE '%' + @SearchText + '%' OR " +
                "FakKundeNavn LIKE '%' + @SearchText + '%' OR " +
                "FakKundeNr LIKE '%' + @SearchText + '%' OR " +
                "Alfa1 LIKE '%' + @SearchText + '%' OR " +
                "ProjNr LIKE '%' + @SearchText + '%' OR " +
                "OrdreNr LIKE '%' + @SearchText + '%') ORDER BY BilagsDato DESC";
            // A null search text becomes '', which makes every pattern '%%' and matches every row
            // with at least one non-null listed column.
            da.SelectCommand.Parameters.AddWithValue("@SearchText", _searchText ?? "");
            da.Fill(DT);

            return DT;
        }

        public DataTable GetAllFakturaLinesFAQ(string _searchText, string _fromTable, string _fromTableJoin, SqlDataAdapter da)
        {
            // The header table and the line table names both come from the caller and are joined
            // as head and line.
            DataTable DT = new DataTable(_fromTable);
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // A RIGHT JOIN keeps every matching line even without a header, and the head columns
            // are then NULL. The company filter is on the line side, and only product number and
            // description are searched.
            da.SelectCommand.CommandText =
                "SELECT * FROM " + _fromTable + " head " +
                "RIGHT JOIN " + _fromTableJoin + " line " +
                "ON head.Company=line.Company AND head.Id = line.FakHvd_id WHERE " +
                "line.Company='" + GlobalVar.ActiveId + "' AND " +
                "(line.VareNr LIKE '%' + @SearchText + '%' OR " +
                "line.Betegnelse LIKE '%' + @SearchText + '%') ORDER BY BilagsDato DESC";
            // As in the header search, a null search text is sent as '', which matches every line
            // whose product number or description is not NULL.
            da.SelectCommand.Parameters.AddWithValue("@SearchText", _searchText ?? "");
            da.Fill(DT);

            return DT;
        }

        /// <summary>
        /// Get all FAQ Data - From document history
        /// </summary>
        public DataTable GetAllDocHistoryFAQ_sales(string _searchText, string _fromTable, SqlDataAdapter da)
        {
            // The table name again comes from the caller, and the result table carries the same
            // name.
            DataTable DT = new DataTable(_fromTable);
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // TableLink=0 limits the search to that one value of TableLink. The four text columns
            // are matched with the same contains pattern, and results are ordered by c_date,
            // newest first.
            da.SelectCommand.CommandText =
                "SELECT * FROM " + _fromTable + " WHERE " +
                "Company='" + GlobalVar.ActiveId + "' AND " +
                "TableLink=0 AND " +
                "(KontoLink LIKE '%' + @SearchText + '%' OR " +
                "DocTextShort LIKE '%' + @SearchText + '%' OR " +
                "DocTextLong LIKE '%' + @SearchText + '%' OR " +
                "DocHistory_Id LIKE '%' + @SearchText + '%') ORDER BY c_date DESC";
            da.SelectCommand.Parameters.AddWithValue("@SearchText", _searchText ?? "");
            da.Fill(DT);

            return DT;
        }
        #endregion

        #region "   Dispose   "

        /// <summary>
        /// Public Dispose function that calls the protected Dispose function.
        /// </summary>
        public void Dispose()
        {
            // The class has no fields, so there is nothing to release. Implementing IDisposable
            // lets callers wrap instances in using blocks.
            Dispose(true);
        }

        /// <summary>
        /// Protected Dispose function.
        /// </summary>
        /// <param name="disposing">True when Dispose has been called directly or in a user's code.</param>
        protected void Dispose(Boolean disposing)
        {
            if (!disposing)
            {
                disposing = true;
            }
        }
        #endregion

    }
}
