/*
 * Inserts one sales document header row into the FAKHVD table and returns the identity value SQL
 * Server assigns to it. The single method builds one parameterised INSERT batch, binds a parameter
 * for each column from the passed record, and fills in some columns from its own arguments and
 * shared globals instead of the record: the action id, the unique id, the current user and today's
 * date. The command runs on the connection and transaction held in GlobalVar, so the caller must
 * have opened that connection and started that transaction before calling, and must commit or roll
 * back afterwards, since nothing here does. A return of 0 means either that a SqlException was
 * caught and logged, or that no usable identity came back.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL //DAL= Data Acess Layer
{


    #region Class db_salgsbilag_func

    /// <summary>
    /// Class providing CRUD functionality for submitted database.
    /// </summary>
    public partial class db_salgsbilag_func
    {

        #region public int create_fakhvd_(sales_head_class.sales_head_data fakhvd_Record, long _t_action_id, string _uniq_id)
        /// <summary>
        /// this function will insert the Table.
        /// </summary>
        /// <param name="fakhvd_Record">fakhvd_Record is the type of sales_head_class.sales_head_data.
        /// Sales_head_data contains the Values of fakhvd table.</param>
        /// <returns>returns Integer value.</returns>
        public static int create_fakhvd_(Utilities.Enities.sales_head_class.sales_head_data fakhvd_Record, long _t_action_id, string _uniq_id)
        {
            // Holds the result and stays 0 unless the identity text parses as an int, so 0 is the
            // only failure value callers can test for; real identity values start from whatever
            // the table seed is and are not 0 in normal use.
            int _inserted_id = 0;
            // DBNull.Value is what SqlClient sends as SQL NULL; a parameter whose Value is a plain
            // C# null counts as not supplied and makes the server reject the statement, so
            // nullable fields below fall back to this object when empty.
            object _ObjectNull = System.DBNull.Value;

            //In SQL, we can write using @Paramname. But in ms-access, we can just write ? instead of @Paramname. 
            string _Query1 = "INSERT INTO FAKHVD ([Company], [BilagsType], [BilagsNr], [BilagsDato], [ForfaldsDato], [LeveringsDato], [MomsKode], [StdMomsKtoNr], [FakKundeNr], [FakKundeNavn], [FakKundeAtt], [FakKundeAdr1], [FakKundeAdr2], [FakKundePostNr], [FakKundeBy], [FakKundeGruppe], [FakKundeFinansKonto], [FakKundeDim], [LevKundeNr], [LevKundeNavn], [LevKundeAtt], [LevKundeAdr1], [LevKundeAdr2], [LevKundePostNr], [LevKundeBy], [LevKundeGruppe], [DebPrisKode], [BetalBetNr], [BetalBetTxt], [Levering], [OrdreNr], [Valuta], [Kurs], [Subtotal], [BundRabatPct], [Fragt], [Momspligtigt], [MomsPct], [Moms], [Ialt], [Alfa1], [Alfa2], [Alfa3], [VægtIalt], [TransaktionsArt], [TransportMåde], [ProjNr], [KontantRabat], [EkspNr], [Kasse], [PBSNr], [EDato], [PDFviaEmail], [PDFEmail], [ReportFile_Id], [Betalingskontrol], [FIK_ID], [EANNr], [EANKontakt], [IsPrinted], [KundeReference], [OrdreReference], [FinansKontoNo], [OrdreStatus], [OrdreStatus_id], [FakUdlaest], [TransAkt], [AppUsers_id], [cdate], [unique_guid], [OIO_invoice], [print_invoice], [FakKundeLand], [CreatedFrom], [hvd_id], [hvd_id_tmp], [SubtotalRV], [MomspligtigtRV], [MomsRV], [IaltRV], [m_date], [c_date], [m_by], [c_by], [oio_filename], [invoice_type], [popuptext_invoice], [excise_tax_hvd], [excise_tax_hvd_RV], [is_not_detail_invoice], [not_detail_line_text], [not_detail_line_amount], [order_processing], [Dim], [department], [tax_code], [no_excise_tax], [delivery_id]) ";
            // Each @name here pairs with the column at the same position in _Query1, so a column
            // added to one list needs its placeholder at the same position in the other; each
            // placeholder also needs a parameter of the same name added below, or the server
            // reports a missing parameter when the batch runs.
            string _Query2 = "VALUES (@Company, @BilagsType, @BilagsNr, @BilagsDato, @ForfaldsDato, @LeveringsDato, @MomsKode, @StdMomsKtoNr, @FakKundeNr, @FakKundeNavn, @FakKundeAtt, @FakKundeAdr1, @FakKundeAdr2, @FakKundePostNr, @FakKundeBy, @FakKundeGruppe, @FakKundeFinansKonto, @FakKundeDim, @LevKundeNr, @LevKundeNavn, @LevKundeAtt, @LevKundeAdr1, @LevKundeAdr2, @LevKundePostNr, @LevKundeBy, @LevKundeGruppe, @DebPrisKode, @BetalBetNr, @BetalBetTxt, @Levering, @OrdreNr, @Valuta, @Kurs, @Subtotal, @BundRabatPct, @Fragt, @Momspligtigt, @MomsPct, @Moms, @Ialt, @Alfa1, @Alfa2, @Alfa3, @VægtIalt, @TransaktionsArt, @TransportMåde, @ProjNr, @KontantRabat, @EkspNr, @Kasse, @PBSNr, @EDato, @PDFviaEmail, @PDFEmail, @ReportFile_Id, @Betalingskontrol, @FIK_ID, @EANNr, @EANKontakt, @IsPrinted, @KundeReference, @OrdreReference, @FinansKontoNo, @OrdreStatus, @OrdreStatus_id, @FakUdlaest, @TransAkt, @AppUsers_id, @cdate, @unique_guid, @OIO_invoice, @print_invoice, @FakKundeLand, @CreatedFrom, @hvd_id, @hvd_id_tmp, @SubtotalRV, @MomspligtigtRV, @MomsRV, @IaltRV, @m_date, @c_date, @m_by, @c_by, @oio_filename, @invoice_type, @popuptext_invoice, @excise_tax_hvd, @excise_tax_hvd_RV, @is_not_detail_invoice, @not_detail_line_text, @not_detail_line_amount, @order_processing, @Dim, @department, @tax_code, @no_excise_tax, @delivery_id)";
            // The batch runs the insert and then selects SCOPE_IDENTITY(), which returns the last
            // identity created in this scope and session, so identity values made by triggers on
            // other tables or by other connections do not leak into the result.
            string sqlQry = _Query1 + _Query2 + "; SELECT SCOPE_IDENTITY();";

            // Binding the command to GlobalVar.Transaction is needed because SqlClient refuses to
            // run a command on a connection that has an open transaction unless the command is
            // enlisted in it; the insert therefore becomes part of the caller's unit of work and
            // is undone if that transaction is rolled back.
            SqlCommand cmd = new SqlCommand(sqlQry, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

            //again each class.property value will be assigned to a paramater. This parameter may have different name from property as in table
            //set an appropriate SqlDbType. The Gettype() method can also be used to set the appropriate value in SqlDbType
            //Set the direction. By default the Direction is Input
            SqlParameter id = cmd.Parameters.Add("@id", SqlDbType.Int);
            id.Direction = ParameterDirection.Input;
            id.Value = fakhvd_Record.id;

            // SqlClient matches parameters to placeholders by name, not by position, so the order
            // of these Add calls does not have to follow the column list; Int expects a value that
            // fits a 32-bit integer.
            SqlParameter Company = cmd.Parameters.Add("@Company", SqlDbType.Int);
            Company.Direction = ParameterDirection.Input;
            Company.Value = fakhvd_Record.Company;

            SqlParameter Bilags_type = cmd.Parameters.Add("@BilagsType", SqlDbType.Int);
            Bilags_type.Direction = ParameterDirection.Input;
            Bilags_type.Value = fakhvd_Record.BilagsType;

            SqlParameter BilagsNr = cmd.Parameters.Add("@BilagsNr", SqlDbType.Int);
            BilagsNr.Direction = ParameterDirection.Input;
            BilagsNr.Value = fakhvd_Record.BilagsNr;

            // SqlDbType.Date stores only the calendar day, so any time of day on BilagsDato,
            // ForfaldsDato and LeveringsDato is dropped on the server side.
            SqlParameter BilagsDato = cmd.Parameters.Add("@BilagsDato", SqlDbType.Date);
            BilagsDato.Direction = ParameterDirection.Input;
            BilagsDato.Value = fakhvd_Record.BilagsDato;

            SqlParameter ForfaldsDato = cmd.Parameters.Add("@ForfaldsDato", SqlDbType.Date);
            ForfaldsDato.Direction = ParameterDirection.Input;
            ForfaldsDato.Value = fakhvd_Record.ForfaldsDato;

            SqlParameter LeveringsDato = cmd.Parameters.Add("@LeveringsDato", SqlDbType.Date);
            LeveringsDato.Direction = ParameterDirection.Input;
            LeveringsDato.Value = fakhvd_Record.LeveringsDato;

            SqlParameter MomsKode = cmd.Parameters.Add("@MomsKode", SqlDbType.Int);
            MomsKode.Direction = ParameterDirection.Input;
            MomsKode.Value = fakhvd_Record.MomsKode;

            // SmallInt holds only -32768 to 32767, so a larger StdMomsKtoNr value fails with an
            // error when the command runs rather than being cut short; the same range applies to
            // the other SmallInt columns below.
            SqlParameter StdMomsKtoNr = cmd.Parameters.Add("@StdMomsKtoNr", SqlDbType.SmallInt);
            StdMomsKtoNr.Direction = ParameterDirection.Input;
            StdMomsKtoNr.Value = fakhvd_Record.StdMomsKtoNr;

            // No size is given for the VarChar parameters, so SqlClient derives the size from each
            // value at run time; VarChar sends non-Unicode text, while the columns bound further
            // down as NVarChar or NText send Unicode.
            SqlParameter FakKundeNr = cmd.Parameters.Add("@FakKundeNr", SqlDbType.VarChar);
            FakKundeNr.Direction = ParameterDirection.Input;
            FakKundeNr.Value = fakhvd_Record.FakKundeNr;

            SqlParameter FakKundeNavn = cmd.Parameters.Add("@FakKundeNavn", SqlDbType.VarChar);
            FakKundeNavn.Direction = ParameterDirection.Input;
            FakKundeNavn.Value = fakhvd_Record.FakKundeNavn;

            SqlParameter FakKundeAtt = cmd.Parameters.Add("@FakKundeAtt", SqlDbType.VarChar);
            FakKundeAtt.Direction = ParameterDirection.Input;
            FakKundeAtt.Value = fakhvd_Record.FakKundeAtt;

            SqlParameter FakKundeAdr1 = cmd.Parameters.Add("@FakKundeAdr1", SqlDbType.VarChar);
            FakKundeAdr1.Direction = ParameterDirection.Input;
            FakKundeAdr1.Value = fakhvd_Record.FakKundeAdr1;

            SqlParameter FakKundeAdr2 = cmd.Parameters.Add("@FakKundeAdr2", SqlDbType.VarChar);
            FakKundeAdr2.Direction = ParameterDirection.Input;
            FakKundeAdr2.Value = fakhvd_Record.FakKundeAdr2;

            SqlParameter FakKundePostNr = cmd.Parameters.Add("@FakKundePostNr", SqlDbType.VarChar);
            FakKundePostNr.Direction = ParameterDirection.Input;
            FakKundePostNr.Value = fakhvd_Record.FakKundePostNr;

            SqlParameter FakKundeBy = cmd.Parameters.Add("@FakKundeBy", SqlDbType.VarChar);
            FakKundeBy.Direction = ParameterDirection.Input;
            FakKundeBy.Value = fakhvd_Record.FakKundeBy;

            SqlParameter FakKundeGruppe = cmd.Parameters.Add("@FakKundeGruppe", SqlDbType.SmallInt);
            FakKundeGruppe.Direction = ParameterDirection.Input;
            FakKundeGruppe.Value = fakhvd_Record.FakKundeGruppe;

            SqlParameter FakKundeFinansKonto = cmd.Parameters.Add("@FakKundeFinansKonto", SqlDbType.VarChar);
            FakKundeFinansKonto.Direction = ParameterDirection.Input;
            FakKundeFinansKonto.Value = fakhvd_Record.FakKundeFinansKonto;

            SqlParameter FakKundeDim = cmd.Parameters.Add("@FakKundeDim", SqlDbType.VarChar);
            FakKundeDim.Direction = ParameterDirection.Input;
            FakKundeDim.Value = fakhvd_Record.FakKundeDim;

            SqlParameter LevKundeNr = cmd.Parameters.Add("@LevKundeNr", SqlDbType.VarChar);
            LevKundeNr.Direction = ParameterDirection.Input;
            LevKundeNr.Value = fakhvd_Record.LevKundeNr;

            SqlParameter LevKundeNavn = cmd.Parameters.Add("@LevKundeNavn", SqlDbType.VarChar);
            LevKundeNavn.Direction = ParameterDirection.Input;
            LevKundeNavn.Value = fakhvd_Record.LevKundeNavn;

            SqlParameter LevKundeAtt = cmd.Parameters.Add("@LevKundeAtt", SqlDbType.VarChar);
            LevKundeAtt.Direction = ParameterDirection.Input;
            LevKundeAtt.Value = fakhvd_Record.LevKundeAtt;

            SqlParameter LevKundeAdr1 = cmd.Parameters.Add("@LevKundeAdr1", SqlDbType.VarChar);
            LevKundeAdr1.Direction = ParameterDirection.Input;
            LevKundeAdr1.Value = fakhvd_Record.LevKundeAdr1;

            SqlParameter LevKundeAdr2 = cmd.Parameters.Add("@LevKundeAdr2", SqlDbType.VarChar);
            LevKundeAdr2.Direction = ParameterDirection.Input;
            LevKundeAdr2.Value = fakhvd_Record.LevKundeAdr2;

            SqlParameter LevKundePostNr = cmd.Parameters.Add("@LevKundePostNr", SqlDbType.VarChar);
            LevKundePostNr.Direction = ParameterDirection.Input;
            LevKundePostNr.Value = fakhvd_Record.LevKundePostNr;

            SqlParameter LevKundeBy = cmd.Parameters.Add("@LevKundeBy", SqlDbType.VarChar);
            LevKundeBy.Direction = ParameterDirection.Input;
            LevKundeBy.Value = fakhvd_Record.LevKundeBy;

            SqlParameter LevKundeGruppe = cmd.Parameters.Add("@LevKundeGruppe", SqlDbType.SmallInt);
            LevKundeGruppe.Direction = ParameterDirection.Input;
            LevKundeGruppe.Value = fakhvd_Record.LevKundeGruppe;

            SqlParameter DebPrisKode = cmd.Parameters.Add("@DebPrisKode", SqlDbType.VarChar);
            DebPrisKode.Direction = ParameterDirection.Input;
            DebPrisKode.Value = fakhvd_Record.DebPrisKode;

            SqlParameter BetalBetNr = cmd.Parameters.Add("@BetalBetNr", SqlDbType.SmallInt);
            BetalBetNr.Direction = ParameterDirection.Input;
            BetalBetNr.Value = fakhvd_Record.BetalBetNr;

            SqlParameter BetalBetTxt = cmd.Parameters.Add("@BetalBetTxt", SqlDbType.VarChar);
            BetalBetTxt.Direction = ParameterDirection.Input;
            BetalBetTxt.Value = fakhvd_Record.BetalBetTxt;

            SqlParameter Levering = cmd.Parameters.Add("@Levering", SqlDbType.VarChar);
            Levering.Direction = ParameterDirection.Input;
            Levering.Value = fakhvd_Record.Levering;

            SqlParameter OrdreNr = cmd.Parameters.Add("@OrdreNr", SqlDbType.Int);
            OrdreNr.Direction = ParameterDirection.Input;
            OrdreNr.Value = fakhvd_Record.OrdreNr;

            SqlParameter Valuta = cmd.Parameters.Add("@Valuta", SqlDbType.VarChar);
            Valuta.Direction = ParameterDirection.Input;
            Valuta.Value = fakhvd_Record.Valuta;

            // No precision or scale is set on the Decimal parameters, so SqlClient takes them from
            // the decimal value itself; a value with more digits than the column allows is then
            // rounded or rejected by the server according to the column definition.
            SqlParameter Kurs = cmd.Parameters.Add("@Kurs", SqlDbType.Decimal);
            Kurs.Direction = ParameterDirection.Input;
            Kurs.Value = fakhvd_Record.Kurs;

            SqlParameter Subtotal = cmd.Parameters.Add("@Subtotal", SqlDbType.Decimal);
            Subtotal.Direction = ParameterDirection.Input;
            Subtotal.Value = fakhvd_Record.Subtotal;

            SqlParameter BundRabatPct = cmd.Parameters.Add("@BundRabatPct", SqlDbType.Decimal);
            BundRabatPct.Direction = ParameterDirection.Input;
            BundRabatPct.Value = fakhvd_Record.BundRabatPct;

            SqlParameter Fragt = cmd.Parameters.Add("@Fragt", SqlDbType.Decimal);
            Fragt.Direction = ParameterDirection.Input;
            Fragt.Value = fakhvd_Record.Fragt;

            SqlParameter Momspligtigt = cmd.Parameters.Add("@Momspligtigt", SqlDbType.Decimal);
            Momspligtigt.Direction = ParameterDirection.Input;
            Momspligtigt.Value = fakhvd_Record.Momspligtigt;

            SqlParameter MomsPct = cmd.Parameters.Add("@MomsPct", SqlDbType.Decimal);
            MomsPct.Direction = ParameterDirection.Input;
            MomsPct.Value = fakhvd_Record.MomsPct;

            SqlParameter Moms = cmd.Parameters.Add("@Moms", SqlDbType.Decimal);
            Moms.Direction = ParameterDirection.Input;
            Moms.Value = fakhvd_Record.Moms;

            SqlParameter Ialt = cmd.Parameters.Add("@Ialt", SqlDbType.Decimal);
            Ialt.Direction = ParameterDirection.Input;
            Ialt.Value = fakhvd_Record.Ialt;

            SqlParameter Alfa1 = cmd.Parameters.Add("@Alfa1", SqlDbType.VarChar);
            Alfa1.Direction = ParameterDirection.Input;
            Alfa1.Value = fakhvd_Record.Alfa1;

            SqlParameter Alfa2 = cmd.Parameters.Add("@Alfa2", SqlDbType.VarChar);
            Alfa2.Direction = ParameterDirection.Input;
            Alfa2.Value = fakhvd_Record.Alfa2;

            SqlParameter Alfa3 = cmd.Parameters.Add("@Alfa3", SqlDbType.VarChar);
            Alfa3.Direction = ParameterDirection.Input;
            Alfa3.Value = fakhvd_Record.Alfa3;

            // The æ in this name is accepted because it matches the placeholder in _Query2
            // exactly; renaming either side alone breaks the binding, and the same holds for
            // @TransportMåde.
            SqlParameter VægtIalt = cmd.Parameters.Add("@VægtIalt", SqlDbType.Decimal);
            VægtIalt.Direction = ParameterDirection.Input;
            VægtIalt.Value = fakhvd_Record.VægtIalt;

            SqlParameter TransaktionsArt = cmd.Parameters.Add("@TransaktionsArt", SqlDbType.VarChar);
            TransaktionsArt.Direction = ParameterDirection.Input;
            TransaktionsArt.Value = fakhvd_Record.TransaktionsArt;

            SqlParameter TransportMåde = cmd.Parameters.Add("@TransportMåde", SqlDbType.VarChar);
            TransportMåde.Direction = ParameterDirection.Input;
            TransportMåde.Value = fakhvd_Record.TransportMåde;

            SqlParameter ProjNr = cmd.Parameters.Add("@ProjNr", SqlDbType.Int);
            ProjNr.Direction = ParameterDirection.Input;
            ProjNr.Value = fakhvd_Record.ProjNr;

            SqlParameter KontantRabat = cmd.Parameters.Add("@KontantRabat", SqlDbType.Decimal);
            KontantRabat.Direction = ParameterDirection.Input;
            KontantRabat.Value = fakhvd_Record.KontantRabat;

            SqlParameter EkspNr = cmd.Parameters.Add("@EkspNr", SqlDbType.VarChar);
            EkspNr.Direction = ParameterDirection.Input;
            EkspNr.Value = fakhvd_Record.EkspNr;

            SqlParameter Kasse = cmd.Parameters.Add("@Kasse", SqlDbType.VarChar);
            Kasse.Direction = ParameterDirection.Input;
            Kasse.Value = fakhvd_Record.Kasse;

            SqlParameter PBSNr = cmd.Parameters.Add("@PBSNr", SqlDbType.VarChar);
            PBSNr.Direction = ParameterDirection.Input;
            PBSNr.Value = fakhvd_Record.PBSNr;

            // EDato uses DateTime rather than Date, so unlike the three document dates above it
            // keeps its time of day.
            SqlParameter EDato = cmd.Parameters.Add("@EDato", SqlDbType.DateTime);
            EDato.Direction = ParameterDirection.Input;
            EDato.Value = fakhvd_Record.EDato;

            // Bit parameters take a bool; true is stored as 1 and false as 0.
            SqlParameter PDFviaEmail = cmd.Parameters.Add("@PDFviaEmail", SqlDbType.Bit);
            PDFviaEmail.Direction = ParameterDirection.Input;
            PDFviaEmail.Value = fakhvd_Record.PDFviaEmail;

            SqlParameter PDFEmail = cmd.Parameters.Add("@PDFEmail", SqlDbType.VarChar);
            PDFEmail.Direction = ParameterDirection.Input;
            PDFEmail.Value = fakhvd_Record.PDFEmail;

            SqlParameter ReportFile_Id = cmd.Parameters.Add("@ReportFile_Id", SqlDbType.Int);
            ReportFile_Id.Direction = ParameterDirection.Input;
            ReportFile_Id.Value = fakhvd_Record.ReportFile_Id;

            SqlParameter Betalingskontrol = cmd.Parameters.Add("@Betalingskontrol", SqlDbType.VarChar);
            Betalingskontrol.Direction = ParameterDirection.Input;
            Betalingskontrol.Value = fakhvd_Record.Betalingskontrol;

            SqlParameter FIK_ID = cmd.Parameters.Add("@FIK_ID", SqlDbType.VarChar);
            FIK_ID.Direction = ParameterDirection.Input;
            FIK_ID.Value = fakhvd_Record.FIK_ID;

            SqlParameter EANNr = cmd.Parameters.Add("@EANNr", SqlDbType.VarChar);
            EANNr.Direction = ParameterDirection.Input;
            EANNr.Value = fakhvd_Record.EANNr;

            SqlParameter EANKontakt = cmd.Parameters.Add("@EANKontakt", SqlDbType.VarChar);
            EANKontakt.Direction = ParameterDirection.Input;
            EANKontakt.Value = fakhvd_Record.EANKontakt;

            SqlParameter IsPrinted = cmd.Parameters.Add("@IsPrinted", SqlDbType.Bit);
            IsPrinted.Direction = ParameterDirection.Input;
            // The record's own IsPrinted value is never read here, so every new header starts as
            // not printed whatever the caller set.
            IsPrinted.Value = false; // no matter what, so others cannot reprint the same this later

            SqlParameter KundeReference = cmd.Parameters.Add("@KundeReference", SqlDbType.VarChar);
            KundeReference.Direction = ParameterDirection.Input;
            // A null reference here is stored as an empty string rather than NULL, so readers of
            // KundeReference, OrdreReference, FinansKontoNo, OrdreStatus, FakKundeLand,
            // oio_filename, popuptext_invoice, not_detail_line_text and Dim see "" for missing
            // text.
            KundeReference.Value = (fakhvd_Record.KundeReference != null ? fakhvd_Record.KundeReference : "");

            SqlParameter OrdreReference = cmd.Parameters.Add("@OrdreReference", SqlDbType.VarChar);
            OrdreReference.Direction = ParameterDirection.Input;
            OrdreReference.Value = (fakhvd_Record.OrdreReference != null ? fakhvd_Record.OrdreReference : "");

            SqlParameter FinansKontoNo = cmd.Parameters.Add("@FinansKontoNo", SqlDbType.VarChar);
            FinansKontoNo.Direction = ParameterDirection.Input;
            FinansKontoNo.Value = (fakhvd_Record.FinansKontoNo != null ? fakhvd_Record.FinansKontoNo : "");

            SqlParameter OrdreStatus = cmd.Parameters.Add("@OrdreStatus", SqlDbType.VarChar);
            OrdreStatus.Direction = ParameterDirection.Input;
            OrdreStatus.Value = (fakhvd_Record.OrdreStatus != null ? fakhvd_Record.OrdreStatus : "");

            SqlParameter OrdreStatus_id = cmd.Parameters.Add("@OrdreStatus_id", SqlDbType.Int);
            OrdreStatus_id.Direction = ParameterDirection.Input;
            // An empty OrdreStatus_id is sent as DBNull and stored as SQL NULL; the conditional
            // has type object, so a present value is boxed and sent as it is.
            OrdreStatus_id.Value = fakhvd_Record.OrdreStatus_id != null ? fakhvd_Record.OrdreStatus_id : _ObjectNull;

            SqlParameter FakUdlaest = cmd.Parameters.Add("@FakUdlaest", SqlDbType.Bit);
            FakUdlaest.Direction = ParameterDirection.Input;
            // A missing FakUdlaest flag is stored as false (0) instead of NULL; OIO_invoice,
            // print_invoice and no_excise_tax use the same fallback.
            FakUdlaest.Value = (fakhvd_Record.FakUdlaest != null ? fakhvd_Record.FakUdlaest : false);

            SqlParameter TransAkt = cmd.Parameters.Add("@TransAkt", SqlDbType.BigInt);
            TransAkt.Direction = ParameterDirection.Input;
            // TransAkt comes from the _t_action_id argument and not from the record, which ties
            // this header to the caller's current action; the BigInt type matches the long
            // argument.
            TransAkt.Value = _t_action_id;

            SqlParameter AppUsers_id = cmd.Parameters.Add("@AppUsers_id", SqlDbType.Int);
            AppUsers_id.Direction = ParameterDirection.Input;
            // The creating user is taken from GlobalVar._CurrentUserId, so that global must be set
            // before the call; m_by and c_by below receive the same value.
            AppUsers_id.Value = GlobalVar._CurrentUserId;

            SqlParameter cdate = cmd.Parameters.Add("@cdate", SqlDbType.DateTime);
            cdate.Direction = ParameterDirection.Input;
            // DateTime.Today is midnight of the current local day, so cdate records the day only
            // and every header made on the same day gets an identical value, for example a call at
            // 14:07 stores 00:00 of that day.
            cdate.Value = DateTime.Today;

            SqlParameter unique_guid = cmd.Parameters.Add("@unique_guid", SqlDbType.NVarChar);
            unique_guid.Direction = ParameterDirection.Input;
            // unique_guid is filled from the _uniq_id argument, not from the record, and is sent
            // as Unicode text exactly as passed in.
            unique_guid.Value = _uniq_id;

            SqlParameter OIO_invoice = cmd.Parameters.Add("@OIO_invoice", SqlDbType.Bit);
            OIO_invoice.Direction = ParameterDirection.Input;
            OIO_invoice.Value = (fakhvd_Record.OIO_invoice != null ? fakhvd_Record.OIO_invoice : false);

            SqlParameter print_invoice = cmd.Parameters.Add("@print_invoice", SqlDbType.Bit);
            print_invoice.Direction = ParameterDirection.Input;
            print_invoice.Value = (fakhvd_Record.print_invoice != null ? fakhvd_Record.print_invoice : false);

            SqlParameter FakKundeLand = cmd.Parameters.Add("@FakKundeLand", SqlDbType.NVarChar);
            FakKundeLand.Direction = ParameterDirection.Input;
            FakKundeLand.Value = (fakhvd_Record.FakKundeLand != null ? fakhvd_Record.FakKundeLand : "");

            SqlParameter CreatedFrom = cmd.Parameters.Add("@CreatedFrom", SqlDbType.Int);
            CreatedFrom.Direction = ParameterDirection.Input;
            // CreatedFrom follows the same rule as OrdreStatus_id: no value gives SQL NULL, any
            // value is passed on.
            CreatedFrom.Value = fakhvd_Record.CreatedFrom != null ? fakhvd_Record.CreatedFrom : _ObjectNull;

            SqlParameter hvd_id = cmd.Parameters.Add("@hvd_id", SqlDbType.Int);
            hvd_id.Direction = ParameterDirection.Input;
            // hvd_id and the hvd_id_tmp below are optional links; each is stored as NULL when the
            // record leaves it empty.
            hvd_id.Value = fakhvd_Record.hvd_id != null ? fakhvd_Record.hvd_id : _ObjectNull;

            SqlParameter hvd_id_tmp = cmd.Parameters.Add("@hvd_id_tmp", SqlDbType.Int);
            hvd_id_tmp.Direction = ParameterDirection.Input;
            hvd_id_tmp.Value = fakhvd_Record.hvd_id_tmp != null ? fakhvd_Record.hvd_id_tmp : _ObjectNull;

            SqlParameter SubtotalRV = cmd.Parameters.Add("@SubtotalRV", SqlDbType.Decimal);
            SubtotalRV.Direction = ParameterDirection.Input;
            // Missing RV amounts are stored as 0.00 rather than NULL, so SubtotalRV and
            // MomspligtigtRV always hold a number after the insert.
            SubtotalRV.Value = (fakhvd_Record.SubtotalRV != null ? fakhvd_Record.SubtotalRV : 0.00m);

            SqlParameter MomspligtigtRV = cmd.Parameters.Add("@MomspligtigtRV", SqlDbType.Decimal);
            MomspligtigtRV.Direction = ParameterDirection.Input;
            MomspligtigtRV.Value = (fakhvd_Record.MomspligtigtRV != null ? fakhvd_Record.MomspligtigtRV : 0.00m);

            SqlParameter MomsRV = cmd.Parameters.Add("@MomsRV", SqlDbType.Decimal);
            MomsRV.Direction = ParameterDirection.Input;
            // MomsRV and IaltRV are sent without a fallback, so whatever value the record holds
            // goes straight to the column.
            MomsRV.Value = fakhvd_Record.MomsRV;

            SqlParameter IaltRV = cmd.Parameters.Add("@IaltRV", SqlDbType.Decimal);
            IaltRV.Direction = ParameterDirection.Input;
            IaltRV.Value = fakhvd_Record.IaltRV;

            SqlParameter m_date = cmd.Parameters.Add("@m_date", SqlDbType.DateTime);
            m_date.Direction = ParameterDirection.Input;
            // m_date is set to the same midnight value as c_date, so a fresh row shows its last
            // change as the day it was created.
            m_date.Value = DateTime.Today;

            SqlParameter c_date = cmd.Parameters.Add("@c_date", SqlDbType.DateTime);
            c_date.Direction = ParameterDirection.Input;
            c_date.Value = DateTime.Today;

            SqlParameter m_by = cmd.Parameters.Add("@m_by", SqlDbType.Int);
            m_by.Direction = ParameterDirection.Input;
            // On insert the modifier and creator are the same user, so m_by equals c_by; an update
            // elsewhere would be the place that changes m_by.
            m_by.Value = GlobalVar._CurrentUserId;

            SqlParameter c_by = cmd.Parameters.Add("@c_by", SqlDbType.Int);
            c_by.Direction = ParameterDirection.Input;
            c_by.Value = GlobalVar._CurrentUserId;

            SqlParameter oio_filename = cmd.Parameters.Add("@oio_filename", SqlDbType.NVarChar);
            oio_filename.Direction = ParameterDirection.Input;
            oio_filename.Value = (fakhvd_Record.oio_filename != null ? fakhvd_Record.oio_filename : "");

            SqlParameter invoice_type = cmd.Parameters.Add("@invoice_type", SqlDbType.Int);
            invoice_type.Direction = ParameterDirection.Input;
            invoice_type.Value = fakhvd_Record.invoice_type != null ? fakhvd_Record.invoice_type : _ObjectNull;

            // SqlDbType.Text sends the popup text as non-Unicode long text, so its length is not
            // bound by a VarChar size.
            SqlParameter popuptext_invoice = cmd.Parameters.Add("@popuptext_invoice", SqlDbType.Text);
            popuptext_invoice.Direction = ParameterDirection.Input;
            popuptext_invoice.Value = (fakhvd_Record.popuptext_invoice != null ? fakhvd_Record.popuptext_invoice : "");

            SqlParameter excise_tax_hvd = cmd.Parameters.Add("@excise_tax_hvd", SqlDbType.Decimal);
            excise_tax_hvd.Direction = ParameterDirection.Input;
            // excise_tax_hvd and excise_tax_hvd_RV are passed without any null fallback.
            excise_tax_hvd.Value = fakhvd_Record.excise_tax_hvd;

            SqlParameter excise_tax_hvd_RV = cmd.Parameters.Add("@excise_tax_hvd_RV", SqlDbType.Decimal);
            excise_tax_hvd_RV.Direction = ParameterDirection.Input;
            excise_tax_hvd_RV.Value = fakhvd_Record.excise_tax_hvd_RV;

            SqlParameter is_not_detail_invoice = cmd.Parameters.Add("@is_not_detail_invoice", SqlDbType.Bit);
            is_not_detail_invoice.Direction = ParameterDirection.Input;
            // is_not_detail_invoice is sent straight from the record as a Bit value.
            is_not_detail_invoice.Value = fakhvd_Record.is_not_detail_invoice;

            // NText carries the line text as Unicode long text; a null text is stored as an empty
            // string.
            SqlParameter not_detail_line_text = cmd.Parameters.Add("@not_detail_line_text", SqlDbType.NText);
            not_detail_line_text.Direction = ParameterDirection.Input;
            not_detail_line_text.Value = (fakhvd_Record.not_detail_line_text != null ? fakhvd_Record.not_detail_line_text : "");

            SqlParameter not_detail_line_amount = cmd.Parameters.Add("@not_detail_line_amount", SqlDbType.Decimal);
            not_detail_line_amount.Direction = ParameterDirection.Input;
            // A missing not_detail_line_amount is stored as 0.00, matching the other optional
            // amounts above.
            not_detail_line_amount.Value = (fakhvd_Record.not_detail_line_amount != null ? fakhvd_Record.not_detail_line_amount : 0.00m);

            SqlParameter order_processing = cmd.Parameters.Add("@order_processing", SqlDbType.Int);
            order_processing.Direction = ParameterDirection.Input;
            // order_processing, department and tax_code all store NULL when the record leaves them
            // empty.
            order_processing.Value = fakhvd_Record.order_processing != null ? fakhvd_Record.order_processing : _ObjectNull;

            SqlParameter Dim = cmd.Parameters.Add("@Dim", SqlDbType.VarChar);
            Dim.Direction = ParameterDirection.Input;
            Dim.Value = (fakhvd_Record.Dim != null ? fakhvd_Record.Dim : "");

            SqlParameter department = cmd.Parameters.Add("@department", SqlDbType.Int);
            department.Direction = ParameterDirection.Input;
            department.Value = fakhvd_Record.department != null ? fakhvd_Record.department : _ObjectNull;

            SqlParameter tax_code = cmd.Parameters.Add("@tax_code", SqlDbType.Int);
            tax_code.Direction = ParameterDirection.Input;
            tax_code.Value = fakhvd_Record.tax_code != null ? fakhvd_Record.tax_code : _ObjectNull;

            SqlParameter no_excise_tax = cmd.Parameters.Add("@no_excise_tax", SqlDbType.Bit);
            no_excise_tax.Direction = ParameterDirection.Input;
            no_excise_tax.Value = fakhvd_Record.no_excise_tax != null ? fakhvd_Record.no_excise_tax : false;

            SqlParameter delivery_id = cmd.Parameters.Add("@delivery_id", SqlDbType.Int);
            delivery_id.Direction = ParameterDirection.Input;
            // Unlike the other optional int columns, an empty delivery_id is stored as 0 and not
            // as NULL, so queries that test this column for NULL do not find headers without a
            // delivery.
            delivery_id.Value = fakhvd_Record.delivery_id != null ? fakhvd_Record.delivery_id : 0;

            try
            {
                // This assigns the same shared connection already given to the constructor, so the
                // command still runs on GlobalVar.sqlTransactiontrackingConnection, which must
                // already be open.
                cmd.Connection = GlobalVar.sqlTransactiontrackingConnection;
                // The INSERT produces only a row count and no result set, so the first result set,
                // and thus the value ExecuteScalar returns, is the single value from SELECT
                // SCOPE_IDENTITY(); it arrives as a decimal, or as DBNull if no identity was made
                // in this scope.
                object _identity = cmd.ExecuteScalar();

                //To Get IdentityId              
                // The new id is returned by the same statement as the insert and is read as text.
                String valueLastInserted = Convert.ToString(_identity);

                // TryParse leaves _inserted_id at 0 when parsing fails: a decimal identity of 42
                // becomes "42" and then 42, while DBNull becomes "" and gives 0, as does any
                // identity above int.MaxValue, which the text of an int cannot hold.
                int.TryParse(valueLastInserted, out _inserted_id);
                // The parsed id is what callers use as the new header's key, for example to link
                // detail lines to it in the same transaction.
                return _inserted_id;
            }
            catch (SqlException e)
            {
                // Only SqlException is caught here; other exceptions, such as running on a closed
                // connection, go up to the caller. The log entry name comes from the local time
                // text with slashes and spaces made into underscores and colons removed, so a time
                // part of 14:07:09 becomes 140709.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_salgsbilag_func.cs create_fakhvd() (#create_fakhvd)", e, "");
                // Returning 0 after logging leaves the transaction open and untouched, so the
                // caller must check for 0 and decide whether to roll back.
                return 0;
            }
        }
        #endregion

    }
    #endregion
}
