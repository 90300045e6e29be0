/*
 * Loads every debtor with its postings into one DataSet, links them by DebitorNr to KontoNr, and
 * shows them as a master grid and a detail grid. GetData computes each debtor's total balance and
 * its overdue balance and drops debtors without postings (and optionally those with no positive
 * balance). When a debtor row is activated, its open overdue postings are split into 30-day aging
 * buckets for the bottom panel. The user marks debtors by double-click or by the mark/unmark-all
 * buttons, which all go through ClickRow and the MakeThisDebitor flag. buGodkend_Click reads that
 * flag for each debtor and prints, previews or builds and stores a PDF account statement, then
 * reports counts and closes the form.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Data;
using System.Drawing;
using FastReport;
using FastReport.Export.Html;
using FastReport.Data;
using FastReport.Utils;
using FastReport.Preview;

 
using SplashScreen;
using Infragistics.Win.Misc;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Reports;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.BusinessLogic;
using System.Net.Mail;
using Landaro.MailService;
using ToolLib;

namespace Landaro.Debitor
{
    public partial class DebitorKontoudtog : Form
    {
        public CWaitFormSmall _runWaitForm;

        /// <summary>
        /// Debtor master table, fetched again on every GetData call; it gains the MakeThisDebitor,
        /// DebSaldo and ForfaldenDebSaldo columns there.
        /// </summary>
        DataTable _dtDebitor = new DataTable();
        /// <summary>
        /// Posting table, joined to the debtor table through _relDebitorPoster on DebitorNr =
        /// KontoNr.
        /// </summary>
        DataTable _dtDebitorPoster = new DataTable();
        /// <summary>
        /// Parent/child link that drives both the per-debtor saldo loop in GetData and the detail
        /// grid binding.
        /// </summary>
        DataRelation _relDebitorPoster;

        /// <summary>
        /// Holds both tables and the relation; GetData replaces it on every reload, so the relation
        /// name is only ever added to an empty collection.
        /// </summary>
        DataSet _dsDebitor = new DataSet();

        /// <summary>
        /// Master binding over the "Debitor" table; its Current row is what
        /// gridDebitor_AfterRowActivate reads.
        /// </summary>
        BindingSource _bsDebitor = new BindingSource();
        /// <summary>
        /// Chained to _bsDebitor through the relation name, so gridPoster always shows the postings
        /// of the current debtor.
        /// </summary>
        BindingSource _bsDebitorPoster = new BindingSource();

        DataTable _dtDocHistory = new DataTable();

        /// <summary>
        /// Starts equal to the checkbox, which the designer sets to checked, and is synced again in
        /// the Load handler.
        /// </summary>
        bool _onlySaldo = true;
 
        string _reportsPathLocal = @"Reports\";
   
        /// <summary>
        /// Incremented once per marked debtor processed in buGodkend_Click.
        /// </summary>
        int progresscount = 0;
        bool _runBefore = false;

        string _NewTempBilagFaktura = "";

        System.Data.DataTable _FakHvdBookedInvoice = new System.Data.DataTable();
        /// <summary>
        /// Filled from DBFaste in the Load handler.
        /// </summary>
        string fejlkonto = "";
        /// <summary>
        /// Filled in the Load handler; an empty value makes the Shown handler close the form.
        /// </summary>
        string gebyrSalgkonto = "";

        List<int> err_list = new List<int>();

        bool _PrintRykker = false;
        bool _PrintRente = false;
        bool _PDFRykker = false;
        bool _PDFRente = false;
        bool _OIORykker = false;
        bool _OIORente = false;
        string _AllBilagRente = "";
        string _AllIdRente = "";

        #region Init stuff

        public DebitorKontoudtog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the fixed accounts first, zeroes every summary editor so they show 0 before any
        /// row is activated, then loads the grids with the current checkbox state.
        /// </summary>
        private void Rentekørsel_Load(object sender, EventArgs e)
        {
            DBFaste fkonti = new DBFaste();
            fejlkonto = fkonti.GetfejlkontoKonto();
            gebyrSalgkonto = fkonti.GetGebyrkontoKontoSalg();

            _runBefore = false;

            tbSaldo30.Value = 0.00M;
            tbSaldo31.Value = 0.00M;
            tbSaldo61.Value = 0.00M;
            tbSaldo91.Value = 0.00M;
            tbSaldo120.Value = 0.00M;
            tbSaldoTotal.Value = 0.00M;

            tbDebitorRenteAll.Value = 0.00M;
                 
            // Mirrors the checkbox so the first load honours its designer default (checked: only
            // debtors with a positive balance).
            _onlySaldo = cbOnlySaldo.Checked;

            GetData(_onlySaldo); 
        }

        /// <summary>
        /// Runs after the form is visible, so the data is already loaded; without a sales fee
        /// account set up the user gets a message and the form closes immediately.
        /// </summary>
        private void Rentekørsel_Shown(object sender, EventArgs e)
        {
            if (gebyrSalgkonto == "")
            {
                System.Windows.Forms.MessageBox.Show("Gebyrkonto er ikke opsat under faste konti.\n\nGå til Finans/Tilsasning/Fastekonti!\nRente/rykker afbrydes nu", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
            }
        }

        #endregion Init stuff

        /// <summary>
        /// Rebuilds the whole data model: fetch both tables, add the computed columns, relate them,
        /// compute balances, delete debtors that should not be shown and postings left without a
        /// debtor, then bind both grids. The relation and bindings address the tables as "Debitor"
        /// and "Debpost", so the DAL must return tables with those names.
        /// </summary>
        private void GetData(bool _onlySaldoParm)
        {
            // DataSet pr. debitor!

            using (db_conn dbc_local = new db_conn())  // database connection
            {
                // A new DataSet and new BindingSources on each call avoid adding
                // "Rel_Debitor_Poster" twice to the same relation collection, which rejects a
                // duplicate name.
                _dsDebitor = new DataSet();
                _bsDebitor = new BindingSource();
                _bsDebitorPoster = new BindingSource();

                // Every debtor is fetched regardless of status; filtering happens below from the
                // posting data.
                this._dtDebitor = db_debitor_func.get_all_debitor(active_status.all, null, dbc_local.da);
                this._dtDebitorPoster = db_debitorpost_func.get_all_debitor_posts(dbc_local.da);

                // Selection flag toggled by ClickRow; rows already in the table receive the
                // DefaultValue false when the column is added, so the bool cast in ClickRow finds
                // a value.
                DataColumn d = new DataColumn("MakeThisDebitor");
                d.DataType = typeof(System.Boolean);
                d.DefaultValue = false;
                d.AllowDBNull = true;
                this._dtDebitor.Columns.Add(d);

                // Sum of BelobRV over all of the debtor's postings, closed ones included.
                d = new DataColumn("DebSaldo");
                d.DataType = typeof(System.Decimal);
                d.DefaultValue = 0.00M;
                d.AllowDBNull = true;
                this._dtDebitor.Columns.Add(d);

                // Sum of the still-open part (BelobRV minus UdlignetBelobRV) of unclosed postings
                // whose due date has passed.
                d = new DataColumn("ForfaldenDebSaldo");
                d.DataType = typeof(System.Decimal);
                d.DefaultValue = 0.00M;
                d.AllowDBNull = true;
                this._dtDebitor.Columns.Add(d);

                // add to dataset
                this._dsDebitor.Tables.Add(_dtDebitor);

                this._dsDebitor.Tables.Add(_dtDebitorPoster);
                // Marks every row Unchanged, so the Delete calls in the loops below only flag rows
                // instead of removing them, and the foreach over Rows can continue.
                this._dsDebitor.AcceptChanges();

                _bsDebitor.DataSource = _dsDebitor;
                _bsDebitor.DataMember = "Debitor";

                // The last argument false creates no constraints, so postings whose KontoNr has no
                // matching debtor are accepted; they are removed further down.
                _relDebitorPoster = new DataRelation("Rel_Debitor_Poster", _dsDebitor.Tables["Debitor"].Columns["DebitorNr"],
                                                                                    _dsDebitor.Tables["Debpost"].Columns["KontoNr"], false);
                // Nested lets the binding and grid treat postings as children of a debtor.
                _relDebitorPoster.Nested = true;

                this._dsDebitor.Relations.Add(_relDebitorPoster);

                // Using the master BindingSource as data source and the relation name as member
                // makes this source follow _bsDebitor.Current.
                _bsDebitorPoster.DataSource = _bsDebitor;
                _bsDebitorPoster.DataMember = "Rel_Debitor_Poster";

                // check data

                foreach (DataRow r in _dsDebitor.Tables["Debitor"].Rows)
                {
                    // Postings of this debtor through the relation; an empty array means the
                    // debtor is deleted below.
                    DataRow[] childRows = r.GetChildRows("Rel_Debitor_Poster");

                    System.Data.DataTable _dtTempDebitorPoster = new System.Data.DataTable();

                    if (childRows.Length > 0)
                    {
                        decimal _debSaldo = 0.00M;
                        decimal _forfaldenDebSaldo = 0.00M;

                        foreach (DataRow dr in childRows)
                        {
                            DateTime _datoDeb;
                            // An empty or unreadable Dato leaves DateTime.MinValue; it is only
                            // used as the fallback due date.
                            DateTime.TryParse(dr["Dato"].ToString(), out _datoDeb);

                            // BelobRV must hold a number on every posting; a DBNull becomes an
                            // empty string, which Convert.ToDecimal cannot convert.
                            _debSaldo += Convert.ToDecimal(dr["BelobRV"].ToString());

                            DateTime _forfaldsdato;
                            DateTime.TryParse(dr["Forfaldsdato"].ToString() , out _forfaldsdato);
                            // A missing Forfaldsdato parses to 1/1/0001, so the posting date
                            // stands in as due date.
                            if (_forfaldsdato == new DateTime(1, 1, 1))
                            {
                                _forfaldsdato = _datoDeb;
                            }

                            bool _closed = false;
                            bool.TryParse(dr["Closed"].ToString(), out _closed);

                            // Overdue means due today or earlier and not closed. Example: due
                            // yesterday, BelobRV 1000, UdlignetBelobRV 400 adds 600 to the overdue
                            // sum, while DebSaldo grows by the full 1000.
                            if (_forfaldsdato <= System.DateTime.Today & _closed == false)
                            {
                                // saldoen må ikke være lukket!
                                if (dr["BelobRV"] != System.DBNull.Value && dr["UdlignetBelobRV"] != System.DBNull.Value)
                                    _forfaldenDebSaldo = _forfaldenDebSaldo + Convert.ToDecimal(dr["BelobRV"].ToString()) - Convert.ToDecimal(dr["UdlignetBelobRV"].ToString());
                            }
                        }

                        // Written even for debtors that are deleted next, since Delete only flags
                        // the row.
                        r["DebSaldo"] = _debSaldo;
                        r["ForfaldenDebSaldo"] = _forfaldenDebSaldo;

                        // With the checkbox on, a debtor whose postings net to zero or a credit is
                        // hidden; with it off, such debtors stay.
                        if (_debSaldo <= 0.00M)
                        {
                            if (_onlySaldoParm)
                                r.Delete();
                        }
                    }
                    else
                    {
                        // Debtors without any posting are always hidden, whatever the checkbox
                        // says, which the note in the form's label also tells the user.
                        r.Delete();  // fjern pga ingen poster!
                    }
                }
               
                // hack as i cant remove the relation
                _dsDebitor.EndInit();
                // Commits the deletions, physically removing the flagged debtor rows before the
                // posting pass.
                _dsDebitor.AcceptChanges();

                // Update gridview's Underlying datasource so that changes are immediately visible
                gridDebitor.UpdateData();

                // Second pass: once debtors are gone, their postings have no parent row and are
                // flagged for deletion too.
                foreach (DataRow r in _dsDebitor.Tables["Debpost"].Rows)
                {
                    // Null both for postings of debtors removed above and for postings that never
                    // matched a debtor.
                    DataRow _drDep = r.GetParentRow("Rel_Debitor_Poster");
                    if (_drDep == null)
                    {
                        r.Delete();  // fjern pga ingen debitor!
                    }
                }
               
                // hack as i cant remove the relation
                _dsDebitor.EndInit();
                // Commits the posting deletions, so the detail grid sees only postings of listed
                // debtors.
                _dsDebitor.AcceptChanges();

                // Binding last means the grids first see the finished, trimmed data, and their
                // InitializeLayout and InitializeRow handlers run on it.
                gridDebitor.SetDataBinding(_bsDebitor, "");
                gridPoster.SetDataBinding(_bsDebitorPoster, "");
            }
       }

        /// <summary>
        /// Sums one column over the rows matching a DataTable filter expression. Example: "BelobRV"
        /// with filter "KontoNr = '1001'" over rows 100 and 250.5 gives 350.5. No matching rows
        /// gives DBNull, whose empty string fails TryParse, so the result is 0; a bad column name
        /// or filter throws inside Compute and also gives 0.
        /// </summary>
        public decimal SumCollunmInDataTable(string _collunmName, DataTable _dtSum, string _where)
        {
            decimal s = 0.00m;
            
            try
            {
                var calculatedSum = _dtSum.Compute("Sum(" + _collunmName + ")", _where);
                s = 0.00m;
                decimal.TryParse(calculatedSum.ToString(), out s);
            }
            catch
            { 
                s = 0.00m;
            }

            return s;
        }
       
        #region Formatering!

        /// <summary>
        /// Hides every column, then shows only the listed ones in the order of the _iCol counter,
        /// with captions, widths and edit rules. Each named column must exist in the debtor table,
        /// or the column indexer throws.
        /// </summary>
        private void gridDebitor_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int _iCol = 0; //visibleposition in grid!
            // Row selectors are switched on here although the designer turns them off, so this
            // setting wins once data is bound.
            gridDebitor.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridDebitor.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            // Extended selection with RowSelect on click lets the user select several rows, while
            // editing stays with the per-column settings below.
            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            Infragistics.Win.UltraWinGrid.UltraGridBand band0 = gridDebitor.DisplayLayout.Bands[0];

            // Everything is hidden first, so any extra column the DAL returns stays invisible
            // unless it is listed below.
            for (int t = 0; t <= band0.Columns.Count - 1; t++)
            {
                band0.Columns[t].Hidden = true;
                GridFilter.@default = band0.Columns[t];
            }

            ///////////////////////////////////////////////////////////////////////////

            _iCol++;
            // ActivateOnly shows the checkbox but does not let a click change it; marking is done
            // only through ClickRow by double-click or the mark buttons.
            band0.Columns["MakeThisDebitor"].Header.Caption = "Beregn";
            band0.Columns["MakeThisDebitor"].Width = 100;
            band0.Columns["MakeThisDebitor"].Header.VisiblePosition = _iCol;
            band0.Columns["MakeThisDebitor"].Hidden = false;
            band0.Columns["MakeThisDebitor"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            band0.Columns["MakeThisDebitor"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band0.Columns["MakeThisDebitor"].CellActivation = Activation.ActivateOnly;
            
            ///////////////////////////////////////////////////////////////////////////

            _iCol++;
            band0.Columns["DebitorNr"].Header.Caption = "DebitorNr.";
            band0.Columns["DebitorNr"].Width = 125;
            band0.Columns["DebitorNr"].Header.VisiblePosition = _iCol;
            band0.Columns["DebitorNr"].Hidden = false;
            band0.Columns["DebitorNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band0.Columns["DebitorNr"].CellActivation = Activation.NoEdit;

            ///////////////////////////////////////////////////////////////////////////
            _iCol++;

            band0.Columns["Navn"].Header.Caption = "Navn";
            band0.Columns["Navn"].Width = 350;
            band0.Columns["Navn"].Header.VisiblePosition = _iCol;
            band0.Columns["Navn"].Hidden = false;
            band0.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band0.Columns["Navn"].CellActivation = Activation.NoEdit;
            
            ///////////////////////////////////////////////////////////////////////////

            _iCol++;
            band0.Columns["Adresse1"].Header.Caption = "Adresse1";
            band0.Columns["Adresse1"].Width = 150;
            band0.Columns["Adresse1"].Header.VisiblePosition = _iCol;
            band0.Columns["Adresse1"].Hidden = false;
            band0.Columns["Adresse1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band0.Columns["Adresse1"].CellActivation = Activation.NoEdit;
            
            ///////////////////////////////////////////////////////////////////////////


            _iCol++;
            band0.Columns["Adresse2"].Header.Caption = "Adresse2";
            band0.Columns["Adresse2"].Width = 150;
            band0.Columns["Adresse2"].Header.VisiblePosition = _iCol;
            band0.Columns["Adresse2"].Hidden = false;
            band0.Columns["Adresse2"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band0.Columns["Adresse2"].CellActivation = Activation.NoEdit;
            
            ///////////////////////////////////////////////////////////////////////////

            _iCol++;
            band0.Columns["PostNr"].Header.Caption = "PostNr";
            band0.Columns["PostNr"].Width = 60;
            band0.Columns["PostNr"].Header.VisiblePosition = _iCol;
            band0.Columns["PostNr"].Hidden = false;
            band0.Columns["PostNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band0.Columns["PostNr"].CellActivation = Activation.NoEdit;

            ///////////////////////////////////////////////////////////////////////////
            _iCol++;

            band0.Columns["Bynavn"].Header.Caption = "Bynavn";
            band0.Columns["Bynavn"].Width = 120;
            band0.Columns["Bynavn"].Header.VisiblePosition = _iCol;
            band0.Columns["Bynavn"].Hidden = false;
            band0.Columns["Bynavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band0.Columns["Bynavn"].CellActivation = Activation.NoEdit;
            
            ///////////////////////////////////////////////////////////////////////////
            _iCol++;

            band0.Columns["Bynavn"].Header.Caption = "Bynavn";
            band0.Columns["Bynavn"].Width = 120;
            band0.Columns["Bynavn"].Header.VisiblePosition = _iCol;
            band0.Columns["Bynavn"].Hidden = false;
            band0.Columns["Bynavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band0.Columns["Bynavn"].CellActivation = Activation.NoEdit;

            ///////////////////////////////////////////////////////////////////////////

            _iCol++;
            // Shown as formatted text with thousands separators and two decimals, using the
            // current culture's separators; read-only.
            band0.Columns["DebSaldo"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band0.Columns["DebSaldo"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            band0.Columns["DebSaldo"].Header.Caption = "Saldo";
            band0.Columns["DebSaldo"].CellActivation = Activation.NoEdit;
            band0.Columns["DebSaldo"].Width = 100;
            band0.Columns["DebSaldo"].Header.VisiblePosition = _iCol;
            band0.Columns["DebSaldo"].Hidden = false;
            band0.Columns["DebSaldo"].Format = "#,##0.00";
            band0.Columns["DebSaldo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
      
            ///////////////////////////////////////////////////////////////////////////
            _iCol++;

            // Value is reset to 0 for rows that are not both positive in
            // gridDebitor_InitializeRow, so this column shows 0 for those debtors.
            band0.Columns["ForfaldenDebSaldo"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band0.Columns["ForfaldenDebSaldo"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            band0.Columns["ForfaldenDebSaldo"].Header.Caption = "Forfalden";
            band0.Columns["ForfaldenDebSaldo"].CellActivation = Activation.NoEdit;
            band0.Columns["ForfaldenDebSaldo"].Width = 100;
            band0.Columns["ForfaldenDebSaldo"].Header.VisiblePosition = _iCol;
            band0.Columns["ForfaldenDebSaldo"].Hidden = false;
            band0.Columns["ForfaldenDebSaldo"].Format = "#,##0.00";
            band0.Columns["ForfaldenDebSaldo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            
            ///////////////////////////////////////////////////////////////////////
            // set grid formating
            Landaro.Functions.ultragrid.set_grid_override_settings(gridDebitor, true, true, true, false, null, null);
        }

        #endregion Formatering!

        /// <summary>
        /// Runs for every debtor row when it is created or refreshed and colours the overdue cell.
        /// It works on the values GetData wrote into DebSaldo and ForfaldenDebSaldo.
        /// </summary>
        private void gridDebitor_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Adds the columns as unbound if the layout lacks them, so the cell lookups below
            // cannot fail on a missing key.
            if (!gridDebitor.DisplayLayout.Bands[0].Columns.Exists("ForfaldenDebSaldo"))
                gridDebitor.DisplayLayout.Bands[0].Columns.Add("ForfaldenDebSaldo");

            if (!gridDebitor.DisplayLayout.Bands[0].Columns.Exists("DebSaldo"))
                gridDebitor.DisplayLayout.Bands[0].Columns.Add("DebSaldo");
                 
            decimal saldo = 0.00M;
            // Null cells yield an empty string, TryParse fails and the value stays 0.
            decimal.TryParse(e.Row.Cells["DebSaldo"].Value.ToString(), out saldo);

            decimal forfalden_saldo = 0.00M;
            decimal.TryParse(e.Row.Cells["ForfaldenDebSaldo"].Value.ToString(), out forfalden_saldo);

            // Only a debtor with a positive total and a positive overdue part is highlighted.
            // Example: saldo 500, forfalden 200 shows red; saldo -100, forfalden 50 falls to the
            // else branch.
            if (forfalden_saldo > 0.00M && saldo > 0.00M)
            {
                e.Row.Cells["ForfaldenDebSaldo"].Value = forfalden_saldo;
                e.Row.Cells["ForfaldenDebSaldo"].Appearance.ForeColor = Color.Red;
                e.Row.Cells["ForfaldenDebSaldo"].Appearance.StyleResourceName = "Rainbow 02 Light Red";
            }
            else
            {
                e.Row.Cells["ForfaldenDebSaldo"].Appearance.ForeColor = Color.Black;
                e.Row.Cells["ForfaldenDebSaldo"].Appearance.BackColor = Color.White;
                // Overwrites the displayed overdue amount with 0 whenever the pair is not both
                // positive.
                e.Row.Cells["ForfaldenDebSaldo"].Value = 0.00M;
            }
        }

        #region Grid format

        /// <summary>
        /// Same pattern as the debtor layout: hide every column, then show chosen posting columns
        /// in order. It runs on the band of the relation-bound data, so the columns of the Debpost
        /// table must be present.
        /// </summary>
        private void gridPoster_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int _iCol = 0; //visibleposition in grid!
            gridPoster.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridPoster.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            // Formatted text lets the "#,##0.00" formats below take effect.
            gridPoster.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;

            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            Infragistics.Win.UltraWinGrid.UltraGridBand band0 = e.Layout.Bands[0];

            for (int t = 0; t <= band0.Columns.Count - 1; t++)
            {
                band0.Columns[t].Hidden = true;
                GridFilter.@default = band0.Columns[t];
            }

            /////////////////////////////////////////////////////////////////////////////////////

            _iCol++;
            
            #region Beregn ekstra rykker
            // Added as an unbound column only when absent, so a repeated layout pass after
            // rebinding does not add it twice.
            if (!band0.Columns.Exists("CalculatedThis"))
                band0.Columns.Add("CalculatedThis");


            band0.Columns["CalculatedThis"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band0.Columns["CalculatedThis"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            band0.Columns["CalculatedThis"].Header.Caption = "#";
            band0.Columns["CalculatedThis"].CellActivation = Activation.ActivateOnly;
            // Typed bool, so the FullEditorDisplay style shows it as a checkbox; ActivateOnly
            // keeps it read-only.
            band0.Columns["CalculatedThis"].DataType = typeof(bool);
            band0.Columns["CalculatedThis"].Width = 40;
            band0.Columns["CalculatedThis"].Header.VisiblePosition = _iCol;
            band0.Columns["CalculatedThis"].Hidden = false;
            band0.Columns["CalculatedThis"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            
            #endregion Beregn ekstra rykker

            /////////////////////////////////////////////////////////////////////////////////////

            _iCol++;
            band0.Columns["Dato"].Header.Caption = "Dato";
            band0.Columns["Dato"].Width = 60;
            band0.Columns["Dato"].Header.VisiblePosition = _iCol;
            band0.Columns["Dato"].Hidden = false;
            band0.Columns["Dato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            /////////////////////////////////////////////////////////////////////////////////////
            _iCol++;

            band0.Columns["Forfaldsdato"].Header.Caption = "Forfald";
            band0.Columns["Forfaldsdato"].Width = 60;
            band0.Columns["Forfaldsdato"].Header.VisiblePosition = _iCol;
            band0.Columns["Forfaldsdato"].Hidden = false;
            band0.Columns["Forfaldsdato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            /////////////////////////////////////////////////////////////////////////////////////

            _iCol++;
            band0.Columns["BilagsNr"].Header.Caption = "BilagsNr";
            band0.Columns["BilagsNr"].Width = 60;
            band0.Columns["BilagsNr"].Header.VisiblePosition = _iCol;
            band0.Columns["BilagsNr"].Hidden = false;
            band0.Columns["BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            /////////////////////////////////////////////////////////////////////////////////////

            _iCol++;
   
            band0.Columns["Tekst"].Header.Caption = "Tekst";
            band0.Columns["Tekst"].Width = 200;
            band0.Columns["Tekst"].Header.VisiblePosition = _iCol;
            band0.Columns["Tekst"].Hidden = false;
            band0.Columns["Tekst"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            /////////////////////////////////////////////////////////////////////////////////////
            _iCol++;

            band0.Columns["BelobRV"].Header.Caption = "Beløb";
            band0.Columns["BelobRV"].Width = 70;
            band0.Columns["BelobRV"].Header.VisiblePosition = _iCol;
            band0.Columns["BelobRV"].Hidden = false;
            band0.Columns["BelobRV"].Format = "#,##0.00";
            band0.Columns["BelobRV"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            /////////////////////////////////////////////////////////////////////////////////////

            _iCol++;
            band0.Columns["Valuta"].Header.Caption = "Valuta";
            band0.Columns["Valuta"].Width = 40;
            band0.Columns["Valuta"].Header.VisiblePosition = _iCol;
            band0.Columns["Valuta"].Hidden = false;
            band0.Columns["Valuta"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            ///////////////////////////////////////////////////////////////////////
            _iCol++;
            band0.Columns["Kurs"].Header.Caption = "Kurs";
            band0.Columns["Kurs"].Width = 40;
            band0.Columns["Kurs"].Header.VisiblePosition = _iCol;
            band0.Columns["Kurs"].Hidden = false;
            band0.Columns["Kurs"].Format = "#,##0.00";
            band0.Columns["Kurs"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            /////////////////////////////////////////////////////////////////////////////////////
            _iCol++;

            band0.Columns["TransAkt"].Header.Caption = "Takt.Nr.";
            band0.Columns["TransAkt"].Width = 70;
            band0.Columns["TransAkt"].Header.VisiblePosition = _iCol;
            band0.Columns["TransAkt"].Hidden = false;
            band0.Columns["TransAkt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            /////////////////////////////////////////////////////////////////////////////////////

            _iCol++;
            band0.Columns["UdlignetBelobRV"].Header.Caption = "Udlign";
            band0.Columns["UdlignetBelobRV"].Width = 70;
            band0.Columns["UdlignetBelobRV"].Header.VisiblePosition = _iCol;
            band0.Columns["UdlignetBelobRV"].Hidden = false;
            band0.Columns["UdlignetBelobRV"].Format = "#,##0.00";
            band0.Columns["UdlignetBelobRV"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            /////////////////////////////////////////////////////////////////////////////////////

            _iCol++;
            // FullEditorDisplay shows the bound Closed value with its editor, as a checkbox for a
            // boolean column.
            band0.Columns["Closed"].Header.Caption = "Lukket";
            band0.Columns["Closed"].Width = 70;
            band0.Columns["Closed"].Header.VisiblePosition = _iCol;
            band0.Columns["Closed"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            band0.Columns["Closed"].Hidden = false;
            band0.Columns["Closed"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            /////////////////////////////////////////////////////////////////////////////////////

            _iCol++;
            band0.Columns["ReminderCode"].Header.Caption = "R.Kode";
            band0.Columns["ReminderCode"].Width = 70;
            band0.Columns["ReminderCode"].Header.VisiblePosition = _iCol;
            band0.Columns["ReminderCode"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            band0.Columns["ReminderCode"].Hidden = false;
            band0.Columns["ReminderCode"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            /////////////////////////////////////////////////////////////////////////////////////

            _iCol++;
            band0.Columns["LastReminder"].Header.Caption = "S.Rykker";
            band0.Columns["LastReminder"].Width = 60;
            band0.Columns["LastReminder"].Header.VisiblePosition = _iCol;
            band0.Columns["LastReminder"].Hidden = false;
            band0.Columns["LastReminder"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            /////////////////////////////////////////////////////////////////////////////////////

            _iCol++;
            band0.Columns["InterestAmount"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band0.Columns["InterestAmount"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            band0.Columns["InterestAmount"].Header.Caption = "Rente";
            band0.Columns["InterestAmount"].CellActivation = Activation.NoEdit;
            band0.Columns["InterestAmount"].Width = 100;
            band0.Columns["InterestAmount"].Header.VisiblePosition = _iCol;
            band0.Columns["InterestAmount"].Hidden = false;
            band0.Columns["InterestAmount"].Format = "#,##0.00";
            band0.Columns["InterestAmount"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            /////////////////////////////////////////////////////////////////////////////////////

            _iCol++;
            band0.Columns["LastInterestDate"].Header.Caption = "S.Rente";
            band0.Columns["LastInterestDate"].Width = 60;
            band0.Columns["LastInterestDate"].Header.VisiblePosition = _iCol;
            band0.Columns["LastInterestDate"].Hidden = false;
            band0.Columns["LastInterestDate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            /////////////////////////////////////////////////////////////////////////////////////

            ///////////////////////////////////////////////////////////////////////
            // set grid formating
            Landaro.Functions.ultragrid.set_grid_override_settings(gridPoster, true, true, true, false, null, null);
        }

        #endregion Grid format

        /// <summary>
        /// Fills the bottom aging boxes for the debtor that just became current, going through its
        /// postings via the relation. Only unclosed postings due today or earlier count, each with
        /// its open amount BelobRV minus UdlignetBelobRV, placed in one of five buckets by days
        /// since due date.
        /// </summary>
        private void gridDebitor_AfterRowActivate(object sender, EventArgs e)
        {
            double total_Saldoal30 = 0.00;
            double total_Saldo31_60 = 0.00;
            double total_Saldo61_90 = 0.00;
            double total_Saldo91_120 = 0.00;
            double total_SaldoOver120 = 0.00;

            tbDebitorRenteAll.Value = 0.00M;

            // Go through all posts for Debitor and calculate the balance, where date is past.

            DataRow row = ((DataRowView)_bsDebitor.Current).Row;
            int _rowPos = this._dsDebitor.Tables["Debitor"].Rows.IndexOf(row);

            DataRow[] childRows = row.GetChildRows("Rel_Debitor_Poster");
            
            bool _makeThisDebitorRow = false;
            bool.TryParse(row["MakeThisDebitor"].ToString(), out _makeThisDebitorRow);

            if (childRows.Length > 0)
            {
                System.Data.DataTable _tmp_dtDebitorPost = new System.Data.DataTable();
                _tmp_dtDebitorPost = childRows.CopyToDataTable();

                foreach (DataRow cr in childRows)
                {
                    double _thisRowSaldo = 0.00;

                    System.DateTime _dato;
                    // Unlike GetData, an empty Forfaldsdato is not replaced by Dato here; it stays
                    // DateTime.MinValue, so such a posting counts as due and lands in the over-120
                    // bucket.
                    System.DateTime.TryParse(cr["Forfaldsdato"].ToString(), out _dato);

                    System.DateTime _dato30; //saldo 30 dage
                    System.DateTime _dato31_60; //saldo 60 dage
                    System.DateTime _dato61_90; //saldo 90 dage
                    System.DateTime _dato91_120; //saldo 120 dage
                    System.DateTime _datoOver120; //saldo +120

                    // Bucket limits are inclusive: today up to due+30 is bucket one, up to +60
                    // bucket two, up to +90 three, up to +120 four, anything later five; the +121
                    // value takes no part in the choice.
                    _dato30 = _dato.AddDays(30);
                    _dato31_60 = _dato.AddDays(60);
                    _dato61_90 = _dato.AddDays(90);
                    _dato91_120 = _dato.AddDays(120);
                    _datoOver120 = _dato.AddDays(121);

                    System.DateTime _reminderLast;
                    System.DateTime.TryParse(cr["LastReminder"].ToString(), out _reminderLast);
                    // An empty or unreadable date gives 1/1/0001, which is replaced by a fixed
                    // fallback date; the same applies to the interest date below.
                    if (_reminderLast == new System.DateTime(1, 1, 1))
                    {
                        _reminderLast = new System.DateTime(2001, 1, 1); 
                    }

                    System.DateTime _reminderInterestLast;
                    System.DateTime.TryParse(cr["LastInterestDate"].ToString(), out _reminderInterestLast);
                    if (_reminderInterestLast == new System.DateTime(1, 1, 1))
                    {
                        _reminderInterestLast = new System.DateTime(2001, 1, 1); 
                    }

                    bool _closed = false;
                    bool.TryParse(cr["Closed"].ToString(), out _closed);

                    // check if the Forfaldsdato < today and is not closed
                    if (_dato <= System.DateTime.Today & _closed == false)
                    {
                        // Reset per posting so an amount never carries over from a previous row.
                        _thisRowSaldo = 0.00;
                        double _thisBelobRV = 0.00;
                        double.TryParse(cr["BelobRV"].ToString(), out _thisBelobRV);

                        double _thisOppenSaldo = 0.00;
                        double.TryParse(cr["UdlignetBelobRV"].ToString(), out _thisOppenSaldo);
                        // Example: BelobRV 1000, UdlignetBelobRV 250 gives 750 still open; an
                        // unparseable amount counts as 0.
                        _thisRowSaldo = _thisBelobRV - _thisOppenSaldo;

                        // Example: due 45 days ago; today is later than due+30 but not later than
                        // due+60, so 750 goes to the 31-60 bucket.
                        if (System.DateTime.Today <= _dato30)
                        {
                            total_Saldoal30 = total_Saldoal30 + _thisRowSaldo;
                        }
                        else if(System.DateTime.Today <= _dato31_60)
                        {
                            total_Saldo31_60 = total_Saldo31_60 + _thisRowSaldo;
                        }
                        else if (System.DateTime.Today <= _dato61_90)
                        {
                            total_Saldo61_90 = total_Saldo61_90 + _thisRowSaldo;
                        }
                        else if (System.DateTime.Today <= _dato91_120)
                        {
                            total_Saldo91_120 = total_Saldo91_120 + _thisRowSaldo;
                        }
                        else 
                        {
                            total_SaldoOver120 = total_SaldoOver120 + _thisRowSaldo;
                        }

                    }
                }
            }

            // Totals are doubles, matching the editors' Double numeric type.
            tbSaldo30.Value = total_Saldoal30;
            tbSaldo31.Value = total_Saldo31_60;
            tbSaldo61.Value = total_Saldo61_90;
            tbSaldo91.Value = total_Saldo91_120;
            tbSaldo120.Value = total_SaldoOver120;
            // The total is just the sum of the five buckets, so it equals the debtor's open
            // overdue amount as computed here.
            tbSaldoTotal.Value = total_Saldoal30 + total_Saldo31_60 + total_Saldo61_90 + total_Saldo91_120 + total_SaldoOver120;

            // The interest box is always cleared on row change; nothing in this form computes
            // interest.
            tbDebitorRenteAll.Value = 0.00;
        }

        #region report file

        /// <summary>
        /// Returns the language suffix to use for a report file: the suffix of the given file name
        /// if some file starting with report_name in the system report folder has the same suffix,
        /// otherwise "dk". Example: "DebKontoudtog_en.frx" returns "en" only if a
        /// DebKontoudtog_*_en-style file such as DebKontoudtog_en.frx exists there.
        /// </summary>
        private string rapport_file_exits(string report, string report_name)
        {
            string debitor_report_suffix = get_filename_suffix(report);

            string strWorkPath = AppDomain.CurrentDomain.BaseDirectory;
            // The folder is resolved under the application base directory; GetFiles throws if it
            // does not exist.
            string salesinvoice_org_path = strWorkPath + @"\Reports\frx\_Org\System\";

            string search_str = report_name + "*.*";

            System.IO.DirectoryInfo dir = new DirectoryInfo(salesinvoice_org_path);
            // The pattern report_name + "*.*" matches every file whose name starts with the report
            // name.
            FileInfo[] filesInDir = dir.GetFiles(search_str);

            DataTable report_file = new DataTable();
            report_file.Columns.Add("filename", typeof(string));
            report_file.Columns.Add("display", typeof(string));
            report_file.Columns.Add("suffix", typeof(string));

            bool filefoud = false;

            foreach (FileInfo foundFile in filesInDir)
            {
                string fullName = foundFile.Name;
                string fullName_suffix = get_filename_suffix(fullName);

                report_file.Rows.Add(new object[] { fullName, "Faktura (" + fullName_suffix + ")", fullName_suffix });
                // Stops comparing once a match is found, but keeps walking the list to fill
                // report_file.
                if (!filefoud)
                {
                    if (fullName_suffix == debitor_report_suffix)
                        filefoud = true;
                }
            }
          
            // return first report if not alle debitor_report_suffix found
            if (!filefoud)
                debitor_report_suffix = "dk";

            // Either the suffix of the requested file or the "dk" fallback set just above.
            return debitor_report_suffix;
        }

        /// <summary>
        /// Returns the text between the first underscore and the last dot. Examples:
        /// "DebKontoudtog_dk.frx" gives "dk", "A_b_c.frx" gives "b_c"; with no underscore the start
        /// index is 0, so "Report.frx" gives "Report".
        /// </summary>
        private string get_filename_suffix(string filename)
        {
            string from = "_";
            string to = ".";
            int posFrom = filename.IndexOf(from) + from.Length;
            int posTo = filename.LastIndexOf(to);
            // A name without a dot makes posTo -1 and the length negative, so Substring throws.
            string result = filename.Substring(posFrom, posTo - posFrom);

            return result;
        }

        #endregion report file

        #region Udfør salgsordren

        /// <summary>
        /// Collected per run from every failed debtor and shown after the summary; reset at the
        /// start of each click.
        /// </summary>
        string error_msg = "";
        /// <summary>
        /// Per-run result counters, one per outcome; their sum is the total in the closing message.
        /// </summary>
        int OIO = 0;
        int PDF = 0;
        int PRINT = 0;
        int ERROR = 0;

        /// <summary>
        /// Asks for output target and period, then produces one account statement per marked
        /// debtor. Output 0 (screen) and 1 (printer) print directly; 2 builds a PDF, stores it in
        /// the database and optionally queues a mail. Each debtor ends as one PRINT, PDF or ERROR
        /// count. The form always closes at the end, also after cancel.
        /// </summary>
        private void buGodkend_Click(object sender, EventArgs e)
        {
            decimal _rentetil = 0.00M;
            // Counters live in fields, so they are cleared here to make each run count from zero.
            error_msg = "";
            OIO = 0;
            PDF = 0;
            PRINT = 0;
            ERROR = 0;

            string _err = "";
            string _bilag = null;
            string _bilagRykker = null;
            string _bilagRente = null;
            DateTime _dato = System.DateTime.Today;
            DateTime _datoSlut = System.DateTime.Today;
            bool _closedOpen = true;
            bool _closedClosed = true;

            // Disabling the form blocks further clicks and grid changes while dialogs and report
            // output run.
            this.Enabled = false;
 
            string report_type_suffix = "dk";
            // Report details with the default "dk" suffix; its NumCopies seeds the copy count in
            // the dialog.
            ReportDetail r = new ReportDetail(null, "DebKontoudtog", null, null, null, report_type_suffix);

            PromptPrint_lang f = new PromptPrint_lang(true, "DebKontoudtog", "Kontoudtog", "System");
            f.tbNumberOfCopies.Value = r.NumCopies;

            // The chosen output index and copy count go into GlobalVar; the rest of the method and
            // the report classes read them from there.
            DialogResult res = f.ShowDialog();
            if (res == DialogResult.OK)
            {
                report_type_suffix = f.cb_report.Value.ToString();
                GlobalVar.PrintOutputTo = f.cbPrintTypeOutput.SelectedIndex;
                GlobalVar.PrintCopies = (int)f.tbNumberOfCopies.Value;
            }
            else if (res == DialogResult.Cancel)
            {
                // -1 is the cancel marker; the guard below then skips all work and the form just
                // closes.
                GlobalVar.PrintOutputTo = -1;
                GlobalVar.PrintCopies = -1;
            }
            else
            {
                // Any other dialog result falls back to screen output with one copy.
                GlobalVar.PrintOutputTo = 0;
                GlobalVar.PrintCopies = 1;
            }
            f.Dispose();

            // The suffix picked in the dialog is later replaced inside the loop by each debtor's
            // own report setting.
            if (GlobalVar.PrintOutputTo > -1)
            {
                #region Kontoudtog dato

                // Defaults the period to the start of last month through today, with both open and
                // closed postings included.
                GlobalFormLib.SelectFromToDates sd = new GlobalFormLib.SelectFromToDates();
                sd.dtpListStartDate.DateTime = DatesClass.GetStartOfLastMonth();
                sd.dtpListSlutDate.DateTime = System.DateTime.Today;

                sd.cb_01.Visible = true;
                sd.cb_01.Checked = true;
                sd.cb_01.Text = "Åbne poster";

                sd.cb_02.Visible = true;
                sd.cb_02.Checked = true;
                sd.cb_02.Text = "Lukkede poster";

                sd._thisMode = "thismonth";
                DateTime _r_from_date;
                _r_from_date = new DateTime();
                // An unreadable GlobalVar.FromYear leaves DateTime.MinValue as fiscal-year start.
                DateTime.TryParse(GlobalVar.FromYear, out _r_from_date);
                sd.ThisFiscalYear_start = _r_from_date;

                // If this dialog is not confirmed, the period stays today-to-today with both
                // posting kinds, as initialised at the top, and the run still continues.
                DialogResult resSelectFromToDates = sd.ShowDialog();
                if (resSelectFromToDates == DialogResult.OK)
                {
                    _dato = sd.dtpListStartDate.DateTime;
                    _datoSlut = sd.dtpListSlutDate.DateTime;
                    _closedOpen = sd.cb_01.Checked;
                    _closedClosed = sd.cb_02.Checked;
                }
                sd.Dispose();

                #endregion Kontoudtog dato 

                // True until the first print, so the printer dialog appears once; later debtors
                // reuse GlobalVar.PrintLastUsed as default printer.
                bool runOnce = true;

                foreach (DataRow row in _dsDebitor.Tables["Debitor"].Rows)
                {
                    bool _makeThisDebitorRow = false;
                    // Only rows marked through ClickRow or the mark buttons are processed; the
                    // flag defaults to false.
                    bool.TryParse(row["MakeThisDebitor"].ToString(), out _makeThisDebitorRow);

                    if (_makeThisDebitorRow)
                    {
                        // debitor 
                        string _thisDebitorNr = row["DebitorNr"].ToString();
                        // Address used for the PDF branch; its validity decides between PDF,
                        // fallback print or an error.
                        string _thisEmail = row["PDFMail"].ToString();

                        // Per-debtor settings; report_invoice holds the report file name chosen
                        // for that debtor.
                        debitor_settings _dSetting = new debitor_settings(_thisDebitorNr);

                        string _srapport_kontoudtog = null;

                        // An empty setting falls back to the Danish statement report.
                        if (_dSetting.report_invoice == "")
                            _srapport_kontoudtog = @"DebKontoudtog_dk.frx"; //fallback...
                        else
                            _srapport_kontoudtog = _dSetting.report_invoice;

                        // afbryd, sprog forskel...
                        if (!_srapport_kontoudtog.StartsWith("DebKontoudtog"))
                        {
                            // A non-statement report name keeps only its language suffix. Example:
                            // "Faktura_en.frx" becomes "DebKontoudtog_en.frx".
                            string suffix = get_filename_suffix(_srapport_kontoudtog);
                            _srapport_kontoudtog = "DebKontoudtog_" + suffix + ".frx";
                        }

                        // Reduces the file name to a suffix that exists on disk, with "dk" as
                        // fallback.
                        report_type_suffix = rapport_file_exits(_srapport_kontoudtog, "DebKontoudtog");

                        // printer
                        if (GlobalVar.PrintOutputTo > -1)
                        {
                            // Created per debtor from the shared report details r, so printer
                            // choices stored in r carry over between debtors.
                            report_classes rc = new report_classes(r, false, false);

                            if (GlobalVar.PrintOutputTo == 0 || GlobalVar.PrintOutputTo == 1)
                            {
                                // Used only in the document history text to say where the
                                // statement went.
                                string printer_descr = GlobalVar.PrintOutputTo == 0 ? "Skærm" : "Printer";                         

                                //hvis GlobalVar.PrintOutputTo 0 or 1 = print...
                                if (!runOnce)
                                r.RaportDefaultPrinter = GlobalVar.PrintLastUsed; //set back / stay with same printer, if several
                                // Only the first printed debtor gets the printer dialog; from the
                                // second on the last used printer is set first.
                                r.printer_dialog = runOnce;
                                runOnce = false;
                    
                                // A false result is reported as no postings in the chosen period
                                // for this debtor.
                                if (rc.PrintDebKontoudtog_external(r, 6, _thisDebitorNr, _dato, _datoSlut, _closedOpen, _closedClosed, report_type_suffix))
                                {

                                    PRINT++;

                                    // save in dochistory
                                    BookingFuncs.CreateDocHistory(DocHistoryLinkFromModule.Debitor, _thisDebitorNr, DocHistoryDocTypes.Invoice, "Udskrevet kontoudtog", "Periode " + _dato.ToShortDateString() + "-" + _datoSlut.ToShortDateString() + "\nTil:" + printer_descr);
                                }
                                else
                                {
                                    // Failures are counted and their text appended to error_msg,
                                    // which turns the final message into a warning.
                                    ERROR++;
                                    _err = "Der findes ingen poster på " + _thisDebitorNr + "\ni den angivet periode!";
                                    if (!string.IsNullOrEmpty(_err))
                                        this.error_msg += _err + "\n" + @"----------------------------------------" + "\n" + "\r";
                                }
                            }
                            else if (GlobalVar.PrintOutputTo == 2)
                            {
                                bool _saveToFile_succes = false;
                                try
                                {
                                    // Two checks: the text must contain "@" and "." and must parse
                                    // as a MailAddress. Example: "a@b" fails the first check;
                                    // "x.y@" passes it but MailAddress throws, so both end as
                                    // invalid.
                                    if (_thisEmail.Contains("@") && _thisEmail.Contains("."))
                                    {
                                        // Only parsed for validation; a FormatException from the
                                        // constructor lands in the catch and marks the address
                                        // invalid.
                                        MailAddress address = new MailAddress(_thisEmail);
                                        _saveToFile_succes = true;
                                    }
                                    else
                                    {
                                        _saveToFile_succes = false;
                                    }
                                }
                                catch
                                {
                                    _saveToFile_succes = false;
                                }

                                if (_saveToFile_succes)
                                {
                                    try
                                    {
                                        //create, save, "store in database"
                                        FastReport.Report rep = rc.Build_DebKontoudtog_external(r, _thisDebitorNr, _dato, _datoSlut, _closedOpen, _closedClosed, report_type_suffix);
                                        // A null report means nothing could be built, which is
                                        // counted as no postings in the period.
                                        if (rep != null)
                                        {
                                            // Stores the rendered PDF with the address and status
                                            // Created; the returned id is used to look the stored
                                            // file up again for the mail queue.
                                            int report_id = rc.ReportToDatabase(rep, _thisDebitorNr, "DebKontoudtog", "Kontoudtog",
                                                1, "pdf", _thisEmail, 0, "",
                                                (int)StatusCode_.Created);

                                            // The report is disposed once stored; from here on
                                            // only the database copy is used.
                                            rep.Dispose();
                                            PDF++;

                                            // save in dochistory
                                            BookingFuncs.CreateDocHistory(DocHistoryLinkFromModule.Debitor, _thisDebitorNr, DocHistoryDocTypes.Invoice, "Mail kontoudtog", "Periode " + _dato.ToShortDateString() + "-" + _datoSlut.ToShortDateString() + "\nSendt kontoudtog på PDF til Mail: " + _thisEmail);

                                            #region mail_service
                                            // hvis austømail er åbnet / licens...
                                            try
                                            {
                                                // send to mail_que - mailservice
                                                if (LicenseUtils.ModMailService)
                                                {
                                                    // Mail is queued only with the mail service module
                                                    // licensed and the stored report found by its id.
                                                    DataTable dtByShow = LandaroDataFunc.get_reportfile_on_id(report_id);
                                                    if (dtByShow.Rows.Count > 0)
                                                    {
                                                        DataRow row_show = dtByShow.Rows[0];
                                                        mail_service_functions.Create_mail_to_queue(row_show, "Debitor kontoudtog:)");
                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // A failed mail queue is only logged; the debtor
                                                // already counts as PDF and stays so.
                                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DebitorKontoudtog.cs buGodkend_Click (#send DebKontoudtog)", ex, "");
                                            }
                                            #endregion mail_service

                                        }
                                        else
                                        {
                                            ERROR++;
                                            _err = "Der findes ingen poster på " + _thisDebitorNr + "\ni den angivet periode!";
                                            if (!string.IsNullOrEmpty(_err))
                                                this.error_msg += _err + "\n" + @"----------------------------------------" + "\n" + "\r";
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Any exception in building, storing or logging the PDF
                                        // counts as an error with its message and is also logged.
                                        ERROR++;
                                        _err = _thisDebitorNr + ": Kontoudtog kunne ikke dannes!\n" + ex.Message;
                                        this.error_msg += _err + "\n" + @"----------------------------------------" + "\n" + "\r";
                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DebitorKontoudtog.cs buGodkend_Click (#build DebKontoudtog)", ex, "");
                                    }
                                }
                                else
                                {
                                    if (cbNotPDFPrint.Checked)
                                    {
                                        // Switches the global output to printer for this one
                                        // debtor so the print call prints instead of building a
                                        // PDF.
                                        GlobalVar.PrintOutputTo = 1;

                                        if (!runOnce)
                                            r.RaportDefaultPrinter = GlobalVar.PrintLastUsed; //set back / stay with same printer, if several
                                        // Shares runOnce with the print branch, so the printer
                                        // dialog still appears only once per run.
                                        r.printer_dialog = runOnce;
                                        runOnce = false;

                                        if (rc.PrintDebKontoudtog_external(r, 6, _thisDebitorNr, _dato, _datoSlut, _closedOpen, _closedClosed, report_type_suffix))
                                        {
                                            PRINT++;

                                            // save in dochistory
                                            BookingFuncs.CreateDocHistory(DocHistoryLinkFromModule.Debitor, _thisDebitorNr, DocHistoryDocTypes.Invoice, "Udskrvet kontoudtog", "Periode " + _dato.ToShortDateString() + "-" + _datoSlut.ToShortDateString() + "\nTil:Printer");
                                        }
                                        else
                                        {
                                            ERROR++;
                                            _err = "Der findes ingen poster på " + _thisDebitorNr + "\ni den angivet periode!";
                                            if (!string.IsNullOrEmpty(_err))
                                                this.error_msg += _err + "\n" + @"----------------------------------------" + "\n" + "\r";
                                        }


                                        // Restores PDF output, because the loop reads
                                        // GlobalVar.PrintOutputTo again for the next debtor.
                                        GlobalVar.PrintOutputTo = 2;
                                    }
                                    else
                                    {
                                        // Without the print fallback an invalid address is simply
                                        // an error for this debtor.
                                        ERROR++;
                                        _err = _thisDebitorNr + ": Email-adr i \"PDF Email\" er ikke gyldig!";
                                        if (!string.IsNullOrEmpty(_err))
                                            this.error_msg += _err + "\n" + @"----------------------------------------" + "\n" + "\r";
                                    }
                                }
                            }

                        }

                        // Counted for every marked debtor, whatever the outcome.
                        progresscount++;
                    }
                }


                // The total counts PDF, print and error results; a PDF build that throws is
                // counted as an error.
                string msg = "Der er samlet behandlet/udskrevet " + (PDF + PRINT + ERROR).ToString() + " bilag." + 
                    "\n\r-KONTOUDTOG-----------------------------" + 
                    "\n\rKontoudtog PDF-mail: " + PDF.ToString() + " stk. " + 
                    "\n\rKontoudtog print: " + PRINT.ToString() + " stk. " +
                    "\n\r-ERROR KONTOUDTOG-----------------------" +
                    "\n\rKontoudtog Ikke udførte: " + ERROR.ToString() + " stk. " +
                    "\n\r----------------------------------------" + "\n\r";

                // Any collected error text turns the summary into a warning with the details
                // appended.
                if (!string.IsNullOrEmpty(this.error_msg))
                    System.Windows.Forms.MessageBox.Show(msg + "\n\r" + this.error_msg, "Kontoudtog", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    System.Windows.Forms.MessageBox.Show(msg, "Kontoudtog", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
 
            }

            // Re-enabled and closed on every path, including cancel, so each run needs the form
            // reopened.
            this.Enabled = true;
            Close();
        }

        #endregion Udfør selagsordren

        /// <summary>
        /// Wired to gridPoster.InitializeRow; it does nothing, so posting rows keep the layout's
        /// appearance.
        /// </summary>
        private void gridPoster_InitializeRow(object sender, InitializeRowEventArgs e)
        {
        }

        /// <summary>
        /// Flips the MakeThisDebitor flag of one grid row, colours the cell to match, and commits
        /// the change down to the DataSet.
        /// </summary>
        private bool ClickRow(Infragistics.Win.UltraWinGrid.UltraGridRow _thisRow)
        {
            bool selected = true;

            // The cast needs a bool value; rows get false as the column default in GetData.
            if (!(bool)_thisRow.Cells["MakeThisDebitor"].Value)
            {
                _thisRow.Cells["MakeThisDebitor"].Value = true;
                _thisRow.Cells["MakeThisDebitor"].Appearance.StyleResourceName = "Rainbow 02 Light Red";
                _thisRow.Refresh();
            }
            else
            {
                _thisRow.Cells["MakeThisDebitor"].Value = false;
                _thisRow.Cells["MakeThisDebitor"].Appearance.StyleResourceName = "Rainbow 01 White";
                _thisRow.Refresh();
            }
                
            // Committing the grid row, ending the binding edit and accepting changes pushes the
            // new flag into the DataRow, which buGodkend_Click later reads.
            gridDebitor.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.CommitRow);

            _bsDebitor.EndEdit();
            // Leaves the row Unchanged, so the flag is not kept as a pending modification in the
            // DataSet.
            _dsDebitor.AcceptChanges();

            // Always true; callers do not depend on the result.
            return selected;
        }
      
        /// <summary>
        /// Double-click is the only per-row way to mark a debtor, since the column itself is
        /// ActivateOnly.
        /// </summary>
        private void gridDebitor_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            ClickRow(e.Row);
            this.gridDebitor.Refresh();
        }

        /// <summary>
        /// Selects the whole text of the numeric editor that raised the event; the sender must be
        /// an UltraNumericEditor, or the cast gives null and the Text access throws.
        /// </summary>
        private void tbx_enter(object sender, EventArgs e)
        {
            UltraNumericEditor textBox = sender as UltraNumericEditor;
            textBox.SelectionStart = 0;
            textBox.SelectionLength = textBox.Text.Length;
        }

        /// <summary>
        /// Reloads everything from the database, so marks set so far are lost on each toggle.
        /// </summary>
        private void cbOnlySaldo_CheckedChanged(object sender, EventArgs e)
        {
            GetData(cbOnlySaldo.Checked);
        }

        /// <summary>
        /// Sets every row to false first so that the toggle in ClickRow always ends at true, with
        /// the matching colour, whatever the row held before.
        /// </summary>
        private void buMarkAllFrom_Click(object sender, EventArgs e)
        {
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in gridDebitor.Rows)
            {
                row.Cells["MakeThisDebitor"].Value = false;
                ClickRow(row);
            }

            // After the loop the filter row becomes the active row.
            Infragistics.Win.UltraWinGrid.UltraGridRow _RowFilter = ((Infragistics.Win.UltraWinGrid.UltraGridRow)(this.gridDebitor.Rows.FilterRow));
            _RowFilter.Activate();
        }

        /// <summary>
        /// Mirror of the mark-all button: each flag is set to true, so ClickRow's toggle ends every
        /// row at false.
        /// </summary>
        private void buUnmarkAllFrom_Click(object sender, EventArgs e)
        {
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in gridDebitor.Rows)
            {
                row.Cells["MakeThisDebitor"].Value = true;
                ClickRow(row);
            }

            Infragistics.Win.UltraWinGrid.UltraGridRow _RowFilter = ((Infragistics.Win.UltraWinGrid.UltraGridRow)(this.gridDebitor.Rows.FilterRow));
            _RowFilter.Activate();
        }

      }
}
