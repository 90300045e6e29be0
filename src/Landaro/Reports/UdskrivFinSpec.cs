/*
 * A WinForms dialog for choosing a range of finance accounts and a date range, and then printing
 * an account specification. On load it reads every finance account into _dtFinans, binds both
 * account combos to that table, and fills the dates with the financial period that contains today.
 * The ribbon buttons overwrite _startDate/_slutDate and the date editors with preset ranges. on_OK
 * checks the selection, copies the chosen accounts into _dtThisFinansKonti, builds empty
 * primo/ultimo tables, and passes all of it to ReportEditor.PrintFinansSpec only when the form was
 * created with _fromHere true; otherwise the results stay in the public fields.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using FastReport;
using ToolLib;
using SplashScreen;

namespace Landaro.Reports
{
    public partial class UdskrivFinSpec : System.Windows.Forms.Form
    {
        /// <summary>
        /// _fromHere decides whether on_OK prints the report itself or only fills the public fields
        /// for the caller to read.
        /// </summary>
        public UdskrivFinSpec(bool _fromHere)
        {
            InitializeComponent();
            // Stored after InitializeComponent; it is read only in on_OK, after the form has
            // loaded.
            _printFromHere = _fromHere;
        }

        #region Variable
        private FastReport.Report ReportSYS = new FastReport.Report(); // End ReportSYS.

        /// <summary>
        /// The working range shared by Load and the ribbon buttons; every preset writes it first
        /// and then copies it into the two date editors.
        /// </summary>
        public DateTime _startDate;
        public DateTime _slutDate;
        public CWaitFormSmall _runWaitForm = null;
        private FastReport.Design.StandardDesigner.DesignerControl designerControl1 = new FastReport.Design.StandardDesigner.DesignerControl();
        /// <summary>
        /// The full account list and the data source of both combos; on_OK uses row positions in
        /// this table as account positions, so it must not be reordered after binding.
        /// </summary>
        private DataTable _dtFinans = new DataTable();
        private DataTable _dtPrimo = new DataTable();
        private DataTable _dtPoster = new DataTable();
        /// <summary>
        /// Receives a copy of the _dtFinans rows from Fra konto through Til konto each time on_OK
        /// runs; it has the same columns as _dtFinans.
        /// </summary>
        public DataTable _dtThisFinansKonti = new DataTable();
        public DataTable _dtFinansposterPrimo = new DataTable();
        public DataTable _dtFinansposterUltimo = new DataTable();
        /// <summary>
        /// The 1900-01-01 values mark "not set yet"; Fra/Til are only replaced once a period lookup
        /// succeeds or on_OK reads the editors.
        /// </summary>
        public System.DateTime Fra = new System.DateTime(1900, 1, 1);
        public System.DateTime Til = new System.DateTime(1900, 1, 1);
        public System.DateTime FraYear = new System.DateTime(1900, 1, 1);
        public System.DateTime TilYear = new System.DateTime(1900, 1, 1);
        #endregion Variable
        /// <summary>
        /// Set only by the constructor.
        /// </summary>
        bool _printFromHere = false;

        #region On_load
        private void UdskrivFinSpec_Load(object sender, EventArgs e)
        {
            // KeyPreview routes F6/F7 to UdskrivFinSpec_KeyDown before the focused control sees
            // them, while F5 still reaches the combo KeyDown handlers.
            KeyPreview = true;

            // Must run before BindUltraCombo, because the combos bind to whatever table _dtFinans
            // holds at that moment.
            _dtFinans = DBFinansKontiFunc.GetAllFianskonti();

            BindUltraCombo(cbFinansKontoFra, "KontoNr", "KontoNr");
            BindUltraCombo(cbFinansKontoTil, "KontoNr", "KontoNr");

            // Copy then clear gives an empty table with the account schema, ready for ImportRow in
            // on_OK.
            _dtThisFinansKonti = _dtFinans.Copy();
            _dtThisFinansKonti.Rows.Clear();

            string _message = "";

            // Looks up the financial period containing today; on success the period start and end
            // are written back through the ref arguments.
            if (db_finance_period_func.check_finance_periode_primo_ultimo(DateTime.Today, ref _startDate, ref _slutDate, ref _message) == false)
            {
                // A message from the lookup is shown as it is; the fixed text is used only when
                // the lookup returned none.
                if (_message != "")
                    MessageBoxLandaroUtil.Show("Primo/ultimo", _message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else
                    MessageBoxLandaroUtil.Show("Primo/ultimo", "Mangler finans primo- ultimo- periode", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                // On failure the date editors keep their designer values and Fra/Til stay at
                // 1900-01-01, so the user must pick a range before on_OK can pass the period
                // check.
                return;
            }

            dtpListStartDate.Value = _startDate;
            dtpListSlutDate.Value = _slutDate;

            // Fra/Til are taken from the editors here, but on_OK reads the editors again, so any
            // later edit wins.
            Fra = Convert.ToDateTime(dtpListStartDate.Value);
            Til = Convert.ToDateTime(dtpListSlutDate.Value);

        } // end UdskrivFinSpec_Load
        #endregion On_load

        #region BindUltraCombo
        /// <summary>
        /// Both combos share this setup; _display and _value are the same column here, so the
        /// combo's text and value are both the account number.
        /// </summary>
        private void BindUltraCombo(UltraCombo _cb, string _display, string _value)
        {
            //Show row selectors
            _cb.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            //Make row selector's header display with the same style as the column headers by making it a non themed element.
            _cb.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            // Hook InitializeLayout
            _cb.InitializeLayout += new InitializeLayoutEventHandler(cb_InitializeLayout);
            // Set binding
            _cb.SetDataBinding(_dtFinans, null);
            // Set display/value members
            _cb.DisplayMember = _display;
            // The InitializeLayout handler was attached before SetDataBinding, so the column
            // layout in cb_InitializeLayout is applied when the binding builds the layout.
            _cb.ValueMember = _value;
        }

        // UltraCombo InitializeLayout
        private void cb_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // The counter only orders the visible columns: KontoNr gets position 1 and Beskrivelse
            // position 2.
            int _position = 0;

            // Only the first band is configured; the bound DataTable has no child relations, so
            // the band holds all its columns.
            UltraGridBand _dt = e.Layout.Bands[0];

            // Hide all columns
            for (int i = 0; i <= _dt.Columns.Count - 1; i++)
            {
                // Every column is hidden first, so only the two columns shown below appear in the
                // drop-down, whatever else the account table holds.
                _dt.Columns[i].Hidden = true;
                // GridFilter.@default is assigned in each pass, so after the loop it holds the
                // last column of the band.
                GridFilter.@default = _dt.Columns[i];
            }

            _position++;
            // The code assumes the account table has columns named KontoNr and Beskrivelse.
            _dt.Columns["KontoNr"].Header.Caption = "Konto";
            _dt.Columns["KontoNr"].Width = 100;
            _dt.Columns["KontoNr"].Header.VisiblePosition = _position;
            _dt.Columns["KontoNr"].Hidden = false;
            _dt.Columns["KontoNr"].CellAppearance.TextHAlign = HAlign.Left;
            _dt.Columns["KontoNr"].CellActivation = Activation.NoEdit;
            _dt.Columns["KontoNr"].SortIndicator = SortIndicator.Disabled;

            _position++;
            _dt.Columns["Beskrivelse"].Header.Caption = "Kontonavn";
            _dt.Columns["Beskrivelse"].Width = 250;
            _dt.Columns["Beskrivelse"].Header.VisiblePosition = _position;
            _dt.Columns["Beskrivelse"].Hidden = false;
            _dt.Columns["Beskrivelse"].CellAppearance.TextHAlign = HAlign.Left;
            _dt.Columns["Beskrivelse"].CellActivation = Activation.NoEdit;
            _dt.Columns["Beskrivelse"].SortIndicator = SortIndicator.Disabled;

            // Setting dropdown characteristics
            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            // Clicking a cell selects the whole row instead of editing, which agrees with the
            // NoEdit activation set on both columns.
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        #endregion BindCombo

        /// <summary>
        /// Each tool key sets _startDate/_slutDate and the two editors. Keys with no branch here do
        /// nothing, and the period branches leave the editors unchanged when the lookup fails.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            if (e.Tool.Key == "YearToDate")
            {
                string _message = "";

                if (db_finance_period_func.check_finance_periode_primo_ultimo(DateTime.Today, ref _startDate, ref _slutDate, ref _message) == false)
                {
                    if (_message != "")
                        MessageBoxLandaroUtil.Show("Primo/ultimo", _message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    else
                        MessageBoxLandaroUtil.Show("Primo/ultimo", "Mangler finans primo- ultimo- periode", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                dtpListStartDate.Value = _startDate;
                dtpListSlutDate.Value = _slutDate;
            }
            else if (e.Tool.Key == "LastYear")
            {
                string _message = "";

                // Uses the same date one year back, so the result is whichever financial period
                // contains that date, not a calendar year.
                if (db_finance_period_func.check_finance_periode_primo_ultimo(DateTime.Today.AddYears(-1), ref _startDate, ref _slutDate, ref _message) == false)
                {
                    if (_message != "")
                        MessageBoxLandaroUtil.Show("Primo/ultimo", _message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    else
                        MessageBoxLandaroUtil.Show("Primo/ultimo", "Mangler finans primo- ultimo- periode", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                dtpListStartDate.Value = _startDate;
                dtpListSlutDate.Value = _slutDate;
           }
            else if (e.Tool.Key == "ThisMonth")
            {
                // The year argument and the date are both taken from today, so the range is the
                // current calendar month.
                DatesClass.GetStartAndEndOfMonth(DateTime.Today.Year, DateTime.Today, out _startDate, out _slutDate);
                dtpListStartDate.Value = _startDate;
                dtpListSlutDate.Value = _slutDate;
            }
            else if (e.Tool.Key == "LastMonth")
            {
                _startDate = DatesClass.GetStartOfLastMonth();
                _slutDate = DatesClass.GetEndOfLastMonth();

                dtpListStartDate.Value = _startDate;
                dtpListSlutDate.Value = _slutDate;
            }
            else if (e.Tool.Key == "ThisQuater")
            {
                DateTime _Date_Fra;
                DateTime _Date_Til;

                DatesClass.GetStartAndEndOfQuarter(DateTime.Now, out _Date_Fra, out _Date_Til);

                _startDate = _Date_Fra;
                _slutDate = _Date_Til;

                dtpListStartDate.Value = _startDate;
                dtpListSlutDate.Value = _slutDate;
            }
            else if (e.Tool.Key == "LastQuater")
            {
                DateTime _Date_Fra;
                DateTime _Date_Til;

                // Starts from the current quarter; its end date decides whether it has finished
                // yet.
                DatesClass.GetStartAndEndOfQuarter(DateTime.Now, out _Date_Fra, out _Date_Til);

                // If the quarter ends after today it is still running, so the previous quarter is
                // taken instead. On the quarter's last day the end equals today, so the current
                // quarter is kept.
                if (_Date_Til.Date > DateTime.Now.Date)
                {
                    int _currQuater = DatesClass.GetCurrentQuarter(DateTime.Now);

                    // Quarter 1 has no earlier quarter in the same year, so it wraps to quarter 4
                    // of the previous year; quarter 3, for example, becomes quarter 2 of the same
                    // year.
                    if (_currQuater == 1)
                    {
                        _currQuater = 4;
                        DatesClass.GetStartAndEndOfThisQuarterYear(_currQuater, DateTime.Now.Year - 1, out _Date_Fra, out _Date_Til);
                    }
                    else
                    {
                        DatesClass.GetStartAndEndOfThisQuarterYear(_currQuater - 1, DateTime.Now.Year, out _Date_Fra, out _Date_Til);
                    }
                }

                _startDate = _Date_Fra;
                _slutDate = _Date_Til;

                dtpListStartDate.Value = _startDate;
                dtpListSlutDate.Value = _slutDate;
            }
            else if (e.Tool.Key == "today")
            {
                _startDate = DateTime.Today;
                _slutDate = DateTime.Today;

                dtpListStartDate.Value = _startDate;
                dtpListSlutDate.Value = _slutDate;
            }
            else if (e.Tool.Key == "exitform")
            {
                // Close ends the form without setting DialogResult, so a modal caller gets the
                // form's default result.
                Close();
            }
        }
        #region Methods
        /// <summary>
        /// Builds the table layout shared by the primo and ultimo tables: KontoNr is required and
        /// all other columns allow nulls. Each call returns a new table that the caller owns.
        /// </summary>
        public DataTable CreatePrimoDataTable()
        {
            DataTable _dr = new DataTable();

            try
            {
                _dr.Clear();
                // The TableName is the name under which the table is known; on_OK renames the
                // second copy to FinansposterUltimo so the two stay apart.
                _dr.TableName = "FinansposterPrimo";

                DataColumn _column = new DataColumn("KontoNr");
                _column.DataType = typeof(string);
                _column.AllowDBNull = false;
                _dr.Columns.Add(_column);

                _column = new DataColumn("Dato");
                _column.DataType = typeof(DateTime);
                _column.AllowDBNull = true;
                _dr.Columns.Add(_column);

                _column = new DataColumn("Tekst");
                _column.DataType = typeof(string);
                _column.AllowDBNull = true;
                _dr.Columns.Add(_column);

                // The amount columns come in pairs: Belob/BelobDebit/BelobKredit in the local
                // currency and the VAL versions in the foreign currency.
                _column = new DataColumn("Belob");
                _column.DataType = typeof(decimal);
                _column.AllowDBNull = true;
                _dr.Columns.Add(_column);

                _column = new DataColumn("BelobDebit");
                _column.DataType = typeof(decimal);
                _column.AllowDBNull = true;
                _dr.Columns.Add(_column);

                _column = new DataColumn("BelobKredit");
                _column.DataType = typeof(decimal);
                _column.AllowDBNull = true;
                _dr.Columns.Add(_column);

                _column = new DataColumn("BelobVAL");
                _column.DataType = typeof(decimal);
                _column.AllowDBNull = true;
                _dr.Columns.Add(_column);

                _column = new DataColumn("BelobDebitVAL");
                _column.DataType = typeof(decimal);
                _column.AllowDBNull = true;
                _dr.Columns.Add(_column);

                _column = new DataColumn("BelobKreditVAL");
                _column.DataType = typeof(decimal);
                _column.AllowDBNull = true;
                _dr.Columns.Add(_column);
            }
            catch
            {
                _dr.Clear();
                _dr.TableName = "FinansposterPrimo";

                DataColumn _column = new DataColumn("KontoNr");
                _column.DataType = typeof(string);
                _column.AllowDBNull = false;
                _dr.Columns.Add(_column);

                _column = new DataColumn("Dato");
                _column.DataType = typeof(DateTime);
                _column.AllowDBNull = true;
                _dr.Columns.Add(_column);

                _column = new DataColumn("Tekst");
                _column.DataType = typeof(string);
                _column.AllowDBNull = true;
                _dr.Columns.Add(_column);

                _column = new DataColumn("Belob");
                _column.DataType = typeof(decimal);
                _column.AllowDBNull = true;
                _dr.Columns.Add(_column);

                _column = new DataColumn("BelobDebit");
                _column.DataType = typeof(decimal);
                _column.AllowDBNull = true;
                _dr.Columns.Add(_column);

                _column = new DataColumn("BelobKredit");
                _column.DataType = typeof(decimal);
                _column.AllowDBNull = true;
                _dr.Columns.Add(_column);

                _column = new DataColumn("BelobVAL");
                _column.DataType = typeof(decimal);
                _column.AllowDBNull = true;
                _dr.Columns.Add(_column);

                _column = new DataColumn("BelobDebitVAL");
                _column.DataType = typeof(decimal);
                _column.AllowDBNull = true;
                _dr.Columns.Add(_column);

                _column = new DataColumn("BelobKreditVAL");
                _column.DataType = typeof(decimal);
                _column.AllowDBNull = true;
                _dr.Columns.Add(_column);
            }

            return _dr;
        }

        /// <summary>
        /// Compute returns DBNull when the table has no rows or every value is null. Its ToString
        /// is an empty string, TryParse then fails and sets the result to 0, so empty input gives 0
        /// and not an exception.
        /// </summary>
        public decimal SumCollunmInDataTable(string _collunmName, DataTable _dtSum)
        {
            decimal _returnvalue = 0.00M;

            try
            {
                // The column name is inserted into the expression text as it is, so a name
                // containing spaces or symbols makes Compute throw, and the catch turns that into
                // 0.
                Object sumObject = _dtSum.Compute("Sum(" + _collunmName + ")", "");
                _returnvalue = 0.00M;

                // TryParse uses the current culture, which matches how decimal.ToString formatted
                // the sum on the same thread.
                decimal.TryParse(sumObject.ToString(), out _returnvalue);
            }
            catch
            {
                _returnvalue = 0.00M;
            }

            return _returnvalue;
        } // end SumCollunmInDataTable

        /// <summary>
        /// Same as SumCollunmInDataTable, but _where is a DataTable filter expression that limits
        /// the rows. For example "KontoNr = '1000'" sums only that account, and a filter matching
        /// no rows gives 0.
        /// </summary>
        public decimal SumCollunmInDataTableWhere(string _collunmName, DataTable _dtSum, string _where)
        {
            decimal _returnvalue = 0.00M;

            try
            {
                Object sumObject = _dtSum.Compute("Sum(" + _collunmName + ")", _where);
                _returnvalue = 0.00M;

                decimal.TryParse(sumObject.ToString(), out _returnvalue);
            }
            catch
            {
                _returnvalue = 0.00M;
            }

            return _returnvalue;
        } // end SumCollunmInDataTableWhere

        private void buLogin1_Click(object sender, EventArgs e)
        {
        }
        #endregion Method

        #region Events_field
        private void dtpListStartDate_Enter(object sender, EventArgs e)
        {
            // Selecting all text on entry lets a typed date replace the old one instead of being
            // inserted into it.
            dtpListStartDate.SelectAll();
        }

        private void dtpListSlutDate_Enter(object sender, EventArgs e)
        {
            dtpListSlutDate.SelectAll();
        }

        private void cbFinansKontoFra_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 opens the search only while this combo has focus and is editable; the ReadOnly
            // check keeps a locked combo from being changed through the dialog.
            if (e.KeyCode == Keys.F5 && cbFinansKontoFra.Focused && cbFinansKontoFra.ReadOnly == false)
            {
                GlobalFormLib.SelectSearchFromGridForm selectSearchForm = new GlobalFormLib.SelectSearchFromGridForm();
                // The search dialog gets the same account table the combos are bound to, so any
                // account it returns also exists in the combo list.
                selectSearchForm._dtValgFra = _dtFinans;

                selectSearchForm._field1 = 1;
                selectSearchForm._field1str = "KontoNr";
                selectSearchForm._field2 = 2;
                selectSearchForm._field2str = "Beskrivelse";
                selectSearchForm._field3 = 3;
                selectSearchForm._field3str = "Kontotype";

                // The search runs on the account name, while the chosen value returned below is
                // the account number.
                selectSearchForm._SearchInThisField = "Beskrivelse";
                selectSearchForm.tbSearchText.Focus();

                DialogResult result3 = selectSearchForm.ShowDialog();

                if (result3 == DialogResult.OK)
                {
                    // Cells[1] of the chosen row is written as combo text; on_OK later reads
                    // ActiveRow, not Text.
                    cbFinansKontoFra.Text = selectSearchForm.gridValgFrom.ActiveRow.Cells[1].Value.ToString();
                }
                // Disposed whatever the dialog result, since ShowDialog does not dispose the form
                // it shows.
                selectSearchForm.Dispose();
            }
        }

        private void cbFinansKontoTil_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5 && cbFinansKontoTil.Focused && cbFinansKontoTil.ReadOnly == false)
            {
                GlobalFormLib.SelectSearchFromGridForm selectSearchForm = new GlobalFormLib.SelectSearchFromGridForm();
                selectSearchForm._dtValgFra = _dtFinans;

                selectSearchForm._field1 = 1;
                selectSearchForm._field1str = "KontoNr";
                selectSearchForm._field2 = 2;
                selectSearchForm._field2str = "Beskrivelse";
                selectSearchForm._field3 = 3;
                selectSearchForm._field3str = "Kontotype";

                selectSearchForm._SearchInThisField = "Beskrivelse";
                selectSearchForm.tbSearchText.Focus();

                DialogResult result3 = selectSearchForm.ShowDialog();

                if (result3 == DialogResult.OK)
                {
                    cbFinansKontoTil.Text = selectSearchForm.gridValgFrom.ActiveRow.Cells[1].Value.ToString();
                }
                selectSearchForm.Dispose();
            }
        }

        private void cbFinansKontoFra_Enter(object sender, EventArgs e)
        {
            cbFinansKontoFra.SelectAll();
        }

        private void cbFinansKontoTil_Enter(object sender, EventArgs e)
        {
            cbFinansKontoTil.SelectAll();
        }

        private void buOk_Click(object sender, EventArgs e)
        {
            // buOk also has DialogResult OK in the designer, so in a modal dialog the form closes
            // after on_OK returns, even when on_OK stopped with a message.
            on_OK();
        }

        private void UdskrivFinSpec_KeyDown(object sender, KeyEventArgs e)
        {
            // F6 runs the same work as the OK button and then closes the form whether or not on_OK
            // succeeded.
            if (e.KeyCode == Keys.F6)
            {
                on_OK();
                Close();
            }
            else if (e.KeyCode == Keys.F7)
            {
                // F7 sets Cancel explicitly so a modal caller sees the same result as from the
                // Fortryd button.
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        /// <summary>
        /// All checks run in this order: both accounts chosen, account order, a period found for
        /// the start date, and both dates inside that period. Each early return first closes and
        /// disposes the wait form so none is left on screen.
        /// </summary>
        private void on_OK()
        {
            if (cbFinansKontoFra.ActiveRow != null && cbFinansKontoTil.ActiveRow != null)
            {
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion +
                                " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Finanskontospecifikation");

                // Row indexes stand for account order. For example Fra at index 7 and Til at index
                // 3 is rejected, while 3 and 7 is accepted.
                if (cbFinansKontoFra.ActiveRow.Index > cbFinansKontoTil.ActiveRow.Index)
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    MessageBox.Show("Fra konto må ikke være > til konto", "www.finance-app.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                bool _chkPeriode = false;
                Fra = Convert.ToDateTime(dtpListStartDate.Value);
                Til = Convert.ToDateTime(dtpListSlutDate.Value);

                // _dtFra is read here but the period lookup below uses Fra.
                DateTime _dtFra = Convert.ToDateTime(dtpListStartDate.Value);
                // Reset before the lookup so no values from an earlier run remain if the lookup
                // writes nothing.
                FraYear = new System.DateTime(1900, 1, 1);
                TilYear = new System.DateTime(1900, 1, 1);
  
                string _message = "";

                // The financial period is chosen by the start date alone; the end date is only
                // checked against it afterwards.
                if (db_finance_period_func.check_finance_periode_primo_ultimo(Fra, ref FraYear, ref TilYear, ref _message) == false)
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    if (_message != "")
                        MessageBoxLandaroUtil.Show("Primo/ultimo", _message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    else
                        MessageBoxLandaroUtil.Show("Primo/ultimo", "Mangler finans primo- ultimo- periode", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // A period end at midnight is moved to whatever DatesClass.GetEndOfMonth returns
                // for that month and year, so the last day is not lost in the comparison below.
                if (TilYear.Hour == 0)
                {
                    TilYear = DatesClass.GetEndOfMonth((Month)TilYear.Month, TilYear.Year);
                }

                _chkPeriode = false;

                // Both ends must lie inside the one financial period. A range that starts inside
                // the period and ends after TilYear is rejected, so a report never spans two
                // periods.
                if (Fra >= FraYear && Til <= TilYear)
                {
                    _chkPeriode = true;
                }

                if (_chkPeriode == false)
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    MessageBox.Show("Valgte periode er ikke inden for sammen Finansperiode", "www.finance-app.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                #region Påbegynd
                // Clearing first means each OK run starts from an empty account selection, even
                // when the form stays open after an earlier run.
                _dtThisFinansKonti.Rows.Clear();
                _dtFinansposterPrimo = this.CreatePrimoDataTable();
                _dtFinansposterUltimo = this.CreatePrimoDataTable();


                // Both tables come from CreatePrimoDataTable with the same name; renaming this one
                // keeps the two names apart.
                _dtFinansposterUltimo.TableName = "FinansposterUltimo";
                _dtFinansposterUltimo.AcceptChanges();

                #region Konti
                _runWaitForm.settext1("Indlæser.. [ Konti ]..");

                // Both ends are included, so indexes 3 to 7 copy five accounts. The loop treats
                // combo row indexes as positions in _dtFinans, which depends on the combos listing
                // the rows in the table's order.
                for (int i = cbFinansKontoFra.ActiveRow.Index;
                    i <= cbFinansKontoTil.ActiveRow.Index;
                       i++)
                {
                    // ImportRow copies the row, values and state, into _dtThisFinansKonti, so the
                    // bound _dtFinans is not changed.
                    _dtThisFinansKonti.ImportRow(_dtFinans.Rows[i]);
                }
                #endregion Konti
                
                // Only the Checked state counts; unchecked and indeterminate both give false.
                bool ifValuta = cbPrintValuta.CheckState == CheckState.Checked ? true : false;
                bool ifNewPage = cbNewPage.CheckState == CheckState.Checked ? true : false;
                bool ifWithoutSum = cbAllKonti.CheckState == CheckState.Checked ? true : false;

                _runWaitForm.settext1("Indlæser.. [ Rapport ]..");

                // When the form was opened with _fromHere false nothing is printed here; the
                // prepared fields are left for the caller.
                if (_printFromHere)
                {
                    ReportEditor _rp = new ReportEditor(false, true, 8, false, "", "System");
                    
                    // The wait form is passed in so the report code can update its text while it
                    // works; a true result closes this dialog.
                    if (_rp.PrintFinansSpec(this.Fra, this.Til, FraYear, TilYear, this._dtThisFinansKonti, this._dtFinansposterPrimo, this._dtFinansposterUltimo,
                                            ifNewPage, ifWithoutSum, ifValuta, _runWaitForm))
                    {
                        this.Close();
                    }
                }

                // Runs whether or not printing happened or succeeded, so the wait form is always
                // closed at the end of the main path.
                _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                #endregion Påbegynd
            }
            else
            {
                // Reached when either combo has no active row, for example when no account was
                // picked or the typed text matched no row.
                MessageBox.Show("Fejl i konti, både fra og til skal være valgt", "www.finance-app.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion Events_field
    }
}
