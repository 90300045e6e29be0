/*
 * Computes work-order header totals from line amounts and writes the header back, and turns
 * incoming line rows into new work-order line records. The three calculation methods share one
 * formula. They sum line Ialt for a subtotal and for the VAT-liable part, apply an optional base
 * discount percent and derive VAT when the header's MomsKode is 1. They then store KontantRabat,
 * Subtotal, Momspligtigt, Moms and Ialt on header row 0 and save it. CreateWorkTaksLines reads the
 * stored lines for a header, continues their numbering, builds text or product rows, registers an
 * inventory transaction for each product row and inserts each row. The SqlConnectTranactionsType
 * argument selects each write path: a plain call, or the shared GlobalVar connection and
 * transaction.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;


namespace Landaro.Functions
{
    public partial class GlobalFunctions : IDisposable
    {

        #region CalculateUpdateWorkOrder

        /// <summary>
        /// Recalculates the totals of a work-order header from the given line table and saves the
        /// header. It returns false if any step throws, including an empty header table, and true
        /// otherwise. Only row 0 of the header table is read and written.
        /// </summary>
        public bool CalculateUpdateWorkOrder(DataTable dt_workorder_head, DataTable dt_workorder_lines, SqlConnectTranactionsType _sqlType)
        {
            // retur stays false unless every step up to the update branch completes.
            bool retur = false;
            decimal momspligtigt = 0.00M;
            decimal moms = 0.00M;
            decimal ialt = 0.00M;
            decimal bund_rabat_kr = 0.00M;
            decimal subtotal = 0.00M;
            decimal subtotal_momspligtig = 0.00M;
            decimal momspct = 0.00M;
            decimal BundRabatPct = 0.00M;
            int momskode = 0;

            try
            {
                momskode = 0;
                // TryParse leaves 0 when the column is null or not a number, so a missing MomsKode
                // means no VAT is calculated.
                int.TryParse(dt_workorder_head.Rows[0]["MomsKode"].ToString(), out momskode);

                momspct = 0.00M;
                decimal.TryParse(dt_workorder_head.Rows[0]["MomsPct"].ToString(), out momspct);

                BundRabatPct = 0.00M;
                // A BundRabatPct of 0 or less skips the discount branch below.
                decimal.TryParse(dt_workorder_head.Rows[0]["BundRabatPct"].ToString(), out BundRabatPct);



                subtotal = 0.00M;
                // Compute over an empty table, or where every Ialt is null, returns DBNull; its
                // string form fails TryParse and subtotal stays 0.
                object s = dt_workorder_lines.Compute("Sum(Ialt)", "");
                decimal.TryParse(s.ToString(), out subtotal);

                momspligtigt = 0.00M;
                // Only lines with a non-zero Moms count as VAT-liable; rows whose Moms is null do
                // not match the filter either.
                s = dt_workorder_lines.Compute("Sum(Ialt)", "Moms <> 0.00");
                decimal.TryParse(s.ToString(), out momspligtigt);


                // With a base discount the VAT is recomputed below, again only when momskode is 1.
                if (momskode == 1)
                {
                    // Example: momspligtigt 800 and momspct 25 give 800 * 25 / 100 = 200.00, with
                    // a half cent rounded away from zero.
                    moms = Math.Round((momspligtigt * momspct) / 100, 2, MidpointRounding.AwayFromZero);
                }




                //Check for bund rabat
                if (BundRabatPct > 0.00M)
                {
                    subtotal_momspligtig = 0.00M;
                    // The discount is taken from the full subtotal, not only from the VAT-liable
                    // part. Example: subtotal 1000 and BundRabatPct 10 give bund_rabat_kr 100.00.
                    bund_rabat_kr = Math.Round((subtotal / 100) * BundRabatPct, 2, MidpointRounding.AwayFromZero);

                    // The whole discount is deducted from the VAT-liable amount. With the numbers
                    // above, momspligtigt drops from 800 to 700 and is stored that way on the
                    // header.
                    subtotal_momspligtig = momspligtigt - bund_rabat_kr;
                    momspligtigt = subtotal_momspligtig;

                    if (momskode == 1)
                    {
                        // Continuing the example, VAT becomes 700 * 25 / 100 = 175.00, replacing
                        // the 200.00 computed before the discount.
                        moms = Math.Round((momspligtigt * momspct) / 100, 2, MidpointRounding.AwayFromZero);
                    }

                    subtotal_momspligtig = subtotal - bund_rabat_kr;

                    // Example result: 1000 - 100 + 175 = 1075.00.
                    ialt = subtotal_momspligtig + moms;
                }
                else
                {
                    // Without a discount the example gives 1000 + 200 = 1200.00, and KontantRabat
                    // is written as 0.
                    ialt = subtotal + moms;
                }


                // All five totals are written unconditionally, so any figures already on the
                // header are overwritten.
                dt_workorder_head.Rows[0]["KontantRabat"] = bund_rabat_kr;
                dt_workorder_head.Rows[0]["Subtotal"] = subtotal;
                dt_workorder_head.Rows[0]["Momspligtigt"] = momspligtigt;
                dt_workorder_head.Rows[0]["Moms"] = moms;
                dt_workorder_head.Rows[0]["Ialt"] = ialt;
                // AcceptChanges runs before the save, so the header row's RowState is Unchanged
                // when it is handed to the update call.
                dt_workorder_head.AcceptChanges();

                //Update
                int rowsUpdated = 0;
                // With A the header row goes through DoUpdate, and with T through DoUpdateTA on
                // GlobalVar's tracking connection and transaction. Any other value saves nothing
                // and still returns true.
                if (_sqlType == SqlConnectTranactionsType.A)
                {
                    rowsUpdated = ToolLib.DbFunctionsAll.DoUpdate(dt_workorder_head, 0, 1, true, "id");
                }
                else if (_sqlType == SqlConnectTranactionsType.T)
                {
                    rowsUpdated = ToolLib.DbFunctionsAll.DoUpdateTA(dt_workorder_head, 0, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                }

                retur = true;


            }
            catch
            {
                // Any exception, whether from parsing, Compute or the update call, is swallowed
                // and reported only as false.
                retur = false;
            }
            return retur;
        }

        #endregion CalculateUpdateWorkOrder

        #region CalculateAndUpdateWorkTask

        /// <summary>
        /// Performs the same calculation and save as CalculateUpdateWorkOrder. Here the lines are
        /// loaded from the database by the header's BilagsType and BilagsNr instead of being passed
        /// in.
        /// </summary>
        public bool CalculateAndUpdateWorkTask(DataTable _dtWorkHoved, SqlConnectTranactionsType _sqlType)
        {
            bool retur = false;
            decimal momspligtigt = 0.00M;
            decimal moms = 0.00M;
            decimal ialt = 0.00M;
            decimal bund_rabat_kr = 0.00M;
            decimal subtotal = 0.00M;
            decimal subtotal_momspligtig = 0.00M;
            decimal momspct = 0.00M;
            decimal BundRabatPct = 0.00M;
            int momskode = 0;
            DataTable dtOpgLin = new DataTable();
            int bilagsnr = 0;
            int bilagstype = 0;
            try
            {
                bilagsnr = 0;
                // BilagsNr and BilagsType default to 0 when they cannot be parsed, and those zeros
                // are then used for the line lookup.
                int.TryParse(_dtWorkHoved.Rows[0]["BilagsNr"].ToString(), out bilagsnr);

                bilagstype = 0;
                int.TryParse(_dtWorkHoved.Rows[0]["BilagsType"].ToString(), out bilagstype);

                momskode = 0;
                int.TryParse(_dtWorkHoved.Rows[0]["MomsKode"].ToString(), out momskode);

                momspct = 0.00M;
                decimal.TryParse(_dtWorkHoved.Rows[0]["MomsPct"].ToString(), out momspct);

                BundRabatPct = 0.00M;
                decimal.TryParse(_dtWorkHoved.Rows[0]["BundRabatPct"].ToString(), out BundRabatPct);


                // The loaded lines supply Ialt and Moms for the sums below; if the query returns
                // no rows, subtotal and VAT end up 0.
                dtOpgLin = Landaro.DAL.DBOpgavebilagFunc.GetWorkTaskLines_OPGLIN_TMP_By_Type_No(bilagstype, bilagsnr);


                subtotal = 0.00M;
                object s = dtOpgLin.Compute("Sum(Ialt)", "");
                decimal.TryParse(s.ToString(), out subtotal);

                momspligtigt = 0.00M;
                // The filter compares with 0 rather than 0.00; both forms select lines whose Moms
                // is non-zero.
                s = dtOpgLin.Compute("Sum(Ialt)", "Moms <> 0");
                decimal.TryParse(s.ToString(), out momspligtigt);


                if (momskode == 1)
                {
                    moms = Math.Round((momspligtigt * momspct) / 100, 2, MidpointRounding.AwayFromZero);
                }




                //Check for bund rabat
                if (BundRabatPct > 0.00M)
                {
                    subtotal_momspligtig = 0.00M;
                    // The discount formula matches the other overloads: (subtotal / 100) *
                    // BundRabatPct, rounded to two decimals.
                    bund_rabat_kr = Math.Round((subtotal / 100) * BundRabatPct, 2, MidpointRounding.AwayFromZero);

                    subtotal_momspligtig = momspligtigt - bund_rabat_kr;
                    momspligtigt = subtotal_momspligtig;

                    if (momskode == 1)
                    {
                        moms = Math.Round((momspligtigt * momspct) / 100, 2, MidpointRounding.AwayFromZero);
                    }

                    subtotal_momspligtig = subtotal - bund_rabat_kr;

                    ialt = subtotal_momspligtig + moms;
                }
                else
                {
                    ialt = subtotal + moms;
                }


                // The header values are written, accepted and saved exactly as in
                // CalculateUpdateWorkOrder.
                _dtWorkHoved.Rows[0]["KontantRabat"] = bund_rabat_kr;
                _dtWorkHoved.Rows[0]["Subtotal"] = subtotal;
                _dtWorkHoved.Rows[0]["Momspligtigt"] = momspligtigt;
                _dtWorkHoved.Rows[0]["Moms"] = moms;
                _dtWorkHoved.Rows[0]["Ialt"] = ialt;
                _dtWorkHoved.AcceptChanges();

                //Update
                int rowsUpdated = 0;
                if (_sqlType == SqlConnectTranactionsType.A)
                {
                    rowsUpdated = ToolLib.DbFunctionsAll.DoUpdate(_dtWorkHoved, 0, 1, true, "id");
                }
                else if (_sqlType == SqlConnectTranactionsType.T)
                {
                    rowsUpdated = ToolLib.DbFunctionsAll.DoUpdateTA(_dtWorkHoved, 0, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                }
                retur = true;


            }
            catch
            {
                // As in the other methods, any failure is reported only through the false return.
                retur = false;
            }
            return retur;
        }

        /// <summary>
        /// This overload takes the line table directly. Its arithmetic and saving match the other
        /// two methods, and it uses the same Moms &lt;&gt; 0 filter as the database-loading
        /// overload.
        /// </summary>
        public bool CalculateAndUpdateWorkTask(DataTable _dtWorkHoved, DataTable _dtWorkLines, SqlConnectTranactionsType _sqlType)
        {
            bool retur = false;
            decimal momspligtigt = 0.00M;
            decimal moms = 0.00M;
            decimal ialt = 0.00M;
            decimal bund_rabat_kr = 0.00M;
            decimal subtotal = 0.00M;
            decimal subtotal_momspligtig = 0.00M;
            decimal momspct = 0.00M;
            decimal BundRabatPct = 0.00M;
            int momskode = 0;

            try
            {
                momskode = 0;
                int.TryParse(_dtWorkHoved.Rows[0]["MomsKode"].ToString(), out momskode);

                momspct = 0.00M;
                decimal.TryParse(_dtWorkHoved.Rows[0]["MomsPct"].ToString(), out momspct);

                BundRabatPct = 0.00M;
                decimal.TryParse(_dtWorkHoved.Rows[0]["BundRabatPct"].ToString(), out BundRabatPct);


                subtotal = 0.00M;
                object s = _dtWorkLines.Compute("Sum(Ialt)", "");
                decimal.TryParse(s.ToString(), out subtotal);

                momspligtigt = 0.00M;
                // Lines with a null or zero Moms are left out of the VAT-liable sum but still
                // count in the subtotal.
                s = _dtWorkLines.Compute("Sum(Ialt)", "Moms <> 0");
                decimal.TryParse(s.ToString(), out momspligtigt);


                if (momskode == 1)
                {
                    moms = Math.Round((momspligtigt * momspct) / 100, 2, MidpointRounding.AwayFromZero);
                }




                //Check for bund rabat
                if (BundRabatPct > 0.00M)
                {
                    subtotal_momspligtig = 0.00M;
                    bund_rabat_kr = Math.Round((subtotal / 100) * BundRabatPct, 2, MidpointRounding.AwayFromZero);

                    subtotal_momspligtig = momspligtigt - bund_rabat_kr;
                    momspligtigt = subtotal_momspligtig;

                    if (momskode == 1)
                    {
                        moms = Math.Round((momspligtigt * momspct) / 100, 2, MidpointRounding.AwayFromZero);
                    }

                    subtotal_momspligtig = subtotal - bund_rabat_kr;

                    ialt = subtotal_momspligtig + moms;
                }
                else
                {
                    ialt = subtotal + moms;
                }


                _dtWorkHoved.Rows[0]["KontantRabat"] = bund_rabat_kr;
                _dtWorkHoved.Rows[0]["Subtotal"] = subtotal;
                _dtWorkHoved.Rows[0]["Momspligtigt"] = momspligtigt;
                _dtWorkHoved.Rows[0]["Moms"] = moms;
                _dtWorkHoved.Rows[0]["Ialt"] = ialt;
                _dtWorkHoved.AcceptChanges();

                //Update
                int rowsUpdated = 0;
                if (_sqlType == SqlConnectTranactionsType.A)
                {
                    rowsUpdated = ToolLib.DbFunctionsAll.DoUpdate(_dtWorkHoved, 0, 1, true, "id");
                }
                else if (_sqlType == SqlConnectTranactionsType.T)
                {
                    rowsUpdated = ToolLib.DbFunctionsAll.DoUpdateTA(_dtWorkHoved, 0, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                }
                retur = true;


            }
            catch
            {
                retur = false;
            }
            return retur;
        }

        #endregion CalculateAndUpdateWorkTask

        #region CreateWorkTaksLines

        /// <summary>
        /// Creates work-order line records from _dtLines for the header in _dtWorkHvd and returns
        /// the table of existing and added lines. _okCreate becomes true once the existing lines
        /// are loaded, and false if that load or the later loop throws. Exceptions while reading
        /// header row 0 occur before any try block and reach the caller.
        /// </summary>
        public DataTable CreateWorkTaksLines(DataTable _dtWorkHvd, int _bilagstype, int _bilagsNr, DataTable _dtLines, SqlConnectTranactionsType _sqlType, out bool _okCreate)
        {
            //---------------------------------------------------
            Landaro.Parameters.workorder_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
            // sales_settings must be loaded before the loop, which reads cal_avance_from when
            // working out Avance.
            Landaro.Parameters.sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

            //--------------------------------------

            object o = _dtWorkHvd.Rows[0]["company"];
            int activeid = 0;
            // activeid is 0 when the header company is null or not a number. New rows then fall
            // back to GlobalVar.ActiveId for Company, while product and posting lookups still use
            // activeid.
            int.TryParse(Convert.ToString(o), out activeid);

            _okCreate = false;
            string FinansNr = "";
            string Betegnelse = "";
            string VareNr = "";
            decimal Antal = 0.00M;
            decimal Pris = 0.00M;
            decimal RabatPct = 0.00M;
            decimal KostPris = 0.00M;
            DateTime LeveringsDato = DateTime.Today;
            // linetype holds the current row's type, used by the switch and by the inventory check
            // in the product branch.
            FakturaLineTypes linetype = FakturaLineTypes.tekst;
            // LineNr is the number for the next inserted row and grows by one per text or product
            // line.
            int LineNr = 0;


            //Variables
            DataTable dtnew = new DataTable();


            // proces and no_of_docu_printed are passed unchanged to
            // inven_transactions_from_order_lines for every product line.
            order_processing proces = order_processing.Create_find_products_balance_or_cost;

            decimal no_of_docu_printed = 0.00M;


            string customer_no = "";
            string customer_name = "";

            decimal.TryParse(_dtWorkHvd.Rows[0]["BundRabatPct"].ToString(), out no_of_docu_printed);

            // The customer number and name are passed to the inventory transaction call for each
            // product line.
            customer_no = _dtWorkHvd.Rows[0]["FakKundeNr"].ToString();
            customer_name = _dtWorkHvd.Rows[0]["FakKundeNavn"].ToString();

            int wohead_id = 0;
            // wohead_id keys the lookup of existing lines and is also written as wo_head_id on
            // every new row.
            int.TryParse(_dtWorkHvd.Rows[0]["id"].ToString(), out wohead_id);

            //---------------------------------------------------
            try
            {
                using (Landaro.DAL.db_conn dbo = new Landaro.DAL.db_conn())
                {
                    // dtnew receives the lines already stored for this header. New rows are
                    // appended to it, so the returned table holds old and new lines together.
                    dtnew = Landaro.DAL.db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(wohead_id, dbo.da);
                }

                LineNr = 0;

                if (dtnew.Rows.Count > 0)
                {
                    int li_nr = 0;
                    // Numbering continues after the LinieNr of the last returned row: if that row
                    // has 4, the first new line gets 5. This relies on the last row carrying the
                    // highest number. An empty result starts numbering at 0.
                    int.TryParse(dtnew.Rows[dtnew.Rows.Count - 1]["LinieNr"].ToString(), out li_nr);
                    LineNr = li_nr + 1;

                }
                else
                {
                    LineNr = 0;
                }

                // The loop below runs only when the existing lines load.
                _okCreate = true;
            }
            catch
            {
                _okCreate = false;
            }


            if (_okCreate)
            {
                try
                {

                    // Each input row becomes at most one new row. A failure in any row stops the
                    // loop and sets _okCreate to false, and rows already passed to the insert call
                    // are not removed here.
                    foreach (DataRow row in _dtLines.Rows)
                    {

                        int linetype_int = 0;
                        // A null LineType is treated as text, and an unparseable one becomes 0,
                        // which is also text.
                        if (row["LineType"] != DBNull.Value) 
                            int.TryParse(row["LineType"].ToString(), out linetype_int);
                        else
                            linetype_int = (int)FakturaLineTypes.tekst;

                        linetype =FakturaLineTypes.tekst;
                        // The int is cast without a range check. A value that is neither tekst nor
                        // Vare matches no case below, so that row is skipped without using a line
                        // number.
                        linetype = (FakturaLineTypes)linetype_int;


                        VareNr = row["VareNr"].ToString();
                        Betegnelse = row["Tekst"].ToString();

                        // Each TryParse leaves 0 when the column cannot be parsed, so a blank Pris
                        // later triggers the price lookup.
                        decimal.TryParse(row["Antal"].ToString(), out Antal);
                        decimal.TryParse(row["Pris"].ToString(), out Pris);
                        decimal.TryParse(row["RabatPct"].ToString(), out RabatPct);
                        decimal.TryParse(row["KostPris"].ToString(), out KostPris);
                        try
                        {
                            // A null or empty LineDate makes the conversion throw, and today's
                            // date is used instead.
                            LeveringsDato = System.Convert.ToDateTime(row["LineDate"].ToString());
                        }
                        catch
                        {
                            LeveringsDato = DateTime.Today;
                        }


                        switch (linetype)
                        {
                            // Text lines carry only the description, note and origin. They get
                            // quantity 1, price and total 0, no VAT fields, and today's date as
                            // LeveringsDato.
                            case FakturaLineTypes.tekst:

                                //===Linetype 0
                                DataRow newRowlinetype0 = dtnew.NewRow();
                                // Company comes from the header, or from GlobalVar.ActiveId when
                                // the header's company is 0.
                                if (activeid == 0) newRowlinetype0["Company"] = GlobalVar.ActiveId;
                                else newRowlinetype0["Company"] = activeid;
                                newRowlinetype0["BilagsType"] = _bilagstype;
                                newRowlinetype0["BilagsNr"] = _bilagsNr;
                                newRowlinetype0["LinieNr"] = LineNr;
                                newRowlinetype0["LinieType"] = 0;
                                newRowlinetype0["VareNr"] = "";
                                newRowlinetype0["Betegnelse"] = Betegnelse;
                                newRowlinetype0["Antal"] = 1.00M;
                                newRowlinetype0["Pris"] = 0.00M;
                                newRowlinetype0["Enhed"] = "";
                                newRowlinetype0["RabatPct"] = 0.00M;
                                newRowlinetype0["Ialt"] = 0.00M;

                                newRowlinetype0["VareMomsKode"] = DBNull.Value;
                                newRowlinetype0["VareGruppe"] = DBNull.Value;
                                newRowlinetype0["VareKøbsPris"] = 0.00M;
                                newRowlinetype0["VareSalgsFinansNr"] = DBNull.Value;
                                newRowlinetype0["VareForbrugFinansNr"] = DBNull.Value;
                                newRowlinetype0["LagerFinansNr"] = DBNull.Value;
                                newRowlinetype0["LeveringsDato"] = DateTime.Now.Date;
                                newRowlinetype0["VægtPrEnhed"] = 0.00M;
                                newRowlinetype0["LagerKode"] = DBNull.Value;
                                newRowlinetype0["Lokation"] = DBNull.Value;
                                newRowlinetype0["IntrastatLøbeNr"] = 0.00M;
                                newRowlinetype0["TransaktionsArt"] = "F";
                                newRowlinetype0["TransportMåde"] = DBNull.Value;
                                newRowlinetype0["Lager"] = "";
                                newRowlinetype0["BatchNr"] = 0;
                                newRowlinetype0["SnBnKode"] = 0;
                                newRowlinetype0["MomsPct"] = DBNull.Value;
                                newRowlinetype0["Moms"] = DBNull.Value;
                                newRowlinetype0["AfgiftPrEnhed"] = 0.00M;
                                newRowlinetype0["EkspNr"] = "";
                                newRowlinetype0["StrTab"] = 0;
                                newRowlinetype0["StrKod"] = 0;
                                newRowlinetype0["Varetype"] = 0;
                                newRowlinetype0["HovedVareNr"] = "";
                                newRowlinetype0["OrdreAntal"] = 0.00M;
                                newRowlinetype0["LevAntal"] = 1.00M;
                                newRowlinetype0["RestAntal"] = 0.00M;
                                newRowlinetype0["InColli"] = DBNull.Value;
                                newRowlinetype0["note"] = row["note"].ToString();
                                // came_from records the source row's origin followed by the active
                                // company id in parentheses, for example X(3) for origin X and
                                // company 3.
                                newRowlinetype0["came_from"] = row["came_from"].ToString() + "(" + GlobalVar.ActiveId + ")";
                                newRowlinetype0["c_date"] = DateTime.Now;
                                newRowlinetype0["c_by"] = GlobalVar._CurrentUserId;
                                newRowlinetype0["m_date"] = DateTime.Now;
                                newRowlinetype0["m_by"] = GlobalVar._CurrentUserId;
                                newRowlinetype0["is_sendt_to_invoice"] = false;
                                newRowlinetype0["AfgiftPrEnhedRV"] = 0.00d;
                                newRowlinetype0["AfgiftPrLine"] = 0.00d;
                                newRowlinetype0["AfgiftPrLineRV"] = 0.00d;
                                newRowlinetype0["wo_head_id"] = wohead_id;
                                dtnew.Rows.Add(newRowlinetype0);
                                // AcceptChanges marks the new row Unchanged before it is passed to
                                // the insert call by its index, which is the last row of dtnew.
                                dtnew.AcceptChanges();
                                //===Linetype 0 END

                                //crate in db
                                int rowsInsertedtxt;
                                // A or T selects the plain or the transactional insert on
                                // GlobalVar's connection and transaction. Any other value inserts
                                // nothing but still advances LineNr.
                                if (_sqlType == SqlConnectTranactionsType.A)
                                {
                                    rowsInsertedtxt = ToolLib.DbFunctionsAll.DoInsert(dtnew, (dtnew.Rows.Count - 1), 1, true);
                                }
                                else if (_sqlType == SqlConnectTranactionsType.T)
                                {
                                    rowsInsertedtxt = ToolLib.DbFunctionsAll.DoInsertTA(dtnew, (dtnew.Rows.Count - 1), 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                }

                                LineNr = LineNr + 1;

                                break;

                            case FakturaLineTypes.Vare:

                                DataTable vareresult = new DataTable();
                                using (Landaro.DAL.db_conn dbo = new Landaro.DAL.db_conn())
                                {
                                    // The product is looked up by VareNr within activeid. If it is
                                    // not found, vareresult.Rows[0] throws below and the loop
                                    // stops.
                                    vareresult = Landaro.DAL.db_products_func.get_product_by_no(VareNr, true, activeid, dbo.da, dbo.cn);
                                }

                                DataTable salgsKontering = new DataTable();


                                //-------------------------------------------------------------
                                //Vare Opsætning
                                salgsKontering = Landaro.DAL.DBSalgskonteringFunc.GetSalgskonteringskonti(activeid, System.Convert.ToInt32(vareresult.Rows[0]["Gruppe"]), System.Convert.ToInt32(_dtWorkHvd.Rows[0]["FakKundeGruppe"]));

                                DataRow newRow = dtnew.NewRow();
                                if (activeid == 0) newRow["Company"] = GlobalVar.ActiveId;
                                else newRow["Company"] = activeid;
                                newRow["BilagsType"] = _bilagstype;
                                newRow["BilagsNr"] = _bilagsNr;
                                newRow["LinieNr"] = LineNr;
                                newRow["LinieType"] = 1;
                                newRow["VareNr"] = VareNr;
                                // A blank description from the input row is replaced by the
                                // product's Navn.
                                newRow["Betegnelse"] = (Betegnelse != "" ? Betegnelse : (string)vareresult.Rows[0]["Navn"]);

                                newRow["Antal"] = Antal;

                                newRow["Enhed"] = (vareresult.Rows[0]["Enhedsalg"].ToString() != "" ? vareresult.Rows[0]["Enhedsalg"].ToString() : "");
                                newRow["RabatPct"] = RabatPct;
                                // Ialt starts at 0 and is replaced only when the total calculation
                                // below succeeds.
                                newRow["Ialt"] = 0.00M;

  
                                // The direct int casts require these product columns to hold int
                                // values; any other type throws and ends the loop.
                                newRow["VareMomsKode"] = (vareresult.Rows[0]["Salgsmomskode"] != DBNull.Value ? (int)vareresult.Rows[0]["Salgsmomskode"] : 0);
                                newRow["VareGruppe"] = (vareresult.Rows[0]["Gruppe"] != DBNull.Value ? (int)vareresult.Rows[0]["Gruppe"] : 0);

                                //-------------------------------------------------------------
                                //Salgskontering Opsætning
                                try
                                {
                                    // Accounts are copied only when a posting setup row exists;
                                    // otherwise the three account fields stay unset.
                                    if (salgsKontering.Rows.Count > 0)
                                    {
                                        newRow["VareSalgsFinansNr"] = salgsKontering.Rows[0]["VareSalgFinansNr"];
                                        newRow["VareForbrugFinansNr"] = salgsKontering.Rows[0]["VareForbrugFinansNr"];
                                        newRow["LagerFinansNr"] = salgsKontering.Rows[0]["LagerFinansNr"];

                                        //Sikkering der kan ske for der ikke er opsat på Debitor eller Gruppe
                                        if (System.Convert.ToString(salgsKontering.Rows[0]["VareSalgFinansNr"]) == "")
                                        {
                                            // Each account that the setup leaves blank falls back
                                            // to FinansNr, one field at a time.
                                            newRow["VareSalgsFinansNr"] = FinansNr;
                                        }
                                        if (System.Convert.ToString(salgsKontering.Rows[0]["VareForbrugFinansNr"]) == "")
                                        {
                                            newRow["VareForbrugFinansNr"] = FinansNr;
                                        }
                                        if (System.Convert.ToString(salgsKontering.Rows[0]["LagerFinansNr"]) == "")
                                        {
                                            newRow["LagerFinansNr"] = FinansNr;
                                        }
                                    }
                                }
                                catch
                                {
                                    // Any error while reading the setup row sets all three
                                    // accounts to FinansNr.
                                    newRow["VareSalgsFinansNr"] = FinansNr;
                                    newRow["VareForbrugFinansNr"] = FinansNr;
                                    newRow["LagerFinansNr"] = FinansNr;
                                }

                                try
                                {
                                    newRow["LeveringsDato"] = LeveringsDato.Date;
                                }
                                catch
                                {
                                    try
                                    {
                                        // The nested fallbacks try the header's LeveringsDato
                                        // first and then today's date.
                                        newRow["LeveringsDato"] = DateTime.Parse(_dtWorkHvd.Rows[0]["LeveringsDato"].ToString()).Date;
                                    }
                                    catch
                                    {
                                        newRow["LeveringsDato"] = DateTime.Now.Date;
                                    }
                                }



                                //Find Location if isent defult
                                int locations = -1;
                                // A positive product Lokation is kept. Null, unparseable or
                                // non-positive values fall back to the inventory default location.
                                // Lokation is stored as text and left blank when the default is
                                // not positive either.
                                if (vareresult.Rows[0]["Lokation"] != DBNull.Value)
                                    int.TryParse(vareresult.Rows[0]["Lokation"].ToString(), out locations);


                                if (!(locations > 0))
                                    locations = Landaro.Parameters.inventory_settings.default_location;


                                //lägg VägtPrEnhed i total för vikt
                                decimal vaegtprenhed = 0.0000M;
                                // Weight per unit and stock code default to 0 when the product has
                                // none.
                                if (vareresult.Rows[0]["VaegtPrEnhed"] != DBNull.Value)
                                    decimal.TryParse(vareresult.Rows[0]["VaegtPrEnhed"].ToString(), out vaegtprenhed);
                                else
                                    vaegtprenhed = 0.0000M;


                                int lagerkode = 0;
                                if (vareresult.Rows[0]["Lagerkode"] != DBNull.Value)
                                    int.TryParse(vareresult.Rows[0]["Lagerkode"].ToString(), out lagerkode);
                                else
                                    lagerkode = 0;

                                newRow["VægtPrEnhed"] = vaegtprenhed;
                                newRow["LagerKode"] = lagerkode;
                                newRow["Lokation"] = (locations > 0 ? locations.ToString() : "");
                                newRow["TransaktionsArt"] = "F";
                                newRow["TransportMåde"] = (vareresult.Rows[0]["Transportmaade"] != DBNull.Value ? vareresult.Rows[0]["Transportmaade"].ToString() : "");
                                newRow["Lager"] = "";
                                newRow["BatchNr"] = 0;
                                newRow["SnBnKode"] = 0;

                                newRow["IntrastatLøbeNr"] = 0;

                                try
                                {
                                    // An input price of 0 means the price is looked up through
                                    // GetPrisVare, which gets the product row, the header's
                                    // DebPrisKode and its MomsPct. An exception there leaves price
                                    // 0 for both the row and the later calculations.
                                    if (Pris == 0.00M)
                                    {
                                        Pris = GetPrisVare(vareresult
                                            , _dtWorkHvd.Rows[0]["DebPrisKode"].ToString(), _dtWorkHvd.Rows[0]["MomsPct"].ToString());
                                        newRow["Pris"] = Pris;
                                    }
                                    else { newRow["Pris"] = Pris; }
                                }
                                catch
                                {
                                    newRow["Pris"] = 0.00M;
                                    Pris = 0.00M;
                                }

                                try
                                {
                                    // This header MomsPct is kept only for sales VAT codes other
                                    // than 0, 1 and 2; those three codes overwrite it below.
                                    newRow["MomsPct"] = Convert.ToDecimal(_dtWorkHvd.Rows[0]["MomsPct"].ToString());
                                }
                                catch
                                {
                                    newRow["MomsPct"] = 0.00M;
                                }


                                decimal d_rabat = RabatPct;
                                decimal d_antal = 0.00M;
                                decimal d_pris = 0.00M;
                                decimal d_total = 0.00M;

                                try
                                {



                                    if (Antal.ToString() != "")
                                    {
                                        if (Pris.ToString() != "")
                                        {
                                            try
                                            {
                                                if (d_rabat.ToString() != "")
                                                {
                                                    d_rabat = System.Convert.ToDecimal(d_rabat);
                                                }
                                            }
                                            catch (Exception err)
                                            {
                                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace(@"/", "_").Replace(" ", "_").Replace(":", ""), "GlobalFunctions.cs CreateWorkTaksLines (#Vare)", err);
                                            }

                                            d_antal = System.Convert.ToDecimal(Antal.ToString());
                                            d_pris = System.Convert.ToDecimal(Pris.ToString());

                                            if (RabatPct > 0)
                                            {
                                                // Example: Antal 3, Pris 50 and RabatPct 10 give 150
                                                // - 150 / 100 * 10 = 135.00 after rounding to two
                                                // decimals.
                                                d_total = (d_antal * d_pris) - ((d_antal * d_pris) / 100 * d_rabat);
                                            }
                                            else
                                            {
                                                d_total = (d_antal * d_pris);
                                            }


                                            // d_total stays 0 if the total calculation throws, and
                                            // it feeds the VAT calculation below.
                                            d_total = Math.Round(d_total, 2, MidpointRounding.AwayFromZero);
                                            newRow["Ialt"] = d_total;
                                        }
                                    }
                                }
                                catch
                                {
                                    newRow["Ialt"] = 0.00M;
                                }



                                int salgsmomskode = (vareresult.Rows[0]["Salgsmomskode"] != DBNull.Value ? (int)vareresult.Rows[0]["Salgsmomskode"] : 0);
                                decimal hvdMomsPct = 0.00M;
                                decimal.TryParse(_dtWorkHvd.Rows[0]["MomsPct"].ToString(), out hvdMomsPct);

                                // Code 0 adds VAT on top of the line total: 135.00 at 25 percent
                                // gives 33.75.
                                if (salgsmomskode == 0)  //INKL
                                {
                                    newRow["MomsPct"] = hvdMomsPct;

                                    decimal momsberegning = Convert.ToDecimal(d_total.ToString()) * hvdMomsPct / 100;
                                    newRow["Moms"] = Math.Round(momsberegning, 2, MidpointRounding.AwayFromZero);
                                }
                                else if (salgsmomskode == 1) //EXKL
                                {
                                    newRow["MomsPct"] = hvdMomsPct;

                                    // Code 1 extracts the VAT contained in the total: 135.00 -
                                    // 135.00 / 1.25 = 27.00.
                                    decimal momsberegning = (Convert.ToDecimal(d_total.ToString()) - (Convert.ToDecimal(d_total.ToString()) / (1 + (hvdMomsPct / 100))));
                                    newRow["Moms"] = Math.Round(momsberegning, 2, MidpointRounding.AwayFromZero);

                                }
                                else if (salgsmomskode == 2) //EU Eksport
                                {
                                    // Code 2 lines carry no VAT; any other code leaves Moms unset.
                                    newRow["MomsPct"] = 0.00M;
                                    newRow["Moms"] = 0.00M;
                                }


                                newRow["AfgiftPrEnhed"] = 0.00M;
                                newRow["EkspNr"] = "";
                                newRow["StrTab"] = 0;
                                newRow["StrKod"] = 0;

                                int vareType = 0;
                                int.TryParse(vareresult.Rows[0]["VareType"].ToString(), out vareType);
                                newRow["Varetype"] = vareType;
                                newRow["HovedVareNr"] = "";
                                newRow["OrdreAntal"] = 0.00M;
                                // LevAntal takes the input quantity, while OrdreAntal and
                                // RestAntal are 0.
                                newRow["LevAntal"] = Antal;
                                newRow["RestAntal"] = 0.00M;
                                newRow["InColli"] = DBNull.Value;
                                newRow["note"] = row["note"].ToString();

                                newRow["came_from"] = row["came_from"].ToString() + "(" + GlobalVar.ActiveId + ")";

                                decimal list_price = 0.00M;
                                decimal.TryParse(row["list_price"].ToString(), out list_price);
                                if (list_price <= 0.00M)
                                    decimal.TryParse(vareresult.Rows[0]["StdKostDiscount"].ToString(), out list_price);
                                newRow["list_price"] = list_price;

                                try
                                {
                                    decimal.TryParse(row["KostPris"].ToString(), out KostPris);
                                    // The cost price is read again from the input row. A value of
                                    // 0 or less falls back to the product's StdKost, and an error
                                    // sets it to 0.
                                    if (KostPris <= 0.00M)
                                        KostPris = (vareresult.Rows[0]["StdKost"] != DBNull.Value ? (decimal)vareresult.Rows[0]["StdKost"] : 0.00M);
                                }
                                catch 
                                {
                                    KostPris = 0.00M;
                                }
                                newRow["VareKøbsPris"] = KostPris;

                                decimal Avance = 0.00M;
                                decimal.TryParse(row["Avance"].ToString(), out Avance);
                                // A positive Avance from the input is kept; otherwise it is the
                                // markup of Pris over the base chosen by cal_avance_from. Example:
                                // Pris 50 on cost 40 gives (50 / 40 - 1) * 100 = 25. An unknown
                                // setting or a zero base gives 0.
                                if (Avance <= 0.00M)
                                {
                                    decimal beregn_from = 0.00M;
                                    if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                        beregn_from = KostPris;
                                    else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                        beregn_from = list_price;

                                    if (beregn_from != 0.00M)
                                        Avance = (Pris / beregn_from - 1) * 100;
                                    else
                                        Avance = 0.00M;

                                }
                                newRow["Avance"] = Avance;

                                newRow["c_date"] = DateTime.Now;
                                newRow["c_by"] = GlobalVar._CurrentUserId;
                                newRow["m_date"] = DateTime.Now;
                                newRow["m_by"] = GlobalVar._CurrentUserId;
                                newRow["is_sendt_to_invoice"] = false;
                                newRow["AfgiftPrEnhedRV"] = 0.00d;
                                newRow["AfgiftPrLine"] = 0.00d;
                                newRow["AfgiftPrLineRV"] = 0.00d;
                                newRow["wo_head_id"] = wohead_id;
                                // The line's amounts in the order's currency (the RV twins, NOT NULL in the table) as the newer WoFunctions copy sets them.
                                newRow["PrisRV"] = newRow["Pris"]; newRow["IaltRV"] = newRow["Ialt"]; newRow["MomsRV"] = newRow["Moms"];
                                // Dim is copied from the input row as it is, including null.
                                newRow["Dim"] = row["Dim"];

                                dtnew.Rows.Add(newRow);
                                // The row is accepted into dtnew before the inventory call so it
                                // can be updated at index toRows afterwards.
                                dtnew.AcceptChanges();



                                #region Oprette i inventar_transaction grundlag

                                // toRows is the index of the product row just added, used to write
                                // back the transaction id and line action.
                                int toRows = dtnew.Rows.Count - 1;
                                bool invenUpdate = true;
                                long transID = 0;
                                if (linetype == FakturaLineTypes.Vare) //Hvis det er en vare
                                {
                                    transID = 0;

                                    // The call receives the new row and fills transID by
                                    // reference; its boolean result does not change what follows.
                                    if (inven_transactions_from_order_lines(activeid, newRow, invenUpdate, proces, no_of_docu_printed, ref transID, customer_no, customer_name, AddToLinesEditOptions.i_receipt, AddTransType.Only_invent_tra, da, cn))
                                    {

                                    }
                                }
                                #endregion Oprette i inventar_transaction grundlag


                                dtnew.Rows[toRows]["m_date"] = DateTime.Now;
                                dtnew.Rows[toRows]["m_by"] = GlobalVar._CurrentUserId;
                                // identification_id stores transID, which stays 0 when the call
                                // does not set it.
                                dtnew.Rows[toRows]["identification_id"] = transID;

                                // line_action is set to returned_from_invo for every product line
                                // created here.
                                dtnew.Rows[toRows]["line_action"] = WorkorderLineAction.returned_from_invo;

                                dtnew.AcceptChanges();

                                //crate in db
                                int rowsInserted;
                                // The same A or T insert choice as for text lines applies, using
                                // the row at the last index.
                                if (_sqlType == SqlConnectTranactionsType.A)
                                {
                                    rowsInserted = ToolLib.DbFunctionsAll.DoInsert(dtnew, (dtnew.Rows.Count - 1), 1, true);
                                }
                                else if (_sqlType == SqlConnectTranactionsType.T)
                                {
                                    rowsInserted = ToolLib.DbFunctionsAll.DoInsertTA(dtnew, (dtnew.Rows.Count - 1), 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                }



                                LineNr = LineNr + 1;
                                break;
                            //===Linetype 1 END

                        } //Switch end
                    }

                }
                catch
                {
                    _okCreate = false;
                }
            }
            // After a failed load of existing lines, an empty table is returned. After a loop
            // failure, the table holds the existing lines plus those added before the failure.
            return dtnew;
        }






        #endregion CreateWorkTaksLines


    }
}
