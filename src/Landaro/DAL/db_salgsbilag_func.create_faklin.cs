/*
 * Inserts one sales line record into the FAKLIN table inside the transaction held in GlobalVar.
 * create_faklin builds a parameterized INSERT and binds each column from the record, replacing
 * missing values with fixed defaults. It takes the transaction action id and unique id from its
 * arguments, and the current user from GlobalVar. The command runs on
 * GlobalVar.sqlTransactiontrackingConnection under GlobalVar.Transaction, so the caller must open
 * that connection and begin the transaction beforehand. Nothing here commits or rolls back. A
 * SqlException is logged and reported as false, and a completed insert returns true.
 */
using System;
using System.Data.SqlClient;
using System.Data;

using Landaro.Utilities;

namespace Landaro.DAL
{
    public partial class db_salgsbilag_func
    {
        /// <summary>
        /// Returns true once the INSERT has executed without a SqlException, and false after
        /// logging one. faklin_Record supplies almost every column. _t_action_id fills TransAkt and
        /// _uniq_id fills unique_guid, whatever the record holds. Other exceptions, such as one
        /// from a closed connection or a transaction on another connection, are not caught and
        /// reach the caller. The row count returned by the database is never checked, so true only
        /// means the statement ran.
        /// </summary>
        public static Boolean create_faklin(Landaro.Utilities.Enities.sales_line_class.sales_line_data faklin_Record, long _t_action_id, String _uniq_id)
        {
                Object oNetx = System.DBNull.Value;
                String SQL;

                // The column list here and the VALUES list below are paired by position, and each
                // @name in VALUES is matched by name to a parameter added further down. Adding a
                // column therefore takes three edits kept in step: the column name here, its @name
                // at the same position in VALUES, and a cmd.Parameters.Add with that exact name.
                // The order of the Add calls does not matter. A VALUES name with no parameter
                // makes the command fail with a SqlException at execution.
                SQL = "INSERT INTO FAKLIN ([Company], [BilagsType], [BilagsNr], [LinieNr], [LinieType], [VareNr], [Betegnelse], [Antal], [Enhed], [RabatPct], [Pris], [Ialt], [VareMomsKode], [VareGruppe], [VareKøbsPris], [VareSalgsFinansNr], [VareForbrugFinansNr], [LagerFinansNr], [LeveringsDato], [VægtPrEnhed], [LagerKode], [Lokation], [IntrastatLøbeNr], [TransaktionsArt], [TransportMåde], [Lager], [BatchNr], [SnBnKode], [MomsPct], [Moms], [AfgiftPrEnhed], [EkspNr], [StrTab], [StrKod], [Varetype], [HovedVareNr], [OrdreAntal], [LevAntal], [RestAntal], [InColli], [FakAntal], [FlgseddelAntal], [LevAntal_tmp], [TransAkt], [AppUsers_id], [cdate], [unique_guid], [FakHvd_id], [avance], [list_price], [PrisRV], [IaltRV], [MomsRV], [note], [came_from], [c_date], [c_by], [m_date], [m_by], [AfgiftPrEnhedRV], [AfgiftPrLine], [AfgiftPrLineRV], [line_type_more], [identification_id], [line_action], [time_entry_id], [Dim], [serial_number], [batch_number]) ";
                SQL += "VALUES (@Company, @BilagsType, @BilagsNr, @LinieNr, @LinieType, @VareNr, @Betegnelse, @Antal, @Enhed, @RabatPct, @Pris, @Ialt, @VareMomsKode, @VareGruppe, @VareKøbsPris, @VareSalgsFinansNr, @VareForbrugFinansNr, @LagerFinansNr, @LeveringsDato, @VægtPrEnhed, @LagerKode, @Lokation, @IntrastatLøbeNr, @TransaktionsArt, @TransportMåde, @Lager, @BatchNr, @SnBnKode, @MomsPct, @Moms, @AfgiftPrEnhed, @EkspNr, @StrTab, @StrKod, @Varetype, @HovedVareNr, @OrdreAntal, @LevAntal, @RestAntal, @InColli, @FakAntal, @FlgseddelAntal, @LevAntal_tmp, @TransAkt, @AppUsers_id, @cdate, @unique_guid, @FakHvd_id, @avance, @list_price, @PrisRV, @IaltRV, @MomsRV, @note, @came_from, @c_date, @c_by, @m_date, @m_by, @AfgiftPrEnhedRV, @AfgiftPrLine, @AfgiftPrLineRV, @line_type_more, @identification_id, @line_action, @time_entry_id, @Dim, @serial_number, @batch_number)";

                // Both the connection and the transaction are shared static state in GlobalVar.
                // SqlClient requires that, when the connection has an open local transaction, the
                // command carries that same transaction. Otherwise ExecuteNonQuery throws
                // InvalidOperationException, which the catch below does not handle. This insert
                // becomes durable only when the caller commits GlobalVar.Transaction.
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(SQL, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

                SqlParameter para_id = cmd.Parameters.Add("@id", SqlDbType.Int);
                para_id.Direction = ParameterDirection.Input;
                para_id.Value = faklin_Record.id;

                // Company, BilagsType, BilagsNr and LinieNr are copied from the record without any
                // fallback, unlike the columns below. Callers must therefore fill these key values
                // themselves before calling.
                SqlParameter para_Company = cmd.Parameters.Add("@Company", SqlDbType.Int);
                para_Company.Direction = ParameterDirection.Input;
                para_Company.Value = faklin_Record.Company;

                SqlParameter para_BilagsType = cmd.Parameters.Add("@BilagsType", SqlDbType.Int);
                para_BilagsType.Direction = ParameterDirection.Input;
                para_BilagsType.Value = faklin_Record.BilagsType;

                SqlParameter para_BilagsNr = cmd.Parameters.Add("@BilagsNr", SqlDbType.Int);
                para_BilagsNr.Direction = ParameterDirection.Input;
                para_BilagsNr.Value = faklin_Record.BilagsNr;

                SqlParameter para_LinieNr = cmd.Parameters.Add("@LinieNr", SqlDbType.SmallInt);
                para_LinieNr.Direction = ParameterDirection.Input;
                para_LinieNr.Value = faklin_Record.LinieNr;

                SqlParameter para_LinieType = cmd.Parameters.Add("@LinieType", SqlDbType.SmallInt);
                para_LinieType.Direction = ParameterDirection.Input;
                // Nullable fields follow one pattern: if HasValue is true the field's own value is
                // used, otherwise a fixed default. Because a nullable with a value boxes to its
                // plain value, no column bound this way ever receives NULL. For example, a
                // LinieType of null is stored as 0, and a LinieType of 3 is stored as 3.
                para_LinieType.Value = faklin_Record.LinieType.HasValue ? faklin_Record.LinieType : (short)0;

                SqlParameter para_VareNr = cmd.Parameters.Add("@VareNr", SqlDbType.VarChar);
                para_VareNr.Direction = ParameterDirection.Input;
                // Reference-type text fields follow the same idea: a null string becomes an empty
                // string, so these columns receive '' rather than NULL. Code that reads the rows
                // back should test for empty text, not for NULL.
                para_VareNr.Value = (faklin_Record.VareNr != null) ? faklin_Record.VareNr : "";

                SqlParameter para_Betegnelse = cmd.Parameters.Add("@Betegnelse", SqlDbType.VarChar);
                para_Betegnelse.Direction = ParameterDirection.Input;
                para_Betegnelse.Value = (faklin_Record.Betegnelse != null) ? faklin_Record.Betegnelse : "";

                SqlParameter para_Antal = cmd.Parameters.Add("@Antal", SqlDbType.Decimal);
                para_Antal.Direction = ParameterDirection.Input;
                // Antal is the one quantity that defaults to 1.00 instead of 0. A line saved
                // without a quantity therefore counts as one unit, while OrdreAntal, LevAntal,
                // RestAntal, FakAntal and the other quantities below default to 0.
                para_Antal.Value = faklin_Record.Antal.HasValue ? faklin_Record.Antal : 1.00M;

                SqlParameter para_Enhed = cmd.Parameters.Add("@Enhed", SqlDbType.VarChar);
                para_Enhed.Direction = ParameterDirection.Input;
                para_Enhed.Value = (faklin_Record.Enhed != null) ? faklin_Record.Enhed : "";

                SqlParameter para_RabatPct = cmd.Parameters.Add("@RabatPct", SqlDbType.Decimal);
                para_RabatPct.Direction = ParameterDirection.Input;
                para_RabatPct.Value = faklin_Record.RabatPct.HasValue ? faklin_Record.RabatPct : 0.00M;

                SqlParameter para_Pris = cmd.Parameters.Add("@Pris", SqlDbType.Decimal);
                para_Pris.Direction = ParameterDirection.Input;
                para_Pris.Value = faklin_Record.Pris.HasValue ? faklin_Record.Pris : 0.00M;

                SqlParameter para_Ialt = cmd.Parameters.Add("@Ialt", SqlDbType.Decimal);
                para_Ialt.Direction = ParameterDirection.Input;
                // Ialt is stored exactly as the record holds it and is not derived here from
                // Antal, Pris and RabatPct. For example, with Antal 2, Pris 50.00 and RabatPct
                // 10.00, the row holds 90.00 only if the caller already put 90.00 in Ialt. A null
                // Ialt is stored as 0.00 whatever the other three values are.
                para_Ialt.Value = faklin_Record.Ialt.HasValue ? faklin_Record.Ialt : 0.00M;

                SqlParameter para_VareMomsKode = cmd.Parameters.Add("@VareMomsKode", SqlDbType.Int);
                para_VareMomsKode.Direction = ParameterDirection.Input;
                para_VareMomsKode.Value = faklin_Record.VareMomsKode.HasValue ? faklin_Record.VareMomsKode : 0;

                SqlParameter para_VareGruppe = cmd.Parameters.Add("@VareGruppe", SqlDbType.Int);
                para_VareGruppe.Direction = ParameterDirection.Input;
                para_VareGruppe.Value = faklin_Record.VareGruppe.HasValue ? faklin_Record.VareGruppe : 0;

                SqlParameter para_VareKøbsPris = cmd.Parameters.Add("@VareKøbsPris", SqlDbType.Decimal);
                para_VareKøbsPris.Direction = ParameterDirection.Input;
                para_VareKøbsPris.Value = faklin_Record.VareKøbsPris.HasValue ? faklin_Record.VareKøbsPris : 0.00M;

                SqlParameter para_VareSalgsFinansNr = cmd.Parameters.Add("@VareSalgsFinansNr", SqlDbType.VarChar);
                para_VareSalgsFinansNr.Direction = ParameterDirection.Input;
                para_VareSalgsFinansNr.Value = (faklin_Record.VareSalgsFinansNr != null) ? faklin_Record.VareSalgsFinansNr : "";

                SqlParameter para_VareForbrugFinansNr = cmd.Parameters.Add("@VareForbrugFinansNr", SqlDbType.VarChar);
                para_VareForbrugFinansNr.Direction = ParameterDirection.Input;
                para_VareForbrugFinansNr.Value = (faklin_Record.VareForbrugFinansNr != null) ? faklin_Record.VareForbrugFinansNr : "";

                SqlParameter para_LagerFinansNr = cmd.Parameters.Add("@LagerFinansNr", SqlDbType.VarChar);
                para_LagerFinansNr.Direction = ParameterDirection.Input;
                para_LagerFinansNr.Value = (faklin_Record.LagerFinansNr != null) ? faklin_Record.LagerFinansNr : "";

                SqlParameter para_LeveringsDato = cmd.Parameters.Add("@LeveringsDato", SqlDbType.Date);
                para_LeveringsDato.Direction = ParameterDirection.Input;
                // A missing delivery date becomes today's local date. The parameter type is Date,
                // so only the date part reaches the column even when the record's value carries a
                // time of day.
                para_LeveringsDato.Value = faklin_Record.LeveringsDato.HasValue ? faklin_Record.LeveringsDato : DateTime.Today;

                SqlParameter para_VægtPrEnhed = cmd.Parameters.Add("@VægtPrEnhed", SqlDbType.Decimal);
                para_VægtPrEnhed.Direction = ParameterDirection.Input;
                para_VægtPrEnhed.Value = faklin_Record.VægtPrEnhed.HasValue ? faklin_Record.VægtPrEnhed : 0.00M;

                SqlParameter para_LagerKode = cmd.Parameters.Add("@LagerKode", SqlDbType.Int);
                para_LagerKode.Direction = ParameterDirection.Input;
                para_LagerKode.Value = faklin_Record.LagerKode.HasValue ? faklin_Record.LagerKode : 0;

                SqlParameter para_Lokation = cmd.Parameters.Add("@Lokation", SqlDbType.VarChar);
                para_Lokation.Direction = ParameterDirection.Input;
                para_Lokation.Value = (faklin_Record.Lokation != null) ? faklin_Record.Lokation : "";

                SqlParameter para_IntrastatLøbeNr = cmd.Parameters.Add("@IntrastatLøbeNr", SqlDbType.Decimal);
                para_IntrastatLøbeNr.Direction = ParameterDirection.Input;
                para_IntrastatLøbeNr.Value = faklin_Record.IntrastatLøbeNr.HasValue ? faklin_Record.IntrastatLøbeNr : 0.00M;

                SqlParameter para_TransaktionsArt = cmd.Parameters.Add("@TransaktionsArt", SqlDbType.VarChar);
                para_TransaktionsArt.Direction = ParameterDirection.Input;
                para_TransaktionsArt.Value = (faklin_Record.TransaktionsArt != null) ? faklin_Record.TransaktionsArt : "";

                SqlParameter para_TransportMåde = cmd.Parameters.Add("@TransportMåde", SqlDbType.VarChar);
                para_TransportMåde.Direction = ParameterDirection.Input;
                para_TransportMåde.Value = (faklin_Record.TransportMåde != null) ? faklin_Record.TransportMåde : "";

                SqlParameter para_Lager = cmd.Parameters.Add("@Lager", SqlDbType.VarChar);
                para_Lager.Direction = ParameterDirection.Input;
                para_Lager.Value = (faklin_Record.Lager != null) ? faklin_Record.Lager : "";

                SqlParameter para_BatchNr = cmd.Parameters.Add("@BatchNr", SqlDbType.VarChar);
                para_BatchNr.Direction = ParameterDirection.Input;
                para_BatchNr.Value = (faklin_Record.BatchNr != null) ? faklin_Record.BatchNr : "";

                SqlParameter para_SnBnKode = cmd.Parameters.Add("@SnBnKode", SqlDbType.SmallInt);
                para_SnBnKode.Direction = ParameterDirection.Input;
                para_SnBnKode.Value = faklin_Record.SnBnKode.HasValue ? faklin_Record.SnBnKode : (short)0;

                SqlParameter para_MomsPct = cmd.Parameters.Add("@MomsPct", SqlDbType.Decimal);
                para_MomsPct.Direction = ParameterDirection.Input;
                para_MomsPct.Value = faklin_Record.MomsPct.HasValue ? faklin_Record.MomsPct : 0.00M;

                SqlParameter para_Moms = cmd.Parameters.Add("@Moms", SqlDbType.Decimal);
                para_Moms.Direction = ParameterDirection.Input;
                // Moms is taken from the record as given and is not computed from MomsPct and
                // Ialt. With MomsPct 25.00, Ialt 100.00 and Moms left null, the row stores Moms
                // 0.00.
                para_Moms.Value = faklin_Record.Moms.HasValue ? faklin_Record.Moms : 0.00M;

                SqlParameter para_AfgiftPrEnhed = cmd.Parameters.Add("@AfgiftPrEnhed", SqlDbType.Decimal);
                para_AfgiftPrEnhed.Direction = ParameterDirection.Input;
                para_AfgiftPrEnhed.Value = faklin_Record.AfgiftPrEnhed.HasValue ? faklin_Record.AfgiftPrEnhed : 0.00M;

                SqlParameter para_EkspNr = cmd.Parameters.Add("@EkspNr", SqlDbType.VarChar);
                para_EkspNr.Direction = ParameterDirection.Input;
                para_EkspNr.Value = (faklin_Record.EkspNr != null) ? faklin_Record.EkspNr : "";

                SqlParameter para_StrTab = cmd.Parameters.Add("@StrTab", SqlDbType.SmallInt);
                para_StrTab.Direction = ParameterDirection.Input;
                para_StrTab.Value = faklin_Record.StrTab.HasValue ? faklin_Record.StrTab : (short)0;

                SqlParameter para_StrKod = cmd.Parameters.Add("@StrKod", SqlDbType.SmallInt);
                para_StrKod.Direction = ParameterDirection.Input;
                para_StrKod.Value = faklin_Record.StrKod.HasValue ? faklin_Record.StrKod : (short)0;

                SqlParameter para_Varetype = cmd.Parameters.Add("@Varetype", SqlDbType.SmallInt);
                para_Varetype.Direction = ParameterDirection.Input;
                para_Varetype.Value = faklin_Record.Varetype.HasValue ? faklin_Record.Varetype : (short)0;

                SqlParameter para_HovedVareNr = cmd.Parameters.Add("@HovedVareNr", SqlDbType.VarChar);
                para_HovedVareNr.Direction = ParameterDirection.Input;
                para_HovedVareNr.Value = (faklin_Record.HovedVareNr != null) ? faklin_Record.HovedVareNr : "";

                SqlParameter para_OrdreAntal = cmd.Parameters.Add("@OrdreAntal", SqlDbType.Decimal);
                para_OrdreAntal.Direction = ParameterDirection.Input;
                para_OrdreAntal.Value = faklin_Record.OrdreAntal.HasValue ? faklin_Record.OrdreAntal : 0.00M;

                SqlParameter para_LevAntal = cmd.Parameters.Add("@LevAntal", SqlDbType.Decimal);
                para_LevAntal.Direction = ParameterDirection.Input;
                para_LevAntal.Value = faklin_Record.LevAntal.HasValue ? faklin_Record.LevAntal : 0.00M;

                SqlParameter para_RestAntal = cmd.Parameters.Add("@RestAntal", SqlDbType.Decimal);
                para_RestAntal.Direction = ParameterDirection.Input;
                para_RestAntal.Value = faklin_Record.RestAntal.HasValue ? faklin_Record.RestAntal : 0.00M;

                SqlParameter para_InColli = cmd.Parameters.Add("@InColli", SqlDbType.Bit);
                para_InColli.Direction = ParameterDirection.Input;
                // A null InColli is stored as false, sent as a Bit 0.
                para_InColli.Value = faklin_Record.InColli.HasValue ? faklin_Record.InColli : false;

                SqlParameter para_FakAntal = cmd.Parameters.Add("@FakAntal", SqlDbType.Decimal);
                para_FakAntal.Direction = ParameterDirection.Input;
                para_FakAntal.Value = faklin_Record.FakAntal.HasValue ? faklin_Record.FakAntal : 0.00M;

                SqlParameter para_FlgseddelAntal = cmd.Parameters.Add("@FlgseddelAntal", SqlDbType.Decimal);
                para_FlgseddelAntal.Direction = ParameterDirection.Input;
                para_FlgseddelAntal.Value = faklin_Record.FlgseddelAntal.HasValue ? faklin_Record.FlgseddelAntal : 0.00M;

                SqlParameter para_LevAntal_tmp = cmd.Parameters.Add("@LevAntal_tmp", SqlDbType.Decimal);
                para_LevAntal_tmp.Direction = ParameterDirection.Input;
                para_LevAntal_tmp.Value = faklin_Record.LevAntal_tmp.HasValue ? faklin_Record.LevAntal_tmp : 0.00M;

                SqlParameter para_TransAkt = cmd.Parameters.Add("@TransAkt", SqlDbType.BigInt);
                para_TransAkt.Direction = ParameterDirection.Input;
                // TransAkt comes from the method argument rather than from the record. All lines
                // inserted with the same _t_action_id share that value.
                para_TransAkt.Value = _t_action_id;

                SqlParameter para_AppUsers_id = cmd.Parameters.Add("@AppUsers_id", SqlDbType.Int);
                para_AppUsers_id.Direction = ParameterDirection.Input;
                // AppUsers_id always takes the current user from GlobalVar and ignores any user id
                // in the record. c_by and m_by below use the record first and fall back to the
                // current user only when empty.
                para_AppUsers_id.Value = GlobalVar._CurrentUserId;

                SqlParameter para_cdate = cmd.Parameters.Add("@cdate", SqlDbType.DateTime);
                para_cdate.Direction = ParameterDirection.Input;
                // cdate is always set to DateTime.Today, which is local midnight. This DateTime
                // column therefore holds a time of 00:00:00 rather than the moment of insertion.
                para_cdate.Value = DateTime.Today;

                SqlParameter para_unique_guid = cmd.Parameters.Add("@unique_guid", SqlDbType.NVarChar);
                para_unique_guid.Direction = ParameterDirection.Input;
                // _uniq_id is bound as given with no empty-string fallback, unlike the record's
                // text fields. The caller is responsible for passing a value.
                para_unique_guid.Value = _uniq_id;

                SqlParameter para_FakHvd_id = cmd.Parameters.Add("@FakHvd_id", SqlDbType.Int);
                para_FakHvd_id.Direction = ParameterDirection.Input;
                // A missing FakHvd_id is stored as 0 rather than NULL. A line saved without one
                // therefore points at id 0 instead of carrying no link at all.
                para_FakHvd_id.Value = faklin_Record.FakHvd_id.HasValue ? faklin_Record.FakHvd_id : 0;

                SqlParameter para_avance = cmd.Parameters.Add("@avance", SqlDbType.Decimal);
                para_avance.Direction = ParameterDirection.Input;
                para_avance.Value = faklin_Record.avance.HasValue ? faklin_Record.avance : 0.00M;

                SqlParameter para_list_price = cmd.Parameters.Add("@list_price", SqlDbType.Decimal);
                para_list_price.Direction = ParameterDirection.Input;
                para_list_price.Value = faklin_Record.list_price.HasValue ? faklin_Record.list_price : 0.00M;

                SqlParameter para_PrisRV = cmd.Parameters.Add("@PrisRV", SqlDbType.Decimal);
                para_PrisRV.Direction = ParameterDirection.Input;
                // The RV amounts (PrisRV, IaltRV, MomsRV and the AfgiftPr...RV fields) are stored
                // as supplied, each defaulting to 0.00. Like their counterparts, none of them is
                // recalculated from the other values.
                para_PrisRV.Value = faklin_Record.PrisRV.HasValue ? faklin_Record.PrisRV : 0.00M;

                SqlParameter para_IaltRV = cmd.Parameters.Add("@IaltRV", SqlDbType.Decimal);
                para_IaltRV.Direction = ParameterDirection.Input;
                para_IaltRV.Value = faklin_Record.IaltRV.HasValue ? faklin_Record.IaltRV : 0.00M;

                SqlParameter para_MomsRV = cmd.Parameters.Add("@MomsRV", SqlDbType.Decimal);
                para_MomsRV.Direction = ParameterDirection.Input;
                para_MomsRV.Value = faklin_Record.MomsRV.HasValue ? faklin_Record.MomsRV : 0.00M;

                SqlParameter para_note = cmd.Parameters.Add("@note", SqlDbType.NVarChar);
                para_note.Direction = ParameterDirection.Input;
                para_note.Value = (faklin_Record.note != null) ? faklin_Record.note : "";

                SqlParameter para_came_from = cmd.Parameters.Add("@came_from", SqlDbType.NVarChar);
                para_came_from.Direction = ParameterDirection.Input;
                para_came_from.Value = (faklin_Record.came_from != null) ? faklin_Record.came_from : "";

                SqlParameter para_c_date = cmd.Parameters.Add("@c_date", SqlDbType.DateTime);
                para_c_date.Direction = ParameterDirection.Input;
                // c_date and m_date fall back to today's local date at midnight when the record
                // leaves them null. A record that carries its own timestamps keeps them, time of
                // day included.
                para_c_date.Value = faklin_Record.c_date.HasValue ? faklin_Record.c_date : DateTime.Today;

                SqlParameter para_c_by = cmd.Parameters.Add("@c_by", SqlDbType.Int);
                para_c_by.Direction = ParameterDirection.Input;
                // c_by and m_by use the record's user first and only fall back to
                // GlobalVar._CurrentUserId when null. A caller can therefore copy a line while
                // keeping its original creator.
                para_c_by.Value = faklin_Record.c_by.HasValue ? faklin_Record.c_by : GlobalVar._CurrentUserId;

                SqlParameter para_m_date = cmd.Parameters.Add("@m_date", SqlDbType.DateTime);
                para_m_date.Direction = ParameterDirection.Input;
                para_m_date.Value = faklin_Record.m_date.HasValue ? faklin_Record.m_date : DateTime.Today;

                SqlParameter para_m_by = cmd.Parameters.Add("@m_by", SqlDbType.Int);
                para_m_by.Direction = ParameterDirection.Input;
                para_m_by.Value = faklin_Record.m_by.HasValue ? faklin_Record.m_by : GlobalVar._CurrentUserId;

                SqlParameter para_AfgiftPrEnhedRV = cmd.Parameters.Add("@AfgiftPrEnhedRV", SqlDbType.Decimal);
                para_AfgiftPrEnhedRV.Direction = ParameterDirection.Input;
                para_AfgiftPrEnhedRV.Value = faklin_Record.AfgiftPrEnhedRV.HasValue ? faklin_Record.AfgiftPrEnhedRV : 0.00M;

                SqlParameter para_AfgiftPrLine = cmd.Parameters.Add("@AfgiftPrLine", SqlDbType.Decimal);
                para_AfgiftPrLine.Direction = ParameterDirection.Input;
                para_AfgiftPrLine.Value = faklin_Record.AfgiftPrLine.HasValue ? faklin_Record.AfgiftPrLine : 0.00M;

                SqlParameter para_AfgiftPrLineRV = cmd.Parameters.Add("@AfgiftPrLineRV", SqlDbType.Decimal);
                para_AfgiftPrLineRV.Direction = ParameterDirection.Input;
                para_AfgiftPrLineRV.Value = faklin_Record.AfgiftPrLineRV.HasValue ? faklin_Record.AfgiftPrLineRV : 0.00M;

                SqlParameter para_line_type_more = cmd.Parameters.Add("@line_type_more", SqlDbType.SmallInt);
                para_line_type_more.Direction = ParameterDirection.Input;
                para_line_type_more.Value = faklin_Record.line_type_more.HasValue ? faklin_Record.line_type_more : (short)0;

                SqlParameter para_identification_id = cmd.Parameters.Add("@identification_id", SqlDbType.BigInt);
                para_identification_id.Direction = ParameterDirection.Input;
                // identification_id is a BigInt. A null value becomes 0, widened to long by the
                // conditional expression.
                para_identification_id.Value = faklin_Record.identification_id.HasValue ? faklin_Record.identification_id : 0;

                SqlParameter para_line_action = cmd.Parameters.Add("@line_action", SqlDbType.Int);
                para_line_action.Direction = ParameterDirection.Input;
                para_line_action.Value = faklin_Record.line_action.HasValue ? faklin_Record.line_action : 0;

                SqlParameter para_time_entry_id = cmd.Parameters.Add("@time_entry_id", SqlDbType.Int);
                para_time_entry_id.Direction = ParameterDirection.Input;
                para_time_entry_id.Value = faklin_Record.time_entry_id.HasValue ? faklin_Record.time_entry_id : 0;

                SqlParameter para_Dim = cmd.Parameters.Add("@Dim", SqlDbType.VarChar);
                para_Dim.Direction = ParameterDirection.Input;
                // Dim is sent as VarChar, while note, came_from, serial_number and batch_number go
                // as NVarChar. The parameter type decides how the text is encoded on the way to
                // the column.
                para_Dim.Value = (faklin_Record.Dim != null) ? faklin_Record.Dim : "";

                SqlParameter para_serial_number = cmd.Parameters.Add("@serial_number", SqlDbType.NVarChar);
                para_serial_number.Direction = ParameterDirection.Input;
                para_serial_number.Value = (faklin_Record.serial_number != null) ? faklin_Record.serial_number : "";

                SqlParameter para_batch_number = cmd.Parameters.Add("@batch_number", SqlDbType.NVarChar);
                para_batch_number.Direction = ParameterDirection.Input;
                para_batch_number.Value = (faklin_Record.batch_number != null) ? faklin_Record.batch_number : "";

                // Only the execution is inside the try block, so exceptions raised while building
                // the parameters above are not caught here.
                try
                {
                    // This assigns the same shared connection the command was constructed with.
                    // Since the connection is unchanged, the command keeps the
                    // GlobalVar.Transaction set in the constructor.
                    cmd.Connection = GlobalVar.sqlTransactiontrackingConnection;
                    // This runs the INSERT within GlobalVar.Transaction. The affected-row count it
                    // returns is discarded.
                    cmd.ExecuteNonQuery();

                    return true;
                }
                catch (SqlException sqlex)
                {
                    // The log entry's second argument is a timestamp turned into a name-friendly
                    // string. It is built from DateTime.Now in the current culture's format with
                    // slashes and spaces replaced by underscores and colons removed. For example,
                    // a time part of 14:05:09 becomes 140509. The message names the method so the
                    // entry can be traced back here, and the SqlException itself is passed along.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_salgsbilag_func.cs create_faklin() (#create_faklin)", sqlex, "");
                    // This reports failure to the caller without rethrowing. GlobalVar.Transaction
                    // is left open, so the caller decides whether to roll back or continue with
                    // the other lines.
                    return false;
                }
        }
    }
}
