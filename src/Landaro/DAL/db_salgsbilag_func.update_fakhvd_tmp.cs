/*
 * Saves a draft sales invoice header back to the FAKHVD_TMP table with one parameterized UPDATE
 * keyed on the record's id. The overload that takes a db_conn starts tracking through
 * Utilities.SqlTracking, runs the overload without it, and then commits or rolls back based on its
 * boolean result. The inner overload runs its command on the shared
 * GlobalVar.sqlTransactiontrackingConnection and GlobalVar.Transaction, so that shared state must
 * be ready before it is called. Nearly every nullable field is replaced by a fixed default before
 * binding; delivery_id and tax_code instead reach the database as NULL. SQL Server errors are
 * logged and returned as false rather than thrown.
 */
using System;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public partial class db_salgsbilag_func
    {
        #region Public Functions

        /// <summary>
        /// Writes every header field of one draft invoice, matched on fakhvd_Record.id, inside the
        /// current global transaction. Returns true when the statement ran and false when SQL
        /// Server raised an error. Null text becomes "", null numbers become 0, null dates become
        /// today, null flags become false, null user ids become the current user, and delivery_id
        /// and tax_code become NULL.
        /// </summary>
        /// <summary>
        /// As update_fakhvd_tmp, in a tracked transaction of its own that is committed when the
        /// statement ran and rolled back when it failed.
        /// </summary>
        public static bool update_fakhvd_tmp(Utilities.Enities.sales_head_class.sales_head_data fakhvd_Record, db_conn cnn)
        {
            // Tracking is started before the inner call because the inner overload binds its
            // SqlCommand to GlobalVar.sqlTransactiontrackingConnection and GlobalVar.Transaction
            // as soon as it builds it, so any state that tracking sets up has to exist by then.
            Utilities.SqlTracking.StartTrackingOpen();
            // The flag only says whether a SqlException was caught. A statement that matched no
            // row still yields true and is committed. Any other exception, such as one from a null
            // record or a closed connection, leaves this method before either branch below runs.
            bool _ok = update_fakhvd_tmp(fakhvd_Record);
            // Commit and rollback are chosen from that one flag, so a logged SQL error always
            // undoes the tracked work and a clean run always keeps it.
            if (_ok)
                Utilities.SqlTracking.CommitTransAction();
            else
                Utilities.SqlTracking.RollBackTracking();
            // The same flag is passed on, so the caller sees false after a rollback and true after
            // a commit.
            return _ok;
        }

        /// <summary>
        /// Binds every field of fakhvd_Record to its own named parameter and runs the UPDATE once.
        /// This overload never starts, commits or rolls back anything itself, so what happens to
        /// the change is left to whoever owns GlobalVar.Transaction, such as the db_conn overload
        /// above. A null fakhvd_Record fails on the first property read with a
        /// NullReferenceException, which the catch below does not handle.
        /// </summary>
        public static bool update_fakhvd_tmp(Utilities.Enities.sales_head_class.sales_head_data fakhvd_Record)
        {
			// DBNull.Value is the object SqlClient sends as SQL NULL. This single instance is the
			// fallback for delivery_id as well as tax_code. Because it is typed object, the
			// conditional expressions that use it also have type object.
			object tax_code_db = System.DBNull.Value;


            // Each @name in the SET list needs a matching parameter added below, or SQL Server
            // rejects the statement with an undeclared-variable error, which the catch turns into
            // false. The statement also rewrites the creation columns c_date and c_by, so a record
            // whose creation fields are null gets today and the current user there.
            string _sqlCommand = "UPDATE FAKHVD_TMP SET [Company]=@Company, [BilagsType]=@BilagsType, [BilagsNr]=@BilagsNr, [Locked]=@Locked, [LockedBy]=@LockedBy, [BilagsDato]=@BilagsDato, [ForfaldsDato]=@ForfaldsDato, [LeveringsDato]=@LeveringsDato, [MomsKode]=@MomsKode, [StdMomsKtoNr]=@StdMomsKtoNr, [FakKundeNr]=@FakKundeNr, [FakKundeNavn]=@FakKundeNavn, [FakKundeAtt]=@FakKundeAtt, [FakKundeAdr1]=@FakKundeAdr1, [FakKundeAdr2]=@FakKundeAdr2, [FakKundePostNr]=@FakKundePostNr, [FakKundeBy]=@FakKundeBy, [FakKundeGruppe]=@FakKundeGruppe, [FakKundeFinansKonto]=@FakKundeFinansKonto, [FakKundeDim]=@FakKundeDim, [LevKundeNr]=@LevKundeNr, [LevKundeNavn]=@LevKundeNavn, [LevKundeAtt]=@LevKundeAtt, [LevKundeAdr1]=@LevKundeAdr1, [LevKundeAdr2]=@LevKundeAdr2, [LevKundePostNr]=@LevKundePostNr, [LevKundeBy]=@LevKundeBy, [LevKundeGruppe]=@LevKundeGruppe, [DebPrisKode]=@DebPrisKode, [BetalBetNr]=@BetalBetNr, [BetalBetTxt]=@BetalBetTxt, [Levering]=@Levering, [OrdreNr]=@OrdreNr, [Valuta]=@Valuta, [Kurs]=@Kurs, [Subtotal]=@Subtotal, [BundRabatPct]=@BundRabatPct, [Fragt]=@Fragt, [Momspligtigt]=@Momspligtigt, [MomsPct]=@MomsPct, [Moms]=@Moms, [Ialt]=@Ialt, [Alfa1]=@Alfa1, [Alfa2]=@Alfa2, [Alfa3]=@Alfa3, [VægtIalt]=@VægtIalt, [TransaktionsArt]=@TransaktionsArt, [TransportMåde]=@TransportMåde, [ProjNr]=@ProjNr, [KontantRabat]=@KontantRabat, [EkspNr]=@EkspNr, [Kasse]=@Kasse, [PBSNr]=@PBSNr, [EDato]=@EDato, [PDFviaEmail]=@PDFviaEmail, [PDFEmail]=@PDFEmail, [ReportFile_Id]=@ReportFile_Id, [Betalingskontrol]=@Betalingskontrol, [FIK_ID]=@FIK_ID, [EANNr]=@EANNr, [EANKontakt]=@EANKontakt, [KundeReference]=@KundeReference, [OrdreReference]=@OrdreReference, [FinansKontoNo]=@FinansKontoNo, [OrdreStatus]=@OrdreStatus, [OrdreStatus_id]=@OrdreStatus_id, [FakUdlaest]=@FakUdlaest, [OIO_invoice]=@OIO_invoice, [print_invoice]=@print_invoice, [FakKundeLand]=@FakKundeLand, [CreatedFrom]=@CreatedFrom, [hvd_id]=@hvd_id, [hvd_id_tmp]=@hvd_id_tmp, [SubtotalRV]=@SubtotalRV, [MomspligtigtRV]=@MomspligtigtRV, [MomsRV]=@MomsRV, [IaltRV]=@IaltRV, [m_date]=@m_date, [c_date]=@c_date, [m_by]=@m_by, [c_by]=@c_by, [oio_filename]=@oio_filename, [invoice_type]=@invoice_type, [popuptext_invoice]=@popuptext_invoice, [excise_tax_hvd]=@excise_tax_hvd, [excise_tax_hvd_RV]=@excise_tax_hvd_RV, [is_not_detail_invoice]=@is_not_detail_invoice, [not_detail_line_text]=@not_detail_line_text, [not_detail_line_amount]=@not_detail_line_amount, [no_excise_tax]=@no_excise_tax, [delivery_id]=@delivery_id, [tax_code]=@tax_code WHERE id=@id";
				// The command is tied to the shared connection and transaction as they stand at
				// this moment. If GlobalVar.Transaction does not belong to that connection,
				// ExecuteNonQuery throws an InvalidOperationException, which is not a SqlException
				// and so is not caught below.
				SqlCommand sqlCommand = new SqlCommand(_sqlCommand, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

                // Parameters bind by name, so the order of these Add calls does not have to follow
                // the SET list. id is assigned without any null handling and selects which rows
                // are overwritten.
                SqlParameter paramId = sqlCommand.Parameters.Add("@id", System.Data.SqlDbType.Int);
                paramId.Direction = System.Data.ParameterDirection.Input;
                paramId.Value = fakhvd_Record.id;
                // Company, BilagsType and BilagsNr are assigned as they are with no fallback,
                // unlike the nullable fields that follow.
                SqlParameter paramCompany = sqlCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
                paramCompany.Direction = System.Data.ParameterDirection.Input;
                paramCompany.Value = fakhvd_Record.Company;
                SqlParameter paramBilagsType = sqlCommand.Parameters.Add("@BilagsType", System.Data.SqlDbType.Int);
                paramBilagsType.Direction = System.Data.ParameterDirection.Input;
                paramBilagsType.Value = fakhvd_Record.BilagsType;
                SqlParameter paramBilagsNr = sqlCommand.Parameters.Add("@BilagsNr", System.Data.SqlDbType.Int);
                paramBilagsNr.Direction = System.Data.ParameterDirection.Input;
                paramBilagsNr.Value = fakhvd_Record.BilagsNr;
                SqlParameter paramLocked = sqlCommand.Parameters.Add("@Locked", System.Data.SqlDbType.Bit);
                paramLocked.Direction = System.Data.ParameterDirection.Input;
                // Nullable fields use the pattern HasValue ? field : default. When the field has a
                // value, boxing the nullable gives the plain value, so SqlClient sees a bool. When
                // the field is null, false is sent, so a null flag is stored as 0 and never as
                // NULL.
                paramLocked.Value = fakhvd_Record.Locked.HasValue ? fakhvd_Record.Locked : false;
                SqlParameter paramLockedBy = sqlCommand.Parameters.Add("@LockedBy", System.Data.SqlDbType.VarChar);
                paramLockedBy.Direction = System.Data.ParameterDirection.Input;
                // Null strings become an empty string, so the column receives an empty value
                // instead of NULL. Non-null strings are sent unchanged, with no trimming or length
                // check in this method.
                paramLockedBy.Value = fakhvd_Record.LockedBy != null ? fakhvd_Record.LockedBy : "";
                SqlParameter paramBilagsDato = sqlCommand.Parameters.Add("@BilagsDato", System.Data.SqlDbType.Date);
                paramBilagsDato.Direction = System.Data.ParameterDirection.Input;
                // SqlDbType.Date keeps only the day part. A null BilagsDato becomes
                // DateTime.Today, which is midnight local time, so the stored date becomes the day
                // the update runs.
                paramBilagsDato.Value = fakhvd_Record.BilagsDato.HasValue ? fakhvd_Record.BilagsDato : DateTime.Today;
                SqlParameter paramForfaldsDato = sqlCommand.Parameters.Add("@ForfaldsDato", System.Data.SqlDbType.Date);
                paramForfaldsDato.Direction = System.Data.ParameterDirection.Input;
                // The same fallback applies here. A record with both BilagsDato and ForfaldsDato
                // null is stored with both dates equal to today.
                paramForfaldsDato.Value = fakhvd_Record.ForfaldsDato.HasValue ? fakhvd_Record.ForfaldsDato : DateTime.Today;
                SqlParameter paramLeveringsDato = sqlCommand.Parameters.Add("@LeveringsDato", System.Data.SqlDbType.Date);
                paramLeveringsDato.Direction = System.Data.ParameterDirection.Input;
                // LeveringsDato also falls back to today when null, so all three Date columns can
                // end up on the same day.
                paramLeveringsDato.Value = fakhvd_Record.LeveringsDato.HasValue ? fakhvd_Record.LeveringsDato : DateTime.Today;
                SqlParameter paramMomsKode = sqlCommand.Parameters.Add("@MomsKode", System.Data.SqlDbType.Int);
                paramMomsKode.Direction = System.Data.ParameterDirection.Input;
                // Integer codes fall back to 0, so a 0 in these columns can mean either a stored 0
                // or a field that was unset.
                paramMomsKode.Value = fakhvd_Record.MomsKode.HasValue ? fakhvd_Record.MomsKode : 0;
                SqlParameter paramStdMomsKtoNr = sqlCommand.Parameters.Add("@StdMomsKtoNr", System.Data.SqlDbType.Int);
                paramStdMomsKtoNr.Direction = System.Data.ParameterDirection.Input;
                paramStdMomsKtoNr.Value = fakhvd_Record.StdMomsKtoNr.HasValue ? fakhvd_Record.StdMomsKtoNr : 0;
                SqlParameter paramFakKundeNr = sqlCommand.Parameters.Add("@FakKundeNr", System.Data.SqlDbType.VarChar);
                paramFakKundeNr.Direction = System.Data.ParameterDirection.Input;
                paramFakKundeNr.Value = fakhvd_Record.FakKundeNr != null ? fakhvd_Record.FakKundeNr : "";
                SqlParameter paramFakKundeNavn = sqlCommand.Parameters.Add("@FakKundeNavn", System.Data.SqlDbType.VarChar);
                paramFakKundeNavn.Direction = System.Data.ParameterDirection.Input;
                paramFakKundeNavn.Value = fakhvd_Record.FakKundeNavn != null ? fakhvd_Record.FakKundeNavn : "";
                SqlParameter paramFakKundeAtt = sqlCommand.Parameters.Add("@FakKundeAtt", System.Data.SqlDbType.VarChar);
                paramFakKundeAtt.Direction = System.Data.ParameterDirection.Input;
                paramFakKundeAtt.Value = fakhvd_Record.FakKundeAtt != null ? fakhvd_Record.FakKundeAtt : "";
                SqlParameter paramFakKundeAdr1 = sqlCommand.Parameters.Add("@FakKundeAdr1", System.Data.SqlDbType.VarChar);
                paramFakKundeAdr1.Direction = System.Data.ParameterDirection.Input;
                paramFakKundeAdr1.Value = fakhvd_Record.FakKundeAdr1 != null ? fakhvd_Record.FakKundeAdr1 : "";
                SqlParameter paramFakKundeAdr2 = sqlCommand.Parameters.Add("@FakKundeAdr2", System.Data.SqlDbType.VarChar);
                paramFakKundeAdr2.Direction = System.Data.ParameterDirection.Input;
                paramFakKundeAdr2.Value = fakhvd_Record.FakKundeAdr2 != null ? fakhvd_Record.FakKundeAdr2 : "";
                SqlParameter paramFakKundePostNr = sqlCommand.Parameters.Add("@FakKundePostNr", System.Data.SqlDbType.VarChar);
                paramFakKundePostNr.Direction = System.Data.ParameterDirection.Input;
                paramFakKundePostNr.Value = fakhvd_Record.FakKundePostNr != null ? fakhvd_Record.FakKundePostNr : "";
                SqlParameter paramFakKundeBy = sqlCommand.Parameters.Add("@FakKundeBy", System.Data.SqlDbType.VarChar);
                paramFakKundeBy.Direction = System.Data.ParameterDirection.Input;
                paramFakKundeBy.Value = fakhvd_Record.FakKundeBy != null ? fakhvd_Record.FakKundeBy : "";
                // FakKundeGruppe, LevKundeGruppe and BetalBetNr go out as SmallInt. When null,
                // they are sent as 0, like the Int fields.
                SqlParameter paramFakKundeGruppe = sqlCommand.Parameters.Add("@FakKundeGruppe", System.Data.SqlDbType.SmallInt);
                paramFakKundeGruppe.Direction = System.Data.ParameterDirection.Input;
                paramFakKundeGruppe.Value = fakhvd_Record.FakKundeGruppe.HasValue ? fakhvd_Record.FakKundeGruppe : 0;
                SqlParameter paramFakKundeFinansKonto = sqlCommand.Parameters.Add("@FakKundeFinansKonto", System.Data.SqlDbType.VarChar);
                paramFakKundeFinansKonto.Direction = System.Data.ParameterDirection.Input;
                paramFakKundeFinansKonto.Value = fakhvd_Record.FakKundeFinansKonto != null ? fakhvd_Record.FakKundeFinansKonto : "";
                SqlParameter paramFakKundeDim = sqlCommand.Parameters.Add("@FakKundeDim", System.Data.SqlDbType.VarChar);
                paramFakKundeDim.Direction = System.Data.ParameterDirection.Input;
                paramFakKundeDim.Value = fakhvd_Record.FakKundeDim != null ? fakhvd_Record.FakKundeDim : "";
                SqlParameter paramLevKundeNr = sqlCommand.Parameters.Add("@LevKundeNr", System.Data.SqlDbType.VarChar);
                paramLevKundeNr.Direction = System.Data.ParameterDirection.Input;
                paramLevKundeNr.Value = fakhvd_Record.LevKundeNr != null ? fakhvd_Record.LevKundeNr : "";
                SqlParameter paramLevKundeNavn = sqlCommand.Parameters.Add("@LevKundeNavn", System.Data.SqlDbType.VarChar);
                paramLevKundeNavn.Direction = System.Data.ParameterDirection.Input;
                paramLevKundeNavn.Value = fakhvd_Record.LevKundeNavn != null ? fakhvd_Record.LevKundeNavn : "";
                SqlParameter paramLevKundeAtt = sqlCommand.Parameters.Add("@LevKundeAtt", System.Data.SqlDbType.VarChar);
                paramLevKundeAtt.Direction = System.Data.ParameterDirection.Input;
                paramLevKundeAtt.Value = fakhvd_Record.LevKundeAtt != null ? fakhvd_Record.LevKundeAtt : "";
                SqlParameter paramLevKundeAdr1 = sqlCommand.Parameters.Add("@LevKundeAdr1", System.Data.SqlDbType.VarChar);
                paramLevKundeAdr1.Direction = System.Data.ParameterDirection.Input;
                paramLevKundeAdr1.Value = fakhvd_Record.LevKundeAdr1 != null ? fakhvd_Record.LevKundeAdr1 : "";
                SqlParameter paramLevKundeAdr2 = sqlCommand.Parameters.Add("@LevKundeAdr2", System.Data.SqlDbType.VarChar);
                paramLevKundeAdr2.Direction = System.Data.ParameterDirection.Input;
                paramLevKundeAdr2.Value = fakhvd_Record.LevKundeAdr2 != null ? fakhvd_Record.LevKundeAdr2 : "";
                SqlParameter paramLevKundePostNr = sqlCommand.Parameters.Add("@LevKundePostNr", System.Data.SqlDbType.VarChar);
                paramLevKundePostNr.Direction = System.Data.ParameterDirection.Input;
                paramLevKundePostNr.Value = fakhvd_Record.LevKundePostNr != null ? fakhvd_Record.LevKundePostNr : "";
                SqlParameter paramLevKundeBy = sqlCommand.Parameters.Add("@LevKundeBy", System.Data.SqlDbType.VarChar);
                paramLevKundeBy.Direction = System.Data.ParameterDirection.Input;
                paramLevKundeBy.Value = fakhvd_Record.LevKundeBy != null ? fakhvd_Record.LevKundeBy : "";
                SqlParameter paramLevKundeGruppe = sqlCommand.Parameters.Add("@LevKundeGruppe", System.Data.SqlDbType.SmallInt);
                paramLevKundeGruppe.Direction = System.Data.ParameterDirection.Input;
                paramLevKundeGruppe.Value = fakhvd_Record.LevKundeGruppe.HasValue ? fakhvd_Record.LevKundeGruppe : 0;
                SqlParameter paramDebPrisKode = sqlCommand.Parameters.Add("@DebPrisKode", System.Data.SqlDbType.VarChar);
                paramDebPrisKode.Direction = System.Data.ParameterDirection.Input;
                paramDebPrisKode.Value = fakhvd_Record.DebPrisKode != null ? fakhvd_Record.DebPrisKode : "";
                SqlParameter paramBetalBetNr = sqlCommand.Parameters.Add("@BetalBetNr", System.Data.SqlDbType.SmallInt);
                paramBetalBetNr.Direction = System.Data.ParameterDirection.Input;
                paramBetalBetNr.Value = fakhvd_Record.BetalBetNr.HasValue ? fakhvd_Record.BetalBetNr : 0;
                SqlParameter paramBetalBetTxt = sqlCommand.Parameters.Add("@BetalBetTxt", System.Data.SqlDbType.VarChar);
                paramBetalBetTxt.Direction = System.Data.ParameterDirection.Input;
                paramBetalBetTxt.Value = fakhvd_Record.BetalBetTxt != null ? fakhvd_Record.BetalBetTxt : "";
                SqlParameter paramLevering = sqlCommand.Parameters.Add("@Levering", System.Data.SqlDbType.VarChar);
                paramLevering.Direction = System.Data.ParameterDirection.Input;
                paramLevering.Value = fakhvd_Record.Levering != null ? fakhvd_Record.Levering : "";
                SqlParameter paramOrdreNr = sqlCommand.Parameters.Add("@OrdreNr", System.Data.SqlDbType.Int);
                paramOrdreNr.Direction = System.Data.ParameterDirection.Input;
                paramOrdreNr.Value = fakhvd_Record.OrdreNr.HasValue ? fakhvd_Record.OrdreNr : 0;
                SqlParameter paramValuta = sqlCommand.Parameters.Add("@Valuta", System.Data.SqlDbType.VarChar);
                paramValuta.Direction = System.Data.ParameterDirection.Input;
                paramValuta.Value = fakhvd_Record.Valuta != null ? fakhvd_Record.Valuta : "";
                // None of the Decimal parameters sets Precision or Scale, so SqlClient derives
                // them from each value it sends. A null Kurs is stored as 0, the same fallback
                // that the amounts below use.
                SqlParameter paramKurs = sqlCommand.Parameters.Add("@Kurs", System.Data.SqlDbType.Decimal);
                paramKurs.Direction = System.Data.ParameterDirection.Input;
                paramKurs.Value = fakhvd_Record.Kurs.HasValue ? fakhvd_Record.Kurs : 0;
                SqlParameter paramSubtotal = sqlCommand.Parameters.Add("@Subtotal", System.Data.SqlDbType.Decimal);
                paramSubtotal.Direction = System.Data.ParameterDirection.Input;
                // The totals Subtotal, Momspligtigt, Moms and Ialt are stored as given. This
                // method neither recomputes them nor checks them against each other, so, for
                // example, Subtotal 100 and Moms 25 with Ialt 0 is written unchanged.
                paramSubtotal.Value = fakhvd_Record.Subtotal.HasValue ? fakhvd_Record.Subtotal : 0;
                SqlParameter paramBundRabatPct = sqlCommand.Parameters.Add("@BundRabatPct", System.Data.SqlDbType.Decimal);
                paramBundRabatPct.Direction = System.Data.ParameterDirection.Input;
                paramBundRabatPct.Value = fakhvd_Record.BundRabatPct.HasValue ? fakhvd_Record.BundRabatPct : 0;
                SqlParameter paramFragt = sqlCommand.Parameters.Add("@Fragt", System.Data.SqlDbType.Decimal);
                paramFragt.Direction = System.Data.ParameterDirection.Input;
                paramFragt.Value = fakhvd_Record.Fragt.HasValue ? fakhvd_Record.Fragt : 0;
                SqlParameter paramMomspligtigt = sqlCommand.Parameters.Add("@Momspligtigt", System.Data.SqlDbType.Decimal);
                paramMomspligtigt.Direction = System.Data.ParameterDirection.Input;
                paramMomspligtigt.Value = fakhvd_Record.Momspligtigt.HasValue ? fakhvd_Record.Momspligtigt : 0;
                SqlParameter paramMomsPct = sqlCommand.Parameters.Add("@MomsPct", System.Data.SqlDbType.Decimal);
                paramMomsPct.Direction = System.Data.ParameterDirection.Input;
                // MomsPct is stored on its own, independent of Moms. A null percentage becomes 0
                // even when Moms holds a non-zero amount.
                paramMomsPct.Value = fakhvd_Record.MomsPct.HasValue ? fakhvd_Record.MomsPct : 0;
                SqlParameter paramMoms = sqlCommand.Parameters.Add("@Moms", System.Data.SqlDbType.Decimal);
                paramMoms.Direction = System.Data.ParameterDirection.Input;
                paramMoms.Value = fakhvd_Record.Moms.HasValue ? fakhvd_Record.Moms : 0;
                SqlParameter paramIalt = sqlCommand.Parameters.Add("@Ialt", System.Data.SqlDbType.Decimal);
                paramIalt.Direction = System.Data.ParameterDirection.Input;
                paramIalt.Value = fakhvd_Record.Ialt.HasValue ? fakhvd_Record.Ialt : 0;
                // Alfa1 to Alfa3 are free text columns that follow the same null-to-empty rule as
                // the other VarChar fields.
                SqlParameter paramAlfa1 = sqlCommand.Parameters.Add("@Alfa1", System.Data.SqlDbType.VarChar);
                paramAlfa1.Direction = System.Data.ParameterDirection.Input;
                paramAlfa1.Value = fakhvd_Record.Alfa1 != null ? fakhvd_Record.Alfa1 : "";
                SqlParameter paramAlfa2 = sqlCommand.Parameters.Add("@Alfa2", System.Data.SqlDbType.VarChar);
                paramAlfa2.Direction = System.Data.ParameterDirection.Input;
                paramAlfa2.Value = fakhvd_Record.Alfa2 != null ? fakhvd_Record.Alfa2 : "";
                SqlParameter paramAlfa3 = sqlCommand.Parameters.Add("@Alfa3", System.Data.SqlDbType.VarChar);
                paramAlfa3.Direction = System.Data.ParameterDirection.Input;
                paramAlfa3.Value = fakhvd_Record.Alfa3 != null ? fakhvd_Record.Alfa3 : "";
                // The parameter name and the column name contain a non-ASCII letter. SQL Server
                // accepts this because identifiers may use Unicode letters, but the spelling must
                // match exactly in the SET list and in this Add call.
                SqlParameter paramVægtIalt = sqlCommand.Parameters.Add("@VægtIalt", System.Data.SqlDbType.Decimal);
                paramVægtIalt.Direction = System.Data.ParameterDirection.Input;
                paramVægtIalt.Value = fakhvd_Record.VægtIalt.HasValue ? fakhvd_Record.VægtIalt : 0;
                SqlParameter paramTransaktionsArt = sqlCommand.Parameters.Add("@TransaktionsArt", System.Data.SqlDbType.VarChar);
                paramTransaktionsArt.Direction = System.Data.ParameterDirection.Input;
                paramTransaktionsArt.Value = fakhvd_Record.TransaktionsArt != null ? fakhvd_Record.TransaktionsArt : "";
                // TransportMåde uses the same non-ASCII spelling in both the SET list and this Add
                // call, so renaming one side without the other breaks the binding.
                SqlParameter paramTransportMåde = sqlCommand.Parameters.Add("@TransportMåde", System.Data.SqlDbType.VarChar);
                paramTransportMåde.Direction = System.Data.ParameterDirection.Input;
                paramTransportMåde.Value = fakhvd_Record.TransportMåde != null ? fakhvd_Record.TransportMåde : "";
                SqlParameter paramProjNr = sqlCommand.Parameters.Add("@ProjNr", System.Data.SqlDbType.Int);
                paramProjNr.Direction = System.Data.ParameterDirection.Input;
                paramProjNr.Value = fakhvd_Record.ProjNr.HasValue ? fakhvd_Record.ProjNr : 0;
                SqlParameter paramKontantRabat = sqlCommand.Parameters.Add("@KontantRabat", System.Data.SqlDbType.Decimal);
                paramKontantRabat.Direction = System.Data.ParameterDirection.Input;
                paramKontantRabat.Value = fakhvd_Record.KontantRabat.HasValue ? fakhvd_Record.KontantRabat : 0;
                SqlParameter paramEkspNr = sqlCommand.Parameters.Add("@EkspNr", System.Data.SqlDbType.VarChar);
                paramEkspNr.Direction = System.Data.ParameterDirection.Input;
                paramEkspNr.Value = fakhvd_Record.EkspNr != null ? fakhvd_Record.EkspNr : "";
                SqlParameter paramKasse = sqlCommand.Parameters.Add("@Kasse", System.Data.SqlDbType.VarChar);
                paramKasse.Direction = System.Data.ParameterDirection.Input;
                paramKasse.Value = fakhvd_Record.Kasse != null ? fakhvd_Record.Kasse : "";
                SqlParameter paramPBSNr = sqlCommand.Parameters.Add("@PBSNr", System.Data.SqlDbType.VarChar);
                paramPBSNr.Direction = System.Data.ParameterDirection.Input;
                paramPBSNr.Value = fakhvd_Record.PBSNr != null ? fakhvd_Record.PBSNr : "";
                // EDato uses DateTime rather than Date, so a time of day that the caller supplies
                // is kept, while the null fallback is today at 00:00.
                SqlParameter paramEDato = sqlCommand.Parameters.Add("@EDato", System.Data.SqlDbType.DateTime);
                paramEDato.Direction = System.Data.ParameterDirection.Input;
                paramEDato.Value = fakhvd_Record.EDato.HasValue ? fakhvd_Record.EDato : DateTime.Today;
                // PDFviaEmail and PDFEmail are written independently of each other, so the flag
                // can be true while the address is stored as empty.
                SqlParameter paramPDFviaEmail = sqlCommand.Parameters.Add("@PDFviaEmail", System.Data.SqlDbType.Bit);
                paramPDFviaEmail.Direction = System.Data.ParameterDirection.Input;
                paramPDFviaEmail.Value = fakhvd_Record.PDFviaEmail.HasValue ? fakhvd_Record.PDFviaEmail : false;
                // VarChar parameters send non-Unicode text, so characters outside the column's
                // code page can be changed on the way in. Only the NVarChar, NText fields below
                // avoid this conversion.
                SqlParameter paramPDFEmail = sqlCommand.Parameters.Add("@PDFEmail", System.Data.SqlDbType.VarChar);
                paramPDFEmail.Direction = System.Data.ParameterDirection.Input;
                paramPDFEmail.Value = fakhvd_Record.PDFEmail != null ? fakhvd_Record.PDFEmail : "";
                // A null ReportFile_Id is stored as 0, not NULL.
                SqlParameter paramReportFile_Id = sqlCommand.Parameters.Add("@ReportFile_Id", System.Data.SqlDbType.Int);
                paramReportFile_Id.Direction = System.Data.ParameterDirection.Input;
                paramReportFile_Id.Value = fakhvd_Record.ReportFile_Id.HasValue ? fakhvd_Record.ReportFile_Id : 0;
                SqlParameter paramBetalingskontrol = sqlCommand.Parameters.Add("@Betalingskontrol", System.Data.SqlDbType.VarChar);
                paramBetalingskontrol.Direction = System.Data.ParameterDirection.Input;
                paramBetalingskontrol.Value = fakhvd_Record.Betalingskontrol != null ? fakhvd_Record.Betalingskontrol : "";
                SqlParameter paramFIK_ID = sqlCommand.Parameters.Add("@FIK_ID", System.Data.SqlDbType.VarChar);
                paramFIK_ID.Direction = System.Data.ParameterDirection.Input;
                paramFIK_ID.Value = fakhvd_Record.FIK_ID != null ? fakhvd_Record.FIK_ID : "";
                SqlParameter paramEANNr = sqlCommand.Parameters.Add("@EANNr", System.Data.SqlDbType.VarChar);
                paramEANNr.Direction = System.Data.ParameterDirection.Input;
                paramEANNr.Value = fakhvd_Record.EANNr != null ? fakhvd_Record.EANNr : "";
                SqlParameter paramEANKontakt = sqlCommand.Parameters.Add("@EANKontakt", System.Data.SqlDbType.VarChar);
                paramEANKontakt.Direction = System.Data.ParameterDirection.Input;
                paramEANKontakt.Value = fakhvd_Record.EANKontakt != null ? fakhvd_Record.EANKontakt : "";
                SqlParameter paramKundeReference = sqlCommand.Parameters.Add("@KundeReference", System.Data.SqlDbType.VarChar);
                paramKundeReference.Direction = System.Data.ParameterDirection.Input;
                paramKundeReference.Value = fakhvd_Record.KundeReference != null ? fakhvd_Record.KundeReference : "";
                SqlParameter paramOrdreReference = sqlCommand.Parameters.Add("@OrdreReference", System.Data.SqlDbType.VarChar);
                paramOrdreReference.Direction = System.Data.ParameterDirection.Input;
                paramOrdreReference.Value = fakhvd_Record.OrdreReference != null ? fakhvd_Record.OrdreReference : "";
                SqlParameter paramFinansKontoNo = sqlCommand.Parameters.Add("@FinansKontoNo", System.Data.SqlDbType.VarChar);
                paramFinansKontoNo.Direction = System.Data.ParameterDirection.Input;
                paramFinansKontoNo.Value = fakhvd_Record.FinansKontoNo != null ? fakhvd_Record.FinansKontoNo : "";
                SqlParameter paramOrdreStatus = sqlCommand.Parameters.Add("@OrdreStatus", System.Data.SqlDbType.VarChar);
                paramOrdreStatus.Direction = System.Data.ParameterDirection.Input;
                paramOrdreStatus.Value = fakhvd_Record.OrdreStatus != null ? fakhvd_Record.OrdreStatus : "";
                SqlParameter paramOrdreStatus_id = sqlCommand.Parameters.Add("@OrdreStatus_id", System.Data.SqlDbType.Int);
                paramOrdreStatus_id.Direction = System.Data.ParameterDirection.Input;
                paramOrdreStatus_id.Value = fakhvd_Record.OrdreStatus_id.HasValue ? fakhvd_Record.OrdreStatus_id : 0;
                // FakUdlaest, OIO_invoice and print_invoice all fall back to false, so a caller
                // that leaves one of them null clears it in the row.
                SqlParameter paramFakUdlaest = sqlCommand.Parameters.Add("@FakUdlaest", System.Data.SqlDbType.Bit);
                paramFakUdlaest.Direction = System.Data.ParameterDirection.Input;
                paramFakUdlaest.Value = fakhvd_Record.FakUdlaest.HasValue ? fakhvd_Record.FakUdlaest : false;
                SqlParameter paramOIO_invoice = sqlCommand.Parameters.Add("@OIO_invoice", System.Data.SqlDbType.Bit);
                paramOIO_invoice.Direction = System.Data.ParameterDirection.Input;
                paramOIO_invoice.Value = fakhvd_Record.OIO_invoice.HasValue ? fakhvd_Record.OIO_invoice : false;
                SqlParameter paramprint_invoice = sqlCommand.Parameters.Add("@print_invoice", System.Data.SqlDbType.Bit);
                paramprint_invoice.Direction = System.Data.ParameterDirection.Input;
                paramprint_invoice.Value = fakhvd_Record.print_invoice.HasValue ? fakhvd_Record.print_invoice : false;
                // FakKundeLand is NVarChar, so Unicode text reaches the server unconverted, unlike
                // the VarChar address fields above it.
                SqlParameter paramFakKundeLand = sqlCommand.Parameters.Add("@FakKundeLand", System.Data.SqlDbType.NVarChar);
                paramFakKundeLand.Direction = System.Data.ParameterDirection.Input;
                paramFakKundeLand.Value = fakhvd_Record.FakKundeLand != null ? fakhvd_Record.FakKundeLand : "";
                SqlParameter paramCreatedFrom = sqlCommand.Parameters.Add("@CreatedFrom", System.Data.SqlDbType.Int);
                paramCreatedFrom.Direction = System.Data.ParameterDirection.Input;
                paramCreatedFrom.Value = fakhvd_Record.CreatedFrom.HasValue ? fakhvd_Record.CreatedFrom : 0;
                // hvd_id and hvd_id_tmp are rewritten on every call. A null in the record sets
                // them to 0 rather than keeping what the row held before.
                SqlParameter paramhvd_id = sqlCommand.Parameters.Add("@hvd_id", System.Data.SqlDbType.Int);
                paramhvd_id.Direction = System.Data.ParameterDirection.Input;
                paramhvd_id.Value = fakhvd_Record.hvd_id.HasValue ? fakhvd_Record.hvd_id : 0;
                SqlParameter paramhvd_id_tmp = sqlCommand.Parameters.Add("@hvd_id_tmp", System.Data.SqlDbType.Int);
                paramhvd_id_tmp.Direction = System.Data.ParameterDirection.Input;
                paramhvd_id_tmp.Value = fakhvd_Record.hvd_id_tmp.HasValue ? fakhvd_Record.hvd_id_tmp : 0;
                SqlParameter paramSubtotalRV = sqlCommand.Parameters.Add("@SubtotalRV", System.Data.SqlDbType.Decimal);
                paramSubtotalRV.Direction = System.Data.ParameterDirection.Input;
                // The RV amounts fall back to 0.00m. This has the same value as the 0 used for the
                // other decimals, so the stored result is the same either way.
                paramSubtotalRV.Value = fakhvd_Record.SubtotalRV.HasValue ? fakhvd_Record.SubtotalRV : 0.00m;
                SqlParameter paramMomspligtigtRV = sqlCommand.Parameters.Add("@MomspligtigtRV", System.Data.SqlDbType.Decimal);
                paramMomspligtigtRV.Direction = System.Data.ParameterDirection.Input;
                paramMomspligtigtRV.Value = fakhvd_Record.MomspligtigtRV.HasValue ? fakhvd_Record.MomspligtigtRV : 0.00m;
                SqlParameter paramMomsRV = sqlCommand.Parameters.Add("@MomsRV", System.Data.SqlDbType.Decimal);
                paramMomsRV.Direction = System.Data.ParameterDirection.Input;
                paramMomsRV.Value = fakhvd_Record.MomsRV.HasValue ? fakhvd_Record.MomsRV : 0.00m;
                SqlParameter paramIaltRV = sqlCommand.Parameters.Add("@IaltRV", System.Data.SqlDbType.Decimal);
                paramIaltRV.Direction = System.Data.ParameterDirection.Input;
                paramIaltRV.Value = fakhvd_Record.IaltRV.HasValue ? fakhvd_Record.IaltRV : 0.00m;
                // m_date is taken from the record, not from the clock. Only a null becomes today
                // at midnight, so the caller has to set it for the row to carry the actual
                // modification time.
                SqlParameter paramm_date = sqlCommand.Parameters.Add("@m_date", System.Data.SqlDbType.DateTime);
                paramm_date.Direction = System.Data.ParameterDirection.Input;
                paramm_date.Value = fakhvd_Record.m_date.HasValue ? fakhvd_Record.m_date : DateTime.Today;
                // Because c_date is part of the SET list, every update overwrites the creation
                // date. A null value resets it to today.
                SqlParameter paramc_date = sqlCommand.Parameters.Add("@c_date", System.Data.SqlDbType.DateTime);
                paramc_date.Direction = System.Data.ParameterDirection.Input;
                paramc_date.Value = fakhvd_Record.c_date.HasValue ? fakhvd_Record.c_date : DateTime.Today;
                SqlParameter paramm_by = sqlCommand.Parameters.Add("@m_by", System.Data.SqlDbType.Int);
                paramm_by.Direction = System.Data.ParameterDirection.Input;
                // A null m_by becomes GlobalVar._CurrentUserId, read at the moment this line runs.
                paramm_by.Value = fakhvd_Record.m_by.HasValue ? fakhvd_Record.m_by : GlobalVar._CurrentUserId;
                SqlParameter paramc_by = sqlCommand.Parameters.Add("@c_by", System.Data.SqlDbType.Int);
                paramc_by.Direction = System.Data.ParameterDirection.Input;
                // c_by uses the same fallback, so updating a record whose creator is null records
                // the current user as its creator.
                paramc_by.Value = fakhvd_Record.c_by.HasValue ? fakhvd_Record.c_by : GlobalVar._CurrentUserId;
                // oio_filename is NVarChar, so non-ASCII file names reach the server without
                // code-page conversion.
                SqlParameter paramoio_filename = sqlCommand.Parameters.Add("@oio_filename", System.Data.SqlDbType.NVarChar);
                paramoio_filename.Direction = System.Data.ParameterDirection.Input;
                paramoio_filename.Value = fakhvd_Record.oio_filename != null ? fakhvd_Record.oio_filename : "";
                SqlParameter paraminvoice_type = sqlCommand.Parameters.Add("@invoice_type", System.Data.SqlDbType.Int);
                paraminvoice_type.Direction = System.Data.ParameterDirection.Input;
                paraminvoice_type.Value = fakhvd_Record.invoice_type.HasValue ? fakhvd_Record.invoice_type : 0;
                // popuptext_invoice is bound as the legacy non-Unicode Text type, and null becomes
                // an empty text value.
                SqlParameter parampopuptext_invoice = sqlCommand.Parameters.Add("@popuptext_invoice", System.Data.SqlDbType.Text);
                parampopuptext_invoice.Direction = System.Data.ParameterDirection.Input;
                parampopuptext_invoice.Value = fakhvd_Record.popuptext_invoice != null ? fakhvd_Record.popuptext_invoice : "";
                SqlParameter paramexcise_tax_hvd = sqlCommand.Parameters.Add("@excise_tax_hvd", System.Data.SqlDbType.Decimal);
                paramexcise_tax_hvd.Direction = System.Data.ParameterDirection.Input;
                paramexcise_tax_hvd.Value = fakhvd_Record.excise_tax_hvd.HasValue ? fakhvd_Record.excise_tax_hvd : 0.00m;
                SqlParameter paramexcise_tax_hvd_RV = sqlCommand.Parameters.Add("@excise_tax_hvd_RV", System.Data.SqlDbType.Decimal);
                paramexcise_tax_hvd_RV.Direction = System.Data.ParameterDirection.Input;
                paramexcise_tax_hvd_RV.Value = fakhvd_Record.excise_tax_hvd_RV.HasValue ? fakhvd_Record.excise_tax_hvd_RV : 0.00m;
                // is_not_detail_invoice, not_detail_line_text and not_detail_line_amount are each
                // stored as given. A false flag with non-empty text still stores that text and
                // amount.
                SqlParameter paramis_not_detail_invoice = sqlCommand.Parameters.Add("@is_not_detail_invoice", System.Data.SqlDbType.Bit);
                paramis_not_detail_invoice.Direction = System.Data.ParameterDirection.Input;
                paramis_not_detail_invoice.Value = fakhvd_Record.is_not_detail_invoice.HasValue ? fakhvd_Record.is_not_detail_invoice : false;
                // not_detail_line_text is bound as NText, the legacy Unicode large-text type, so
                // it keeps characters that the Text field above cannot.
                SqlParameter paramnot_detail_line_text = sqlCommand.Parameters.Add("@not_detail_line_text", System.Data.SqlDbType.NText);
                paramnot_detail_line_text.Direction = System.Data.ParameterDirection.Input;
                paramnot_detail_line_text.Value = fakhvd_Record.not_detail_line_text != null ? fakhvd_Record.not_detail_line_text : "";
                SqlParameter paramnot_detail_line_amount = sqlCommand.Parameters.Add("@not_detail_line_amount", System.Data.SqlDbType.Decimal);
                paramnot_detail_line_amount.Direction = System.Data.ParameterDirection.Input;
                paramnot_detail_line_amount.Value = fakhvd_Record.not_detail_line_amount.HasValue ? fakhvd_Record.not_detail_line_amount : 0.00m;
                SqlParameter paramno_excise_tax = sqlCommand.Parameters.Add("@no_excise_tax", System.Data.SqlDbType.Bit);
                paramno_excise_tax.Direction = System.Data.ParameterDirection.Input;
                paramno_excise_tax.Value = fakhvd_Record.no_excise_tax.HasValue ? fakhvd_Record.no_excise_tax : false;
                // delivery_id and tax_code are the only fields whose null reaches the table as SQL
                // NULL instead of a default value.
                SqlParameter paramdelivery_id = sqlCommand.Parameters.Add("@delivery_id", System.Data.SqlDbType.Int);
                paramdelivery_id.Direction = System.Data.ParameterDirection.Input;
                paramdelivery_id.Value = fakhvd_Record.delivery_id.HasValue ? fakhvd_Record.delivery_id : tax_code_db;
				SqlParameter paramtax_code = sqlCommand.Parameters.Add("@tax_code", System.Data.SqlDbType.Int);
                paramtax_code.Direction = System.Data.ParameterDirection.Input;
                // A tax_code with a value is sent as that int. Without a value, the shared DBNull
                // object is sent, so the column becomes NULL rather than 0.
                paramtax_code.Value = fakhvd_Record.tax_code.HasValue ? fakhvd_Record.tax_code : tax_code_db;

				// Only execution is inside the try. An exception raised while building the
				// parameters above leaves the method uncaught.
				try
				{
                    // Execution needs GlobalVar.sqlTransactiontrackingConnection to be open. A
                    // closed connection raises InvalidOperationException, which the SqlException
                    // handler below does not catch.
                    sqlCommand.Connection = GlobalVar.sqlTransactiontrackingConnection;
                    // The affected-row count is discarded, so an id that matches no row, or
                    // several rows, still returns true.
                    sqlCommand.ExecuteNonQuery();

                    // Returning true only means SQL Server accepted the statement. The change
                    // stays pending until the owner of GlobalVar.Transaction commits it.
                    return true;
				}
				catch (SqlException ex)
				{
                    // The second argument is a timestamp built from DateTime.Now.ToString() in the
                    // current culture. Slashes and spaces become underscores and colons are
                    // removed, so a time such as 14:07:09 appears as 140709.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_salgsbilag_func.cs update_fakhvd_tmp() (#update_fakhvd_tmp)", ex, "");
					// Nothing is rolled back here. The caller decides, as the db_conn overload
					// does when it receives this false.
					return false;
				}
		}
		#endregion
	}
}
