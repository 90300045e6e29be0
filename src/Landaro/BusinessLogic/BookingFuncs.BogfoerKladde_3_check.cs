/*
 * Books one cash journal into the finance, customer and supplier ledgers. In test mode it instead
 * fills three preview tables with the rows it would write. The method first shapes the preview
 * tables from the live tables' schemas through the shared cn and da fields. It then loads the
 * journal lines, either open lines by journal id or already booked lines by guid. Each line is
 * normalised, its amounts are converted with the rate, and it gets a transaction number shared by
 * a run of equal voucher numbers; DType then picks a finance, customer or supplier branch that
 * builds main, VAT and counter postings on reused posting objects. A real booking runs between
 * StartTracking and either CommitTransAction after the last line or RollBackTracking in the catch,
 * while the _runWaitForm field shows progress.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;
using Landaro.DAL;
using ToolLib;
using SplashScreen;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.Parameters;
using Medpost = Landaro.Utilities.Medpost;

namespace Landaro.BusinessLogic
{
    public partial class BookingFuncs
    {
        /// <summary>
        /// Posts every line of one cash journal and returns true only when the whole loop finished
        /// (and, outside test mode, CommitTransAction returned). With is_test true nothing is
        /// posted: the three ref tables receive the rows that would be written, for preview.
        /// booked_tbl true reloads lines already booked under the caller's _unique_guid instead of
        /// reading the open journal by kassekladde_id.
        /// </summary>
        public bool BogførKladde_3_check(string transtype, int posteringslistenr, int kassekladde_id,
          out long _transAktNo,
          ref Guid _unique_guid,
          bool is_test, bool booked_tbl, ref DataTable _finansposter, ref DataTable _debitorposter, ref DataTable _kreditorposter)
        {

            //----------------------------- _finansposter -------------------------------------------
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "BookingFuncs.cs BogførKladde_3_check 1");
            // Clear the parameters first, because da is shared by all three queries below and
            // AddWithValue would otherwise add a second @Company.
            da.SelectCommand.Parameters.Clear();
            // Text makes CommandText run as a literal SQL statement rather than as a stored
            // procedure name; the same setting is repeated before each of the three probes.
            da.SelectCommand.CommandType = CommandType.Text;
            // This query is run only for its schema. Fill gives _finansposter the columns of
            // Finansposter, and the Clear just after drops whatever row matched, so the preview
            // table starts empty but shaped like the real table.
            da.SelectCommand.CommandText = "SELECT Top(1) * FROM Finansposter WHERE (Company = @Company) AND (Tekst = '_LANDARO_')";
            // Top(1) and the two filters return at most one row. An empty result still gives Fill
            // the column list, so a company with no matching row gets a correctly shaped preview
            // table too.
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            // Fill adds to any rows already in the caller's table. The Clear on the next line is
            // what empties it, so keep the two together.
            da.Fill(_finansposter);
            _finansposter.Clear();

            //----------------------------- _debitorposter -------------------------------------------
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "BookingFuncs.cs BogførKladde_3_check 2");
            // Cleared again so the second probe also carries a single @Company, whatever state the
            // connection helper leaves da in.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Same schema-only trick as above, for the customer ledger preview table.
            da.SelectCommand.CommandText = "SELECT Top(1) * FROM Debpost WHERE (Company = @Company) AND (Tekst = '_LANDARO_')";
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            // By default a DataAdapter adds any columns the target table lacks, so a caller can
            // pass a new empty DataTable and get back the Debpost layout.
            da.Fill(_debitorposter);
            _debitorposter.Clear();

            //----------------------------- _kreditorposter -------------------------------------------
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "BookingFuncs.cs BogførKladde_3_check 3");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Same schema-only trick, for the supplier ledger preview table.
            da.SelectCommand.CommandText = "SELECT Top(1) * FROM Krepost WHERE (Company = @Company) AND (Tekst = '_LANDARO_')";
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            // All three preview tables are shaped before any journal line is read, so they already
            // have their columns before the first add_..._row call in the loop.
            da.Fill(_kreditorposter);
            _kreditorposter.Clear();

            // When the journal has no lines, the caller gets 0 here because the loop never asks
            // for a transaction number.
            _transAktNo = 0;

            // A new journal booking gets a fresh guid, and the caller receives it through the ref
            // parameter. When re-reading booked lines the guid passed in is both the lookup key
            // and the guid stamped on every posting, so it must stay unchanged.
            if (booked_tbl == false)
                _unique_guid = Guid.NewGuid();

            // -1 marks that no line has been seen yet. The voucher check in the loop treats it as
            // a reason to fetch a fresh transaction number for the first line.
            int _currentBilagsNr = -1;
            // _ok turns true only at the end of the try block, so an exception in either mode
            // leaves the method returning false.
            bool _ok = false;

            // The wait form and StartTracking exist only for a real booking. Every later use of
            // _runWaitForm and the commit or rollback is guarded by the same is_test check.
            if (is_test == false)
            {
                // _runWaitForm is a class field, not a local. The commit path and the catch both
                // close and dispose this instance, so it has to exist before the loop touches it.
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Bogføring..............", 500);
                // StartTracking comes before every posting call in the loop; CommitTransAction
                // after the loop or RollBackTracking in the catch ends what it starts.
                StartTracking();
            }

            // The same three posting objects are reused for every posting of every line. Any field
            // that is not set again before a post keeps the value from the previous post, for
            // example doc_type.
            FinanceTransActions _fintrans = new FinanceTransActions();
            DebitorPost _debpost = new DebitorPost();
            KreditorPost _krepost = new KreditorPost();
            Medpost _medpost = new Medpost();
            // DBKassekladde supplies both loaders, and whichever one is chosen below replaces
            // _kdpost with its result.
            DBKassekladde _kdpost_funcs = new DBKassekladde();
            DataTable _kdpost = new DataTable();

            // Booked lines are looked up by guid and open lines by journal id. Both results must
            // have the columns read in the loop; BelobRV, NettoRV and line_note are optional, as
            // checked below.
            if (booked_tbl)
                _kdpost = _kdpost_funcs.GetKasseKladdeBogf_on_unique_guid(_unique_guid, false);
            else
                _kdpost = _kdpost_funcs.GetKladde_on_id(kassekladde_id);

            // Everything from the first row read through the commit is inside this try. A bad
            // cast, a failed account lookup or a failed post on any line therefore aborts the
            // whole run, not just that line.
            try
            {
                // Each journal line can give several postings: a main posting, an optional VAT
                // posting, a ledger posting and a counter-posting.
                for (int i = 0; i < _kdpost.Rows.Count; i++)
                {
                    // id, KladdeId, Dato and BilagsNr are unboxed with direct casts, so these
                    // columns must hold non-null int or DateTime values. A DBNull here raises an
                    // InvalidCastException that lands in the catch.
                    int _kladde_linie_id = (int)_kdpost.Rows[i]["id"];
                    int _comp = GlobalVar.ActiveId;
                    int _kladde_id = (int)_kdpost.Rows[i]["KladdeId"];
                    DateTime _dato = (DateTime)_kdpost.Rows[i]["Dato"];
                    // The voucher number serves two purposes: it groups lines under one
                    // transaction number, and it is part of every posting text built for the line.
                    int _bilagsnr = (int)_kdpost.Rows[i]["BilagsNr"];
                    // Null or DBNull text columns become "" so the string comparisons and
                    // Substring below never see null.
                    string _type = _kdpost.Rows[i]["DType"] as string;
                    // The as-string read turns DBNull into null instead of throwing. DType is not
                    // trimmed, so it must match Finans, Debitor or Kreditor exactly, including
                    // case. A line with any other DType gets no main posting and no Finans
                    // counter-posting.
                    if (string.IsNullOrEmpty(_type))
                        _type = "";

                    // On Debitor and Kreditor lines this is the customer or supplier number. It is
                    // used to look up the collective account and is also written into the ledger
                    // entry itself.
                    string _kontonr = _kdpost.Rows[i]["DKontoNr"] as string;
                    if (string.IsNullOrEmpty(_kontonr))
                        _kontonr = "";

                    // _tekst is the base of most posting texts. The branches below append the main
                    // account and the voucher number to it, while the test-only counter rows use
                    // the raw column instead.
                    string _tekst = _kdpost.Rows[i]["Tekst"] as string;
                    if (string.IsNullOrEmpty(_tekst))
                        _tekst = "";

                    // Only the VAT code is trimmed, because its first character picks the Finans
                    // VAT branch. Without the trim, a leading space would make that character ' '
                    // and send the line to the default branch.
                    string _momstype = _kdpost.Rows[i]["MomsKode"] as string;
                    if (string.IsNullOrEmpty(_momstype))
                        _momstype = "";
                    else
                        _momstype = _momstype.Trim();

                    // _belobval is the gross amount in the line's currency. Its sign is kept as
                    // entered, and the counter-postings reverse it, so it sets the direction of
                    // every posting of the line.
                    decimal _belobval = 0;
                    // A missing or unparsable amount leaves 0 in _belobval, because TryParse
                    // writes 0 on failure. The parse uses the current culture.
                    decimal.TryParse(_kdpost.Rows[i]["Belob"].ToString(), out _belobval);

                    // MType names the counter-posting side. Finans is handled inside each main
                    // branch, while Debitor and Kreditor are handled only in the test-mode block
                    // at the end of the loop.
                    string _mtype = _kdpost.Rows[i]["MType"] as string;
                    if (string.IsNullOrEmpty(_mtype))
                        _mtype = "";

                    // A DataRow lookup by name falls back to a case-insensitive match when no
                    // exact one exists, so Mkonto here and MKonto in the test block reach the same
                    // column.
                    string _mkonto = _kdpost.Rows[i]["Mkonto"] as string;
                    if (string.IsNullOrEmpty(_mkonto))
                        _mkonto = "";

                    string _dim = _kdpost.Rows[i]["Dim"] as string;
                    if (string.IsNullOrEmpty(_dim))
                        _dim = "";

                    // The currency code is only copied onto the postings. The conversion below
                    // uses Kurs alone and never looks at Valuta.
                    string _valuta = _kdpost.Rows[i]["Valuta"] as string;
                    if (string.IsNullOrEmpty(_valuta))
                        _valuta = "";

                    // The 100 default stays when Kurs is empty or cannot be parsed.
                    decimal _kurs = 100;
                    // TryParse writes 0 into _kurs when it fails, overwriting the initial 100, so
                    // the explicit reset is what restores the default. With Kurs 100 every
                    // converted amount equals its currency amount.
                    if (!decimal.TryParse(_kdpost.Rows[i]["Kurs"].ToString(), out _kurs)) _kurs = 100;

                    decimal _moms = 0;
                    // _moms drives three later choices: whether MomsKode becomes 0, whether a
                    // separate VAT posting is made, and the VAT amounts written on the ledger
                    // rows.
                    decimal.TryParse(_kdpost.Rows[i]["Moms"].ToString(), out _moms);

                    decimal _netto = 0;
                    decimal.TryParse(_kdpost.Rows[i]["Netto"].ToString(), out _netto);

                    // On supplier lines the external voucher number also becomes krebilagsnr on
                    // the supplier ledger entry.
                    string _eksternt_bilagsnr = _kdpost.Rows[i]["Eksternt_BilagsNr"] as string;
                    if (string.IsNullOrEmpty(_eksternt_bilagsnr))
                        _eksternt_bilagsnr = "";

                    int _line_no = 0;
                    int.TryParse(_kdpost.Rows[i]["line_no"].ToString(), out _line_no);

                    // post_type is matched exactly against invoice, deposit, payout and credit
                    // note, so "Invoice" with a capital letter falls to the default case. It sets
                    // doc_type and the VAT posting on Debitor and Kreditor lines.
                    string _line_post_type = _kdpost.Rows[i]["post_type"] as string;
                    if (string.IsNullOrEmpty(_line_post_type))
                        _line_post_type = "";

                    // The due date falls back to the posting date when due_date is empty or cannot
                    // be parsed.
                    DateTime _forfaldsdato = (DateTime)_kdpost.Rows[i]["Dato"];
                    DateTime _forfaldsdato2;
                    // due_date is parsed from its string form using the current culture.
                    // DBNull.ToString() gives an empty string, which fails the parse and keeps
                    // Dato. The due date is used only on the main customer and supplier ledger
                    // entries.
                    if (DateTime.TryParse(_kdpost.Rows[i]["due_date"].ToString(), out _forfaldsdato2))
                        _forfaldsdato = _forfaldsdato2;

                    int _proj_hvd_id = 0;
                    // Missing or unparsable project, article and employee ids become 0, and that 0
                    // is stamped on every posting of the line.
                    int.TryParse(_kdpost.Rows[i]["proj_hvd_id"].ToString(), out _proj_hvd_id);

                    int _art_id = 0;
                    int.TryParse(_kdpost.Rows[i]["art_id"].ToString(), out _art_id);

                    int _employee_id = 0;
                    int.TryParse(_kdpost.Rows[i]["employee_id"].ToString(), out _employee_id);

                    // Reading a column that does not exist throws ArgumentException, so the
                    // optional columns are checked through cols before they are read.
                    DataColumnCollection cols = _kdpost.Columns;
                    decimal _belobval_omregnet = 0;
                    // A stored converted amount wins. Only a missing or zero BelobRV is recomputed
                    // from the rate, which is quoted per 100 units. Example: Belob 250.00 at Kurs
                    // 745.50 gives 745.50/100*250 = 1863.75.
                    if (cols.Contains("BelobRV"))
                        decimal.TryParse(_kdpost.Rows[i]["BelobRV"].ToString(), out _belobval_omregnet);

                    // Rounding is to two decimals with halves away from zero, so 0.125 becomes
                    // 0.13 and not 0.12. A stored BelobRV of exactly 0 is treated the same as a
                    // missing one.
                    if (_belobval_omregnet == 0)
                        _belobval_omregnet = Math.Round(_kurs / 100 * _belobval, 2, MidpointRounding.AwayFromZero);

                    decimal _netto_omregnet = 0;
                    if (cols.Contains("NettoRV"))
                        decimal.TryParse(_kdpost.Rows[i]["NettoRV"].ToString(), out _netto_omregnet);

                    // Same rule for the net amount. Example: Netto 200.00 at Kurs 745.50 gives
                    // 1491.00.
                    if (_netto_omregnet == 0)
                        _netto_omregnet = Math.Round(_kurs / 100 * _netto, 2, MidpointRounding.AwayFromZero);

                    // The converted VAT is found by subtraction rather than converted on its own,
                    // so the converted net plus VAT always equals the converted gross. With the
                    // numbers above, 1863.75 - 1491.00 = 372.75.
                    decimal _moms_omregnet = _belobval_omregnet - _netto_omregnet;

                    string _line_note = "";
                    if (cols.Contains("line_note"))
                        _line_note = _kdpost.Rows[i]["line_note"] as string;

                    // A note is kept only on lines that have a post_type; otherwise it is blanked.
                    if (string.IsNullOrEmpty(_line_post_type))
                        _line_note = "";

                    // Declared inside the loop, so each line starts again at null and a previous
                    // line's 0 never carries over.
                    int? Momskode;
                    Momskode = null;

                    // i counts from 0, so the progress text shows 0/N for the first line.
                    if (is_test == false)
                        _runWaitForm.settext1("Bogføring.. [ Behandler data " + i.ToString() + "/" + _kdpost.Rows.Count + "]..", 200);

                    // One transaction number covers a run of consecutive lines with the same
                    // voucher number. A new number is fetched only when BilagsNr changes from the
                    // line before, so if the same number shows up again after another voucher, it
                    // gets a second transaction number.
                    if (_currentBilagsNr == -1)
                    {
                        _currentBilagsNr = _bilagsnr;
                        // Get_Next_TransAkt is called only here and in the else below. Its value
                        // is stamped as TransAkt on every posting of the current run and left in
                        // the out parameter, so the caller receives the number of the last run.
                        _transAktNo = GlobalFunctions.Get_Next_TransAkt();
                    }
                    else
                    {
                        // Example: BilagsNr 5, 5, 6, 5 on four lines fetches three numbers, one
                        // for the first two lines, one for the 6 and a new one for the final 5.
                        if (_currentBilagsNr != _bilagsnr)
                        {
                            _currentBilagsNr = _bilagsnr;
                            _transAktNo = GlobalFunctions.Get_Next_TransAkt();
                        }
                    }

                    // MomsKode is 0 when the line carries VAT and null when it does not. The code
                    // value itself is not taken from MomsKode.
                    if (_moms != 0)
                        Momskode = 0;

                    // ----- LINIENS HOVEDKONTO
                    if (_type == "Finans")
                    {
                        // Only the first character of the trimmed code counts, so "U25" and "U"
                        // both take the outgoing branch. An empty code stays empty and falls to
                        // the default branch.
                        string _typefirstoutgoingchar = _momstype;
                        if (_typefirstoutgoingchar.Length > 0)
                            _typefirstoutgoingchar = _typefirstoutgoingchar.Substring(0, 1);

                        // The finance object is re-stamped here because the previous post may have
                        // been a VAT or counter-posting on another account, possibly from an
                        // earlier line.
                        _fintrans.Company = _comp;
                        _fintrans.Dato = _dato;
                        _fintrans.BilagsNr = _bilagsnr;
                        _fintrans.KontoNr = _kontonr;
                        // Example: Tekst "Rent", DKontoNr "1000" and BilagsNr 17 give the text
                        // "Rent (D:1000 B:17)".
                        _fintrans.Tekst = _tekst + " (D:" + _kontonr + " B:" + _bilagsnr + ")";
                        _fintrans.Valuta = _valuta;
                        _fintrans.Kurs = _kurs;
                        _fintrans.Dim = _dim;
                        _fintrans.TransAkt = _transAktNo;
                        // PostType is the caller's transtype and is the same for every posting in
                        // the run. The line's own post_type goes into line_post_type.
                        _fintrans.PostType = transtype;
                        _fintrans.PosteringsListeNr = posteringslistenr;
                        _fintrans.EksterntBilagsNr = _eksternt_bilagsnr;
                        // Null here means the line carries no VAT, and 0 means it does; see where
                        // Momskode is set above the branches.
                        _fintrans.MomsKode = Momskode;
                        _fintrans.unique_guid = _unique_guid;
                        _fintrans.AppUsers_id = GlobalVar._CurrentUserId;
                        _fintrans.line_post_type = _line_post_type;
                        _fintrans.proj_hvd_id = _proj_hvd_id;
                        _fintrans.art_id = _art_id;
                        _fintrans.employee_id = _employee_id;

                        switch (_typefirstoutgoingchar)
                        {
                            case "U":   // Udgående moms -----------------
                                // When Netto is zero the line has no stored split, so the gross is
                                // posted as net and no VAT posting follows.
                                if (_netto != 0)
                                {
                                    // With a split, the main posting carries the net amount and
                                    // records the VAT in the Momsbelob fields. Example: Belob 250,
                                    // Netto 200, Moms 50 at Kurs 100 gives BelobVAL 200 and
                                    // MomsbelobVAL 50, and a 50 VAT posting follows.
                                    _fintrans.BelobRV = _netto_omregnet;
                                    _fintrans.BelobVAL = _netto;
                                    _fintrans.MomsbelobRV = _moms_omregnet;
                                    _fintrans.MomsbelobVAL = _moms;
                                }
                                else
                                {
                                    // Without a split, the gross amount goes to the account and
                                    // the VAT fields stay 0, whatever Moms holds.
                                    _fintrans.BelobRV = _belobval_omregnet;
                                    _fintrans.BelobVAL = _belobval;
                                    _fintrans.MomsbelobRV = 0;
                                    _fintrans.MomsbelobVAL = 0;
                                }

                                // The label on the preview row names the kind of posting, netto,
                                // outgoing VAT or incoming VAT, matching the real posting call
                                // chosen in the else branch.
                                if (is_test)
                                    add_finansposter_row(_fintrans, _finansposter, "netto");
                                else
                                    Nettopost(_fintrans);

                                // The VAT posting reuses the object just posted, changing only the
                                // amounts. Account, text and the other fields stay those of the
                                // main posting.
                                if (_netto != 0 && _moms != 0)
                                {
                                    _fintrans.BelobRV = _moms_omregnet;
                                    _fintrans.BelobVAL = _moms;

                                    // The VAT posting carries its amount in BelobRV and BelobVAL,
                                    // so its own Momsbelob fields are set to 0.
                                    _fintrans.MomsbelobRV = 0;
                                    _fintrans.MomsbelobVAL = 0;

                                    if (is_test)
                                        add_finansposter_row(_fintrans, _finansposter, "outgoing VAT");
                                    else
                                        UdgMomsPost(_fintrans);
                                }
                                break;
                            case "I":   // Indgående moms -----------------
                                // This branch handles incoming VAT in the same way as the outgoing
                                // branch; only the final VAT call differs, IndgMomsPost instead of
                                // UdgMomsPost.
                                if (_netto != 0)
                                {
                                    _fintrans.BelobRV = _netto_omregnet;
                                    _fintrans.BelobVAL = _netto;

                                    _fintrans.MomsbelobRV = _moms_omregnet;
                                    _fintrans.MomsbelobVAL = _moms;
                                }
                                else
                                {
                                    _fintrans.BelobRV = _belobval_omregnet;
                                    _fintrans.BelobVAL = _belobval;
                                    _fintrans.MomsbelobRV = 0;
                                    _fintrans.MomsbelobVAL = 0;
                                }

                                if (is_test)
                                    add_finansposter_row(_fintrans, _finansposter, "netto");
                                else
                                    Nettopost(_fintrans);

                                // A VAT posting needs both a stored net and a nonzero VAT. Netto
                                // 200 with Moms 0 gives only the net posting, and Netto 0 with
                                // Moms 50 gives only one gross posting.
                                if (_netto != 0 && _moms != 0)
                                {
                                    _fintrans.BelobRV = _moms_omregnet;
                                    _fintrans.BelobVAL = _moms;
                                    _fintrans.MomsbelobRV = 0;
                                    _fintrans.MomsbelobVAL = 0;

                                    if (is_test)
                                        add_finansposter_row(_fintrans, _finansposter, "incoming VAT");
                                    else
                                        IndgMomsPost(_fintrans);
                                }
                                break;
                            // Lines with an unrecognised VAT code, or none, post the full gross
                            // amount to the account.
                            default:    // Udlægsmoms eller ingen moms
                                // The gross amount is posted as is, with both VAT fields set to 0.
                                _fintrans.BelobRV = _belobval_omregnet;
                                _fintrans.BelobVAL = _belobval;
                                _fintrans.MomsbelobRV = 0;
                                _fintrans.MomsbelobVAL = 0;
                                if (is_test)
                                    add_finansposter_row(_fintrans, _finansposter, "netto");
                                else
                                    Nettopost(_fintrans);
                                break;
                        }
                        // ----- LINIENS MODPOST
                        if (_mtype == "Finans")
                        {
                            // The counter-posting goes to Mkonto with the gross amount reversed,
                            // so the line balances. With the split example above, 200 + 50 - 250 =
                            // 0, and in converted amounts 1491.00 + 372.75 - 1863.75 = 0, which
                            // holds because the converted VAT was found by subtraction.
                            _fintrans.Company = _comp;
                            _fintrans.Dato = _dato;
                            _fintrans.BilagsNr = _bilagsnr;
                            _fintrans.KontoNr = _mkonto;
                            // The text names the main account DKontoNr, not Mkonto, so both sides
                            // of the line carry the same text.
                            _fintrans.Tekst = _tekst + " (D:" + _kontonr + " B:" + _bilagsnr + ")";
                            _fintrans.Valuta = _valuta;
                            _fintrans.Kurs = _kurs;
                            _fintrans.PostType = transtype;
                            _fintrans.PosteringsListeNr = posteringslistenr;
                            _fintrans.BelobRV = _belobval_omregnet * -1;
                            _fintrans.BelobVAL = _belobval * -1;
                            _fintrans.MomsbelobRV = 0;
                            _fintrans.MomsbelobVAL = 0;
                            _fintrans.Dim = _dim;
                            _fintrans.TransAkt = _transAktNo;
                            _fintrans.EksterntBilagsNr = _eksternt_bilagsnr;
                            _fintrans.MomsKode = Momskode;
                            _fintrans.unique_guid = _unique_guid;
                            _fintrans.AppUsers_id = GlobalVar._CurrentUserId;
                            _fintrans.line_post_type = _line_post_type;
                            _fintrans.proj_hvd_id = _proj_hvd_id;
                            _fintrans.art_id = _art_id;
                            _fintrans.employee_id = _employee_id;

                            if (is_test)
                                add_finansposter_row(_fintrans, _finansposter, "netto");
                            else
                                Nettopost(_fintrans);
                        }
                    }

                    // These are separate ifs, not an else-if chain, but DType holds a single
                    // value, so at most one of the three branches runs for a line.
                    if (_type == "Debitor")
                    {
                        string _typefirstoutgoingchar = _momstype;
                        if (_typefirstoutgoingchar.Length > 0)
                            _typefirstoutgoingchar = _typefirstoutgoingchar.Substring(0, 1);

                        // A new DBFaste is created for each customer line, and nothing from it is
                        // kept between lines.
                        DBFaste _faste = new DBFaste();
                        // Customer postings go to the customer's collective account, not to the
                        // customer number itself.
                        string _samlenr = _faste.GetDebSamleKonto(_kontonr);

                        // The amounts are set before the switch because its default case zeroes
                        // the VAT fields. Moving these assignments below the switch would undo
                        // that zeroing.
                        _fintrans.BelobRV = _belobval_omregnet;
                        _fintrans.BelobVAL = _belobval;
                        _fintrans.MomsbelobRV = _moms_omregnet;
                        _fintrans.MomsbelobVAL = _moms;
                        _fintrans.Tekst = _tekst + " (D:" + _kontonr + " B:" + _bilagsnr + ")";

                        // _launchVATLine is set only by the invoice and credit note cases. It
                        // decides whether the VAT share gets its own posting after the
                        // collective-account posting.
                        bool _launchVATLine = false;
                        // Only invoice and credit note set doc_type (4 and 5) and trigger a
                        // separate VAT posting. Deposit and payout keep the VAT amounts without a
                        // VAT posting. Any other post_type zeroes the VAT amounts.
                        switch (_line_post_type)
                        {
                            case "invoice":
                                _fintrans.doc_type = 4;
                                _debpost.doc_type = 4;
                                _launchVATLine = true;
                                break;
                            case "deposit":
                                // The finance side uses null for no document type, while the
                                // customer ledger entry uses 0 for the same case.
                                _fintrans.doc_type = null;
                                _debpost.doc_type = 0;
                                break;
                            case "payout":
                                _fintrans.doc_type = null;
                                _debpost.doc_type = 0;
                                break;
                            case "credit note":
                                _fintrans.doc_type = 5;
                                _debpost.doc_type = 5;
                                _launchVATLine = true;
                                break;
                            default:
                                _fintrans.MomsbelobRV = 0;
                                _fintrans.MomsbelobVAL = 0;
                                break;
                        }

                        _fintrans.Company = _comp;
                        _fintrans.Dato = _dato;
                        _fintrans.BilagsNr = _bilagsnr;
                        // The posting goes to the collective account found above, while the
                        // customer number itself goes only into the ledger entry and the text.
                        _fintrans.KontoNr = _samlenr;
                        _fintrans.Valuta = _valuta;
                        _fintrans.Kurs = _kurs;
                        _fintrans.TransAkt = _transAktNo;
                        _fintrans.PostType = transtype;
                        _fintrans.PosteringsListeNr = posteringslistenr;
                        _fintrans.Dim = _dim;
                        _fintrans.EksterntBilagsNr = _eksternt_bilagsnr;
                        _fintrans.MomsKode = Momskode;
                        _fintrans.unique_guid = _unique_guid;
                        _fintrans.AppUsers_id = GlobalVar._CurrentUserId;
                        _fintrans.line_post_type = _line_post_type;
                        _fintrans.proj_hvd_id = _proj_hvd_id;
                        _fintrans.art_id = _art_id;
                        _fintrans.employee_id = _employee_id;

                        // This collective-account posting carries the gross amount, and its VAT
                        // fields are kept or zeroed according to post_type.
                        if (is_test)
                            add_finansposter_row(_fintrans, _finansposter, "netto");
                        else
                            Nettopost(_fintrans);

                        // The VAT share is posted with reversed sign as outgoing VAT. Example:
                        // Moms 50.00 posts -50.00.
                        if (_launchVATLine && _moms != 0)
                        {
                            _fintrans.BelobRV = _moms_omregnet * -1;
                            _fintrans.BelobVAL = _moms * -1;
                            _fintrans.MomsbelobRV = 0;
                            _fintrans.MomsbelobVAL = 0;
                            _fintrans.Tekst = _tekst + " (D:" + _kontonr + " B:" + _bilagsnr + ")";
                            switch (_line_post_type)
                            {
                                case "invoice":
                                    _fintrans.doc_type = 4;
                                    break;
                                case "deposit":
                                    break;
                                case "payout":
                                    break;
                                case "credit note":
                                    _fintrans.doc_type = 5;
                                    break;
                                default:
                                    _fintrans.MomsbelobRV = 0;
                                    _fintrans.MomsbelobVAL = 0;
                                    break;
                            }

                            // Customer VAT goes through the outgoing-VAT call, the same call the
                            // Finans U branch uses.
                            if (is_test)
                                add_finansposter_row(_fintrans, _finansposter, "outgoing VAT");
                            else
                                UdgMomsPost(_fintrans);
                        }

                        // The customer ledger entry holds the gross amount and VAT. udligningsid
                        // is set to the journal line id, and closed is false so the entry can be
                        // matched against others later.
                        _debpost.company = _comp;
                        _debpost.dato = _dato;
                        _debpost.bilagsnr = _bilagsnr;
                        _debpost.kontonr = _kontonr;
                        _debpost.tekst = _tekst + " (D:" + _kontonr + " B:" + _bilagsnr + ")";
                        _debpost.valuta = _valuta;
                        _debpost.kurs = _kurs;
                        _debpost.dim = _dim;
                        // The ledger entry holds the converted and the currency gross amounts plus
                        // both VAT amounts. Unlike the finance posting, it keeps the VAT fields
                        // for every post_type.
                        _debpost.belobrv = _belobval_omregnet;
                        _debpost.belobval = _belobval;
                        _debpost.momsbelobrv = _moms_omregnet;
                        _debpost.momsbelobval = _moms;
                        _debpost.bilagstype = transtype;
                        _debpost.udligningsid = _kladde_linie_id;
                        _debpost.closed = false;
                        _debpost.TransAkt = _transAktNo;
                        _debpost.MomsKode = Momskode;
                        _debpost.unique_guid = _unique_guid;
                        _debpost.AppUsers_id = GlobalVar._CurrentUserId;
                        // This is the only place, together with the supplier entry, where the
                        // parsed due date is used.
                        _debpost.forfaldsdato = _forfaldsdato;
                        _debpost.proj_hvd_id = _proj_hvd_id;
                        _debpost.art_id = _art_id;
                        _debpost.employee_id = _employee_id;

                        if (is_test)
                            add_debitorposter_row(_debpost, _debitorposter);
                        else
                            DebNettopost(_debpost);

                        // ----- LINIENS MODPOST
                        if (_mtype == "Finans")
                        {
                            // The counter-posting reverses the net amount and records the reversed
                            // VAT in the Momsbelob fields. Example: Belob 250, Netto 200, Moms 50
                            // on an invoice gives 250 on the collective account, -50 VAT and -200
                            // counter, which sum to 0.
                            _fintrans.BelobRV = _netto_omregnet * -1;
                            _fintrans.BelobVAL = _netto * -1;
                            _fintrans.MomsbelobRV = _moms_omregnet * -1;
                            _fintrans.MomsbelobVAL = _moms * -1;
                            _fintrans.Tekst = _tekst + " (D:" + _kontonr + " B:" + _bilagsnr + ")";

                            // Here deposit and payout keep the reversed VAT in the Momsbelob
                            // fields; only a post_type outside the four known ones clears them.
                            switch (_line_post_type)
                            {
                                case "invoice":
                                    _fintrans.doc_type = 4;
                                    break;
                                case "deposit":
                                    break;
                                case "payout":
                                    break;
                                case "credit note":
                                    _fintrans.doc_type = 5;
                                    break;
                                default:
                                    _fintrans.MomsbelobRV = 0;
                                    _fintrans.MomsbelobVAL = 0;
                                    break;
                            }

                            _fintrans.Company = _comp;
                            _fintrans.Dato = _dato;
                            _fintrans.BilagsNr = _bilagsnr;
                            _fintrans.KontoNr = _mkonto;
                            _fintrans.Valuta = _valuta;
                            _fintrans.Kurs = _kurs;
                            _fintrans.TransAkt = _transAktNo;
                            _fintrans.PostType = transtype;
                            _fintrans.PosteringsListeNr = posteringslistenr;
                            _fintrans.Dim = _dim;
                            try { _fintrans.EksterntBilagsNr = _eksternt_bilagsnr; }
                            catch { _fintrans.EksterntBilagsNr = ""; }
                            _fintrans.MomsKode = Momskode;
                            _fintrans.unique_guid = _unique_guid;
                            _fintrans.AppUsers_id = GlobalVar._CurrentUserId;
                            _fintrans.line_post_type = _line_post_type;
                            _fintrans.proj_hvd_id = _proj_hvd_id;
                            _fintrans.art_id = _art_id;
                            _fintrans.employee_id = _employee_id;

                            if (is_test)
                                add_finansposter_row(_fintrans, _finansposter, "netto");
                            else
                                Nettopost(_fintrans);
                        }
                    }

                    // The supplier branch mirrors the customer branch, but uses the supplier
                    // collective account, "K:" in the text, the incoming-VAT call and
                    // KreditorNettopost.
                    if (_type == "Kreditor")
                    {
                        string _typefirstoutgoingchar = _momstype;
                        if (_typefirstoutgoingchar.Length > 0)
                            _typefirstoutgoingchar = _typefirstoutgoingchar.Substring(0, 1);

                        DBFaste _faste = new DBFaste();
                        // Supplier postings go to the supplier's collective account.
                        string _samlenr = _faste.GetKreSamleKonto(_kontonr);

                        // As on the customer side, the amounts are set before the switch so that
                        // its default case can zero the VAT fields.
                        _fintrans.BelobRV = _belobval_omregnet;
                        _fintrans.BelobVAL = _belobval;
                        _fintrans.MomsbelobRV = _moms_omregnet;
                        _fintrans.MomsbelobVAL = _moms;
                        _fintrans.Tekst = _tekst + " (K:" + _kontonr + " B:" + _bilagsnr + ")";

                        bool _launchVATLine = false;
                        switch (_line_post_type)
                        {
                            case "invoice":
                                _fintrans.doc_type = 4;
                                // The supplier ledger entry carries the same document type.
                                _krepost.doc_type = 4;
                                _launchVATLine = true;
                                break;
                            case "deposit":
                                _fintrans.doc_type = null;
                                _krepost.doc_type = 0;
                                break;
                            case "payout":
                                _fintrans.doc_type = null;
                                _krepost.doc_type = 0;
                                break;
                            case "credit note":
                                _fintrans.doc_type = 5;
                                _krepost.doc_type = 5;
                                _launchVATLine = true;
                                break;
                            default:
                                _fintrans.MomsbelobRV = 0;
                                _fintrans.MomsbelobVAL = 0;
                                break;
                        }

                        _fintrans.Company = _comp;
                        _fintrans.Dato = _dato;
                        _fintrans.BilagsNr = _bilagsnr;
                        // The supplier's collective account receives the gross amount; the
                        // supplier number itself appears only in the ledger entry and the text.
                        _fintrans.KontoNr = _samlenr;
                        _fintrans.Valuta = _valuta;
                        _fintrans.Kurs = _kurs;
                        _fintrans.TransAkt = _transAktNo;
                        _fintrans.PostType = transtype;
                        _fintrans.PosteringsListeNr = posteringslistenr;
                        _fintrans.Dim = _dim;
                        _fintrans.EksterntBilagsNr = _eksternt_bilagsnr;
                        _fintrans.MomsKode = Momskode;
                        _fintrans.unique_guid = _unique_guid;
                        _fintrans.AppUsers_id = GlobalVar._CurrentUserId;
                        _fintrans.line_post_type = _line_post_type;
                        _fintrans.proj_hvd_id = _proj_hvd_id;
                        _fintrans.art_id = _art_id;
                        _fintrans.employee_id = _employee_id;

                        if (is_test)
                            add_finansposter_row(_fintrans, _finansposter, "netto");
                        else
                            Nettopost(_fintrans);

                        // The supplier VAT share is posted reversed as incoming VAT.
                        if (_launchVATLine && _moms != 0)
                        {
                            // Example: Moms 50 posts -50 as incoming VAT, the same sign rule as on
                            // the customer side.
                            _fintrans.BelobRV = _moms_omregnet * -1;
                            _fintrans.BelobVAL = _moms * -1;
                            _fintrans.MomsbelobRV = 0;
                            _fintrans.MomsbelobVAL = 0;
                            _fintrans.Tekst = _tekst + " (K:" + _kontonr + " B:" + _bilagsnr + ")";
                            switch (_line_post_type)
                            {
                                case "invoice":
                                    _fintrans.doc_type = 4;
                                    break;
                                case "deposit":
                                    break;
                                case "payout":
                                    break;
                                case "credit note":
                                    _fintrans.doc_type = 5;
                                    break;
                                default:
                                    _fintrans.MomsbelobRV = 0;
                                    _fintrans.MomsbelobVAL = 0;
                                    break;
                            }

                            if (is_test)
                                add_finansposter_row(_fintrans, _finansposter, "incoming VAT");
                            else
                                IndgMomsPost(_fintrans);
                        }

                        // The supplier's external voucher number is kept as krebilagsnr for
                        // matching. udligningsid is the journal line id.
                        _krepost.company = _comp;
                        _krepost.dato = _dato;
                        _krepost.bilagsnr = _bilagsnr;
                        _krepost.kontonr = _kontonr;
                        _krepost.tekst = _tekst + " (K:" + _kontonr + " B:" + _bilagsnr + ")";
                        _krepost.valuta = _valuta;
                        _krepost.kurs = _kurs;
                        _krepost.dim = _dim;
                        // As on the customer side, the supplier ledger entry keeps the gross
                        // amount and both VAT amounts whatever the post_type is.
                        _krepost.belobrv = _belobval_omregnet;
                        _krepost.belobval = _belobval;
                        _krepost.momsbelobrv = _moms_omregnet;
                        _krepost.momsbelobval = _moms;
                        _krepost.bilagstype = transtype;
                        _krepost.udligningsid = _kladde_linie_id;
                        try { _krepost.krebilagsnr = _eksternt_bilagsnr; }
                        catch { _krepost.krebilagsnr = ""; }
                        _krepost.closed = false;
                        _krepost.TransAkt = _transAktNo;
                        _krepost.MomsKode = Momskode;
                        _krepost.unique_guid = _unique_guid;
                        _krepost.AppUsers_id = GlobalVar._CurrentUserId;
                        _krepost.forfaldsdato = _forfaldsdato;
                        _krepost.proj_hvd_id = _proj_hvd_id;
                        _krepost.art_id = _art_id;
                        _krepost.employee_id = _employee_id;

                        // The ledger entry is written after the finance and VAT postings of the
                        // line and before its counter-posting.
                        if (is_test)
                            add_kreditorposter_row(_krepost, _kreditorposter);
                        else
                            KreditorNettopost(_krepost);

                        // ----- LINIENS MODPOST
                        if (_mtype == "Finans")
                        {
                            // The counter-posting balances the line in the same way as on the
                            // customer side: gross on the collective account, reversed VAT and
                            // reversed net on Mkonto, for a total of 0.
                            _fintrans.BelobRV = _netto_omregnet * -1;
                            _fintrans.BelobVAL = _netto * -1;
                            _fintrans.MomsbelobRV = _moms_omregnet * -1;
                            _fintrans.MomsbelobVAL = _moms * -1;
                            _fintrans.Tekst = _tekst + " (K:" + _kontonr + " B:" + _bilagsnr + ")";
                            switch (_line_post_type)
                            {
                                case "invoice":
                                    _fintrans.doc_type = 4;
                                    break;
                                case "deposit":
                                    break;
                                case "payout":
                                    break;
                                case "credit note":
                                    _fintrans.doc_type = 5;
                                    break;
                                default:
                                    _fintrans.MomsbelobRV = 0;
                                    _fintrans.MomsbelobVAL = 0;
                                    break;
                            }

                            _fintrans.Company = _comp;
                            _fintrans.Dato = _dato;
                            _fintrans.BilagsNr = _bilagsnr;
                            _fintrans.KontoNr = _mkonto;
                            _fintrans.Valuta = _valuta;
                            _fintrans.Kurs = _kurs;
                            _fintrans.TransAkt = _transAktNo;
                            _fintrans.PostType = transtype;
                            _fintrans.PosteringsListeNr = posteringslistenr;
                            _fintrans.Dim = _dim;
                            try { _fintrans.EksterntBilagsNr = _eksternt_bilagsnr; }
                            catch { _fintrans.EksterntBilagsNr = ""; }
                            _fintrans.MomsKode = Momskode;
                            _fintrans.unique_guid = _unique_guid;
                            _fintrans.AppUsers_id = GlobalVar._CurrentUserId;
                            _fintrans.line_post_type = _line_post_type;
                            _fintrans.proj_hvd_id = _proj_hvd_id;
                            _fintrans.art_id = _art_id;
                            _fintrans.employee_id = _employee_id;

                            // This is the last posting of a supplier line. In a real booking the
                            // loop then goes on to the next line, because the block below runs
                            // only in test mode.
                            if (is_test)
                                add_finansposter_row(_fintrans, _finansposter, "netto");
                            else
                                Nettopost(_fintrans);
                        }
                    }

                    // ---------------------- hvis det er test skal bogføringsdataene behandles anderledes end virkelig bogføring!
                    if (is_test)
                    {
                        // ----- LINIENS MODPOST
                        if ((string)_kdpost.Rows[i]["MType"] == "Debitor")
                        {
                            // In test mode a customer counter side gets a finance row on the
                            // collective account of MKonto and a customer ledger row on MKonto
                            // itself.
                            DBFaste _faste = new DBFaste();
                            string _samlenr = _faste.GetDebSamleKonto((string)_kdpost.Rows[i]["MKonto"]);

                            _fintrans.Company = GlobalVar.ActiveId;
                            _fintrans.Dato = (DateTime)_kdpost.Rows[i]["Dato"];
                            _fintrans.BilagsNr = (int)_kdpost.Rows[i]["BilagsNr"];
                            _fintrans.KontoNr = _samlenr;
                            // These fields are read straight from the row with casts instead of
                            // from the normalised locals. Tekst, Valuta, Kurs and Dim must
                            // therefore be non-null and of exactly these types, and the text has
                            // no "(D: B:)" suffix.
                            _fintrans.Tekst = (string)_kdpost.Rows[i]["Tekst"];
                            _fintrans.Valuta = (string)_kdpost.Rows[i]["Valuta"];
                            _fintrans.Kurs = (decimal)_kdpost.Rows[i]["Kurs"];
                            _fintrans.Dim = (string)_kdpost.Rows[i]["Dim"];
                            _fintrans.TransAkt = _transAktNo;
                            _fintrans.PostType = transtype;
                            _fintrans.PosteringsListeNr = posteringslistenr;
                            _fintrans.BelobRV = (decimal)_kdpost.Rows[i]["Belob"] * -1;
                            _fintrans.BelobVAL = (decimal)_kdpost.Rows[i]["Belob"] * -1;
                            _fintrans.MomsbelobRV = 0;
                            _fintrans.MomsbelobVAL = 0;
                            _fintrans.Dim = (string)_kdpost.Rows[i]["Dim"];
                            try { _fintrans.EksterntBilagsNr = (string)_kdpost.Rows[i]["Eksternt_BilagsNr"]; }
                            catch { _fintrans.EksterntBilagsNr = ""; }
                            _fintrans.MomsKode = Momskode;
                            _fintrans.unique_guid = _unique_guid;
                            _fintrans.AppUsers_id = GlobalVar._CurrentUserId;
                            // line_post_type is blanked on these counter rows instead of taken
                            // from the line.
                            _fintrans.line_post_type = "";

                            // is_test is always true inside this block, so only the preview-table
                            // branch ever runs.
                            if (is_test)
                                add_finansposter_row(_fintrans, _finansposter, "netto");
                            else
                                Nettopost(_fintrans);

                            _debpost.company = GlobalVar.ActiveId;
                            _debpost.dato = (DateTime)_kdpost.Rows[i]["Dato"];
                            _debpost.bilagsnr = (int)_kdpost.Rows[i]["BilagsNr"];
                            // kontonr is the counter account itself, while the finance row above
                            // used that account's collective account.
                            _debpost.kontonr = (string)_kdpost.Rows[i]["Mkonto"];
                            _debpost.tekst = (string)_kdpost.Rows[i]["Tekst"];
                            _debpost.valuta = (string)_kdpost.Rows[i]["Valuta"];
                            _debpost.kurs = (decimal)_kdpost.Rows[i]["Kurs"];
                            _debpost.dim = (string)_kdpost.Rows[i]["Dim"];
                            _debpost.belobrv = (decimal)_kdpost.Rows[i]["Belob"] * -1;
                            _debpost.belobval = (decimal)_kdpost.Rows[i]["Belob"] * -1;
                            _debpost.momsbelobrv = 0;
                            _debpost.momsbelobval = 0;
                            _debpost.bilagstype = transtype;
                            // udligningsid is 0 for counter-account ledger rows, unlike main-line
                            // rows, which carry the journal line id.
                            _debpost.udligningsid = 0;
                            _debpost.closed = false;
                            _debpost.TransAkt = _transAktNo;
                            _debpost.MomsKode = Momskode;
                            _debpost.unique_guid = _unique_guid;
                            _debpost.AppUsers_id = GlobalVar._CurrentUserId;

                            // Inside this block only the preview row is added; DebNettopost is not
                            // reached, because is_test is true here.
                            if (is_test)
                                add_debitorposter_row(_debpost, _debitorposter);
                            else
                                DebNettopost(_debpost);
                        }

                        // ----- LINIENS MODPOST
                        if ((string)_kdpost.Rows[i]["MType"] == "Kreditor")
                        {
                            // This is the supplier counterpart of the customer block above. It
                            // uses the supplier collective account of MKonto and adds a supplier
                            // ledger row on MKonto.
                            DBFaste _faste = new DBFaste();
                            string _samlenr = _faste.GetKreSamleKonto((string)_kdpost.Rows[i]["MKonto"]);

                            _fintrans.Company = GlobalVar.ActiveId;
                            _fintrans.Dato = (DateTime)_kdpost.Rows[i]["Dato"];
                            _fintrans.BilagsNr = (int)_kdpost.Rows[i]["BilagsNr"];
                            // The finance row goes to the collective account, and the supplier
                            // ledger row below goes to MKonto.
                            _fintrans.KontoNr = _samlenr;
                            _fintrans.Tekst = (string)_kdpost.Rows[i]["Tekst"];
                            _fintrans.Valuta = (string)_kdpost.Rows[i]["Valuta"];
                            _fintrans.Kurs = (decimal)_kdpost.Rows[i]["Kurs"];
                            _fintrans.PostType = transtype;
                            _fintrans.PosteringsListeNr = posteringslistenr;

                            _fintrans.Dim = (string)_kdpost.Rows[i]["Dim"];
                            _fintrans.TransAkt = _transAktNo;
                            _fintrans.BelobRV = (decimal)_kdpost.Rows[i]["Belob"] * -1;
                            _fintrans.BelobVAL = (decimal)_kdpost.Rows[i]["Belob"] * -1;
                            _fintrans.MomsbelobRV = 0;
                            _fintrans.MomsbelobVAL = 0;
                            _fintrans.Dim = (string)_kdpost.Rows[i]["Dim"];
                            try { _fintrans.EksterntBilagsNr = (string)_kdpost.Rows[i]["Eksternt_BilagsNr"]; }
                            catch { _fintrans.EksterntBilagsNr = ""; }
                            _fintrans.MomsKode = Momskode;
                            _fintrans.unique_guid = _unique_guid;
                            _fintrans.AppUsers_id = GlobalVar._CurrentUserId;
                            _fintrans.line_post_type = "";

                            if (is_test)
                                add_finansposter_row(_fintrans, _finansposter, "netto");
                            else
                                Nettopost(_fintrans);

                            // Like the customer counter row, this entry takes its fields from the
                            // raw row and not from the normalised locals.
                            _krepost.company = GlobalVar.ActiveId;
                            _krepost.dato = (DateTime)_kdpost.Rows[i]["Dato"];
                            _krepost.bilagsnr = (int)_kdpost.Rows[i]["BilagsNr"];
                            _krepost.kontonr = (string)_kdpost.Rows[i]["Mkonto"];
                            _krepost.tekst = (string)_kdpost.Rows[i]["Tekst"];
                            _krepost.valuta = (string)_kdpost.Rows[i]["Valuta"];
                            _krepost.kurs = (decimal)_kdpost.Rows[i]["Kurs"];
                            _krepost.dim = (string)_kdpost.Rows[i]["Dim"];
                            _krepost.belobrv = (decimal)_kdpost.Rows[i]["Belob"] * -1;
                            _krepost.belobval = (decimal)_kdpost.Rows[i]["Belob"] * -1;
                            _krepost.momsbelobrv = 0;
                            _krepost.momsbelobval = 0;
                            _krepost.bilagstype = transtype;
                            _krepost.udligningsid = 0;
                            try { _krepost.krebilagsnr = (string)_kdpost.Rows[i]["Eksternt_BilagsNr"]; }
                            catch { _krepost.krebilagsnr = ""; }
                            _krepost.closed = false;
                            _krepost.TransAkt = _transAktNo;
                            _krepost.MomsKode = Momskode;
                            _krepost.unique_guid = _unique_guid;
                            _krepost.AppUsers_id = GlobalVar._CurrentUserId;

                            // Inside this block only the preview row is added, because is_test is
                            // true here.
                            if (is_test)
                                add_kreditorposter_row(_krepost, _kreditorposter);
                            else
                                KreditorNettopost(_krepost);
                        }
                    }
                }


                // Commit happens once, after every line has been posted. Any exception thrown
                // before this point skips the commit.
                if (is_test == false)
                {
                    // CommitTransAction runs before the wait form is closed. If it throws, control
                    // goes to the catch, which rolls back and closes the form there instead.
                    CommitTransAction();
                    _runWaitForm.settext1("Bogføring  [ 'ok' ]", 500);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                }
                // In test mode _ok becomes true as soon as every preview row was built.
                _ok = true;

            }
            catch (Exception ex)
            {
                // On failure in a real booking the tracked postings are rolled back and the error
                // is logged. The method then returns false. In test mode the exception is
                // swallowed with no log, and the preview tables keep whatever rows were added
                // before the failure.
                if (is_test == false)
                {
                    // RollBackTracking runs before the logging and form calls, so the tracked
                    // postings are undone even if a later call in this block throws.
                    RollBackTracking();
                    // The second argument is the current time with slashes and spaces turned into
                    // underscores and colons removed, so its exact form depends on the current
                    // culture.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Bookingfunc.cs BogførKladde_3 (#BogførKladde_3)", ex, "");
                    _runWaitForm.settext1("Bogføring  [ 'Fejl' ]", 500);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
            }
            
            // The caller gets false both for a failed booking and for a failed preview; only the
            // real-booking path logs the cause.
            return _ok;
        }
    }
}
