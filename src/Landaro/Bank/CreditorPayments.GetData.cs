/*
 * Loads creditors and their open postings from the database into one DataSet, works out which
 * creditors and postings go into a payment proposal, and lets the user turn the selected postings
 * into a bank payment file and a cash journal. GetData fills the shared _dsCreditor with a
 * Kreditor table and a Krepost table, adds working columns to both, and links them with a
 * relation. It then computes balances and a payment method per posting, drops creditors that
 * should not appear, and binds both grids. buBeregn_Click reads the Krepost table that GetData
 * built, picks a bank-specific file generator from the chosen format, and then may create the
 * journal. GetPurchTable depends on _dtPurchTable, which GetData reloads for each creditor before
 * its postings are examined.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using Landaro.Functions;
using Landaro.DAL;
using Landaro.BusinessLogic;
using Landaro.Utilities;

namespace Landaro.Bank
{
    public partial class CreditorPayments : Form
    {
        /// <summary>
        /// Rebuilds every field the form works on from scratch, so calling it again, as
        /// buReset_Click does, throws away all selections and edits made in the grids since the
        /// last load.
        /// </summary>
        private void GetData()
        {
            // The connection's data adapter is only used for the two creditor queries below. It is
            // released when the using block ends, after the grids have been rebound.
            using (db_conn conn = new db_conn())
            {
                // Clears the names of any previously produced bank file and journal, so that a
                // reload can never be mistaken for a finished run.
                _fileName = "";
                _kladdeName = "";

                _dsCreditor = new DataSet();

                _bsCreditor = new BindingSource();
                _bsCreditorPoster = new BindingSource();

                // Everything after the Tables.Add calls looks the two tables up by the names
                // Kreditor and Krepost. The relation also needs KreditorNr on the creditor table
                // and KontoNr on the posting table, so the fetched tables must carry those names
                // and columns.
                _dtCreditor = db_creditor_func.get_bank_creditors(conn.da);
                _dtCreditorPoster = db_creditor_func.get_bank_creditorsLines(conn.da);  

                // The columns added from here on are not in the fetched data. They hold values the
                // form computes or the user edits. Each one allows DBNull and, except PayDate, has
                // a default, so the rows already loaded and any later new rows start with false,
                // 0, 0.00 or an empty string.
                DataColumn dc = new DataColumn("MakeThisDebitor");
                dc.DataType = typeof(bool);
                dc.DefaultValue = false;
                dc.AllowDBNull = true;
                _dtCreditor.Columns.Add(dc);

                // DebSaldo and ForfaldenDebSaldo receive the total and the overdue balance that
                // the posting loop below computes for each creditor.
                dc = new DataColumn("DebSaldo");
                dc.DataType = typeof(decimal);
                dc.DefaultValue = 0.00M;
                dc.AllowDBNull = true;
                _dtCreditor.Columns.Add(dc);

                dc = new DataColumn("ForfaldenDebSaldo");
                dc.DataType = typeof(decimal);
                dc.DefaultValue = 0.00M;
                dc.AllowDBNull = true;
                _dtCreditor.Columns.Add(dc);

                // Betalingsform holds an integer payment-method code per posting. The loop below
                // sets it to 0 for positive or zero amounts and to the creditor's proposal setting
                // for negative amounts. The posting grid shows it through the cbBetalingsform
                // value list.
                dc = new DataColumn("Betalingsform");
                dc.DataType = typeof(int);
                dc.DefaultValue = 0;
                dc.AllowDBNull = true;
                _dtCreditorPoster.Columns.Add(dc);

                // MakeThisCreditorLine is the tick the user sets in the posting grid to select a
                // posting; it is the one column there whose activation is set to AllowEdit.
                dc = new DataColumn("MakeThisCreditorLine");
                dc.DataType = typeof(bool);
                dc.DefaultValue = false;
                dc.AllowDBNull = true;
                _dtCreditorPoster.Columns.Add(dc);

                dc = new DataColumn("PayBelobVAL");
                dc.DataType = typeof(decimal);
                dc.DefaultValue = 0.00M;
                dc.AllowDBNull = true;
                _dtCreditorPoster.Columns.Add(dc);

                dc = new DataColumn("PayBelobRV");
                dc.DataType = typeof(decimal);
                dc.DefaultValue = 0.00M;
                dc.AllowDBNull = true;
                _dtCreditorPoster.Columns.Add(dc);

                dc = new DataColumn("PayText");
                dc.DataType = typeof(string);
                dc.DefaultValue = "";
                dc.AllowDBNull = true;
                _dtCreditorPoster.Columns.Add(dc);

                // PayDate gets no default, so its cells start as DBNull rather than a date.
                dc = new DataColumn("PayDate");
                dc.DataType = typeof(DateTime);
                dc.AllowDBNull = true;
                _dtCreditorPoster.Columns.Add(dc);

                dc = new DataColumn("FIK_ID");
                dc.DataType = typeof(string);
                dc.DefaultValue = "";
                dc.AllowDBNull = true;
                _dtCreditorPoster.Columns.Add(dc);

                dc = new DataColumn("BankOcrLinje");
                dc.DataType = typeof(bool);
                dc.DefaultValue = false;
                dc.AllowDBNull = true;
                _dtCreditorPoster.Columns.Add(dc);

                dc = new DataColumn("BankOcrArtId");
                dc.DataType = typeof(int);
                dc.DefaultValue = 0;
                dc.AllowDBNull = true;
                _dtCreditorPoster.Columns.Add(dc);

                dc = new DataColumn("BankCreditorNoOCR");
                dc.DataType = typeof(string);
                dc.DefaultValue = "";
                dc.AllowDBNull = true;
                _dtCreditorPoster.Columns.Add(dc);

                dc = new DataColumn("BankRegNr");
                dc.DataType = typeof(string);
                dc.DefaultValue = "";
                dc.AllowDBNull = true;
                _dtCreditorPoster.Columns.Add(dc);

                dc = new DataColumn("BankKontoNr");
                dc.DataType = typeof(string);
                dc.DefaultValue = "";
                dc.AllowDBNull = true;
                _dtCreditorPoster.Columns.Add(dc);

                dc = new DataColumn("BankIBAN");
                dc.DataType = typeof(string);
                dc.DefaultValue = "";
                dc.AllowDBNull = true;
                _dtCreditorPoster.Columns.Add(dc);

                dc = new DataColumn("BankSWITFT");
                dc.DataType = typeof(string);
                dc.DefaultValue = "";
                dc.AllowDBNull = true;
                _dtCreditorPoster.Columns.Add(dc);

                dc = new DataColumn("BankNavn");
                dc.DataType = typeof(string);
                dc.DefaultValue = "";
                dc.AllowDBNull = true;
                _dtCreditorPoster.Columns.Add(dc);

                dc = new DataColumn("MakeCreditorLineIsOk");
                dc.DataType = typeof(bool);
                dc.DefaultValue = false;
                dc.AllowDBNull = true;
                _dtCreditorPoster.Columns.Add(dc);

                dc = new DataColumn("ErrorText");
                dc.DataType = typeof(string);
                dc.DefaultValue = "";
                dc.AllowDBNull = true;
                _dtCreditorPoster.Columns.Add(dc);

                dc = new DataColumn("pay_together");
                dc.DataType = typeof(string);
                dc.DefaultValue = "";
                dc.AllowDBNull = true;
                _dtCreditorPoster.Columns.Add(dc);

                _dsCreditor.Tables.Add(_dtCreditor);
                _dsCreditor.Tables.Add(_dtCreditorPoster);
                
                // After this AcceptChanges every loaded row is Unchanged. Because of that, Delete
                // in the loop below only marks a row as Deleted instead of removing it from the
                // Rows collection at once, and the foreach over that collection can keep running.
                _dsCreditor.AcceptChanges();

                // The creditor binding source points at the DataSet with member Kreditor, so it
                // walks the creditor table and its current row decides which postings the child
                // binding source exposes.
                _bsCreditor.DataSource = _dsCreditor;
                _bsCreditor.DataMember = "Kreditor";

                // The last argument turns off constraint creation, so postings whose KontoNr
                // matches no creditor are allowed to exist. Those orphans are removed further down
                // once the unwanted creditors are gone.
                _relCreditorPoster = new DataRelation("Rel_Kreditor_Poster", _dsCreditor.Tables["Kreditor"].Columns["KreditorNr"], _dsCreditor.Tables["Krepost"].Columns["KontoNr"], false);
                _relCreditorPoster.Nested = true;
                _dsCreditor.Relations.Add(_relCreditorPoster);

                // Chaining the posting binding source to the creditor binding source through the
                // relation name makes it list only the postings of the currently selected
                // creditor.
                _bsCreditorPoster.DataSource = _bsCreditor;
                _bsCreditorPoster.DataMember = "Rel_Kreditor_Poster";

                // Keeps a creditor only when its proposal setting means include in all proposals,
                // it has at least one posting, and the computed total balance is not zero. Every
                // other creditor row is marked deleted.
                foreach (DataRow drCreditor in _dsCreditor.Tables["Kreditor"].Rows)
                {
                    BetalingsForslagKreditor fokreditor = 0;
                    fokreditor = BetalingsForslagKreditor.Inkludere_i_alle_forslag;
                    int tempFokreditor = 1;

                    // TryParse writes 0 to its out argument when parsing fails, so the starting
                    // value 1 is not kept. A DBNull or non-numeric BankForslag becomes enum value
                    // 0 after the cast.
                    int.TryParse(drCreditor["BankForslag"].ToString(), out tempFokreditor);

                    fokreditor = (BetalingsForslagKreditor)tempFokreditor;

                    if (fokreditor == BetalingsForslagKreditor.Inkludere_i_alle_forslag)
                    {
                        // The child rows come through the relation by matching KreditorNr to
                        // KontoNr; an empty array means the creditor has nothing to pay and is
                        // dropped.
                        DataRow[] drKreditorPosteringer = drCreditor.GetChildRows("Rel_Kreditor_Poster");
                        if (drKreditorPosteringer.Length > 0)
                        {
                            decimal debStatus = 0.00M;
                            decimal debForfaldenStatus = 0.00M;

                            string kreditorNumber = drCreditor["KreditorNr"].ToString();
                            
                            // Replaces the shared purchase table with the one for this creditor,
                            // so that GetPurchTable below searches only this creditor's purchase
                            // documents.
                            _dtPurchTable = DBPurchFunc.GetPurchTable_ByKreditorNo(kreditorNumber);

                            // The default of 1 is kept only when BankPaymentProposals is DBNull. A
                            // non-null value that does not parse becomes 0, because TryParse
                            // zeroes the out argument on failure.
                            int bankForslag = 1;
                            if (drCreditor["BankPaymentProposals"] != System.DBNull.Value)
                                int.TryParse(drCreditor["BankPaymentProposals"].ToString(), out bankForslag);

                            foreach (DataRow drPoster in drKreditorPosteringer)
                            {
                                // The row's index in Krepost is used to write Betalingsform back
                                // through the table. drPoster refers to the same row, so either
                                // path changes the same cell.
                                int rownumber = _dsCreditor.Tables["Krepost"].Rows.IndexOf(drPoster);

                                decimal tempBelobVAL = 0.00M;
                                // An unparseable amount reads as 0 and therefore falls into the
                                // zero-or-positive branches, which set Betalingsform to 0.
                                decimal.TryParse(drPoster["BelobVAL"].ToString(), out tempBelobVAL);

                                string bilagsType = drPoster["BilagsType"].ToString();
                                int bilagsNr = 0;
                                int.TryParse(drPoster["BilagsNr"].ToString(), out bilagsNr);

                                // Only voucher types L and K get a payment method here; postings
                                // of any other type keep the Betalingsform value the column
                                // already holds. For both types, only a negative amount gets the
                                // creditor's proposal setting, and a zero or positive amount gets
                                // 0.
                                if (bilagsType == "L")
                                {
                                    if (tempBelobVAL < 0)
                                    {
                                        // For an L posting, the purchase document with the same
                                        // BilagsNr is looked up. When that document is flagged as
                                        // a bank OCR line, the payment method becomes 3 instead of
                                        // the creditor's setting.
                                        DataRow drpurchaseCreditor = GetPurchTable(bilagsNr);
                                        if (drpurchaseCreditor != null)
                                        {
                                            bool bankOcrLinje = false;
                                            // bool.TryParse accepts only text such as True or
                                            // False, so a DBNull flag reads as an empty string and
                                            // counts as false.
                                            bool.TryParse(drpurchaseCreditor["BankOcrLinje"].ToString(), out bankOcrLinje);
                                            if (bankOcrLinje)
                                            {
                                                bankForslag = 3;
                                            }
                                        }

                                        _dsCreditor.Tables["Krepost"].Rows[rownumber]["Betalingsform"] = bankForslag;
                                    }
                                    else if (tempBelobVAL >= 0)
                                    {
                                        _dsCreditor.Tables["Krepost"].Rows[rownumber]["Betalingsform"] = 0;
                                    }
                                }
                                else if (bilagsType == "K")
                                {
                                    if (tempBelobVAL < 0)
                                    {
                                        _dsCreditor.Tables["Krepost"].Rows[rownumber]["Betalingsform"] = bankForslag;
                                    }
                                    else if (tempBelobVAL >= 0)
                                    {
                                        _dsCreditor.Tables["Krepost"].Rows[rownumber]["Betalingsform"] = 0;
                                    }
                                }

                                DateTime drDate;
                                DateTime.TryParse(drPoster["Dato"].ToString(), out drDate);

                                decimal tempBelobValPost = 0.00M;
                                decimal.TryParse(drPoster["BelobVAL"].ToString(), out tempBelobValPost);

                                // Both amounts are negated before the subtraction, so each posting
                                // adds UdlignetBelobRV minus BelobVAL to the balance. For example,
                                // BelobVAL -1000 with UdlignetBelobRV -400 gives 1000 - 400 = 600.
                                tempBelobValPost = tempBelobValPost * (-1);

                                decimal udlignetValPost = 0.00M;
                                decimal.TryParse(drPoster["UdlignetBelobRV"].ToString(), out udlignetValPost);
                                udlignetValPost = udlignetValPost * (-1);

                                // The total balance sums every posting of the creditor, whether it
                                // is due, not yet due or closed.
                                debStatus = debStatus + (tempBelobValPost - udlignetValPost);

                                DateTime drDuebyDate;
                                DateTime.TryParse(drPoster["Forfaldsdato"].ToString(), out drDuebyDate);

                                // A failed parse leaves DateTime.MinValue, which is what this
                                // comparison tests, so a missing due date falls back to the
                                // posting date. If Dato is also unparseable, the date stays at
                                // MinValue, which is before today, so the posting counts as
                                // overdue.
                                if (drDuebyDate == new DateTime(1, 1, 1, 0, 0, 0, 0))
                                {
                                    drDuebyDate = drDate;
                                }

                                bool drPayClose = false;
                                // A Closed value that is DBNull or not True or False reads as
                                // false, so such a posting is treated as open.
                                bool.TryParse(drPoster["Closed"].ToString(), out drPayClose);

                                // A posting is overdue when its due date is today or earlier and
                                // it is not closed. With due date yesterday, BelobVAL -500 and
                                // nothing settled, it adds 500 to ForfaldenDebSaldo and also 500
                                // to DebSaldo.
                                if ((drDuebyDate <= DateTime.Today) && (!drPayClose))
                                {
                                    debForfaldenStatus = debForfaldenStatus + (tempBelobValPost - udlignetValPost);
                                }
                            }
                            drCreditor["DebSaldo"] = debStatus;
                            drCreditor["ForfaldenDebSaldo"] = debForfaldenStatus;

                            // A creditor whose postings net to exactly zero is dropped; any
                            // non-zero balance, positive or negative, keeps the creditor row.
                            if (debStatus != 0.00M)
                            {

                            }
                            else
                            {
                                drCreditor.Delete();
                            }
                        }
                        else
                        {
                            drCreditor.Delete();
                        }
                    }
                    else
                    {
                        drCreditor.Delete();
                    }
                }

                _dsCreditor.EndInit();
                // This AcceptChanges physically removes the creditor rows marked deleted above and
                // commits the computed Betalingsform values and balances. From here on, their
                // postings have no parent row.
                _dsCreditor.AcceptChanges();

                // Pushes any pending cell edit in the creditor grid to its data source before the
                // posting table is pruned and the grids are rebound.
                gridDebitor.UpdateData();

                // Marks as deleted every posting whose KontoNr no longer matches a remaining
                // creditor. This covers postings of removed creditors and postings that never had
                // one. Rows are Unchanged here, so Delete again only marks them and the foreach is
                // not disturbed.
                foreach (DataRow drCreditorLine in _dsCreditor.Tables["Krepost"].Rows)
                {
                    DataRow drCreditorParent = drCreditorLine.GetParentRow("Rel_Kreditor_Poster");
                    if (drCreditorParent == null)
                    {
                        drCreditorLine.Delete();
                    }
                }

                _dsCreditor.EndInit();
                _dsCreditor.AcceptChanges();

                // Binding happens only after both pruning passes, so the grids never show removed
                // rows. An empty data member means each grid takes its list directly from its
                // binding source.
                gridDebitor.SetDataBinding(_bsCreditor, "");
                gridPoster.SetDataBinding(_bsCreditorPoster, "");
            }
        }

        /// <summary>
        /// Returns the DataTable.Compute sum of one column over the rows that match a filter
        /// expression, for example column PayBelobVAL with filter MakeThisCreditorLine = true. When
        /// no row matches, Compute returns DBNull, whose text does not parse, so the result is 0.
        /// An invalid column name or filter raises an exception that is caught, and the result is
        /// also 0. A zero result therefore does not tell an empty match apart from a failure.
        /// </summary>
        public decimal SumCollunmInDataTable(string _collunmName, DataTable _dtSum, string _where)
        {
            decimal _sumCollunm = 0.00M;

            try
            {
                object sumObject;

                // The column name is placed into the aggregate text as it stands, so a name that
                // the expression syntax cannot read on its own makes Compute throw and the method
                // return 0.
                sumObject = _dtSum.Compute("Sum(" + _collunmName + ")", _where);

                _sumCollunm = 0.00M;
                decimal.TryParse(sumObject.ToString(), out _sumCollunm);
            }
            catch
            {
                _sumCollunm = 0.00M;
            }

            return _sumCollunm;
        }

        /// <summary>
        /// Sets up the posting grid. Every column is first hidden and given a filter, then a fixed
        /// list of columns is made visible one by one, with bandColPos giving each the next display
        /// position starting at 1. Any column not named below stays hidden. To add a visible
        /// column, insert a block with its own increment so the later positions shift along.
        /// </summary>
        private void gridPoster_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int bandColPos = 0;

            gridPoster.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            gridPoster.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            
            gridPoster.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            // Extended row selection lets the user select several rows, while a cell click selects
            // the cell rather than entering edit mode.
            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.CellSelect;

            UltraGridBand Band = e.Layout.Bands[0];

            // Hiding every column first means the grid shows only the columns listed below,
            // whatever else the posting table carries.
            for (int i = 0; i <= Band.Columns.Count - 1; i++)
            {
                Band.Columns[i].Hidden = true;
                GridFilter.CreateFilter(Band.Columns[i]);
            }
            bandColPos = bandColPos + 1;
            // The selection tick column is the one shown column here that is explicitly made
            // editable.
            Band.Columns["MakeThisCreditorLine"].Style = ColumnStyle.Default;
            Band.Columns["MakeThisCreditorLine"].CellDisplayStyle = CellDisplayStyle.FullEditing;
            Band.Columns["MakeThisCreditorLine"].Header.Caption = "#"; 
            Band.Columns["MakeThisCreditorLine"].CellActivation = Activation.AllowEdit;
            Band.Columns["MakeThisCreditorLine"].Width = 40;
            Band.Columns["MakeThisCreditorLine"].Header.VisiblePosition = bandColPos;
            Band.Columns["MakeThisCreditorLine"].Hidden = false;
            Band.Columns["MakeThisCreditorLine"].CellAppearance.TextHAlign = HAlign.Center;

            bandColPos = bandColPos + 1;
            Band.Columns["Dato"].Header.Caption = "Dato";
            Band.Columns["Dato"].Width = 80;
            Band.Columns["Dato"].Header.VisiblePosition = bandColPos;
            Band.Columns["Dato"].Hidden = false;
            Band.Columns["Dato"].CellAppearance.TextHAlign = HAlign.Right;

            bandColPos = bandColPos + 1;
            Band.Columns["Forfaldsdato"].Header.Caption = "Forfald";
            Band.Columns["Forfaldsdato"].Width = 80;
            Band.Columns["Forfaldsdato"].Header.VisiblePosition = bandColPos;
            Band.Columns["Forfaldsdato"].Hidden = false;
            Band.Columns["Forfaldsdato"].CellAppearance.TextHAlign = HAlign.Right;

            bandColPos = bandColPos + 1;
            Band.Columns["BilagsNr"].Header.Caption = "BilagsNr";
            Band.Columns["BilagsNr"].Width = 60;
            Band.Columns["BilagsNr"].Header.VisiblePosition = bandColPos;
            Band.Columns["BilagsNr"].Hidden = false;
            Band.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Center;

            bandColPos = bandColPos + 1;
            Band.Columns["KreBilagsNr"].Header.Caption = "Eks.BNr.";
            Band.Columns["KreBilagsNr"].Width = 60;
            Band.Columns["KreBilagsNr"].Header.VisiblePosition = bandColPos;
            Band.Columns["KreBilagsNr"].Hidden = false;
            Band.Columns["KreBilagsNr"].CellAppearance.TextHAlign = HAlign.Center;

            bandColPos = bandColPos + 1;
            Band.Columns["Tekst"].Header.Caption = "Tekst";
            Band.Columns["Tekst"].Width = 200;
            Band.Columns["Tekst"].Header.VisiblePosition = bandColPos;
            Band.Columns["Tekst"].Hidden = false;
            Band.Columns["Tekst"].CellAppearance.TextHAlign = HAlign.Left;

            bandColPos = bandColPos + 1;
            // Betalingsform stores an integer code. The cbBetalingsform value list turns that code
            // into display text, and the column is disabled, so the user can see the method but
            // cannot change it in the grid.
            Band.Columns["Betalingsform"].Style = ColumnStyle.Default;
            Band.Columns["Betalingsform"].CellDisplayStyle = CellDisplayStyle.FullEditing;
            Band.Columns["Betalingsform"].Hidden = false;
            Band.Columns["Betalingsform"].Header.VisiblePosition = bandColPos;
            Band.Columns["Betalingsform"].Header.Caption = "Betalingsform";
            Band.Columns["Betalingsform"].ValueList = cbBetalingsform;
            Band.Columns["Betalingsform"].Width = 100;
            Band.Columns["Betalingsform"].CellAppearance.TextHAlign = HAlign.Right;
            Band.Columns["Betalingsform"].CellActivation = Activation.Disabled;

            bandColPos = bandColPos + 1;
            Band.Columns["BelobVAL"].Header.Caption = "Beløb";
            Band.Columns["BelobVAL"].Width = 70;
            Band.Columns["BelobVAL"].Header.VisiblePosition = bandColPos;
            Band.Columns["BelobVAL"].Hidden = false;
            // In .NET custom formats, a separate negative section shows the value without its own
            // minus sign. This format therefore flips the sign on display: BelobVAL -1000 shows as
            // 1,000.00 and 500 shows as -500.00. UdlignetBelobRV below uses the same format.
            Band.Columns["BelobVAL"].Format = "-#,##0.00;#,##0.00;#,##0.00";
            Band.Columns["BelobVAL"].CellAppearance.TextHAlign = HAlign.Center;

            bandColPos = bandColPos + 1;
            Band.Columns["PayBelobVAL"].Header.Caption = "Betal VAL";
            Band.Columns["PayBelobVAL"].Width = 80;
            Band.Columns["PayBelobVAL"].Header.VisiblePosition = bandColPos;
            Band.Columns["PayBelobVAL"].Hidden = false;
            Band.Columns["PayBelobVAL"].Format = "#,##0.00;#,-##0.00;#,##0.00";
            Band.Columns["PayBelobVAL"].CellAppearance.TextHAlign = HAlign.Center;

            bandColPos = bandColPos + 1;
            Band.Columns["PayText"].Header.Caption = "Betalingstekst";
            Band.Columns["PayText"].Width = 200;
            Band.Columns["PayText"].Header.VisiblePosition = bandColPos;
            Band.Columns["PayText"].Hidden = false;
            Band.Columns["PayText"].CellAppearance.TextHAlign = HAlign.Left;

            bandColPos = bandColPos + 1;
            Band.Columns["Valuta"].Header.Caption = "Valuta";
            Band.Columns["Valuta"].Width = 40;
            Band.Columns["Valuta"].Header.VisiblePosition = bandColPos;
            Band.Columns["Valuta"].Hidden = false;
            Band.Columns["Valuta"].CellAppearance.TextHAlign = HAlign.Left;

            bandColPos = bandColPos + 1;
            Band.Columns["Kurs"].Header.Caption = "Kurs";
            Band.Columns["Kurs"].Width = 40;
            Band.Columns["Kurs"].Header.VisiblePosition = bandColPos;
            Band.Columns["Kurs"].Hidden = false;
            Band.Columns["Kurs"].Format = "#,##0.00";
            Band.Columns["Kurs"].CellAppearance.TextHAlign = HAlign.Left;

            bandColPos = bandColPos + 1;
            Band.Columns["UdlignetBelobRV"].Header.Caption = "Udlign";
            Band.Columns["UdlignetBelobRV"].Width = 70;
            Band.Columns["UdlignetBelobRV"].Header.VisiblePosition = bandColPos;
            Band.Columns["UdlignetBelobRV"].Hidden = false;
            Band.Columns["UdlignetBelobRV"].Format = "-#,##0.00;#,##0.00;#,##0.00";
            Band.Columns["UdlignetBelobRV"].CellAppearance.TextHAlign = HAlign.Center;

            bandColPos = bandColPos + 1;
            // ErrorText is shown so that messages written into the posting rows after loading can
            // be read next to the posting.
            Band.Columns["ErrorText"].Header.Caption = "fejltekst";
            Band.Columns["ErrorText"].Width = 200;
            Band.Columns["ErrorText"].Header.VisiblePosition = bandColPos;
            Band.Columns["ErrorText"].Hidden = false;
            Band.Columns["ErrorText"].CellAppearance.TextHAlign = HAlign.Left;

            bandColPos = bandColPos + 1;
            // pay_together and MakeCreditorLineIsOk are shown but disabled, so their values can
            // only come from code, not from the user.
            Band.Columns["pay_together"].Style = ColumnStyle.Default;
            Band.Columns["pay_together"].CellDisplayStyle = CellDisplayStyle.FullEditing;
            Band.Columns["pay_together"].Header.Caption = "S";
            Band.Columns["pay_together"].CellActivation = Activation.Disabled;
            Band.Columns["pay_together"].Width = 40;
            Band.Columns["pay_together"].Header.VisiblePosition = bandColPos;
            Band.Columns["pay_together"].Hidden = false;
            Band.Columns["pay_together"].CellAppearance.TextHAlign = HAlign.Left;

            bandColPos = bandColPos + 1;
            Band.Columns["MakeCreditorLineIsOk"].Style = ColumnStyle.Default;
            Band.Columns["MakeCreditorLineIsOk"].CellDisplayStyle = CellDisplayStyle.FullEditing;
            Band.Columns["MakeCreditorLineIsOk"].Header.Caption = "Ok";
            Band.Columns["MakeCreditorLineIsOk"].CellActivation = Activation.Disabled;
            Band.Columns["MakeCreditorLineIsOk"].Width = 40;
            Band.Columns["MakeCreditorLineIsOk"].Header.VisiblePosition = bandColPos;
            Band.Columns["MakeCreditorLineIsOk"].Hidden = false;
            Band.Columns["MakeCreditorLineIsOk"].CellAppearance.TextHAlign = HAlign.Center;
            
            ultragrid.set_grid_override_settings(gridPoster, true, true, true, false, null, null);
        }

        /// <summary>
        /// Produces the bank payment file and, if the user agrees, the cash journal. The first word
        /// of the selected bank format chooses one of four generators, BEC, Nordea, Jyske or SDC,
        /// and all four branches then follow the same steps. The generator must return true and set
        /// _fileName. After a Yes answer, CreateKasseKladde must return true and set _kladdeName,
        /// and only then is the form closed. A format text with none of these prefixes does
        /// nothing.
        /// </summary>
        private void buBeregn_Click(object sender, EventArgs e)
        {
            try
            {
                // Both names are cleared first, so a name left over from an earlier run cannot
                // make the checks below report success, and the journal button stays disabled
                // until a new file exists.
                _fileName = "";
                _kladdeName = "";
                buDanKladde.Enabled = false;

                if (cbBankFormat.Text.StartsWith("BEC"))
                {
                    if (CreatePosterToTableBEC(_dsCreditor.Tables["Krepost"]))
                    {
                        // A generator that returns true but leaves _fileName empty counts as a
                        // failure and gets the same error message as a false result.
                        if (_fileName != "")
                        {
                            _kladdeName = "";
                            // Yes creates the journal at once and closes the form when it
                            // succeeds. No keeps the form open with the journal button enabled, so
                            // the user can correct payments and run it again.
                            if (MessageBox.Show("Bankbetalings er dannet " + _fileName + 
                                "\n\nVil du danne betalingskladde nu?" + 
                                "\n\nJa=Kassekladde dannes og dette skærmbillde lukkes!" + 
                                "\nNej=Så har du mulighed for at rette/tilføje betalinger, samt danne bankfil/kladde igen!",
                                "www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // The journal is built from the same Krepost table that the file
                                // was made from, so both use the same selected postings.
                                if (CreateKasseKladde(_dsCreditor.Tables["Krepost"]))
                                {
                                    if (_kladdeName != "")
                                    {
                                        MessageBox.Show("Betalingskladde " + _kladdeName + " er oprettet!" +
                                                        "\nBankfil " + _fileName + " er dannet.", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                        this.Close();
                                    }
                                    else
                                    {
                                        MessageBox.Show("Betalingskladde fejlede!" +
                                                        "\nBankfil kunne ikke dannes.", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Betalingskladde fejlede!" +
                                                    "\nBankfil kunne ikke dannes.", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                // Enabling the journal button only on the No answer lets the user
                                // create the journal later from the file just produced.
                                buDanKladde.Enabled = true;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Betalingskladde fejlede!" +
                                            "\nBankfil kunne ikke dannes.", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Betalingskladde fejlede!" +
                                        "\nBankfil kunne ikke dannes.", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (cbBankFormat.Text.StartsWith("Nordea"))
                {
                    if (CreatePosterToTableNordea(_dsCreditor.Tables["Krepost"]))
                    {
                        if (_fileName != "")
                        {
                            _kladdeName = "";
                            if (MessageBox.Show("Bankbetalings er dannet " + _fileName + 
                                "\n\nVil du danne betalingskladde nu?" + 
                                "\n\nJa=Kassekladde dannes og dette skærmbillde lukkes!" + 
                                "\nNej=Så har du mulighed for at rette/tilføje betalinger, samt danne bankfil/kladde igen!",
                                "www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                if (CreateKasseKladde(_dsCreditor.Tables["Krepost"]))
                                {
                                    if (_kladdeName != "")
                                    {
                                        MessageBox.Show("Betalingskladde " + _kladdeName + " er oprettet!" +
                                                        "\nBankfil " + _fileName + " er dannet.", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                        this.Close();
                                    }
                                    else
                                    {
                                        MessageBox.Show("Betalingskladde fejlede!" +
                                                        "\nBankfil kunne ikke dannes.", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Betalingskladde fejlede!" +
                                                    "\nBankfil kunne ikke dannes.", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                buDanKladde.Enabled = true;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Betalingskladde fejlede!" +
                                            "\nBankfil kunne ikke dannes.", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Betalingskladde fejlede!" +
                                        "\nBankfil kunne ikke dannes.", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (cbBankFormat.Text.StartsWith("Jyske"))
                {
                    if (CreatePosterToTableJyske(_dsCreditor.Tables["Krepost"]))
                    {
                        if (_fileName != "")
                        {
                            _kladdeName = "";
                            if (MessageBox.Show("Bankbetalings er dannet " + _fileName +
                                "\n\nVil du danne betalingskladde nu?" +
                                "\n\nJa=Kassekladde dannes og dette skærmbillde lukkes!" +
                                "\nNej=Så har du mulighed for at rette/tilføje betalinger, samt danne bankfil/kladde igen!",
                                "www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                if (CreateKasseKladde(_dsCreditor.Tables["Krepost"]))
                                {
                                    if (_kladdeName != "")
                                    {
                                        MessageBox.Show("Betalingskladde " + _kladdeName + " er oprettet!" +
                                                        "\nBankfil " + _fileName + " er dannet.", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                        this.Close();
                                    }
                                    else
                                    {
                                        MessageBox.Show("Betalingskladde fejlede!" +
                                                        "\nBankfil kunne ikke dannes.", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Betalingskladde fejlede!" +
                                                    "\nBankfil kunne ikke dannes.", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                buDanKladde.Enabled = true;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Betalingskladde fejlede!" +
                                            "\nBankfil kunne ikke dannes.", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Betalingskladde fejlede!" +
                                        "\nBankfil kunne ikke dannes.", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (cbBankFormat.Text.StartsWith("SDC"))
                {
                    if (CreatePosterToTableSDC(_dsCreditor.Tables["Krepost"]))
                    {
                        if (_fileName != "")
                        {
                            _kladdeName = "";
                            if (MessageBox.Show("Bankbetalings er dannet " + _fileName +
                                "\n\nVil du danne betalingskladde nu?" +
                                "\n\nJa=Kassekladde dannes og dette skærmbillde lukkes!" +
                                "\nNej=Så har du mulighed for at rette/tilføje betalinger, samt danne bankfil/kladde igen!",
                                "www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                if (CreateKasseKladde(_dsCreditor.Tables["Krepost"]))
                                {
                                    if (_kladdeName != "")
                                    {
                                        MessageBox.Show("Betalingskladde " + _kladdeName + " er oprettet!" +
                                                        "\nBankfil " + _fileName + " er dannet.", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                        this.Close();
                                    }
                                    else
                                    {
                                        MessageBox.Show("Betalingskladde fejlede!" +
                                                        "\nBankfil kunne ikke dannes.", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Betalingskladde fejlede!" +
                                                    "\nBankfil kunne ikke dannes.", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                buDanKladde.Enabled = true;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Betalingskladde fejlede!" +
                                            "\nBankfil kunne ikke dannes.", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Betalingskladde fejlede!" +
                                        "\nBankfil kunne ikke dannes.", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the whole process is only logged, with no message box. The
                // current time, with slashes and spaces turned into underscores and colons
                // removed, is passed as the second log argument.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CreditorPayments.cs buBeregn_Click(#FULL)", ex, "");
            }
        }

        /// <summary>
        /// Reloads all data from the database, which discards every selection and computed file or
        /// journal name, and returns the buttons and the total field to their starting state.
        /// </summary>
        private void buReset_Click(object sender, EventArgs e)
        {
            GetData();
            buBeregn.Enabled = true;
            buDanKladde.Enabled = false;
            tbPaymentAllCreditors.Value = 0.00M;
        }

        /// <summary>
        /// Returns the first row of the current creditor's purchase table whose BilagsNr equals the
        /// given voucher number, or null when there is none. It depends on GetData having loaded
        /// _dtPurchTable for the creditor being processed. Any exception from the lookup also gives
        /// null, so callers cannot tell a missing document from a failed search.
        /// </summary>
        private DataRow GetPurchTable(int _bilagsNr)
        {
            DataRow _purchTable;
            _purchTable = null;

            try
            {
                // The number is written into the filter as a quoted string literal, and the
                // comparison with BilagsNr relies on DataTable.Select converting the types. For
                // voucher 1234, the filter reads BilagsNr='1234'.
                DataRow[] _purchTables = _dtPurchTable.Select("BilagsNr='" + _bilagsNr + "'");
                if (_purchTables.Length > 0)
                {
                    // When several purchase rows share the voucher number, only the first one in
                    // the Select result is used.
                    _purchTable = _purchTables[0];
                }
                else
                {
                    _purchTable = null;
                }
            }
            catch
            {
                _purchTable = null;
            }

            return _purchTable;
        }
        
    }
}
