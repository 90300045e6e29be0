/*
 * Maintenance handlers for a database-check form. Each one asks for OK/Cancel confirmation and
 * then runs a bulk SQL change against tables such as Debitor, FAKLIN, Vare, VARGRP,
 * VareDiscountGroup, KasseKladderBogf and VarePrisSalg. The single-statement handlers share one
 * pattern: build a clsConnectSqlServer, create a SqlCommand on its sqlCon, connect, assign the
 * connection again, execute, then disconnect and dispose in finally. Errors are sent to
 * Log_files.Error_log_email with a timestamp built from DateTime.Now. The multi-step handlers read
 * through one SqlDataAdapter from DB_ToolBox.Open_DBConnection, reusing its SelectCommand for each
 * lookup, and give every write its own connection object. btn_LorraTo_03_Click looks up the
 * discount-group names that btn_LorraTo_02_Click creates, so the two must run in that order to
 * link any items.
 */
namespace Landaro
{
    using Landaro.DAL;
    using Landaro.Functions;
    using Landaro.Utilities;
    using Landaro.Utilities.Database;
    using Landaro.Utilities.Loader;
    using Infragistics.Win.UltraWinEditors;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Linq;

    public partial class DataBase_check : Form
    {

        /// <summary>
        /// Sets print_invoice to 0 on every Debitor row whose PDF column is 1. The statement has no
        /// Company filter, so it changes rows in all companies. Rows already at 0 stay at 0, so
        /// running it again changes nothing further.
        /// </summary>
        private void SalgsOrdre_OIO_4(object sender, EventArgs e)
        {
            if (Landaro.Utilities.LandaroMessageBox.Show("Vil du opdatere print_invoice til false på alle debitorer der har PDF_invoice = true", "print_invoice = false", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                Landaro.Utilities.Database.clsConnectSqlServer connectSqlServer = new Landaro.Utilities.Database.clsConnectSqlServer();
                Landaro.Utilities.clsSingleQuote clsSingleQuote = new Landaro.Utilities.clsSingleQuote();

                string sqlString = "UPDATE [dbo].[Debitor] SET [print_invoice] = 0 WHERE PDF = 1;";
                SqlCommand sqlCommand = new SqlCommand(sqlString, connectSqlServer.sqlCon);
                try
                {
                    connectSqlServer.connect();
                    sqlCommand.Connection = connectSqlServer.sqlCon;
                    // ExecuteScalar is used only for its side effect. The UPDATE runs the same
                    // way, and the returned value is discarded.
                    sqlCommand.ExecuteScalar();

                    // This confirmation appears only when connect and the UPDATE both finish
                    // without throwing. On failure the catch only logs, so the user sees no
                    // message at all.
                    Landaro.Utilities.LandaroMessageBox.Show("Debitorer er blevet opdateret med print_invoice = false", "print_invoice = false", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
                catch (Exception ex)
                {
                    // The timestamp argument is DateTime.Now in the current culture's default
                    // format, with slashes and spaces turned into underscores and colons removed.
                    // This gives a string without path-hostile separators. The third argument is a
                    // fixed location label passed to the logger.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DataBase_check.cs ultraButton6_Click (#Click)", ex, "");
                }
                finally
                {
                    // The finally block runs whether connect, the UPDATE or nothing failed.
                    // Disconnect and dispose are therefore attempted even when the connection
                    // never opened.
                    connectSqlServer.disConnect();
                    sqlCommand.Dispose();
                }
            }
        }

        /// <summary>
        /// Flips the sign of VareKøbsPris on every FAKLIN row where it is negative, across all
        /// companies. For example, -12.50 becomes 12.50, while zero and positive prices are left
        /// alone. A second run finds no negative rows and changes nothing.
        /// </summary>
        private void SalgsOrdre_OIO_6(object sender, EventArgs e)
        {
            if (Landaro.Utilities.LandaroMessageBox.Show("Ønsker du at ændre alle bogførte linjer med negativ kostpris til at have positiv kostpris ( i alle regnskaber)", "SalgsOrdre: Ændre negativ kostpris", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                Landaro.Utilities.Database.clsConnectSqlServer connectSqlServer = new Landaro.Utilities.Database.clsConnectSqlServer();
                Landaro.Utilities.clsSingleQuote clsSingleQuote = new Landaro.Utilities.clsSingleQuote();

                // The WHERE clause keeps the multiplication by -1 to negative values only. Without
                // it, positive cost prices would be turned negative.
                string sqlString = "update FAKLIN set FAKLIN.VareKøbsPris = (FAKLIN.VareKøbsPris * -1) WHERE (VareKøbsPris < 0)";
                SqlCommand sqlCommand = new SqlCommand(sqlString, connectSqlServer.sqlCon);
                try
                {
                    connectSqlServer.connect();
                    sqlCommand.Connection = connectSqlServer.sqlCon;
                    sqlCommand.ExecuteScalar();

                    Landaro.Utilities.LandaroMessageBox.Show("Bogførte linjer med negativ kostpris er ændret til positiv kostpris", "SalgsOrdre: Ændre negativ kostpris", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DataBase_check.cs ultraButton9Click (#Click)", ex, "");
                }
                finally
                {
                    connectSqlServer.disConnect();
                    sqlCommand.Dispose();
                }
            }
        }

        /// <summary>
        /// Creates missing journal headers for journals that still have lines with a null cdate. It
        /// groups KasseKladdeBogf lines by Company and KladdeId, taking the latest Dato per group.
        /// For each group with no matching KasseKladderBogf header, it inserts a header and points
        /// the group's lines at it through kk_hvd_id.
        /// </summary>
        private void Kassekladde_loop(object sender, EventArgs e)
        {
            if (Landaro.Utilities.LandaroMessageBox.Show("Vil du oprettet Kassekladde HVD på de bogførte kassekladder der mangler HVD", "OIO_invoice = true", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {

                //Get open kassekladder per company
                string sqlString = "SELECT * FROM FAKLIN_tmp ";
                SqlConnection sqlCon = new SqlConnection();
                SqlDataAdapter sqlAdp = new SqlDataAdapter();
                // Open_DBConnection fills in sqlCon and sqlAdp by reference. The FAKLIN_tmp select
                // passed here is replaced by sqlQuery before any Fill in this method, so dt and
                // dt2 come only from the later queries.
                DB_ToolBox.Open_DBConnection(sqlString, ref sqlCon, ref sqlAdp, "DataBase_check.cs Kassekladde_loop");

                DataTable dt = new DataTable();

                //Retrieve data
                sqlAdp.SelectCommand.Parameters.Clear();
                sqlAdp.SelectCommand.CommandType = CommandType.Text;


                // Each result row is one Company/KladdeId pair with its newest Dato as last_date.
                // That date becomes the name and cdate of any header created for the pair.
                string sqlQuery = "SELECT Company, KladdeId, MAX(Dato) AS last_date " +
                                    "FROM KasseKladdeBogf WHERE (cdate IS NULL) " +
                                    "GROUP BY Company, KladdeId " +
                                    "ORDER BY KladdeId";

                sqlAdp.SelectCommand.CommandText = sqlQuery;
                sqlAdp.Fill(dt);

                // Each group is checked and, if needed, inserted independently. A failed insert
                // for one group is logged, and the loop goes on with the next group.
                foreach (DataRow dr in dt.Rows)
                {
                    //Check if kk_id exist in KasseKladderBogf, if not insert new record
                    DataTable dt2 = new DataTable();

                    //Retrieve data
                    sqlAdp.SelectCommand.Parameters.Clear();
                    sqlAdp.SelectCommand.CommandType = CommandType.Text;

                    // The shared SelectCommand is reused for every lookup. Its parameters are
                    // cleared first because adding @company and @kladdeId a second time would put
                    // duplicate parameter names on the command.
                    string sqlQuery2 = "SELECT " +
                                        " id, company, kladdeId, name, cdate " +
                                        "FROM KasseKladderBogf " +
                                        "WHERE company = @company " +
                                        "AND kladdeId = @kladdeId;";

                    sqlAdp.SelectCommand.CommandText = sqlQuery2;
                    // The query returns columns named Company and KladdeId. dr["company"] still
                    // finds them because DataRow name lookup falls back to a case-insensitive
                    // match.
                    sqlAdp.SelectCommand.Parameters.AddWithValue("@company", dr["company"]);
                    sqlAdp.SelectCommand.Parameters.AddWithValue("@kladdeId", dr["kladdeId"]);
                    sqlAdp.Fill(dt2);

                    // A header is created only when none exists for this company and kladdeId.
                    // This keeps repeated runs from inserting duplicate headers for the same
                    // journal.
                    if (dt2.Rows.Count == 0)
                    {
                        DateTime d;
                        // The TryParse result is not checked. If last_date cannot be parsed, d
                        // stays at the minimum DateTime, and the header gets that date in both its
                        // name and cdate.
                        DateTime.TryParse(dr["last_date"].ToString(), out d);
                        // date is month-day-year with dashes and goes into the header name after
                        // "KasseKladde ". dateformat is the eight-digit yyyyMMdd form stored in
                        // cdate.
                        string date = d.ToString("MM-dd-yyyy");
                        string dateformat = d.ToString("yyyyMMdd");
                        //insert new kassekladde
                        Landaro.Utilities.Database.clsConnectSqlServer connectSqlServer = new Landaro.Utilities.Database.clsConnectSqlServer();
                        Landaro.Utilities.clsSingleQuote clsSingleQuote = new Landaro.Utilities.clsSingleQuote();

                        // One batch inserts the header into KasseKladderBogf, which is not the
                        // same table as the KasseKladdeBogf lines. SCOPE_IDENTITY then captures
                        // the new header's identity from this batch. The UPDATE writes that id
                        // into kk_hvd_id on every line with the same company and kladdeId, not
                        // only those with a null cdate.
                        string sqlString2 = "INSERT INTO [dbo].[KasseKladderBogf] ([company],[kladdeId],[name],[cdate]) VALUES (@company, @kladdeId, 'KasseKladde " + date + "', '"+ dateformat + "');" +
                                            "DECLARE @KK_ID INT; SET @KK_ID = SCOPE_IDENTITY() " +
                                            "UPDATE [dbo].[KasseKladdeBogf] SET [kk_hvd_id] =  @KK_ID WHERE company = @company AND kladdeId = @kladdeId;";
                        SqlCommand sqlCommand2 = new SqlCommand(sqlString2, connectSqlServer.sqlCon);
                        // Company and kladdeId go in as parameters. The header name and cdate are
                        // concatenated into the text from the formatted dates.
                        sqlCommand2.Parameters.AddWithValue("@company", dr["company"]);
                        sqlCommand2.Parameters.AddWithValue("@kladdeId", dr["kladdeId"]);
                        try
                        {
                            connectSqlServer.connect();
                            sqlCommand2.Connection = connectSqlServer.sqlCon;
                            sqlCommand2.ExecuteScalar();

                        }
                        catch (Exception ex)
                        {
                            Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DataBase_check.cs Kassekladde_loop (#Click)", ex, "");
                        }
                        finally
                        {
                            connectSqlServer.disConnect();
                            sqlCommand2.Dispose();
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Sets Lagerkode to 1 on every Vare row of company 3. The company number is fixed in the
        /// SQL, so the currently active company plays no part.
        /// </summary>
        private void btn_LorraTo_01_Click(object sender, EventArgs e)
        {
            if (Landaro.Utilities.LandaroMessageBox.Show("Vil du opdatere alle vare med lagerkode 1 (STK)", "Lagerkode = STK", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                Landaro.Utilities.Database.clsConnectSqlServer connectSqlServer = new Landaro.Utilities.Database.clsConnectSqlServer();
                Landaro.Utilities.clsSingleQuote clsSingleQuote = new Landaro.Utilities.clsSingleQuote();

                string sqlString = "UPDATE [dbo].[Vare] SET [Lagerkode] = 1 WHERE (Company = 3)";
                SqlCommand sqlCommand = new SqlCommand(sqlString, connectSqlServer.sqlCon);
                try
                {
                    connectSqlServer.connect();
                    sqlCommand.Connection = connectSqlServer.sqlCon;
                    sqlCommand.ExecuteScalar();

                    Landaro.Utilities.LandaroMessageBox.Show("Alle Vare i LorraTo regnskabet er blevet opdateret med Lagerkode 1 (STK)", "Lagerkode = STK", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DataBase_check.cs btn_LorraTo_01_Click (#Click)", ex, "");
                }
                finally
                {
                    connectSqlServer.disConnect();
                    sqlCommand.Dispose();
                }
            }
        }

        /// <summary>
        /// For every VARGRP row of company 3, builds a discount-group name from GruppeNr and Navn.
        /// It inserts that name into VareDiscountGroup unless a row with the same company and name
        /// already exists. count ends as the number of inserts that did not throw, and that number
        /// is reported to the user.
        /// </summary>
        private void btn_LorraTo_02_Click(object sender, EventArgs e)
        {
            if (Landaro.Utilities.LandaroMessageBox.Show("Vil du oprettet Rabatgrupper ud fra varegruppe nr og navn?", "Opretter Rabatgrupper", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {

                //Get varegrupper to company 3 
                string sqlString = "SELECT * FROM VARGRP WHERE (Company = 3);";
                SqlConnection sqlCon = new SqlConnection();
                SqlDataAdapter sqlAdp = new SqlDataAdapter();
                // The select passed to Open_DBConnection is the same text that sqlQuery sets again
                // before the Fill.
                DB_ToolBox.Open_DBConnection(sqlString, ref sqlCon, ref sqlAdp, "DataBase_check.cs btn_LorraTo_02_Click");

                DataTable dt = new DataTable();

                //Retrieve data
                sqlAdp.SelectCommand.Parameters.Clear();
                sqlAdp.SelectCommand.CommandType = CommandType.Text;


                string sqlQuery = "SELECT * FROM VARGRP WHERE (Company = 3);";

                sqlAdp.SelectCommand.CommandText = sqlQuery;
                sqlAdp.Fill(dt);
                // This outer try covers the loop and the summary message. If a lookup Fill throws,
                // the remaining groups are skipped, no summary is shown, and the error is logged
                // under a different label.
                try
                {
                    int count = 0;

                    foreach (DataRow dr in dt.Rows)
                    {
                        //Check if varegruppe exist in VareDiscountGroup, if not insert new record
                        DataTable dt2 = new DataTable();

                        //Retrieve data
                        sqlAdp.SelectCommand.Parameters.Clear();
                        sqlAdp.SelectCommand.CommandType = CommandType.Text;

                        // The name is GruppeNr, a space, then Navn. For example, group 12 named
                        // Tools gives "12 Tools". Database nulls come back as DBNull rather than
                        // null, so a null Navn gives "12 " with a trailing space.
                        string discountGroup = dr["GruppeNr"]?.ToString() + " " + dr["Navn"]?.ToString();
                        string sqlQuery2 = "SELECT " +
                                            " * " +
                                            "FROM VareDiscountGroup " +
                                            "WHERE company = @company " +
                                            "AND VareDiscountGroup = @VareDiscountGroup;";

                        sqlAdp.SelectCommand.CommandText = sqlQuery2;
                        sqlAdp.SelectCommand.Parameters.AddWithValue("@company", dr["company"]);
                        // The lookup compares against the same string the insert writes. This lets
                        // a rerun recognise groups it created before, and btn_LorraTo_03_Click
                        // rebuilds this exact string to find them.
                        sqlAdp.SelectCommand.Parameters.AddWithValue("@VareDiscountGroup", discountGroup);
                        sqlAdp.Fill(dt2);

                        // count goes up before the insert is tried and back down in the catch if
                        // it fails. For example, three new groups with one failed insert report 2.
                        if (dt2.Rows.Count == 0)
                        {
                            count++;
                            //insert new rabatgruppe
                            Landaro.Utilities.Database.clsConnectSqlServer connectSqlServer = new Landaro.Utilities.Database.clsConnectSqlServer();
                            Landaro.Utilities.clsSingleQuote clsSingleQuote = new Landaro.Utilities.clsSingleQuote();

                            string sqlString2 = "INSERT INTO [dbo].[VareDiscountGroup] ([Company],[VareDiscountGroup]) VALUES (@company, @VareDiscountGroup);" ;
                            SqlCommand sqlCommand2 = new SqlCommand(sqlString2, connectSqlServer.sqlCon);
                            sqlCommand2.Parameters.AddWithValue("@company", dr["company"]);
                            sqlCommand2.Parameters.AddWithValue("@VareDiscountGroup", discountGroup);
                            try
                            {
                                connectSqlServer.connect();
                                sqlCommand2.Connection = connectSqlServer.sqlCon;
                                sqlCommand2.ExecuteScalar();

                            }
                            catch (Exception ex)
                            {
                                count--;
                                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DataBase_check.cs btn_LorraTo_02_Click (#Click)", ex, "");
                            }
                            finally
                            {
                                connectSqlServer.disConnect();
                                sqlCommand2.Dispose();
                            }
                        }
                        
                    }
                    Landaro.Utilities.LandaroMessageBox.Show("Der er oprettet " + count.ToString() + " rabatgrupper i LorraTo regnskabet ud fra Varegruppe nr og varegruppe navn", "Opretter Rabatgrupper", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DataBase_check.cs btn_LorraTo_02_Click (#btn_LorraTo_02_Click)", ex, "");
                }
            }
        }

        /// <summary>
        /// For every Vare row of company 3, finds its VARGRP row by Gruppe and rebuilds the
        /// "GruppeNr Navn" string. It then finds the VareDiscountGroup with that name and writes
        /// that group's id into the item's DiscountGroupId. Items with no matching group or
        /// discount group are skipped and not counted.
        /// </summary>
        private void btn_LorraTo_03_Click(object sender, EventArgs e)
        {
            if (Landaro.Utilities.LandaroMessageBox.Show("Tilføj Rabatgrupper til vare udfra varegruper i LorraTo regnskabet?", "Tilføj Rabatgrupper til vare", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {

                //Get varer to company 3 
                string sqlString = "SELECT * FROM Vare WHERE (Company = 3);";
                SqlConnection sqlCon = new SqlConnection();
                SqlDataAdapter sqlAdp = new SqlDataAdapter();
                DB_ToolBox.Open_DBConnection(sqlString, ref sqlCon, ref sqlAdp, "DataBase_check.cs btn_LorraTo_03_Click");

                DataTable dt = new DataTable();

                //Retrieve data
                sqlAdp.SelectCommand.Parameters.Clear();
                sqlAdp.SelectCommand.CommandType = CommandType.Text;


                string sqlQuery = "SELECT * FROM Vare WHERE (Company = 3);";

                sqlAdp.SelectCommand.CommandText = sqlQuery;
                sqlAdp.Fill(dt);
                // waitFrm is declared outside the try so the catch can dispose it. It stays null
                // if the exception happens before the form is created.
                WaitFormSmall waitFrm = null;
                try
                {
                    // The wait form is closed only after the loop. An exception jumps to the catch,
                    // which disposes it.
                    waitFrm = new WaitFormSmall();
                    waitFrm.Show();
                    waitFrm.SetLoaderText("Running.. [ Tilføj Rabatgrupper til vare ]..", 10);

                    int count = 0;

                    foreach (DataRow dr in dt.Rows)
                    {
                        //Get varegruppenavn for id (Gruppe)
                        DataTable dt2 = new DataTable();
                        //Retrieve data
                        sqlAdp.SelectCommand.Parameters.Clear();
                        sqlAdp.SelectCommand.CommandType = CommandType.Text;
                        // Vare.Gruppe holds the group number that is matched against
                        // VARGRP.GruppeNr within the same company.
                        string sqlQuery2 = "SELECT * FROM VARGRP WHERE company = @company AND GruppeNr = @Gruppe;";
                        sqlAdp.SelectCommand.CommandText = sqlQuery2;
                        sqlAdp.SelectCommand.Parameters.AddWithValue("@company", dr["company"]);
                        sqlAdp.SelectCommand.Parameters.AddWithValue("@Gruppe", dr["Gruppe"]);
                        sqlAdp.Fill(dt2);

                        // An item whose group number has no VARGRP row is skipped, and count does
                        // not change.
                        if(dt2.Rows.Count > 0)
                        {
                            DataTable dt3 = new DataTable();
                            //Retrieve data
                            sqlAdp.SelectCommand.Parameters.Clear();
                            sqlAdp.SelectCommand.CommandType = CommandType.Text;
                            string sqlQuery3 = "SELECT * FROM VareDiscountGroup WHERE company = @company AND VareDiscountGroup = @VareDiscountGroup;";
                            sqlAdp.SelectCommand.CommandText = sqlQuery3;
                            sqlAdp.SelectCommand.Parameters.AddWithValue("@company", dr["company"]);
                            // This string must be built exactly as btn_LorraTo_02_Click builds it,
                            // including the single space and any empty Navn. Otherwise no discount
                            // group matches and the item is skipped.
                            sqlAdp.SelectCommand.Parameters.AddWithValue("@VareDiscountGroup", dt2.Rows[0]["GruppeNr"]?.ToString() + " " + dt2.Rows[0]["Navn"]?.ToString());
                            sqlAdp.Fill(dt3);

                            // When several discount groups share the name, Rows[0] decides which
                            // id is used, following the order the lookup returns.
                            if (dt3.Rows.Count > 0)
                            {
                                //tilføj Rabatgruppe på varen
                                count++;

                                // Dividing count by 1000 as a decimal gives a whole number only at
                                // multiples of 1000. For example, 2000 gives "2", which parses,
                                // while 1500 gives a fractional string that Int32.TryParse
                                // rejects. So the label changes at 1000, 2000 and so on.
                                if (Int32.TryParse(((decimal)count / 1000).ToString(), out int test))
                                {
                                    // The total shown is every Vare row of company 3 in dt,
                                    // including items that will be skipped. The first number can
                                    // therefore stay below the second when the loop ends.
                                    waitFrm.SetLoaderText(count.ToString() + " / " + dt.Rows.Count.ToString() + "[ Tilføj Rabatgrupper til vare ]..", 10);
                                }
                                
                                //set rabatgruppe on vare
                                Landaro.Utilities.Database.clsConnectSqlServer connectSqlServer = new Landaro.Utilities.Database.clsConnectSqlServer();
                                Landaro.Utilities.clsSingleQuote clsSingleQuote = new Landaro.Utilities.clsSingleQuote();

                                string sqlString2 = "UPDATE [dbo].[VARE] SET [DiscountGroupId] = @DiscountGroupId WHERE (id = @id);";
                                SqlCommand sqlCommand2 = new SqlCommand(sqlString2, connectSqlServer.sqlCon);
                                // DiscountGroupId gets the id column of the matched
                                // VareDiscountGroup row. The item is addressed by its own id from
                                // the first query.
                                sqlCommand2.Parameters.AddWithValue("@DiscountGroupId", dt3.Rows[0]["id"]);
                                sqlCommand2.Parameters.AddWithValue("@id", dr["id"]);
                                try
                                {
                                    connectSqlServer.connect();
                                    sqlCommand2.Connection = connectSqlServer.sqlCon;
                                    sqlCommand2.ExecuteScalar();

                                }
                                catch (Exception ex)
                                {
                                    // Taking count back down on failure makes the final message
                                    // report only successful updates.
                                    count--;
                                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DataBase_check.cs btn_LorraTo_03_Click (#Click)", ex, "");
                                }
                                finally
                                {
                                    connectSqlServer.disConnect();
                                    sqlCommand2.Dispose();
                                }
                            }
                        }
                        
                    }

                    // These close steps run only when the loop finishes without an exception
                    // reaching the outer catch.
                    waitFrm.SetLoaderText("Running.. Succesfuldt..  [ 'ok' ]", 200);
                    waitFrm.CloseWaitForm(200);
                    waitFrm.Dispose();

                    // The count here is the number of items whose update did not throw.
                    Landaro.Utilities.LandaroMessageBox.Show(count.ToString() + "vare har fået tilføjet en rabatgruppe", "Tilføj Rabatgrupper til vare", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
                catch (Exception ex)
                {
                    waitFrm?.Dispose();
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DataBase_check.cs btn_LorraTo_03_Click (#btn_LorraTo_03_Click)", ex, "");
                }
            }
        }

        /// <summary>
        /// Imports sale prices from every .xml file in the XML_Import folder under the application
        /// base directory. For each Priser element it finds an item by ItemNo and inserts three
        /// VarePrisSalg rows, for price codes NOK, SEK and FIN, in the active company. Nothing
        /// happens when the folder is missing or holds no .xml files.
        /// </summary>
        private void ultraButton7_Click(object sender, EventArgs e)
        {
            string plugin_path = AppDomain.CurrentDomain.BaseDirectory;

            if (Directory.Exists(plugin_path + "\\XML_Import\\"))
            {
                if (Directory.EnumerateFileSystemEntries(plugin_path + "\\XML_Import\\","*.xml").Any())
                {
                    // Only the file names are kept here. Each name is joined back onto the folder
                    // path below.
                    string[] Allfiles = (from path in Directory.GetFiles(plugin_path + "\\XML_Import\\", "*.xml") select Path.GetFileName(path)).ToArray();

                    foreach (string xmlImportfiles in Allfiles)
                    {
                        if (File.Exists(plugin_path + "\\XML_Import\\" + xmlImportfiles))
                        {
                            XElement doc = null;
                            try
                            {
                                // A file that cannot be loaded as XML is logged and skipped with
                                // continue. No wait form has been created for it yet at that
                                // point.
                                doc = XElement.Load(plugin_path + "\\XML_Import\\" + xmlImportfiles);
                            }
                            catch (Exception ex)
                            {
                                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DataBase_check.cs ultraButton7_Click (#XElement.Load)", ex, "");
                                continue;
                            }

                            // Each file gets its own wait form. It is closed after the file's
                            // try/catch, so a failure in one file still closes its form before the
                            // next file starts.
                            WaitFormSmall waitFrm = new WaitFormSmall();
                            waitFrm.Show();
                            waitFrm.SetLoaderText("Running.. [ Tilføj Rabatgrupper til vare ]..", 10);
                            try
                            {

                                // Create Elements 
                                var allColors = from SalesPrice in doc.Elements("Priser")
                                                select new
                                                {
                                                    // The query reads the Priser children of the root.
                                                    // Each one must contain Pris, NOK, SEK and FIN
                                                    // elements with every child named here. The query is
                                                    // deferred, so a missing element throws a
                                                    // NullReferenceException during the foreach. The
                                                    // outer catch then ends this file's remaining
                                                    // records.
                                                    InternalGuid = SalesPrice.Element("Pris").Element("InternalGuid").Value,
                                                    ItemNo = SalesPrice.Element("Pris").Element("ItemNo").Value,
                                                    Name = SalesPrice.Element("Pris").Element("Name").Value,
                                                    Valtuta = SalesPrice.Element("Pris").Element("Valtuta").Value,
                                                    Salgspris = SalesPrice.Element("Pris").Element("Salgspris").Value,
                                                    SalgprisUdenMoms = SalesPrice.Element("Pris").Element("SalgprisUdenMoms").Value,
                                                    MomsPct = SalesPrice.Element("Pris").Element("MomsPct").Value,

                                                    //NOK
                                                    NOK_Valtuta = SalesPrice.Element("NOK").Element("Valtuta").Value,
                                                    NOK_Salgspris = SalesPrice.Element("NOK").Element("Salgspris").Value,
                                                    NOK_SalgprisUdenMoms = SalesPrice.Element("NOK").Element("SalgprisUdenMoms").Value,
                                                    NOK_MomsPct = SalesPrice.Element("NOK").Element("MomsPct").Value,

                                                    //SEK
                                                    SEK_Valtuta = SalesPrice.Element("SEK").Element("Valtuta").Value,
                                                    SEK_Salgspris = SalesPrice.Element("SEK").Element("Salgspris").Value,
                                                    SEK_SalgprisUdenMoms = SalesPrice.Element("SEK").Element("SalgprisUdenMoms").Value,
                                                    SEK_MomsPct = SalesPrice.Element("SEK").Element("MomsPct").Value,

                                                    //FIN
                                                    FIN_Valtuta = SalesPrice.Element("FIN").Element("Valtuta").Value,
                                                    FIN_Salgspris = SalesPrice.Element("FIN").Element("Salgspris").Value,
                                                    FIN_SalgprisUdenMoms = SalesPrice.Element("FIN").Element("SalgprisUdenMoms").Value,
                                                    FIN_MomsPct = SalesPrice.Element("FIN").Element("MomsPct").Value
                                                };

                                // records is post-incremented in the label, so the first record
                                // shows 0.
                                int records = 0;
                                foreach (var SalesPrice in allColors)
                                {
                                    waitFrm.SetLoaderText("Running.. [ " + records++.ToString() + "]..", 10);

                                    //Temp table
                                    DataTable dt = new DataTable();
                                    
                                    //Skal opdateres/tilføjes på vare
                                    if (!string.IsNullOrEmpty(SalesPrice.ItemNo))
                                    {
                                        // An item is looked up by ItemNo as a VareNr first, then
                                        // as a barcode, then as a quick number, stopping at the
                                        // first lookup that returns rows. An empty ItemNo leaves
                                        // dt empty, and the record is skipped.
                                        dt = Landaro.DAL.DBVareFunc.GetVareByVareNr(SalesPrice.ItemNo);
                                        if (dt.Rows.Count == 0)
                                            // test for barcode
                                            dt = Landaro.DAL.DBVareFunc.GetVareByBarcode(SalesPrice.ItemNo);
                                        if (dt.Rows.Count == 0)
                                            //Test for firmanr
                                            dt = Landaro.DAL.DBVareFunc.GetVareByQuickNr(SalesPrice.ItemNo);

                                    }

                                    // Only the first found item is used, and its VareNr goes into
                                    // all three price rows.
                                    if (dt.Rows.Count > 0)
                                    {
                                        // Cdato is today's date as yyyyMMdd and is written to both
                                        // Cdato and Mdato.
                                        string Cdato = DateTime.Now.ToString("yyyyMMdd");
                                        
                                        //Opdater varepris
                                        string sqlString = "INSERT INTO [dbo].[VarePrisSalg] ([Company] ,[VareNr] ,[PrisKode] ,[VarePris] ,[Valuta] ,[VedAntal] ,[Cdato] ,[Mdato]) VALUES (" + Landaro.Utilities.GlobalVar.ActiveId.ToString() +", @VareNr, 'NOK', @NOK_VarePris, 'NOK', 1, '"+ Cdato + "', '"+ Cdato + "'); ";
                                        string sqlString2 = "INSERT INTO [dbo].[VarePrisSalg] ([Company] ,[VareNr] ,[PrisKode] ,[VarePris] ,[Valuta] ,[VedAntal] ,[Cdato] ,[Mdato]) VALUES (" + Landaro.Utilities.GlobalVar.ActiveId.ToString() + ", @VareNr, 'SEK', @SEK_VarePris, 'SEK', 1, '" + Cdato + "', '" + Cdato + "'); ";
                                        string sqlString3 = "INSERT INTO [dbo].[VarePrisSalg] ([Company] ,[VareNr] ,[PrisKode] ,[VarePris] ,[Valuta] ,[VedAntal] ,[Cdato] ,[Mdato]) VALUES (" + Landaro.Utilities.GlobalVar.ActiveId.ToString() + ", @VareNr, 'FIN', @FIN_VarePris, 'EUR', 1, '" + Cdato + "', '" + Cdato + "'); ";

                                        Landaro.Utilities.Database.clsConnectSqlServer connectSqlServer = new Landaro.Utilities.Database.clsConnectSqlServer();
                                        
                                        // The three INSERT statements are sent as one batch with
                                        // shared parameters, so @VareNr is supplied once for all
                                        // three rows.
                                        string completeSqlString = sqlString + sqlString2 + sqlString3;
                                        SqlCommand sqlCommand = new SqlCommand(completeSqlString, connectSqlServer.sqlCon);
                                        sqlCommand.Parameters.AddWithValue("@VareNr", dt.Rows[0]["VareNr"]);
                                        // Commas are removed before the price is passed as a
                                        // string parameter. For example, 1,234.50 becomes 1234.50,
                                        // and 123,45 becomes 12345. SalgprisUdenMoms is used for
                                        // each currency, while the VAT-inclusive Salgspris is not.
                                        sqlCommand.Parameters.AddWithValue("@NOK_VarePris", SalesPrice.NOK_SalgprisUdenMoms.Replace(",", ""));
                                        sqlCommand.Parameters.AddWithValue("@SEK_VarePris", SalesPrice.SEK_SalgprisUdenMoms.Replace(",", ""));
                                        sqlCommand.Parameters.AddWithValue("@FIN_VarePris", SalesPrice.FIN_SalgprisUdenMoms.Replace(",", ""));
                                        try
                                        {
                                            connectSqlServer.connect();
                                            sqlCommand.Connection = connectSqlServer.sqlCon;
                                            // Each record's batch has its own try. A failed insert
                                            // is logged, and the loop goes on with the next price
                                            // record.
                                            sqlCommand.ExecuteScalar();

                                        }
                                        catch (Exception ex)
                                        {
                                            Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DataBase_check.cs ultraButton7_Click (#Click)", ex, "");
                                        }
                                        finally
                                        {
                                            connectSqlServer.disConnect();
                                            sqlCommand.Dispose();
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DataBase_check.cs ultraButton7_Click (#ultraButton7_Click)", ex, "");
                            }

                            waitFrm.SetLoaderText("Running.. Succesfuldt..  [ 'ok' ]", 200);
                            waitFrm.CloseWaitForm(200);
                            waitFrm.Dispose();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets Lagerkode on every Vare row of the active company to the value in the eLagerkode
        /// editor. The editor's text is shown in both the confirmation and the success message.
        /// </summary>
        private void Change_lagerkoder(object sender, EventArgs e)
        {
            if (Landaro.Utilities.LandaroMessageBox.Show("Ønsker du at ændre alle vare til lagerkode " + eLagerkode.Text + " i det aktuelle regnskab", "Produktkartotek: Ændre lagerkode", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                Landaro.Utilities.Database.clsConnectSqlServer connectSqlServer = new Landaro.Utilities.Database.clsConnectSqlServer();
                Landaro.Utilities.clsSingleQuote clsSingleQuote = new Landaro.Utilities.clsSingleQuote();

                // The company id is concatenated into the text. The new Lagerkode is passed as a
                // parameter from eLagerkode.Value as a string.
                string sqlString = "UPDATE [dbo].[Vare] SET [Lagerkode] = @Lagerkode WHERE Company = "+ Landaro.Utilities.GlobalVar.ActiveId.ToString() +";";
                SqlCommand sqlCommand = new SqlCommand(sqlString, connectSqlServer.sqlCon);
                sqlCommand.Parameters.AddWithValue("@Lagerkode", eLagerkode.Value?.ToString());
                try
                {
                    connectSqlServer.connect();
                    sqlCommand.Connection = connectSqlServer.sqlCon;
                    sqlCommand.ExecuteScalar();

                    Landaro.Utilities.LandaroMessageBox.Show("Alle vare er ændret til lagerkode " + eLagerkode.Text + " i det aktuelle regnskab", "Produktkartotek: Ændre lagerkode", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DataBase_check.cs ultraButton10_Click (#Click)", ex, "");
                }
                finally
                {
                    connectSqlServer.disConnect();
                    sqlCommand.Dispose();
                }
            }
        }

        /// <summary>
        /// Runs five _temp_code routines one after another in this order, with no confirmation.
        /// Nothing is caught here, so an exception in one routine stops the ones after it.
        /// </summary>
        private void ultraButton11_Click(object sender, EventArgs e)
        {
            _temp_code.create_KasseKladderBogf();
            _temp_code.Set_netto_amount_on_KasseKladdeBogf();
            _temp_code.Set_RV_amount_on_KasseKladdeBogf();
            _temp_code.Set_unique_guid_on_finans_deb_kre_poster();
            _temp_code.Set_KasseKladderBogf_cleanup();
        }
    }
}
