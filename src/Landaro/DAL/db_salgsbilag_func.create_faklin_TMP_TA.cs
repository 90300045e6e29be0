/*
 * Inserts one sales line record into the FAKLIN_TMP table through the tracking connection held in
 * GlobalVar, as part of whatever transaction GlobalVar.Transaction carries. The SQL text names
 * each column with a matching placeholder. The body then adds one typed input parameter per record
 * field, putting a fixed default in place of any field that is null. The command runs once with
 * ExecuteNonQuery. The method returns true when that call completes, and on a SqlException it
 * writes an error-log entry and returns false. Committing or rolling back the surrounding
 * transaction is left to the code that owns it.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public partial class db_salgsbilag_func
    {
        // Function to create salgs/transaktions lines in tracking table
        public static bool create_faklin_TMP_TA(Utilities.Enities.sales_line_class.sales_line_data faklin_Record)
        {
            string sql;

            // The column list and the VALUES list are matched by position: the eighth column,
            // Antal, takes the eighth placeholder, @Antal, and so on to batch_number. Adding or
            // removing a column means changing both lists at the same position and adding or
            // removing the matching parameter below. Any placeholder left without a parameter
            // makes SQL Server reject the statement, which surfaces as a SqlException and a false
            // return. Column names with non-ASCII letters are bracketed so they parse as
            // identifiers.
            sql = "INSERT INTO FAKLIN_TMP ([Company],[BilagsType],[BilagsNr],[LinieNr],[LinieType],[VareNr],[Betegnelse],[Antal],[Enhed],[RabatPct],[Pris],[Ialt],[VareMomsKode],[VareGruppe]"
                          + ",[VareKøbsPris],[VareSalgsFinansNr],[VareForbrugFinansNr],[LagerFinansNr],[LeveringsDato],[VægtPrEnhed],[LagerKode],[Lokation],[IntrastatLøbeNr],[TransaktionsArt]"
                          + ",[TransportMåde],[Lager],[BatchNr],[SnBnKode],[MomsPct],[Moms],[AfgiftPrEnhed],[EkspNr],[StrTab],[StrKod],[Varetype],[HovedVareNr],[OrdreAntal],[LevAntal],[RestAntal],[InColli]"
                          + ",[FakAntal],[FlgseddelAntal],[LevAntal_tmp],[FakHvd_id], [avance], [list_price], [PrisRV], [IaltRV], [MomsRV], [note], [came_from],[c_date],[c_by],[m_date],[m_by]"
                          + ", [AfgiftPrEnhedRV], [AfgiftPrLine], [AfgiftPrLineRV], [line_type_more], [identification_id], [line_action], [time_entry_id], [Dim], [serial_number], [batch_number])"

                          + " VALUES (@Company,@BilagsType,@BilagsNr,@LinieNr,@LinieType,@VareNr,@Betegnelse,@Antal,@Enhed,@RabatPct,@Pris,@Ialt, @VareMomsKode, @VareGruppe"
                          + ",@VareKøbsPris, @VareSalgsFinansNr, @VareForbrugFinansNr, @LagerFinansNr,@LeveringsDato, @VægtPrEnhed, @LagerKode, @Lokation, @IntrastatLøbeNr, @TransaktionsArt"
                          + ",@TransportMåde, @Lager, @BatchNr, @SnBnKode, @MomsPct, @Moms, @AfgiftPrEnhed, @EkspNr, @StrTab, @StrKod, @Varetype, @HovedVareNr, @OrdreAntal, @LevAntal, @RestAntal, @InColli"
                          + ",@FakAntal , @FlgseddelAntal, @LevAntal_tmp, @FakHvd_id, @avance , @list_price, @PrisRV, @IaltRV, @MomsRV, @note , @came_from, @c_date, @c_by, @m_date, @m_by" 
                          + ", @AfgiftPrEnhedRV, @AfgiftPrLine, @AfgiftPrLineRV, @line_type_more, @identification_id, @line_action, @time_entry_id, @Dim, @serial_number, @batch_number)";

            // The command is bound to the tracking connection and to GlobalVar.Transaction.
            // SqlClient requires that transaction to belong to that same connection, and the
            // connection must already be open. Otherwise ExecuteNonQuery throws
            // InvalidOperationException, which the catch below does not handle, so it reaches the
            // caller.
            SqlCommand SqlComm = new SqlCommand(sql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            // Add the parameters
            SqlParameter param1 = SqlComm.Parameters.Add("@id", SqlDbType.Int);
            param1.Direction = ParameterDirection.Input;
            param1.Value = faklin_Record.id;

            // Parameters bind by name, so the order of these Add calls need not follow the column
            // order. The name string passed to Add must match the placeholder exactly.
            SqlParameter paramCompany = SqlComm.Parameters.Add("@Company", SqlDbType.Int);
            paramCompany.Direction = ParameterDirection.Input;
            paramCompany.Value = faklin_Record.Company;

            SqlParameter paramBilagsType = SqlComm.Parameters.Add("@BilagsType", SqlDbType.Int);
            paramBilagsType.Direction = ParameterDirection.Input;
            paramBilagsType.Value = faklin_Record.BilagsType;

            SqlParameter paramBilagsNr = SqlComm.Parameters.Add("@BilagsNr", SqlDbType.Int);
            paramBilagsNr.Direction = ParameterDirection.Input;
            paramBilagsNr.Value = faklin_Record.BilagsNr;

            SqlParameter paramLinieNr = SqlComm.Parameters.Add("@LinieNr", SqlDbType.SmallInt);
            paramLinieNr.Direction = ParameterDirection.Input;
            paramLinieNr.Value = faklin_Record.LinieNr;

            SqlParameter paramLinieType = SqlComm.Parameters.Add("@LinieType", SqlDbType.SmallInt);
            paramLinieType.Direction = ParameterDirection.Input;
            // Each nullable field goes through this same pattern. If the C# value null were
            // assigned to Value, SqlClient would not send the parameter at all, and the
            // parameterized query would fail with a parameter that was not supplied. The fixed
            // default avoids that, at the cost of storing 0 or an empty string where the source
            // had nothing.
            paramLinieType.Value = faklin_Record.LinieType != null ? faklin_Record.LinieType : (short)(0);

            SqlParameter paramVareNr = SqlComm.Parameters.Add("@VareNr", SqlDbType.VarChar);
            paramVareNr.Direction = ParameterDirection.Input;
            // No Size is set on the VarChar and NVarChar parameters, so SqlClient takes the length
            // from the value it is given. Truncation or rejection then depends only on the column
            // definitions in the table.
            paramVareNr.Value = faklin_Record.VareNr != null ? faklin_Record.VareNr : "";

            SqlParameter paramBetegnelse = SqlComm.Parameters.Add("@Betegnelse", SqlDbType.VarChar);
            paramBetegnelse.Direction = ParameterDirection.Input;
            paramBetegnelse.Value = faklin_Record.Betegnelse != null ? faklin_Record.Betegnelse : "";

            SqlParameter paramAntal = SqlComm.Parameters.Add("@Antal", SqlDbType.Decimal);
            paramAntal.Direction = ParameterDirection.Input;
            // Antal is the only decimal that falls back to 1.00 rather than 0.00. A record without
            // a quantity is stored as one unit, while its Pris and Ialt, if also null, are stored
            // as zero.
            paramAntal.Value = faklin_Record.Antal != null ? faklin_Record.Antal : 1.00M;

            SqlParameter paramEnhed = SqlComm.Parameters.Add("@Enhed", SqlDbType.VarChar);
            paramEnhed.Direction = ParameterDirection.Input;
            paramEnhed.Value = faklin_Record.Enhed != null ? faklin_Record.Enhed : "";

            SqlParameter paramRabatPct = SqlComm.Parameters.Add("@RabatPct", SqlDbType.Decimal);
            paramRabatPct.Direction = ParameterDirection.Input;
            paramRabatPct.Value = faklin_Record.RabatPct != null ? faklin_Record.RabatPct : 0.00M;

            SqlParameter paramPris = SqlComm.Parameters.Add("@Pris", SqlDbType.Decimal);
            paramPris.Direction = ParameterDirection.Input;
            paramPris.Value = faklin_Record.Pris != null ? faklin_Record.Pris : 0.00M;

            SqlParameter paramIalt = SqlComm.Parameters.Add("@Ialt", SqlDbType.Decimal);
            paramIalt.Direction = ParameterDirection.Input;
            paramIalt.Value = faklin_Record.Ialt != null ? faklin_Record.Ialt : 0.00M;

            SqlParameter paramVareMomsKode = SqlComm.Parameters.Add("@VareMomsKode", SqlDbType.Int);
            paramVareMomsKode.Direction = ParameterDirection.Input;
            // Integer codes such as VareMomsKode, VareGruppe and LagerKode fall back to 0 when
            // null. That zero is stored as an ordinary value and is not marked as missing.
            paramVareMomsKode.Value = faklin_Record.VareMomsKode != null ? faklin_Record.VareMomsKode : 0;

            SqlParameter paramVareGruppe = SqlComm.Parameters.Add("@VareGruppe", SqlDbType.Int);
            paramVareGruppe.Direction = ParameterDirection.Input;
            paramVareGruppe.Value = faklin_Record.VareGruppe != null ? faklin_Record.VareGruppe : 0;

            SqlParameter paramVareKøbsPris = SqlComm.Parameters.Add("@VareKøbsPris", SqlDbType.Decimal);
            paramVareKøbsPris.Direction = ParameterDirection.Input;
            paramVareKøbsPris.Value = faklin_Record.VareKøbsPris != null ? faklin_Record.VareKøbsPris : 0.00M;

            SqlParameter paramVareSalgsFinansNr = SqlComm.Parameters.Add("@VareSalgsFinansNr", SqlDbType.VarChar);
            paramVareSalgsFinansNr.Direction = ParameterDirection.Input;
            paramVareSalgsFinansNr.Value = faklin_Record.VareSalgsFinansNr != null ? faklin_Record.VareSalgsFinansNr : "";

            SqlParameter paramVareForbrugFinansNr = SqlComm.Parameters.Add("@VareForbrugFinansNr", SqlDbType.VarChar);
            paramVareForbrugFinansNr.Direction = ParameterDirection.Input;
            paramVareForbrugFinansNr.Value = faklin_Record.VareForbrugFinansNr != null ? faklin_Record.VareForbrugFinansNr : "";

            SqlParameter paramLagerFinansNr = SqlComm.Parameters.Add("@LagerFinansNr", SqlDbType.VarChar);
            paramLagerFinansNr.Direction = ParameterDirection.Input;
            paramLagerFinansNr.Value = faklin_Record.LagerFinansNr != null ? faklin_Record.LagerFinansNr : "";

            // The Date type sends only the date part, so any time of day in LeveringsDato is
            // dropped. A null delivery date is replaced by the current local date.
            SqlParameter paramLeveringsDato = SqlComm.Parameters.Add("@LeveringsDato", SqlDbType.Date);
            paramLeveringsDato.Direction = ParameterDirection.Input;
            paramLeveringsDato.Value = faklin_Record.LeveringsDato != null ? faklin_Record.LeveringsDato : DateTime.Today;

            SqlParameter paramVægtPrEnhed = SqlComm.Parameters.Add("@VægtPrEnhed", SqlDbType.Decimal);
            paramVægtPrEnhed.Direction = ParameterDirection.Input;
            paramVægtPrEnhed.Value = faklin_Record.VægtPrEnhed != null ? faklin_Record.VægtPrEnhed : 0.00M;

            SqlParameter paramLagerKode = SqlComm.Parameters.Add("@LagerKode", SqlDbType.Int);
            paramLagerKode.Direction = ParameterDirection.Input;
            paramLagerKode.Value = faklin_Record.LagerKode != null ? faklin_Record.LagerKode : 0;

            SqlParameter paramLok = SqlComm.Parameters.Add("@Lokation", SqlDbType.VarChar);
            paramLok.Direction = ParameterDirection.Input;
            paramLok.Value = faklin_Record.Lokation != null ? faklin_Record.Lokation : "";

            SqlParameter paramIntrastatLøbeNr = SqlComm.Parameters.Add("@IntrastatLøbeNr", SqlDbType.Decimal);
            paramIntrastatLøbeNr.Direction = ParameterDirection.Input;
            // IntrastatLøbeNr is sent as a decimal with a 0.00 fallback, like the amount fields
            // around it.
            paramIntrastatLøbeNr.Value = faklin_Record.IntrastatLøbeNr != null ? faklin_Record.IntrastatLøbeNr : 0.00M;

            SqlParameter paramTransaktionsArt = SqlComm.Parameters.Add("@TransaktionsArt", SqlDbType.VarChar);
            paramTransaktionsArt.Direction = ParameterDirection.Input;
            paramTransaktionsArt.Value = faklin_Record.TransaktionsArt != null ? faklin_Record.TransaktionsArt : "";

            SqlParameter paramTransportMåde = SqlComm.Parameters.Add("@TransportMåde", SqlDbType.VarChar);
            paramTransportMåde.Direction = ParameterDirection.Input;
            paramTransportMåde.Value = faklin_Record.TransportMåde != null ? faklin_Record.TransportMåde : "";

            SqlParameter paramLager = SqlComm.Parameters.Add("@Lager", SqlDbType.VarChar);
            paramLager.Direction = ParameterDirection.Input;
            paramLager.Value = faklin_Record.Lager != null ? faklin_Record.Lager : "";

            SqlParameter paramBatchNr = SqlComm.Parameters.Add("@BatchNr", SqlDbType.VarChar);
            paramBatchNr.Direction = ParameterDirection.Input;
            paramBatchNr.Value = faklin_Record.BatchNr != null ? faklin_Record.BatchNr : "";

            // The SmallInt fields, SnBnKode here and StrTab, StrKod, Varetype and line_type_more
            // below, use a short zero as their fallback, the same as LinieType above.
            SqlParameter paramSnBnKode = SqlComm.Parameters.Add("@SnBnKode", SqlDbType.SmallInt);
            paramSnBnKode.Direction = ParameterDirection.Input;
            paramSnBnKode.Value = faklin_Record.SnBnKode != null ? faklin_Record.SnBnKode : (short)0;

            SqlParameter paramMomsPct = SqlComm.Parameters.Add("@MomsPct", SqlDbType.Decimal);
            paramMomsPct.Direction = ParameterDirection.Input;
            paramMomsPct.Value = faklin_Record.MomsPct != null ? faklin_Record.MomsPct : 0.00M;

            SqlParameter paramMoms = SqlComm.Parameters.Add("@Moms", SqlDbType.Decimal);
            paramMoms.Direction = ParameterDirection.Input;
            paramMoms.Value = faklin_Record.Moms != null ? faklin_Record.Moms : 0.00M;

            SqlParameter paramAfgiftPrEnhed = SqlComm.Parameters.Add("@AfgiftPrEnhed", SqlDbType.Decimal);
            paramAfgiftPrEnhed.Direction = ParameterDirection.Input;
            paramAfgiftPrEnhed.Value = faklin_Record.AfgiftPrEnhed != null ? faklin_Record.AfgiftPrEnhed : 0.00M;

            SqlParameter paramEkspNr = SqlComm.Parameters.Add("@EkspNr", SqlDbType.VarChar);
            paramEkspNr.Direction = ParameterDirection.Input;
            paramEkspNr.Value = faklin_Record.EkspNr != null ? faklin_Record.EkspNr : "";

            SqlParameter paramStrTab = SqlComm.Parameters.Add("@StrTab", SqlDbType.SmallInt);
            paramStrTab.Direction = ParameterDirection.Input;
            paramStrTab.Value = faklin_Record.StrTab != null ? faklin_Record.StrTab : (short) 0; // Default 0

            SqlParameter paramStrKod = SqlComm.Parameters.Add("@StrKod", SqlDbType.SmallInt);
            paramStrKod.Direction = ParameterDirection.Input;
            paramStrKod.Value = faklin_Record.StrKod != null ? faklin_Record.StrKod : (short) 0; // Default 0

            SqlParameter paramVaretype = SqlComm.Parameters.Add("@Varetype", SqlDbType.SmallInt);
            paramVaretype.Direction = ParameterDirection.Input;
            paramVaretype.Value = faklin_Record.Varetype != null ? faklin_Record.Varetype : (short)0;

            SqlParameter paramHovedVareNr = SqlComm.Parameters.Add("@HovedVareNr", SqlDbType.VarChar);
            paramHovedVareNr.Direction = ParameterDirection.Input;
            paramHovedVareNr.Value = faklin_Record.HovedVareNr != null ? faklin_Record.HovedVareNr : "";

            SqlParameter paramOrdreAntal = SqlComm.Parameters.Add("@OrdreAntal", SqlDbType.Decimal);
            paramOrdreAntal.Direction = ParameterDirection.Input;
            paramOrdreAntal.Value = faklin_Record.OrdreAntal != null ? faklin_Record.OrdreAntal : 0.00M;

            SqlParameter paramLevAntal = SqlComm.Parameters.Add("@LevAntal", SqlDbType.Decimal);
            paramLevAntal.Direction = ParameterDirection.Input;
            paramLevAntal.Value = faklin_Record.LevAntal != null ? faklin_Record.LevAntal : 0.00M;

            SqlParameter paramRestAntal = SqlComm.Parameters.Add("@RestAntal", SqlDbType.Decimal);
            paramRestAntal.Direction = ParameterDirection.Input;
            paramRestAntal.Value = faklin_Record.RestAntal != null ? faklin_Record.RestAntal : 0.00M;

            // Bit maps the boolean InColli to 0 or 1, and a null value is stored as false.
            SqlParameter paramInColli = SqlComm.Parameters.Add("@InColli", SqlDbType.Bit);
            paramInColli.Direction = ParameterDirection.Input;
            paramInColli.Value = faklin_Record.InColli != null ? faklin_Record.InColli : false;

            SqlParameter paramFakAntal = SqlComm.Parameters.Add("@FakAntal", SqlDbType.Decimal);
            paramFakAntal.Direction = ParameterDirection.Input;
            paramFakAntal.Value = faklin_Record.FakAntal != null ? faklin_Record.FakAntal : 0.00M;

            SqlParameter paramFlgseddelAntal = SqlComm.Parameters.Add("@FlgseddelAntal", SqlDbType.Decimal);
            paramFlgseddelAntal.Direction = ParameterDirection.Input;
            paramFlgseddelAntal.Value = faklin_Record.FlgseddelAntal != null ? faklin_Record.FlgseddelAntal : 0.00M;

            SqlParameter paramLevAntaltmp = SqlComm.Parameters.Add("@LevAntal_tmp", SqlDbType.Decimal);
            paramLevAntaltmp.Direction = ParameterDirection.Input;
            paramLevAntaltmp.Value = faklin_Record.LevAntal_tmp != null ? faklin_Record.LevAntal_tmp : 0.00M;

            // FakHvd_id is stored as 0 when null, so such lines carry a zero reference rather than
            // a database null.
            SqlParameter paramFakHvd_id = SqlComm.Parameters.Add("@FakHvd_id", SqlDbType.Int);
            paramFakHvd_id.Direction = ParameterDirection.Input;
            paramFakHvd_id.Value = faklin_Record.FakHvd_id != null ? faklin_Record.FakHvd_id : 0;

            SqlParameter paramavance = SqlComm.Parameters.Add("@avance", SqlDbType.Decimal);
            paramavance.Direction = ParameterDirection.Input;
            paramavance.Value = faklin_Record.avance != null ? faklin_Record.avance : 0.00M;

            SqlParameter paramlist_price = SqlComm.Parameters.Add("@list_price", SqlDbType.Decimal);
            paramlist_price.Direction = ParameterDirection.Input;
            paramlist_price.Value = faklin_Record.list_price != null ? faklin_Record.list_price : 0.00M;

            SqlParameter paramPrisRV = SqlComm.Parameters.Add("@PrisRV", SqlDbType.Decimal);
            paramPrisRV.Direction = ParameterDirection.Input;
            paramPrisRV.Value = faklin_Record.PrisRV != null ? faklin_Record.PrisRV : 0.00M;

            SqlParameter paramIaltRV = SqlComm.Parameters.Add("@IaltRV", SqlDbType.Decimal);
            paramIaltRV.Direction = ParameterDirection.Input;
            paramIaltRV.Value = faklin_Record.IaltRV != null ? faklin_Record.IaltRV : 0.00M;

            SqlParameter paramMomsRV = SqlComm.Parameters.Add("@MomsRV", SqlDbType.Decimal);
            paramMomsRV.Direction = ParameterDirection.Input;
            paramMomsRV.Value = faklin_Record.MomsRV != null ? faklin_Record.MomsRV : 0.00M;

            // Unlike the VarChar fields, note, came_from, serial_number and batch_number are sent
            // as NVarChar, which is Unicode. Characters outside the server code page can be lost
            // in VarChar fields but survive here, as far as the column type allows.
            SqlParameter paramnote = SqlComm.Parameters.Add("@note", SqlDbType.NVarChar);
            paramnote.Direction = ParameterDirection.Input;
            paramnote.Value = faklin_Record.note != null ? faklin_Record.note : "";

            SqlParameter paramcame_from = SqlComm.Parameters.Add("@came_from", SqlDbType.NVarChar);
            paramcame_from.Direction = ParameterDirection.Input;
            paramcame_from.Value = faklin_Record.came_from != null ? faklin_Record.came_from : "";

            SqlParameter paramc_date = SqlComm.Parameters.Add("@c_date", SqlDbType.DateTime);
            paramc_date.Direction = ParameterDirection.Input;
            // DateTime.Today is midnight of the current local day, not the current moment. A null
            // creation date is stored with a zero time part even though the column type can hold a
            // time.
            paramc_date.Value = faklin_Record.c_date != null ? faklin_Record.c_date : DateTime.Today;

            SqlParameter paramc_by = SqlComm.Parameters.Add("@c_by", SqlDbType.Int);
            paramc_by.Direction = ParameterDirection.Input;
            // When the record has no creator, the current user id from GlobalVar is read at the
            // moment of this call. The modifier field below uses the same fallback.
            paramc_by.Value = faklin_Record.c_by != null ? faklin_Record.c_by : GlobalVar._CurrentUserId;

            SqlParameter paramm_date = SqlComm.Parameters.Add("@m_date", SqlDbType.DateTime);
            paramm_date.Direction = ParameterDirection.Input;
            // The modification date falls back to midnight of the current day, exactly like
            // c_date. A line inserted with both fields null therefore gets identical creation and
            // modification stamps.
            paramm_date.Value = faklin_Record.m_date != null ? faklin_Record.m_date : DateTime.Today;

            SqlParameter paramm_by = SqlComm.Parameters.Add("@m_by", SqlDbType.Int);
            paramm_by.Direction = ParameterDirection.Input;
            paramm_by.Value = faklin_Record.m_by != null ? faklin_Record.m_by : GlobalVar._CurrentUserId;

            SqlParameter paramAfgiftPrEnhedRV = SqlComm.Parameters.Add("@AfgiftPrEnhedRV", SqlDbType.Decimal);
            paramAfgiftPrEnhedRV.Direction = ParameterDirection.Input;
            paramAfgiftPrEnhedRV.Value = faklin_Record.AfgiftPrEnhedRV != null ? faklin_Record.AfgiftPrEnhedRV : 0.00M;

            SqlParameter paramAfgiftPrLine = SqlComm.Parameters.Add("@AfgiftPrLine", SqlDbType.Decimal);
            paramAfgiftPrLine.Direction = ParameterDirection.Input;
            paramAfgiftPrLine.Value = faklin_Record.AfgiftPrLine != null ? faklin_Record.AfgiftPrLine : 0.00M;

            SqlParameter paramAfgiftPrLineRV = SqlComm.Parameters.Add("@AfgiftPrLineRV", SqlDbType.Decimal);
            paramAfgiftPrLineRV.Direction = ParameterDirection.Input;
            paramAfgiftPrLineRV.Value = faklin_Record.AfgiftPrLineRV != null ? faklin_Record.AfgiftPrLineRV : 0.00M;

            SqlParameter paramline_type_more = SqlComm.Parameters.Add("@line_type_more", SqlDbType.SmallInt);
            paramline_type_more.Direction = ParameterDirection.Input;
            paramline_type_more.Value = faklin_Record.line_type_more != null ? faklin_Record.line_type_more : (short)(0);

            // identification_id is sent as BigInt, the only 64-bit parameter in the command. A
            // null value falls back to 0.
            SqlParameter paramidentification_id = SqlComm.Parameters.Add("@identification_id", SqlDbType.BigInt);
            paramidentification_id.Direction = ParameterDirection.Input;
            paramidentification_id.Value = faklin_Record.identification_id != null ? faklin_Record.identification_id : 0;

            SqlParameter paramline_action = SqlComm.Parameters.Add("@line_action", SqlDbType.Int);
            paramline_action.Direction = ParameterDirection.Input;
            paramline_action.Value = faklin_Record.line_action != null ? faklin_Record.line_action : 0;

            SqlParameter paramtime_entry_id = SqlComm.Parameters.Add("@time_entry_id", SqlDbType.Int);
            paramtime_entry_id.Direction = ParameterDirection.Input;
            paramtime_entry_id.Value = faklin_Record.time_entry_id != null ? faklin_Record.time_entry_id : 0;

            // Dim is plain VarChar with an empty-string fallback, handled like the other short
            // text codes.
            SqlParameter paramDim = SqlComm.Parameters.Add("@Dim", SqlDbType.VarChar);
            paramDim.Direction = ParameterDirection.Input;
            paramDim.Value = faklin_Record.Dim != null ? faklin_Record.Dim : "";

            SqlParameter paramserial_number = SqlComm.Parameters.Add("@serial_number", SqlDbType.NVarChar);
            paramserial_number.Direction = ParameterDirection.Input;
            paramserial_number.Value = faklin_Record.serial_number != null ? faklin_Record.serial_number : "";

            // batch_number is an NVarChar parameter separate from the VarChar BatchNr above. The
            // two are filled independently from their own record fields.
            SqlParameter parambatch_number = SqlComm.Parameters.Add("@batch_number", SqlDbType.NVarChar);
            parambatch_number.Direction = ParameterDirection.Input;
            parambatch_number.Value = faklin_Record.batch_number != null ? faklin_Record.batch_number : "";
            // Only the execution is inside the try. Anything thrown while building the parameters
            // above, such as a null faklin_Record, propagates to the caller without being logged.
            try
            {
                // Execute command
                SqlComm.Connection = GlobalVar.sqlTransactiontrackingConnection; SqlComm.ExecuteNonQuery();
                // The result is true whenever ExecuteNonQuery returns without throwing. The
                // affected-row count it returns is not checked.
                return true;
            }
            catch (SqlException ex)
            {
                // The second argument is the current local time as text, with culture-dependent
                // separators adjusted: slashes and spaces become underscores and colons are
                // removed. For example, a value shaped like dd/MM/yyyy hh:mm:ss becomes
                // dd_MM_yyyy_hhmmss. The exception object is passed along with a fixed label for
                // the call site.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_salgsbilag_func.cs create_faklin() (#create_faklin)", ex, "");

                // A false return is the only sign of failure that callers see for a SqlException.
                // They must decide whether to continue with, or roll back, the transaction this
                // insert was part of.
                return false;
            }
        }
    }
}
