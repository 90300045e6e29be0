/*
 * Turns the parsed OIO purchase document, held in the class's shared oio_* state, into finance
 * line rows for the purchase header in dt_header, and returns those rows in one table. Header
 * values from the first row are read once and stamped on every line. Invoice lines, then credit
 * note lines, then allowances and charges are appended in that order, all drawing on one
 * line-number counter. Each item line looks up its product by the seller's item id to fill unit,
 * group, account, stock and price columns, and falls back to defaults when the lookup finds
 * nothing.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using System;
using System.Data;
using System.Linq;
using Landaro.Kob;

namespace Landaro.ThirdParty.OIO_Purchase
{
    partial class add_annex
	{
        /// <summary>
        /// dt_header must have at least one row with all the columns read below; Rows[0] or a
        /// missing column throws before any line is built. Rows go into the table only in memory
        /// here.
        /// </summary>
        private static DataTable AO_add_lines_to_datatable(DataTable dt_header, string product_no, bool do_db_insert)
        {
            
            
            // A header id that is empty or not an integer leaves hvd_id at 0, and every line is
            // then tied to header 0.
            int hvd_id = 0;
            int.TryParse(dt_header.Rows[0]["id"].ToString(), out hvd_id);
            
            // Same rule as tax_code: a header value that fails to parse leaves
            // Kreditor_Faktura.
            int bilagstype = (int)Types.BilagsType.Kreditor_Faktura;
            if (!int.TryParse(dt_header.Rows[0]["BilagsType"].ToString(), out bilagstype)) bilagstype = (int)Types.BilagsType.Kreditor_Faktura;
            
            // Like hvd_id, BilagsNr and FakKundeGruppe fall back to 0 when they don't parse; a
            // zero customer group still reaches the account lookup.
            int bilagsnr = 0;
            int.TryParse(dt_header.Rows[0]["BilagsNr"].ToString(), out bilagsnr);
            
            // If the header value does not parse, tax_code keeps the default
            // given here.
            int tax_code = finance_settings.default_no_vat;
            if (!int.TryParse(Convert.ToString(dt_header.Rows[0]["tax_code"]), out tax_code)) tax_code = finance_settings.default_no_vat;
            
            int fakkundegrp = 0;
            int.TryParse(dt_header.Rows[0]["FakKundeGruppe"].ToString(), out fakkundegrp);
            string fakkundenr = Convert.ToString(dt_header.Rows[0]["FakKundeNr"]);
            
            string KreBilagsNr = Convert.ToString(dt_header.Rows[0]["KreBilagsNr"]);
            string KundeReference = Convert.ToString(dt_header.Rows[0]["KundeReference"]);
            
            string requisition_number = Convert.ToString(dt_header.Rows[0]["requisition_number"]);


            // One counter runs across all three annex sections, so numbering starts at 0 and
            // continues without gaps from invoice lines into credit lines and then allowance rows.
            int linienr = 0;

            // Called with 0 to get a table with the purchase-line column layout, which every
            // NewRow below depends on.
            DataTable ar_finance_lines = DAL.DBPurchFunc.GetPurchLine_TMP_ByPurchTableId(0);
            
            bool do_invoicelines=false;
            bool do_creditnotelines = false;
            
            
            
            // 25 is used only when no VAT code matches tax_code; a matching code whose vat_rate
            // fails to parse sets vatRate to 0 and triggers the document-rate fallback further
            // down.
            decimal vatRate = 25;
            var id = Functions.InMemoryLists.VatCodes().Where(tc => tc.id == tax_code).FirstOrDefault();
            if (id != null) decimal.TryParse(Convert.ToString(id.vat_rate), out vatRate);
            
            // Annex 1 : invoicelines
            if (oio_InvoiceLine.InvoiceLines != null)
            {
                
                // Records which line set was present, which later decides the sign of allowance
                // and charge rows.
                do_invoicelines = true;
                
                //---------------------------------------------------------------- Variables
                int Proj_type = 0;
                int Proj_id = 0;
                // Reads project id and type out of the document's order reference by ref, using
                // the configured start and split characters; a Proj_id of 0 or less means no
                // project link.
                WoFunctions.GetWorkOrderValues(ref Proj_id, ref Proj_type, GlobalVar.start_char_oio_order_reference, GlobalVar.split_char_oio_order_reference, oio_OrderReference.ID);
                //------------------------------------------------------------------
                
                foreach (InvoiceLine_list line in oio_InvoiceLine.InvoiceLines)
				{
					DataTable dt_item = new DataTable();
					// Each line opens and disposes its own connection for the product lookup.
					using (DAL.db_conn dbc= new DAL.db_conn())
					{
                        dt_item= DAL.db_products_func.get_product_by_no(line.Item_SellersItem_ID, true, dbc.da, dbc.cn);
					}
					
					// found gates every product-derived column; with no product the row keeps the
					// seller's item id, unit "STK" and item type 0.
					bool found=false;
					if(dt_item.Rows.Count!=0)found=true;
					
					
					
					
					DataRow dr = ar_finance_lines.NewRow();
					
					dr["Company"] = GlobalVar.ActiveId;
					
					// All lines carry the same header id, voucher type and voucher number from the
					// header row.
					dr["Hvd_id"] = hvd_id;
					
					
					dr["BilagsType"] = bilagstype;
					dr["BilagsNr"] = bilagsnr;
					
					dr["LinieNr"] = linienr;
                    linienr++;
					
					dr["LinieType"] = (int)Types.FinanceLineType.Vare;
					
					if(found)dr["VareNr"] = dt_item.Rows[0]["VareNr"].ToString();
					else dr["VareNr"] = line.Item_SellersItem_ID;
					
					dr["Betegnelse"]=PurchaseFunctions.BuildProductlineDescription(fakkundenr, KreBilagsNr, KundeReference, requisition_number, 1, product_no, line.Item_Description);
					
					decimal qty=0;
					// Dots are turned into commas before parsing with the current culture, so
					// "2.5" is read as 2,5; a value that fails to parse leaves qty at 0.
					decimal.TryParse(line.InvoicedQuantity.Replace(".", ","), out qty);
					
					dr["Antal"]=qty;
					
					if(found) 	dr["Enhed"] = dt_item.Rows[0]["Enhedkøb"].ToString(); 
					else 		dr["Enhed"] = "STK";
					
					decimal discount=0;
					dr["RabatPct"]=discount;
					
					
					decimal amount=0;
					decimal.TryParse(line.LineExtensionAmount.Replace(".", ","), out amount);
					// The line total is rounded to two decimals with halves away from zero, e.g.
					// 10.005 becomes 10.01.
					decimal amount_netto=	 Math.Round(amount, 2, MidpointRounding.AwayFromZero);
					
					decimal price=0;
					decimal.TryParse(line.Price_PriceAmount.Replace(".", ","), out price);

                    // A negative unit price is stored as positive and the sign moves to the
                    // quantity: price -10 with qty 2 becomes price 10 with qty -2.
                    if (price < 0)
                    {
                        price = Math.Abs(price);
                        qty = qty * -1;
                        dr["Antal"] = qty; // corrigere antal til negativt hvis pris er negativt
                    }

                    // The total always takes the quantity's sign, whatever sign the document gave
                    // it: with qty -2 and amount 20 the total becomes -20.
                    if (qty<0)amount_netto= Math.Abs(amount_netto)*(-1);
                    else amount_netto= Math.Abs(amount_netto);
					
					if(discount>0)
					{
						decimal discount_amount_netto=	Math.Round(amount_netto/100*discount, 2, MidpointRounding.AwayFromZero);
						amount_netto=	Math.Round(amount_netto-discount_amount_netto, 2, MidpointRounding.AwayFromZero);
					}
					else
					{
						
						// The stored price is recomputed when qty times price differs from the
						// total: qty 3, price 3.33, total 10.00 gives 9.99, so price becomes 10/3.
						if(qty!=0 && (qty*price)!=amount_netto)price= amount_netto/qty; //Hvis price ikke passer med amount_netto, så beregner vi den netop på amout_netto
					}
					dr["Pris"]= price;
					
					dr["Ialt"]=amount_netto;
	
					// vatRate lives outside the loop, so once this fallback to the document's tax
					// subtotal percent fires, the new rate carries over to all later lines, credit
					// lines included.
					if(vatRate==0)decimal.TryParse(oio_TaxTotal.TaxSubtotal_Category_Percent.Replace(".", ","), out vatRate);
					
                    dr["MomsPct"] = vatRate;
					
					decimal line_vat=0;
					// Line VAT is the signed total times the rate: total -20 at 25 percent gives
					// -5.
					decimal.TryParse((amount_netto * (vatRate / 100)).ToString(), out line_vat);
					
					dr["Moms"] = line_vat;
					
					
					if(found)dr["VareMomsKode"] = dt_item.Rows[0]["Kobsmomskode"].ToString();
					
					
					if(found)dr["VareGruppe"] = dt_item.Rows[0]["Gruppe"].ToString();
					
					if(found)dr["ItemPrics"] = dt_item.Rows[0]["StdKost"].ToString();
						
					try
					{
						DataTable dt_varekonto = new DataTable();
						int vareGroup = 0;
						if(found) int.TryParse(dt_item.Rows[0]["Gruppe"].ToString(), out vareGroup);
						// The account lookup runs only when the product was found and has a
						// non-zero group; otherwise dt_varekonto stays empty.
						if (vareGroup != 0) dt_varekonto = DAL.DBKøbskonteringFunc.GetKøbskonteringskonti(vareGroup, fakkundegrp);
						
						DBFaste Faste = new DBFaste();
						// The error account fills in whenever the group has no account setup or a
						// single account is blank.
						string FejlKonto = Faste.GetfejlkontoKonto();

                        try
						{
							if (dt_varekonto.Rows.Count > 0)
							{
								dr["VareSalgsFinansNr"] = dt_varekonto.Rows[0]["VareKøbFinansNr"];
								dr["VareForbrugFinansNr"] = dt_varekonto.Rows[0]["LagerRegFinansNr"];
								dr["LagerFinansNr"] = dt_varekonto.Rows[0]["LagerFinansNr"];
								
								// Blank accounts are replaced one by one, so a group can mix real
								// accounts with the error account.
								if (Convert.ToString(dt_varekonto.Rows[0]["VareKøbFinansNr"]) == "") dr["VareSalgsFinansNr"] = FejlKonto;
								if (Convert.ToString(dt_varekonto.Rows[0]["LagerRegFinansNr"]) == "") dr["VareForbrugFinansNr"] = FejlKonto;
								if (Convert.ToString(dt_varekonto.Rows[0]["LagerFinansNr"]) == "") dr["LagerFinansNr"] = FejlKonto;
							}
							else
							{
								dr["VareSalgsFinansNr"] = FejlKonto;
								dr["VareForbrugFinansNr"] = FejlKonto;
								dr["LagerFinansNr"] = FejlKonto;
							}
						}
						catch 
						{
							// If reading the account columns throws, all three account columns get
							// the error account.
							dr["VareSalgsFinansNr"] = FejlKonto;
							dr["VareForbrugFinansNr"] = FejlKonto;
							dr["LagerFinansNr"] = FejlKonto;
						}
					}
					catch
					{
					}
					
					// The document's issue date, when present, is used as the delivery date of
					// every line.
					if (!string.IsNullOrEmpty(oio_document_settings.IssueDate)) dr["LeveringsDato"] = oio_document_settings.IssueDate;
					
					if(found)
					{
						dr["WeightPrEnhed"] = 0.00m;
						dr["LagerKode"] = dt_item.Rows[0]["Lagerkode"].ToString();
						dr["Lokation"]=dt_item.Rows[0]["Lokation"].ToString();;
						
						dr["IntrastatNr"] = 0;
						dr["TransaktionsArt"] = "F";
						dr["TransportMaade"] = dt_item.Rows[0]["Transportmaade"].ToString();
						dr["Lager"] = "";
						dr["BatchNr"] = 0;
						dr["SnBnKode"] = 0;
					}
					dr["AfgiftPrEnhed"] = 0;
					dr["EkspNr"] = "";
					dr["StrTab"] = 0;
					dr["StrKod"] = 0;

					if(found)dr["Varetype"] = dt_item.Rows[0]["VareType"].ToString(); 
					else dr["Varetype"] = 0;

					dr["HovedVareNr"] = "";
					dr["OrdreAntal"] = 0;
					dr["LevAntal"] = 0;
					dr["RestAntal"] = 0;
					dr["InColli"] = false;
					dr["FakAntal"] = 0.00m;
					dr["FlgseddelAntal"] = 0.00m;
					dr["LevAntal_tmp"] = 0.00m;
					
					

					decimal list_price = 0.00m;
					// Markup is taken from the final price, i.e. after sign correction and any
					// recomputation from the total.
					decimal cost_price = price;
					decimal sales_price = 0.00m;
					if (found)
					{
						// A value that fails to parse leaves the list or sales price at 0.
						decimal.TryParse(Convert.ToString(dt_item.Rows[0]["StdKostDiscount"]), out list_price);
						decimal.TryParse(Convert.ToString(dt_item.Rows[0]["StdSalg"]), out sales_price);
					}

					dr["list_price"] = list_price;
					dr["sales_price"] = sales_price;
					
					decimal calc_from = 0;
					// Any setting other than these two leaves calc_from at 0, which forces the
					// fixed markup below.
					if (creditor_settings.cal_avance_from == "cost_price") calc_from = cost_price;
					else if (creditor_settings.cal_avance_from == "list_price") calc_from = list_price;
					
					decimal avance=0;
					// Markup is a percentage over the base: sales 150 against cost 100 gives 50; a
					// zero base gives 100.
					if (calc_from != 0) avance = ((sales_price / calc_from) - 1) * 100;
					else avance=100.00m;
					dr["Avance"] = avance;

					dr["art_id"] = DBNull.Value;
					dr["Employee_id"] = 0;
					
					// Only a positive project id links the line; otherwise the project column is
					// DBNull and the type 0.
					if(Proj_id>0)
					{
						dr["Proj_hvd_id"]=Proj_id;
						dr["arbj_proj_type"]=Proj_type;
					}
					else 
					{
						dr["Proj_hvd_id"]=DBNull.Value;
						dr["arbj_proj_type"]=0;
					}
					
					dr["c_date"] = DateTime.Now;
					dr["c_by"] = GlobalVar._CurrentUserId;
					dr["tax_code"] = tax_code;
					
					ar_finance_lines.Rows.Add(dr);
					// AcceptChanges after each add leaves the rows Unchanged rather than Added, so
					// callers cannot use RowState to pick out these new lines.
					ar_finance_lines.AcceptChanges();
	
				}
			}
		

			// Annex 2 : Credit Note
			if(oio_CreditNoteLine.CreditNoteLines != null)
			{
				do_creditnotelines = true;
				
				//---------------------------------------------------------------- Variables
					int Proj_type=0;
					int Proj_id=0;
					// The project is read again from the same order reference, so credit lines
					// link to the same project as invoice lines.
					WoFunctions.GetWorkOrderValues(ref Proj_id, ref Proj_type, GlobalVar.start_char_oio_order_reference, GlobalVar.split_char_oio_order_reference, oio_OrderReference.ID);
				//----------------------------------------------------------------
				foreach(CreditNoteLine line in oio_CreditNoteLine.CreditNoteLines)
				{
					DataTable dt_item = new DataTable();
					using (DAL.db_conn dbc= new DAL.db_conn())
					{
						dt_item= DAL.db_products_func.get_product_by_no(line.Item_SellersItem_ID, true, dbc.da, dbc.cn);
					}

					bool found=false;
					if(dt_item.Rows.Count!=0)found=true;
                    
					
					DataRow dr = ar_finance_lines.NewRow();

					dr["Company"] = GlobalVar.ActiveId;
					
					dr["Hvd_id"] = hvd_id;
					
					
					dr["BilagsType"] = bilagstype;
					dr["BilagsNr"] = bilagsnr;
					
					dr["LinieNr"] = linienr;
                    linienr++;
					
					dr["LinieType"] = (int)Types.FinanceLineType.Vare;
					
					if(found)dr["VareNr"] = dt_item.Rows[0]["VareNr"].ToString();
					else dr["VareNr"] = line.Item_SellersItem_ID;
					
					dr["Betegnelse"]=PurchaseFunctions.BuildProductlineDescription(fakkundenr, KreBilagsNr, KundeReference, requisition_number, 1, product_no, line.Item_Description);
					decimal qty=0;
					decimal.TryParse(line.CreditedQuantity.Replace(".", ","), out qty);
					// Credited quantities are stored negative: a credited 3 becomes -3.
					qty =qty * (-1);
					
					dr["Antal"]=qty;
					
					if(found) 	dr["Enhed"] = dt_item.Rows[0]["Enhedkøb"].ToString(); 
					else 		dr["Enhed"] = "STK";
					
					decimal discount=0;
					dr["RabatPct"]=discount;
					
					
					decimal amount=0;
					decimal.TryParse(line.LineExtensionAmount.Replace(".", ","), out amount);
					decimal amount_netto=	 Math.Round(amount, 2, MidpointRounding.AwayFromZero);
					
					
					decimal price=0;
					decimal.TryParse(line.Price_PriceAmount.Replace(".", ","), out price);

                    // A negative price here flips the already negated quantity back to positive,
                    // so -3 at price -10 becomes 3 at price 10.
                    if (price < 0)
                    {
                        price = Math.Abs(price);
                        qty = qty * -1;
                        dr["Antal"] = qty; // corrigere antal til positivt hvis pris er negativt
                    }

                    // As for invoices, the total follows the quantity's sign, so a credit line
                    // normally carries a negative total and negative VAT.
                    if (qty<0)amount_netto= Math.Abs(amount_netto)*(-1);
                    else amount_netto= Math.Abs(amount_netto);
					
					if(discount>0)
					{
						decimal discount_amount_netto=	Math.Round(amount_netto/100*discount, 2, MidpointRounding.AwayFromZero);
						amount_netto=	Math.Round(amount_netto-discount_amount_netto, 2, MidpointRounding.AwayFromZero);
					}
					
					// Unlike invoice lines, the price is stored as given, even when qty times
					// price differs from the total.
					dr["Pris"]= price;
					
					dr["Ialt"]=amount_netto;
					
					
					// Uses the same shared vatRate, which an invoice line may already have
					// replaced with the document rate.
					if(vatRate==0)decimal.TryParse(oio_TaxTotal.TaxSubtotal_Category_Percent.Replace(".", ","), out vatRate);
					
                    dr["MomsPct"] = vatRate;
					
					decimal line_vat=0;
					decimal.TryParse((amount_netto * (vatRate / 100)).ToString(), out line_vat);
					
					dr["Moms"] = line_vat;
					
					
					if(found)dr["VareMomsKode"] = dt_item.Rows[0]["Kobsmomskode"].ToString();
					
					
					if(found)dr["VareGruppe"] = dt_item.Rows[0]["Gruppe"].ToString();
					
					if(found) dr["ItemPrics"] = dt_item.Rows[0]["StdKost"].ToString();
						
					// The outer catch swallows failures of the lookup or of fetching the error
					// account, leaving the three account columns unset on that row.
					try
					{
						DataTable dt_varekonto = new DataTable();
						int vareGroup = 0;
						if(found) int.TryParse(dt_item.Rows[0]["Gruppe"].ToString(), out vareGroup);
						if (vareGroup != 0) dt_varekonto = DAL.DBKøbskonteringFunc.GetKøbskonteringskonti(vareGroup, fakkundegrp);
						
						DBFaste Faste = new DBFaste();
						string FejlKonto = Faste.GetfejlkontoKonto();

                        try
						{
							if (dt_varekonto.Rows.Count > 0)
							{
								dr["VareSalgsFinansNr"] = dt_varekonto.Rows[0]["VareKøbFinansNr"];
								dr["VareForbrugFinansNr"] = dt_varekonto.Rows[0]["LagerRegFinansNr"];
								dr["LagerFinansNr"] = dt_varekonto.Rows[0]["LagerFinansNr"];
								
								if (Convert.ToString(dt_varekonto.Rows[0]["VareKøbFinansNr"]) == "") dr["VareSalgsFinansNr"] = FejlKonto;
								if (Convert.ToString(dt_varekonto.Rows[0]["LagerRegFinansNr"]) == "") dr["VareForbrugFinansNr"] = FejlKonto;
								if (Convert.ToString(dt_varekonto.Rows[0]["LagerFinansNr"]) == "") dr["LagerFinansNr"] = FejlKonto;
							}
							else
							{
								dr["VareSalgsFinansNr"] = FejlKonto;
								dr["VareForbrugFinansNr"] = FejlKonto;
								dr["LagerFinansNr"] = FejlKonto;
							}
						}
						catch 
						{
							dr["VareSalgsFinansNr"] = FejlKonto;
							dr["VareForbrugFinansNr"] = FejlKonto;
							dr["LagerFinansNr"] = FejlKonto;
						}
					}
					catch
					{
					}
					
					if (!string.IsNullOrEmpty(oio_document_settings.IssueDate)) dr["LeveringsDato"] = oio_document_settings.IssueDate;
					
					if(found)
					{
						dr["WeightPrEnhed"] = 0.00m;
						dr["LagerKode"] = dt_item.Rows[0]["Lagerkode"].ToString();
						dr["Lokation"]=dt_item.Rows[0]["Lokation"].ToString();;
						
						dr["IntrastatNr"] = 0;
						dr["TransaktionsArt"] = "F";
						dr["TransportMaade"] = dt_item.Rows[0]["Transportmaade"].ToString();
						dr["Lager"] = "";
						dr["BatchNr"] = 0;
						dr["SnBnKode"] = 0;
					}
					dr["AfgiftPrEnhed"] = 0;
					dr["EkspNr"] = "";
					dr["StrTab"] = 0;
					dr["StrKod"] = 0;

					if(found)dr["Varetype"] = dt_item.Rows[0]["VareType"].ToString(); 
					else dr["Varetype"] = 0;

					dr["HovedVareNr"] = "";
					dr["OrdreAntal"] = 0;
					dr["LevAntal"] = 0;
					dr["RestAntal"] = 0;
					dr["InColli"] = false;
					dr["FakAntal"] = 0.00m;
					dr["FlgseddelAntal"] = 0.00m;
					dr["LevAntal_tmp"] = 0.00m;
					
					decimal list_price = 0.00m;
					decimal cost_price = price;
					decimal sales_price = 0.00m;
					if (found)
					{
						decimal.TryParse(Convert.ToString(dt_item.Rows[0]["StdKostDiscount"]), out list_price);
						decimal.TryParse(Convert.ToString(dt_item.Rows[0]["StdSalg"]), out sales_price);
					}

					dr["list_price"] = list_price;
					dr["sales_price"] = sales_price;
					decimal calc_from = 0;
					if (creditor_settings.cal_avance_from == "cost_price") calc_from = cost_price;
					else if (creditor_settings.cal_avance_from == "list_price") calc_from = list_price;
					
					decimal avance=0;
					// Same markup rule as for invoice lines: sales 80 against list 100 gives -20.
					if (calc_from != 0) avance = ((sales_price / calc_from) - 1) * 100;
					else avance=100.00m;
					dr["Avance"] = avance;

					dr["art_id"] = DBNull.Value;
					dr["Employee_id"] = 0;
					
					
					if(Proj_id>0)
					{
						dr["Proj_hvd_id"]=Proj_id;
						dr["arbj_proj_type"]=Proj_type;
					}
					else 
					{
						dr["Proj_hvd_id"]=DBNull.Value;
						dr["arbj_proj_type"]=0;
					}
					
					dr["c_date"] = DateTime.Now;
					dr["c_by"] = GlobalVar._CurrentUserId;
					dr["tax_code"] = tax_code;
					
					ar_finance_lines.Rows.Add(dr);
					ar_finance_lines.AcceptChanges();
				}
			}


			//Annex 3 : Allowance and Charge
			if(oio_AllowanceCharge.AllowanceCharge != null)
			{
				// Each allowance or charge becomes at most one extra row, numbered after all item
				// lines.
				foreach(AllowanceCharge_list line in oio_AllowanceCharge.AllowanceCharge)
				{
					
					decimal amount=0; 
					decimal vatrate=0;
					string Linetext="";
					
					bool ChargeIndicator=false;
					// Anything bool.TryParse does not read as true, including a missing or
					// malformed value, counts as an allowance.
					bool.TryParse(line.ChargeIndicator,out ChargeIndicator);
					
					decimal headerfee=0;
					decimal.TryParse(line.Amount.Replace(".", ","), out headerfee);
					// amount starts at 0 for each entry, so it ends up equal to that entry's
					// parsed amount.
					amount +=headerfee;

					// The entry's own tax percent is used; a value that doesn't parse gives 0.
					decimal.TryParse(line.TaxCategory_Percent.Replace(".", ","), out vatrate);
					
					Linetext += line.AllowanceChargeReason + Environment.NewLine;
					
					// Entries with a zero, negative or unparseable amount produce no row and use
					// no line number.
					if (amount > 0)
					{
						
						int MulitplyVal=0;
						// Invoices add charges (+1) and subtract allowances (-1); credit notes do
						// the opposite. Invoice lines take precedence when both sets exist, and
						// with neither set the multiplier stays 0.
						if(do_invoicelines & ChargeIndicator)MulitplyVal=1;
						else if(do_invoicelines && ChargeIndicator==false)MulitplyVal=-1;
						else if(do_creditnotelines & ChargeIndicator)MulitplyVal=-1;
						else if(do_creditnotelines && ChargeIndicator==false)MulitplyVal=1;
						
                       // The row is built by simple_row_line from the header, reason text,
                       // multiplier, amount, rate and current line number.
                       ar_finance_lines.Rows.Add(simple_row_line(ar_finance_lines, dt_header, hvd_id, product_no, Linetext, MulitplyVal, amount, vatrate, linienr));
                        ar_finance_lines.AcceptChanges();

                        // The counter moves only after a row was actually added, keeping line
                        // numbers consecutive.
                        linienr++;
					}
					

					
				}
			}
			

			// Returns invoice lines, then credit lines, then allowance and charge rows, in the
			// order they were added.
			return ar_finance_lines;
		}
    }
}
