/*
 * Queries the Addresses, Countries, ZIP and job_title tables and inserts new addresses. Every
 * method works on a SqlDataAdapter owned by the caller, and the insert also takes the caller's
 * SqlConnection. Each query clears the adapter's parameters, rewrites its select command and fills
 * a new named DataTable, which leaves the adapter configured with the last query. The address
 * queries restrict rows to the company in GlobalVar.ActiveId, except the by-type and default
 * lookups. Only the insert catches errors, and it reports failure as 0.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_addresses : IDisposable
    {
        public db_addresses()
        {
        }
        /// <summary>
        /// get invoice addresses 
        /// </summary>
        /// <param name="debitor_id"></param>
        /// <param name="Addr_type"></param>
        /// <param name="da"></param>
        /// <returns>Datatable</returns>
        public DataTable get_invoice_addresses(string debitor_id, string Addr_type, SqlDataAdapter da)
        {
            // Returns the owner's addresses of the given type whose addresseType is '1', within
            // the active company. The company id is written into the SQL text, while type and
            // owner go in as parameters.
            System.Data.DataTable dsc = new System.Data.DataTable("Addresses");
            // Clearing is needed because the adapter is shared between calls: parameters added by
            // an earlier query would otherwise still be attached to the command and be sent with
            // this one.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM Addresses WHERE Company='" + GlobalVar.ActiveId.ToString() + "' AND type=@Addr_type AND owner_id=@owner_id AND addresseType='1'";
            // A null type or owner becomes an empty string. That matches only rows holding '' and
            // not rows where the column is NULL, because SQL equality never matches NULL.
            da.SelectCommand.Parameters.AddWithValue("@Addr_type", Addr_type ?? "");
            da.SelectCommand.Parameters.AddWithValue("@owner_id", debitor_id ?? "");
            // Fill opens and closes the adapter's connection itself when it is closed, so callers
            // may pass an adapter whose connection is not open.
            da.Fill(dsc);
            return dsc;
        }

        /// <summary>
        /// Get all countries in databese
        /// </summary>
        /// <returns>System.Data.DataTable</returns>
        public DataTable get_all_countries(SqlDataAdapter da)
        {
            System.Data.DataTable dt = new System.Data.DataTable("Countries");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM Countries ORDER BY Name";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Get active countries (IsEnable = 1)
        /// </summary>
        public DataTable get_active_countries(SqlDataAdapter da)
        {
            System.Data.DataTable dt = new System.Data.DataTable("Countries");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // Same as get_all_countries but keeps only rows with IsEnable = 1. Neither country
            // list depends on the active company.
            da.SelectCommand.CommandText = "SELECT * FROM Countries WHERE IsEnable = 1 ORDER BY Name";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Get all zipcodes
        /// </summary>
        /// <returns>System.Data.DataTable</returns>
        public DataTable get_all_zip_codes(SqlDataAdapter da)
        {
            System.Data.DataTable dt = new System.Data.DataTable("ZIP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM ZIP ORDER BY PostNr";
            da.Fill(dt);
            return dt;
        }
        /// <summary>
        /// Get all active zipcodes
        /// </summary>
        /// <returns>System.Data.DataTable</returns>
        public DataTable get_all_active_zip_codes(SqlDataAdapter da)
        {
            System.Data.DataTable dt = new System.Data.DataTable("ZIP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM ZIP WHERE IsEnable = 1 ORDER BY PostNr";
            da.Fill(dt);
            return dt;
        }
        /// <summary>
        /// Get invoice addresse by ID 
        /// </summary>
        /// <param name="addresse_id"></param>
        /// <param name="Addr_type"></param>
        /// <param name="da"></param>
        /// <returns>System.Data.DataTable</returns>
        public DataTable get_addresse_by_id(string addresse_id, string Addr_type, SqlDataAdapter da)
        {
            System.Data.DataTable dt = new System.Data.DataTable("Addresses");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // Looks up one address by addresse_id, still within the active company and the given
            // type. An id belonging to another company or type yields an empty table rather than
            // that row.
            da.SelectCommand.CommandText = "SELECT * FROM Addresses WHERE Company='" + GlobalVar.ActiveId.ToString() + "' AND type=@Addr_type AND addresse_id=@addresse_id";
            da.SelectCommand.Parameters.AddWithValue("@Addr_type", Addr_type ?? "");
            da.SelectCommand.Parameters.AddWithValue("@addresse_id", addresse_id ?? "");
            da.Fill(dt);
            return dt;
        }
        /// <summary>
        /// Get debitor invoice addresses 
        /// </summary>
        /// <param name="debitor_id"></param>
        /// <param name="Addr_type"></param>
        /// <param name="da"></param>
        /// <returns>Datatable</returns>
        public DataTable get_addresses_by_debitor(string debitor_id, string Addr_type, SqlDataAdapter da)
        {
            System.Data.DataTable dt = new System.Data.DataTable("Addresses");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // Same filter as get_invoice_addresses without the addresseType = '1' condition, so
            // the owner's addresses of every addresseType are returned.
            da.SelectCommand.CommandText = "SELECT * FROM Addresses WHERE Company='" + GlobalVar.ActiveId.ToString() + "' AND type=@Addr_type AND owner_id=@owner_id";
            da.SelectCommand.Parameters.AddWithValue("@Addr_type", Addr_type ?? "");
            da.SelectCommand.Parameters.AddWithValue("@owner_id", debitor_id ?? "");
            da.Fill(dt);
            return dt;
        }
        /// <summary>
        /// Get addresses of an owner by type 
        /// </summary>
        /// <param name="owner_id"></param>
        /// <param name="Addr_type"></param>
        /// <param name="_AddresseTypes"></param>
        /// <param name="da"></param>
        /// <returns>Datatable</returns>
        public DataTable get_address_by_type(string owner_id, string Addr_type, AddresseTypes _AddresseTypes, SqlDataAdapter da)
        {
            // The enum's numeric value is embedded as a quoted literal; for example, a member with
            // value 2 produces addresseType='2'. No company filter is applied, so matching owners
            // in any company are returned.
            int addresseType = (int)_AddresseTypes;
            System.Data.DataTable dt = new System.Data.DataTable("Addresses");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM Addresses WHERE type = @Addr_type AND owner_id = @owner_id  AND addresseType='" + addresseType.ToString() + "' ";
            da.SelectCommand.Parameters.AddWithValue("@Addr_type", Addr_type ?? "");
            da.SelectCommand.Parameters.AddWithValue("@owner_id", owner_id ?? "");
            da.Fill(dt);
            return dt;
        }
        /// <summary>
        /// Get all default addresses of a type 
        /// </summary>
        /// <param name="Addr_type"></param>
        /// <param name="da"></param>
        /// <returns>Datatable</returns>
        public DataTable get_all_default_addresses(string Addr_type, SqlDataAdapter da)
        {
            System.Data.DataTable dt = new System.Data.DataTable("Addresses");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // Returns the addresses of this type marked is_default = 1 across all owners and
            // companies.
            da.SelectCommand.CommandText = "SELECT * FROM Addresses WHERE type = @Addr_type AND is_default = 1 ";
            da.SelectCommand.Parameters.AddWithValue("@Addr_type", Addr_type ?? "");
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Get all job titels in databese
        /// </summary>
        /// <returns>System.Data.DataTable</returns>
        public DataTable get_all_job_title(SqlDataAdapter da)
        {
            System.Data.DataTable dt = new System.Data.DataTable("job_title");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM job_title ORDER BY job_title";
            da.Fill(dt);
            return dt;
        }



        /// <summary>
        /// Tilføj en adresse til databasen
        /// </summary>
        /// <param name="addressRow"></param>
        /// <param name="type"></param>
        /// <param name="da"></param>
        /// <param name="cn"></param>
        /// <returns>Id of the new address, 0 on failure</returns>
        public int add_address(DataRowView addressRow, string type, SqlDataAdapter da, SqlConnection cn)
        {
            System.Data.DataTable dtc = new System.Data.DataTable("AppUsers_conn");
            // Inserts one address for the active company and, in the same batch, selects
            // SCOPE_IDENTITY(). That is the identity created by this insert in this scope, so
            // identities made by triggers or other sessions are not returned. The new row is
            // always stored with is_active and is_default set to 1.
            string SqlStr = "Insert Into Addresses (company_id, [type], owner_id, title, name, att, addr_1, addr_2, zipcode, city, email, phone, homepage, is_active, is_default) " +
                " VALUES( @Company_id, @type, @owner_id, @name, @name, @att, @addr_1, @addr_2, @zipcode, @city, @email, @phone, @homepage, 1, 1)SELECT SCOPE_IDENTITY()";
            // A fresh command from the caller's connection replaces any previous InsertCommand on
            // the adapter. The connection must already be open, because ExecuteScalar does not
            // open it and the resulting exception is caught and turned into 0. Likewise, if cn has
            // a pending SqlTransaction, this command is not enlisted in it and execution fails
            // into 0.
            da.InsertCommand = cn.CreateCommand();
            da.InsertCommand.Parameters.Clear();
            da.InsertCommand.CommandType = System.Data.CommandType.Text;
            da.InsertCommand.CommandText = SqlStr;

            // 
            // SqlParameters
            //
            string _AccountName = "";
            // The column that supplies the owner id depends on type, compared case-insensitively:
            // 'debitor' reads DebitorNr and 'kreditor' reads KreditorNr. Callers must pass one of
            // these two, because any other value leaves the column name empty for the lookup,
            // which runs outside the try block. A null type throws here before any SQL runs.
            if (type.ToLower() == "debitor") _AccountName = "DebitorNr";
            else if (type.ToLower() == "kreditor") _AccountName = "KreditorNr";

            System.Data.SqlClient.SqlParameter param;

            param = da.InsertCommand.Parameters.Add("@Company_id", System.Data.SqlDbType.Int);
            param.Direction = System.Data.ParameterDirection.Input;
            param.Value = GlobalVar.ActiveId;

            param = da.InsertCommand.Parameters.Add("@type", System.Data.SqlDbType.VarChar);
            param.Direction = System.Data.ParameterDirection.Input;
            param.Value = type;

            param = da.InsertCommand.Parameters.Add("@owner_id", System.Data.SqlDbType.VarChar);
            param.Direction = System.Data.ParameterDirection.Input;
            // Each row value is converted with ToString, so a DBNull column is stored as an empty
            // string rather than NULL.
            param.Value = addressRow[_AccountName].ToString();

            param = da.InsertCommand.Parameters.Add("@name", System.Data.SqlDbType.VarChar);
            param.Direction = System.Data.ParameterDirection.Input;
            param.Value = addressRow["Navn"].ToString();

            param = da.InsertCommand.Parameters.Add("@att", System.Data.SqlDbType.VarChar);
            param.Direction = System.Data.ParameterDirection.Input;
            param.Value = addressRow["Kontakt"].ToString();

            param = da.InsertCommand.Parameters.Add("@addr_1", System.Data.SqlDbType.VarChar);
            param.Direction = System.Data.ParameterDirection.Input;
            param.Value = addressRow["Adresse1"].ToString();

            param = da.InsertCommand.Parameters.Add("@addr_2", System.Data.SqlDbType.VarChar);
            param.Direction = System.Data.ParameterDirection.Input;
            param.Value = addressRow["Adresse2"].ToString();

            param = da.InsertCommand.Parameters.Add("@zipcode", System.Data.SqlDbType.VarChar);
            param.Direction = System.Data.ParameterDirection.Input;
            param.Value = addressRow["PostNr"].ToString();

            param = da.InsertCommand.Parameters.Add("@city", System.Data.SqlDbType.VarChar);
            param.Direction = System.Data.ParameterDirection.Input;
            param.Value = addressRow["Bynavn"].ToString();

            param = da.InsertCommand.Parameters.Add("@email", System.Data.SqlDbType.VarChar);
            param.Direction = System.Data.ParameterDirection.Input;
            param.Value = addressRow["Email"].ToString();

            param = da.InsertCommand.Parameters.Add("@phone", System.Data.SqlDbType.VarChar);
            param.Direction = System.Data.ParameterDirection.Input;
            param.Value = addressRow["Telefon"].ToString();

            param = da.InsertCommand.Parameters.Add("@homepage", System.Data.SqlDbType.VarChar);
            param.Direction = System.Data.ParameterDirection.Input;
            param.Value = addressRow["Homepage"].ToString();


            try
            {
                // SCOPE_IDENTITY() comes back as a SQL numeric, which arrives as a boxed decimal.
                // It must therefore be unboxed as decimal before narrowing to Int32, since
                // unboxing straight to int would throw. Any failure, including an insert error or
                // a NULL result, lands in the catch, so 0 is the only failure signal.
                return (Int32)(decimal)da.InsertCommand.ExecuteScalar();
            }
            catch
            {
                return 0;
            }
        }

        #region IDisposable Members
        /// <summary>
        /// The class holds no fields of its own, so disposing it only lets it sit in a using block;
        /// the adapter and connection remain the caller's to close.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        protected void Dispose(bool disposing)
        {
            if (!disposing)
            {
                if (disposing)
                {
                    /* free managd data here */
                }
                /* free unmanaged here */
                disposing = true;
            }
        }
        #endregion
    }
}
