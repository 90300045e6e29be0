/*
 * Books a purchase document by copying a staged header row and its staged lines into the purchase
 * header and line tables, then moving attached documents over to the booked record. The header is
 * built from row 0 of the staged header table and inserted first. The value its insert returns
 * becomes the Hvd_id of every line and the method's result. For document type 5 the amounts and
 * line quantities are negated, while type 4 copies them as they stand. Document relinking runs
 * last inside a catch-all, so if it fails the booked rows stay in place and the result is
 * unchanged.
 */
using System;
using Landaro.Utilities;
using System.Data;
using System.Windows.Forms;
using ToolLib;
using Landaro.DAL;

namespace Landaro.BusinessLogic
{
    public partial class BookingFuncs
    {
        /// <summary>
        /// _TmpFakHvd must hold at least one row, because every header field reads Rows[0] and an
        /// empty table throws IndexOutOfRangeException before anything is inserted. Every column
        /// named here must also exist in the staged tables, or the DataRow indexer throws
        /// ArgumentException. _bilagsnr replaces the staged number on the header and on every line,
        /// and _transAktNo is stamped on both.
        /// </summary>
        public int MoveToBooked_Purch_Enclosure(DataTable _TmpFakHvd, DataTable _TmpFaklin, Int32 _bilagsnr, Int64 _transAktNo, Guid _unique_guid)
        {
            PurchStatus _PurchStatus;
            int intJournalPostingNo;           

            // The status is fixed for this path; both its description text and its integer value
            // are stored on the header, so the two columns always agree.
            _PurchStatus = PurchStatus.PurchBookedInvoice;

            // Bilagstype controls the sign of the amounts: 4 copies them, 5 negates them. Any
            // other value leaves the header totals and the line Antal and Ialt unset, so they keep
            // whatever the new row's column defaults are.
            int Bilagstype = Convert.ToInt32(_TmpFakHvd.Rows[0]["BilagsType"]);

            DataTable FakHvd = new DataTable();
            // The fetched table serves as a container with the purchase header schema for the new
            // row.
            FakHvd = DBPurchFunc.GetPurchTable_ById(0);

            // Rows.Add appends, so the count taken before adding equals the index the new row will
            // occupy; with 2 existing rows the new row is at index 2, and that index is what
            // DoInsert receives.
            int FaktHvdRows = FakHvd.Rows.Count;
            String dim = "";
            DataRow toInsertFakHvd = FakHvd.NewRow();
            
            toInsertFakHvd["Company"] = GlobalVar.ActiveId;
            toInsertFakHvd["BilagsType"] = _TmpFakHvd.Rows[0]["BilagsType"];
            toInsertFakHvd["BilagsNr"] = _bilagsnr;
            toInsertFakHvd["BilagsDato"] = _TmpFakHvd.Rows[0]["BilagsDato"];
            toInsertFakHvd["ForFaldsDato"] = _TmpFakHvd.Rows[0]["ForFaldsDato"];
            toInsertFakHvd["LeveringsDato"] = _TmpFakHvd.Rows[0]["LeveringsDato"];
            toInsertFakHvd["MomsKode"] = _TmpFakHvd.Rows[0]["MomsKode"];
            toInsertFakHvd["StdMomsKtoNr"] = _TmpFakHvd.Rows[0]["StdMomsKtoNr"];
            toInsertFakHvd["FakKundeNr"] = _TmpFakHvd.Rows[0]["FakKundeNr"];
            toInsertFakHvd["FakKundeNavn"] = _TmpFakHvd.Rows[0]["FakKundeNavn"];
            toInsertFakHvd["FakKundeAtt"] = _TmpFakHvd.Rows[0]["FakKundeAtt"];
            toInsertFakHvd["FakKundeAdr1"] = _TmpFakHvd.Rows[0]["FakKundeAdr1"];
            toInsertFakHvd["FakKundeAdr2"] = _TmpFakHvd.Rows[0]["FakKundeAdr2"];
            toInsertFakHvd["FakKundePostNr"] = _TmpFakHvd.Rows[0]["FakKundePostNr"];
            toInsertFakHvd["FakKundeBy"] = _TmpFakHvd.Rows[0]["FakKundeBy"];
            toInsertFakHvd["FakKundeLand"] = _TmpFakHvd.Rows[0]["FakKundeLand"];
            toInsertFakHvd["FakKundeGruppe"] = _TmpFakHvd.Rows[0]["FakKundeGruppe"];
            toInsertFakHvd["KreditorFinansKonto"] = _TmpFakHvd.Rows[0]["KreditorFinansKonto"];
            toInsertFakHvd["FakKundeDim"] = _TmpFakHvd.Rows[0]["FakKundeDim"];
            // A newly booked header starts unlocked and is flagged as printed.
            toInsertFakHvd["Locked"] = false;
            toInsertFakHvd["LockedBy"] = "";
            toInsertFakHvd["LevKundeNr"] = _TmpFakHvd.Rows[0]["LevKundeNr"];
            toInsertFakHvd["LevKundeNavn"] = _TmpFakHvd.Rows[0]["LevKundeNavn"];
            toInsertFakHvd["LevKundeAtt"] = _TmpFakHvd.Rows[0]["LevKundeAtt"];
            toInsertFakHvd["LevKundeAdr1"] = _TmpFakHvd.Rows[0]["LevKundeAdr1"];
            toInsertFakHvd["LevKundeAdr2"] = _TmpFakHvd.Rows[0]["LevKundeAdr2"];
            toInsertFakHvd["LevKundePostNr"] = _TmpFakHvd.Rows[0]["LevKundePostNr"];
            toInsertFakHvd["LevKundeBy"] = _TmpFakHvd.Rows[0]["LevKundeBy"];
            toInsertFakHvd["LevKundeGruppe"] = _TmpFakHvd.Rows[0]["LevKundeGruppe"];
            toInsertFakHvd["KrePrisKode"] = _TmpFakHvd.Rows[0]["KrePrisKode"];
            toInsertFakHvd["BetalBetNr"] = _TmpFakHvd.Rows[0]["BetalBetNr"];
            toInsertFakHvd["BetalBetTxt"] = _TmpFakHvd.Rows[0]["BetalBetTxt"];
            toInsertFakHvd["Levering"] = _TmpFakHvd.Rows[0]["Levering"];
            toInsertFakHvd["OrdreNr"] = _TmpFakHvd.Rows[0]["OrdreNr"];
            toInsertFakHvd["Valuta"] = _TmpFakHvd.Rows[0]["Valuta"];
            toInsertFakHvd["Kurs"] = _TmpFakHvd.Rows[0]["Kurs"];
            toInsertFakHvd["BundRabatPct"] = _TmpFakHvd.Rows[0]["BundRabatPct"];
            toInsertFakHvd["MomsPct"] = _TmpFakHvd.Rows[0]["MomsPct"];
            toInsertFakHvd["IsPrinted"] = true;
            toInsertFakHvd["KundeReference"] = _TmpFakHvd.Rows[0]["KundeReference"];
            toInsertFakHvd["OrdreReference"] = _TmpFakHvd.Rows[0]["OrdreReference"];
            toInsertFakHvd["FinansKontoNo"] = _TmpFakHvd.Rows[0]["FinansKontoNo"];
            toInsertFakHvd["OrdreStatus"] = SystemEnums.GetDescription(_PurchStatus);
            toInsertFakHvd["OrdreStatus_id"] = (int)_PurchStatus;
            toInsertFakHvd["TransAkt"] = _transAktNo;
            // DateTime.Now is local machine time, and the same kind of stamp is repeated on each
            // line.
            toInsertFakHvd["c_date"] = DateTime.Now;
            toInsertFakHvd["c_by"] = GlobalVar._CurrentUserId;
            toInsertFakHvd["unique_guid"] = _unique_guid;

            toInsertFakHvd["BankNavn"] = _TmpFakHvd.Rows[0]["BankNavn"];
            toInsertFakHvd["BankRegNr"] = _TmpFakHvd.Rows[0]["BankRegNr"];
            toInsertFakHvd["BankKontoNr"] = _TmpFakHvd.Rows[0]["BankKontoNr"];
            toInsertFakHvd["BankIBAN"] = _TmpFakHvd.Rows[0]["BankIBAN"];
            toInsertFakHvd["BankSWITFT"] = _TmpFakHvd.Rows[0]["BankSWITFT"];
            toInsertFakHvd["BankOcrArtId"] = _TmpFakHvd.Rows[0]["BankOcrArtId"];
            toInsertFakHvd["BankCreditorNoOCR"] = _TmpFakHvd.Rows[0]["BankCreditorNoOCR"];
            toInsertFakHvd["FIK_ID"] = _TmpFakHvd.Rows[0]["FIK_ID"];
            toInsertFakHvd["BankOcrLinje"] = _TmpFakHvd.Rows[0]["BankOcrLinje"];

            // Both branches copy the same total columns; only the sign differs.
            if (Bilagstype == 4)
            { 
              toInsertFakHvd["FIK_ID"] = _TmpFakHvd.Rows[0]["FIK_ID"];
              toInsertFakHvd["Subtotal"] = _TmpFakHvd.Rows[0]["Subtotal"];
              toInsertFakHvd["Fragt"] = _TmpFakHvd.Rows[0]["Fragt"];
              toInsertFakHvd["Momspligtigt"] = _TmpFakHvd.Rows[0]["Momspligtigt"];
              toInsertFakHvd["Moms"] = _TmpFakHvd.Rows[0]["Moms"];
              toInsertFakHvd["Ialt"] = _TmpFakHvd.Rows[0]["Ialt"];
              toInsertFakHvd["KontantRabat"] = _TmpFakHvd.Rows[0]["KontantRabat"];
            }
            else if (Bilagstype == 5) // CreditNote
            { 
              toInsertFakHvd["FIK_ID"] = _TmpFakHvd.Rows[0]["FIK_ID"];
              // Convert.ToDecimal throws InvalidCastException on DBNull, so a credit note with a
              // null staged total fails here, before any insert. A staged Ialt of 250.00 is stored
              // as -250.00.
              toInsertFakHvd["Subtotal"] = (Convert.ToDecimal(_TmpFakHvd.Rows[0]["Subtotal"]) * -1);
              toInsertFakHvd["Fragt"]  = (Convert.ToDecimal(_TmpFakHvd.Rows[0]["Fragt"]) * -1);
              toInsertFakHvd["Momspligtigt"] = (Convert.ToDecimal(_TmpFakHvd.Rows[0]["Momspligtigt"]) * -1);
              toInsertFakHvd["Moms"] = (Convert.ToDecimal(_TmpFakHvd.Rows[0]["Moms"]) * -1);
              toInsertFakHvd["Ialt"] = (Convert.ToDecimal(_TmpFakHvd.Rows[0]["Ialt"]) * -1);
              toInsertFakHvd["KontantRabat"] = (Convert.ToDecimal(_TmpFakHvd.Rows[0]["KontantRabat"]) * -1);
            }

            
            toInsertFakHvd["Alfa1"] = _TmpFakHvd.Rows[0]["Alfa1"];
            toInsertFakHvd["Alfa2"] = _TmpFakHvd.Rows[0]["Alfa2"];
            toInsertFakHvd["Alfa3"] = _TmpFakHvd.Rows[0]["Alfa3"];
            toInsertFakHvd["Weight"] = _TmpFakHvd.Rows[0]["Weight"];
            toInsertFakHvd["TransaktionsArt"] = _TmpFakHvd.Rows[0]["TransaktionsArt"];
            toInsertFakHvd["TransportMaade"] = _TmpFakHvd.Rows[0]["TransportMaade"];
            toInsertFakHvd["ProjNr"] = _TmpFakHvd.Rows[0]["ProjNr"];
            toInsertFakHvd["EkspNr"] = _TmpFakHvd.Rows[0]["EkspNr"];
            toInsertFakHvd["Kasse"] = _TmpFakHvd.Rows[0]["Kasse"];
            toInsertFakHvd["PBSNr"] = _TmpFakHvd.Rows[0]["BilagsType"];
            toInsertFakHvd["EDato"] = _TmpFakHvd.Rows[0]["EDato"];
            toInsertFakHvd["PDFViaEmail"] = _TmpFakHvd.Rows[0]["PDFViaEmail"];
            toInsertFakHvd["PDFEmail"] = _TmpFakHvd.Rows[0]["PDFEmail"];
            
            
            toInsertFakHvd["email_p_request"] = _TmpFakHvd.Rows[0]["email_p_request"];
            toInsertFakHvd["email_p_requisition"] = _TmpFakHvd.Rows[0]["email_p_requisition"];
            toInsertFakHvd["email_p_delivery_note"] = _TmpFakHvd.Rows[0]["email_p_delivery_note"];
            toInsertFakHvd["ReportFile_Id"] = _TmpFakHvd.Rows[0]["ReportFile_Id"];
            toInsertFakHvd["Betalingskontrol"] = _TmpFakHvd.Rows[0]["Betalingskontrol"];
            toInsertFakHvd["EANNr"] = _TmpFakHvd.Rows[0]["EANNr"];
            toInsertFakHvd["EANKontakt"] = _TmpFakHvd.Rows[0]["EANKontakt"];
            toInsertFakHvd["CreatedFrom"] = _TmpFakHvd.Rows[0]["CreatedFrom"];
            // The staged header's id is kept on the booked header, so the booked record can be
            // traced back to its staged source.
            toInsertFakHvd["Tmp_id"] = _TmpFakHvd.Rows[0]["id"];

            toInsertFakHvd["KreBilagsNr"] = _TmpFakHvd.Rows[0]["KreBilagsNr"];
            toInsertFakHvd["RoundingAmount"] = _TmpFakHvd.Rows[0]["RoundingAmount"];
            
            toInsertFakHvd["order_processing"] = _TmpFakHvd.Rows[0]["order_processing"];
            // The header dimension is held in dim so that lines with no dimension of their own can
            // inherit it in the line loop.
            dim = _TmpFakHvd.Rows[0]["Dim"].ToString();
            toInsertFakHvd["Dim"] = dim;
            toInsertFakHvd["added_from"] = _TmpFakHvd.Rows[0]["added_from"];
            toInsertFakHvd["requisition_number"] = _TmpFakHvd.Rows[0]["requisition_number"];

            toInsertFakHvd["use_total_check"] = _TmpFakHvd.Rows[0]["use_total_check"];
            toInsertFakHvd["total_check_value"] = _TmpFakHvd.Rows[0]["total_check_value"];
            
            toInsertFakHvd["ship_to_id"] = _TmpFakHvd.Rows[0]["ship_to_id"];
            toInsertFakHvd["scan_id"] = _TmpFakHvd.Rows[0]["scan_id"];

            // AcceptChanges marks the new row Unchanged before the insert call; DoInsert is handed
            // the row by its index rather than found by row state.
            FakHvd.Rows.Add(toInsertFakHvd);
            FakHvd.AcceptChanges();
            // The value returned here is used as the header key: it is written to every line's
            // Hvd_id and returned to the caller.
            intJournalPostingNo = DbFunctionsAll.DoInsert(FakHvd, FaktHvdRows, 1, true);
            int Faktnr = intJournalPostingNo;

            DataTable FakLin = new DataTable();
            FakLin = DBPurchFunc.GetPurchLine_ByPurchTableId(0);

            // FaktHvdRows is reused as the line index counter. It starts at the line table's
            // current row count and rises by one per appended row, so each DoInsert call gets the
            // index of the row just added.
            FaktHvdRows = FakLin.Rows.Count;
            // Each staged line is inserted with its own DoInsert call. An empty line table
            // produces a header with no lines.
            for (int i = 0; i < _TmpFaklin.Rows.Count; i++)
            {
                DataRow toInsertFakLin = FakLin.NewRow();

                toInsertFakLin["Company"] = GlobalVar.ActiveId;
                toInsertFakLin["BilagsType"] = _TmpFaklin.Rows[i]["BilagsType"];
                toInsertFakLin["BilagsNr"] = _bilagsnr;

                // Line number, type and item data are copied unchanged; only Antal and Ialt depend
                // on the document type.
                toInsertFakLin["LinieNr"] = _TmpFaklin.Rows[i]["LinieNr"];
                toInsertFakLin["LinieType"] = _TmpFaklin.Rows[i]["LinieType"];
                toInsertFakLin["VareNr"] = _TmpFaklin.Rows[i]["VareNr"];
                toInsertFakLin["Betegnelse"] = _TmpFaklin.Rows[i]["Betegnelse"];
                toInsertFakLin["RabatPct"] = _TmpFaklin.Rows[i]["RabatPct"];
                toInsertFakLin["Enhed"] = _TmpFaklin.Rows[i]["Enhed"];
                if (Bilagstype == 4)
                { 
                  toInsertFakLin["Antal"] = _TmpFaklin.Rows[i]["Antal"];
                  toInsertFakLin["Ialt"] = _TmpFaklin.Rows[i]["Ialt"];
                }
                else if (Bilagstype == 5)
                { 
                  // For a credit note a staged quantity of 3 becomes -3 and a line total of 90.00
                  // becomes -90.00. A null value throws here, as in the header.
                  toInsertFakLin["Antal"] = (Convert.ToDecimal(_TmpFaklin.Rows[i]["Antal"]) * -1);
                  toInsertFakLin["Ialt"] = (Convert.ToDecimal(_TmpFaklin.Rows[i]["Ialt"]) * -1);
                }

                
                toInsertFakLin["VareMomsKode"] = _TmpFaklin.Rows[i]["VareMomsKode"];
                toInsertFakLin["VareGruppe"] = _TmpFaklin.Rows[i]["VareGruppe"];
                toInsertFakLin["ItemPrics"] = _TmpFaklin.Rows[i]["ItemPrics"];
                toInsertFakLin["VareSalgsFinansNr"] = _TmpFaklin.Rows[i]["VareSalgsFinansNr"];
                toInsertFakLin["VareForbrugFinansNr"] = _TmpFaklin.Rows[i]["VareForbrugFinansNr"];
                toInsertFakLin["LagerFinansNr"] = _TmpFaklin.Rows[i]["LagerFinansNr"];
                toInsertFakLin["LeveringsDato"] = _TmpFaklin.Rows[i]["LeveringsDato"];
                toInsertFakLin["WeightPrEnhed"] = _TmpFaklin.Rows[i]["WeightPrEnhed"];
                toInsertFakLin["LagerKode"] = _TmpFaklin.Rows[i]["LagerKode"];
                toInsertFakLin["Lokation"] = _TmpFaklin.Rows[i]["Lokation"];
                toInsertFakLin["TransaktionsArt"] = _TmpFaklin.Rows[i]["TransaktionsArt"];
                // The source column is spelled "TransPortMaade". DataColumnCollection lookup falls
                // back to a case-insensitive match, so this resolves to a column named
                // "TransportMaade" when no exact match exists.
                toInsertFakLin["TransportMaade"] = _TmpFaklin.Rows[i]["TransPortMaade"];
                
                toInsertFakLin["Lager"] = _TmpFaklin.Rows[i]["Lager"];
                toInsertFakLin["BatchNr"] = _TmpFaklin.Rows[i]["BatchNr"];
                toInsertFakLin["SnBnKode"] = _TmpFaklin.Rows[i]["SnBnKode"];
                toInsertFakLin["IntrastatNr"] = _TmpFaklin.Rows[i]["IntrastatNr"];
                toInsertFakLin["Pris"] = _TmpFaklin.Rows[i]["Pris"];
                toInsertFakLin["MomsPct"] = _TmpFaklin.Rows[i]["MomsPct"];
                toInsertFakLin["Moms"] = _TmpFaklin.Rows[i]["Moms"];
                toInsertFakLin["AfgiftPrEnhed"] = _TmpFaklin.Rows[i]["AfgiftPrEnhed"];
                toInsertFakLin["EkspNr"] = _TmpFaklin.Rows[i]["EkspNr"];
                toInsertFakLin["StrTab"] = _TmpFaklin.Rows[i]["StrTab"];
                toInsertFakLin["StrKod"] = _TmpFaklin.Rows[i]["StrKod"];
                toInsertFakLin["OrdreAntal"] = _TmpFaklin.Rows[i]["OrdreAntal"];
                toInsertFakLin["LevAntal"] = _TmpFaklin.Rows[i]["LevAntal"];
                toInsertFakLin["RestAntal"] = _TmpFaklin.Rows[i]["RestAntal"];
                toInsertFakLin["FakAntal"] = _TmpFaklin.Rows[i]["FakAntal"];
                toInsertFakLin["FlgseddelAntal"] = _TmpFaklin.Rows[i]["FlgseddelAntal"];

                toInsertFakLin["TransAkt"] = _transAktNo;
                toInsertFakLin["c_date"] = DateTime.Now;
                toInsertFakLin["c_by"] = GlobalVar._CurrentUserId;
                toInsertFakLin["unique_guid"] = _unique_guid;

                // Every line points at the header through Faktnr, the value returned by the header
                // insert.
                toInsertFakLin["Hvd_id"] = Faktnr;
                toInsertFakLin["arbj_proj_type"] = _TmpFaklin.Rows[i]["arbj_proj_type"];
                toInsertFakLin["Proj_hvd_id"] = _TmpFaklin.Rows[i]["Proj_hvd_id"];
                toInsertFakLin["Employee_id"] = _TmpFaklin.Rows[i]["Employee_id"];
                toInsertFakLin["unique_guid"] = _TmpFaklin.Rows[i]["unique_guid"];
                toInsertFakLin["art_id"] = _TmpFaklin.Rows[i]["art_id"];
                toInsertFakLin["sales_price"] = _TmpFaklin.Rows[i]["sales_price"];
                toInsertFakLin["identification_id"] = _TmpFaklin.Rows[i]["identification_id"];
                toInsertFakLin["line_action"] = _TmpFaklin.Rows[i]["line_action"];
                // DBNull.ToString() gives "", so a null or empty staged Dim falls back to the
                // header's dimension. For example, staged "" with header "100" stores "100", while
                // staged "200" stays "200".
                toInsertFakLin["Dim"] = _TmpFaklin.Rows[i]["Dim"].ToString() != "" ? _TmpFaklin.Rows[i]["Dim"].ToString() : dim;

                toInsertFakLin["serial_number"] = _TmpFaklin.Rows[i]["serial_number"];
                toInsertFakLin["batch_number"] = _TmpFaklin.Rows[i]["batch_number"];

                Decimal Avance = 0; 
                // TryParse uses the current culture and leaves 0 when parsing fails. A DBNull
                // value turns into "" and therefore stores 0, so Avance and list_price are never
                // stored as null.
                Decimal.TryParse(_TmpFaklin.Rows[i]["Avance"].ToString(), out Avance);
                toInsertFakLin["Avance"] = Avance;
                Decimal List_Price = 0; 
                Decimal.TryParse(_TmpFaklin.Rows[i]["list_price"].ToString(), out List_Price);
                toInsertFakLin["list_price"] = List_Price;

                // The line is added and accepted in the same order as the header, so the index
                // counter and the appended row stay aligned.
                FakLin.Rows.Add(toInsertFakLin);
                FakLin.AcceptChanges();
                intJournalPostingNo = DbFunctionsAll.DoInsert(FakLin, FaktHvdRows, 1, true);
                // Incrementing after each insert keeps FaktHvdRows equal to the index of the next
                // row that Rows.Add will append.
                FaktHvdRows++;
            } 

            
            // Any exception in the document relinking is swallowed, so this step can fail silently
            // while the header and lines stay booked.
            try
            {
              string strLinkId = _TmpFakHvd.Rows[0]["id"].ToString();
              string strLinkCustomer = _TmpFakHvd.Rows[0]["FakKundeNr"].ToString();
              // The title used for lookup is the staged BilagsNr, so documents are found under the
              // number from before booking, and FromLinkId is then set to the new _bilagsnr.
              string strLinkTitle = _TmpFakHvd.Rows[0]["BilagsNr"].ToString();

              DocumentFromModule FromModule = DocumentFromModule.CRM;
              DocumentFromSubModule SubModuleFrom = DocumentFromSubModule.PurchOrder;

              DocumentFromSubModule SubModuleTo = DocumentFromSubModule.PurchEnclosure;
              // The lookup selects documents filed under the CRM module and the purchase order
              // sub-module for this supplier number and title.
              DataTable TmpDocuments = DBDocumentsFunc.GetDocuments(strLinkCustomer, (int)FromModule, (int)SubModuleFrom, strLinkTitle);
              // When no documents match, relinking does nothing and the method goes straight to
              // returning.
              if (TmpDocuments.Rows.Count > 0)
              {
                for (int i = 0; i < TmpDocuments.Rows.Count; i++)
                {
                  // Each match is moved to the enclosure sub-module and linked to the new number.
                  // The change is accepted and then written back by row index, with DocumentId as
                  // the key column.
                  TmpDocuments.Rows[i]["FromSubModule"] = (int)SubModuleTo;
                  TmpDocuments.Rows[i]["FromLinkId"] = _bilagsnr;
                  TmpDocuments.AcceptChanges();
                  DbFunctionsAll.DoUpdate(TmpDocuments, i, 1, true, "DocumentId");  
                }
              }
            }
            catch
            {
            }
                                    
            // The result is the header value from DoInsert, not _bilagsnr, and it is returned even
            // when relinking failed.
            return Faktnr;
        }


    }
}
