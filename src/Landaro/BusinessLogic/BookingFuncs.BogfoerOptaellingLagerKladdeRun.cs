/*
 * Posts a completed stock count as stock adjustments, and separately checks whether a table of
 * postings already holds a given account and voucher pair. The run first loads five fixed account
 * numbers and stops if any is blank. It then opens a wait form, starts tracking, and reads the
 * updated count rows. For each row marked updated with a nonzero difference between counted and
 * on-hand quantity, it makes two opposite-signed finance postings and one item posting under a
 * shared TransAkt. Any exception in the loop or commit sends the run to RollBackTracking instead
 * of CommitTransAction.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using SplashScreen;
using System;
using System.Data;
using System.Windows.Forms;
using ToolLib;

namespace Landaro.BusinessLogic
{
    public partial class BookingFuncs
    {
        #region BOGFØRING / TJEK
        /// <summary>
        /// Scans rows in order and returns true at the first row whose KontoNr and BilagsNr, as
        /// strings, both equal the given values exactly (case-sensitive). It needs both columns to
        /// exist once the table has rows, since the DataRow indexer throws for an unknown column
        /// name.
        /// </summary>
        public bool TjekPostBilagKonto(DataTable _dtBogfoert, string _kontoTjek, string _bilagTjek)
        {
            bool retval = false;

            // The count check only skips the loop, so an empty table returns false either way.
            if (_dtBogfoert.Rows.Count > 0)
            {
                foreach (DataRow dr in _dtBogfoert.Rows)
                {
                    if (dr["KontoNr"].ToString() == _kontoTjek && dr["BilagsNr"].ToString() == _bilagTjek)
                    {
                        retval = true;
                        // Stopping at the first match means duplicate rows don't change the
                        // result.
                        break;
                    }
                }
            }
            return retval;
        }
        #endregion BOGFØRING / TJEK

        #region BOGFØRING / TRANSACTIONS
        /// <summary>
        /// A new LandaroCreateFromEnities is made on each call and nothing is kept between calls.
        /// In this file it is called only between StartTracking and the commit or rollback.
        /// </summary>
        private void LandaroCreateFinansPostTA(NorraRixpost _norraRixPost)
        {
            LandaroCreateFromEnities _norraRixpostFunction = new LandaroCreateFromEnities();
            _norraRixpostFunction.CreateFinansPostTransActions(_norraRixPost);
        }

        /// <summary>
        /// Same pattern as the finance helper, but for item postings. It is called once per
        /// adjusted row, after that row's two finance postings.
        /// </summary>
        private void LandaroCreateLagerPostTA(LandaroVarePost _landaroVarePost)
        {
            LandaroCreateFromEnities _landaroLagerpostFunction = new LandaroCreateFromEnities();
            _landaroLagerpostFunction.CreateVarePostTransActions(_landaroVarePost);
        }
        #endregion BOGFØRING / TRANSACTIONS

        #region BOGFØRING RUN / QUERY
        /// <summary>
        /// Returns true only after every row has been processed and CommitTransAction has returned.
        /// It returns false when the fixed-account setup is incomplete or when an exception is
        /// caught inside the try block. Exceptions raised while fetching the rows are outside that
        /// block.
        /// </summary>
        public bool BogfoerOptaellingLagerKladdeRun()
        {
            Decimal optaltAntal = 0;
            Decimal beholdningAntal = 0;
            Decimal antal = 0;
            Decimal kostPris = 0;
            Decimal belob = 0;
            long TransAkt = 0;
            bool retval = false;
            string fejlKonto = "";
            string lagerAfgangKonto = "";
            string lagerTilgangKonto = "";
            string lagerAfgangKontoRegDrift = "";
            string lagerTilgangKontoRegDrift = "";

            #region FASTEKONTI
            // All five accounts are read before any UI or tracking starts, so a bad setup leaves
            // nothing to clean up.
            DBFaste _db = new DBFaste();
            fejlKonto = _db.GetfejlkontoKonto();
            lagerAfgangKontoRegDrift = _db.GetLagerRegAfgangKontoDrift();
            lagerTilgangKontoRegDrift = _db.GetLagerRegTilgangKontoDrift();
            lagerAfgangKonto = _db.GetLagerAfgangKontoStatus();
            lagerTilgangKonto = _db.GetLagerTilgangKontoStatus();

            // Any single blank account blocks the whole run; there is no partial posting with the
            // accounts that are set.
            if (fejlKonto == "" || lagerAfgangKontoRegDrift == "" || lagerTilgangKontoRegDrift == "" || lagerAfgangKonto == "" || lagerTilgangKonto == "")
            {
                MessageBox.Show("Fejl i fastekonti opsætning!" + "\n\n" + "Følgende konti skal være opsat før optælling kan bogføres!" + "\n" +
                                "Fejlkonto" + "\n" +
                                "Værdiafgang lager (STATUS)" + "\n" + "Værditilgang lager (STATUS)" + "\n" +
                                "Værdiafgang lager reg. (DRIFT)" + "\n" + "Værditilgang lager reg. (DRIFT)" +
                                "\n\n" + "Bogføring stopper!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning here happens before StartTracking, so there is no rollback to do.
                return false;
            }
          
            #endregion FASTEKONTI

            //WaitForm
            _runWaitForm = new CWaitFormSmall();
            // The wait form is closed and disposed on both the success and the catch path. Code
            // added between here and the try block must keep that pairing.
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Bogføring..............", 500);

            //Transaktions
            StartTracking();

            NorraRixpost _norraRixpost = new NorraRixpost();
            LandaroVarePost _landaroLagerpost = new LandaroVarePost();
            DataTable dt = new DataTable();

            using (db_conn conn = new db_conn())
            {
                // The connection is disposed as soon as the rows are fetched; the postings are
                // made through other calls afterwards.
                dt = db_inven_counting_func.get_all_updated_inven_count(1, conn.da);
            }
            try
            {
                // i is zero-based, so the progress text reads 0/N for the first row and (N-1)/N
                // for the last.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    bool opdateret = false;
                    // A row whose Opdateret text does not parse as a bool, or parses as false, is
                    // skipped silently and gets no TransAkt.
                    if (bool.TryParse(dt.Rows[i]["Opdateret"].ToString(), out opdateret))
                    {
                        if (opdateret)
                        {
                            // A TransAkt number is taken before the difference is known. A row
                            // whose counted and on-hand quantities are equal still uses up a
                            // number but posts nothing.
                            TransAkt = GlobalFunctions.Get_Next_TransAkt();
                            _runWaitForm.settext1("Bogføring.. [ Behandler data " + i.ToString() + "/" + dt.Rows.Count + " " + dt.Rows[i]["VareNr"].ToString() + "].." , 10);

                            // The totals are reset per row. A field that fails to parse leaves its
                            // value at 0, so a blank KostPris still posts with a zero amount if
                            // the quantities differ.
                            optaltAntal = 0;
                            beholdningAntal = 0;
                            antal = 0;
                            kostPris = 0;
                            belob = 0;

                            decimal.TryParse(dt.Rows[i]["OptaltAntal"].ToString(), out optaltAntal);
                            decimal.TryParse(dt.Rows[i]["Beholdning"].ToString(), out beholdningAntal);
                            decimal.TryParse(dt.Rows[i]["KostPris"].ToString(), out kostPris);
                            
                            //REGULERING
                            decimal.TryParse(((optaltAntal + ((beholdningAntal) * -1)).ToString()), out antal);
                            // Worked example: counted 8, on hand 10 gives antal = 8 + (10 × -1) =
                            // -2; with KostPris 25, belob = -2 × 25 = -50. A count of 12 gives
                            // antal 2 and belob 50.
                            decimal.TryParse((antal * kostPris).ToString(), out belob);

                            //1. Opret finanspost + vare på status konto
                            if (antal < 0)
                            {
                                //Finanspost til
                                _norraRixpost = new NorraRixpost();
                                // Shrinkage branch: belob is negative here, so the status outflow
                                // account gets -50 in the example, and the offsetting post to the
                                // drift inflow regulation account gets +50. The pair always nets
                                // to zero.
                                _norraRixpost.BelobRV = belob;
                                _norraRixpost.BelobVAL = belob;
                                // Every posting in the run uses voucher number 100000 and today's
                                // date. Several runs on one day therefore share the same voucher
                                // number.
                                _norraRixpost.BilagsNr = 100000;
                                _norraRixpost.Closed = false;
                                _norraRixpost.Company = GlobalVar.ActiveId;
                                _norraRixpost.Dato = DateTime.Today;
                                _norraRixpost.Dim = "";
                                _norraRixpost.EksterntBilagsNr = "";
                                _norraRixpost.KontoNr = lagerAfgangKonto;
                                _norraRixpost.Kurs = (decimal)100.00;
                                _norraRixpost.MomsbelobRV = 0;
                                _norraRixpost.MomsbelobVAL = 0;
                                _norraRixpost.PosteringsListeNr = 0;
                                _norraRixpost.PostType = "R";
                                _norraRixpost.Tekst = "Lagerregulering";
                                _norraRixpost.TransAkt = TransAkt;
                                _norraRixpost.Valuta = GlobalVar.ActiveStdValuta;
                                LandaroCreateFinansPostTA(_norraRixpost);

                                //Finanspost fra
                                _norraRixpost = new NorraRixpost();
                                // Negating belob gives the offsetting side of the pair. Both
                                // finance posts carry the same TransAkt, so they stay linked.
                                _norraRixpost.BelobRV = belob * -1;
                                _norraRixpost.BelobVAL = belob * -1;
                                _norraRixpost.BilagsNr = 100000;
                                _norraRixpost.Closed = false;
                                _norraRixpost.Company = GlobalVar.ActiveId;
                                _norraRixpost.Dato = DateTime.Today;
                                _norraRixpost.Dim = "";
                                _norraRixpost.EksterntBilagsNr = "";
                                _norraRixpost.KontoNr = lagerTilgangKontoRegDrift;
                                _norraRixpost.Kurs = (decimal)100.00;
                                _norraRixpost.MomsbelobRV = 0;
                                _norraRixpost.MomsbelobVAL = 0;
                                _norraRixpost.PosteringsListeNr = 0;
                                _norraRixpost.PostType = "R";
                                _norraRixpost.Tekst = "Lagerregulering";
                                _norraRixpost.TransAkt = TransAkt;
                                _norraRixpost.Valuta = GlobalVar.ActiveStdValuta;
                                LandaroCreateFinansPostTA(_norraRixpost);

                                _landaroLagerpost = new LandaroVarePost();
                                // The item posting keeps the signed quantity, so a count below
                                // stock records a negative Antal, for example -2.
                                _landaroLagerpost.Antal = antal;
                                _landaroLagerpost.BatchKode = 0;
                                _landaroLagerpost.BilagsNr = 100000;
                                _landaroLagerpost.Closed = false;
                                _landaroLagerpost.Company = GlobalVar.ActiveId;
                                _landaroLagerpost.Dato = DateTime.Today;
                                _landaroLagerpost.Dim = "";
                                _landaroLagerpost.Kostpris = kostPris;
                                _landaroLagerpost.KundeNavn = "";
                                _landaroLagerpost.KundeNr = "";
                                _landaroLagerpost.Lager = "";
                                // In this branch antal is negative, so this always yields 1. The
                                // same expression in the surplus branch always yields 0.
                                _landaroLagerpost.LinieType = antal > 0 ? 0 : 1;
                                _landaroLagerpost.SerieNrKode = 0;
                                _landaroLagerpost.Tekst = "Lagerregulering";
                                _landaroLagerpost.TransAkt = TransAkt;
                                _landaroLagerpost.VareNr = dt.Rows[i]["VareNr"].ToString();
                                LandaroCreateLagerPostTA(_landaroLagerpost);
                            }
                            else if (antal > 0)
                            {
                                //Finanspost til
                                _norraRixpost = new NorraRixpost();
                                // Surplus branch: in the example, antal 2 and belob 50 post +50 to
                                // the status inflow account and -50 to the drift outflow
                                // regulation account, with PostType "I" instead of "R".
                                _norraRixpost.BelobRV = belob;
                                _norraRixpost.BelobVAL = belob;
                                _norraRixpost.BilagsNr = 100000;
                                _norraRixpost.Closed = false;
                                _norraRixpost.Company = GlobalVar.ActiveId;
                                _norraRixpost.Dato = DateTime.Today;
                                _norraRixpost.Dim = "";
                                _norraRixpost.EksterntBilagsNr = "";
                                _norraRixpost.KontoNr = lagerTilgangKonto;
                                _norraRixpost.Kurs = (decimal)100.00;
                                _norraRixpost.MomsbelobRV = 0;
                                _norraRixpost.MomsbelobVAL = 0;
                                _norraRixpost.PosteringsListeNr = 0;
                                _norraRixpost.PostType = "I";
                                _norraRixpost.Tekst = "Lagerregulering";
                                _norraRixpost.TransAkt = TransAkt;
                                _norraRixpost.Valuta = GlobalVar.ActiveStdValuta;
                                LandaroCreateFinansPostTA(_norraRixpost);

                                //Finanspost fra
                                _norraRixpost = new NorraRixpost();
                                _norraRixpost.BelobRV = belob * -1;
                                _norraRixpost.BelobVAL = belob * -1;
                                _norraRixpost.BilagsNr = 100000;
                                _norraRixpost.Closed = false;
                                _norraRixpost.Company = GlobalVar.ActiveId;
                                _norraRixpost.Dato = DateTime.Today;
                                _norraRixpost.Dim = "";
                                _norraRixpost.EksterntBilagsNr = "";
                                // The accounts mirror the shrinkage branch. Status inflow is
                                // paired with drift outflow here, while status outflow was paired
                                // with drift inflow there.
                                _norraRixpost.KontoNr = lagerAfgangKontoRegDrift;
                                _norraRixpost.Kurs = (decimal)100.00;
                                _norraRixpost.MomsbelobRV = 0;
                                _norraRixpost.MomsbelobVAL = 0;
                                _norraRixpost.PosteringsListeNr = 0;
                                _norraRixpost.PostType = "I";
                                _norraRixpost.Tekst = "Lagerregulering";
                                _norraRixpost.TransAkt = TransAkt;
                                _norraRixpost.Valuta = GlobalVar.ActiveStdValuta;
                                LandaroCreateFinansPostTA(_norraRixpost);

                                _landaroLagerpost = new LandaroVarePost();
                                // Antal is positive here, so the item posting records the counted
                                // surplus as an inflow line.
                                _landaroLagerpost.Antal = antal;
                                _landaroLagerpost.BatchKode = 0;
                                _landaroLagerpost.BilagsNr = 100000;
                                _landaroLagerpost.Closed = false;
                                _landaroLagerpost.Company = GlobalVar.ActiveId;
                                _landaroLagerpost.Dato = DateTime.Today;
                                _landaroLagerpost.Dim = "";
                                _landaroLagerpost.Kostpris = kostPris;
                                _landaroLagerpost.KundeNavn = "";
                                _landaroLagerpost.KundeNr = "";
                                _landaroLagerpost.Lager = "";
                                _landaroLagerpost.LinieType = antal > 0 ? 0 : 1;
                                _landaroLagerpost.SerieNrKode = 0;
                                _landaroLagerpost.Tekst = "Lagerregulering";
                                _landaroLagerpost.TransAkt = TransAkt;
                                _landaroLagerpost.VareNr = dt.Rows[i]["VareNr"].ToString();
                                LandaroCreateLagerPostTA(_landaroLagerpost);
                            }
                        }
                    }
                }
                // This modal box blocks until it is dismissed, and the commit runs only
                // afterwards. The wait form stays open behind it.
                MessageBox.Show("BOGFØRING COMMIT");
                //commit db
                CommitTransAction();
                // CommitTransAction runs inside the try block, so an exception from it also takes
                // the rollback path below and leaves retval false.
                _runWaitForm.settext1("Bogføring  [ 'ok' ]" , 500);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                // This is the only place retval becomes true.
                retval = true;
            }
            catch
            {
                //rollback db
                RollBackTracking();
                // The exception is swallowed; the only signal is the wait-form text and the false
                // return. One failing row sends the whole run to RollBackTracking, not just that
                // row.
                _runWaitForm.settext1("Bogføring  [ 'Fejl' ]", 500);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }

            //RETURVÆRDI
            return retval;
        }
        #endregion BOGFØRING RUN / QUERY
    }
}
