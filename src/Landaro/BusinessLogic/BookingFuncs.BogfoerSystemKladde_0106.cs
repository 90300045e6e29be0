/*
 * Posts every line of the system journal to the finance, debitor and kreditor ledgers, but only
 * after the journal is confirmed to be in balance. Each row has a primary side (DType with
 * DKontoNr) and a counter side (MType with Mkonto), and each side of type Finans, Debitor or
 * Kreditor becomes one or more entries. A small wait form shows progress while the rows are
 * posted. One transaction number and one guid are shared by every entry written in the call. The
 * reused FinanceTransActions, DebitorPost and KreditorPost objects carry state from row to row.
 * The method returns true only if the whole loop finishes without an exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ToolLib;
using Landaro.Utilities;
using Landaro.Functions;
using SplashScreen;
using Medpost = Landaro.Utilities.Medpost;

namespace Landaro.BusinessLogic
{
    ///////////////////////////////////////////////
    //Referance fil
    //Modul           Pågældende funktion
    //Modul Kassekladde  04-08
    ///////////////////////////////////////////////

    public partial class BookingFuncs
    {

        #region Public Methods

        /// <summary>
        /// Booking Funcs used to Bogfør System Kladde as  found within Booking Section
        /// </summary>
        /// <param name="transtype">Transtype</param>
        /// <param name="forfaldsdato">Due date for debitor and kreditor posts</param>
        /// <param name="plist">Postering liste number</param>
        /// <param name="_transAktNo">Transactionnumber sent in as out param</param>
        /// <param name="_unique_guid">Unique guid sent in as out param</param>
        /// <param name="with_moms">If item is related to moms items sent as true for this param other wise false</param>
        /// <param name="_eksternBilagNo">String representation of varable</param>
        /// <returns>a bool of true/false depending on successfullness </returns>
        public bool BogførSystemKladde_0106(string transtype, DateTime forfaldsdato, int plist, out long _transAktNo,out Guid _unique_guid, Boolean with_moms,string _eksternBilagNo)
	    {
		    // The connection stays open for the whole call. Its data adapter conn.da is passed to
		    // the debitor-post lookups, and the connection is disposed when the method returns on
		    // either path.
		    using( Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn())
		    {

		    
				// Result flag. It stays false unless the try block runs to its last statement.
				Boolean Bogfordet = false;
				// Out parameters must be set on every path. The caller sees 0 when the balance
				// check fails or when an exception is thrown before the transaction number is
				// fetched.
				_transAktNo = 0;
				// A new guid is made on every call, even when nothing is posted. Every entry
				// written in this call carries it.
				_unique_guid = Guid.NewGuid();
				// MomsKode is null unless with_moms is true, in which case it is 0. It is copied
				// unchanged onto every finance and debitor entry and is never taken from the row's
				// own MomsKode column.
				int? MomsKode = null;
				if (with_moms)
					MomsKode = 0;
				
				// Precondition: the whole journal must be in balance. Otherwise the method returns
				// false without opening the wait form, reading the journal or fetching a
				// transaction number.
				if(Landaro.DAL.DBSysKladdeFunc.SysKladdeInBlance())
				{
					// The wait form is held in a field. It is closed and disposed both at the end
					// of the try block and in the catch block.
					_runWaitForm = new CWaitFormSmall();
					_runWaitForm.Show();
					_runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... "
					+ MyAssemblyInfo.Copyright, 100);
					_runWaitForm.settext1("Bogføring..............", 500);
					// start waitform -- Done

					
					FinanceTransActions ft = new FinanceTransActions();
					// There is one instance of each type for the whole loop. Each post overwrites
					// only the fields its branch sets, so any other field keeps the value an
					// earlier row left there.
					DebitorPost dp = new DebitorPost();
					KreditorPost kp = new KreditorPost();
					Medpost mp = new Medpost();
					try
					{
					// The journal is read once. Every row later goes through the DType checks and
					// then the MType checks in the order below.
					DataTable dt = Landaro.DAL.DBSysKladdeFunc.GetSysKladde();
					Landaro.DAL.DBFinansposter fps = new Landaro.DAL.DBFinansposter();
                    // Existing finance entries are read once, before the loop, for each BilagsNr
                    // and doc_type in the journal. Every TjekPostBilagKonto check below tests
                    // against the snapshot for its own row's voucher. Entries posted inside this
                    // loop are not added to these snapshots. If the journal is empty, Rows[0]
                    // throws here, inside the try block.
                    DataTable dt1 = fps.GetPosterByBilagsNr((int)dt.Rows[0]["BilagsNr"], (int)dt.Rows[0]["doc_type"], "F");
                    // The dictionary is seeded with the table already fetched for the first row,
                    // so the loop below queries only keys not seen yet. For example, rows with
                    // vouchers 5, 5 and 6, all with doc_type 1, give the keys "5|1" and "6|1" and
                    // two queries in total.
                    Dictionary<string, DataTable> bilagPoster = new Dictionary<string, DataTable>();
                    bilagPoster[dt.Rows[0]["BilagsNr"] + "|" + dt.Rows[0]["doc_type"]] = dt1;
                    foreach (DataRow row in dt.Rows)
                    {
                        // The key joins the BilagsNr and doc_type values with "|", so the same
                        // voucher number with a different doc_type gets its own snapshot.
                        string bilagKey = row["BilagsNr"] + "|" + row["doc_type"];
                        if (!bilagPoster.ContainsKey(bilagKey))
                            bilagPoster[bilagKey] = fps.GetPosterByBilagsNr((int)row["BilagsNr"], (int)row["doc_type"], "F");
                    }

						//starter transaktion herfra ------------------------------------
						
						_transAktNo = GlobalFunctions.Get_Next_TransAkt();
						
						// The transaction number is fetched once, after the snapshots are built
						// and before anything is posted, so every entry of this run carries the
						// same value.
						for(int i=0;i<dt.Rows.Count;i++)
						{
							// Switches dt1 to the snapshot for the current row's voucher. Each
							// TjekPostBilagKonto call for this row checks against it.
							dt1 = bilagPoster[dt.Rows[i]["BilagsNr"] + "|" + dt.Rows[i]["doc_type"]];
							// The counter is zero-based, so three rows show "0/3", "1/3" and
							// "2/3".
							_runWaitForm.settext1("Bogføring.. [ Behandler data " + i + "/" + dt.Rows.Count + "].." , 200);
							//Finansdel

							/**  Hvis moms skal der først øsnkes en momsbr fra systemet.. Der er dog endnu ikke nogen moms fra funktionel side for systemkladden.. hvilket er tåbeligt..

							 *  Funktionelt skal det bare være ens hele vejen igennem how ever

							 * Hardkodet moms til booking går ud på -> Debit / credit

							 */

							//findes transaktionen allered
							#region post admin
							#region DType Finans
							if ((string)dt.Rows[i]["DType"] == "Finans")
							{

								// Only the first character of the row's MomsKode column chooses
								// the branch. An empty or all-blank value trims to "" and falls to
								// the default branch.
								String Tjekstring = dt.Rows[i]["MomsKode"].ToString().Trim();
								if (Tjekstring.Length > 0)
									Tjekstring = Tjekstring.Substring(0, 1);

								switch (Tjekstring)
								{

									// "U" treats Belob as a gross amount and splits it: net =
									// Belob / 1.25 and moms = net * 25 / 100. For example, Belob
									// 125 gives net 100 and moms 25, with a net entry followed by
									// a moms entry.
									case "U":
										if (!TjekPostBilagKonto(dt1, dt.Rows[i]["DKontoNr"].ToString(), dt.Rows[i]["BilagsNr"].ToString()))
										{
											ft.Company = GlobalVar.ActiveId;
											ft.Dato = (DateTime)dt.Rows[i]["Dato"];
											ft.BilagsNr = (int)dt.Rows[i]["BilagsNr"];
											ft.doc_type = (int)dt.Rows[i]["doc_type"];
											ft.KontoNr = (string)dt.Rows[i]["DKontoNr"];
											ft.Tekst = (string)dt.Rows[i]["Tekst"];
											ft.Valuta = (string)dt.Rows[i]["Valuta"];
											ft.Kurs = (decimal)dt.Rows[i]["Kurs"];
											// Kurs is per 100 units of currency, so it is divided
											// by 100 to get a factor. Kurs 745 gives 7.45, turning
											// net 100 into a BelobRV of 745. VAL amounts stay in
											// the row's currency.
											double Kurs2 = System.Convert.ToDouble((Decimal)dt.Rows[i]["Kurs"]);
											Kurs2 = Kurs2 / 100;
											ft.PostType = transtype;
											ft.PosteringsListeNr = plist;
											ft.Dim = (string)dt.Rows[i]["Dim"];
											double double0 = System.Convert.ToDouble((Decimal)dt.Rows[i]["Belob"]);
											// The split is computed in double and then cast to
											// decimal, so the amounts can carry binary rounding.
											double double1 = double0 / 1.25;
											double double2 = (double1 * 25.0) / 100.0;

											ft.BelobRV = (decimal)double1 * (decimal)Kurs2;
											ft.BelobVAL = (decimal)double1;
											ft.MomsbelobRV = (decimal)double2 * (decimal)Kurs2;
											ft.MomsbelobVAL = (decimal)double2;
											ft.EksterntBilagsNr = _eksternBilagNo;
											ft.TransAkt = _transAktNo;
											ft.MomsKode = MomsKode;
											ft.unique_guid = _unique_guid;
											ft.AppUsers_id = GlobalVar._CurrentUserId;
											ft.line_post_type = "";
											// The net entry carries the split moms amount in its
											// moms fields.
											Sys_Nettopost(ft);

											//da her det er I mod U skal der posteres ned alså det modsatte af funktionen yikes

											ft.BelobRV = (decimal)double2 * (decimal)Kurs2;
											// The second entry reuses ft, changing only the
											// amounts and the external voucher number. Account,
											// date, voucher and text stay the same, the moms
											// becomes the main amount and the moms fields are
											// zeroed.
											ft.BelobVAL = (decimal)double2;
											ft.MomsbelobRV = 0;
											ft.MomsbelobVAL = 0;
											// The "U" moms entry has no external voucher number.
											// The "I" moms entry below keeps it.
											ft.EksterntBilagsNr = "";
											ft.TransAkt = _transAktNo;
											Sys_UdgMomsPost(ft);
										}
										break;

									// "I" uses the same 1.25 split as "U". Its moms entry goes
									// through Sys_IndgMomsPost and keeps EksterntBilagsNr from the
									// net entry.
									case "I":
										if (!TjekPostBilagKonto(dt1, dt.Rows[i]["DKontoNr"].ToString(), dt.Rows[i]["BilagsNr"].ToString()))
										{
											ft.Company = GlobalVar.ActiveId;
											ft.Dato = (DateTime)dt.Rows[i]["Dato"];
											ft.BilagsNr = (int)dt.Rows[i]["BilagsNr"];
											ft.doc_type = (int)dt.Rows[i]["doc_type"];
											ft.KontoNr = (string)dt.Rows[i]["DKontoNr"];
											ft.Tekst = (string)dt.Rows[i]["Tekst"];
											ft.Valuta = (string)dt.Rows[i]["Valuta"];
											ft.Kurs = (decimal)dt.Rows[i]["Kurs"];
											double Kurs2 = System.Convert.ToDouble((Decimal)dt.Rows[i]["Kurs"]);
											Kurs2 = Kurs2 / 100;
											ft.PostType = transtype;
											ft.PosteringsListeNr = plist;
											ft.Dim = (string)dt.Rows[i]["Dim"];
											double double0 = System.Convert.ToDouble((Decimal)dt.Rows[i]["Belob"]);
											double double1 = double0 / 1.25;
											double double2 = (double1 * 25.0) / 100.0;

											ft.BelobRV = (decimal)double1 * (decimal)Kurs2;
											ft.BelobVAL = (decimal)double1;
											ft.MomsbelobRV = (decimal)double2 * (decimal)Kurs2;
											ft.MomsbelobVAL = (decimal)double2;
											ft.EksterntBilagsNr = _eksternBilagNo;
											ft.TransAkt = _transAktNo;
											ft.MomsKode = MomsKode;
											ft.unique_guid = _unique_guid;
											ft.AppUsers_id = GlobalVar._CurrentUserId;
											ft.line_post_type = "";
											Sys_Nettopost(ft);

											//da her det er I mod U skal der posteres ned alså det modsatte af funktionen yikes

											ft.BelobRV = (decimal)double2 * (decimal)Kurs2;
											ft.BelobVAL = (decimal)double2;
											ft.MomsbelobRV = 0;
											ft.MomsbelobVAL = 0;
											Sys_IndgMomsPost(ft);
										}
										break;

									// Any other first character, including an empty code, posts
									// the row's Belob and Moms unchanged as one entry, with no
									// split.
									default:
										if (!TjekPostBilagKonto(dt1, dt.Rows[i]["DKontoNr"].ToString(), dt.Rows[i]["BilagsNr"].ToString()))
										{
											ft.Company = GlobalVar.ActiveId;
											ft.Dato = (DateTime)dt.Rows[i]["Dato"];
											ft.BilagsNr = (int)dt.Rows[i]["BilagsNr"];
											ft.doc_type = (int)dt.Rows[i]["doc_type"];
											ft.KontoNr = (string)dt.Rows[i]["DKontoNr"];
											ft.Tekst = (string)dt.Rows[i]["Tekst"];
											ft.Valuta = (string)dt.Rows[i]["Valuta"];
											ft.Kurs = (decimal)dt.Rows[i]["Kurs"];
											double Kurs2 = System.Convert.ToDouble((Decimal)dt.Rows[i]["Kurs"]);
											Kurs2 = Kurs2 / 100;
											ft.PostType = transtype;
											ft.PosteringsListeNr = plist;
											ft.Dim = (string)dt.Rows[i]["Dim"];
											ft.BelobRV = (decimal)dt.Rows[i]["Belob"] * (decimal)Kurs2;
											ft.BelobVAL = (decimal)dt.Rows[i]["Belob"];
											ft.MomsbelobRV = (decimal)dt.Rows[i]["Moms"] * (decimal)Kurs2;
											ft.MomsbelobVAL = (decimal)dt.Rows[i]["Moms"];
											ft.Dim = (string)dt.Rows[i]["Dim"];
											ft.EksterntBilagsNr = _eksternBilagNo;
											ft.TransAkt = _transAktNo;
											ft.MomsKode = MomsKode;
											ft.unique_guid = _unique_guid;
											ft.AppUsers_id = GlobalVar._CurrentUserId;
											ft.line_post_type = "";
											Sys_Nettopost(ft);
										}
										break;
								}


								//Modkonto
								if ((string)dt.Rows[i]["MType"] == "Finans")
								{

									// The counter account gets the row's gross Belob and Moms
									// negated, so the two sides cancel out. For example, Belob 100
									// with Moms 25 gives -100 and -25. In the "U" and "I" cases it
									// is the unsplit column values that are negated here.
									if (!TjekPostBilagKonto(dt1, dt.Rows[i]["Mkonto"].ToString(), dt.Rows[i]["BilagsNr"].ToString()))
									{
										ft.Company = GlobalVar.ActiveId;
										ft.Dato = (DateTime)dt.Rows[i]["Dato"];
										ft.BilagsNr = (int)dt.Rows[i]["BilagsNr"];
										ft.doc_type = (int)dt.Rows[i]["doc_type"];
										ft.KontoNr = (string)dt.Rows[i]["Mkonto"];
										ft.Tekst = (string)dt.Rows[i]["Tekst"];
										ft.Valuta = (string)dt.Rows[i]["Valuta"];
										ft.Kurs = (decimal)dt.Rows[i]["Kurs"];
										double Kurs2 = System.Convert.ToDouble((Decimal)dt.Rows[i]["Kurs"]);
										Kurs2 = Kurs2 / 100;
										ft.PostType = transtype;
										ft.PosteringsListeNr = plist;
										ft.Dim = (string)dt.Rows[i]["Dim"];
										ft.BelobRV = (decimal)dt.Rows[i]["Belob"] * ((decimal)Kurs2) * -1;
										ft.BelobVAL = (decimal)dt.Rows[i]["Belob"] * -1;
										ft.MomsbelobRV = (decimal)dt.Rows[i]["Moms"] * ((decimal)Kurs2) * -1;
										ft.MomsbelobVAL = (decimal)dt.Rows[i]["Moms"] * -1;
										ft.Dim = (string)dt.Rows[i]["Dim"];
										ft.EksterntBilagsNr = _eksternBilagNo;
										ft.TransAkt = _transAktNo;
										ft.MomsKode = MomsKode;
										ft.unique_guid = _unique_guid;
										ft.AppUsers_id = GlobalVar._CurrentUserId;
										ft.line_post_type = "";
										Sys_Nettopost(ft);
									}

								}

							}
							#endregion
							#region DType Debitor
							if ((string)dt.Rows[i]["DType"] == "Debitor")
							{
								Landaro.DAL.DBFaste dbf = new Landaro.DAL.DBFaste();
								// On the finance side, a debitor row posts to the collective
								// account returned for the customer number. The duplicate check
								// also uses that account, not DKontoNr.
								string DebitorSaleKonto = dbf.GetDebSamleKonto((string)dt.Rows[i]["DKontoNr"]);
			                      
								if (!TjekPostBilagKonto(dt1, DebitorSaleKonto, dt.Rows[i]["BilagsNr"].ToString()))
								{
									ft.Company = GlobalVar.ActiveId;
									ft.Dato = (DateTime)dt.Rows[i]["Dato"];
									ft.BilagsNr = (int)dt.Rows[i]["BilagsNr"];
									ft.doc_type = (int)dt.Rows[i]["doc_type"];
									ft.KontoNr = DebitorSaleKonto;
									ft.Tekst = (string)dt.Rows[i]["Tekst"];
									ft.Valuta = (string)dt.Rows[i]["Valuta"];
									ft.Kurs = (decimal)dt.Rows[i]["Kurs"];
									double Kurs2 = System.Convert.ToDouble((Decimal)dt.Rows[i]["Kurs"]);
									Kurs2 = Kurs2 / 100;
									ft.PostType = transtype;
									ft.PosteringsListeNr = plist;
									ft.Dim = (string)dt.Rows[i]["Dim"];
									ft.BelobRV = (decimal)dt.Rows[i]["Belob"] * (decimal)Kurs2;
									ft.BelobVAL = (decimal)dt.Rows[i]["Belob"];
									ft.MomsbelobRV = (decimal)dt.Rows[i]["Moms"] * (decimal)Kurs2;
									ft.MomsbelobVAL = (decimal)dt.Rows[i]["Moms"];
									ft.Dim = (string)dt.Rows[i]["Dim"];
									ft.EksterntBilagsNr = _eksternBilagNo;
									ft.TransAkt = _transAktNo;
									ft.MomsKode = MomsKode;
									ft.unique_guid = _unique_guid;
									ft.AppUsers_id = GlobalVar._CurrentUserId;
									ft.line_post_type = "";
									Sys_Nettopost(ft);
								}


								// The debitor ledger item is written only when no debitor post is
								// found for this voucher and customer number with "F". The lookup
								// is a live query through conn.da, not the snapshot taken before
								// the loop.
								DataTable dtx1 = Landaro.DAL.db_debitorpost_func.get_debitor_posts_by_bilags_nr((int)dt.Rows[i]["BilagsNr"], "F", (string)dt.Rows[i]["DKontoNr"],conn.da);

								if (dtx1.Rows.Count == 0)
								{
									dp.company = GlobalVar.ActiveId;
									dp.dato = (DateTime)dt.Rows[i]["Dato"];
									dp.forfaldsdato = forfaldsdato;
									dp.bilagsnr = (int)dt.Rows[i]["BilagsNr"];
									dp.doc_type = (int)dt.Rows[i]["doc_type"];
									dp.kontonr = (string)dt.Rows[i]["DKontoNr"];
									dp.tekst = (string)dt.Rows[i]["Tekst"];
									dp.valuta = (string)dt.Rows[i]["Valuta"];
									dp.kurs = (decimal)dt.Rows[i]["Kurs"];
									double Kurs2 = System.Convert.ToDouble((Decimal)dt.Rows[i]["Kurs"]);
									Kurs2 = Kurs2 / 100;
									dp.dim = (string)dt.Rows[i]["Dim"];
									dp.belobrv = (decimal)dt.Rows[i]["Belob"] * (decimal)Kurs2;
									dp.belobval = (decimal)dt.Rows[i]["Belob"];
									dp.momsbelobrv = (decimal)dt.Rows[i]["Moms"] * (decimal)Kurs2;
									dp.momsbelobval = (decimal)dt.Rows[i]["Moms"];
									dp.bilagstype = transtype;
									// udligningsid 0 and closed false write the item as a new,
									// open entry.
									dp.udligningsid = 0;
									dp.TransAkt = _transAktNo;
									dp.closed = false;
									dp.TransAkt = _transAktNo;
									dp.MomsKode = MomsKode;
									dp.unique_guid = _unique_guid;
									dp.AppUsers_id = GlobalVar._CurrentUserId;
									Sys_DebNettopost(dp);
								}

								//Modkonto
								if ((string)dt.Rows[i]["MType"] == "Finans")
								{
									// The finance counter side under a debitor row posts with an
									// empty external voucher number, unlike the Finans branch.
									if (!TjekPostBilagKonto(dt1, dt.Rows[i]["Mkonto"].ToString(), dt.Rows[i]["BilagsNr"].ToString()))
									{

										ft.Company = GlobalVar.ActiveId;
										ft.Dato = (DateTime)dt.Rows[i]["Dato"];
										ft.BilagsNr = (int)dt.Rows[i]["BilagsNr"];
										ft.doc_type = (int)dt.Rows[i]["doc_type"];
										ft.KontoNr = (string)dt.Rows[i]["Mkonto"];
										ft.Tekst = (string)dt.Rows[i]["Tekst"];
										ft.Valuta = (string)dt.Rows[i]["Valuta"];
										ft.Kurs = (decimal)dt.Rows[i]["Kurs"];
										double Kurs2 = System.Convert.ToDouble((Decimal)dt.Rows[i]["Kurs"]);
										Kurs2 = Kurs2 / 100;
										ft.PostType = transtype;
										ft.PosteringsListeNr = plist;
										ft.Dim = (string)dt.Rows[i]["Dim"];
										ft.BelobRV = (decimal)dt.Rows[i]["Belob"] * ((decimal)Kurs2) * -1;
										ft.BelobVAL = (decimal)dt.Rows[i]["Belob"] * -1;
										ft.MomsbelobRV = (decimal)dt.Rows[i]["Moms"] * ((decimal)Kurs2) * -1;
										ft.MomsbelobVAL = (decimal)dt.Rows[i]["Moms"] * -1;
										ft.Dim = (string)dt.Rows[i]["Dim"];
										ft.EksterntBilagsNr = "";
										ft.TransAkt = _transAktNo;
										ft.MomsKode = MomsKode;
										ft.unique_guid = _unique_guid;
										ft.AppUsers_id = GlobalVar._CurrentUserId;
										ft.line_post_type = "";
										Sys_Nettopost(ft);
									}

								}

							}
							//modkonto also Debitor boi xxx
							if ((string)dt.Rows[i]["MType"] == "Debitor")
							{
								// This block and the MType Kreditor block below are tested on
								// every row, whatever its DType. A row of any DType gets its
								// debitor counter side here. "MKonto" and "Mkonto" resolve to the
								// same column because DataTable column lookup falls back to a
								// case-insensitive match.
								Landaro.DAL.DBFaste dbf = new Landaro.DAL.DBFaste();
								string Mconto =dbf.GetDebSamleKonto((string)dt.Rows[i]["MKonto"]);
							
								if (!TjekPostBilagKonto(dt1, Mconto, dt.Rows[i]["BilagsNr"].ToString()))
								{
									ft.Company = GlobalVar.ActiveId;
									ft.Dato = (DateTime)dt.Rows[i]["Dato"];
									ft.BilagsNr = (int)dt.Rows[i]["BilagsNr"];
									ft.doc_type = (int)dt.Rows[i]["doc_type"];
									ft.KontoNr = Mconto;
									ft.Tekst = (string)dt.Rows[i]["Tekst"];
									ft.Valuta = (string)dt.Rows[i]["Valuta"];
									ft.Kurs = (decimal)dt.Rows[i]["Kurs"];
									double Kurs2 = System.Convert.ToDouble((Decimal)dt.Rows[i]["Kurs"]);
									Kurs2 = Kurs2 / 100;
									ft.PostType = transtype;
									ft.PosteringsListeNr = plist;
									ft.Dim = (string)dt.Rows[i]["Dim"];

									ft.BelobRV = (decimal)dt.Rows[i]["Belob"] * ((decimal)Kurs2) * -1;
									ft.BelobVAL = (decimal)dt.Rows[i]["Belob"] * -1;
									ft.MomsbelobRV = (decimal)dt.Rows[i]["Moms"] * ((decimal)Kurs2) * -1;
									ft.MomsbelobVAL = (decimal)dt.Rows[i]["Moms"] * -1;

									ft.Dim = (string)dt.Rows[i]["Dim"];
									ft.EksterntBilagsNr = _eksternBilagNo;
									ft.TransAkt = _transAktNo;
									ft.MomsKode = MomsKode;
									ft.unique_guid = _unique_guid;
									ft.AppUsers_id = GlobalVar._CurrentUserId;
									ft.line_post_type = "";
									Sys_Nettopost(ft);
								}

								// The debitor counter item is negated, and it is written only if
								// no debitor post exists yet for this voucher and Mkonto.
								DataTable dtx1 = Landaro.DAL.db_debitorpost_func.get_debitor_posts_by_bilags_nr((int)dt.Rows[i]["BilagsNr"], "F", (string)dt.Rows[i]["Mkonto"],conn.da);
								if (dtx1.Rows.Count == 0)
								{

									dp.company = GlobalVar.ActiveId;
									dp.dato = (DateTime)dt.Rows[i]["Dato"];
									dp.forfaldsdato = forfaldsdato;
									dp.bilagsnr = (int)dt.Rows[i]["BilagsNr"];
									dp.doc_type = (int)dt.Rows[i]["doc_type"];
									dp.kontonr = (string)dt.Rows[i]["Mkonto"];
									dp.tekst = (string)dt.Rows[i]["Tekst"];
									dp.valuta = (string)dt.Rows[i]["Valuta"];
									dp.kurs = (decimal)dt.Rows[i]["Kurs"];
									double Kurs2 = System.Convert.ToDouble((Decimal)dt.Rows[i]["Kurs"]);
									Kurs2 = Kurs2 / 100;
									dp.dim = (string)dt.Rows[i]["Dim"];
									dp.belobrv = (decimal)dt.Rows[i]["Belob"] * ((decimal)Kurs2) * -1;
									dp.belobval = (decimal)dt.Rows[i]["Belob"] * -1;
									dp.momsbelobrv = (decimal)dt.Rows[i]["Moms"] * ((decimal)Kurs2) * -1;
									dp.momsbelobval = (decimal)dt.Rows[i]["Moms"] * -1;
									dp.bilagstype = transtype;
									dp.udligningsid = 0;
									dp.TransAkt = _transAktNo;
									dp.closed = false;
									dp.TransAkt = _transAktNo;
									dp.MomsKode = MomsKode;
									dp.unique_guid = _unique_guid;
									dp.AppUsers_id = GlobalVar._CurrentUserId;
									Sys_DebNettopost(dp);

								}
							}
							#endregion
							#region DType Kreditor
							if ((string)dt.Rows[i]["DType"] == "Kreditor")
							{

								Landaro.DAL.DBFaste dbf = new Landaro.DAL.DBFaste();
                                // A kreditor row posts its finance entry to the collective account
                                // from GetKreSamleKonto. No TjekPostBilagKonto or existing-post
                                // lookup runs here, so each call writes these entries again.
                                string DebitorSaleKonto = dbf.GetKreSamleKonto((string)dt.Rows[i]["DKontoNr"]);

								ft.Company = GlobalVar.ActiveId;
								ft.Dato = (DateTime)dt.Rows[i]["Dato"];
								ft.BilagsNr = (int)dt.Rows[i]["BilagsNr"];
								ft.doc_type = (int)dt.Rows[i]["doc_type"];
								ft.KontoNr = DebitorSaleKonto;
								ft.Tekst = (string)dt.Rows[i]["Tekst"];
								ft.Valuta = (string)dt.Rows[i]["Valuta"];
								ft.Kurs = (decimal)dt.Rows[i]["Kurs"];
								double Kurs2 = System.Convert.ToDouble((Decimal)dt.Rows[i]["Kurs"]);
								Kurs2 = Kurs2 / 100;
								ft.PostType = transtype;
								ft.PosteringsListeNr = plist;
								ft.Dim = (string)dt.Rows[i]["Dim"];
								ft.BelobRV = (decimal)dt.Rows[i]["Belob"] * (decimal)Kurs2;
								ft.BelobVAL = (decimal)dt.Rows[i]["Belob"];
								ft.MomsbelobRV = (decimal)dt.Rows[i]["Moms"] * (decimal)Kurs2;
								ft.MomsbelobVAL = (decimal)dt.Rows[i]["Moms"];
								ft.Dim = (string)dt.Rows[i]["Dim"];
								ft.EksterntBilagsNr = _eksternBilagNo;
								ft.TransAkt = _transAktNo;
								ft.MomsKode = MomsKode;
								ft.unique_guid = _unique_guid;
								ft.AppUsers_id = GlobalVar._CurrentUserId;
								ft.line_post_type = "";
								Sys_Nettopost(ft);

								//nu jeg skal kreditorpost og kreditornetto

								kp.company = GlobalVar.ActiveId;
								// The kreditor ledger item uses the same currency and RV amounts
								// as the finance entry. kp is never given a MomsKode, guid or user
								// id in this method.
								kp.dato = (DateTime)dt.Rows[i]["Dato"];
								kp.forfaldsdato = forfaldsdato;
								kp.bilagsnr = (int)dt.Rows[i]["BilagsNr"];
								kp.doc_type = (int)dt.Rows[i]["doc_type"];
								kp.kontonr = (string)dt.Rows[i]["DKontoNr"];
								kp.tekst = (string)dt.Rows[i]["Tekst"];
								kp.valuta = (string)dt.Rows[i]["Valuta"];
								kp.kurs = (decimal)dt.Rows[i]["Kurs"];
								kp.dim = (string)dt.Rows[i]["Dim"];
								kp.belobrv = (decimal)dt.Rows[i]["Belob"] * (decimal)Kurs2;
								kp.belobval = (decimal)dt.Rows[i]["Belob"];
								kp.momsbelobrv = (decimal)dt.Rows[i]["Moms"] * (decimal)Kurs2;
								kp.momsbelobval = (decimal)dt.Rows[i]["Moms"];
								kp.bilagstype = transtype;
								kp.udligningsid = 0;
								kp.krebilagsnr = "";
								kp.TransAkt = _transAktNo;
								kp.closed = false;

								Sys_KreditorNettopost(kp);

								//Modkonto
								if ((string)dt.Rows[i]["MType"] == "Finans")
								{

									// This reuses the Kurs2 factor computed for the kreditor side
									// above, so the counter amounts use the same rate.
									ft.Company = GlobalVar.ActiveId;
									ft.Dato = (DateTime)dt.Rows[i]["Dato"];
									ft.BilagsNr = (int)dt.Rows[i]["BilagsNr"];
									ft.doc_type = (int)dt.Rows[i]["doc_type"];
									ft.KontoNr = (string)dt.Rows[i]["Mkonto"];
									ft.Tekst = (string)dt.Rows[i]["Tekst"];
									ft.Valuta = (string)dt.Rows[i]["Valuta"];
									ft.Kurs = (decimal)dt.Rows[i]["Kurs"];
									ft.PostType = transtype;
									ft.PosteringsListeNr = plist;
									ft.Dim = (string)dt.Rows[i]["Dim"];
									ft.BelobRV = (decimal)dt.Rows[i]["Belob"] * ((decimal)Kurs2) * -1;
									ft.BelobVAL = (decimal)dt.Rows[i]["Belob"] * -1;
									ft.MomsbelobRV = (decimal)dt.Rows[i]["Moms"] * ((decimal)Kurs2) * -1;
									ft.MomsbelobVAL = (decimal)dt.Rows[i]["Moms"] * -1;
									ft.Dim = (string)dt.Rows[i]["Dim"];
									ft.EksterntBilagsNr = _eksternBilagNo;
									ft.TransAkt = _transAktNo;
									ft.MomsKode = MomsKode;
									ft.unique_guid = _unique_guid;
									ft.AppUsers_id = GlobalVar._CurrentUserId;
									ft.line_post_type = "";
									Sys_Nettopost(ft);
								}

							}
							//modkonto also kreditor
							if ((string)dt.Rows[i]["MType"] == "Kreditor")
							{

								// The kreditor counter side writes a negated finance entry on the
								// collective account and a negated kreditor item. Both are posted
								// with no duplicate check.
								Landaro.DAL.DBFaste dbf = new Landaro.DAL.DBFaste();
								string Mconto = dbf.GetKreSamleKonto((string)dt.Rows[i]["MKonto"]);

								ft.Company = GlobalVar.ActiveId;
								ft.Dato = (DateTime)dt.Rows[i]["Dato"];
								ft.BilagsNr = (int)dt.Rows[i]["BilagsNr"];
								ft.doc_type = (int)dt.Rows[i]["doc_type"];
								ft.KontoNr = Mconto;
								ft.Tekst = (string)dt.Rows[i]["Tekst"];
								ft.Valuta = (string)dt.Rows[i]["Valuta"];
								ft.Kurs = (decimal)dt.Rows[i]["Kurs"];
								double Kurs2 = System.Convert.ToDouble((Decimal)dt.Rows[i]["Kurs"]);
								Kurs2 = Kurs2 / 100;
								ft.PostType = transtype;
								ft.PosteringsListeNr = plist;
								ft.Dim = (string)dt.Rows[i]["Dim"];

								ft.BelobRV = (decimal)dt.Rows[i]["Belob"] * ((decimal)Kurs2) * -1;
								ft.BelobVAL = (decimal)dt.Rows[i]["Belob"] * -1;
								ft.MomsbelobRV = (decimal)dt.Rows[i]["Moms"] * ((decimal)Kurs2) * -1;
								ft.MomsbelobVAL = (decimal)dt.Rows[i]["Moms"] * -1;

								ft.Dim = (string)dt.Rows[i]["Dim"];
								ft.EksterntBilagsNr = _eksternBilagNo;
								ft.TransAkt = _transAktNo;
								ft.MomsKode = MomsKode;
								ft.unique_guid = _unique_guid;
								ft.AppUsers_id = GlobalVar._CurrentUserId;
								ft.line_post_type = "";
								Sys_Nettopost(ft);


								kp.company = GlobalVar.ActiveId;
								kp.dato = (DateTime)dt.Rows[i]["Dato"];
								kp.forfaldsdato = forfaldsdato;
								kp.bilagsnr = (int)dt.Rows[i]["BilagsNr"];
								kp.doc_type = (int)dt.Rows[i]["doc_type"];
								
								// return back to modkonto data row

								kp.kontonr = (string)dt.Rows[i]["Mkonto"];
								kp.tekst = (string)dt.Rows[i]["Tekst"];
								kp.valuta = (string)dt.Rows[i]["Valuta"];
								kp.kurs = (decimal)dt.Rows[i]["Kurs"];
								kp.dim = (string)dt.Rows[i]["Dim"];
								kp.belobrv = (decimal)dt.Rows[i]["Belob"] * (decimal)Kurs2 * -1;
								kp.belobval = (decimal)dt.Rows[i]["Belob"] * -1;
								kp.momsbelobrv = (decimal)dt.Rows[i]["Moms"] * (decimal)Kurs2 * -1;
								kp.momsbelobval = (decimal)dt.Rows[i]["Moms"] * -1;
								kp.bilagstype = transtype;
								kp.udligningsid = 0;
								kp.TransAkt = _transAktNo;
								kp.closed = false;
								kp.krebilagsnr = "";

								Sys_KreditorNettopost(kp);

							}
							#endregion
							#endregion
							}
						//slutter transaktion ------------------------------------------

						//afslutning vindue			
						_runWaitForm.settext1("Bogføring  [ 'ok' ]", 500);
						// The form is closed and disposed before success is flagged, so the caller
						// never gets the form back open.
						_runWaitForm.CloseWaitForm(200);
						_runWaitForm.Dispose();
						// Reached only when every row was processed without an exception.
						Bogfordet = true;


					}
					catch
					{
						// An exception from any row, or from reading the journal, ends up here,
						// and the method returns false. This block does not reverse entries
						// already posted for earlier rows.
						_runWaitForm.settext1("Bogføring  [ 'Fejl' ]", 500);
						_runWaitForm.CloseWaitForm(200);
						_runWaitForm.Dispose();

					}

				}
				else
				{
					// The journal is out of balance, so nothing was read or posted.
					Bogfordet = false;
				}

				// Returning leaves the using block, which disposes the connection after the result
				// is chosen.
				return Bogfordet;
		    }
	    }

        

        #endregion

    }
}
