/*
 * Builds project lines for one document header and hands each new line to a database insert as
 * soon as it is made. It first loads the lines already stored for the header id so that new line
 * numbers continue from them. Next it turns each row of the temp-lines table whose LineType is
 * text, item or account into a line, filling prices, totals and tax from item, account and header
 * lookups. Last, it copies each row of the module-lines table as it is. One running line number
 * and one out flag are shared by both passes; a failure clears the flag, stops its pass and skips
 * any later pass. The loaded table, now holding old and new rows, is returned.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

using Landaro.Utilities;
using Landaro.Functions;
using Landaro.DAL;


namespace Landaro.Functions
{
    public partial class GlobalFunctions : IDisposable
    {

        #region CreateProjectLinesFromModule
        /// <summary>
        /// Returns the temporary project-line table for _Hvd_id with the new rows appended.
        /// _dtFakHvd_tmp is read only through its first row, which supplies LeveringsDato,
        /// FakKundeGruppe, DebPrisKode and MomsPct. _okCreate reports whether every pass that ran
        /// finished without an exception. _sqlType picks the insert call for each row; a value
        /// other than Normal or TransactionTracking still adds rows to the returned table but makes
        /// no insert call.
        /// </summary>
        public DataTable CreateProjectLinesFromModule(DataTable _dtFakHvd_tmp, DataTable _dtLinesFromModule, DataTable _dtTempLines,
            WorkOrdreCreatedFrom _createdFrom, int _bilagsNr, int _Hvd_id, SqlConnectTranactionsType _sqlType, out Boolean _okCreate)
        {
            // An out parameter must be assigned on every path, and starting at false means a
            // failure in the initial load makes the method report no success.
            _okCreate = false;

            // Replaces any sales, consumption or stock account that the sales-account lookup
            // leaves blank on item lines. It also replaces all three when that lookup throws.
            string SalgskontiFinansNr = ""; 
            
            
            // The per-row values below are assigned again at the top of each loop pass, so nothing
            // from one temp row carries into the next.
            string m_VareBetegnelse = ""; 
            string m_VareNr = "";
            string m_EkspNr = "";
            
            decimal m_VareAntal = 0.00M;
            decimal m_VarePris = 0.00M;
            decimal m_VareRabat = 0.00M;
            
            // art_id, list_price, employee_id and lineDate are read with TryParse, which sets the
            // target to 0 or DateTime.MinValue when parsing fails. A blank cell therefore becomes
            // the "not given" value that the later fallbacks test for.
            int m_art_id = 0;
            decimal list_pris = 0.00M;
            decimal m_KostPris = 0.00M;

            string m_KreBilagsNr = "";
            int m_employeeid = 0;
            DateTime m_linedate = DateTime.Today;


            FakturaLineTypes m_linetype = FakturaLineTypes.Tekst;


            // Replaced by the loaded table. If that load throws, this empty table is returned and
            // both passes are skipped, because _okCreate stays false.
            DataTable dt_Proj_lin_tmp = new DataTable();
            int linienr = 0;
            try
            {
                // Loads the lines already stored for this header id. New rows are added to this
                // same table, so its columns set what each new row must fill.
                dt_Proj_lin_tmp = DBProjbilagFunc.Get_Projlin_Tmp_ById(_Hvd_id);

                linienr = 0;
                if (dt_Proj_lin_tmp.Rows.Count > 0)
                {
                    int newline;
                    // The next number continues from the LinieNr of the last loaded row, not the
                    // largest one: with rows numbered 0, 1, 2 the first new line gets 3. If that
                    // LinieNr does not parse, TryParse leaves 0 and numbering goes on from 1; an
                    // empty table starts at 0.
                    int.TryParse(dt_Proj_lin_tmp.Rows[dt_Proj_lin_tmp.Rows.Count - 1]["LinieNr"].ToString(), out newline);
                    linienr = newline + 1;
                }
                else
                {
                    linienr = 0;
                }

                // Reached only when the load and the numbering step succeed, and this flag gates
                // both passes below.
                _okCreate = true;
            }
            catch
            {
                // A failure here skips both passes. The return value is then the empty starting
                // table, or the loaded table if only the line-number step failed.
                _okCreate = false;
            }


            // First pass: each temp row becomes one new line, in table order. Any exception not
            // caught by an inner try ends the whole pass. Rows already added and inserted stay,
            // later rows are dropped, and _okCreate turns false, which also skips the module pass.
            if (_okCreate && _dtTempLines.Rows.Count > 0)
            {
                try
                {
                    foreach (DataRow dr in _dtTempLines.Rows)
                    {

                        // LineType must hold an integer, since int.Parse throws on a blank or
                        // non-numeric cell and aborts the pass. A number that matches none of the
                        // three cases below falls through the switch: no row is added and linienr
                        // does not advance.
                        m_linetype = (FakturaLineTypes)int.Parse(dr["LineType"].ToString());


                        m_VareNr = dr["VareNr"].ToString();
                        m_VareBetegnelse = dr["Tekst"].ToString();
                        // Antal, Pris, RabatPct and KostPris are converted from their string form
                        // with Convert.ToDecimal under the current culture. A DBNull cell turns
                        // into an empty string and throws, aborting the pass, so these four
                        // columns must be filled on every temp row.
                        m_VareAntal = Convert.ToDecimal(dr["Antal"].ToString());
                        m_VarePris = Convert.ToDecimal(dr["Pris"].ToString());
                        m_VareRabat = Convert.ToDecimal(dr["RabatPct"].ToString());
                        m_KreBilagsNr = dr["KreBilagsNr"].ToString();
                        m_KostPris = Convert.ToDecimal(dr["KostPris"].ToString());
                        if (dr["EkspNr"].ToString().Length > 10)


                        {
                            m_EkspNr = dr["EkspNr"].ToString();
                        }
                        else
                        {
                            m_EkspNr = dr["EkspNr"].ToString();
                        }


                        // A missing list_price leaves 0, and that 0 is written as the list_price
                        // of item and account lines.
                        decimal.TryParse(dr["list_price"].ToString(), out list_pris);
                        int.TryParse(dr["art_id"].ToString(), out m_art_id);
                        int.TryParse(dr["employee_id"].ToString(), out m_employeeid);
                        // An unparsable date leaves DateTime.MinValue, which the LeveringsDato
                        // step treats as no line date.
                        DateTime.TryParse(dr["lineDate"].ToString(), out m_linedate);



                        #region

                        // drProj_lin and the Cre working variables are declared inside the earlier
                        // cases. A switch shares one scope, so later cases reuse them by
                        // assignment, and moving or renaming a declaration in an earlier case
                        // breaks the later ones.
                        switch (m_linetype)
                        {
                            // A text line carries only the text, EkspNr, KreBilagsNr, employee and
                            // delivery date. It is written with LinieType 0, quantity 1 and every
                            // amount zero, and no item or account lookup is made.
                            case FakturaLineTypes.Tekst:
                                #region Tekst
                                DataRow drProj_lin = dt_Proj_lin_tmp.NewRow();

                                // Company, BilagsNr, BilagsType 7 and the running LinieNr are set
                                // the same way on every new line in all three cases and in the
                                // module pass.
                                drProj_lin["Company"] = GlobalVar.ActiveId;
                                drProj_lin["BilagsNr"] = _bilagsNr;
                                drProj_lin["BilagsType"] = 7;
                                drProj_lin["LinieNr"] = linienr;
                                drProj_lin["LinieType"] = 0;
                                // A temp row whose employee_id is 0 or unparsable is credited to
                                // the current employee from GlobalVar.
                                drProj_lin["Proj_employee_id"] = (m_employeeid != 0) ? m_employeeid : GlobalVar._CurrentMedarbejderId;
                                drProj_lin["Proj_start_datetime"] = DateTime.Today;
                                drProj_lin["Proj_end_datetime"] = DateTime.Today;
                                drProj_lin["Proj_registered"] = true;
                                drProj_lin["art_id"] = System.DBNull.Value;
                                drProj_lin["Hvd_id"] = _Hvd_id;



                                drProj_lin["Avance"] = 0.00M;
                                drProj_lin["list_price"] = 0.00M;
                                drProj_lin["VareNr"] = "";
                                drProj_lin["Betegnelse"] = m_VareBetegnelse;
                                drProj_lin["Antal"] = 1.00M;
                                drProj_lin["Pris"] = 0.00M;
                                drProj_lin["Enhed"] = "";
                                drProj_lin["RabatPct"] = 0.00M;
                                drProj_lin["Ialt"] = 0.00M;
                                drProj_lin["VareMomsKode"] = System.DBNull.Value;
                                drProj_lin["VareGruppe"] = System.DBNull.Value;
                                drProj_lin["VareKøbsPris"] = 0.00M;
                                drProj_lin["VareSalgsFinansNr"] = System.DBNull.Value;
                                drProj_lin["VareForbrugFinansNr"] = System.DBNull.Value;
                                drProj_lin["LagerFinansNr"] = System.DBNull.Value;
                                try
                                {
                                    // 1753-01-01 is the earliest value SQL Server's datetime type
                                    // accepts, and a missing line date arrives as
                                    // DateTime.MinValue. Any earlier date is therefore replaced by
                                    // the header's LeveringsDato. If the header has no rows or its
                                    // date does not parse, the catch falls back to today.
                                    drProj_lin["LeveringsDato"] = m_linedate >= new DateTime(1753, 1, 1) ? m_linedate.Date : System.DateTime.Parse(_dtFakHvd_tmp.Rows[0]["LeveringsDato"].ToString()).Date;
                                }
                                catch
                                {
                                    drProj_lin["LeveringsDato"] = DateTime.Now.Date;
                                }

                                drProj_lin["VægtPrEnhed"] = 0.00M;
                                drProj_lin["LagerKode"] = System.DBNull.Value;
                                drProj_lin["Lokation"] = System.DBNull.Value;
                                drProj_lin["IntrastatLøbeNr"] = 0.00M;
                                drProj_lin["TransaktionsArt"] = "F";
                                drProj_lin["TransportMåde"] = System.DBNull.Value;
                                drProj_lin["Lager"] = "";
                                drProj_lin["BatchNr"] = 0;
                                drProj_lin["SnBnKode"] = 0;
                                drProj_lin["MomsPct"] = System.DBNull.Value;
                                drProj_lin["Moms"] = System.DBNull.Value;
                                drProj_lin["AfgiftPrEnhed"] = 0.00M;
                                drProj_lin["EkspNr"] = m_EkspNr;
                                drProj_lin["StrTab"] = 0;
                                drProj_lin["StrKod"] = 0;
                                drProj_lin["Varetype"] = 0;
                                drProj_lin["HovedVareNr"] = "";
                                drProj_lin["OrdreAntal"] = 0.00M;
                                drProj_lin["LevAntal"] = 1.00M;
                                drProj_lin["RestAntal"] = 0.00M;
                                drProj_lin["InColli"] = System.DBNull.Value;
                                drProj_lin["KreBilagsNr"] = m_KreBilagsNr;

                                // The row goes into the table the earlier lines were loaded into,
                                // so the returned table grows as lines are made.
                                dt_Proj_lin_tmp.Rows.Add(drProj_lin);


                                // AcceptChanges marks every row in the table, this new one
                                // included, as Unchanged. The insert below is handed Rows.Count -
                                // 1, which is the index of the row just added.
                                dt_Proj_lin_tmp.AcceptChanges();

                                // linienr advances once for each added row and carries on into the
                                // module pass, so numbers stay consecutive across both passes.
                                linienr = linienr + 1;

                                // The call depends on _sqlType. TransactionTracking passes
                                // GlobalVar's tracking connection and transaction, Normal uses the
                                // plain insert, and any other value makes no insert call.
                                if (_sqlType == SqlConnectTranactionsType.Normal)
                                {
                                    int m_result = ToolLib.DbFunctionsAll.DoInsert(dt_Proj_lin_tmp, dt_Proj_lin_tmp.Rows.Count - 1, 1, true);
                                }
                                else if (_sqlType == SqlConnectTranactionsType.TransactionTracking)
                                {
                                    int m_result = ToolLib.DbFunctionsAll.DoInsertTA(dt_Proj_lin_tmp, dt_Proj_lin_tmp.Rows.Count - 1, 1, true,
                                        GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                }
                                #endregion
                                break;
                            // An item line needs the item record for VareNr. Rows[0] is read
                            // without a check, so an unknown item throws and aborts the pass. The
                            // item's group, together with the header's FakKundeGruppe (also read
                            // unchecked), picks the sales-account row.
                            case FakturaLineTypes.Vare:
                                #region Vare
                                DataTable dtVare = new DataTable();
                                dtVare = DBVareFunc.GetVareByVareNr(m_VareNr);

                                DataTable dtSalgsKonti = new DataTable();
                                // A DBNull item group is passed as 0 to the sales-account lookup.
                                dtSalgsKonti = DBSalgskonteringFunc.GetSalgskonteringskonti((dtVare.Rows[0]["Gruppe"] != System.DBNull.Value) ? Convert.ToInt32(dtVare.Rows[0]["Gruppe"]) : 0, Convert.ToInt32(_dtFakHvd_tmp.Rows[0]["FakKundeGruppe"]));


                                drProj_lin = dt_Proj_lin_tmp.NewRow();

                                drProj_lin["Company"] = GlobalVar.ActiveId;
                                drProj_lin["BilagsNr"] = _bilagsNr;
                                drProj_lin["BilagsType"] = 7;
                                drProj_lin["LinieNr"] = linienr;
                                drProj_lin["LinieType"] = 1;
                                drProj_lin["VareNr"] = m_VareNr;
                                // An empty temp text falls back to the item's Navn.
                                drProj_lin["Betegnelse"] = (m_VareBetegnelse != "") ? m_VareBetegnelse : (String)dtVare.Rows[0]["Navn"];
                                drProj_lin["Antal"] = m_VareAntal;
                                drProj_lin["Enhed"] = (dtVare.Rows[0]["Enhedsalg"].ToString() != "") ? dtVare.Rows[0]["Enhedsalg"].ToString() : "";
                                drProj_lin["RabatPct"] = m_VareRabat;
                                drProj_lin["Ialt"] = 0.00M;
                                // A DBNull sales tax code is stored as 0, and the tax step further
                                // down treats it the same way.
                                drProj_lin["VareMomsKode"] = (dtVare.Rows[0]["Salgsmomskode"] != System.DBNull.Value) ? (Int32)dtVare.Rows[0]["Salgsmomskode"] : 0; //Salgsmomskode
                                drProj_lin["VareGruppe"] = (dtVare.Rows[0]["Gruppe"] != System.DBNull.Value) ? (Int32)dtVare.Rows[0]["Gruppe"] : 0; //Gruppe
                                try
                                {
                                    // A positive KostPris from the temp row is used. A zero or
                                    // negative one uses the item's StdKost, and a DBNull StdKost
                                    // gives 0.
                                    if(m_KostPris > 0.00M)
                                        drProj_lin["VareKøbsPris"] = m_KostPris;
                                    else
                                        drProj_lin["VareKøbsPris"] = (dtVare.Rows[0]["StdKost"] != System.DBNull.Value) ? (Decimal)dtVare.Rows[0]["StdKost"] : 0.00M;
                                }
                                catch
                                {
                                    drProj_lin["VareKøbsPris"] = 0.00M;
                                }

                                try
                                {
                                    // With no sales-account row, the three account columns keep
                                    // their default. With one, each account is copied and any
                                    // blank one is replaced by SalgskontiFinansNr.
                                    if (dtSalgsKonti.Rows.Count > 0)
                                    {
                                        drProj_lin["VareSalgsFinansNr"] = dtSalgsKonti.Rows[0]["VareSalgFinansNr"];
                                        drProj_lin["VareForbrugFinansNr"] = dtSalgsKonti.Rows[0]["VareForbrugFinansNr"];
                                        drProj_lin["LagerFinansNr"] = dtSalgsKonti.Rows[0]["LagerFinansNr"];

                                        if (Convert.ToString(dtSalgsKonti.Rows[0]["VareSalgFinansNr"]) == "")
                                        {
                                            drProj_lin["VareSalgsFinansNr"] = SalgskontiFinansNr;
                                        }
                                        if (Convert.ToString(dtSalgsKonti.Rows[0]["VareForbrugFinansNr"]) == "")
                                        {
                                            drProj_lin["VareForbrugFinansNr"] = SalgskontiFinansNr;
                                        }
                                        if (Convert.ToString(dtSalgsKonti.Rows[0]["LagerFinansNr"]) == "")
                                        {
                                            drProj_lin["LagerFinansNr"] = SalgskontiFinansNr;
                                        }
                                    }
                                }
                                catch
                                {
                                    // Any failure while reading the accounts sets all three to
                                    // SalgskontiFinansNr, including accounts that were already
                                    // copied.
                                    drProj_lin["VareSalgsFinansNr"] = SalgskontiFinansNr;
                                    drProj_lin["VareForbrugFinansNr"] = SalgskontiFinansNr;
                                    drProj_lin["LagerFinansNr"] = SalgskontiFinansNr;
                                }

                                try
                                {
                                    drProj_lin["LeveringsDato"] = m_linedate >= new DateTime(1753, 1, 1) ? m_linedate.Date : DateTime.Parse(_dtFakHvd_tmp.Rows[0]["LeveringsDato"].ToString()).Date;
                                }
                                catch
                                {
                                    drProj_lin["LeveringsDato"] = System.DateTime.Now.Date;
                                }

                                drProj_lin["VægtPrEnhed"] = 0.00M;
                                // Lagerkode, Lokation and Transportmaade are cast directly, so a
                                // DBNull in any of them throws InvalidCastException and aborts the
                                // pass.
                                drProj_lin["LagerKode"] = (Int32)dtVare.Rows[0]["Lagerkode"];
                                drProj_lin["Lokation"] = (String)dtVare.Rows[0]["Lokation"];
                                drProj_lin["TransaktionsArt"] = "F";
                                drProj_lin["TransportMåde"] = (String)dtVare.Rows[0]["Transportmaade"];
                                drProj_lin["Lager"] = "";
                                drProj_lin["BatchNr"] = 0;
                                drProj_lin["SnBnKode"] = 0;
                                drProj_lin["IntrastatLøbeNr"] = 0;


                                try
                                {
                                    // A zero Pris means no price was given. The price is then
                                    // looked up from the item, the header's DebPrisKode and the
                                    // header's MomsPct, and m_VarePris is overwritten so the total
                                    // below uses it. If the lookup throws, both the column and
                                    // m_VarePris become 0, which makes Ialt 0.
                                    if (m_VarePris == 0.00M)
                                    {
                                        m_VarePris = GetPrisVare(m_VareNr, _dtFakHvd_tmp.Rows[0]["DebPrisKode"].ToString(), _dtFakHvd_tmp.Rows[0]["MomsPct"].ToString());

                                        drProj_lin["Pris"] = m_VarePris;
                                    }
                                    else
                                    {
                                        drProj_lin["Pris"] = m_VarePris;
                                    }

                                }
                                catch
                                {
                                    drProj_lin["Pris"] = 0.00M;
                                    m_VarePris = 0.00M;
                                }

                                try
                                {
                                    // This MomsPct is provisional: the tax-code branches below
                                    // overwrite it for codes 0, 1 and 2 and leave it as is for any
                                    // other code.
                                    drProj_lin["MomsPct"] = Convert.ToDecimal(_dtFakHvd_tmp.Rows[0]["MomsPct"].ToString());
                                }
                                catch
                                {
                                    drProj_lin["MomsPct"] = 0.00M;
                                }

                                // LinealtCre holds the discount percent used in the total formula
                                // below.
                                decimal LinealtCre = m_VareRabat;
                                decimal tempAntalCre = 0.00M;
                                decimal tempprisCre = 0.00M;
                                decimal tempIaltCre = 0.00M;


                                try
                                {
                                    if (m_VareAntal.ToString() != "" && m_VarePris.ToString() != "")
                                    {
                                        try
                                        {
                                            if (LinealtCre.ToString() != "")
                                            {
                                                LinealtCre = Convert.ToDecimal(LinealtCre);
                                            }
                                        }
                                        catch (Exception exVare)
                                        {
                                            // Logs a failed discount conversion with the label
                                            // (#Vare). The timestamp argument has its slashes and
                                            // spaces turned into underscores and its colons
                                            // dropped. The total is still computed afterwards.
                                            Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GlobalFunctions.cs CreateProjectLinesFromModule (#Vare)", exVare, "");
                                        }
                                        tempAntalCre = Convert.ToDecimal(m_VareAntal.ToString());
                                        tempprisCre = Convert.ToDecimal(m_VarePris.ToString());
                                        // Ialt is quantity times price, less RabatPct percent of
                                        // that when the discount is positive, rounded to 2
                                        // decimals with halves away from zero. Example: Antal 3,
                                        // Pris 100, RabatPct 10 gives 300 − 300/100 × 10 = 270.00.
                                        // A zero or negative discount gives 300.00.
                                        if (m_VareRabat > 0.00M)
                                        {
                                            tempIaltCre = (tempAntalCre * tempprisCre) - ((tempAntalCre * tempprisCre) / 100) * LinealtCre;
                                        }
                                        else
                                        {
                                            tempIaltCre = (tempAntalCre * tempprisCre);
                                        }
                                        tempIaltCre = Math.Round(tempIaltCre, 2, MidpointRounding.AwayFromZero);
                                        drProj_lin["Ialt"] = tempIaltCre;
                                    }
                                }
                                catch
                                {
                                    // A failed total leaves Ialt at 0, and the line is still
                                    // written.
                                    drProj_lin["Ialt"] = 0.00M;
                                }

                                // Code 0 adds tax on top of the total: Ialt 270 with header
                                // MomsPct 25 gives Moms 270 × 25 / 100 = 67.50. Code 1 treats Ialt
                                // as already including tax and takes it out: 270 − 270 / 1.25 =
                                // 54.00. Code 2 sets both to 0, and any other code leaves Moms
                                // unset. These header conversions are not inside a try, so an
                                // unparsable MomsPct aborts the pass.
                                int vareMomsKode = (dtVare.Rows[0]["Salgsmomskode"] != System.DBNull.Value) ? (int)dtVare.Rows[0]["Salgsmomskode"] : 0;
                                if (vareMomsKode == 0)//Moms
                                {
                                    drProj_lin["MomsPct"] = Convert.ToDecimal(_dtFakHvd_tmp.Rows[0]["MomsPct"].ToString());
                                    decimal Linemoms = Convert.ToDecimal(tempIaltCre.ToString()) * Convert.ToDecimal(_dtFakHvd_tmp.Rows[0]["MomsPct"].ToString()) / 100;
                                    drProj_lin["Moms"] = Math.Round(Linemoms, 2, MidpointRounding.AwayFromZero);
                                }
                                else if (vareMomsKode == 1)//Udenmoms
                                {
                                    drProj_lin["MomsPct"] = Convert.ToDecimal(_dtFakHvd_tmp.Rows[0]["MomsPct"].ToString());
                                    decimal UdenMoms = Convert.ToDecimal(tempIaltCre.ToString()) - (Convert.ToDecimal(tempIaltCre.ToString()) / (1.00M + Convert.ToDecimal(_dtFakHvd_tmp.Rows[0]["MomsPct"].ToString()) / 100));
                                    drProj_lin["Moms"] = Math.Round(UdenMoms, 2, MidpointRounding.AwayFromZero);
                                }
                                else if (vareMomsKode == 2)//Momsfri
                                {
                                    drProj_lin["MomsPct"] = 0.00M;
                                    drProj_lin["Moms"] = 0.00M;
                                }


                                drProj_lin["AfgiftPrEnhed"] = 0.00M;
                                drProj_lin["EkspNr"] = m_EkspNr;
                                drProj_lin["StrTab"] = 0;
                                drProj_lin["StrKod"] = 0;
                                drProj_lin["Varetype"] = 0;
                                drProj_lin["HovedVareNr"] = "";
                                drProj_lin["OrdreAntal"] = 0.00M;
                                // The delivered quantity equals the temp row's Antal, and order
                                // and rest quantities are fixed at 0.
                                drProj_lin["LevAntal"] = m_VareAntal;
                                drProj_lin["RestAntal"] = 0.00M;
                                drProj_lin["InColli"] = false;
                                drProj_lin["KreBilagsNr"] = m_KreBilagsNr;
                                drProj_lin["Proj_employee_id"] = (m_employeeid != 0) ? m_employeeid : GlobalVar._CurrentMedarbejderId;
                                drProj_lin["Proj_start_datetime"] = DateTime.Today;
                                drProj_lin["Proj_end_datetime"] = DateTime.Today;
                                drProj_lin["Proj_registered"] = true;
                                // An art_id of 0, whether absent or unparsable, is stored as
                                // DBNull instead of 0.
                                drProj_lin["art_id"] = (m_art_id != 0) ? (object)m_art_id : System.DBNull.Value;
                                drProj_lin["Hvd_id"] = _Hvd_id;
                                drProj_lin["Avance"] = 0.00M;
                                drProj_lin["list_price"] = list_pris;

                                dt_Proj_lin_tmp.Rows.Add(drProj_lin);


                                dt_Proj_lin_tmp.AcceptChanges();

                                linienr = linienr + 1;

                                // Same insert choice per _sqlType as for text lines.
                                if (_sqlType == SqlConnectTranactionsType.Normal)
                                {
                                    int m_result = ToolLib.DbFunctionsAll.DoInsert(dt_Proj_lin_tmp, dt_Proj_lin_tmp.Rows.Count - 1, 1, true);
                                }
                                else if (_sqlType == SqlConnectTranactionsType.TransactionTracking)
                                {
                                    int m_result = ToolLib.DbFunctionsAll.DoInsertTA(dt_Proj_lin_tmp, dt_Proj_lin_tmp.Rows.Count - 1, 1, true,
                                        GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                }
                        #endregion
                                break;
                            // An account line passes VareNr to GetFinanskonto, whose first row
                            // must exist because its Momskode is read without a check further
                            // down. Amounts come from the temp row alone: there is no price
                            // lookup, the given KostPris is used, and account, unit and stock
                            // fields are blank.
                            case FakturaLineTypes.FinansKonto:
                        #region FinansKonto
                                DataTable dtFinans = new DataTable();
                                dtFinans = DBFinansKontiFunc.GetFinanskonto(m_VareNr);


                                drProj_lin = dt_Proj_lin_tmp.NewRow();

                                drProj_lin["Company"] = GlobalVar.ActiveId;
                                drProj_lin["BilagsNr"] = _bilagsNr;
                                drProj_lin["BilagsType"] = 7;
                                drProj_lin["LinieNr"] = linienr;
                                drProj_lin["LinieType"] = 2;
                                drProj_lin["VareNr"] = m_VareNr;
                                drProj_lin["Betegnelse"] = (m_VareBetegnelse != "") ? m_VareBetegnelse : "";
                                drProj_lin["Antal"] = m_VareAntal;
                                drProj_lin["Enhed"] = "";
                                drProj_lin["RabatPct"] = 0.00M; ;
                                drProj_lin["Ialt"] = 0.00M;
                                drProj_lin["VareMomsKode"] = 0; //Salgsmomskode
                                drProj_lin["VareGruppe"] = 0; //Gruppe



                                try
                                {
                                    // The KostPris from the temp row is used as given, zero
                                    // included.
                                    drProj_lin["VareKøbsPris"] = m_KostPris;
                                }
                                catch
                                {
                                    drProj_lin["VareKøbsPris"] = 0.00M;
                                }

                                drProj_lin["VareSalgsFinansNr"] = ""; ;
                                drProj_lin["VareForbrugFinansNr"] = "";
                                drProj_lin["LagerFinansNr"] = "";

                                try
                                {
                                    drProj_lin["LeveringsDato"] = m_linedate >= new DateTime(1753, 1, 1) ? m_linedate.Date : DateTime.Parse(_dtFakHvd_tmp.Rows[0]["LeveringsDato"].ToString()).Date;
                                }
                                catch
                                {
                                    drProj_lin["LeveringsDato"] = System.DateTime.Now.Date;
                                }
                                drProj_lin["VægtPrEnhed"] = 0.00M;
                                drProj_lin["LagerKode"] = 0;
                                drProj_lin["Lokation"] = "";
                                drProj_lin["TransaktionsArt"] = "F";
                                drProj_lin["TransportMåde"] = "";
                                drProj_lin["Lager"] = "";
                                drProj_lin["BatchNr"] = 0;
                                drProj_lin["SnBnKode"] = 0;
                                drProj_lin["IntrastatLøbeNr"] = 0;


                                try
                                {

                                    // A zero Pris is written as it is; unlike item lines there is
                                    // no price lookup, so Ialt becomes 0.
                                    drProj_lin["Pris"] = m_VarePris;

                                }
                                catch
                                {
                                    drProj_lin["Pris"] = 0.00M;
                                    m_VarePris = 0.00M;
                                }

                                try
                                {
                                    // Uses the header MomsPct, or 0 if it does not convert; the
                                    // Momskode check below overwrites it again.
                                    drProj_lin["MomsPct"] = Convert.ToDecimal(_dtFakHvd_tmp.Rows[0]["MomsPct"].ToString());
                                }
                                catch
                                {
                                    drProj_lin["MomsPct"] = 0.00M;
                                }


                                // These must be assigned here: they are declared in the item case,
                                // and on this path that case's assignments have not run.
                                LinealtCre = m_VareRabat;
                                tempAntalCre = 0.00M;
                                tempprisCre = 0.00M;
                                tempIaltCre = 0.00M;


                                try
                                {
                                    if (m_VareAntal.ToString() != "" && m_VarePris.ToString() != "")
                                    {
                                        try
                                        {
                                            if (LinealtCre.ToString() != "")
                                            {
                                                LinealtCre = Convert.ToDecimal(LinealtCre);
                                            }
                                        }
                                        catch (Exception exFinans)
                                        {
                                            Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GlobalFunctions.cs CreateProjectLinesFromModule (#Finans)", exFinans, "");
                                        }
                                        tempAntalCre = Convert.ToDecimal(m_VareAntal.ToString());
                                        tempprisCre = Convert.ToDecimal(m_VarePris.ToString());
                                        // Same total formula as item lines: Antal 2, Pris 50,
                                        // RabatPct 0 gives 100.00.
                                        if (m_VareRabat > 0.00M)
                                        {
                                            tempIaltCre = (tempAntalCre * tempprisCre) - ((tempAntalCre * tempprisCre) / 100) * LinealtCre;
                                        }
                                        else
                                        {
                                            tempIaltCre = (tempAntalCre * tempprisCre);
                                        }

                                        tempIaltCre = Math.Round(tempIaltCre, 2, MidpointRounding.AwayFromZero);
                                        drProj_lin["Ialt"] = tempIaltCre;
                                    }
                                }
                                catch
                                {
                                    drProj_lin["Ialt"] = 0.00M;
                                }

                                // Momskode is read as text. Tax is charged only when the text
                                // contains "moms" and one of the markers "(salgsmoms)" or
                                // "(købsmoms)", matched after ToLower. Either marker adds MomsPct
                                // on top of Ialt: Ialt 200 at 25 gives 50.00. Any other text,
                                // blank included, sets both columns to 0.
                                string tempmomscalc = dtFinans.Rows[0]["Momskode"].ToString();


                                if (tempmomscalc.ToLower().Contains("moms"))
                                {
                                    if (tempmomscalc.ToLower().Contains("(salgsmoms)"))
                                    {
                                        drProj_lin["MomsPct"] = Convert.ToDecimal(_dtFakHvd_tmp.Rows[0]["MomsPct"].ToString());
                                        decimal Linemoms = Convert.ToDecimal(tempIaltCre.ToString()) * Convert.ToDecimal(_dtFakHvd_tmp.Rows[0]["MomsPct"].ToString()) / 100;
                                        drProj_lin["Moms"] = Math.Round(Linemoms, 2, MidpointRounding.AwayFromZero);
                                    }
                                    else if (tempmomscalc.ToLower().Contains("(købsmoms)"))
                                    {
                                        drProj_lin["MomsPct"] = Convert.ToDecimal(_dtFakHvd_tmp.Rows[0]["MomsPct"].ToString());
                                        decimal Linemoms = Convert.ToDecimal(tempIaltCre.ToString()) * Convert.ToDecimal(_dtFakHvd_tmp.Rows[0]["MomsPct"].ToString()) / 100;
                                        drProj_lin["Moms"] = Math.Round(Linemoms, 2, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        drProj_lin["MomsPct"] = 0.00M;
                                        drProj_lin["Moms"] = 0.00M;
                                    }
                                }
                                else
                                {
                                    drProj_lin["MomsPct"] = 0.00M;
                                    drProj_lin["Moms"] = 0.00M;
                                }



                                drProj_lin["AfgiftPrEnhed"] = 0.00M;
                                drProj_lin["EkspNr"] = m_EkspNr;
                                drProj_lin["StrTab"] = 0;
                                drProj_lin["StrKod"] = 0;
                                drProj_lin["Varetype"] = 0;
                                drProj_lin["HovedVareNr"] = "";
                                drProj_lin["OrdreAntal"] = 0.00M;
                                // LevAntal mirrors Antal, as on item lines.
                                drProj_lin["LevAntal"] = m_VareAntal;
                                drProj_lin["RestAntal"] = 0.00M;
                                drProj_lin["InColli"] = false;
                                drProj_lin["KreBilagsNr"] = m_KreBilagsNr;

                                drProj_lin["Proj_employee_id"] = (m_employeeid != 0) ? m_employeeid : GlobalVar._CurrentMedarbejderId;
                                drProj_lin["Proj_start_datetime"] = DateTime.Today;
                                drProj_lin["Proj_end_datetime"] = DateTime.Today;
                                drProj_lin["Proj_registered"] = true;
                                drProj_lin["art_id"] = (m_art_id != 0) ? (object)m_art_id : System.DBNull.Value;
                                drProj_lin["Hvd_id"] = _Hvd_id;
                                drProj_lin["Avance"] = 0.00M;
                                drProj_lin["list_price"] = list_pris;

                                dt_Proj_lin_tmp.Rows.Add(drProj_lin);



                                dt_Proj_lin_tmp.AcceptChanges();

                                linienr = linienr + 1;

                                if (_sqlType == SqlConnectTranactionsType.Normal)
                                {
                                    int m_result = ToolLib.DbFunctionsAll.DoInsert(dt_Proj_lin_tmp, dt_Proj_lin_tmp.Rows.Count - 1, 1, true);
                                }
                                else if (_sqlType == SqlConnectTranactionsType.TransactionTracking)
                                {
                                    int m_result = ToolLib.DbFunctionsAll.DoInsertTA(dt_Proj_lin_tmp, dt_Proj_lin_tmp.Rows.Count - 1, 1, true,
                                        GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                }
                                #endregion
                                break;
                        }
                        #endregion
                    }
                }
                catch (Exception ex)
                {
                    // An uncaught failure in any temp row ends up here. The pass stops, the
                    // failure is logged with the label (#FromTempLines), and the false flag keeps
                    // the module pass from running.
                    _okCreate = false;
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GlobalFunctions.cs CreateProjectLinesFromModule (#FromTempLines)", ex, "");
                }

            }


            // Second pass: module rows are copied column for column after the temp lines, and
            // linienr continues. Values are taken without conversion, so each source column named
            // below must exist and hold a value the target column accepts; a mismatch throws and
            // stops the pass.
            if (_okCreate && _dtLinesFromModule.Rows.Count > 0)
            {
                try
                {
                    for (int j = 0; j < _dtLinesFromModule.Rows.Count; j++)
                    {
                        DataRow drProj_lin = dt_Proj_lin_tmp.NewRow();

                        drProj_lin["Company"] = GlobalVar.ActiveId;
                        drProj_lin["BilagsNr"] = _bilagsNr;
                        drProj_lin["BilagsType"] = 7;
                        drProj_lin["LinieNr"] = linienr;
                        // LinieType is copied, not derived, so these rows skip the text, item and
                        // account handling of the first pass.
                        drProj_lin["LinieType"] = _dtLinesFromModule.Rows[j]["LinieType"];
                        drProj_lin["VareNr"] = _dtLinesFromModule.Rows[j]["VareNr"];
                        drProj_lin["Betegnelse"] =  _dtLinesFromModule.Rows[j]["Betegnelse"];
                        drProj_lin["RabatPct"] = _dtLinesFromModule.Rows[j]["RabatPct"];
                        drProj_lin["Enhed"] = _dtLinesFromModule.Rows[j]["Enhed"];
                        drProj_lin["Antal"] = _dtLinesFromModule.Rows[j]["Antal"];
                        // LevAntal takes the same source Antal as Antal.
                        drProj_lin["LevAntal"] = _dtLinesFromModule.Rows[j]["Antal"];
                        drProj_lin["Ialt"] = _dtLinesFromModule.Rows[j]["Ialt"];
                        drProj_lin["VareMomsKode"] = _dtLinesFromModule.Rows[j]["VareMomsKode"];
                        drProj_lin["VareGruppe"] = _dtLinesFromModule.Rows[j]["VareGruppe"];
                        drProj_lin["VareKøbsPris"] = _dtLinesFromModule.Rows[j]["VareKøbsPris"];
                        drProj_lin["VareSalgsFinansNr"] = _dtLinesFromModule.Rows[j]["VareSalgsFinansNr"];
                        drProj_lin["VareForbrugFinansNr"] = _dtLinesFromModule.Rows[j]["VareForbrugFinansNr"];
                        drProj_lin["LagerFinansNr"] = _dtLinesFromModule.Rows[j]["LagerFinansNr"];
                        drProj_lin["LeveringsDato"] = _dtLinesFromModule.Rows[j]["LeveringsDato"];
                        drProj_lin["VægtPrEnhed"] = _dtLinesFromModule.Rows[j]["VægtPrEnhed"];
                        drProj_lin["LagerKode"] = _dtLinesFromModule.Rows[j]["LagerKode"];
                        drProj_lin["Lokation"] = _dtLinesFromModule.Rows[j]["Lokation"];
                        drProj_lin["TransaktionsArt"] = _dtLinesFromModule.Rows[j]["TransaktionsArt"];
                        drProj_lin["TransportMåde"] = _dtLinesFromModule.Rows[j]["TransPortMåde"];
                        drProj_lin["Lager"] = _dtLinesFromModule.Rows[j]["Lager"];
                        drProj_lin["BatchNr"] = _dtLinesFromModule.Rows[j]["BatchNr"];
                        drProj_lin["SnBnKode"] = _dtLinesFromModule.Rows[j]["SnBnKode"];
                        drProj_lin["IntrastatLøbeNr"] = _dtLinesFromModule.Rows[j]["IntrastatLøbeNr"];
                        drProj_lin["Pris"] = _dtLinesFromModule.Rows[j]["Pris"];
                        drProj_lin["MomsPct"] = _dtLinesFromModule.Rows[j]["MomsPct"];
                        drProj_lin["Moms"] = _dtLinesFromModule.Rows[j]["Moms"];
                        drProj_lin["AfgiftPrEnhed"] = _dtLinesFromModule.Rows[j]["AfgiftPrEnhed"];
                        drProj_lin["EkspNr"] = _dtLinesFromModule.Rows[j]["EkspNr"];
                        drProj_lin["StrTab"] = _dtLinesFromModule.Rows[j]["StrTab"];
                        drProj_lin["StrKod"] = _dtLinesFromModule.Rows[j]["StrKod"];
                        drProj_lin["Varetype"] = _dtLinesFromModule.Rows[j]["Varetype"];
                        drProj_lin["HovedVareNr"] = _dtLinesFromModule.Rows[j]["HovedVareNr"];
                        // Order and rest quantities are always 0 and InColli is DBNull, whatever
                        // the source row holds.
                        drProj_lin["OrdreAntal"] = 0.00M;
                        drProj_lin["RestAntal"] = 0.00M;
                        drProj_lin["InColli"] = System.DBNull.Value;

                        // Unlike temp lines, the employee is always the current one from
                        // GlobalVar.
                        drProj_lin["Proj_employee_id"] = GlobalVar._CurrentMedarbejderId;
                        // Project start, end and registered values come from the source's OPG_
                        // columns.
                        drProj_lin["Proj_start_datetime"] = _dtLinesFromModule.Rows[j]["OPG_start_datetime"];
                        drProj_lin["Proj_end_datetime"] = _dtLinesFromModule.Rows[j]["OPG_end_datetime"];
                        drProj_lin["Proj_registered"] = _dtLinesFromModule.Rows[j]["OPG_registered"];
                        drProj_lin["art_id"] = _dtLinesFromModule.Rows[j]["art_id"];
                        drProj_lin["Hvd_id"] = _Hvd_id;
                        drProj_lin["Avance"] = _dtLinesFromModule.Rows[j]["Avance"];
                        drProj_lin["list_price"] = _dtLinesFromModule.Rows[j]["list_price"];


                        dt_Proj_lin_tmp.Rows.Add(drProj_lin);


                        dt_Proj_lin_tmp.AcceptChanges();

                        linienr = linienr + 1;

                        if (_sqlType == SqlConnectTranactionsType.Normal)
                        {
                            int m_result = ToolLib.DbFunctionsAll.DoInsert(dt_Proj_lin_tmp, dt_Proj_lin_tmp.Rows.Count - 1, 1, true);
                        }
                        else if (_sqlType == SqlConnectTranactionsType.TransactionTracking)
                        {
                            int m_result = ToolLib.DbFunctionsAll.DoInsertTA(dt_Proj_lin_tmp, dt_Proj_lin_tmp.Rows.Count - 1, 1, true,
                                GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                        }
                    }
                    // Set only after every module row has been added and inserted, so a completed
                    // module pass reports true.
                    _okCreate = true;
                }
                catch
                {
                    // A failure stops the pass; rows added before it stay in the returned table,
                    // and their insert calls have already been made.
                    _okCreate = false;
                }

            }

            // The returned table holds the loaded rows plus every new row, or is empty when the
            // load failed. A partial run still returns the rows it managed to add, so callers need
            // _okCreate to tell a full run from a partial one.
            return dt_Proj_lin_tmp;
        }
        #endregion
    }
}
