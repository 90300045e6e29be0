/*
 * Shows one opening kladde, chosen by the id passed to the constructor, as an editable grid with
 * lookup combos and debit, kredit and balance totals, and can post it as soon as it opens. The
 * constructor only stores the options. The Load handler opens a database connection, loads the
 * kladde lines and lookup tables, and binds them. It also checks that the standard currency and
 * moms code are set up, writing any problem into _errorLoad instead of stopping. The Shown handler
 * then reads _errorLoad. With no problems it prepares the grid and posts if that was requested;
 * otherwise it shows the message in slot 0 and closes. A wait form created in Load is closed and
 * disposed in Shown on both paths.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using System.Resources;
using SplashScreen;

using ToolLib;
using GlobalCacheAll;

using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.Utilities;
using MenuToolLib;

namespace NorraRix
{
    public partial class FinansOpenKladde : Form
    {
        private string konto1;
        private string konto2;
        private string konto3;
        private string konto4;
        private string konto5;
        private string konto6;
        private string konto7;
        private string konto8;
        private string konto9;

        private decimal konto1_før;
        private decimal konto2_før;
        private decimal konto3_før;
        private decimal konto4_før;
        private decimal konto5_før;
        private decimal konto6_før;
        private decimal konto7_før;
        private decimal konto8_før;
        private decimal konto9_før;

        private decimal konto1_bev;
        private decimal konto2_bev;
        private decimal konto3_bev;
        private decimal konto4_bev;
        private decimal konto5_bev;
        private decimal konto6_bev;
        private decimal konto7_bev;
        private decimal konto8_bev;
        private decimal konto9_bev;

        private decimal konto1_efter;
        private decimal konto2_efter;
        private decimal konto3_efter;
        private decimal konto4_efter;
        private decimal konto5_efter;
        private decimal konto6_efter;
        private decimal konto7_efter;
        private decimal konto8_efter;
        private decimal konto9_efter;

        /// <summary>
        /// Created and shown at the start of Load, then closed and disposed in Shown on both the
        /// success and the error path, so Shown relies on Load having run first.
        /// </summary>
        public SplashScreen.CWaitFormSmall _runWaitForm;

        #region windows form designer



        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel FinansKassekladde_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FinansKassekladde_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FinansKassekladde_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FinansKassekladde_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FinansKassekladde_Toolbars_Dock_Area_Top;
        private Infragistics.Win.Misc.UltraPanel PanelBund;
        private Infragistics.Win.Misc.UltraPanel PanelTop;
        private UltraGrid gridFinansLinje;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBalanceSaldo;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbKreditSaldo;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbDebitSaldo;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbKurs;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbMkontoNavn;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbDkontoNavn;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbDebitorKonto;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbFinansKonto;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbKreditorKonto;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbValuta;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbMedlemKonto;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbDimension;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbNettoBelob;
        private System.Windows.Forms.Label label14;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbMomsBelob;
        private System.Windows.Forms.Label label8;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbMomsProcent;
        private Infragistics.Win.Misc.UltraGroupBox gbTotaler;
        #endregion


        #region local vars

        /// <summary>
        /// Only its first row's EndDate is read, in Load. When the table has no rows, both voucher
        /// dates keep the time the form was built.
        /// </summary>
        public DataTable _dtBalancePrimoPoster = new DataTable();
        public bool AutomatiskBogfoert = false;
        /// <summary>
        /// Set from the constructor; when true, Shown posts the kladde as soon as the form appears.
        /// </summary>
        private bool nowBogfoer=false;
        /// <summary>
        /// Id of the kladde this form handles. It is passed to GetKladde and to each of the Func
        /// total methods.
        /// </summary>
        private int kassekladde_id = 0;
        /// <summary>
        /// _bilagsdato and _onlyBilagsdato both start at construction time. Load moves them
        /// together to the day after the primo EndDate.
        /// </summary>
        private DateTime _bilagsdato = System.DateTime.Now;
        private DateTime _onlyBilagsdato = System.DateTime.Now;
        private int _NextBilagsNr = 0;
        private DataTable _dtKladdeLinjer = new DataTable();
        private DataTable _dtBeholdningsKonti = new DataTable();
        private DataTable _dtBeholdningsKontiFaste = new DataTable();
        private DataTable _dtMoms = new DataTable();
        private DataTable _dtFinans = new DataTable();
        private DataTable _dtDebitor = new DataTable();
        private DataTable _dtKreditor = new DataTable();
        private DataTable _dtMedlemer = new DataTable();
        private DataTable _dtDimension = new DataTable();
        private DataTable _dtValuta = new DataTable();
        /// <summary>
        /// Holds the loaded line table so that the binding source can select it by the member name
        /// "KasseKladde".
        /// </summary>
        private DataSet _dsKasseKladde = new DataSet();
        private BindingSource _bsKladdeLinjer = new BindingSource();
        /// <summary>
        /// True when the kladde already had lines when it was opened. Shown uses it to choose
        /// between posting and closing at once, or posting and leaving the form open.
        /// </summary>
        private bool _moreRows = false;
        private BookingFuncs Func = new BookingFuncs();
        private DBFaste ObjFaste = new DBFaste();
        private Decimal _thisKladdeDebitSaldo = 0;
        private Decimal _thisKladdeKreditSaldo = 0;
        private string _beforeBilagNummer = "";

        private bool keep = false;
        private bool Standing = false;
        private string NumberSerieToUse = "";
        private int Posteringslistenr = 0;
        private bool _firstAndEmtyStart = false;
        private int bnr = 0;
        private bool _changeForm = false;
        private bool _isLoaded = false;
        /// <summary>
        /// One slot per load problem. Load clears every slot to "" because Shown treats any
        /// non-empty slot as a failure, and the default null entries would count as non-empty.
        /// </summary>
        private string[] _errorLoad = new string[100];

        private int _activeRowCell = -1;
        private bool _activeRowCellCancel = false;
        #endregion

        /// <summary>
        /// Only stores the options; all loading happens in the Load handler. It also sets the
        /// shared language prefix to "GB" for the whole application through GlobalCache.
        /// </summary>
        public FinansOpenKladde(string _NumberSerieToUse, bool _keep, bool _Standing, bool _bogfoerNow, int _kassekladde_id)
        {
            InitializeComponent();
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            GlobalCache.Instance.LanguagePriFix = "GB";
            // CreateTab needs the toolbar manager that InitializeComponent builds, so it must come
            // after that call.
            MenuClass.CreateTab(this.Name, ultraToolbarsManager1);

            nowBogfoer=_bogfoerNow;
            keep = _keep;
            Standing = _Standing;
            NumberSerieToUse = _NumberSerieToUse;
            kassekladde_id=_kassekladde_id;
        }

        #region local methods

        private void FinansKassekladde_Load(object sender, EventArgs e)
        {
            // launch connection and get data
            using (Landaro.DAL.db_conn conn = new db_conn())
            {

                KeyPreview = true;

                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();

                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Indlæser.. [ Åbningskladde ]..", 500);

                for (int x = 0; x <= _errorLoad.Length - 1; x++)
                {
                    _errorLoad[x] = "";
                }

                _runWaitForm.settext1("Indlæser.. [ Linjer ]..", 200);
                
                // The returned table has to be named "KasseKladde", because the binding source
                // below selects it by that DataMember.
                _dtKladdeLinjer = DBKasseKladdeFunc.GetKladde(kassekladde_id, "id");

                _dsKasseKladde.Tables.Add(_dtKladdeLinjer);
                // Marks the freshly loaded lines as unchanged, so that only edits made in the grid
                // appear as changes later.
                _dsKasseKladde.AcceptChanges();

                _bsKladdeLinjer.DataSource = _dsKasseKladde;
                _bsKladdeLinjer.DataMember = "KasseKladde";

                gridFinansLinje.SetDataBinding(_bsKladdeLinjer, "");

                _runWaitForm.settext1("Indlæser.. [ Hjælpe data ]..", 200);

                _dtValuta = db_currency_func.get_all_currency(conn.da);

                _dtFinans = DBFinansKontiFunc.GetAllFianskonti();
                cbFinansKonto.SetDataBinding(_dtFinans, "");
                cbFinansKonto.ValueMember = "KontoNr";
                cbFinansKonto.DisplayMember = "KontoNr";

                _dtDebitor = db_debitor_func.get_all_debitor(active_status.all, null, conn.da);
                cbDebitorKonto.SetDataBinding(_dtDebitor, "");
                cbDebitorKonto.ValueMember = "DebitorNr";
                cbDebitorKonto.DisplayMember = "DebitorNr";


                _dtKreditor = DBKreditorFunc.GetKreditor();
                cbKreditorKonto.SetDataBinding(_dtKreditor, "");
                cbKreditorKonto.ValueMember = "KreditorNr";
                cbKreditorKonto.DisplayMember = "KreditorNr";

                cbValuta.SetDataBinding(_dtValuta, "");
                cbValuta.ValueMember = "Valuta";
                cbValuta.DisplayMember = "Valuta";

                // An empty standard currency and one missing from the currency table give
                // different messages. Either way only an error is recorded, and loading carries
                // on.
                if (GlobalVar.ActiveStdValuta != "")
                {
                    Boolean _found = false;

                    foreach (DataRow _find in _dtValuta.Rows)
                    {
                        if (_find["Valuta"].ToString() == GlobalVar.ActiveStdValuta)
                        {
                            _found = true;
                            break;
                        }
                    }

                    if (!_found)
                    {
                        ErrorInsert("Stardard valuta for dette regnskab findes ikke i valutakartotek! ", ref _errorLoad);
                    }
                }
                else
                {
                    ErrorInsert("Stardard valuta for dette regnskab skal opsættes i firmaopsætning! ", ref _errorLoad);
                }

                // A negative code means none is set up. GetMoms must return exactly one row: zero
                // rows or a thrown exception are reported as a missing code, and more than one row
                // as a setup error.
                if (GlobalVar.ActiveStdMomsKode >= 0)
                {
                    try
                    {
                        _dtMoms = DBMomskontiFunc.GetMoms(GlobalVar.ActiveStdMomsKode, GlobalVar.ActiveStdValuta);

                        if (_dtMoms.Rows.Count == 0)
                        {
                            ErrorInsert("Stardard momskode for dette regnskab findes ikke i momskartotek! ", ref _errorLoad);
                        }
                        else
                        {
                            if (_dtMoms.Rows.Count != 1)
                            {
                                ErrorInsert("Stardard momskode for dette regnskab findes, men der er fejl i opsætning! ", ref _errorLoad);
                            }
                        }
                    }
                    catch
                    {
                        ErrorInsert("Stardard momskode for dette regnskab findes ikke i momskartotek! ", ref _errorLoad);
                    }
                }
                else
                {
                    ErrorInsert("Stardard momskode for dette regnskab skal opsættes i firmaopsætning!", ref _errorLoad);
                }

                // Both bind to the binding source's current row, so the Kurs and currency boxes
                // follow whichever grid row is active.
                tbKurs.DataBindings.Add("Text", _bsKladdeLinjer, "Kurs");
                cbValuta.DataBindings.Add("Text", _bsKladdeLinjer, "Valuta");

                // Members and dimensions are loaded only when the matching license module is on;
                // otherwise those combos stay unbound.
                if (LicenseUtils.ModProjekt)
                {
                    _dtMedlemer = DBMedlemFunc.GetAllMedlemmer();
                    cbMedlemKonto.SetDataBinding(_dtMedlemer, "");
                    cbMedlemKonto.ValueMember = "MedlemsNr";
                    cbMedlemKonto.DisplayMember = "MedlemsNr";

                }

                if (LicenseUtils.ModDim)
                {
                    _dtDimension = DBDimensionerFunc.GetDimensioner();

                    cbDimension.SetDataBinding(_dtDimension, "");
                    cbDimension.ValueMember = "Value";
                    cbDimension.DisplayMember = "Value";
                }

                // Debit
                this.tbDebitSaldo.Text = string.Format("{0:F2}", (Func.KladdeDebet(kassekladde_id).ToString("#,##0.00")));

                // Kredit
                if (GlobalVar.UseDebitCredit)
                {
                    // With UseDebitCredit the kredit total is negated for display, so a
                    // KladdeKredit of -250 shows as 250.00. Without it, the value is shown with
                    // its own sign.
                    this.tbKreditSaldo.Text = string.Format("{0:F2}", (Func.KladdeKredit(kassekladde_id)*-1).ToString("#,##0.00"));
                }
                else if (!GlobalVar.UseDebitCredit)
                {
                    this.tbKreditSaldo.Text = string.Format("{0:F2}", (Func.KladdeKredit(kassekladde_id)).ToString("#,##0.00"));
                }

                // Balance
                tbBalanceSaldo.Text = string.Format("{0:F2}", Func.KladdeBalance(kassekladde_id).ToString("#,##0.00"));

                // The balance colour comes from the displayed, rounded text rather than the raw
                // total. A balance of 0.004 shows "0.00", parses to zero and stays black, while
                // 0.01 turns the box red. If the text does not parse, _onlyDecimal stays 0 and the
                // box is black.
                Decimal _onlyDecimal = 0;
                if(ToolCase.IsNumeric(tbBalanceSaldo.Text))
                    _onlyDecimal = Convert.ToDecimal(tbBalanceSaldo.Text);

                if (_onlyDecimal != 0.00M)
                {
                    tbBalanceSaldo.Appearance.ForeColor = Color.Red;
                    tbBalanceSaldo.Appearance.ForeColorDisabled = Color.Red;
                }
                else
                {
                    tbBalanceSaldo.Appearance.ForeColor = Color.Black;
                    tbBalanceSaldo.Appearance.ForeColorDisabled = Color.Black;
                }
                
                if (_dtBalancePrimoPoster.Rows.Count > 0)
                {
                    // The day after the primo period's EndDate becomes the voucher date, so a
                    // period ending on the last day of a month moves the date to the first day of
                    // the next month.
                    _onlyBilagsdato = (DateTime)_dtBalancePrimoPoster.Rows[0]["EndDate"];
                    _onlyBilagsdato = _onlyBilagsdato.AddDays(1);
                    _bilagsdato = _onlyBilagsdato;
                }
            }
        }

        /// <summary>
        /// Runs after Load and uses _errorLoad to decide whether the form can be used at all.
        /// </summary>
        private void FinansKassekladde_Shown(object sender, EventArgs e)
        {
            // _myStart becomes 0 at the first non-empty slot and the loop stops there, so the
            // error path shows the message in slot 0. A value of -1 means every slot is empty.
            int _myStart = -1;

            foreach (string _strLevel in _errorLoad)
            {
                if (_strLevel != "")
                {
                    _myStart = _myStart + 1;
                    break;
                }
            }

            if (_myStart < 0)
            {
                _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                // An empty kladde gets one new line so there is a row to type into. Otherwise the
                // last existing line is activated and selected.
                if (gridFinansLinje.Rows.Count == 0)
                {
                    _firstAndEmtyStart = true;

                    // Create New Line in Grid
                    InsertNewRowIntoGrid();
                    _moreRows = false;
                }
                else
                {
                    _firstAndEmtyStart = false;
                    gridFinansLinje.Rows[gridFinansLinje.Rows.Count - 1].Activate();
                    gridFinansLinje.ActiveRow.Selected = true;
                    _moreRows = true;
                }

                // With no lines on opening, the kladde is posted with false, flagged through
                // AutomatiskBogfoert and the form closes at once. With existing lines it is posted
                // with true and the form stays open.
                if (nowBogfoer)
                {
                    if (!_moreRows)
                    {
                        AutomatiskBogfoert=true;
                        BogFoerNow(false);
                        Close();
                        return;
                    }
                    else
                    {
                        BogFoerNow(true);
                    }
                }
                
            }
            else
            {
                // Any load problem blocks use of the form: the wait form closes, the message is
                // shown and the form closes, so no grid row is prepared and no posting runs.
                _runWaitForm.settext1("Indlæser.. Fejlkode..  [ 'fejl' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                MessageBox.Show("Fejlmeddelse ved opstart af kassekladde!\n" + "[" + _errorLoad[_myStart] + "]\n\n" + "Fejlen skal rettes, inden der kan fortsættes!", "www.kassekladde.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }
#endregion
    }
}
