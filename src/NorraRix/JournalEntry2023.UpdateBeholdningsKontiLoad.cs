/*
 * Fills the journal form's holdings panel and settles customer and supplier items for posted
 * journal lines. For each account row in a holdings table, UpdateBeholdningsKontiLoad works out a
 * fiscal-year opening balance. For foreign-currency accounts it may convert a second balance using
 * the rate from the in-memory currency list. It adds the debit and credit movements found in the
 * first table of _dsKasseKladde and writes start, movement and end balances into numbered controls
 * inside ultraGroupBox1, coloured by sign. UpdateBeholdningsKontiFaste appends up to nine fixed
 * accounts, taken from the first settings row, to _dtBeholdningsKonti with the KontoNr and
 * KontoUseTxt columns the display method reads. DoUdligning walks journal lines, inserts
 * settlement rows under a fresh TransAkt per line, closes or reopens the referenced posts and
 * deletes the used settlement drafts.
 */
using Infragistics.Win;

using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

using System.Data.SqlClient;

using ToolLib;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities.EF;
using System.Resources;

namespace NorraRix
{
    /// <summary>
    /// Summary description for JournalEntry.
    /// </summary>
    public partial class JournalEntry2023 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Row index i is paired with controls whose names end in i + 1, so row 0 drives tbSaldoO1,
        /// lKtoNr1, l_Start1, l_Bev1 and l_Efter1. A row with no control of that suffix is still
        /// computed but shows nothing. An empty table changes nothing on the form, and the header
        /// labels keep whatever visibility they had. Controls are only ever shown here, never
        /// hidden, so slots filled by an earlier call with more rows stay visible.
        /// </summary>
        private void UpdateBeholdningsKontiLoad(System.Data.DataTable _thisBeholdningsKonti)
        {
            DBFinansposter DbEditFP = new DBFinansposter();
            if (_thisBeholdningsKonti.Rows.Count > 0)
            {
                // One connection is opened for the whole loop, and its data adapter db.da is
                // shared by every balance query below. It is disposed when the loop ends.
                using (var db = new db_conn(this.Name))
                {
                    // The three column headers are shown only when there is at least one account
                    // row to list under them.
                    l_Konti.Visible = true;
                    l_Saldo.Visible = true;
                    l_StartSaldi.Visible = true;
                    for (int i = 0; i < _thisBeholdningsKonti.Rows.Count; i++)
                    {
                        string kontoNr = _thisBeholdningsKonti.Rows[i]["KontoNr"].ToString();
                        string valuta = GlobalVar.ActiveStdValuta;
                        // The account's own currency takes precedence; an empty result means no
                        // currency is set on the account, and the standard currency is used
                        // instead.
                        valuta = GetFinanskontoValuta(kontoNr);
                        if (valuta == "")
                            valuta = GlobalVar.ActiveStdValuta;
                        // startsaldo is what the l_Start label shows and the base of the end
                        // balance; startsaldo_ref is only used for the foreign-currency conversion
                        // below.
                        decimal startsaldo = 0.00m;
                        decimal startsaldo_ref = 0.00m;
                        // For an account in the standard currency, the opening balance is taken as
                        // returned for the FromYear to ToYear range, with both dates cut to
                        // midnight.
                        if (valuta == GlobalVar.ActiveStdValuta)
                        {
                            startsaldo = db_finance_poster_func.GetKontoSaldo(kontoNr, Convert.ToDateTime(GlobalVar.FromYear).Date,
                                Convert.ToDateTime(GlobalVar.ToYear).Date, true, valuta, db.da);
                        }
                        else
                        {
                            // The same balance query is run for a foreign-currency account. Its
                            // result is kept unless the conversion further down replaces it.
                            startsaldo = db_finance_poster_func.GetKontoSaldo(kontoNr, Convert.ToDateTime(GlobalVar.FromYear).Date,
                                Convert.ToDateTime(GlobalVar.ToYear).Date, true, valuta, db.da);

                            // kurs is read as a rate per 100 units, since it is divided by 100
                            // before use. A missing currency list or an unknown currency gives
                            // 100, which converts one to one. An empty list leaves kurs at 0, and
                            // a Kurs value that does not parse also gives 0; either case skips the
                            // conversion.
                            decimal kurs = 0.00m;

                            if (InMemoryLists.Currencies() != null)
                            {
                                if (InMemoryLists.Currencies().Count() > 0)
                                {
                                    VALUTA valutaRow = InMemoryLists.Currencies().FirstOrDefault(x => x.Valuta == valuta);
                                    if (valutaRow != null)
                                        decimal.TryParse(valutaRow.Kurs.ToString(), out kurs);
                                    else
                                        kurs = 100.00m;
                                }
                            }
                            else
                                kurs = 100.00m;

                            startsaldo_ref = 0.00m;
                            // The second query uses the same account, range and currency, but
                            // passes the dates without cutting them to midnight. Its result is
                            // only used if it is non-zero.
                            startsaldo_ref = db_finance_poster_func.GetKontoSaldo_not_valuta(kontoNr, Convert.ToDateTime(GlobalVar.FromYear),
                                Convert.ToDateTime(GlobalVar.ToYear), true, valuta, db.da);

                            // Conversion happens only when the second balance is non-zero and a
                            // positive rate was found. Otherwise startsaldo keeps the value from
                            // the first query. The information box appears once per such account
                            // each time the panel is loaded.
                            if (startsaldo_ref != 0.00m && kurs > 0.00m)
                            {
                                LandaroMessageBox.Show("Konto [" + kontoNr + "] indeholder poster i anden valuta!" +
                                    "\n\n" + "Kurs fra valutakartotek [" + kurs.ToString() + "] er brugt til omregning!",
                                    "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                // The second balance is divided by kurs/100 and rounded half away
                                // from zero to two decimals. It then replaces the first balance
                                // rather than being added to it. Example: 1000.00 with kurs 745
                                // gives 1000 / 7.45 = 134.2281…, shown as 134.23.
                                startsaldo_ref = Math.Round(startsaldo_ref / (kurs / 100.00m), 2, System.MidpointRounding.AwayFromZero);
                                startsaldo = startsaldo_ref;
                            }
                        }

                        decimal beMoevet = 0.00m;

                        // Debit and credit totals for this account and currency come from the
                        // journal's first table and are simply added. Any sign convention between
                        // the two therefore rests with GetSaldiFromTable.
                        beMoevet = GetSaldiFromTable(_dsKasseKladde.Tables[0], kontoNr, "debit", valuta);
                        beMoevet += GetSaldiFromTable(_dsKasseKladde.Tables[0], kontoNr, "kredit", valuta);
                        // Every control in the group box is scanned for every account row, and
                        // each control is matched purely by its name and suffix.
                        foreach (Control c in ultraGroupBox1.Controls)
                        {
                            if (c is Infragistics.Win.Misc.UltraLabel || c is Infragistics.Win.UltraWinEditors.UltraTextEditor)
                            {
                                if (c is Infragistics.Win.UltraWinEditors.UltraTextEditor)
                                {
                                    // The text editor shows the account's display name.
                                    if (c.Name == "tbSaldoO" + (i + 1).ToString())
                                    {
                                        string navn = "";
                                        // A non-empty KontoUseTxt from the holdings row overrides
                                        // the name looked up from the account register. kontoNr is
                                        // passed by ref, so if the lookup changes it, the
                                        // account-number label shows the changed value when that
                                        // label is visited later in this scan.
                                        if (_thisBeholdningsKonti.Rows[i]["KontoUseTxt"].ToString() != "")
                                        {
                                            navn = _thisBeholdningsKonti.Rows[i]["KontoUseTxt"].ToString();
                                        }
                                        else
                                        {                                           
                                            navn = GetFinanskontoNavn(ref kontoNr);
                                        }

                                        // Names are cut to their first 30 characters; a
                                        // 42-character name keeps characters 0 to 29.
                                        if (navn.Length > 30)
                                        {
                                            string tempnavn = navn;
                                            navn = "";
                                            navn = tempnavn.Substring(0, 30);
                                        }

                                        c.Text = navn;
                                        ((Infragistics.Win.UltraWinEditors.UltraTextEditor)c).Appearance.BackColor = Color.Silver;
                                        ((Infragistics.Win.UltraWinEditors.UltraTextEditor)c).Appearance.BackColorDisabled = Color.Silver;
                                        // The editor is only made visible when there is a name to
                                        // show. An empty name leaves its visibility as it was.
                                        if (c.Text != "")
                                        {
                                            c.Visible = true;
                                        }
                                    }
                                }
                                else if (c is Infragistics.Win.Misc.UltraLabel)
                                {
                                    // The account-number label always becomes visible for a row
                                    // that exists, even if its name editor stayed hidden.
                                    if (c.Name == "lKtoNr" + (i + 1).ToString())
                                    {
                                        c.Text = kontoNr;
                                        c.Visible = true;
                                    }
                                    else if (c.Name == "l_Start" + (i + 1).ToString())
                                    {
                                        // The balance is formatted by ToString with thousands
                                        // separators and two decimals under the current culture.
                                        // The outer {0:F2} receives a string and leaves it as is.
                                        // Example: -1234.5 becomes -1,234.50 in an en-US culture.
                                        string str = string.Format("{0:F2}", startsaldo.ToString("#,##0.00"));
                                        c.Text = str;
                                        // The colour is chosen from the formatted text, not from
                                        // the number. A minus sign gives red, an exact zero gives
                                        // black, and anything else gives green. The disabled
                                        // colour is set to match so a disabled label looks the
                                        // same.
                                        if (str.Contains("-"))
                                        {
                                            ((Infragistics.Win.Misc.UltraLabel)c).Appearance.ForeColor = Color.Red;
                                            ((Infragistics.Win.Misc.UltraLabel)c).Appearance.ForeColorDisabled = Color.Red;
                                        }
                                        else if (startsaldo == 0.00m)
                                        {
                                            ((Infragistics.Win.Misc.UltraLabel)c).Appearance.ForeColor = Color.Black;
                                            ((Infragistics.Win.Misc.UltraLabel)c).Appearance.ForeColorDisabled = Color.Black;
                                        }
                                        else
                                        {
                                            ((Infragistics.Win.Misc.UltraLabel)c).Appearance.ForeColor = Color.Green;
                                            ((Infragistics.Win.Misc.UltraLabel)c).Appearance.ForeColorDisabled = Color.Green;
                                        }
                                        c.Visible = true;
                                    }
                                    else if (c.Name == "l_Bev" + (i + 1).ToString())
                                    {
                                        // The movement label uses the same formatting and red,
                                        // black or green colouring as the opening balance.
                                        string str = string.Format("{0:F2}", beMoevet.ToString("#,##0.00"));
                                        c.Text = str;
                                        if (str.Contains("-"))
                                        {
                                            ((Infragistics.Win.Misc.UltraLabel)c).Appearance.ForeColor = Color.Red;
                                            ((Infragistics.Win.Misc.UltraLabel)c).Appearance.ForeColorDisabled = Color.Red;
                                        }
                                        else if (beMoevet == 0.00m)
                                        {
                                            ((Infragistics.Win.Misc.UltraLabel)c).Appearance.ForeColor = Color.Black;
                                            ((Infragistics.Win.Misc.UltraLabel)c).Appearance.ForeColorDisabled = Color.Black;
                                        }
                                        else
                                        {
                                            ((Infragistics.Win.Misc.UltraLabel)c).Appearance.ForeColor = Color.Green;
                                            ((Infragistics.Win.Misc.UltraLabel)c).Appearance.ForeColorDisabled = Color.Green;
                                        }
                                        c.Visible = true;
                                    }
                                    else if (c.Name == "l_Efter" + (i + 1).ToString())
                                    {
                                        // The end balance is opening balance plus movement.
                                        // Example: 1,000.00 opening and -1,250.00 movement give
                                        // -250.00, shown in red.
                                        decimal _saldo = startsaldo + beMoevet;
                                        string str = string.Format("{0:F2}", _saldo.ToString("#,##0.00"));
                                        c.Text = str;
                                        if (str.Contains("-"))
                                        {
                                            ((Infragistics.Win.Misc.UltraLabel)c).Appearance.ForeColor = Color.Red;
                                            ((Infragistics.Win.Misc.UltraLabel)c).Appearance.ForeColorDisabled = Color.Red;
                                        }
                                        else if (_saldo == 0.00m)
                                        {
                                            ((Infragistics.Win.Misc.UltraLabel)c).Appearance.ForeColor = Color.Black;
                                            ((Infragistics.Win.Misc.UltraLabel)c).Appearance.ForeColorDisabled = Color.Black;
                                        }
                                        else
                                        {
                                            ((Infragistics.Win.Misc.UltraLabel)c).Appearance.ForeColor = Color.Green;
                                            ((Infragistics.Win.Misc.UltraLabel)c).Appearance.ForeColorDisabled = Color.Green;
                                        }
                                        c.Visible = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only the first row of _dtBeholdningsKontiFaste is read, as slots UserDef1 to UserDef10
        /// with matching UserTxt captions. Each non-empty slot becomes a row in _dtBeholdningsKonti
        /// tied to current_id. The table is not cleared first, so calling this twice appends the
        /// same accounts again.
        /// </summary>
        private void UpdateBeholdningsKontiFaste()
        {
            // cntr is checked before it is incremented, so at most nine rows are added. The tenth
            // slot is only used if one of the first nine was empty.
            int cntr = 0;
            if (_dtBeholdningsKontiFaste.Rows.Count != 0)
            {
                // Empty slots are skipped without using up one of the nine places.
                if (_dtBeholdningsKontiFaste.Rows[0]["UserDef1"].ToString() != "" && cntr < 9)
                {
                    cntr++;
                    var r = _dtBeholdningsKonti.NewRow();
                    r["KladdeId"] = current_id;
                    r["KontoNr"] = _dtBeholdningsKontiFaste.Rows[0]["UserDef1"];
                    r["KontoUseTxt"] = _dtBeholdningsKontiFaste.Rows[0]["UserTxt1"];
                    _dtBeholdningsKonti.Rows.Add(r);
                    // AcceptChanges after each add marks the row Unchanged, so the table records
                    // no pending insert for these rows.
                    _dtBeholdningsKonti.AcceptChanges();
                }
                if (_dtBeholdningsKontiFaste.Rows[0]["UserDef2"].ToString() != "" && cntr < 9)
                {
                    cntr++;
                    var r = _dtBeholdningsKonti.NewRow();
                    r["KladdeId"] = current_id;
                    r["KontoNr"] = _dtBeholdningsKontiFaste.Rows[0]["UserDef2"];
                    r["KontoUseTxt"] = _dtBeholdningsKontiFaste.Rows[0]["UserTxt2"];
                    _dtBeholdningsKonti.Rows.Add(r);
                    _dtBeholdningsKonti.AcceptChanges();
                }
                if (_dtBeholdningsKontiFaste.Rows[0]["UserDef3"].ToString() != "" && cntr < 9)
                {
                    cntr++;
                    var r = _dtBeholdningsKonti.NewRow();
                    r["KladdeId"] = current_id;
                    r["KontoNr"] = _dtBeholdningsKontiFaste.Rows[0]["UserDef3"];
                    r["KontoUseTxt"] = _dtBeholdningsKontiFaste.Rows[0]["UserTxt3"];
                    _dtBeholdningsKonti.Rows.Add(r);
                    _dtBeholdningsKonti.AcceptChanges();
                }
                if (_dtBeholdningsKontiFaste.Rows[0]["UserDef4"].ToString() != "" && cntr < 9)
                {
                    cntr++;
                    var r = _dtBeholdningsKonti.NewRow();
                    r["KladdeId"] = current_id;
                    r["KontoNr"] = _dtBeholdningsKontiFaste.Rows[0]["UserDef4"];
                    r["KontoUseTxt"] = _dtBeholdningsKontiFaste.Rows[0]["UserTxt4"];
                    _dtBeholdningsKonti.Rows.Add(r);
                    _dtBeholdningsKonti.AcceptChanges();
                }
                if (_dtBeholdningsKontiFaste.Rows[0]["UserDef5"].ToString() != "" && cntr < 9)
                {
                    cntr++;
                    var r = _dtBeholdningsKonti.NewRow();
                    r["KladdeId"] = current_id;
                    r["KontoNr"] = _dtBeholdningsKontiFaste.Rows[0]["UserDef5"];
                    r["KontoUseTxt"] = _dtBeholdningsKontiFaste.Rows[0]["UserTxt5"];
                    _dtBeholdningsKonti.Rows.Add(r);
                    _dtBeholdningsKonti.AcceptChanges();
                }
                if (_dtBeholdningsKontiFaste.Rows[0]["UserDef6"].ToString() != "" && cntr < 9)
                {
                    cntr++;
                    var r = _dtBeholdningsKonti.NewRow();
                    r["KladdeId"] = current_id;
                    r["KontoNr"] = _dtBeholdningsKontiFaste.Rows[0]["UserDef6"];
                    r["KontoUseTxt"] = _dtBeholdningsKontiFaste.Rows[0]["UserTxt6"];
                    _dtBeholdningsKonti.Rows.Add(r);
                    _dtBeholdningsKonti.AcceptChanges();
                }
                if (_dtBeholdningsKontiFaste.Rows[0]["UserDef7"].ToString() != "" && cntr < 9)
                {
                    cntr++;
                    var r = _dtBeholdningsKonti.NewRow();
                    r["KladdeId"] = current_id;
                    r["KontoNr"] = _dtBeholdningsKontiFaste.Rows[0]["UserDef7"];
                    r["KontoUseTxt"] = _dtBeholdningsKontiFaste.Rows[0]["UserTxt7"];
                    _dtBeholdningsKonti.Rows.Add(r);
                    _dtBeholdningsKonti.AcceptChanges();
                }
                if (_dtBeholdningsKontiFaste.Rows[0]["UserDef8"].ToString() != "" && cntr < 9)
                {
                    cntr++;
                    var r = _dtBeholdningsKonti.NewRow();
                    r["KladdeId"] = current_id;
                    r["KontoNr"] = _dtBeholdningsKontiFaste.Rows[0]["UserDef8"];
                    r["KontoUseTxt"] = _dtBeholdningsKontiFaste.Rows[0]["UserTxt8"];
                    _dtBeholdningsKonti.Rows.Add(r);
                    _dtBeholdningsKonti.AcceptChanges();
                }
                if (_dtBeholdningsKontiFaste.Rows[0]["UserDef9"].ToString() != "" && cntr < 9)
                {
                    cntr++;
                    var r = _dtBeholdningsKonti.NewRow();
                    r["KladdeId"] = current_id;
                    r["KontoNr"] = _dtBeholdningsKontiFaste.Rows[0]["UserDef9"];
                    r["KontoUseTxt"] = _dtBeholdningsKontiFaste.Rows[0]["UserTxt9"];
                    _dtBeholdningsKonti.Rows.Add(r);
                    _dtBeholdningsKonti.AcceptChanges();
                }
                // The tenth slot is the only one that can be cut off by the nine-row cap: with
                // slots 1 to 9 all filled, cntr is already 9 here.
                if (_dtBeholdningsKontiFaste.Rows[0]["UserDef10"].ToString() != "" && cntr < 9)
                {
                    cntr++;
                    var r = _dtBeholdningsKonti.NewRow();
                    r["KladdeId"] = current_id;
                    r["KontoNr"] = _dtBeholdningsKontiFaste.Rows[0]["UserDef10"];
                    r["KontoUseTxt"] = _dtBeholdningsKontiFaste.Rows[0]["UserTxt10"];
                    _dtBeholdningsKonti.Rows.Add(r);
                    _dtBeholdningsKonti.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Settles customer and supplier items for each journal line in _dtKaldde that has
        /// settlement draft rows, then deletes those drafts. Returns true only when every line went
        /// through without an exception. Any exception is logged and yields false.
        /// </summary>
        private bool DoUdligning(DataTable _dtKaldde, SqlDataAdapter da, SqlConnection cn)
        {
            bool _OK = false;

            // _transAkt is reset to -1 for every journal line at the top of the loop. Each line
            // that has settlement drafts therefore draws its own new TransAkt from the number
            // series.
            long _transAkt = -1;

            try
            {
                // One empty table shaped like Udligninger is reused for all lines and cleared per
                // line. Rows pile up within a line, but each insert passes the last index and a
                // count of one, so only the row just added is written.
                DataTable _dtUdligninger = db_get_empty_tables_func.get_empty_table(da, "Udligninger");

                foreach (DataRow dr in _dtKaldde.Rows)
                {
                    _transAkt = -1;
                    _dtUdligninger.Clear();
                    
                    // Lines whose DType is neither "Debitor" nor "Kreditor" match no branch and
                    // are skipped; the default value here is never used for them.
                    UdligningsPostType _postType = UdligningsPostType.DEBITOR;
                    
                    if (dr["DType"].ToString() == "Debitor")
                    {
                        _postType = UdligningsPostType.DEBITOR;
                        // Drafts are looked up by line id and journal id. int.Parse throws on a
                        // non-numeric id, which ends the whole run through the catch below with
                        // false.
                        DataTable _dtUdligningKladde2 = db_udlign_func.get_udlign_kladde_by_line(int.Parse(dr["id"].ToString()), int.Parse(dr["KladdeId"].ToString()), da);
                        
                        // A line without drafts writes nothing and draws no TransAkt. A line with
                        // drafts has its drafts deleted after all of them are processed.
                        if (_dtUdligningKladde2.Rows.Count > 0)
                        {
                            //Ny TransAkt

                            if (_transAkt == -1)
                                _transAkt = db_no_serie_func.Get_Next_TransAkt(da);

                            // Posts tied to this journal line through the settlement id are
                            // fetched, but only the first one is settled. It is closed with its
                            // own full BelobRV.
                            DataTable _dtDebitorUdlign = db_debitorpost_func.get_debitor_posts_by_udlignings_id(int.Parse(dr["id"].ToString()), da);
                                if (_dtDebitorUdlign.Rows.Count > 0)
                                {
                                    UdlignPost udlIn = new UdlignPost();
                                    udlIn.company = GlobalVar.ActiveId;
                                    udlIn.postType = (int)_postType;
                                    udlIn.kontoNr = _dtDebitorUdlign.Rows[0]["KontoNr"].ToString();
                                    udlIn.transAkt = _transAkt;
                                    udlIn.dato = DateTime.Now;
                                    // The direct decimal casts throw if a column holds DBNull or
                                    // another type, and the exception aborts the whole method.
                                    udlIn.belobrv = (decimal)_dtDebitorUdlign.Rows[0]["BelobRV"];
                                    udlIn.belobval = (decimal)_dtDebitorUdlign.Rows[0]["BelobVAL"];
                                    udlIn.ophaevet = false;
                                    udlIn.postRef = Convert.ToInt64(_dtDebitorUdlign.Rows[0]["id"].ToString());

                                    DataRow drUdligning = _dtUdligninger.NewRow();
                                    drUdligning["Company"] = udlIn.company;
                                    drUdligning["PostType"] = udlIn.postType;
                                    drUdligning["KontoNr"] = udlIn.kontoNr;
                                    drUdligning["TransAkt"] = udlIn.transAkt;
                                    drUdligning["Dato"] = udlIn.dato;
                                    drUdligning["BelobRV"] = udlIn.belobrv;
                                    drUdligning["BelobVAL"] = udlIn.belobval;
                                    drUdligning["Ophaevet"] = udlIn.ophaevet;
                                    drUdligning["PostRef"] = udlIn.postRef;
                                    _dtUdligninger.Rows.Add(drUdligning);
                                    _dtUdligninger.AcceptChanges();
                                    //Indsæt udlignings post i udligningstabel
                                    int _result = DbFunctionsAll.DoInsert_WOC(_dtUdligninger, _dtUdligninger.Rows.Count - 1, 1, true, cn);
                                    decimal _tmpAmount = 0.00m;
                                    decimal.TryParse(_dtDebitorUdlign.Rows[0]["BelobRV"].ToString(), out _tmpAmount);

                                    // The post is closed only when the insert reported rows
                                    // written. The close call's return value does not change the
                                    // flow.
                                    if (_result > 0)
                                    {
                                        if (db_udlign_func.close_or_open_debitor_record_by_udligning(Convert.ToInt32(_dtDebitorUdlign.Rows[0]["id"].ToString()), true, _tmpAmount, da, cn))
                                        {
                                               
                                        }
                                    }
                                }

                                // Each draft row becomes a settlement row under the same TransAkt,
                                // pointing at the post named by PostRefId.
                                foreach (DataRow dr2 in _dtUdligningKladde2.Rows)
                                {
                                            UdlignPost udlIn = new UdlignPost();
                                            udlIn.company = GlobalVar.ActiveId;
                                            udlIn.postType = (int)_postType;
                                            udlIn.kontoNr = dr2["KontoNr"].ToString();
                                            udlIn.transAkt = _transAkt;
                                            udlIn.dato = DateTime.Now;
                                            udlIn.belobrv = (decimal)dr2["BelobRV"];
                                            udlIn.belobval = (decimal)dr2["BelobVAL"];
                                            udlIn.ophaevet = false;
                                            udlIn.postRef = Convert.ToInt64(dr2["PostRefId"].ToString());

                                            DataRow drUdligning = _dtUdligninger.NewRow();
                                            drUdligning["Company"] = udlIn.company;
                                            drUdligning["PostType"] = udlIn.postType;
                                            drUdligning["KontoNr"] = udlIn.kontoNr;
                                            drUdligning["TransAkt"] = udlIn.transAkt;
                                            drUdligning["Dato"] = udlIn.dato;
                                            drUdligning["BelobRV"] = udlIn.belobrv;
                                            drUdligning["BelobVAL"] = udlIn.belobval;
                                            drUdligning["Ophaevet"] = udlIn.ophaevet;
                                            drUdligning["PostRef"] = udlIn.postRef;
                                            _dtUdligninger.Rows.Add(drUdligning);
                                            _dtUdligninger.AcceptChanges();
                                            //Indsæt udlignings post i udligningstabel
                                            int _result = DbFunctionsAll.DoInsert_WOC(_dtUdligninger, _dtUdligninger.Rows.Count - 1, 1, true, cn);
                                            // The amount written back to the post is this draft's
                                            // BelobRV plus what the post already had settled.
                                            // Example: 200.00 already settled and a 300.00 draft
                                            // give 500.00.
                                            decimal _tmp = 0.00m;
                                            decimal.TryParse(udlIn.belobrv.ToString(), out _tmp);

                                            // A PostRefId that does not parse leaves _postId at 0,
                                            // although the Convert.ToInt64 call above would
                                            // already have thrown on it.
                                            int _postId = 0;
                                            int.TryParse(dr2["PostRefId"].ToString(), out _postId);
                                            DataTable dtTmp = db_debitorpost_func.get_debitor_post_by_id(_postId, da);

                                            decimal _tmpAmount = 0.00m;

                                            // If the post is not found, only the draft amount is
                                            // passed on.
                                            if (dtTmp.Rows.Count > 0)
                                            {
                                                decimal.TryParse(dtTmp.Rows[0]["UdlignetBelobRV"].ToString(), out _tmpAmount);
                                                _tmp += _tmpAmount;
                                            }

                                            // ClosePost decides whether the post is closed or kept
                                            // open; either way the accumulated amount is recorded.
                                            if (_result > 0)
                                            {
                                                if ((bool)dr2["ClosePost"])
                                                {
                                                    if (db_udlign_func.close_or_open_debitor_record_by_udligning(_postId, true, _tmp, da, cn))
                                                    {
                                                    }
                                                }
                                                else
                                                {
                                                    if (db_udlign_func.close_or_open_debitor_record_by_udligning(_postId, false, _tmp, da, cn))
                                                    {
                                                    }
                                                }
                                            }
                                }
                            
                            //Slet udlignings kladden
                            db_udlign_func.delete_udligningkladde_marked_from_kladde(long.Parse(dr["KladdeId"].ToString()),
                                long.Parse(dr["id"].ToString()), da, cn);
                        }
                    }
                    else if (dr["DType"].ToString() == "Kreditor")
                    {
                        // The supplier branch mirrors the customer branch step by step, using the
                        // creditor post tables and close calls.
                        _postType = UdligningsPostType.KREDITOR;

                        DataTable _dtUdligningKladde2 = db_udlign_func.get_udlign_kladde_by_line(int.Parse(dr["id"].ToString()), int.Parse(dr["KladdeId"].ToString()), da);

                        if (_dtUdligningKladde2.Rows.Count > 0)
                        {
                            //Ny TransAkt

                            if (_transAkt == -1)
                                _transAkt = db_no_serie_func.Get_Next_TransAkt(da);

                            // As on the customer side, only the first linked supplier post is
                            // settled, closed with its full BelobRV.
                            DataTable _dtCreditorUdlign = db_creditorpost_func.get_creditor_posts_by_udlignings_id(int.Parse(dr["id"].ToString()), da);
                            if (_dtCreditorUdlign.Rows.Count > 0)
                            {
                                UdlignPost udlIn = new UdlignPost();
                                udlIn.company = GlobalVar.ActiveId;
                                udlIn.postType = (int)_postType;
                                udlIn.kontoNr = _dtCreditorUdlign.Rows[0]["KontoNr"].ToString();
                                udlIn.transAkt = _transAkt;
                                udlIn.dato = DateTime.Now;
                                udlIn.belobrv = (decimal)_dtCreditorUdlign.Rows[0]["BelobRV"];
                                udlIn.belobval = (decimal)_dtCreditorUdlign.Rows[0]["BelobVAL"];
                                udlIn.ophaevet = false;
                                udlIn.postRef = Convert.ToInt64(_dtCreditorUdlign.Rows[0]["id"].ToString());

                                DataRow drUdligning = _dtUdligninger.NewRow();
                                drUdligning["Company"] = udlIn.company;
                                drUdligning["PostType"] = udlIn.postType;
                                drUdligning["KontoNr"] = udlIn.kontoNr;
                                drUdligning["TransAkt"] = udlIn.transAkt;
                                drUdligning["Dato"] = udlIn.dato;
                                drUdligning["BelobRV"] = udlIn.belobrv;
                                drUdligning["BelobVAL"] = udlIn.belobval;
                                drUdligning["Ophaevet"] = udlIn.ophaevet;
                                drUdligning["PostRef"] = udlIn.postRef;
                                _dtUdligninger.Rows.Add(drUdligning);
                                _dtUdligninger.AcceptChanges();
                                //Indsæt udlignings post i udligningstabel
                                int _result = DbFunctionsAll.DoInsert_WOC(_dtUdligninger, _dtUdligninger.Rows.Count - 1, 1, true, cn);
                                // The amount is taken from udlIn.belobrv, which holds the same
                                // BelobRV the customer branch reads straight from the row.
                                decimal _tmpAmount = 0.00m;
                                decimal.TryParse(udlIn.belobrv.ToString(), out _tmpAmount);

                                if (_result > 0)
                                {
                                    if (db_udlign_func.close_or_open_creditor_record_by_udligning(Convert.ToInt32(_dtCreditorUdlign.Rows[0]["id"].ToString()), true, _tmpAmount, da, cn))
                                    {

                                    }
                                }
                            }

                            // Each supplier draft row is inserted and its post closed or left
                            // open, with the same amount rule as for customers.
                            foreach (DataRow dr2 in _dtUdligningKladde2.Rows)
                            {
                                UdlignPost udlIn = new UdlignPost();
                                udlIn.company = GlobalVar.ActiveId;
                                udlIn.postType = (int)_postType;
                                udlIn.kontoNr = dr2["KontoNr"].ToString();
                                udlIn.transAkt = _transAkt;
                                udlIn.dato = DateTime.Now;
                                udlIn.belobrv = (decimal)dr2["BelobRV"];
                                udlIn.belobval = (decimal)dr2["BelobVAL"];
                                udlIn.ophaevet = false;
                                udlIn.postRef = Convert.ToInt64(dr2["PostRefId"].ToString());

                                DataRow drUdligning = _dtUdligninger.NewRow();
                                drUdligning["Company"] = udlIn.company;
                                drUdligning["PostType"] = udlIn.postType;
                                drUdligning["KontoNr"] = udlIn.kontoNr;
                                drUdligning["TransAkt"] = udlIn.transAkt;
                                drUdligning["Dato"] = udlIn.dato;
                                drUdligning["BelobRV"] = udlIn.belobrv;
                                drUdligning["BelobVAL"] = udlIn.belobval;
                                drUdligning["Ophaevet"] = udlIn.ophaevet;
                                drUdligning["PostRef"] = udlIn.postRef;
                                _dtUdligninger.Rows.Add(drUdligning);
                                _dtUdligninger.AcceptChanges();
                                //Indsæt udlignings post i udligningstabel
                                int _result = DbFunctionsAll.DoInsert_WOC(_dtUdligninger, _dtUdligninger.Rows.Count - 1, 1, true, cn);
                                // The amount passed on is the draft amount plus the post's
                                // UdlignetBelobRV when the post is found.
                                decimal _tmp = 0.00m;
                                decimal.TryParse(udlIn.belobrv.ToString(), out _tmp);

                                int _postId = 0;
                                int.TryParse(dr2["PostRefId"].ToString(), out _postId);
                                DataTable dtTmp = db_creditorpost_func.get_creditor_post_by_id(_postId, da);

                                decimal _tmpAmount = 0.00m;

                                if (dtTmp.Rows.Count > 0)
                                {
                                    decimal.TryParse(dtTmp.Rows[0]["UdlignetBelobRV"].ToString(), out _tmpAmount);
                                    _tmp += _tmpAmount;
                                }

                                // The close or open call only runs when the settlement row was
                                // inserted.
                                if (_result > 0)
                                {
                                    if ((bool)dr2["ClosePost"])
                                    {
                                        if (db_udlign_func.close_or_open_creditor_record_by_udligning(_postId, true, _tmp, da, cn))
                                        {
                                        }
                                    }
                                    else
                                    {
                                        if (db_udlign_func.close_or_open_creditor_record_by_udligning(_postId, false, _tmp, da, cn))
                                        {
                                        }
                                    }
                                }
                            }

                            //Slet udlignings kladden
                            db_udlign_func.delete_udligningkladde_marked_from_kladde(long.Parse(dr["KladdeId"].ToString()),
                                long.Parse(dr["id"].ToString()), da, cn);
                        }
                    }
                }

                // True is reached only after every line has been handled. An exception part way
                // leaves the inserts, closings and deletions of earlier lines in place, since
                // nothing here rolls them back.
                _OK = true;
            }
            catch (Exception ex)
            {
                // The log entry's second argument is the current time as text, with slashes and
                // spaces turned into underscores and colons removed. Its exact form follows the
                // current culture.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "JournalEntry2023.cs DoUdligning (#DoUdligning)", ex, "");
                _OK = false;
            }

            return _OK;
        }

    }
}   
