/*
 * Tests the program's data code against the seeded test database: the db_conn connection class,
 * the main menu readers, the menu entity context, the version table, the generic insert and a bulk
 * copy. The constructor writes a connection file into the test binaries' folder and sets the key
 * name it is read under, and Dispose deletes the file, so each test runs with it in place. Conn,
 * Exec, WriteConnectionFile and LoadTaxCodes are static so other test classes can import them with
 * using static. The Database collection runs its tests one at a time and not alongside other
 * collections, because they share database rows and static GlobalVar settings.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Landaro.DAL;
using Landaro.Utilities.EF;
using MainMenuLib;
using ToolLib;
using Xunit;

namespace Landaro.Tests
{
    // The program's own data code against the SQL Server replacement (stubs/SqlServer) with the seeded database
    // (Database/setup.sh); scripts/test.sh starts both.
    [Collection("Database")]
    public class DatabaseTests : IDisposable
    {
        /// <summary>
        /// The environment variable wins when set. The default turns pooling off, so closing a
        /// connection really closes it and no pooled connection carries over from one test to the
        /// next.
        /// </summary>
        internal static readonly string Conn = Environment.GetEnvironmentVariable("LANDARO_TEST_DB")
            ?? "Data Source=127.0.0.1,14330;Initial Catalog=Landaro;User ID=landaro;Password=Landaro-1;Pooling=false";

        /// <summary>
        /// xUnit makes a new instance for each test, so each test writes and deletes its own copy
        /// of this file.
        /// </summary>
        private readonly string _file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml");

        public DatabaseTests()
        {
            DatabaseTests.WriteConnectionFile(_file, Conn);
        }

        /// <summary>
        /// File.Delete does nothing when the file is already gone, so a test that removed it does
        /// not make Dispose throw.
        /// </summary>
        public void Dispose() => File.Delete(_file);

        // Runs a statement of a test's own on a connection of its own and gives the first value it selects.
        // The tax codes as the main form holds them after its start (a test that changed the tax_code rows puts them back so).
        internal static void LoadTaxCodes()
        {
            // The default db_conn supplies the adapter that reads every tax_code row, and the rows
            // are converted into the global list; the using block closes the connection
            // afterwards.
            using (var conn = new db_conn())
                Landaro.Utilities.GlobalVar.tax_code_list = Landaro.Utilities.list_converter.create_tax_code_list_from_table(db_tax_code_func.get_all_tax_code(conn.da));
        }

        // The connection file as the start writes it (key DBCON), read under the name the main form sets.
        internal static void WriteConnectionFile(string file, string conn)
        {
            // A minimal settings document with one add element whose key matches the name set on
            // the next line.
            File.WriteAllText(file, "<settings><add key=\"DBCON\" value=\"" + conn + "\" /></settings>");
            // Must match the key written above, or the data code looks up a key the file does not
            // have.
            ToolLib.DatabaseAll.DatabaseName = "DBCON";
        }

        /// <summary>
        /// ExecuteScalar gives the first column of the first row, or null when nothing is selected.
        /// The connection is opened after the parameters are added and closed by the using blocks,
        /// so a call never joins a caller's transaction.
        /// </summary>
        internal static object Exec(string sql, params SqlParameter[] parameters)
        {
            using (var cn = new SqlConnection(Conn))
            using (var cmd = new SqlCommand(sql, cn))
            {
                cmd.Parameters.AddRange(parameters);
                cn.Open();
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Convert.ToInt32(null) is 0, so a statement that selects no row gives 0 here rather than
        /// throwing.
        /// </summary>
        private static int Scalar(string sql, params SqlParameter[] parameters) => Convert.ToInt32(Exec(sql, parameters));

        [Fact]
        public void Data_connection_reads_the_company_rows_and_draws_numbers_from_a_series()
        {
            // db_conn takes its connection string and active company from GlobalVar, so both are
            // set before it is built.
            Landaro.Utilities.GlobalVar.ConnectionString = Conn;
            Landaro.Utilities.GlobalVar.ActiveId = 1;
            using (var c = new db_conn("test", false))
            {
                Assert.Equal("2.0.0.1", c.get_database_version(c.da));
                DataTable series = c.get_all_from_Tbl("NummerSerie", c.da);
                Assert.NotEmpty(series.Rows);
                // Every series row must belong to company 1, the ActiveId set above.
                Assert.All(series.Rows.Cast<DataRow>(), r => Assert.Equal(1, (int)r["Company"]));


                // The number series procedure through the connection's own adapter, as the documents draw their numbers.
                int first = db_no_serie_func.NummerSerie_Next_No(1, "Salgsordre", "Salg", c.da);
                // Numbers go up by one per call: if the first call gives 41, the next must give
                // 42. The series therefore advances in the database each time the test runs.
                Assert.True(first > 0);
                Assert.Equal(first + 1, db_no_serie_func.NummerSerie_Next_No(1, "Salgsordre", "Salg", c.da));
                // A series name that does not exist gives 0, not an exception.
                Assert.Equal(0, db_no_serie_func.NummerSerie_Next_No(1, "NoSuchSeries", "Salg", c.da));
            }
        }

        [Fact]
        public void Data_connection_to_an_unreachable_server_leaves_no_adapter()
        {
            string saved = Landaro.Utilities.GlobalVar.ConnectionString;
            // A port nothing listens on, with a three-second connect timeout so the failed open
            // does not hold the test up long.
            Landaro.Utilities.GlobalVar.ConnectionString = "Data Source=127.0.0.1,1;Initial Catalog=Landaro;User ID=landaro;Password=x;Connect Timeout=3";
            try
            {
                // The failed open is not thrown out of the constructor; db_conn is left with no
                // adapter.
                using (var c = new db_conn("test", false))
                    Assert.Null(c.da);
            }
            finally
            {
                // Put back so later tests in the same process connect to the working database.
                Landaro.Utilities.GlobalVar.ConnectionString = saved;
            }
        }

        [Fact]
        public void Main_menu_reads_the_modules_and_the_items_of_a_sub_group()
        {
            // This reader takes the connection string directly, not through GlobalVar.
            using (var menu = new MainMenuData(Conn))
            {
                DataTable modules = menu.GetModules();
                // The seeded database has exactly ten modules.
                Assert.Equal(10, modules.Rows.Count);
                // Items of module 1, sub group 0.
                DataTable items = menu.GetModuleItems(1, 0);
                Assert.Contains(items.Rows.Cast<DataRow>(), r => (string)r["ItemNameInCode"] == "Salgsordre");
                Assert.All(items.Rows.Cast<DataRow>(), r => Assert.True((int)r["ModuleItem_Id"] >= 0));
            }
        }

        [Fact]
        public void Menu_context_reads_items_and_saves_a_new_ribbon_tab()
        {
            using (var db = new LandaroMenusEntities())
            {
                Assert.Contains(db.Module_Items.Where(i => i.Module_Id == 1).ToList(), i => i.ItemNameInCode == "Salgsordre");
                // The caption has non-ASCII letters, so the read-back below also checks that the
                // text survives a save and a reload unchanged.
                var tab = new ToolRibbonTab { ToolRibbonTab_Form = "TestForm", ToolRibbonTab_Key = "ef", ToolRibbonTab_Caption = "Æblegrød", ToolRibbonTab_Position = 1 };
                db.ToolRibbonTab.Add(tab);
                db.SaveChanges();
                // SaveChanges writes the identity value the database assigned back into the
                // entity.
                Assert.True(tab.ToolRibbonTab_ID > 0);
            }
            // A second context, so the row is read from the database and not from the first
            // context's tracked entity.
            using (var db = new LandaroMenusEntities())
            {
                // Single needs exactly one TestForm row; a row left over from an aborted earlier
                // run would make it throw.
                var saved = db.ToolRibbonTab.Single(t => t.ToolRibbonTab_Form == "TestForm");
                Assert.Equal("Æblegrød", saved.ToolRibbonTab_Caption);
                db.ToolRibbonTab.Remove(saved);
                db.SaveChanges();
            }
        }

        [Fact]
        public void Db_version_is_read_and_its_running_flag_written_back()
        {
            using (var cn = new SqlConnection(Conn))
            using (var da = new SqlDataAdapter("SELECT 1", cn))
            {
                cn.Open();
                var version = new Landaro.DAL.db_version();
                Assert.Single(version.get_db_version(da).Rows);
                // Setting the flag reports success, and the next read shows it set.
                Assert.True(version.update_db_version_is_running(da, cn, true));
                Assert.True((bool)version.get_db_version(da).Rows[0]["app_update_is_running"]);
                // Reset to false so the version row is left as seeded; the return value is not
                // checked here.
                version.update_db_version_is_running(da, cn, false);
                Assert.False((bool)version.get_db_version(da).Rows[0]["app_update_is_running"]);
            }
        }

        [Fact]
        public void Generic_insert_skips_the_identity_column_and_returns_the_new_id()
        {
            var dt = new DataTable("ToolRibbonTab");
            // A condition that is never true fills the table with the columns of ToolRibbonTab and
            // no rows, so the new row has the table's column layout.
            using (var da = new SqlDataAdapter("SELECT * FROM ToolRibbonTab WHERE 1=0", Conn))
                da.Fill(dt);
            DataRow row = dt.NewRow();
            row["ToolRibbonTab_Form"] = "InsertTest";
            row["ToolRibbonTab_Position"] = (short)3;
            row["ToolRibbonTab_Key"] = "k";
            row["ToolRibbonTab_Caption"] = "c";
            dt.Rows.Add(row);

            // The identity column is left unset in the row; the returned value is the id the
            // database gave the new row.
            int id = DbFunctionsAll.DoInsert(dt, 0, 0, true);

            Assert.True(id > 0);
            Assert.Equal(3, Scalar("SELECT ToolRibbonTab_Position FROM ToolRibbonTab WHERE ToolRibbonTab_ID = @id", new SqlParameter("@id", id)));
            // The trailing SELECT gives ExecuteScalar a value to return; the count is not checked.
            Scalar("DELETE FROM ToolRibbonTab WHERE ToolRibbonTab_ID = @id; SELECT @@ROWCOUNT", new SqlParameter("@id", id));
        }

        [Fact]
        public void Bulk_copy_loads_rows_and_a_failed_statement_leaves_the_transaction_usable()
        {
            var dt = new DataTable();
            dt.Columns.Add("ToolRibbonTab_ID", typeof(int));
            dt.Columns.Add("ToolRibbonTab_Form", typeof(string));
            // The id value 0 is never sent: only the Form column is mapped below, so the server
            // assigns each of the 50 ids.
            for (int i = 0; i < 50; i++) dt.Rows.Add(0, "BulkTest");
            using (var bulk = new SqlBulkCopy(Conn) { DestinationTableName = "ToolRibbonTab" })
            {
                bulk.ColumnMappings.Add("ToolRibbonTab_Form", "ToolRibbonTab_Form");
                bulk.WriteToServer(dt);
            }
            // Assumes no BulkTest rows remain from an earlier run; any left over would push the
            // count above 50.
            Assert.Equal(50, Scalar("SELECT COUNT(*) FROM ToolRibbonTab WHERE ToolRibbonTab_Form = @f", new SqlParameter("@f", "BulkTest")));

            using (var cn = new SqlConnection(Conn))
            {
                cn.Open();
                using (var tx = cn.BeginTransaction())
                {
                    var bad = new SqlCommand("SELECT * FROM no_such_table", cn, tx);
                    // The statement fails on a missing table inside the transaction, and the
                    // transaction stays open for the delete below.
                    Assert.Throws<SqlException>(() => bad.ExecuteNonQuery());
                    var del = new SqlCommand("DELETE FROM ToolRibbonTab WHERE ToolRibbonTab_Form = 'BulkTest'", cn, tx);
                    // The delete in the same transaction still removes all 50 bulk rows, and the
                    // commit doubles as the test's cleanup.
                    Assert.Equal(50, del.ExecuteNonQuery());
                    tx.Commit();
                }
            }
        }
    }

    /// <summary>
    /// The name ties this definition to the [Collection("Database")] attribute on each database
    /// test class.
    /// </summary>
    [CollectionDefinition("Database", DisableParallelization = true)]
    public class DatabaseCollection { }
}
