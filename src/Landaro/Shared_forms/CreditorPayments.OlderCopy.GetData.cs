/*
 * Loads creditors that have open entries into a two-table DataSet linked by a relation, works out
 * each creditor's balance and overdue balance and a default payment method for each entry, and
 * drops creditors and entries that are not to be paid. It also wires pairs of account-number and
 * account-name combo boxes, both bound to the finance table, so that selecting or clearing one is
 * mirrored onto its partner. GetData must run before buBeregn_Click, because the bank-specific
 * generators and CreateKasseKladde read the "Krepost" table that GetData builds. The fields
 * _fileName and _kladdeName are reset here and checked for a non-empty value after each generator
 * or journal call to decide whether that step succeeded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

using ToolLib.ResourcesManagers;

using Landaro.Utilities;
using Landaro.Utilities.Kontainer;
using Landaro.Utilities.EF;
using Landaro.Functions;
using Landaro.Utilities.CommonUIControls;
using Landaro.Utilities.Loader;
using Landaro.DAL;

namespace Landaro.Shared_forms
{
    public partial class CreditorPayments : Form
    {
        /// <summary>
        /// Runs just before the posting grid's column chooser opens.
        /// </summary>
        void gridPoster_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            // Hands the work to the shared GridColumnChooser helper, passing both the display grid
            // and the posting grid, the form name and the stored layout setting, so the chooser
            // offers this form's columns.
            GridColumnChooser.BeforeColumnChooserDisplayed(this.grid_display_posts, this.gridPoster, this.Name, e, this.df_grid_display_posts);
        }

        #region Ultracombo Klasse
        //UltraCombo Klasse **************************
        private void BindUltraCombo(UltraCombo _cb, string _display, string _value)
        {
            // Row selectors are switched on with an opaque header so the drop-down looks like a
            // small grid rather than a plain list.
            _cb.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            _cb.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;

            // Handlers are added with += each time this method runs, so binding the same combo
            // twice would attach them twice and each event would fire its handler twice.
            _cb.InitializeLayout += new InitializeLayoutEventHandler(cb_InitializeLayout);
            _cb.RowSelected += new RowSelectedEventHandler(cb_RowSelected);
            _cb.Leave += new EventHandler(cb_Leave);

            // Every combo is bound to the same _dtFinans table, so row index N means the same
            // account in any pair of combos; cb_RowSelected relies on this to sync a pair by
            // index.
            _cb.SetDataBinding(_dtFinans, null);
            _cb.DisplayMember = _display;
            _cb.ValueMember = _value;
        }

        /// <summary>
        /// Shapes the drop-down of each finance combo: every column is first hidden and has its
        /// filter suppressed, then only the account number and the account name are shown again, in
        /// that order.
        /// </summary>
        private void cb_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            Int32 int_i = 0;
            UltraGridBand ugbFinans  = e.Layout.Bands[0];
            // Hiding every column first means any column later added to the finance table stays
            // out of the drop-down unless it is shown explicitly below.
            for (int i = 0; i <= ugbFinans.Columns.Count - 1; i++)
            {
                ugbFinans.Columns[i].Hidden = true;
                GridFilter.SuppressFilter(ugbFinans.Columns[i]);
            }

            // int_i starts at 0 and is raised before each visible column, so KontoNr gets visible
            // position 1 and Beskrivelse gets position 2.
            int_i += 1;
            ugbFinans.Columns["KontoNr"].Header.Caption = "Konto";
            ugbFinans.Columns["KontoNr"].Width = 100;
            ugbFinans.Columns["KontoNr"].Header.VisiblePosition = int_i;
            ugbFinans.Columns["KontoNr"].Hidden = false;
            ugbFinans.Columns["KontoNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // ActivateOnly lets the user select the cell but not edit the account data from inside
            // the drop-down.
            ugbFinans.Columns["KontoNr"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ugbFinans.Columns["KontoNr"].SortIndicator = SortIndicator.Disabled;

            int_i += 1;
            ugbFinans.Columns["Beskrivelse"].Header.Caption = "Kontonavn";
            ugbFinans.Columns["Beskrivelse"].Width = 250;
            ugbFinans.Columns["Beskrivelse"].Header.VisiblePosition = int_i;
            ugbFinans.Columns["Beskrivelse"].Hidden = false;
            ugbFinans.Columns["Beskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            ugbFinans.Columns["Beskrivelse"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ugbFinans.Columns["Beskrivelse"].SortIndicator = SortIndicator.Disabled;

            // Extended row selection together with RowSelect on a click makes clicking anywhere on
            // a row pick the whole account row.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

        }

        /// <summary>
        /// Mirrors a selection onto the partner combo: a name containing "Konto" maps to the same
        /// name with "Konto" replaced by "Navn", and any other name maps the opposite way, so
        /// choosing an account number selects the matching account name row and vice versa.
        /// </summary>
        void cb_RowSelected(object sender, RowSelectedEventArgs e)
        {
            try
            {
                Control c = new Control();

                UltraCombo cb = (UltraCombo)sender;
                // The partner is looked up inside PnlTop's client area by control name, so the
                // pair must share one name apart from the "Konto"/"Navn" part, or the lookup
                // yields no control.
                if (cb.Name.Contains("Konto"))
                {
                    c = PnlTop.ClientArea.Controls[cb.Name.Replace("Konto", "Navn")];
                }
                else
                {
                    c = PnlTop.ClientArea.Controls[cb.Name.Replace("Navn", "Konto")];
                }
                UltraCombo secondCb = (UltraCombo)c;

                // The handler is detached from the partner before its row is selected; otherwise
                // selecting there would raise RowSelected on the partner, which would select back
                // on this combo and keep bouncing between the two.
                secondCb.RowSelected -= new RowSelectedEventHandler(cb_RowSelected);

                try
                {
                    // The index is copied straight across because both combos are bound to the
                    // same table, so the same index is the same account row.
                    if (cb.SelectedRow.Index > -1)
                    {
                        int rowSelected = cb.SelectedRow.Index;
                        secondCb.Rows[rowSelected].Activate();
                        secondCb.Rows[rowSelected].Selected = true;
                    }
                }
                catch (Exception) { }

                // The handler is attached again afterwards, and any exception in between is
                // swallowed by the inner catch, so the partner keeps syncing after a failed
                // selection.
                secondCb.RowSelected += new RowSelectedEventHandler(cb_RowSelected);
            }
            catch (Exception) { }

        }

        /// <summary>
        /// When the user leaves a combo with its text emptied, the partner combo's text is emptied
        /// too, so an account number is never left standing without its name or the name without
        /// its number.
        /// </summary>
        private void cb_Leave(object sender, EventArgs e)
        {
            Control c = new Control();
            UltraCombo cb = (UltraCombo)sender;
            // The partner name is built with the same "Konto"/"Navn" swap as in cb_RowSelected,
            // but here the search runs in PnlTop.Controls.
            if (cb.Name.Contains("Konto"))
            {
                c = PnlTop.Controls[cb.Name.Replace("Konto", "Navn")];
            }
            else
            {
                c = PnlTop.Controls[cb.Name.Replace("Navn", "Konto")];
            }
            UltraCombo secondCb = (UltraCombo)c;

            // A cast of a missing control gives null rather than throwing, so this check is what
            // keeps a combo without a partner from failing here.
            if (secondCb != null)
            {
                if (string.IsNullOrEmpty(cb.Text))
                {
                    secondCb.Text = "";
                }
            }
        }
        #endregion
        #region Indlaes Debitor/Poster/Bank Fra aktiv Firma
        /// <summary>
        /// Builds the creditor master/detail data for the form. It takes all bank creditors and
        /// their entries from the database, adds working columns, links the two tables by creditor
        /// number, tags each entry with a payment method, stores each creditor's balances, removes
        /// the rows that will not be paid, and finally binds both grids.
        /// </summary>
        void GetData(WaitFormSmall _runWaitForm)
        {
            using (db_conn conn = new db_conn())
            {
                // Clearing the file and journal names marks that no bank file or journal has been
                // made from this newly loaded data.
                _fileName = "";
                _kladdeName = "";
                _dsCreditor = new DataSet();
                _bsCreditor = new BindingSource();
                _bsCreditorPoster = new BindingSource();

                // Later code reaches these tables by the names "Kreditor" and "Krepost", so the
                // functions must return tables named that way, or the lookups by name will find
                // nothing.
                _dtCreditor = db_creditor_func.get_bank_creditors(conn.da);
                _dtCreditorPoster = db_creditor_func.get_bank_creditorsLines(conn.da);

                _runWaitForm.SetLoaderText("Bank Kreditor........");

                // The added columns are working fields filled in on this form rather than loaded
                // from the database; each gets a default value, so existing and new rows start as
                // unchecked, 0.00 or an empty string.
                DataColumn col0 = new DataColumn("MakeThisDebitor");
                col0.DataType = typeof(bool);
                col0.DefaultValue = false;
                col0.AllowDBNull = true;
                _dtCreditor.Columns.Add(col0);

                col0 = new DataColumn("DebSaldo");
                col0.DataType = typeof(decimal);
                col0.DefaultValue = 0.00m;
                col0.AllowDBNull = true;
                _dtCreditor.Columns.Add(col0);

                col0 = new DataColumn("ForfaldenDebSaldo");
                col0.DataType = typeof(decimal);
                col0.DefaultValue = 0.00m;
                col0.AllowDBNull = true;
                _dtCreditor.Columns.Add(col0);

                // Betalingsform is filled in for each entry in the loop further down; it stays 0
                // for entries of creditors that the loop skips or removes.
                col0 = new DataColumn("Betalingsform");
                col0.DataType = typeof(Int32);
                col0.DefaultValue = 0;
                col0.AllowDBNull = true;
                _dtCreditorPoster.Columns.Add(col0);



                // These columns hold the state of each payment line while the user works: whether
                // it is chosen, the amounts and text to pay, bank details, OCR data, a flag that
                // the line is valid, an error text and a grouping key.
                DataColumn col = new DataColumn("MakeThisCreditorLine");
                col.DataType = typeof(bool);
                col.DefaultValue = false;
                col.AllowDBNull = true;
                _dtCreditorPoster.Columns.Add(col);

                col = new DataColumn("PayBelobVAL");
                col.DataType = typeof(decimal);
                col.DefaultValue = 0.00m;
                col.AllowDBNull = true;
                _dtCreditorPoster.Columns.Add(col);

                col = new DataColumn("PayBelobRV");
                col.DataType = typeof(decimal);
                col.DefaultValue = 0.00m;
                col.AllowDBNull = true;
                _dtCreditorPoster.Columns.Add(col);

                col = new DataColumn("PayText");
                col.DataType = typeof(string);
                col.DefaultValue = "";
                col.AllowDBNull = true;
                _dtCreditorPoster.Columns.Add(col);

                // PayDate is the only added column with no default, so it stays DBNull until it is
                // set.
                col = new DataColumn("PayDate");
                col.DataType = typeof(DateTime);
                col.AllowDBNull = true;
                _dtCreditorPoster.Columns.Add(col);

                col = new DataColumn("FIK_ID");
                col.DataType = typeof(String);
                col.DefaultValue = "";
                col.AllowDBNull = true;
                _dtCreditorPoster.Columns.Add(col);

                col = new DataColumn("BankOcrLinje");
                col.DataType = typeof(bool);
                col.DefaultValue = false;
                col.AllowDBNull = true;
                _dtCreditorPoster.Columns.Add(col);

                col = new DataColumn("BankOcrArtId");
                col.DataType = typeof(Int32);
                col.DefaultValue = 0;
                col.AllowDBNull = true;
                _dtCreditorPoster.Columns.Add(col);

                col = new DataColumn("BankCreditorNoOCR");
                col.DataType = typeof(string);
                col.DefaultValue = "";
                col.AllowDBNull = true;
                _dtCreditorPoster.Columns.Add(col);

                col = new DataColumn("BankRegNr");
                col.DataType = typeof(string);
                col.DefaultValue = "";
                col.AllowDBNull = true;
                _dtCreditorPoster.Columns.Add(col);

                col = new DataColumn("BankKontoNr");
                col.DataType = typeof(string);
                col.DefaultValue = "";
                col.AllowDBNull = true;
                _dtCreditorPoster.Columns.Add(col);

                col = new DataColumn("BankIBAN");
                col.DataType = typeof(string);
                col.DefaultValue = "";
                col.AllowDBNull = true;
                _dtCreditorPoster.Columns.Add(col);

                col = new DataColumn("BankSWITFT");
                col.DataType = typeof(string);
                col.DefaultValue = "";
                col.AllowDBNull = true;
                _dtCreditorPoster.Columns.Add(col);

                col = new DataColumn("BankNavn");
                col.DataType = typeof(string);
                col.DefaultValue = "";
                col.AllowDBNull = true;
                _dtCreditorPoster.Columns.Add(col);

                col = new DataColumn("MakeCreditorLineIsOk");
                col.DataType = typeof(bool);
                col.DefaultValue = false;
                col.AllowDBNull = true;
                _dtCreditorPoster.Columns.Add(col);

                col = new DataColumn("ErrorText");
                col.DataType = typeof(string);
                col.DefaultValue = "";
                col.AllowDBNull = true;
                _dtCreditorPoster.Columns.Add(col);

                col = new DataColumn("pay_together");
                col.DataType = typeof(string);
                col.DefaultValue = "";
                col.AllowDBNull = true;
                _dtCreditorPoster.Columns.Add(col);

                _dsCreditor.Tables.Add(_dtCreditor);
                _dsCreditor.Tables.Add(_dtCreditorPoster);
                // AcceptChanges marks every loaded row as Unchanged; Delete in the loops below
                // then only flags those rows as Deleted instead of removing them, which keeps the
                // foreach over Rows valid while rows are deleted.
                _dsCreditor.AcceptChanges();

                _bsCreditor.DataSource = _dsCreditor;
                // Pointing the master binding source at the "Kreditor" table through the DataSet
                // lets the detail source follow the relation below.
                _bsCreditor.DataMember = "Kreditor";

                // The relation maps KreditorNr on the creditor to KontoNr on the entry; the final
                // false creates no constraints, so entries without a matching creditor are allowed
                // to load and are removed later by the orphan loop.
                _relCreditorPoster = new DataRelation("Rel_Kreditor_Poster", _dsCreditor.Tables["Kreditor"].Columns["KreditorNr"], _dsCreditor.Tables["Krepost"].Columns["KontoNr"], false);
                _relCreditorPoster.Nested = true;

                _dsCreditor.Relations.Add(_relCreditorPoster);

                // Binding the detail source to the master source with the relation name as
                // DataMember makes it show only the entries of the creditor that is current in the
                // master source.
                _bsCreditorPoster.DataSource = _bsCreditor;
                _bsCreditorPoster.DataMember = "Rel_Kreditor_Poster";

                _runWaitForm.SetLoaderText("Bank Kreditor.........");

                // The creditor numbers are collected so that only purchase orders for these
                // suppliers are fetched in a single query.
                List<string> SupplierList = new List<string>();
                foreach (DataRow r0 in _dsCreditor.Tables["Kreditor"].Rows)
                {
                    string _idSupplier = r0["KreditorNr"].ToString();
                    SupplierList.Add(_idSupplier);
                }

                List<PurchTable> _pl2 = new List<PurchTable>();
                using (LandaroPurchaseOrdersEntities db2 = new LandaroPurchaseOrdersEntities(EF_Tools.ChangeConnStr("LandaroPurchaseOrdersEntities")))
                {
                    // EF turns SupplierList.Contains into a SQL IN list on the supplier field,
                    // scoped to the active company; sorting by document date and then number, both
                    // newest first, means FirstOrDefault below picks the most recent order for a
                    // given document number.
                    _pl2 = db2.PurchTable.Where(w => w.Company == GlobalVar.ActiveId && SupplierList.Contains(w.FakKundeNr)).OrderByDescending(obd => obd.BilagsDato).ThenByDescending(obd => obd.BilagsNr).ToList();
                }

                _runWaitForm.SetLoaderText("Bank Kreditor..........");

                // For each creditor: a creditor not marked for bank proposals, with no entries, or
                // with a total balance of exactly zero is deleted; otherwise its balance and
                // overdue balance are stored and each entry gets its payment method.
                foreach (DataRow r in _dsCreditor.Tables["Kreditor"].Rows)
                {
                    int _bankForslag = 1;
                    // int.TryParse writes 0 when parsing fails, so a null or non-numeric
                    // BankForslag replaces the starting value 1 with 0 and the creditor is removed
                    // in the else branch below.
                    int.TryParse(r["BankForslag"].ToString(), out _bankForslag);
                    if (_bankForslag == 1)
                    {
                        DataRow[] rs = r.GetChildRows("Rel_Kreditor_Poster");
                        if (rs.Length > 0)
                        {
                            decimal lb = 0.00m;
                            decimal lbForfaldne = 0.00m;
                            // The creditor's default payment method starts as 1 and is replaced by
                            // BankPaymentProposals when that field holds a value; if the field
                            // holds text that does not parse, TryParse sets it to 0.
                            int _bankPaymentProposal = 1;
                            if (r["BankPaymentProposals"] != DBNull.Value)
                            {
                                int.TryParse(r["BankPaymentProposals"].ToString(), out _bankPaymentProposal);
                            }

                            foreach (DataRow r1 in rs)
                            {
                                // The row's position in the entry table is used to write
                                // Betalingsform back onto this same entry row.
                                int rowIdx = _dsCreditor.Tables["Krepost"].Rows.IndexOf(r1);
                                decimal _beloeb0 = 0.00m;
                                decimal.TryParse(r1["BelobVAL"].ToString(), out _beloeb0);
                                string _bilagsType = r1["BilagsType"].ToString();
                                int _BilagsNr = 0;
                                int.TryParse(r1["BilagsNr"].ToString(), out _BilagsNr);

                                // Only entries of document type "L" or "K" with a negative
                                // currency amount get a payment method; those with a zero or
                                // positive amount get 0, and entries of any other type keep their
                                // default 0.
                                if (_bilagsType == "L")
                                {
                                    if (_beloeb0 < 0.00m)
                                    {
                                        // The matching purchase order is found by document number
                                        // alone, among the orders already limited to this
                                        // company's suppliers.
                                        PurchTable _dRow = _pl2.FirstOrDefault(w => w.BilagsNr == _BilagsNr);
                                        if (_dRow != null)
                                        {
                                            bool _bankOcrLinje = false;
                                            bool.TryParse(Convert.ToString(_dRow.BankOcrLinje), out _bankOcrLinje);
                                            // Convert.ToString of the order's BankOcrLinje value
                                            // gives "True" or "False", which bool.TryParse reads;
                                            // a null or an unreadable value leaves the flag false.
                                            if (_bankOcrLinje == true)
                                            {
                                                // An OCR line on the purchase order switches the
                                                // payment method to 3. The variable belongs to the
                                                // creditor, so once it is 3 it stays 3 for the rest
                                                // of this creditor's entries.
                                                _bankPaymentProposal = 3;
                                            }
                                        }

                                        _dsCreditor.Tables["Krepost"].Rows[rowIdx]["Betalingsform"] = _bankPaymentProposal;
                                    }
                                    else if (_beloeb0 >= 0.00m)
                                    {
                                        _dsCreditor.Tables["Krepost"].Rows[rowIdx]["Betalingsform"] = 0;
                                    }
                                }
                                else if (_bilagsType == "K")
                                {
                                    if (_beloeb0 < 0.00m)
                                    {
                                        // Type "K" entries use the creditor's payment method as it
                                        // is at this point, with no purchase order lookup.
                                        _dsCreditor.Tables["Krepost"].Rows[rowIdx]["Betalingsform"] = _bankPaymentProposal;
                                    }
                                    else if (_beloeb0 >= 0.00m)
                                    {
                                        _dsCreditor.Tables["Krepost"].Rows[rowIdx]["Betalingsform"] = 0;
                                    }
                                }

                                // DateTime.TryParse writes DateTime.MinValue when parsing fails,
                                // so the DateTime.Today starting value does not survive a null
                                // date.
                                DateTime _dato0 = DateTime.Today;
                                DateTime.TryParse(r1["Dato"].ToString(), out _dato0);

                                // Both amounts are negated so that open creditor amounts, which
                                // are stored as negatives, add to the balance as positives.
                                decimal _Debitbelob = 0.00m;
                                decimal.TryParse(r1["BelobVAL"].ToString(), out _Debitbelob);
                                _Debitbelob = _Debitbelob * -1;

                                decimal _Creditbelob = 0.00m;
                                decimal.TryParse(r1["UdlignetAmountRV"].ToString(), out _Creditbelob);
                                _Creditbelob = _Creditbelob * -1;

                                // Worked example: BelobVAL -500 and UdlignetAmountRV -200 give 500
                                // - 200, so 300 is added to the balance, which is the part still
                                // unsettled.
                                lb += _Debitbelob - _Creditbelob;
                                

                                // A null or unreadable due date parses to DateTime.MinValue, the
                                // 0001-01-01 value tested next.
                                DateTime _forfaldsdato = DateTime.Today;
                                DateTime.TryParse(r1["Forfaldsdato"].ToString(), out _forfaldsdato);
                                // When the due date is missing, the entry date is used instead, so
                                // an entry with no due date counts as due from the day it was
                                // entered.
                                if (_forfaldsdato == new DateTime(0001, 1, 1, 0, 0, 0, 0))
                                {
                                    _forfaldsdato = _dato0;
                                }

                                // A failed parse sets _closed to false, so an entry with no Closed
                                // value counts as open.
                                bool _closed = false;
                                bool.TryParse(r1["Closed"].ToString(), out _closed);

                                // Only open entries whose due date is today or earlier add to the
                                // overdue balance; the total balance includes every entry, closed
                                // ones too.
                                if ((_forfaldsdato <= DateTime.Today) && (_closed == false))
                                {
                                    lbForfaldne += _Debitbelob - _Creditbelob;
                                }
                            }

                            r["DebSaldo"] = lb;
                            r["ForfaldenDebSaldo"] = lbForfaldne;

                            // A creditor whose entries net to exactly 0.00 has nothing to pay and
                            // is removed, while a negative net balance is kept.
                            if (lb == 0.00m)
                            {
                                r.Delete();
                            }
                        }
                        else
                        {
                            // A creditor marked for bank proposals but with no entries is removed
                            // as well.
                            r.Delete();
                        }
                    }
                    else
                    {
                        // Creditors whose BankForslag is anything other than 1 are removed.
                        r.Delete();
                    }
                }
                _dsCreditor.EndInit();
                // AcceptChanges physically removes the creditor rows flagged as Deleted, which
                // leaves their entries without a parent row.
                _dsCreditor.AcceptChanges();

                // Pushes any pending edit in the creditor grid to its data source before the data
                // is rebound.
                gridDebitor.UpdateData();

                _runWaitForm.SetLoaderText("Bank Kreditor...........");


                // Entries whose creditor was removed above, or whose KontoNr never matched a
                // creditor, now have no parent and are deleted, so the entry table only holds
                // lines that belong to a listed creditor.
                foreach (DataRow r in _dsCreditor.Tables["Krepost"].Rows)
                {
                    DataRow parentRow = r.GetParentRow("Rel_Kreditor_Poster");
                    if (parentRow == null)
                    {
                        r.Delete();
                    }
                }
                _dsCreditor.EndInit();
                // This second AcceptChanges removes the orphaned entries, so the "Krepost" table
                // the generators read holds only entries of listed creditors.
                _dsCreditor.AcceptChanges();

                // The grids are bound only after all pruning is done, so they never show the rows
                // that were removed.
                gridDebitor.SetDataBinding(_bsCreditor, "");
                gridPoster.SetDataBinding(_bsCreditorPoster, "");
            }

        }
        #endregion
        #region Danner FIK og SEPA string
        /// <summary>
        /// Creates the bank payment file in the format chosen in cbBankFormat and can then create
        /// the payment journal. The five bank branches follow the same pattern and differ only in
        /// the generator they call and the tag shown in error messages.
        /// </summary>
        private void buBeregn_Click(object sender, EventArgs e)
        {
            try
            {
                // The names are cleared first so that a value left over from an earlier run cannot
                // be taken as proof that this run succeeded.
                _fileName = "";
                _kladdeName = "";

                // The journal button stays disabled unless the user declines to create the journal
                // right after the file is made.
                buDanKladde.Enabled = false;

                // The format is picked by the start of the combo text; when the text starts with
                // none of the five prefixes, nothing is created and no message is shown.
                if (cbBankFormat.Text.StartsWith("BEC"))
                {
                    // The && means _fileName is read only after the generator returns, so a true
                    // result with no file name still counts as failure.
                    if (CreatePosterToTableBEC(_dsCreditor.Tables["Krepost"]) && _fileName != "")
                    {
                        _kladdeName = "";
                        // Answering Yes creates the journal and closes the form; answering No
                        // keeps the form open so payments can be corrected and the file or journal
                        // made again.
                        if (LandaroMessageBox.Show("Bankbetalings er dannet " + _fileName + "\n\nVil du danne betalingskladde nu?\n\nJa=Kassekladde dannes og dette skærmbillede lukkes!\nNej=Så har du mulighed for at rette/tilføje betalinger, samt danne bankfil/kladde igen!", "www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {


                            // CreateKasseKladde gets the same entry table the file was built from,
                            // and success also requires a non-empty _kladdeName.
                            if (CreateKasseKladde(_dsCreditor.Tables["Krepost"]) && _kladdeName != "")
                            {
                                LandaroMessageBox.Show("Betalingskladde " + _kladdeName + " er oprettet!\nBankfil " + _fileName + " er dannet.", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                Close();
                            }
                            else
                            {
                                // The "(1)" tag marks a failure while creating the journal, after
                                // the bank file step had reported success.
                                LandaroMessageBox.Show("Betalingskladde fejlede!\nBankfil kunne ikke dannes." + System.Environment.NewLine + "BEC(1)", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                

                            }
                        }
                        else
                        {
                            // The journal button is enabled so the journal can be made later from
                            // the same data.
                            buDanKladde.Enabled = true;
                        }
                    }
                    else
                    {
                        // The "(2)" tag marks that the bank file step itself failed or produced no
                        // file name.
                        LandaroMessageBox.Show("Betalingskladde fejlede!\nBankfil kunne ikke dannes." + System.Environment.NewLine + "BEC(2)", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        
                    }

                }
                else if (cbBankFormat.Text.StartsWith("Nordea"))
                {
                    // Same flow as the BEC branch, with the Nordea generator.
                    if (CreatePosterToTableNordea(_dsCreditor.Tables["Krepost"]) && _fileName != "")
                    {
                        _kladdeName = "";
                        if (LandaroMessageBox.Show("Bankbetalings er dannet " + _fileName + "\n\nVil du danne betalingskladde nu?\n\nJa=Kassekladde dannes og dette skærmbillede lukkes!\nNej=Så har du mulighed for at rette/tilføje betalinger, samt danne bankfil/kladde igen!", "www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            if (CreateKasseKladde(_dsCreditor.Tables["Krepost"]) && _kladdeName != "")
                            {
                                LandaroMessageBox.Show("Betalingskladde " + _kladdeName + " er oprettet!\nBankfil " + _fileName + " er dannet.", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                Close();
                            }
                            else
                            {
                                LandaroMessageBox.Show("Betalingskladde fejlede!\nBankfil kunne ikke dannes." + System.Environment.NewLine + "Nordea(1)", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                        }
                        else
                        {
                            buDanKladde.Enabled = true;
                        }
                    }
                    else
                    {
                        LandaroMessageBox.Show("Betalingskladde fejlede!\nBankfil kunne ikke dannes." + System.Environment.NewLine + "Nordea(2)", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }

                }
                else if (cbBankFormat.Text.StartsWith("Jyske"))
                {
                    // Same flow as the BEC branch, with the Jyske generator.
                    if (CreatePosterToTableJyske(_dsCreditor.Tables["Krepost"]) && _fileName != "")
                    {
                        _kladdeName = "";
                        if (LandaroMessageBox.Show("Bankbetalings er dannet " + _fileName + "\n\nVil du danne betalingskladde nu?\n\nJa=Kassekladde dannes og dette skærmbillede lukkes!\nNej=Så har du mulighed for at rette/tilføje betalinger, samt danne bankfil/kladde igen!", "www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            if (CreateKasseKladde(_dsCreditor.Tables["Krepost"]) && _kladdeName != "")
                            {
                                LandaroMessageBox.Show("Betalingskladde " + _kladdeName + " er oprettet!\nBankfil " + _fileName + " er dannet.", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                Close();
                            }
                            else
                            {
                                LandaroMessageBox.Show("Betalingskladde fejlede!\nBankfil kunne ikke dannes." + System.Environment.NewLine + "Jyske Bank(1)", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                        }
                        else
                        {
                            buDanKladde.Enabled = true;
                        }

                    }
                    else
                    {
                        LandaroMessageBox.Show("Betalingskladde fejlede!\nBankfil kunne ikke dannes." + System.Environment.NewLine + "Jyske Bank (2)", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }

                }
                else if (cbBankFormat.Text.StartsWith("SDC"))
                {
                    // Same flow as the BEC branch, with the SDC generator.
                    if (CreatePosterToTableSDC(_dsCreditor.Tables["Krepost"]) && _fileName != "")
                    {
                        _kladdeName = "";
                        if (LandaroMessageBox.Show("Bankbetalings er dannet " + _fileName + "\n\nVil du danne betalingskladde nu?\n\nJa=Kassekladde dannes og dette skærmbillede lukkes!\nNej=Så har du mulighed for at rette/tilføje betalinger, samt danne bankfil/kladde igen!", "www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            if (CreateKasseKladde(_dsCreditor.Tables["Krepost"]) && _kladdeName != "")
                            {
                                LandaroMessageBox.Show("Betalingskladde " + _kladdeName + " er oprettet!\nBankfil " + _fileName + " er dannet.", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                Close();
                            }
                            else
                            {
                                LandaroMessageBox.Show("Betalingskladde fejlede!\nBankfil kunne ikke dannes." + System.Environment.NewLine + "SDC Bank(1)", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                        }
                        else
                        {
                            buDanKladde.Enabled = true;
                        }

                    }
                    else
                    {
                        LandaroMessageBox.Show("Betalingskladde fejlede!\nBankfil kunne ikke dannes." + System.Environment.NewLine + "SDC Bank(2)", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }

                }
                else if (cbBankFormat.Text.StartsWith("Danske"))
                {
                    // Same flow as the BEC branch, with the Danske Bank generator.
                    if (CreatePosterToTableDanskeBank(_dsCreditor.Tables["Krepost"]) && _fileName != "")
                    {
                        _kladdeName = "";
                        if (LandaroMessageBox.Show("Bankbetaling er dannet " + _fileName + "\n\nVil du danne betalingskladde nu?\n\nJa=Kassekladde dannes og dette skærmbillede lukkes!\nNej=Så har du mulighed for at rette/tilføje betalinger, samt danne bankfil/kladde igen!", "www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            if (CreateKasseKladde(_dsCreditor.Tables["Krepost"]) && _kladdeName != "")
                            {
                                LandaroMessageBox.Show("Betalingskladde " + _kladdeName + " er oprettet!\nBankfil " + _fileName + " er dannet.", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                Close();
                            }
                            else
                            {
                                LandaroMessageBox.Show("Betalingskladde fejlede!\nBankfil kunne ikke dannes." + System.Environment.NewLine + "Danske Bank(1)", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                        }
                        else
                        {
                            buDanKladde.Enabled = true;
                        }
                    }
                    else
                    {
                        LandaroMessageBox.Show("Betalingskladde fejlede!\nBankfil kunne ikke dannes." + System.Environment.NewLine + "Danske Bank(2)", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and not shown to the user. The timestamp text is made
                // from DateTime.Now with slashes and spaces turned into underscores and colons
                // removed, so a time part like 14:05:09 becomes 140509; the exact result depends
                // on the current culture's date format.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CreditorPayments.cs buBeregn_Click(#FULL)", ex, "");
            }

        }


        /// <summary>
        /// Returns the first row of _dtPurchTable whose BilagsNr matches the given number, or null
        /// when none matches.
        /// </summary>
        private DataRow GetPurchTable(Int32 _bilagsNr)
        {
            DataRow _dRow = null;
            try
            {
                // The number is quoted in the Select filter, and the DataTable filter converts the
                // quoted text to match the column's type when comparing.
                DataRow[] rs = _dtPurchTable.Select("BilagsNr='" + _bilagsNr.ToString() + "'");
                if (rs.Length > 0)
                {
                    // When several rows share the number, the first one in the table's current
                    // order is returned.
                    _dRow = rs[0];
                }
                else
                {
                    _dRow = null;
                }
            }
            catch
            {
                // Any failure in the lookup, such as a filter the column cannot evaluate, ends in
                // null just like a missing row, so callers must treat null as "not found".
                _dRow = null;
            }

            return _dRow;
        }
        #endregion
    }
}
