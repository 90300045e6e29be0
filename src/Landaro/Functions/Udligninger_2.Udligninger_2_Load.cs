/*
 * Lists one debtor's or creditor's ledger entries in a grid so the user can mark amounts to
 * settle. Load reads the account card and the currency's maximum rounding amount, calls the reset,
 * then has GetData build the grid table with in-memory working columns. The data set and binding
 * source that GetData creates are shared with the counting and summing helpers, which treat a
 * LineMark of "=>" as marked. The constructor only stores its arguments, so the public journal
 * fields must be set before the form loads, because GetData compares them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolTip;
using SplashScreen;

namespace Landaro.Functions
{
    public partial class Udligninger_2 : Form
    {
        // Set by the cash journal before ShowDialog; the chosen amount is read back after.
        public int _kasseKladeLinjeId = 0;
        /// <summary>
        /// Compared by GetData with each journal mark's KasseKladdeId, together with the line id
        /// above, to recognise the journal line that opened this screen.
        /// </summary>
        public int _kasseKladdeId = 0;
        public decimal _beløbTilKasseKladde = 0.00M;

        private string _KontoNummer = "";
        private UdligningsPostType _UdligningsType;
        /// <summary>
        /// When false, every journal mark on an entry locks it, whichever journal it came from.
        /// </summary>
        private bool _FromKladde = false;

        private long _newTransAktId = -1;
        /// <summary>
        /// Rewritten by CountMarkedLines and read when the view is switched, to decide whether the
        /// user must confirm.
        /// </summary>
        private int _linesMarkedCount = 0;
        /// <summary>
        /// Set only as a side effect of SumBelob on the matching settlement column.
        /// </summary>
        private decimal _belobTilUdligningRV = 0.00M;
        private decimal _belobTilUdligningVAL = 0.00M;

        private string _navnFraKartotek = "";
        private string _valutaFraKartotek = "";
        private int _gruppeFraKartotek = -1;
        /// <summary>
        /// Loaded once at Load for the account's currency, or for the standard currency when the
        /// card has none.
        /// </summary>
        private decimal _max_round_amount_valuta = 0.00M;

        /// <summary>
        /// The view currently shown; reverting the radio button reads it back.
        /// </summary>
        private list_status post_status = list_status.open;
        /// <summary>
        /// GetData replaces this data set and the binding source below on every load, so references
        /// to the old ones go stale.
        /// </summary>
        private DataSet _dsKartotekPost = new DataSet();
        private BindingSource _bsKartotekPost = new BindingSource();
        private DataTable _dtUdligninger_2 = new DataTable("Udligninger");
        private DataTable _dtUdligninger_2Kladde = new DataTable("UdlignKladde");

        private CWaitFormSmall _runWaitForm;
        private CellUIElement currentCell;
        private UltraToolTipInfo infoRow;

        public Udligninger_2(string _kontoNr, UdligningsPostType _udligningsType, bool _fromKladde)
        {
            InitializeComponent();

            _KontoNummer = _kontoNr;
            _UdligningsType = _udligningsType;
            _FromKladde = _fromKladde;
        }

        private void Udligninger_2_Load(object sender, EventArgs e)
        {
            using (db_conn conn = new db_conn())
            {
                // Only the lookup differs by type; both card tables must have Navn, Valuta and
                // Gruppe columns.
                DataTable dtKartotek = (_UdligningsType == UdligningsPostType.Kreditor)
                    ? db_creditor_func.get_creditor_by_no(_KontoNummer, conn.da)
                    : db_debitor_func.get_debitor_by_debitor_no(_KontoNummer, conn.da);

                // With no card found, the name stays empty, the group stays -1 and the currency
                // falls back below.
                if (dtKartotek.Rows.Count > 0)
                {
                    DataRow dr = dtKartotek.Rows[0];
                    _navnFraKartotek = dr["Navn"].ToString();
                    _valutaFraKartotek = dr["Valuta"].ToString();
                    // An empty or non-numeric group sets -1 rather than the 0 TryParse leaves.
                    if (!int.TryParse(dr["Gruppe"].ToString(), out _gruppeFraKartotek))
                        _gruppeFraKartotek = -1;
                    // The address columns are read only if the returned table has them.
                    if (dtKartotek.Columns.Contains("Adresse1")) eAdresse1.Text = dr["Adresse1"].ToString();
                    if (dtKartotek.Columns.Contains("Adresse2")) eAdresse2.Text = dr["Adresse2"].ToString();
                }
                if (_valutaFraKartotek == "")
                    _valutaFraKartotek = GlobalVar.ActiveStdValuta;

                // Runs after the fallback, so the lookup uses the currency that is actually in
                // effect.
                _max_round_amount_valuta = db_currency_func.get_currency_max_round_amount(_valutaFraKartotek, conn.da);

                eNavn.Text = _navnFraKartotek;
                lNavnDebitorKreditor.Text = ((_UdligningsType == UdligningsPostType.Kreditor) ? "Kreditor: " : "Debitor: ") + _KontoNummer;
            }

            // Reset comes before loading, in the same order the view switch uses.
            NulstilUdligninger_2();

            post_status = (list_status)Enum.Parse(typeof(list_status), rbShowOpenAll.Value.ToString());
            GetData(0, post_status);
        }

        /// <summary>
        /// Space marks or unmarks the active line, the same as a double click.
        /// </summary>
        private void Udligninger_2_KeyDown(object sender, KeyEventArgs e)
        {
            // Without an active row Space does nothing; Handled keeps the key from the grid's own
            // handling.
            if (e.KeyCode == Keys.Space && gridUdligninger_2.ActiveRow != null)
            {
                DoubleClickRow(gridUdligninger_2.ActiveRow);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Loads the account's entries for the chosen view and adds the working columns: the mark,
        /// the remaining amount after earlier settlements, and the amount to settle now.
        /// "belonging" shows the entries settled together with post_id (or the active line).
        /// </summary>
        private void GetData(int post_id, list_status _status)
        {
            using (db_conn conn = new db_conn())
            {
                bool kreditor = (_UdligningsType == UdligningsPostType.Kreditor);
                DataTable dtPosts = new DataTable();

                // With post_id 0 the active row's id is used, and an id that does not parse gives
                // 0. The open and closed views share one query whose flag is true for closed.
                if (_status == list_status.belonging)
                {
                    if (post_id <= 0 && gridUdligninger_2.ActiveRow != null)
                        int.TryParse(gridUdligninger_2.ActiveRow.Cells["id"].Value.ToString(), out post_id);
                    dtPosts = kreditor ? db_creditorpost_func.get_creditor_posts_belonging(_KontoNummer, post_id, conn.da)
                                       : db_debitorpost_func.get_debitor_posts_belonging(_KontoNummer, post_id, conn.da);
                }
                else if (_status == list_status.all)
                    dtPosts = kreditor ? db_creditorpost_func.get_creditor_posts(_KontoNummer, conn.da)
                                       : db_debitorpost_func.get_debitor_posts(_KontoNummer, conn.da);
                else
                    dtPosts = kreditor ? db_creditorpost_func.get_creditor_post_open(_KontoNummer, _status == list_status.closed, conn.da)
                                       : db_debitorpost_func.get_debitor_posts_open(_KontoNummer, _status == list_status.closed, conn.da);

                // Settlements in force on open entries, and marks made from cash journals.
                _dtUdligninger_2 = DBUdlignFunc.GetUdligningerByKontoType(_KontoNummer, (int)_UdligningsType);
                _dtUdligninger_2.TableName = "Udligninger";
                _dtUdligninger_2Kladde = DBUdlignFunc.GetUdlignKladdeByKontoType(_KontoNummer, (int)_UdligningsType);
                _dtUdligninger_2Kladde.TableName = "UdlignKladde";

                // These columns exist only in memory and are filled for every row in the loop.
                dtPosts.Columns.Add("LineMark", typeof(string));
                dtPosts.Columns.Add("LineMarkKladde", typeof(bool));
                dtPosts.Columns.Add("RestBelobRV", typeof(decimal));
                dtPosts.Columns.Add("RestBelobVAL", typeof(decimal));
                dtPosts.Columns.Add("UdlignBelobRV", typeof(decimal));
                dtPosts.Columns.Add("UdlignBelobVAL", typeof(decimal));

                foreach (DataRow row in dtPosts.Rows)
                {
                    // A null Closed is set to false so that the bool cast further down cannot
                    // fail.
                    if (row["Closed"] == DBNull.Value) row["Closed"] = false;
                    // A value that does not parse counts as 0.
                    decimal belobRV = 0.00M; decimal.TryParse(row["BelobRV"].ToString(), out belobRV);
                    decimal belobVAL = 0.00M; decimal.TryParse(row["BelobVAL"].ToString(), out belobVAL);

                    decimal udlagtRV = 0.00M;
                    decimal udlagtVAL = 0.00M;
                    // If the settlement table has no PostRef column, nothing is subtracted and the
                    // remaining amount equals the full amount.
                    if (_dtUdligninger_2.Columns.Contains("PostRef"))
                    {
                        // Example: an entry of 1000 with settlements of 300 and 200 gives 500
                        // settled, a remaining amount of 500 and the mark "<=del=>".
                        DataRow[] udl = _dtUdligninger_2.Select("PostRef = " + row["id"]);
                        foreach (DataRow u in udl)
                        {
                            // These direct casts need non-null decimal columns in the settlement
                            // table.
                            udlagtRV += (decimal)u["BelobRV"];
                            udlagtVAL += (decimal)u["BelobVAL"];
                        }
                    }

                    bool kladdeMark = false;
                    if (_dtUdligninger_2Kladde.Columns.Contains("PostRefId"))
                    {
                        // A mark from the journal line this screen was opened from may be redone.
                        foreach (DataRow k in _dtUdligninger_2Kladde.Select("PostRefId = " + row["id"]))
                        {
                            // Only a mark from the very journal and line this screen came from,
                            // when opened from a journal, is left out.
                            if (!_FromKladde || Convert.ToInt64(k["KasseKladdeId"]) != _kasseKladdeId || Convert.ToInt64(k["KasseKladdeLineId"]) != _kasseKladeLinjeId)
                                kladdeMark = true;
                        }
                    }

                    bool closed = (bool)row["Closed"];
                    // Closed rows get no mark and a remaining amount of 0.
                    row["LineMark"] = (!closed && (udlagtRV != 0.00M || udlagtVAL != 0.00M)) ? "<=del=>" : "";
                    row["LineMarkKladde"] = kladdeMark;
                    row["RestBelobRV"] = closed ? 0.00M : belobRV - udlagtRV;
                    row["RestBelobVAL"] = closed ? 0.00M : belobVAL - udlagtVAL;
                    row["UdlignBelobRV"] = 0.00M;
                    row["UdlignBelobVAL"] = 0.00M;
                }
                // Makes the computed columns the baseline, so a later RejectChanges returns to
                // these values instead of removing them.
                dtPosts.AcceptChanges();

                _dsKartotekPost = new DataSet();
                _dsKartotekPost.Tables.Add(dtPosts);
                _bsKartotekPost = new BindingSource(_dsKartotekPost, dtPosts.TableName);
                // Rebinding replaces the whole grid content, so any marks made before are lost.
                gridUdligninger_2.DataSource = _bsKartotekPost;
            }
        }

        /// <summary>
        /// The number of lines marked "=>", also kept in _linesMarkedCount.
        /// </summary>
        private string CountMarkedLines()
        {
            // Only an exact "=>" counts; partly settled "<=del=>" rows do not.
            _linesMarkedCount = 0;
            foreach (DataRow row in _dsKartotekPost.Tables[0].Rows)
            {
                if (row["LineMark"].ToString() == "=>")
                    _linesMarkedCount++;
            }
            // The last format digit is 0, so zero shows as "0"; 1234 shows as "1,234" where the
            // culture's group separator is a comma.
            return _linesMarkedCount.ToString("###,###,###,##0");
        }

        /// <summary>
        /// The sum of a column over the marked lines, as shown in the total boxes.
        /// </summary>
        private string SumBelob(string _column)
        {
            decimal sum = 0.00M;
            foreach (DataRow row in _dsKartotekPost.Tables[0].Rows)
            {
                if (row["LineMark"].ToString() == "=>")
                    sum += (decimal)row[_column];
            }
            // Other columns are summed and shown without being stored.
            if (_column == "UdlignBelobRV") _belobTilUdligningRV = sum;
            else if (_column == "UdlignBelobVAL") _belobTilUdligningVAL = sum;
            return sum.ToString("###,###,###,##0.00");
        }

        /// <summary>
        /// The sum of a column over an entry's settlement records.
        /// </summary>
        private decimal SumUdlignetPostId(string _column, DataTable _dtUdlignetPost)
        {
            // A null or non-numeric cell adds 0.
            decimal sum = 0.00M;
            foreach (DataRow row in _dtUdlignetPost.Rows)
            {
                decimal belob = 0.00M;
                decimal.TryParse(row[_column].ToString(), out belob);
                sum += belob;
            }
            return sum;
        }

        /// <summary>
        /// True when the double click is on the "Udlign VAL." cell, which opens the partial
        /// settlement instead of toggling the mark.
        /// </summary>
        private bool tjekActiveCell(UltraGridRow _thisRow)
        {
            // Gives false when no cell is active or the active cell belongs to another row.
            return gridUdligninger_2.ActiveCell != null && gridUdligninger_2.ActiveCell.Row == _thisRow && gridUdligninger_2.ActiveCell.Column.Key == "UdlignBelobVAL";
        }
    }
}
