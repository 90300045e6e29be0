/*
 * Provides shared helpers that pad strings with zeros, seed default report rows per company, read
 * payment-method and dimension tables, and check or cost a bill of materials against the product
 * table. Report seeding builds one T-SQL batch whose cursor walks FIRMINFO and inserts each
 * missing Rapporter row, so a rerun adds nothing. The table readers fill DataTables through a
 * passed or class-level adapter after clearing its parameters, so the adapter can be reused. The
 * bill-of-materials methods open one db_conn for the whole check, look up each component's product
 * row, and stop at the first component that is missing or fails. On failure they report in a
 * dialog and return false or zero instead of throwing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using Landaro.Utilities;
using Landaro.Utilities.Database;
using Landaro.DAL;
using ToolLib;

namespace Landaro.Functions
{
    public partial class GlobalFunctions:IDisposable
    {
        #region GlobalFunctions
        /// <summary>
        /// Pads on the left with '0' up to _toLenght characters, e.g. "42" with length 5 gives
        /// "00042"; input already at or over that length comes back unchanged. A negative length
        /// throws ArgumentOutOfRangeException and a null input throws NullReferenceException.
        /// </summary>
        public string FillWithZeroLeft(string _inputString, int _toLenght)
        {
            string resulst = "";
            // Left padding keeps the numeric value of a digit string, which suits fixed-width
            // numbers.
            resulst = _inputString.PadLeft(_toLenght, '0');
            return resulst;
        }

        /// <summary>
        /// Pads on the right with '0' up to _toLenght characters, e.g. "42" with length 5 gives
        /// "42000"; longer input is returned as is, with the same null and negative-length
        /// exceptions as FillWithZeroLeft.
        /// </summary>
        public string FillWithZeroRight(string _inputString, int _toLenght)
        {
            string resulst = "";
            // Right padding changes a number's value ("42" becomes "42000"), so this fits fields
            // padded as text rather than as numbers.
            resulst = _inputString.PadRight(_toLenght, '0');
            return resulst;
        }

        /// <summary>Create Report for one Company</summary>
        /// <param name="_thisCompany">Company to update</param>
        public bool CreateRapporterForOneCompany(int _thisCompany)
        {
            // Returns true only when the batch ran without error; the caller learns nothing about
            // how many rows were inserted.
            bool cres = false;
            SqlCommand icmd = new SqlCommand();
            StringBuilder sqlCmd = new StringBuilder();
            // The whole cursor loop is sent as one text batch, so the round trip to the server
            // happens once no matter how many reports are missing.
            sqlCmd.AppendLine("DECLARE @MyCursor CURSOR;");
            sqlCmd.AppendLine("DECLARE @MyField INT;");
            sqlCmd.AppendLine("BEGIN");
            // The cursor is limited to the given company, so at most the FIRMINFO rows carrying
            // that number are visited; a company that has no FIRMINFO row gets no reports, yet the
            // method still returns true.
            sqlCmd.AppendLine("SET @MyCursor = CURSOR FOR SELECT TOP 1000 [FIRMINFO].[Company] from [FIRMINFO] WHERE [FIRMINFO].[Company]=" + _thisCompany.ToString());
            sqlCmd.AppendLine("");
            sqlCmd.AppendLine("OPEN @MyCursor"); 
            sqlCmd.AppendLine("FETCH NEXT FROM @MyCursor");
            sqlCmd.AppendLine("INTO @MyField");
            // @@FETCH_STATUS is 0 while the last FETCH returned a row, so the loop body runs once
            // per fetched company and ends after the final fetch.
            sqlCmd.AppendLine("WHILE @@FETCH_STATUS = 0");
            sqlCmd.AppendLine("BEGIN");

            // Each IF NOT EXISTS guards one insert, which makes the batch repeatable: an existing
            // row with the same company, name and document type blocks a duplicate.
            sqlCmd.AppendLine("IF NOT EXISTS (SELECT * FROM [Rapporter] WHERE [Rapporter].[Company] = @MyField");
            sqlCmd.AppendLine("AND [Rapporter].[ReportName] = 'DebitorFakKre'");
            sqlCmd.AppendLine("AND [Rapporter].[DocumentType] = '4')");
            sqlCmd.AppendLine("BEGIN");
            sqlCmd.AppendLine("INSERT [dbo].[Rapporter] ([Company], [ReportType], [ReportGroup], [DocumentType], [ReportName], [NumCopies], [AllowEdit], [FileInUse]) VALUES (@MyField, 1, 1, 4, N'DebitorFakKre', 1, 1, 1)");
            sqlCmd.AppendLine("END");

            // DebitorFakKre is seeded twice, for document types 4 and 5, and both use report group
            // 1.
            sqlCmd.AppendLine("IF NOT EXISTS (SELECT * FROM [Rapporter] WHERE [Rapporter].[Company] = @MyField");
            sqlCmd.AppendLine("AND [Rapporter].[ReportName] = 'DebitorFakKre'");
            sqlCmd.AppendLine("AND [Rapporter].[DocumentType] = '5')");
            sqlCmd.AppendLine("BEGIN");
            sqlCmd.AppendLine("INSERT [dbo].[Rapporter] ([Company], [ReportType], [ReportGroup], [DocumentType], [ReportName], [NumCopies], [AllowEdit], [FileInUse]) VALUES (@MyField, 1, 1, 5, N'DebitorFakKre', 1, 1, 1)");
            sqlCmd.AppendLine("END");

            // KreditorFakKre repeats the document type 4 and 5 pair with report group 2.
            sqlCmd.AppendLine("IF NOT EXISTS (SELECT * FROM [Rapporter] WHERE [Rapporter].[Company] = @MyField");
            sqlCmd.AppendLine("AND [Rapporter].[ReportName] = 'KreditorFakKre'");
            sqlCmd.AppendLine("AND [Rapporter].[DocumentType] = '4')");
            sqlCmd.AppendLine("BEGIN");
            sqlCmd.AppendLine("INSERT [dbo].[Rapporter] ([Company], [ReportType], [ReportGroup], [DocumentType], [ReportName], [NumCopies], [AllowEdit], [FileInUse]) VALUES (@MyField, 1, 2, 4, N'KreditorFakKre', 1, 1, 1)");
            sqlCmd.AppendLine("END");

            sqlCmd.AppendLine("IF NOT EXISTS (SELECT * FROM [Rapporter] WHERE [Rapporter].[Company] = @MyField");
            sqlCmd.AppendLine("AND [Rapporter].[ReportName] = 'KreditorFakKre'");
            sqlCmd.AppendLine("AND [Rapporter].[DocumentType] = '5')");
            sqlCmd.AppendLine("BEGIN");
            sqlCmd.AppendLine("INSERT [dbo].[Rapporter] ([Company], [ReportType], [ReportGroup], [DocumentType], [ReportName], [NumCopies], [AllowEdit], [FileInUse]) VALUES (@MyField, 1, 2, 5, N'KreditorFakKre', 1, 1, 1)");
            sqlCmd.AppendLine("END");

            // From here on the check is by company and report name only, so an existing Momsafr
            // row with any document type blocks the insert.
            sqlCmd.AppendLine("IF NOT EXISTS (SELECT * FROM [Rapporter] WHERE [Rapporter].[Company] = @MyField");
            sqlCmd.AppendLine("AND [Rapporter].[ReportName] = 'Momsafr')");
            sqlCmd.AppendLine("BEGIN");
            sqlCmd.AppendLine("INSERT [dbo].[Rapporter] ([Company], [ReportType], [ReportGroup], [DocumentType], [ReportName], [NumCopies], [AllowEdit], [FileInUse]) VALUES (@MyField, 1, 0, 0, N'Momsafr', 1, 1, 1)");
            sqlCmd.AppendLine("END");

            // Balance is the one seeded row with ReportType 0; all the others use 1.
            sqlCmd.AppendLine("IF NOT EXISTS (SELECT * FROM [Rapporter] WHERE [Rapporter].[Company] = @MyField");
            sqlCmd.AppendLine("AND [Rapporter].[ReportName] = 'Balance')");
            sqlCmd.AppendLine("BEGIN");
            sqlCmd.AppendLine("INSERT [dbo].[Rapporter] ([Company], [ReportType], [ReportGroup], [DocumentType], [ReportName], [NumCopies], [AllowEdit], [FileInUse]) VALUES (@MyField, 0, 0, 0, N'Balance', 1, 1, 1)");
            sqlCmd.AppendLine("END");

            sqlCmd.AppendLine("IF NOT EXISTS (SELECT * FROM [Rapporter] WHERE [Rapporter].[Company] = @MyField");
            sqlCmd.AppendLine("AND [Rapporter].[ReportName] = 'Kassekladde')");
            sqlCmd.AppendLine("BEGIN");
            sqlCmd.AppendLine("INSERT [dbo].[Rapporter] ([Company], [ReportType], [ReportGroup], [DocumentType], [ReportName], [NumCopies], [AllowEdit], [FileInUse]) VALUES (@MyField, 1, 0, 0, N'Kassekladde', 1, 1, 1)");
            sqlCmd.AppendLine("END");

            sqlCmd.AppendLine("IF NOT EXISTS (SELECT * FROM [Rapporter] WHERE [Rapporter].[Company] = @MyField");
            sqlCmd.AppendLine("AND [Rapporter].[ReportName] = 'FinKontoSpec')");
            sqlCmd.AppendLine("BEGIN");
            sqlCmd.AppendLine("INSERT [dbo].[Rapporter] ([Company], [ReportType], [ReportGroup], [DocumentType], [ReportName], [NumCopies], [AllowEdit], [FileInUse]) VALUES (@MyField, 1, 0, 0, N'FinKontoSpec', 1, 1, 1)");
            sqlCmd.AppendLine("END");

            // This is the last of nine guarded inserts: seven report names, two of them for two
            // document types each.
            sqlCmd.AppendLine("IF NOT EXISTS (SELECT * FROM [Rapporter] WHERE [Rapporter].[Company] = @MyField");
            sqlCmd.AppendLine("AND [Rapporter].[ReportName] = 'DebSaldoliste')");
            sqlCmd.AppendLine("BEGIN");
            sqlCmd.AppendLine("INSERT [dbo].[Rapporter] ([Company], [ReportType], [ReportGroup], [DocumentType], [ReportName], [NumCopies], [AllowEdit], [FileInUse]) VALUES (@MyField, 1, 0, 0, N'DebSaldoliste', 1, 1, 1)");
            sqlCmd.AppendLine("END");

            // The fetch at the bottom of the loop moves to the next company; without it
            // @@FETCH_STATUS would stay 0 and the loop would not end.
            sqlCmd.AppendLine("FETCH NEXT FROM @MyCursor");
            sqlCmd.AppendLine("INTO @MyField");
            sqlCmd.AppendLine("END;");
            // Closing and deallocating frees the server-side cursor before the batch ends.
            sqlCmd.AppendLine("CLOSE @MyCursor;");
            sqlCmd.AppendLine("DEALLOCATE @MyCursor;");
            sqlCmd.AppendLine("END;");

            // The using block disposes the connection even when Open or the batch throws.
            using (SqlConnection conni = new SqlConnection(GlobalVar.ConnectionString))
            {
                try
                {
                    conni.Open();
                    icmd.CommandType = CommandType.Text;
                    icmd.CommandText = sqlCmd.ToString();
                    icmd.Connection = conni;
                    // The batch runs without an explicit transaction, so rows inserted before a
                    // later error in the same batch stay in the table.
                    icmd.ExecuteNonQuery();
                    cres = true;
                }
                catch (Exception d)
                {
                    cres = false;
                    // The error goes to the user as a message box rather than up the stack, so
                    // callers must check the returned bool.
                    MessageBox.Show("Error in update of table " + d.Message);
                }
                finally
                {
                    icmd.Dispose();
                }
            }
            return cres;
        }

        /// <summary>Create Report for all Companies</summary>
        public bool CreateRapporterForAllCompany()
        {
            // Builds the same nine guarded inserts as CreateRapporterForOneCompany, run for every
            // company in FIRMINFO instead of one.
            bool cres = false;
            SqlCommand icmd = new SqlCommand();
            StringBuilder sqlCmd = new StringBuilder();
            sqlCmd.AppendLine("DECLARE @MyCursor CURSOR;");
            sqlCmd.AppendLine("DECLARE @MyField INT;");
            sqlCmd.AppendLine("BEGIN");
            // With no WHERE clause the cursor visits up to 1000 FIRMINFO rows, so companies past
            // the first 1000 returned are not seeded in one call.
            sqlCmd.AppendLine("SET @MyCursor = CURSOR FOR SELECT TOP 1000 [Company] from [FIRMINFO]");
            sqlCmd.AppendLine("");
            sqlCmd.AppendLine("OPEN @MyCursor");
            sqlCmd.AppendLine("FETCH NEXT FROM @MyCursor");
            sqlCmd.AppendLine("INTO @MyField");
            sqlCmd.AppendLine("WHILE @@FETCH_STATUS = 0");
            sqlCmd.AppendLine("BEGIN");

            // The guarded inserts match those of the single-company version line for line, so a
            // change to one report's defaults has to be made in both methods.
            sqlCmd.AppendLine("IF NOT EXISTS (SELECT * FROM [Rapporter] WHERE [Rapporter].[Company] = @MyField");
            sqlCmd.AppendLine("AND [Rapporter].[ReportName] = 'DebitorFakKre'");
            sqlCmd.AppendLine("AND [Rapporter].[DocumentType] = '4')");
            sqlCmd.AppendLine("BEGIN");
            sqlCmd.AppendLine("INSERT [dbo].[Rapporter] ([Company], [ReportType], [ReportGroup], [DocumentType], [ReportName], [NumCopies], [AllowEdit], [FileInUse]) VALUES (@MyField, 1, 1, 4, N'DebitorFakKre', 1, 1, 1)");
            sqlCmd.AppendLine("END");

            sqlCmd.AppendLine("IF NOT EXISTS (SELECT * FROM [Rapporter] WHERE [Rapporter].[Company] = @MyField");
            sqlCmd.AppendLine("AND [Rapporter].[ReportName] = 'DebitorFakKre'");
            sqlCmd.AppendLine("AND [Rapporter].[DocumentType] = '5')");
            sqlCmd.AppendLine("BEGIN");
            sqlCmd.AppendLine("INSERT [dbo].[Rapporter] ([Company], [ReportType], [ReportGroup], [DocumentType], [ReportName], [NumCopies], [AllowEdit], [FileInUse]) VALUES (@MyField, 1, 1, 5, N'DebitorFakKre', 1, 1, 1)");
            sqlCmd.AppendLine("END");

            sqlCmd.AppendLine("IF NOT EXISTS (SELECT * FROM [Rapporter] WHERE [Rapporter].[Company] = @MyField");
            sqlCmd.AppendLine("AND [Rapporter].[ReportName] = 'KreditorFakKre'");
            sqlCmd.AppendLine("AND [Rapporter].[DocumentType] = '4')");
            sqlCmd.AppendLine("BEGIN");
            sqlCmd.AppendLine("INSERT [dbo].[Rapporter] ([Company], [ReportType], [ReportGroup], [DocumentType], [ReportName], [NumCopies], [AllowEdit], [FileInUse]) VALUES (@MyField, 1, 2, 4, N'KreditorFakKre', 1, 1, 1)");
            sqlCmd.AppendLine("END");

            sqlCmd.AppendLine("IF NOT EXISTS (SELECT * FROM [Rapporter] WHERE [Rapporter].[Company] = @MyField");
            sqlCmd.AppendLine("AND [Rapporter].[ReportName] = 'KreditorFakKre'");
            sqlCmd.AppendLine("AND [Rapporter].[DocumentType] = '5')");
            sqlCmd.AppendLine("BEGIN");
            sqlCmd.AppendLine("INSERT [dbo].[Rapporter] ([Company], [ReportType], [ReportGroup], [DocumentType], [ReportName], [NumCopies], [AllowEdit], [FileInUse]) VALUES (@MyField, 1, 2, 5, N'KreditorFakKre', 1, 1, 1)");
            sqlCmd.AppendLine("END");

            // As in the single-company batch, the five reports without a document type are matched
            // by company and name only.
            sqlCmd.AppendLine("IF NOT EXISTS (SELECT * FROM [Rapporter] WHERE [Rapporter].[Company] = @MyField");
            sqlCmd.AppendLine("AND [Rapporter].[ReportName] = 'Momsafr')");
            sqlCmd.AppendLine("BEGIN");
            sqlCmd.AppendLine("INSERT [dbo].[Rapporter] ([Company], [ReportType], [ReportGroup], [DocumentType], [ReportName], [NumCopies], [AllowEdit], [FileInUse]) VALUES (@MyField, 1, 0, 0, N'Momsafr', 1, 1, 1)");
            sqlCmd.AppendLine("END");

            sqlCmd.AppendLine("IF NOT EXISTS (SELECT * FROM [Rapporter] WHERE [Rapporter].[Company] = @MyField");
            sqlCmd.AppendLine("AND [Rapporter].[ReportName] = 'Balance')");
            sqlCmd.AppendLine("BEGIN");
            sqlCmd.AppendLine("INSERT [dbo].[Rapporter] ([Company], [ReportType], [ReportGroup], [DocumentType], [ReportName], [NumCopies], [AllowEdit], [FileInUse]) VALUES (@MyField, 0, 0, 0, N'Balance', 1, 1, 1)");
            sqlCmd.AppendLine("END");

            sqlCmd.AppendLine("IF NOT EXISTS (SELECT * FROM [Rapporter] WHERE [Rapporter].[Company] = @MyField");
            sqlCmd.AppendLine("AND [Rapporter].[ReportName] = 'Kassekladde')");
            sqlCmd.AppendLine("BEGIN");
            sqlCmd.AppendLine("INSERT [dbo].[Rapporter] ([Company], [ReportType], [ReportGroup], [DocumentType], [ReportName], [NumCopies], [AllowEdit], [FileInUse]) VALUES (@MyField, 1, 0, 0, N'Kassekladde', 1, 1, 1)");
            sqlCmd.AppendLine("END");

            sqlCmd.AppendLine("IF NOT EXISTS (SELECT * FROM [Rapporter] WHERE [Rapporter].[Company] = @MyField");
            sqlCmd.AppendLine("AND [Rapporter].[ReportName] = 'FinKontoSpec')");
            sqlCmd.AppendLine("BEGIN");
            sqlCmd.AppendLine("INSERT [dbo].[Rapporter] ([Company], [ReportType], [ReportGroup], [DocumentType], [ReportName], [NumCopies], [AllowEdit], [FileInUse]) VALUES (@MyField, 1, 0, 0, N'FinKontoSpec', 1, 1, 1)");
            sqlCmd.AppendLine("END");

            sqlCmd.AppendLine("IF NOT EXISTS (SELECT * FROM [Rapporter] WHERE [Rapporter].[Company] = @MyField");
            sqlCmd.AppendLine("AND [Rapporter].[ReportName] = 'DebSaldoliste')");
            sqlCmd.AppendLine("BEGIN");
            sqlCmd.AppendLine("INSERT [dbo].[Rapporter] ([Company], [ReportType], [ReportGroup], [DocumentType], [ReportName], [NumCopies], [AllowEdit], [FileInUse]) VALUES (@MyField, 1, 0, 0, N'DebSaldoliste', 1, 1, 1)");
            sqlCmd.AppendLine("END");

            // Advances to the next company; the loop ends when FETCH finds no more rows.
            sqlCmd.AppendLine("FETCH NEXT FROM @MyCursor");
            sqlCmd.AppendLine("INTO @MyField");
            sqlCmd.AppendLine("END;");
            sqlCmd.AppendLine("CLOSE @MyCursor;");
            sqlCmd.AppendLine("DEALLOCATE @MyCursor;");
            sqlCmd.AppendLine("END;");

            // Connection handling and error reporting are the same as in
            // CreateRapporterForOneCompany: true on success, false plus a message box on any
            // exception.
            using (SqlConnection conni = new SqlConnection(GlobalVar.ConnectionString))
            {
                try
                {
                    conni.Open();
                    icmd.CommandType = CommandType.Text;
                    icmd.CommandText = sqlCmd.ToString();
                    icmd.Connection = conni;
                    icmd.ExecuteNonQuery();
                    cres = true;
                }
                catch (Exception d)
                {
                    cres = false;
                    MessageBox.Show("Error in update of table " + d.Message);
                }
                finally
                {
                    icmd.Dispose();
                }
            }
            return cres;
        }

        /// <summary>
        /// Henter alle indbetalingsarter.
        /// </summary>
        public DataTable get_all_indbetal_art(SqlDataAdapter da)
        {
            // The returned table is named "IndbetalArtDef" and holds every column of every row,
            // ordered by ArtEnumId.
            DataTable dt = new DataTable("IndbetalArtDef");

            // Clearing parameters first keeps any left from an earlier query on the same adapter
            // from going along with this parameterless text query.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM IndbetalArtDef ORDER BY ArtEnumId";
            // Fill opens and closes the adapter's connection by itself if it is closed; exceptions
            // from the query reach the caller.
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Henter alle Dimensions fra aktivt firma.
        /// </summary>
        public DataTable get_dimensioner(SqlDataAdapter da)
        {
            // Returns all dimension rows for the company in GlobalVar.ActiveId, sorted ascending
            // by Sortering.
            DataTable dt = new DataTable("Dimensioner");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // The company filter is read from GlobalVar at call time, so the result follows
            // whichever company is active when the method runs.
            da.SelectCommand.CommandText = "SELECT * FROM Dimensioner WHERE Company = " + GlobalVar.ActiveId.ToString() + " ORDER BY Sortering Asc ";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Henter værdierne for den valgte indbetalingsart.
        /// </summary>
        /// <param name="_paymentMethodId">Nummer på valgt indbetalingsart</param>
        /// <param name="_paytype">Find Indbetalingsarten som return string</param>
        /// <param name="_antalDebKonto">Antal debkonto tilladt ved opdatering af Paymentfiles</param>
        /// <param name="_antalFaktura">Antal Faktura tilladt ved opdatering af Paymentfiles</param>
        /// <param name="_antalMax">Antal faktura max. tilladt ved opdatering af Paymentfiles</param>
        /// <param name="_creditorNo">CreditorNo findes som string</param>
        public void GetPaymentMethodValues(int _paymentMethodId, ref string _paytype, ref int _antalDebKonto, ref int _antalFaktura, ref int _antalMax, ref string _creditorNo)
        {
            // Uses the class's da rather than a passed adapter, and writes its results only
            // through the five ref arguments.
            DataTable dt = new DataTable("DebIndbetal");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Only the DebIndbetal row with the given Id and OcrLinje '1' is joined to its
            // IndbetalArtDef entry to get the ArtEnumDesc text.
            da.SelectCommand.CommandText = "SELECT ind.*, def.ArtEnumDesc FROM DebIndbetal ind JOIN IndbetalArtDef def ON def.ArtEnumId=ind.OcrArtId WHERE ind.Id=" + _paymentMethodId.ToString() + " AND ind.OcrLinje='1'";
            da.Fill(dt);
            // Only the first matching row is read; any further rows are ignored.
            if (dt.Rows.Count > 0)
            {
                // All five outputs are filled from one row, and any failure sends the whole set
                // back to blanks.
                try
                {
                    _paytype = dt.Rows[0]["ArtEnumDesc"].ToString();
                    // int.Parse throws on an empty or non-numeric value, e.g. a NULL AntalDebKonto
                    // whose ToString is "", which moves control to the catch.
                    _antalDebKonto = int.Parse(dt.Rows[0]["AntalDebKonto"].ToString());
                    _antalFaktura = int.Parse(dt.Rows[0]["AntalFaktura"].ToString());
                    _antalMax = int.Parse(dt.Rows[0]["AntalMax"].ToString());
                    _creditorNo = dt.Rows[0]["CreditorNoOCR"].ToString();
                }
                catch
                {
                    // Resetting all five outputs here also wipes values that were assigned before
                    // the failing parse, so the caller never gets a half-filled set.
                    _paytype = "";
                    _antalDebKonto = 0;
                    _antalFaktura = 0;
                    _antalMax = 0;
                    _creditorNo = "";
                }
            }
            else
            {
                // No matching row gives the same blank result as a parse failure: empty strings
                // and zero counts.
                _paytype = "";
                _antalDebKonto = 0;
                _antalFaktura = 0;
                _antalMax = 0;
                _creditorNo = "";
            }
        }

        /// <summary>
        /// Check at lagerkoden passer til ens vare i stykliste.
        /// </summary>
        public bool CheckStyklisteLagerKode(string _hovedVareNr, int _hovedVareNrLagerkode)
        {
            // Starts true and only ever turns false, so the result is true only when every
            // component passes.
            bool cres = true;
            try
            {
                DataTable sCheck;
                DataTable danAllNull;
                using (db_conn conne = new db_conn())
                {
                    // Both bill-of-materials queries share one db_conn, which is disposed when the
                    // using block ends.
                    sCheck = db_assemble_product_func.get_all_assemble_products(_hovedVareNr, conne.da);
                    danAllNull = db_assemble_product_func.get_all_assemble_products_null(_hovedVareNr, conne.da);
                    // The check runs only when the list has components and the second query
                    // returns no rows; an empty list counts as a failure, not a pass.
                    if (sCheck.Rows.Count > 0 && danAllNull.Rows.Count == 0)
                    {
                        foreach (DataRow dr in sCheck.Rows)
                        {
                            try
                            {
                                // Casting an int to Lagerkoder never fails; a value with no named
                                // member prints as its number through ToString.
                                Lagerkoder kind = (Lagerkoder)0;
                                kind = (Lagerkoder)_hovedVareNrLagerkode;
                                string hovedVareKindName = kind.ToString();                            
                                string styklisteVarenr = dr["VareNr"].ToString();
   
                                DataTable dtTjekVares = new DataTable();
                                // Each component is looked up by its item number in the product
                                // table through the same adapter.
                                dtTjekVares = db_products_func.get_product_by_product_no(styklisteVarenr, true, conne.da);

                                if (dtTjekVares.Rows.Count >= 1)
                                {
                                    // int.TryParse sets its out value to 0 on failure, so an empty
                                    // or non-numeric Lagerkode ends up as 0, not -1.
                                    int styk_LagerKode = -1;
                                    int.TryParse(dtTjekVares.Rows[0]["Lagerkode"].ToString(), out styk_LagerKode);
                                    int styk_VareType = -1;
                                    int.TryParse(dtTjekVares.Rows[0]["VareType"].ToString(), out styk_VareType);
                                    // VareType is cast the same way; a value that fails to parse
                                    // becomes 0.
                                    LagerVareTyper sVareTyper = (LagerVareTyper)styk_VareType;

                                    // A stock-code mismatch counts only for components that are
                                    // not of type Tjenesteydelse, so service lines are never
                                    // checked against the main item.
                                    if (styk_LagerKode != _hovedVareNrLagerkode && sVareTyper != LagerVareTyper.Tjenesteydelse)
                                    {
                                        string styk_Lagerkodename = "";
                                        // The "Ukendt" name is used only for a negative stored
                                        // stock code, because a parse failure yields 0.
                                        if (styk_LagerKode >= 0)
                                        {
                                            Lagerkoder kind1 = (Lagerkoder)0;
                                            kind1 = (Lagerkoder)styk_LagerKode;
                                            styk_Lagerkodename = kind1.ToString();
                                        }
                                        else
                                            styk_Lagerkodename = "Ukendt";

                                        cres = false;
                                        // Yes stops the loop; No goes on to check the remaining
                                        // components, but the result stays false either way.
                                        if(MessageBoxLandaro.Show("Stykliste fejl!",
                                            "Tjek af lagermodel i stykliste fejlede!" + "\n\n" +
                                            "Tjek styklisten, og prøv igen!" + "\n\n" +
                                            styklisteVarenr + " har lagermodel [" + styk_Lagerkodename + "]" + "\n" +
                                            "Hovedvaren har lagermodel [" + hovedVareKindName + "]" + "\n\n" +
                                            "Afbryd tjek!", "www.vendor.example", "Fejl!", MessageBoxButtons.YesNo, 
                                            MessageBoxIcon.Hand) == DialogResult.Yes)
                                        break;

                                    }
                                }
                                else
                                {
                                    // A component missing from the product table always stops the
                                    // check with false.
                                    MessageBoxLandaro.Show("Stykliste fejl!",
                                        "Tjek af lagermodel i stykliste fejlede!" + "\n\n" +
                                        "Tjek styklisten, og prøv igen!" + "\n\n" +
                                        styklisteVarenr + " findes ikke!", "www.vendor.example", "Fejl!", MessageBoxButtons.OK,
                                       MessageBoxIcon.Hand);
                                    cres = false;
                                    break;
                                }
                            }
                            catch
                            {
                                // Any exception while checking one component, such as a missing
                                // column, shows the generic message and stops the loop.
                                MessageBoxLandaro.Show("Stykliste fejl!",
                                    "Tjek af lagermodel i stykliste fejlede!" + "\n\n" +
                                    "Tjek styklisten, og prøv igen!", "www.vendor.example", "Fejl!", MessageBoxButtons.OK,
                                    MessageBoxIcon.Hand);
                                cres = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Reached when the list is empty or the second query found rows; the user
                        // gets the generic error and the result is false.
                        MessageBoxLandaro.Show("Stykliste fejl!",
                            "Tjek af lagermodel i stykliste fejlede!" + "\n\n" +
                            "Tjek styklisten, og prøv igen!", "www.vendor.example", "Fejl!", MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
                        cres = false;
                    }
                }
            }
            catch
            {
                // Catches failures outside the loop, such as a failed connection or query, with
                // the same message and a false result.
                MessageBoxLandaro.Show("Stykliste fejl!",
                            "Tjek af lagermodel i stykliste fejlede!" + "\n\n" +
                            "Tjek styklisten, og prøv igen!", "www.vendor.example", "Fejl!", MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
                cres = false;
            }
            return cres;
        }

        /// <summary>
        /// Beregn styklisten vareIndSum og opdater Tabelen Assemble med reults.
        /// </summary>
        public decimal CalculateKostPrisStykliste(string _hovedVareNr)
        {
            // Returns the sum over components of Antal times StdKost, each product rounded to two
            // decimals, or 0 on any failure.
            decimal cres = 0.0m;
            try
            {
                DataTable sCheck;
                DataTable danAllNull;

                using (db_conn conne = new db_conn())
                {
                    sCheck = db_assemble_product_func.get_all_assemble_products(_hovedVareNr, conne.da);
                    danAllNull = db_assemble_product_func.get_all_assemble_products_null(_hovedVareNr, conne.da);
                    // Same precondition as CheckStyklisteLagerKode: at least one component and no
                    // rows from the second query.
                    if (sCheck.Rows.Count > 0 && danAllNull.Rows.Count == 0)
                    {
                        // i mirrors the foreach position, because it grows once per completed row
                        // and the loop breaks on the first failure, so sCheck.Rows[i] is always
                        // the current dr.
                        int i = 0;
                        foreach (DataRow dr in sCheck.Rows)
                        {
                            try
                            {
                                string styklisteVarenr = dr["VareNr"].ToString();

                                DataTable dtTjekVares = new DataTable();
                                // Unit, cost and sale price are taken fresh from the product table
                                // for each component.
                                dtTjekVares = db_products_func.get_product_by_product_no(styklisteVarenr, true, conne.da);

                                if (dtTjekVares.Rows.Count >= 1)
                                {
                                    decimal stdKost = 0.0m;
                                    // decimal.TryParse leaves 0 on failure, so a blank StdKost
                                    // adds nothing to the total instead of stopping the
                                    // calculation.
                                    decimal.TryParse(dtTjekVares.Rows[0]["StdKost"].ToString(), out stdKost);

                                    decimal stdSalgspris = 0.0m;
                                    decimal.TryParse(dtTjekVares.Rows[0]["StdSalg"].ToString(), out stdSalgspris);

                                    // The component row takes the product's purchase unit and its
                                    // cost and sale price rounded to two decimals, rounding
                                    // midpoints away from zero.
                                    sCheck.Rows[i]["Enhed"] = dtTjekVares.Rows[0]["Enhedkøb"];
                                    sCheck.Rows[i]["StdKost"] = Math.Round(stdKost, 2, MidpointRounding.AwayFromZero);
                                    sCheck.Rows[i]["StdSalg"] = Math.Round(stdSalgspris, 2, MidpointRounding.AwayFromZero);

                                    //Update Linje i tabellen
                                    sCheck.AcceptChanges();
                                    // The current row is sent to DbFunctionsAll.DoUpdate with the
                                    // index, a count of 1, true and the key column "Id"; the
                                    // returned value is not used.
                                    int res = DbFunctionsAll.DoUpdate(sCheck, i, 1, true, "Id");
                                    i++;
                                    
                                    decimal antalr = 0.0m;
                                    decimal.TryParse(dr["Antal"].ToString(), out antalr);
                                    // The sum uses the unrounded stdKost, e.g. Antal 2.5 and
                                    // StdKost 10.333 give round(25.8325) = 25.83, while the row
                                    // itself stores 10.33.
                                    cres = cres + Math.Round((antalr * stdKost), 2, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    MessageBoxLandaro.Show("Stykliste fejl!",
                                        "Beregning af stykliste fejlede!" + "\n\n" +
                                        "Tjek styklisten, og prøv igen!" + "\n\n" +
                                        styklisteVarenr + " findes ikke!", "www.vendor.example", "Fejl!", MessageBoxButtons.OK,
                                       MessageBoxIcon.Hand);
                                    // A missing product resets the total to 0 and stops, but rows
                                    // already passed to DoUpdate for earlier components stay
                                    // written.
                                    cres = 0.0m;
                                    break;
                                }
                            }
                            catch
                            {
                                MessageBoxLandaro.Show("Stykliste fejl!",
                                    "Beregning af stykliste fejlede!" + "\n\n" +
                                    "Tjek styklisten, og prøv igen!", "www.vendor.example", "Fejl!", MessageBoxButtons.OK,
                                    MessageBoxIcon.Hand);
                                // Any exception inside the loop also discards the partial sum and
                                // returns 0.
                                cres = 0.0m;
                                break;
                            }
                        }
                    }
                    else
                    {
                        MessageBoxLandaro.Show("Stykliste fejl!",
                            "Beregning af stykliste fejlede!" + "\n\n" +
                            "Tjek styklisten, og prøv igen!", "www.vendor.example", "Fejl!", MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
                        // An empty list, or rows from the second query, gives 0 without touching
                        // any row.
                        cres = 0.0m;
                    }
                }
            }
            catch
            {
                MessageBoxLandaro.Show("Stykliste fejl!",
                            "Beregning af stykliste fejlede!" + "\n\n" +
                            "Tjek styklisten, og prøv igen!", "www.vendor.example", "Fejl!", MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
                // Connection or query failures outside the loop also end in 0 and a message box.
                cres = 0.0m;
            }
            return cres;
        }

        /// <summary>
        /// Beregn styklisten vareIndSum og opdater Tabelen Assemble med reults.
        /// </summary>
        public decimal CalculateKostPrisStykliste(string _hovedVareNr, ref DataTable _dt)
        {
            // Does the same work as the single-argument overload and also hands the updated
            // component table back through _dt.
            decimal cres = 0.0m;
            DataTable dts = new DataTable();
            try
            {
                using (db_conn conne = new db_conn())
                {
                    dts = db_assemble_product_func.get_all_assemble_products(_hovedVareNr, conne.da);
                    DataTable danAllNull = db_assemble_product_func.get_all_assemble_products_null(_hovedVareNr, conne.da);
                    // Same precondition as the other overload: components must exist and the
                    // second query must return no rows.
                    if (dts.Rows.Count > 0 && danAllNull.Rows.Count == 0)
                    {
                        // As above, i tracks the row being enumerated, so dts.Rows[i] and dr refer
                        // to the same row.
                        int i = 0;
                        foreach (DataRow dr in dts.Rows)
                        {
                            try
                            {
                                string styklisteVarenr = dr["VareNr"].ToString();
                                DataTable dtTjekVares = new DataTable();
                                dtTjekVares = db_products_func.get_product_by_product_no(styklisteVarenr, true, conne.da);

                                if (dtTjekVares.Rows.Count >= 1)
                                {
                                    decimal stdKost = 0.0m;
                                    decimal.TryParse(dtTjekVares.Rows[0]["StdKost"].ToString(), out stdKost);

                                    decimal stdSalgspris = 0.0m;
                                    decimal.TryParse(dtTjekVares.Rows[0]["StdSalg"].ToString(), out stdSalgspris);

                                    // The row values written here are what the caller receives in
                                    // _dt, including when a later component fails.
                                    dts.Rows[i]["Enhed"] = dtTjekVares.Rows[0]["Enhedkøb"];
                                    dts.Rows[i]["StdKost"] = Math.Round(stdKost, 2, MidpointRounding.AwayFromZero);
                                    dts.Rows[i]["StdSalg"] = Math.Round(stdSalgspris, 2, MidpointRounding.AwayFromZero);

                                    //Update Linje i tabellen
                                    dts.AcceptChanges();
                                    // Each completed row is passed to DoUpdate at once, before the
                                    // next component is looked up.
                                    int res = DbFunctionsAll.DoUpdate(dts, i, 1, true, "Id");
                                    i++;

                                    decimal antalr = 0.0m;
                                    decimal.TryParse(dr["Antal"].ToString(), out antalr);
                                    // The total adds each quantity times the unrounded cost,
                                    // rounded to two decimals per line.
                                    cres = cres + Math.Round((antalr * stdKost), 2, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    MessageBoxLandaro.Show("Stykliste fejl!",
                                        "Beregning af stykliste fejlede!" + "\n\n" +
                                        "Tjek styklisten, og prøv igen!" + "\n\n" +
                                        styklisteVarenr + " findes ikke!", "www.vendor.example", "Fejl!", MessageBoxButtons.OK,
                                       MessageBoxIcon.Hand);
                                    // A missing product gives 0, yet the loop's partly updated
                                    // table is still copied to _dt below.
                                    cres = 0.0m;
                                    break;
                                }
                            }
                            catch
                            {
                                MessageBoxLandaro.Show("Stykliste fejl!",
                                    "Beregning af stykliste fejlede!" + "\n\n" +
                                    "Tjek styklisten, og prøv igen!", "www.vendor.example", "Fejl!", MessageBoxButtons.OK,
                                    MessageBoxIcon.Hand);
                                // An exception on one component also breaks with 0 and keeps the
                                // rows updated so far in dts.
                                cres = 0.0m;
                                break;
                            }
                        }
                    }
                    else
                    {
                        MessageBoxLandaro.Show("Stykliste fejl!",
                            "Beregning af stykliste fejlede!" + "\n\n" +
                            "Tjek styklisten, og prøv igen!", "www.vendor.example", "Fejl!", MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
                        // When the precondition fails, _dt still receives the list as read,
                        // without any updates.
                        cres = 0.0m;
                    }
                }
            }
            catch
            {
                MessageBoxLandaro.Show("Stykliste fejl!",
                            "Beregning af stykliste fejlede!" + "\n\n" +
                            "Tjek styklisten, og prøv igen!", "www.vendor.example", "Fejl!", MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
                cres = 0.0m;
                // Only a failure outside the loop replaces dts with an empty table, so the caller
                // gets no rows in that case.
                dts = new DataTable();
            }
            // Copy hands the caller an independent table with the same schema and rows, so later
            // changes to it do not reach dts.
            _dt = dts.Copy();
            return cres;
        }

        /// <summary>
        /// Finder Std Kostpris
        /// </summary>
        public decimal GetVareStdKostPris(string _VareNr)
        {
            // Returns the StdKost of the item with the given number, or 0 when no row exists or
            // the read fails.
            DataTable dt = new DataTable();
            clsConnectSqlServer cs = new clsConnectSqlServer();
            clsSingleQuote esq = new clsSingleQuote();
            // The item number goes in as a VarChar parameter, so it is passed as a value and not
            // spliced into the SQL text.
            SqlCommand cmd = new SqlCommand("SELECT StdKost FROM Vare WHERE VareNr = @VareNr ", cs.sqlCon);
            SqlParameter paramB = cmd.Parameters.Add("@VareNr", SqlDbType.VarChar);
            paramB.Direction = ParameterDirection.Input;
            paramB.Value = _VareNr;

            decimal stdKost = 0.0m;

            try
            {                
                // The connection is opened only inside the try, so a failed connect is logged and
                // returns 0 like any other error.
                cs.connect();            
                cmd.Connection = cs.sqlCon;
                SqlDataReader drs1 = cmd.ExecuteReader();
                // Only the first row is read; if the item is missing the default 0 stays.
                if (drs1.HasRows)
                {
                    drs1.Read();
                    // GetDecimal throws on a NULL StdKost, which lands in the catch and returns 0
                    // after logging.
                    stdKost = drs1.GetDecimal(drs1.GetOrdinal("StdKost"));
                }        
                return stdKost;
            }
            catch (Exception ex)
            {
                // The log key is the current time text with slashes and spaces turned into
                // underscores and colons removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GlobalFunctions.cs GetVareStdKostPris (#SQLconnect)", ex, "");
                return stdKost;
            }
            finally
            {
                // finally runs after either return, so the connection is closed and the command
                // disposed on both paths.
                cs.disConnect();
                cmd.Dispose();
            }
        }

        /// <summary>
        /// Finder ikke ophaevet udligning
        /// </summary>
        private DataTable FindUdligningerIkkeOphaevet(DataTable _dtUdl, long _postRef)
        {
            // Returns the rows of _dtUdl whose PostRef matches and whose Ophaevet is false, always
            // as a table with _dtUdl's columns.
            DataTable dtSpec = new DataTable();
            try
            {
                // PostRef is compared as a quoted string, and Ophaevet='false' matches a boolean
                // column set to false.
                DataRow[] dr = _dtUdl.Select("PostRef='" + _postRef.ToString() + "' AND Ophaevet='false'");
                // CopyToDataTable throws when the row array is empty, so the no-match case is
                // handled separately below.
                if (dr.Length > 0)
                    dtSpec = dr.CopyToDataTable<DataRow>();
                else
                {
                    // Copy followed by Clear gives a table with the same columns and no rows, so
                    // callers can work on it without checking for null.
                    dtSpec = _dtUdl.Copy();
                    dtSpec.Clear();
                }
            }
            catch
            {
                // A bad filter, such as a missing column, gives the same empty table with the
                // source's columns.
                dtSpec =_dtUdl.Copy();
                dtSpec.Clear();
            }
            return dtSpec;
        }

        /// <summary>
        /// SumUdlignetPostId
        /// </summary>
        private decimal SumUdlignetPostId(string _collunmName, DataTable _dtSum)
        {
            // Returns the column total of _dtSum, or 0 when the table has no rows or the sum
            // cannot be computed.
            decimal resSum = 0.0m;
            try
            {
                // The column name goes into the expression without brackets, so a name with spaces
                // or special characters makes Compute throw and the method returns 0.
                object tt = _dtSum.Compute("Sum(" + _collunmName + ")", "");
                resSum = 0.0m;
                // An empty table sums to DBNull, whose ToString is "", so TryParse fails and
                // resSum stays 0.
                decimal.TryParse(tt.ToString(), out resSum);
            }
            catch
            {
                // Any expression error, such as an unknown or non-numeric column, gives 0 rather
                // than an exception.
                resSum = 0.0m;
            }
            return resSum;
        }
        #endregion
    }
}
