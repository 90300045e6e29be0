/*
 * Reads and saves the OIOUBL settings row of the active company. Reads use the adapter opened in
 * the constructor. CreateOIOConfig and SaveOIOConfig load that table into a new DataSet bound to a
 * BindingSource, change it, and pass both with "save" and "Company|Protocol" to
 * DbFunctionsAll.DoInsertUpdateCancel to write the change. Disposing disposes the adapter and
 * closes its connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ToolLib;
using Landaro.Utilities;
using Landaro.Utilities.Database;

namespace Landaro.DAL
{
    public class DBOIOConf : IDisposable
    {
        LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);

        clsConnectSqlServer sqlconnect = new clsConnectSqlServer();
        clsSingleQuote objSQ = new clsSingleQuote();  // konverter apostroph, inden vi laver INSERT

        SqlConnection cn;
        SqlDataAdapter da;
        private string defaultSQL = "SELECT * FROM OIOUBL";

        public DBOIOConf()
        {
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DBOIOConf.cs DBOIOConf");
        }

        /// <summary>
        /// Returns the OIOUBL rows of the active company; SaveOIOConfig expects at least one to
        /// exist.
        /// </summary>
        public DataTable GetOIOConfig()
        {
            DataTable dt = new DataTable("OIOUBL");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM OIOUBL WHERE Company = @Company";
            da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int).Value = GlobalVar.ActiveId;
            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Appends a row with default settings (protocol OIOUBL, DebLen 6, DocLen 8, DocFirst true)
        /// for the active company and saves it; nothing here checks whether the company already has
        /// a row.
        /// </summary>
        public void CreateOIOConfig()
        {
            DataSet ds = new DataSet();
            BindingSource BindingSource1 = new BindingSource();

            DataTable dt = new DataTable("OIOUBL");
            dt = GetOIOConfig();
            ds.Tables.Add(dt);
            BindingSource1.DataSource = dt;

            DataRow tmpRow = ds.Tables["OIOUBL"].NewRow();
            tmpRow["Company"] = GlobalVar.ActiveId;
            tmpRow["Protocol"] = "OIOUBL";
            tmpRow["DebLen"] = 6;
            tmpRow["DocLen"] = 8;
            tmpRow["DocFirst"] = true;
            ds.Tables["OIOUBL"].Rows.Add(tmpRow);

            DataRow aktuelRaekke = ((DataRowView)BindingSource1.Current).Row;
            int Index = ds.Tables["OIOUBL"].Rows.IndexOf(aktuelRaekke);
            int Pos = BindingSource1.Position;

            int gemt = DbFunctionsAll.DoInsertUpdateCancel("save", BindingSource1, ds, "OIOUBL", 0, false, "Company|Protocol");

        }

        /// <summary>
        /// Copies fifteen fields from drow into the first OIOUBL row of the active company, leaving
        /// Company and Protocol as they are, and saves. It returns true only when
        /// DoInsertUpdateCancel returns 1. A row must already exist, as CreateOIOConfig adds; with
        /// none, Rows[0] throws IndexOutOfRangeException out of this method.
        /// </summary>
        public Boolean SaveOIOConfig(DataRow drow)
        {
            Boolean success = false;
            DataSet ds = new DataSet();
            BindingSource BindingSource1 = new BindingSource();

            DataTable dt = new DataTable("OIOUBL");
            dt = GetOIOConfig();
            ds.Tables.Add(dt);
            BindingSource1.DataSource = dt;

            ds.Tables["OIOUBL"].Rows[0]["EndPointID"] = drow["EndPointID"];
            ds.Tables["OIOUBL"].Rows[0]["MomsNr"] = drow["MomsNr"];
            ds.Tables["OIOUBL"].Rows[0]["Firmanavn"] = drow["Firmanavn"];
            ds.Tables["OIOUBL"].Rows[0]["Gade"] = drow["Gade"];
            ds.Tables["OIOUBL"].Rows[0]["PostNr"] = drow["PostNr"];
            ds.Tables["OIOUBL"].Rows[0]["ByNavn"] = drow["ByNavn"];
            ds.Tables["OIOUBL"].Rows[0]["PostBoks"] = drow["PostBoks"];
            ds.Tables["OIOUBL"].Rows[0]["BankRegNr"] = drow["BankRegNr"];
            ds.Tables["OIOUBL"].Rows[0]["BankKontoNr"] = drow["BankKontoNr"];
            ds.Tables["OIOUBL"].Rows[0]["FIKKreditorID"] = drow["FIKKreditorID"];
            ds.Tables["OIOUBL"].Rows[0]["DirectDebitID"] = drow["DirectDebitID"];
            ds.Tables["OIOUBL"].Rows[0]["DocLen"] = drow["DocLen"];
            ds.Tables["OIOUBL"].Rows[0]["DebLen"] = drow["DebLen"];
            ds.Tables["OIOUBL"].Rows[0]["DocFirst"] = drow["DocFirst"];
            ds.Tables["OIOUBL"].Rows[0]["AdviseringsTekst"] = drow["AdviseringsTekst"];

            DataRow aktuelRaekke = ((DataRowView)BindingSource1.Current).Row;
            int Index = ds.Tables["OIOUBL"].Rows.IndexOf(aktuelRaekke);
            int Pos = BindingSource1.Position;

            int gemt = DbFunctionsAll.DoInsertUpdateCancel("save", BindingSource1, ds, "OIOUBL", 0, false, "Company|Protocol");
            if (gemt == 1)
                success = true;

            return success;
        }

        // IDisposable
        protected void Dispose(bool disposing)
        {
            // As in the other readers, the adapter and connection are released only from the
            // explicit Dispose path.
            if (disposing)
            {
                // get rid of managed resources
                if (da != null) da.Dispose();
                cn.Close();
            }
            // get rid of unmanaged resources
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~DBOIOConf()
        {
            Dispose(false);
        }
    }
}
