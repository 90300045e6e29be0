/*
 * Books a draft sales invoice: the first row of _TmpFakHvd becomes a new booked header row, every
 * row of _TmpFaklin becomes a booked line row, and all of them are inserted through the passed
 * SqlConnection. The header is inserted first because its returned value is used as the new header
 * id, and each line stores that id in FakHvd_id. BilagsType 4 copies amounts with their stored
 * sign, while BilagsType 5 negates the header totals and each line's Antal and Ialt. Once the rows
 * are stored, documents and document history tied to the draft are relinked to the new voucher
 * number and header id, and that header id is returned. When show_loader is set, the shared
 * _runWaitForm field shows progress throughout and is closed before the return.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using SplashScreen;
using ToolLib;
using System.Linq;

namespace Landaro.BusinessLogic
{
    public partial class BookingFuncs
    {
        public int MoveToBookedEnclosureSales(DataTable _TmpFakHvd, DataTable _TmpFaklin, int _bilagsnr,long _transAktNo, Guid _unique_guid,
        bool show_loader, SqlDataAdapter da, SqlConnection cn)
        {
            // The wait form is created only here, so every later use of _runWaitForm is guarded by
            // the same show_loader check.
            if (show_loader)
            {
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright);
                _runWaitForm.settext1("Arkivere fakturahoved - [ Behandler Linje 1/1]..");
            }


            int doInsert;

            // The explicit cast requires BilagsType to hold a boxed int, and Rows[0] requires at
            // least one header row; otherwise this throws before anything is inserted.
            int _bilagsType = (int)_TmpFakHvd.Rows[0]["BilagsType"];

            DataTable dt = new DataTable();
            // The returned table supplies the column layout for the new row. iRows is its row
            // count before the append, which makes it the index of the row that DoInsert_WOC later
            // receives.
            dt = db_salgsbilag_func.get_all_fakhvd_by_id(0, da);
            string Dim= "";
            int iRows = dt.Rows.Count;

            DataRow dr = dt.NewRow();
            dr["Company"] = GlobalVar.ActiveId;
            dr["BilagsType"] = _TmpFakHvd.Rows[0]["BilagsType"];
            dr["BilagsNr"] = _bilagsnr;
            dr["BilagsDato"] = _TmpFakHvd.Rows[0]["BilagsDato"];
            dr["ForFaldsDato"] = _TmpFakHvd.Rows[0]["ForFaldsDato"];
            dr["LeveringsDato"] = _TmpFakHvd.Rows[0]["LeveringsDato"];
            dr["MomsKode"] = _TmpFakHvd.Rows[0]["MomsKode"];
            dr["StdMomsKtoNr"] = _TmpFakHvd.Rows[0]["StdMomsKtoNr"];
            dr["FakKundeNr"] = _TmpFakHvd.Rows[0]["FakKundeNr"];
            dr["FakKundeNavn"] = _TmpFakHvd.Rows[0]["FakKundeNavn"];
            dr["FakKundeAtt"] = _TmpFakHvd.Rows[0]["FakKundeAtt"];
            dr["FakKundeAdr1"] = _TmpFakHvd.Rows[0]["FakKundeAdr1"];
            dr["FakKundeAdr2"] = _TmpFakHvd.Rows[0]["FakKundeAdr2"];
            dr["FakKundePostNr"] = _TmpFakHvd.Rows[0]["FakKundePostNr"];
            dr["FakKundeBy"] = _TmpFakHvd.Rows[0]["FakKundeBy"];
            dr["FakKundeLand"] = _TmpFakHvd.Rows[0]["FakKundeLand"];
            dr["FakKundeGruppe"] = _TmpFakHvd.Rows[0]["FakKundeGruppe"];
            dr["FakKundeFinansKonto"] = _TmpFakHvd.Rows[0]["FakKundeFinansKonto"];
            dr["FakKundeDim"] = _TmpFakHvd.Rows[0]["FakKundeDim"];
            dr["LevKundeNr"] = _TmpFakHvd.Rows[0]["LevKundeNr"];
            dr["LevKundeNavn"] = _TmpFakHvd.Rows[0]["LevKundeNavn"];
            dr["LevKundeAtt"] = _TmpFakHvd.Rows[0]["LevKundeAtt"];
            dr["LevKundeAdr1"] = _TmpFakHvd.Rows[0]["LevKundeAdr1"];
            dr["LevKundeAdr2"] = _TmpFakHvd.Rows[0]["LevKundeAdr2"];
            dr["LevKundePostNr"] = _TmpFakHvd.Rows[0]["LevKundePostNr"];
            dr["LevKundeBy"] = _TmpFakHvd.Rows[0]["LevKundeBy"];
            dr["LevKundeGruppe"] = _TmpFakHvd.Rows[0]["LevKundeGruppe"];
            dr["DebPrisKode"] = _TmpFakHvd.Rows[0]["DebPrisKode"];
            dr["BetalBetNr"] = _TmpFakHvd.Rows[0]["BetalBetNr"];
            dr["BetalBetTxt"] = _TmpFakHvd.Rows[0]["BetalBetTxt"];
            dr["Levering"] = _TmpFakHvd.Rows[0]["Levering"];
            dr["OrdreNr"] = _TmpFakHvd.Rows[0]["OrdreNr"];
            dr["Valuta"] = _TmpFakHvd.Rows[0]["Valuta"];
            dr["Kurs"] = _TmpFakHvd.Rows[0]["Kurs"];
            dr["BundRabatPct"] = _TmpFakHvd.Rows[0]["BundRabatPct"];
            dr["MomsPct"] = _TmpFakHvd.Rows[0]["MomsPct"];
            // Every booked header is marked as printed, whatever the draft held.
            dr["IsPrinted"] = true;
            dr["KundeReference"] = _TmpFakHvd.Rows[0]["KundeReference"];
            dr["OrdreReference"] = _TmpFakHvd.Rows[0]["OrdreReference"];
            dr["FinansKontoNo"] = _TmpFakHvd.Rows[0]["FinansKontoNo"];
            dr["OrdreStatus"] = _TmpFakHvd.Rows[0]["OrdreStatus"];

            // The transaction number, timestamp, user and guid stamped here are stamped again on
            // every line, so header and lines share the same transaction and guid.
            dr["TransAkt"] = _transAktNo;
            dr["cdate"] = System.DateTime.Now;
            dr["AppUsers_id"] = GlobalVar._CurrentUserId;
            dr["unique_guid"] = _unique_guid;


            // new Decimal(0, 0, 0, false, 2) is zero with scale 2, that is 0.00. TryParse below
            // replaces it, and on a parse failure it sets the value to plain 0.
            Decimal _excise_tax_hvd = new Decimal(0, 0, 0, false, 2);
            Decimal _excise_tax_hvd_rv = new Decimal(0, 0, 0, false, 2);

            Decimal _Subtotal = new Decimal(0, 0, 0, false, 2);
            Decimal _SubtotalRV = new Decimal(0, 0, 0, false, 2);

            // The values are parsed from their ToString text in the current culture, so DBNull or
            // text that does not parse gives 0 rather than an exception.
            Decimal.TryParse(_TmpFakHvd.Rows[0]["excise_tax_hvd"].ToString(), out _excise_tax_hvd);
            Decimal.TryParse(_TmpFakHvd.Rows[0]["excise_tax_hvd_RV"].ToString(), out _excise_tax_hvd_rv);

            Decimal.TryParse(_TmpFakHvd.Rows[0]["Subtotal"].ToString(), out _Subtotal);
            Decimal.TryParse(_TmpFakHvd.Rows[0]["SubtotalRV"].ToString(), out _SubtotalRV);

            // BilagsType 4 keeps the stored sign and builds FIK_ID from the customer. For
            // BilagsType values other than 4 and 5, neither block runs, and FIK_ID, Subtotal,
            // Fragt, Moms, Ialt and the RV totals stay unset on the new row.
            if (_bilagsType == 4)
            {
                // Until a lookup fully succeeds, FIK_ID stays an empty string.
                int fakKundeNr_IndbetalingsId = -1;
                string tmp_customer_no = "";
                string tmp_voucher_no = "";
                string tmp_fik_enrollment = "";
                // Any failure while building the payment id is swallowed, including int.Parse on a
                // non-numeric IndBetalingsId, so booking continues with an empty FIK_ID.
                try
                {
                    if (_TmpFakHvd.Rows[0]["FakKundeNr"].ToString() != "")
                    {
                        DataTable dt_fakKundeNr = new DataTable();
                        dt_fakKundeNr = db_debitor_func.get_debitor_by_debitor_no(_TmpFakHvd.Rows[0]["FakKundeNr"].ToString(), da);
                        // A payment id is built only when exactly one debtor matches the number
                        // and that debtor has a non-empty IndBetalingsId. Zero or several matches
                        // leave FIK_ID empty.
                        if (dt_fakKundeNr.Rows.Count == 1)
                        {
                            if (dt_fakKundeNr.Rows[0]["IndBetalingsId"].ToString() != "")
                            {
                                fakKundeNr_IndbetalingsId = int.Parse(dt_fakKundeNr.Rows[0]["IndBetalingsId"].ToString());

                                tmp_customer_no = _TmpFakHvd.Rows[0]["FakKundeNr"].ToString();
                                // The new voucher number _bilagsnr is passed here, not the
                                // BilagsNr held in the draft header.
                                tmp_voucher_no = _bilagsnr.ToString();



                                tmp_fik_enrollment = GlobalFunctionsFunc.GetPaymentMethodID(fakKundeNr_IndbetalingsId, tmp_customer_no, tmp_voucher_no);

                            }
                        }
                    }
                }
                catch
                {

                }


                dr["FIK_ID"] = tmp_fik_enrollment;


                // The stored subtotal includes the header excise. For example, a Subtotal of
                // 100.00 and an excise_tax_hvd of 12.50 store 112.50. SubtotalRV below is built
                // the same way.
                dr["Subtotal"] = _Subtotal + _excise_tax_hvd;
                dr["Fragt"] = _TmpFakHvd.Rows[0]["Fragt"];
                dr["Momspligtigt"] = _TmpFakHvd.Rows[0]["Momspligtigt"];
                dr["Moms"] = _TmpFakHvd.Rows[0]["Moms"];
                dr["Ialt"] = _TmpFakHvd.Rows[0]["Ialt"];
                dr["KontantRabat"] = _TmpFakHvd.Rows[0]["KontantRabat"];

                dr["SubtotalRV"] = _SubtotalRV + _excise_tax_hvd_rv;

                dr["MomspligtigtRV"] = _TmpFakHvd.Rows[0]["MomspligtigtRV"];
                dr["MomsRV"] = _TmpFakHvd.Rows[0]["MomsRV"];
                dr["IaltRV"] = _TmpFakHvd.Rows[0]["IaltRV"];


            }
            // For BilagsType 5, the header amounts are negated. A Subtotal of 100.00 with an
            // excise of 12.50 stores -112.50, and an Ialt of 250.00 stores -250.00. FIK_ID is
            // copied from the draft instead of being built.
            if (_bilagsType == 5)
            {
                dr["FIK_ID"] = _TmpFakHvd.Rows[0]["FIK_ID"];
                dr["Subtotal"] = (_Subtotal + _excise_tax_hvd )*-1;
                // These are direct unboxing casts, so each of these columns must hold a decimal.
                // DBNull or any other type throws InvalidCastException here, outside any catch.
                dr["Fragt"] = (decimal)_TmpFakHvd.Rows[0]["Fragt"]*-1;
                dr["Momspligtigt"] = (decimal)_TmpFakHvd.Rows[0]["Momspligtigt"] * -1;
                dr["Moms"] = (decimal)_TmpFakHvd.Rows[0]["Moms"] * -1;
                dr["Ialt"] = (decimal)_TmpFakHvd.Rows[0]["Ialt"] * -1;
                dr["KontantRabat"] = (decimal)_TmpFakHvd.Rows[0]["KontantRabat"] * -1;

                dr["SubtotalRV"] = (_SubtotalRV + _excise_tax_hvd_rv) * -1;

                dr["MomspligtigtRV"] = (decimal)_TmpFakHvd.Rows[0]["MomspligtigtRV"] * -1;
                dr["MomsRV"] = (decimal)_TmpFakHvd.Rows[0]["MomsRV"] * -1;
                dr["IaltRV"] = (decimal)_TmpFakHvd.Rows[0]["IaltRV"] * -1;

            }
            dr["Alfa1"] = _TmpFakHvd.Rows[0]["Alfa1"];
            dr["Alfa2"] = _TmpFakHvd.Rows[0]["Alfa2"];
            dr["Alfa3"] = _TmpFakHvd.Rows[0]["Alfa3"];

            dr["VægtIalt"] = _TmpFakHvd.Rows[0]["VægtIalt"];
            dr["TransaktionsArt"] = _TmpFakHvd.Rows[0]["TransaktionsArt"];
            dr["TransportMåde"] = _TmpFakHvd.Rows[0]["TransportMåde"];
            dr["ProjNr"] = _TmpFakHvd.Rows[0]["ProjNr"];
            dr["EkspNr"] = _TmpFakHvd.Rows[0]["EkspNr"];
            dr["Kasse"] = _TmpFakHvd.Rows[0]["Kasse"];
            dr["PBSNr"] = _TmpFakHvd.Rows[0]["BilagsType"];
            dr["EDato"] = _TmpFakHvd.Rows[0]["EDato"];
            dr["PDFViaEmail"] = _TmpFakHvd.Rows[0]["PDFViaEmail"];
            dr["PDFEmail"] = _TmpFakHvd.Rows[0]["PDFEmail"];
            dr["email_s_offer"] = _TmpFakHvd.Rows[0]["email_s_offer"];
            dr["email_s_order"] = _TmpFakHvd.Rows[0]["email_s_order"];
            dr["email_s_delivery_note"] = _TmpFakHvd.Rows[0]["email_s_delivery_note"];
            dr["email_s_book"] = _TmpFakHvd.Rows[0]["email_s_book"];
            dr["ReportFile_Id"] = _TmpFakHvd.Rows[0]["ReportFile_Id"];
            dr["Betalingskontrol"] = _TmpFakHvd.Rows[0]["Betalingskontrol"];
            dr["EANNr"] = _TmpFakHvd.Rows[0]["EANNr"];
            dr["EANKontakt"] = _TmpFakHvd.Rows[0]["EANKontakt"];
            dr["CreatedFrom"] = _TmpFakHvd.Rows[0]["CreatedFrom"];
            dr["hvd_id"] = _TmpFakHvd.Rows[0]["hvd_id"];
            dr["m_date"] = _TmpFakHvd.Rows[0]["m_date"];
            dr["c_date"] = _TmpFakHvd.Rows[0]["c_date"];
            dr["m_by"] = _TmpFakHvd.Rows[0]["m_by"];
            dr["c_by"] = _TmpFakHvd.Rows[0]["c_by"];
            // This overwrites the OrdreStatus copied from the draft, so every booked header gets
            // this fixed status text with status id 5.
            dr["OrdreStatus"] = "Bogført faktura";
            dr["OrdreStatus_id"] = 5;
            dr["invoice_type"] = _TmpFakHvd.Rows[0]["invoice_type"];
            dr["popuptext_invoice"] = _TmpFakHvd.Rows[0]["popuptext_invoice"];
            // The raw excise amounts are kept in their own columns as well, even though Subtotal
            // and SubtotalRV above already include them for types 4 and 5.
            dr["excise_tax_hvd"] = _TmpFakHvd.Rows[0]["excise_tax_hvd"];
            dr["excise_tax_hvd_RV"] = _TmpFakHvd.Rows[0]["excise_tax_hvd_RV"];


            dr["is_not_detail_invoice"] = _TmpFakHvd.Rows[0]["is_not_detail_invoice"];
            dr["not_detail_line_amount"] = _TmpFakHvd.Rows[0]["not_detail_line_amount"];
            dr["not_detail_line_text"] = _TmpFakHvd.Rows[0]["not_detail_line_text"];
            dr["order_processing"] = _TmpFakHvd.Rows[0]["order_processing"];
            // The header Dim is kept in a local variable so that lines with an empty Dim can fall
            // back to it.
            Dim = _TmpFakHvd.Rows[0]["Dim"].ToString();
            dr["Dim"] = Dim;
            dr["department"] = _TmpFakHvd.Rows[0]["department"];
           
            // Rows.Add appends the row, so it sits at index iRows, which is the index passed to
            // DoInsert_WOC.
            dt.Rows.Add(dr);
            dt.AcceptChanges();

            // The code treats the int returned by DoInsert_WOC as the id of the inserted header.
            // That id links the lines and the document history to this header.
            doInsert = ToolLib.DbFunctionsAll.DoInsert_WOC(dt, iRows, 1, true, cn);


            //Nu skal jeg sørge for at få den id tilbage, som lige er lagt ind
            int _FakHvd_id_new = doInsert;
           
            DataTable dtBookedPosting = new DataTable();
            // This table provides the line column layout, and iRows starts as the index of the
            // first appended line.
            dtBookedPosting = db_salgsbilag_func.get_all_faklin_by_FakHvd_id(0, da);
            iRows = dtBookedPosting.Rows.Count;

            // Each line is appended and inserted on its own, one DoInsert_WOC call per draft row.
            // An empty _TmpFaklin inserts only the header.
            for (int x = 0; x < _TmpFaklin.Rows.Count; x++)
            {
                if (show_loader)
                _runWaitForm.settext1("Arkivere linjer - [ Behandler Linje " + (x + 1) + "/" + _TmpFaklin.Rows.Count + "]..");

                DataRow drBookedPosting = dtBookedPosting.NewRow();
                drBookedPosting["Company"] = GlobalVar.ActiveId;
                drBookedPosting["BilagsType"] = _TmpFaklin.Rows[x]["BilagsType"];
                drBookedPosting["BilagsNr"] = _bilagsnr;
                drBookedPosting["LinieNr"] = _TmpFaklin.Rows[x]["LinieNr"];
                drBookedPosting["LinieType"] = _TmpFaklin.Rows[x]["LinieType"];
                drBookedPosting["VareNr"] = _TmpFaklin.Rows[x]["VareNr"];
                decimal _AfgiftPrEnhedRV_tmp;
                _AfgiftPrEnhedRV_tmp = new Decimal();
                // A DBNull excise leaves the value at zero, so such lines take the plain
                // Betegnelse branch below.
                if (_TmpFaklin.Rows[x]["AfgiftPrEnhedRV"] != DBNull.Value)
                    decimal.TryParse(_TmpFaklin.Rows[x]["AfgiftPrEnhedRV"].ToString(), out _AfgiftPrEnhedRV_tmp);

                // A positive per-unit excise adds an excise label with the amount to the line
                // text, formatted with decimal.ToString in the current culture.
                if (_AfgiftPrEnhedRV_tmp>0)
                {
                                       
                    string _AfgiftPrEnhedRV_Text_Default = "Punktafgift på vare: ";
                    string _BetegnelseOld = _TmpFaklin.Rows[x]["Betegnelse"].ToString();
                    

                    if (_BetegnelseOld.Contains(_AfgiftPrEnhedRV_Text_Default)){
                          // If the text already holds the label with this exact amount, the label
                          // becomes empty, so the old text is kept and only a line break is
                          // appended after it.
                          if (_BetegnelseOld.Contains(_AfgiftPrEnhedRV_Text_Default + _AfgiftPrEnhedRV_tmp))
                          {
                              _AfgiftPrEnhedRV_Text_Default = "";
                          }
                          else {
                              // An older excise line with a different amount is cut off from its
                              // last newline-preceded occurrence before the new one is added. If
                              // the text is found but not after a newline, nothing is cut and a
                              // second excise line is added.
                              int _tmp_index = _BetegnelseOld.LastIndexOf(Environment.NewLine+_AfgiftPrEnhedRV_Text_Default);
                              if (_tmp_index >= 0)
                                  _BetegnelseOld = _BetegnelseOld.Substring(0, _tmp_index);

                              _AfgiftPrEnhedRV_Text_Default += _AfgiftPrEnhedRV_tmp.ToString();
                          }

                    }
                    else {
                        // When no label is present yet, it is appended on a new line. For example,
                        // Beer with an excise of 2.50 becomes Beer, then a newline, then the label
                        // followed by 2.50.
                        _AfgiftPrEnhedRV_Text_Default += _AfgiftPrEnhedRV_tmp.ToString();
                    }

                    // TrimEnd removes trailing \n characters and then trailing \r characters, so
                    // one trailing \r\n is dropped before Environment.NewLine is added. Text
                    // ending in \r\n\r\n keeps its first \r\n.
                    drBookedPosting["Betegnelse"] = _BetegnelseOld.TrimEnd('\n').TrimEnd('\r') + Environment.NewLine + _AfgiftPrEnhedRV_Text_Default;
                 
                   
                }
                else
                drBookedPosting["Betegnelse"] = _TmpFaklin.Rows[x]["Betegnelse"];

                // Only Antal and Ialt change sign for BilagsType 5. Pris, Moms and the RV amounts
                // below keep their stored sign. For other types, Antal and Ialt stay unset.
                if (_bilagsType == 4)
                    drBookedPosting["Antal"] = _TmpFaklin.Rows[x]["Antal"];
                else if (_bilagsType == 5)
                    drBookedPosting["Antal"] = (decimal)_TmpFaklin.Rows[x]["Antal"] * -1;
                
                drBookedPosting["Enhed"] = _TmpFaklin.Rows[x]["Enhed"];
                drBookedPosting["RabatPct"] = _TmpFaklin.Rows[x]["RabatPct"];
                drBookedPosting["Pris"] = _TmpFaklin.Rows[x]["Pris"];

                if (_bilagsType == 4)
                    drBookedPosting["Ialt"] = _TmpFaklin.Rows[x]["Ialt"];
                else if (_bilagsType == 5)
                    drBookedPosting["Ialt"] = (decimal)_TmpFaklin.Rows[x]["Ialt"] * -1;

                drBookedPosting["VareMomsKode"] = _TmpFaklin.Rows[x]["VareMomsKode"];
                drBookedPosting["VareGruppe"] = _TmpFaklin.Rows[x]["VareGruppe"];
                drBookedPosting["VareKøbsPris"] = _TmpFaklin.Rows[x]["VareKøbsPris"];
                drBookedPosting["VareSalgsFinansNr"] = _TmpFaklin.Rows[x]["VareSalgsFinansNr"];
                drBookedPosting["VareForbrugFinansNr"] = _TmpFaklin.Rows[x]["VareForbrugFinansNr"];
                drBookedPosting["LagerFinansNr"] = _TmpFaklin.Rows[x]["LagerFinansNr"];
                drBookedPosting["LeveringsDato"] = _TmpFaklin.Rows[x]["LeveringsDato"];
                drBookedPosting["VægtPrEnhed"] = _TmpFaklin.Rows[x]["VægtPrEnhed"];
                drBookedPosting["LagerKode"] = _TmpFaklin.Rows[x]["LagerKode"];
                drBookedPosting["Lokation"] = _TmpFaklin.Rows[x]["Lokation"];
                drBookedPosting["IntrastatLøbeNr"] = _TmpFaklin.Rows[x]["IntrastatLøbeNr"];
                drBookedPosting["TransaktionsArt"] = _TmpFaklin.Rows[x]["TransaktionsArt"];
                // The source column is read as TransPortMåde. DataRow name lookup falls back to a
                // case-insensitive match, so this resolves to TransportMåde when no exact-case
                // column exists.
                drBookedPosting["TransportMåde"] = _TmpFaklin.Rows[x]["TransPortMåde"];
                drBookedPosting["Lager"] = _TmpFaklin.Rows[x]["Lager"];
                drBookedPosting["BatchNr"] = _TmpFaklin.Rows[x]["BatchNr"];
                drBookedPosting["SnBnKode"] = _TmpFaklin.Rows[x]["SnBnKode"];
                drBookedPosting["MomsPct"] = _TmpFaklin.Rows[x]["MomsPct"];
                drBookedPosting["Moms"] = _TmpFaklin.Rows[x]["Moms"];
                drBookedPosting["AfgiftPrEnhed"] = _TmpFaklin.Rows[x]["AfgiftPrEnhed"];
                drBookedPosting["EkspNr"] = _TmpFaklin.Rows[x]["EkspNr"];
                drBookedPosting["StrTab"] = _TmpFaklin.Rows[x]["StrTab"];
                drBookedPosting["StrKod"] = _TmpFaklin.Rows[x]["StrKod"];
                drBookedPosting["Varetype"] = _TmpFaklin.Rows[x]["Varetype"];
                drBookedPosting["HovedVareNr"] = _TmpFaklin.Rows[x]["HovedVareNr"];
                drBookedPosting["OrdreAntal"] = _TmpFaklin.Rows[x]["OrdreAntal"];
                drBookedPosting["LevAntal"] = _TmpFaklin.Rows[x]["LevAntal"];
                drBookedPosting["RestAntal"] = _TmpFaklin.Rows[x]["RestAntal"];
                drBookedPosting["InColli"] = _TmpFaklin.Rows[x]["InColli"];
                drBookedPosting["FakAntal"] = _TmpFaklin.Rows[x]["FakAntal"];
                drBookedPosting["FlgseddelAntal"] = _TmpFaklin.Rows[x]["FlgseddelAntal"];


                drBookedPosting["LevAntal_tmp"] = _TmpFaklin.Rows[x]["LevAntal_tmp"];



                drBookedPosting["TransAkt"] = _transAktNo;
                drBookedPosting["AppUsers_id"] = GlobalVar._CurrentUserId;
                drBookedPosting["cdate"] = System.DateTime.Now;
                drBookedPosting["unique_guid"] = _unique_guid;
                // This foreign key ties each line to the header inserted above.
                drBookedPosting["FakHvd_id"] = _FakHvd_id_new;


                decimal _Avance;
                decimal _list_price;
                decimal _PrisRV;
                decimal _IaltRV;
                decimal _MomsRV;
                _Avance = new Decimal();
                // Avance, list_price, PrisRV, IaltRV and MomsRV are parsed through TryParse, so
                // DBNull or unparsable values are stored as 0, never as DBNull.
                decimal.TryParse(_TmpFaklin.Rows[x]["Avance"].ToString(), out _Avance);
                drBookedPosting["Avance"] = _Avance;

                _list_price = new Decimal();
                decimal.TryParse(_TmpFaklin.Rows[x]["list_price"].ToString(), out _list_price);
                drBookedPosting["list_price"] = _list_price;

                _PrisRV = new Decimal();
                decimal.TryParse(_TmpFaklin.Rows[x]["PrisRV"].ToString(), out _PrisRV);
                drBookedPosting["PrisRV"] = _PrisRV;

                _IaltRV = new Decimal();
                decimal.TryParse(_TmpFaklin.Rows[x]["IaltRV"].ToString(), out _IaltRV);
                drBookedPosting["IaltRV"] = _IaltRV;

                _MomsRV = new Decimal();
                decimal.TryParse(_TmpFaklin.Rows[x]["MomsRV"].ToString(), out _MomsRV);
                drBookedPosting["MomsRV"] = _MomsRV;

                drBookedPosting["note"] = _TmpFaklin.Rows[x]["note"];
                drBookedPosting["came_from"] = _TmpFaklin.Rows[x]["came_from"];
                drBookedPosting["c_date"] = _TmpFaklin.Rows[x]["c_date"];
                drBookedPosting["c_by"] = _TmpFaklin.Rows[x]["c_by"];
                drBookedPosting["m_date"] = _TmpFaklin.Rows[x]["m_date"];
                drBookedPosting["m_by"] = _TmpFaklin.Rows[x]["m_by"];
                drBookedPosting["AfgiftPrEnhedRV"] = _TmpFaklin.Rows[x]["AfgiftPrEnhedRV"];
                drBookedPosting["AfgiftPrLine"] = _TmpFaklin.Rows[x]["AfgiftPrLine"];
                drBookedPosting["AfgiftPrLineRV"] = _TmpFaklin.Rows[x]["AfgiftPrLineRV"];
                drBookedPosting["line_type_more"] = _TmpFaklin.Rows[x]["line_type_more"];
                drBookedPosting["identification_id"] = _TmpFaklin.Rows[x]["identification_id"];
                drBookedPosting["line_action"] = _TmpFaklin.Rows[x]["line_action"];
                drBookedPosting["time_entry_id"] = _TmpFaklin.Rows[x]["time_entry_id"];
                // An empty or DBNull line Dim, which ToString turns into an empty string, takes
                // the header Dim saved earlier.
                drBookedPosting["Dim"] = _TmpFaklin.Rows[x]["Dim"].ToString()!="" ? _TmpFaklin.Rows[x]["Dim"].ToString():Dim;

                // The new row sits at index iRows, which DoInsert_WOC receives.
                dtBookedPosting.Rows.Add(drBookedPosting);
                dtBookedPosting.AcceptChanges();

                doInsert = ToolLib.DbFunctionsAll.DoInsert_WOC(dtBookedPosting, iRows, 1, true, cn);
                // The index moves forward with each appended row, so the next line's index matches
                // its position in the table.
                iRows++;
            }


            #region Docs
            // Any failure while relinking documents is swallowed. By this point the header and all
            // lines are already inserted, and the new id is still returned.
            try
            {
                if (show_loader)
                _runWaitForm.settext1("Arkivere dokumenter - [ Til arkiv ]..");
                // The draft header's own id and BilagsNr find the existing records. They differ
                // from the new header id and from _bilagsnr.
                string _DocHistoryId = _TmpFakHvd.Rows[0]["id"].ToString();
                string _DebtorNo = _TmpFakHvd.Rows[0]["FakKundeNr"].ToString();
                string _VoucherNo = _TmpFakHvd.Rows[0]["BilagsNr"].ToString();
                DocumentFromModule _DocumentFromModule = DocumentFromModule.Sale;
                DocumentFromSubModule _tmp_fromSubModule = DocumentFromSubModule.Order;
                DocumentFromSubModule _FromSubModule = DocumentFromSubModule.Invoice;

                // Only documents filed under the sale module and the order submodule for this
                // debtor and draft voucher number are found.
                DataTable dt_Docs = DBDocumentsFunc.GetDocuments(_DebtorNo, (int)_DocumentFromModule, (int)_tmp_fromSubModule, _VoucherNo);
                if (dt_Docs.Rows.Count > 0)
                {
                    for (int dt_Docs_i = 0; dt_Docs_i < dt_Docs.Rows.Count; dt_Docs_i++)
                    {

                        // Each found document moves to the invoice submodule and points at the new
                        // voucher number. It is written back alone through DoUpdate_WOC, keyed on
                        // DocumentId.
                        dt_Docs.Rows[dt_Docs_i]["FromSubModule"] = (int)_FromSubModule;
                        dt_Docs.Rows[dt_Docs_i]["FromLinkId"] = _bilagsnr;
                        dt_Docs.AcceptChanges();
                        ToolLib.DbFunctionsAll.DoUpdate_WOC(dt_Docs, dt_Docs_i, 1, true, "DocumentId", cn);
                    }
                }


                // Get DocumentsHistory
                DataTable dt_DocsHistory = new DataTable();
                // History entries stored under the draft header id are re-pointed to the new
                // booked header id, one update each, keyed on Id.
                dt_DocsHistory = DBDocumentsFunc.GetDocumentsHistory(0, _DocHistoryId);
                if (dt_DocsHistory.Rows.Count > 0)
                {
                    for (int dt_DocsHistory_i = 0; dt_DocsHistory_i < dt_DocsHistory.Rows.Count; dt_DocsHistory_i++)
                    {

                        dt_DocsHistory.Rows[dt_DocsHistory_i]["DocHistory_Id"] = _FakHvd_id_new;
                        dt_DocsHistory.AcceptChanges();
                        ToolLib.DbFunctionsAll.DoUpdate_WOC(dt_DocsHistory, dt_DocsHistory_i, 1, true, "Id", cn);
                    }
                }
            }
            catch
            {

            }
            #endregion

            // The wait form is closed and disposed only if it was created at the start of this
            // call.
            if (show_loader)
            {
                _runWaitForm.CloseWaitForm(10);
                _runWaitForm.Dispose();
            }
            // The return value is the header id produced by the header insert, not the result of
            // the last line insert.
            return _FakHvd_id_new;
        }
    }
}
