/*
 * Carries the per-account balances of a chosen fiscal year into the next one and books the year's
 * result, working on FinansPrimo rows. Load reads the result account and the period tables, picks
 * a year and calls GetData. GetData fills two Infragistics grids: the prior year's stored rows,
 * and the selected year's rows, which are either stored or computed in memory from the chart of
 * accounts. GetData also sets _beforeInDB and _NowInDB. MakePrimoUltimoTal reads those flags and
 * the two DataSets to decide whether to insert, update or rebuild rows and which results to post,
 * and then calls upd_list to reload.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Drawing;
using SplashScreen;
using ToolLib;
using GlobalFormLib;
using MenuToolLib;
using GlobalCacheAll;
using Landaro.Utilities;

using BusinessLogic = Landaro.BusinessLogic;
using DAL = Landaro.DAL;
using Functions = Landaro.Functions;
namespace NorraRix
{
    public partial class FinansCloseYear : Form
    {
        #region Member Variables
        /// <summary>
        /// Shared progress window. Each long operation creates a new instance, writes status text
        /// to it, then closes and disposes it. GetData writes to whichever instance is current, so
        /// every caller creates one before calling GetData.
        /// </summary>
        public CWaitFormSmall _runWaitForm;
        /// <summary>
        /// Receives the designer title in the constructor, just before that title is replaced by
        /// the fixed form caption.
        /// </summary>
        public string _thisFormText = string.Empty;

        public DateTime _ThisUltimoDate;
        public DateTime _ThisPrimoDate;
        #endregion  
        #region Private Variables

        /// <summary>
        /// Chart of accounts from GetAllFianskonti. GetData reloads it each time the selected year
        /// has no stored rows, and each of its rows becomes one computed primo row.
        /// </summary>
        private DataTable _dtFinansKonti = new DataTable();
        /// <summary>
        /// Period table bound to cbPrimoPeriode. A row index equals the combo index, so the rows at
        /// index - 1 and index + 1 give the prior year and the next year that the selection
        /// handlers and the next-year text box read.
        /// </summary>
        private DataTable _dtFinansPrimoPerioder = new DataTable();
        /// <summary>
        /// Period table bound to cbUltimoPeriode. The ultimo combo is moved to the primo combo's
        /// index, so this table must have the same row count and order as the primo period table.
        /// </summary>
        private DataTable _dtFinansUltimoPerioder = new DataTable();

        /// <summary>
        /// FinansPrimo rows of the selected year, loaded by GetData. A copy of this table is what
        /// the opening journal form receives, both after a run and from the opendraft tool.
        /// </summary>
        private DataTable _dtFinansPrimoKonti = new DataTable();
        /// <summary>
        /// FinansPrimo rows of the prior year. GetData replaces it on every load, and
        /// MakePrimoUltimoTal writes it back at the end of a run.
        /// </summary>
        private DataTable _dtFinansUltimoKonti = new DataTable();

        /// <summary>
        /// Both binding sources point at their DataSet with DataMember "FinansPrimo", and the grids
        /// are bound to these binding sources rather than to the tables directly.
        /// </summary>
        private BindingSource _bsFinansPrimoKonti = new BindingSource();
        private BindingSource _bsFinansUltimoKonti = new BindingSource();
        /// <summary>
        /// Each DataSet holds exactly one table. The primo grid's InitializeLayout reads the
        /// prior-year set as Tables[0], so that table has to be added before the primo grid is
        /// bound.
        /// </summary>
        private DataSet _dsFinansKontiPrimo = new DataSet();
        private DataSet _dsFinansKontiUltimo = new DataSet();

        /// <summary>
        /// Enum table for the method combo, built from FinansDanPrimoPoster. Its row order is the
        /// enum order, which lets a stored PrimoType value be used directly as a combo index.
        /// </summary>
        private DataTable _dtPrimoMetode = new DataTable();
        /// <summary>
        /// Id of the journal whose name starts with "Åbningskladde". It is found by name or, in the
        /// opendraft tool, created. The value 0 means no such journal was found.
        /// </summary>
        private int kassekladde_id = 0;

        /// <summary>
        /// Set to Over in Load only to supply the enum type for EnumToDataTable. The method
        /// actually used is always read back from cbPrimoMetode.Text.
        /// </summary>
        private FinansDanPrimoPoster _periodeMetode = FinansDanPrimoPoster.Over;

        /// <summary>
        /// Set by Load's catch block. The Shown handler reads it and closes the form once it is
        /// visible, because a form cannot be closed cleanly from inside Load.
        /// </summary>
        private bool _thisClose = false;
        /// <summary>
        /// True when GetData found stored FinansPrimo rows for the prior year. MakePrimoUltimoTal
        /// forces it to false when the prior-year table is empty.
        /// </summary>
        private bool _beforeInDB = false;
        /// <summary>
        /// True when GetData found stored FinansPrimo rows for the selected year, as opposed to
        /// rows computed in memory. It selects update or rebuild over insert during a run.
        /// </summary>
        private bool _NowInDB = false;

        /// <summary>
        /// Result account number from GetResultAccount. It is compared as text against each row's
        /// KontoNr to pick out the account that receives the carried result.
        /// </summary>
        private string _kontoAarResultat = "";
        #endregion

        #region Constructors
        /// <summary>
        /// Only sets up controls, global paths, language, caption and ribbon. All data loading
        /// waits for the Load event.
        /// </summary>
        public FinansCloseYear()
        {
            InitializeComponent();

            //initialize GlobalCacheMenu class
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;

            //Set language 
            GlobalCache.Instance.LanguagePriFix = "GB";    // DK, GB etc.

            // Must run before the caption is overwritten on the next line, or the designer title
            // would be lost.
            _thisFormText = this.Text;

            this.Text = "Finans Primoposter [Nyt år]";

            //Setup menu and toolbar            
            MenuClass.CreateTab(this.Name, ultraToolbarsManager1);

            // Collapses the ribbon created by MenuClass to a single row of tools.
            ultraToolbarsManager1.Ribbon.DisplayMode = Infragistics.Win.UltraWinToolbars.RibbonDisplayMode.OneRow;
        }
        #endregion

        /// <summary>
        /// Builds both grids for the chosen method. The ultimo grid shows the stored prior year.
        /// The primo grid shows the stored selected year, or computes it from the chart of accounts
        /// when nothing is stored. It also sets _beforeInDB and _NowInDB, which MakePrimoUltimoTal
        /// relies on.
        /// </summary>
        private void GetData(string _metode)
        {
            #region in use
            // The run tool stays disabled until the user types START again, because the run text
            // is cleared on every reload.
            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
            tbRunText.Text = "";
            // Both flags are cleared first, so a method value that neither branch below handles
            // leaves them false instead of keeping the previous year's state.
            _NowInDB = false;
            _beforeInDB = false;

            // New tables and sets are needed because a DataTable cannot belong to two DataSets.
            // Adding a reused table would throw.
            _dtFinansPrimoKonti = new DataTable();
            _bsFinansPrimoKonti = new BindingSource();
            _dtFinansUltimoKonti = new DataTable();
            _bsFinansUltimoKonti = new BindingSource();
            _dsFinansKontiPrimo = new DataSet();
            _dsFinansKontiUltimo = new DataSet();

            // The grids are unbound before the new sets are wired up, so neither grid keeps a
            // binding to the binding source that was just replaced.
            gridFinansPrimoUltimoBalance.DataSource = null;
            gridFinansPrimoUltimoBalance.DataMember = null;
            gridFinansPrimoUltimoBalance.DataBindings.Clear();

            gridFinansUltimoBalance.DataSource = null;
            gridFinansUltimoBalance.DataMember = null;
            gridFinansUltimoBalance.DataBindings.Clear();

            // Writes to the current _runWaitForm. Every caller (Load, upd_list, the method combo
            // handler and a run) creates one first.
            _runWaitForm.settext1("Loading.. [ " + _metode + " ] ", 500);

            // Hooks the row edit template to the primo grid's band on each reload. Its save and
            // cancel buttons are handled by buSaveLine_Click and buCancelLine_Click.
            gridFinansPrimoUltimoBalance.DisplayLayout.Bands[0].RowEditTemplate = rowEditTemplateLine;

            // The method combo shows enum descriptions, so the text is mapped back to
            // FinansDanPrimoPoster. This int is stored in PrimoType on each new row.
            int metodeType = (int)_metode.GetEnumFromDescription<FinansDanPrimoPoster>();

            // Only Over and Akkumuleret are handled. For any other value, PrimoSaldo included,
            // both grids stay unbound and both flags stay false.
            if (_metode.GetEnumFromDescription<FinansDanPrimoPoster>() == FinansDanPrimoPoster.Over)
            {
                #region Display ultimo
                //Ultimo Liste
                _dtFinansUltimoKonti = Landaro.DAL.DBFinansPerioderFunc.GetFinansPerioderPrimo(dtmPrimoDateBefore.DateTime, dtmUltimoDateBefore.DateTime);
                // The prior-year query uses the before-date pickers that
                // cbPrimoPeriode_SelectionChanged and cbUltimoPeriode_SelectionChanged fill from
                // the neighbouring period rows.
                _dsFinansKontiUltimo.Tables.Add(_dtFinansUltimoKonti);
                // Marks the loaded rows as Unchanged, so only rows added later in this method are
                // in the Added state.
                _dsFinansKontiUltimo.AcceptChanges();
                _bsFinansUltimoKonti.DataSource = _dsFinansKontiUltimo;
                // The binding depends on the DAL returning a table named "FinansPrimo". Every
                // lookup below uses that name.
                _bsFinansUltimoKonti.DataMember = "FinansPrimo";

                // With the first period selected, the prior-year dates are null and the prior year
                // counts as not stored.
                if (dtmPrimoDateBefore.Value != null && dtmUltimoDateBefore.Value != null)
                {
                    // No stored rows for the prior year means it has not been closed. Computed
                    // primo rows then start from 0 and the run is blocked by the caller's warning
                    // logic.
                    if (_dsFinansKontiUltimo.Tables["FinansPrimo"].Rows.Count == 0)
                    {
                        _beforeInDB = false;
                        // Reloads the chart of accounts into the shared field. The primo section
                        // below loads it again when it needs it.
                        _dtFinansKonti = Landaro.DAL.DBFinansKontiFunc.GetAllFianskonti();
                        string vv = "";
                        if (cbPrimoPeriode.SelectedIndex > 0)
                        {
                            vv = _dtFinansPrimoPerioder.Rows[cbPrimoPeriode.SelectedIndex - 1]["YearText"].ToString();
                        }
                    }
                    else
                    {
                        // Stored prior-year rows exist, so the computed primo rows below take
                        // their BelobPrimo from these rows' BelobUltimo.
                        _beforeInDB = true;
                    }
                }
                else
                {
                    _beforeInDB = false;
                }

                // The member is empty because the binding source already names the FinansPrimo
                // table. Binding raises InitializeLayout and InitializeRow for this grid.
                gridFinansUltimoBalance.SetDataBinding(_bsFinansUltimoKonti, "");
                // Clears any selection left from the previous binding, so that only the first row
                // ends up selected below.
                gridFinansUltimoBalance.Selected.Rows.Clear();
                gridFinansUltimoBalance.ActiveRow = null;

                if (gridFinansUltimoBalance.Rows.Count > 0)
                {
                    gridFinansUltimoBalance.Rows[0].Activate();
                    gridFinansUltimoBalance.Rows[0].Selected = true;
                }
                #endregion

                #region Display Primo
                //Primo Liste
                _dtFinansPrimoKonti = Landaro.DAL.DBFinansPerioderFunc.GetFinansPerioderPrimo(dtmPrimoDate.DateTime, dtmUltimoDate.DateTime);
                // This table object was newly created at the top of the method, so adding it
                // cannot fail because it still belongs to an older set.
                _dsFinansKontiPrimo.Tables.Add(_dtFinansPrimoKonti);
                _dsFinansKontiPrimo.AcceptChanges();
                _bsFinansPrimoKonti.DataSource = _dsFinansKontiPrimo;
                _bsFinansPrimoKonti.DataMember = "FinansPrimo";

                // When nothing is stored for the selected year, every account row is computed in
                // memory and stays unsaved until a run inserts it.
                if (_dsFinansKontiPrimo.Tables["FinansPrimo"].Rows.Count == 0)
                {
                    _NowInDB = false;
                    // Computed rows have never been closed, so the closed box is cleared to match.
                    // Stored rows set it again in the else branch.
                    cbClosedYear.Checked = false;

                    _dtFinansKonti = Landaro.DAL.DBFinansKontiFunc.GetAllFianskonti();

                    // An empty chart of accounts leaves the primo grid empty, and a run then has
                    // no rows to post or insert.
                    if (_dtFinansKonti.Rows.Count > 0)
                    {
                        foreach (DataRow row in _dtFinansKonti.Rows)
                        {
                            // Each account has its own try block, so one failing account shows its
                            // error and the loop goes on with the next account.
                            try
                            {

                                // An opening balance defaults to 0 when the prior year is not
                                // stored or the account has no row there. Otherwise it is the
                                // prior BelobUltimo for the same KontoNr.
                                Decimal tempPrimo = new Decimal(0.00);

                                if (_beforeInDB)
                                {
                                    // Linear search of the prior-year rows for each account. The
                                    // first row with the same KontoNr text wins.
                                    foreach (DataRow dd in _dsFinansKontiUltimo.Tables["FinansPrimo"].Rows)
                                    {
                                        if (dd["KontoNr"].ToString() == row["KontoNr"].ToString())
                                        {
                                            // The value is converted through its text, so the
                                            // current culture's number format applies.
                                            tempPrimo = Convert.ToDecimal(dd["BelobUltimo"].ToString());
                                            break;
                                        }
                                    }
                                }

                                Decimal tempResultat = new Decimal(0.00);

                                // NewRow takes the schema returned by the DAL, so every column
                                // assigned below must exist in the FinansPrimo table.
                                DataRow nyrow = _dsFinansKontiPrimo.Tables["FinansPrimo"].NewRow();
                                // Rows belong to the active company taken from GlobalVar.ActiveId.
                                // Company is also the first part of the update key used during a
                                // run.
                                nyrow["Company"] = GlobalVar.ActiveId;
                                nyrow["KontoNr"] = row["KontoNr"];
                                // The selected year's dates become the row's period. StartDate is
                                // part of the key Company|KontoNr|StartDate used by DoUpdate.
                                nyrow["StartDate"] = dtmPrimoDate.DateTime;
                                nyrow["EndDate"] = dtmUltimoDate.DateTime;

                                // The result account gets a special amount. With cbAkkumuleret
                                // checked, which is the designer default and is hidden, it is this
                                // year's movement plus tbLastYearResult. Example: 1,000.00 +
                                // 500.00 = 1,500.00. When unchecked it is tbLastYearResult alone,
                                // and empty text counts as 0.
                                if (row["KontoNr"].ToString() == _kontoAarResultat)
                                {
                                    if (cbAkkumuleret.Checked)
                                    {
                                        tempResultat = Landaro.DAL.DBFinansKontiFunc.GetPeriodeDriftWith0(dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, row["KontoNr"].ToString());
                                        Decimal result = new Decimal(0.00);
                                        // TryParse leaves 0 if the text is not a number. The
                                        // unchecked branch uses Convert instead and throws on bad
                                        // text.
                                        Decimal.TryParse(tbLastYearResult.Text, out result);
                                        tempResultat += result;
                                    }
                                    else
                                    {
                                        tempResultat = tbLastYearResult.Text != "" ? Convert.ToDecimal(tbLastYearResult.Text) : new Decimal(0.00);
                                    }
                                }
                                else
                                {
                                    // Every other account gets this year's period movement from
                                    // GetPeriodeDriftWith0.
                                    tempResultat = Landaro.DAL.DBFinansKontiFunc.GetPeriodeDriftWith0(dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, row["KontoNr"].ToString());
                                }
                                nyrow["BelobResultat"] = tempResultat;
                                nyrow["BelobPrimo"] = tempPrimo;
                                // Closing balance equals opening plus result. Example: primo
                                // 200.00 and result 50.00 gives ultimo 250.00.
                                nyrow["BelobUltimo"] = tempPrimo + tempResultat;

                                // The row text repeats the selected period label, for example
                                // "Primo: " followed by the combo text.
                                nyrow["Text"] = "Primo: " + cbPrimoPeriode.Text;
                                nyrow["KontoText"] = row["Beskrivelse"];
                                nyrow["Type"] = row["Type"];
                                nyrow["KontoType"] = row["KontoType"];
                                nyrow["CreatedDate"] = DateTime.Today;
                                nyrow["ModifiedDate"] = DateTime.Today;
                                // The method chosen when the rows were computed. A run overwrites
                                // it with the method selected in the combo at that moment.
                                nyrow["PrimoType"] = metodeType;

                                // The row is added without a following AcceptChanges, so it stays
                                // in the Added state until something else accepts changes.
                                _dsFinansKontiPrimo.Tables["FinansPrimo"].Rows.Add(nyrow);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("Error " + ex.Message);
                            }
                        }
                    }
                }
                else
                {
                    // Stored rows decide the closed state and the method. The last row's PrimoType
                    // overwrites the method combo selection.
                    _NowInDB = true;
                    // Any row with IsClosed text "1" checks the closed box. The box was not
                    // cleared in this branch, so it can also keep an earlier checked state.
                    foreach (DataRow chk in _dsFinansKontiPrimo.Tables["FinansPrimo"].Rows)
                    {
                        if (chk["IsClosed"].ToString().ToLower() == "1")
                        {
                            cbClosedYear.Checked = true;
                        }

                        // Setting SelectedIndex assumes PrimoType equals the row index in the
                        // method table, which holds the enum values in order.
                        cbPrimoMetode.SelectedIndex = (int)chk["PrimoType"];
                    }
                }

                // Binding fires InitializeLayout, which reads the prior-year DataSet's Tables[0].
                // That table was added in the ultimo section above.
                gridFinansPrimoUltimoBalance.SetDataBinding(_bsFinansPrimoKonti, "");
                gridFinansPrimoUltimoBalance.Selected.Rows.Clear();
                gridFinansPrimoUltimoBalance.ActiveRow = null;

                if (gridFinansPrimoUltimoBalance.Rows.Count > 0)
                {
                    gridFinansPrimoUltimoBalance.Rows[0].Activate();
                    gridFinansPrimoUltimoBalance.Rows[0].Selected = true;
                    // The run tool stays disabled whether or not rows exist. Only
                    // tbRunText_TextChanged enables it.
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                }
                else
                {
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                }
                #endregion
            }
            else if (_metode.GetEnumFromDescription<FinansDanPrimoPoster>() == FinansDanPrimoPoster.Akkumuleret)
            {
                #region Display ultimo
                _dtFinansUltimoKonti = Landaro.DAL.DBFinansPerioderFunc.GetFinansPerioderPrimo(dtmPrimoDateBefore.DateTime, dtmUltimoDateBefore.DateTime);
                _dsFinansKontiUltimo.Tables.Add(_dtFinansUltimoKonti);
                _dsFinansKontiUltimo.AcceptChanges();
                _bsFinansUltimoKonti.DataSource = _dsFinansKontiUltimo;
                _bsFinansUltimoKonti.DataMember = "FinansPrimo";

                // Same rule as in the Over branch: without prior-year dates, meaning the first
                // period is selected, the prior year counts as not stored.
                if (dtmPrimoDateBefore.Value != null && dtmUltimoDateBefore.Value != null)
                {
                    if (_dsFinansKontiUltimo.Tables["FinansPrimo"].Rows.Count == 0)
                    {
                        _beforeInDB = false;

                        _dtFinansKonti = Landaro.DAL.DBFinansKontiFunc.GetAllFianskonti();
                        string vv = "";
                        if (cbPrimoPeriode.SelectedIndex > 0)
                        {
                            vv = _dtFinansPrimoPerioder.Rows[cbPrimoPeriode.SelectedIndex - 1]["YearText"].ToString();
                        }
                    }
                    else
                    {
                        _beforeInDB = true;
                    }
                }
                else
                {
                    _beforeInDB = false;
                }

                gridFinansUltimoBalance.SetDataBinding(_bsFinansUltimoKonti, "");
                gridFinansUltimoBalance.Selected.Rows.Clear();
                gridFinansUltimoBalance.ActiveRow = null;

                if (gridFinansUltimoBalance.Rows.Count > 0)
                {
                    gridFinansUltimoBalance.Rows[0].Activate();
                    gridFinansUltimoBalance.Rows[0].Selected = true;
                }
                #endregion

                #region Display Primo
                //Primo Liste
                _dtFinansPrimoKonti = Landaro.DAL.DBFinansPerioderFunc.GetFinansPerioderPrimo(dtmPrimoDate.DateTime, dtmUltimoDate.DateTime);
                _dsFinansKontiPrimo.Tables.Add(_dtFinansPrimoKonti);
                _dsFinansKontiPrimo.AcceptChanges();
                _bsFinansPrimoKonti.DataSource = _dsFinansKontiPrimo;
                _bsFinansPrimoKonti.DataMember = "FinansPrimo";

                // As in the Over branch, an empty result for the selected year makes every account
                // row a computed, unsaved row.
                if (_dsFinansKontiPrimo.Tables["FinansPrimo"].Rows.Count == 0)
                {
                    _NowInDB = false;
                    cbClosedYear.Checked = false;

                    _dtFinansKonti = Landaro.DAL.DBFinansKontiFunc.GetAllFianskonti();

                    if (_dtFinansKonti.Rows.Count > 0)
                    {
                        foreach (DataRow row in _dtFinansKonti.Rows)
                        {
                            try
                            {
                                // As in the Over branch, the opening amount is the prior year's
                                // BelobUltimo for the same KontoNr, or 0.
                                Decimal tempPrimo = new Decimal(0.00);

                                if (_beforeInDB)
                                {
                                    foreach (DataRow dd in _dsFinansKontiUltimo.Tables["FinansPrimo"].Rows)
                                    {
                                        if (dd["KontoNr"].ToString() == row["KontoNr"].ToString())
                                        {
                                            tempPrimo = Convert.ToDecimal(dd["BelobUltimo"].ToString());
                                            break;
                                        }
                                    }
                                }

                                Decimal tempResultat = new Decimal(0.00);

                                DataRow nyrow = _dsFinansKontiPrimo.Tables["FinansPrimo"].NewRow();
                                nyrow["Company"] = GlobalVar.ActiveId;
                                nyrow["KontoNr"] = row["KontoNr"];
                                nyrow["StartDate"] = dtmPrimoDate.DateTime;
                                nyrow["EndDate"] = dtmUltimoDate.DateTime;

                                // The result account is handled exactly as in the Over branch: it
                                // combines this year's movement with tbLastYearResult when
                                // cbAkkumuleret is checked.
                                if (row["KontoNr"].ToString() == _kontoAarResultat)
                                {
                                    if (cbAkkumuleret.Checked)
                                    {
                                        tempResultat = Landaro.DAL.DBFinansKontiFunc.GetPeriodeDriftWith0(dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, row["KontoNr"].ToString());
                                        Decimal result = new Decimal(0.00);
                                        Decimal.TryParse(tbLastYearResult.Text, out result);
                                        tempResultat += result;
                                    }
                                    else
                                    {
                                        tempResultat = tbLastYearResult.Text != "" ? Convert.ToDecimal(tbLastYearResult.Text) : new Decimal(0.00);
                                    }
                                }
                                else
                                {
                                    // Unlike the Over branch, non-result accounts use
                                    // GetPeriodeDrift here rather than GetPeriodeDriftWith0.
                                    tempResultat = Landaro.DAL.DBFinansKontiFunc.GetPeriodeDrift(dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, row["KontoNr"].ToString());
                                }
                                nyrow["BelobResultat"] = tempResultat;
                                nyrow["BelobPrimo"] = tempPrimo;
                                // Closing amount is opening plus result. Example: opening 0.00 and
                                // result -75.00 gives closing -75.00.
                                nyrow["BelobUltimo"] = tempPrimo + tempResultat;

                                nyrow["Text"] = "Primo: " + cbPrimoPeriode.Text;
                                nyrow["KontoText"] = row["Beskrivelse"];
                                nyrow["Type"] = row["Type"];
                                nyrow["KontoType"] = row["KontoType"];
                                nyrow["CreatedDate"] = DateTime.Today;
                                nyrow["ModifiedDate"] = DateTime.Today;
                                nyrow["PrimoType"] = metodeType;

                                _dsFinansKontiPrimo.Tables["FinansPrimo"].Rows.Add(nyrow);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("Error " + ex.Message);
                            }
                        }
                    }
                }
                else
                {
                    _NowInDB = true;
                    // Closed rows check the box. For every row, the method combo ends up at that
                    // row's PrimoType, and a closed row sets the same index twice.
                    foreach (DataRow chk in _dsFinansKontiPrimo.Tables["FinansPrimo"].Rows)
                    {
                        if (chk["IsClosed"].ToString().ToLower() == "1")
                        {
                            cbClosedYear.Checked = true;
                            cbPrimoMetode.SelectedIndex = (int)chk["PrimoType"];
                        }

                        cbPrimoMetode.SelectedIndex = (int)chk["PrimoType"];
                    }
                }

                // Binding the primo grid makes its InitializeRow set the B/- marks under the
                // Akkumuleret rule, which marks every ordinary account "B".
                gridFinansPrimoUltimoBalance.SetDataBinding(_bsFinansPrimoKonti, "");
                gridFinansPrimoUltimoBalance.Selected.Rows.Clear();
                gridFinansPrimoUltimoBalance.ActiveRow = null;

                if (gridFinansPrimoUltimoBalance.Rows.Count > 0)
                {
                    gridFinansPrimoUltimoBalance.Rows[0].Activate();
                    gridFinansPrimoUltimoBalance.Rows[0].Selected = true;
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                }
                else
                {
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                }
                #endregion
            }
            #endregion
        }

        /// <summary>
        /// Writes tbThisYearResult into the result account row: BelobPrimo in the unsaved primo
        /// list and BelobUltimo in the stored prior-year list. AcceptChanges marks the edits as
        /// unchanged. The text must parse as decimal, or this throws.
        /// </summary>
        private void SetResultat()
        {
            // a starts at -1 and is raised before each test, so it equals the index of the loop
            // row.
            int a = -1;

            // Only the computed, unsaved primo list is edited. Stored primo rows are left
            // unchanged.
            if (_NowInDB == false)
            {
                foreach (DataRow row in _dsFinansKontiPrimo.Tables["FinansPrimo"].Rows)
                {
                    // a counts rows so that Rows[a] is the same row as the loop row.
                    a++;
                    if (row["KontoNr"].ToString() == _kontoAarResultat)
                    {
                        // Convert.ToDecimal uses the current culture and throws on empty or
                        // non-numeric text.
                        _dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[a]["BelobPrimo"] = Convert.ToDecimal(tbThisYearResult.Text);
                        _bsFinansPrimoKonti.EndEdit();
                        // AcceptChanges also turns the rows added by GetData from Added into
                        // Unchanged.
                        _dsFinansKontiPrimo.AcceptChanges();
                        break;
                    }
                }
            }

            a = -1;

            // The prior-year list is edited only when it was loaded from stored rows.
            if (_beforeInDB)
            {
                foreach (DataRow row in _dsFinansKontiUltimo.Tables["FinansPrimo"].Rows)
                {
                    a++;
                    if (row["KontoNr"].ToString() == _kontoAarResultat)
                    {
                        _dsFinansKontiUltimo.Tables["FinansPrimo"].Rows[a]["BelobUltimo"] = Convert.ToDecimal(tbThisYearResult.Text);
                        _bsFinansUltimoKonti.EndEdit();
                        _dsFinansKontiUltimo.AcceptChanges();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the year close. The first branch runs when the prior year has no stored FinansPrimo
        /// rows. The second runs when they exist. Any other state shows the wrong-order message and
        /// changes nothing. upd_list always runs at the end to reload both grids.
        /// </summary>
        private void MakePrimoUltimoTal()
        {
            #region New

            // test is true only when the prior-year table is empty. Together with _beforeInDB it
            // picks one of the two run paths below.
            Boolean test = false;
            // An empty prior-year table forces _beforeInDB to false, so the flag loaded by GetData
            // cannot send an unclosed prior year into the update path.
            if (_dsFinansKontiUltimo.Tables["FinansPrimo"].Rows.Count == 0)
            {
                test = true; 
                _beforeInDB = false;
            }
            //Ny start
            if (test && !_beforeInDB)
            {
                // A new wait form is created for the run. The one from the last reload has already
                // been disposed.
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Loading.. [ Skift regnskabsår ]..", 500);

                // _NowInDB means the selected year already has stored rows. In that case they are
                // updated by key. Otherwise they are inserted as new rows.
                if (_NowInDB)
                {
                    // A year that was closed before has its earlier carried-result postings
                    // removed first, so running the close again does not post the result twice.
                    if (cbClosedYear.Checked)
                    {
                        //Slet Primoposter
                        _runWaitForm.settext1("Loading.. [ Sletter Primoposter ]..", 500);
                        // The match is exact text built from month and year without padding. For a
                        // next-year start of 1 March 2024 it is "Overført driftresultat til
                        // 3-2024". Postings with any other wording are left alone.
                        string s1 = "Overført driftresultat til " + dtmPrimoDateAfter.DateTime.Month.ToString() + "-" + dtmPrimoDateAfter.DateTime.Year.ToString();
                        // The postings are fetched once. The loop below compares the Tekst of each
                        // posting with s1.
                        Landaro.DAL.DBFinansposter get = new Landaro.DAL.DBFinansposter();
                        DataTable getting = get.GePeriodePrimoPoster();
                        if (getting.Rows.Count > 0)
                        {
                            // option tracks the row position in getting, because DoDelete takes a
                            // table and an index rather than the row.
                            int option = -1;
                            foreach (DataRow _dr in getting.Rows)
                            {
                                option++;
                                string ss = _dr["Tekst"].ToString();
                                if (ss == s1)
                                {
                                    // The delete is keyed on the Id column of the row at the given
                                    // position in getting.
                                    ToolLib.DbFunctionsAll.DoDelete(getting, option, "Id");
                                }

                            }
                        }
                    }

                    //Opret Posteringer
                    _runWaitForm.settext1("Loading.. [ Opretter Primoposter ]..", 500);
                    // One BookingFuncs instance serves every posting in this loop.
                    Landaro.BusinessLogic.BookingFuncs setting = new Landaro.BusinessLogic.BookingFuncs();
                    // aaaBuild runs alongside the foreach, so Rows[aaaBuild] is the same row as
                    // dr.
                    int aaaBuild = -1;
                    foreach (DataRow dr in _dsFinansKontiPrimo.Tables["FinansPrimo"].Rows)
                    {
                        aaaBuild++;
                        Decimal temp = new Decimal(0.00);
                        string temp1 = "";

                        // Under Over, only accounts whose Type starts with "B" carry their
                        // BelobResultat. Every other account gets 0 and is not posted.
                        if (((string)cbPrimoMetode.Text).GetEnumFromDescription<FinansDanPrimoPoster>() == FinansDanPrimoPoster.Over)
                        {
                            if (_dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[aaaBuild]["Type"].ToString().StartsWith("B"))
                            {
                                // An empty BelobResultat counts as 0. Otherwise the text is
                                // converted with the current culture.
                                temp = _dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[aaaBuild]["BelobResultat"].ToString() != "" ? Convert.ToDecimal(_dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[aaaBuild]["BelobResultat"].ToString()) : new Decimal(0.00);
                                temp1 = _dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[aaaBuild]["KontoNr"].ToString();
                            }
                            else
                            {
                                temp = new Decimal(0.00);
                                temp1 = _dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[aaaBuild]["KontoNr"].ToString();
                            }
                        }
                        else if (((string)cbPrimoMetode.Text).GetEnumFromDescription<FinansDanPrimoPoster>() == FinansDanPrimoPoster.Akkumuleret)
                        {
                            // Under Akkumuleret every row carries its BelobResultat, whatever its
                            // Type, and zero amounts are then skipped below.
                            temp = _dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[aaaBuild]["BelobResultat"].ToString() != "" ? Convert.ToDecimal(_dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[aaaBuild]["BelobResultat"].ToString()) : new Decimal(0.00);
                            temp1 = _dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[aaaBuild]["KontoNr"].ToString();
                        }

                        // Zero amounts are skipped, so accounts with no movement produce no
                        // posting.
                        if (temp != new decimal(0.00))
                        {
                            _runWaitForm.settext1("Loading.. [ Opretter Primopost " + temp1 + " ]..", 500);
                            // Type "B" goes through PostYearResult and any other type through
                            // PostYearResultDrift, both dated at the first day of the next year.
                            if (_dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[aaaBuild]["Type"].ToString().StartsWith("B"))   //B Balance, R Drift
                            {
                                Boolean pp = setting.PostYearResult(temp, temp1, dtmPrimoDateAfter.DateTime);
                            }
                            else
                            {
                                Boolean pp = setting.PostYearResultDrift(temp, temp1, dtmPrimoDateAfter.DateTime);
                            }
                        }

                        // Every row is stamped with the chosen method and IsClosed = 1, whether or
                        // not it was posted. The update key is Company|KontoNr|StartDate.
                        _dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[aaaBuild]["PrimoType"] = (int)((string)cbPrimoMetode.Text).GetEnumFromDescription<FinansDanPrimoPoster>();
                        _dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[aaaBuild]["IsClosed"] = 1;
                        // Stored rows exist in this path, so they are updated in place by key
                        // rather than inserted.
                        DbFunctionsAll.DoUpdate(_dsFinansKontiPrimo.Tables["FinansPrimo"], aaaBuild, 0, false, "Company|KontoNr|StartDate");

                    }

                    //Bogføre åbningskladde?
                    Boolean _OpenYear = false;
                    // The first journal whose name starts with "Åbningskladde" is used. If none
                    // exists, no opening journal is booked.
                    DataTable _kassekladder = Landaro.DAL.DBKassekladderFunc.GetKladder();
                    // The journals are scanned in table order, and the loop stops at the first
                    // name match.
                    foreach (DataRow row in _kassekladder.Rows)
                    {
                        if (row["Kladdenavn"].ToString().StartsWith("Åbningskladde"))
                        {
                            _OpenYear = true;
                            int _kassekladde_id = 0;
                            // TryParse leaves 0 when the id text is not a whole number.
                            int.TryParse(row["id"].ToString(), out _kassekladde_id);
                            this.kassekladde_id = (int)_kassekladde_id;
                            break;
                        }
                    }

                    if (_OpenYear)
                    {
                        _runWaitForm.settext1("Loading.. [ Bogføre åbningskladde ]..", 500);
                        // The opening journal receives a copy of _dtFinansPrimoKonti. That is the
                        // table loaded from the database by GetData, not the in-memory rows added
                        // when nothing was stored.
                        FinansOpenKladde openKladde = new FinansOpenKladde("", false, false, true, this.kassekladde_id);
                        openKladde._dtBalancePrimoPoster = _dtFinansPrimoKonti.Copy();
                        openKladde.ShowDialog();
                        openKladde.Dispose();
                    }


                }
                else if (_NowInDB == false)
                {
                    // This branch only inserts the computed rows with the chosen method. It makes
                    // no postings and does not set IsClosed.
                    _runWaitForm.settext1("Loading.. [ Primoposter ]..", 500);
                    // bbb tracks the foreach position, so DoInsert receives the index of the
                    // current row.
                    int bbb = -1;
                    foreach (DataRow dr in _dsFinansKontiPrimo.Tables["FinansPrimo"].Rows)
                    {
                        bbb++;
                        _dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[bbb]["PrimoType"] = (int)((string)cbPrimoMetode.Text).GetEnumFromDescription<FinansDanPrimoPoster>();
                        // Each row is inserted on its own, with the same table, index and flag
                        // arguments as the other inserts in this method.
                        DbFunctionsAll.DoInsert(_dsFinansKontiPrimo.Tables["FinansPrimo"], bbb, 0, false);
                    }
                }

                // The wait form is closed before the confirmation message, so the message is not
                // hidden behind it.
                _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                tbRunText.Text = "";
                // The closed box is checked right away. The upd_list call at the end reloads the
                // grids and sets it again from stored IsClosed values.
                cbClosedYear.Checked = true;
                // The message and the checked Afsluttet box appear even if single postings or
                // saves failed, because their return values are ignored.
                MessageBox.Show("Årets resresultat er overført til konto: (" + this._kontoAarResultat + ")");
            }
            else if (_beforeInDB && !test)
            {
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Loading.. [ Skift regnskabsår ]..", 500);

                // Created before the branches because both inner branches post results through it.
                Landaro.BusinessLogic.BookingFuncs setting = new Landaro.BusinessLogic.BookingFuncs();

                // The selected year already has stored rows, so they are deleted and rebuilt from
                // fresh computed rows.
                if (_NowInDB)
                {
                    if (cbClosedYear.Checked)
                    {
                        //Slet Primoposter
                        _runWaitForm.settext1("Loading.. [ Sletter Primofinansposter ]..", 500);
                        // Same text pattern as in the first path. The month is not padded, so a
                        // March start gives "3", not "03".
                        string s1 = "Overført driftresultat til " + dtmPrimoDateAfter.DateTime.Month.ToString() + "-" + dtmPrimoDateAfter.DateTime.Year.ToString();
                        Landaro.DAL.DBFinansposter get = new Landaro.DAL.DBFinansposter();
                        DataTable getting = get.GePeriodePrimoPoster();
                        if (getting.Rows.Count > 0)
                        {
                            int option = -1;
                            foreach (DataRow _dr in getting.Rows)
                            {
                                option++;
                                string ss = _dr["Tekst"].ToString();
                                if (ss == s1)
                                {
                                    ToolLib.DbFunctionsAll.DoDelete(getting, option, "Id");
                                }

                            }
                        }
                    }
                    // Stored primo rows for this start date are deleted and then rebuilt. If the
                    // delete fails, the exception is swallowed and the inserts below go ahead on
                    // top of the existing rows.
                    try
                    {
                        _runWaitForm.settext1("Loading.. [ Sletter Primoposter ]..", 500);
                        // The helper is disposed right after the call. The deletion is scoped to
                        // the StartDate of the first primo row.
                        Landaro.Functions.GlobalFunctions dataFunctions = new Landaro.Functions.GlobalFunctions();
                        // Row 0 must exist. If the table is empty the index throws and the catch
                        // below hides it.
                        if (dataFunctions.DeleteFinansPrimoPerioder(DateTime.Parse(_dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[0]["StartDate"].ToString())))
                        {

                        }
                        dataFunctions.Dispose();
                    }
                    catch
                    {

                    }

                    //Clear primo viste
                    GetData(((string)cbPrimoMetode.Text));

                    //Opret Posteringer
                    try
                    {
                        _runWaitForm.settext1("Loading.. [ Primoposter ]..", 500);
                        int aaaBuild = -1;
                        // An exception anywhere in this loop ends it, and the empty catch below
                        // discards the exception, so the rows after that point are neither posted
                        // nor inserted.
                        foreach (DataRow dr in _dsFinansKontiPrimo.Tables["FinansPrimo"].Rows)
                        {
                            aaaBuild++;
                            Decimal temp = new Decimal(0.00);
                            string temp1 = "";

                            // The first pass only works out the amount. Whether to post is decided
                            // again in the second pass below.
                            if (((string)cbPrimoMetode.Text).GetEnumFromDescription<FinansDanPrimoPoster>() == FinansDanPrimoPoster.Over)
                            {
                                // In this path only rows whose Type starts with "B" and whose
                                // KontoType starts with "K" are posted under Over.
                                if (_dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[aaaBuild]["Type"].ToString().StartsWith("B") &&
                                    _dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[aaaBuild]["KontoType"].ToString().StartsWith("K"))
                                {
                                    temp = _dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[aaaBuild]["BelobResultat"].ToString() != "" ? Convert.ToDecimal(_dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[aaaBuild]["BelobResultat"].ToString()) : new Decimal(0.00);
                                    temp1 = _dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[aaaBuild]["KontoNr"].ToString();
                                }
                                else
                                {
                                    temp = new Decimal(0.00);
                                    temp1 = _dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[aaaBuild]["KontoNr"].ToString();
                                }
                            }
                            else if (((string)cbPrimoMetode.Text).GetEnumFromDescription<FinansDanPrimoPoster>() == FinansDanPrimoPoster.Akkumuleret)
                            {
                                // Under Akkumuleret every "K" KontoType is posted. "B" types go to
                                // PostYearResult and the rest to PostYearResultDrift. Non-zero
                                // amounts are posted too, with no check for zero.
                                if (_dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[aaaBuild]["KontoType"].ToString().StartsWith("K"))
                                {
                                    temp = _dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[aaaBuild]["BelobResultat"].ToString() != "" ? Convert.ToDecimal(_dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[aaaBuild]["BelobResultat"].ToString()) : new Decimal(0.00);
                                    temp1 = _dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[aaaBuild]["KontoNr"].ToString();
                                }
                                else
                                {
                                    temp = new Decimal(0.00);
                                    temp1 = _dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[aaaBuild]["KontoNr"].ToString();
                                }
                            }

                            // Second pass: posts the amount worked out above. Under Over only "B"
                            // rows with a "K" KontoType are posted, and only through
                            // PostYearResult.
                            if (((string)cbPrimoMetode.Text).GetEnumFromDescription<FinansDanPrimoPoster>() == FinansDanPrimoPoster.Over)
                            {
                                if (_dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[aaaBuild]["Type"].ToString().StartsWith("B") &&
                                    _dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[aaaBuild]["KontoType"].ToString().StartsWith("K"))
                                {
                                    _runWaitForm.settext1("Loading.. [ Opretter Primopost " + temp1 + " ]..", 500);
                                    Boolean pp = setting.PostYearResult(temp, temp1, dtmPrimoDateAfter.DateTime);
                                }
                            }
                            else if (((string)cbPrimoMetode.Text).GetEnumFromDescription<FinansDanPrimoPoster>() == FinansDanPrimoPoster.Akkumuleret)
                            {
                                if (_dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[aaaBuild]["KontoType"].ToString().StartsWith("K"))
                                {
                                    if (_dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[aaaBuild]["Type"].ToString().StartsWith("B"))
                                    {
                                        _runWaitForm.settext1("Loading.. [ Opretter Primopost " + temp1 + " ]..", 500);
                                        Boolean pp = setting.PostYearResult(temp, temp1, dtmPrimoDateAfter.DateTime);
                                    }
                                    else
                                    {
                                        _runWaitForm.settext1("Loading.. [ Opretter Primopost " + temp1 + " ]..", 500);
                                        Boolean pp = setting.PostYearResultDrift(temp, temp1, dtmPrimoDateAfter.DateTime);
                                    }
                                }
                            }

                            // Each rebuilt row gets the chosen method and is marked closed before
                            // it is inserted.
                            _dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[aaaBuild]["PrimoType"] = (int)((string)cbPrimoMetode.Text).GetEnumFromDescription<FinansDanPrimoPoster>();
                            _dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[aaaBuild]["IsClosed"] = 1;
                            // Rows are inserted rather than updated, because the deletion above
                            // removed the stored ones.
                            DbFunctionsAll.DoInsert(_dsFinansKontiPrimo.Tables["FinansPrimo"], aaaBuild, 0, false);
                        }
                    }
                    catch
                    {

                    }
                }
                else if (_NowInDB == false)
                {
                    _runWaitForm.settext1("Loading.. [ Primoposter ]..", 500);
                    int bbb = -1;
                    // bbb gives the row index for each row, as in the other loops in this method.
                    foreach (DataRow dr in _dsFinansKontiPrimo.Tables["FinansPrimo"].Rows)
                    {
                        bbb++;
                        Decimal temp = new Decimal(0.00);
                        string temp1 = "";

                        // As in the update path, Over only carries BelobResultat for "B" types
                        // with a "K" KontoType.
                        if (((string)cbPrimoMetode.Text).GetEnumFromDescription<FinansDanPrimoPoster>() == FinansDanPrimoPoster.Over)
                        {
                            if (_dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[bbb]["Type"].ToString().StartsWith("B") &&
                                _dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[bbb]["KontoType"].ToString().StartsWith("K"))
                            {
                                temp = _dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[bbb]["BelobResultat"].ToString() != "" ? Convert.ToDecimal(_dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[bbb]["BelobResultat"].ToString()) : new Decimal(0.00);
                                temp1 = _dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[bbb]["KontoNr"].ToString();
                            }
                            else
                            {
                                temp = new Decimal(0.00);
                                temp1 = _dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[bbb]["KontoNr"].ToString();
                            }
                        }
                        else if (((string)cbPrimoMetode.Text).GetEnumFromDescription<FinansDanPrimoPoster>() == FinansDanPrimoPoster.Akkumuleret)
                        {
                            // For non-"K" rows under Akkumuleret temp stays 0, so no posting is
                            // made for them.
                            if (_dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[bbb]["KontoType"].ToString().StartsWith("K"))
                            {
                                temp = _dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[bbb]["BelobResultat"].ToString() != "" ? Convert.ToDecimal(_dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[bbb]["BelobResultat"].ToString()) : new Decimal(0.00);
                                temp1 = _dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[bbb]["KontoNr"].ToString();
                            }
                            else if (temp != new decimal(0.00))
                            {
                                _runWaitForm.settext1("Loading.. [ Opretter Primopost " + temp1 + " ]..", 500);
                                Boolean pp = setting.PostYearResultDrift(temp, temp1, dtmPrimoDateAfter.DateTime);
                            }
                        }

                        // Posting pass. It uses the same Type and KontoType tests as the update
                        // path, and the amount can be 0.
                        if (((string)cbPrimoMetode.Text).GetEnumFromDescription<FinansDanPrimoPoster>() == FinansDanPrimoPoster.Over)
                        {
                            if (_dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[bbb]["Type"].ToString().StartsWith("B") &&
                                _dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[bbb]["KontoType"].ToString().StartsWith("K"))
                            {
                                _runWaitForm.settext1("Loading.. [ Opretter Primopost " + temp1 + " ]..", 500);
                                Boolean pp = setting.PostYearResult(temp, temp1, dtmPrimoDateAfter.DateTime);
                            }
                        }
                        else if (((string)cbPrimoMetode.Text).GetEnumFromDescription<FinansDanPrimoPoster>() == FinansDanPrimoPoster.Akkumuleret)
                        {
                            if (_dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[bbb]["KontoType"].ToString().StartsWith("K"))
                            {
                                if (_dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[bbb]["Type"].ToString().StartsWith("B"))
                                {
                                    _runWaitForm.settext1("Loading.. [ Opretter Primopost " + temp1 + " ]..", 500);
                                    Boolean pp = setting.PostYearResult(temp, temp1, dtmPrimoDateAfter.DateTime);
                                }
                                else
                                {
                                    _runWaitForm.settext1("Loading.. [ Opretter Primopost " + temp1 + " ]..", 500);
                                    Boolean pp = setting.PostYearResultDrift(temp, temp1, dtmPrimoDateAfter.DateTime);
                                }
                            }
                        }

                        // Each row is stamped with the chosen method and marked closed before it
                        // is inserted, so a later reload treats the year as closed.
                        _dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[bbb]["PrimoType"] = (int)((string)cbPrimoMetode.Text).GetEnumFromDescription<FinansDanPrimoPoster>();
                        _dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[bbb]["IsClosed"] = 1;
                        DbFunctionsAll.DoInsert(_dsFinansKontiPrimo.Tables["FinansPrimo"], bbb, 0, false);
                    }

                    //Bogføre åbningskladde?
                    Boolean _OpenYear = false;
                    // The same journal lookup as in the first path. The first name starting with
                    // "Åbningskladde" supplies the journal id.
                    DataTable _kassekladder = Landaro.DAL.DBKassekladderFunc.GetKladder();
                    foreach (DataRow row in _kassekladder.Rows)
                    {
                        if (row["Kladdenavn"].ToString().StartsWith("Åbningskladde"))
                        {
                            _OpenYear = true;
                            int _kassekladde_id = 0;
                            int.TryParse(row["id"].ToString(), out _kassekladde_id);
                            this.kassekladde_id = (int)_kassekladde_id;
                            break;
                        }
                    }

                    // The journal form receives the table GetData loaded from the database, with
                    // the same fourth constructor argument as in the first path.
                    if (_OpenYear)
                    {
                        _runWaitForm.settext1("Loading.. [ Bogføre åbningskladde ]..", 500);
                        FinansOpenKladde openKladde = new FinansOpenKladde("", false, false, true, this.kassekladde_id);
                        openKladde._dtBalancePrimoPoster = _dtFinansPrimoKonti.Copy();
                        openKladde.ShowDialog();
                        openKladde.Dispose();
                    }
                }


                // Prior-year rows held in memory are written back by key. SetResultat may have
                // changed BelobUltimo on the result account there.
                if (_beforeInDB)
                {
                    _runWaitForm.settext1("Loading.. [ Ultimoposter ]..", 500);
                    int ccc = -1;
                    // ccc is the row index of the prior-year table for each call.
                    foreach (DataRow dr in _dsFinansKontiUltimo.Tables["FinansPrimo"].Rows)
                    {
                        ccc++;
                        DbFunctionsAll.DoUpdate(_dsFinansKontiUltimo.Tables["FinansPrimo"], ccc, 0, false, "Company|KontoNr|StartDate");
                    }
                }
                else if (_beforeInDB == false)
                {
                    // Runs when _beforeInDB is false at this point, for example after the reload
                    // above found no stored prior-year rows.
                    _runWaitForm.settext1("Loading.. [ Ultimoposter ]..", 500);
                    int ccc = -1;
                    foreach (DataRow dr in _dsFinansKontiUltimo.Tables["FinansPrimo"].Rows)
                    {
                        ccc++;
                        // The index ccc runs over the prior-year table but writes into the primo
                        // table. If the primo table has fewer rows, this throws.
                        _dsFinansKontiPrimo.Tables["FinansPrimo"].Rows[ccc]["PrimoType"] = (int)((string)cbPrimoMetode.Text).GetEnumFromDescription<FinansDanPrimoPoster>();
                        // The prior-year row at the same index is inserted as a new row.
                        DbFunctionsAll.DoInsert(_dsFinansKontiUltimo.Tables["FinansPrimo"], ccc, 0, false);
                    }
                }

                // Same closing sequence as the first path: finish the wait form, clear the run
                // text, check the closed box and confirm the result account.
                _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                tbRunText.Text = "";
                cbClosedYear.Checked = true;
                MessageBox.Show("Årets resultat er overført til konto: (" + this._kontoAarResultat + ")");
            }
            else
            {
                // Neither path applies, for example when the prior-year table has rows but
                // _beforeInDB is false. The run text is cleared so START must be typed again.
                tbRunText.Text = "";
                MessageBox.Show("Dette regnskabs år kan ikke afsluttes, mangler afslutning på tidligere år!\nÅrsafslutning skal gøres i den korrekte rækkefølge!",
                                "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            #endregion
            // upd_list runs on every outcome, including the wrong-order message, so the grids and
            // result boxes always show the current stored state.
            upd_list();
        }

        #region Events

        /// <summary>
        /// Loads periods and methods, selects the second-to-last primo period, and fills the lists.
        /// Any exception sets _thisClose, and the Shown handler then closes the form.
        /// </summary>
        private void FinansCloseYear_Load(object sender, EventArgs e)
        {
            // KeyPreview lets the form's KeyDown handler see keys before the focused control, so
            // the general shortcuts work anywhere on the form.
            KeyPreview = true;
            // Cleared before the try block. Only the catch block below sets it, and the Shown
            // handler reads it.
            _thisClose = false;

            _runWaitForm = new CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Loading.. [ Dan Primoposter ]..", 500);
            try
            {

                //Indhent data
                Landaro.BusinessLogic.BookingFuncs bookingdb = new Landaro.BusinessLogic.BookingFuncs();
                // Read first, because GetData compares every KontoNr with this account number.
                _kontoAarResultat = bookingdb.GetResultAccount();
                tbResultatKonto.Text = _kontoAarResultat;

                // All primo periods, in the order that the index arithmetic for the prior and next
                // year depends on.
                _dtFinansPrimoPerioder = Landaro.DAL.DBFinansPerioderFunc.GetAllPrimoPerioder();

                // With no periods, Rows[0] throws on purpose. Control jumps to the catch and the
                // form closes.
                if (_dtFinansPrimoPerioder.Rows.Count == 0)
                {
                    MessageBox.Show("Regnskabsperioder mangler!\nOpret perioder under (Finans/Tilpasninger/Regnskab Perioder)",
                                    "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // LimitToList is switched off before the deliberate index error, so the combo
                    // accepts text outside its list.
                    cbPrimoPeriode.LimitToList = false;
                    string vv = _dtFinansPrimoPerioder.Rows[0]["YearText"].ToString();
                }

                if (_dtFinansPrimoPerioder.Rows.Count == 1)
                {
                    MessageBox.Show("Regnskabsperioder kan ikke afsluttes (Primo periode mangler)!\nOpret perioder under (Finans/Tilpasninger/Regnskab Perioder)",
                                    "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    cbPrimoPeriode.LimitToList = false;
                    // With one period, Rows[1] throws, which closes the form in the same way.
                    string vv = _dtFinansPrimoPerioder.Rows[1]["YearText"].ToString();
                }
                else
                {
                    // The combo binds to the same table the handlers index into, so the combo
                    // index and the row index stay equal.
                    cbPrimoPeriode.DataSource = _dtFinansPrimoPerioder;
                    cbPrimoPeriode.DisplayMember = "YearText";
                    cbPrimoPeriode.ValueMember = "Month";

                    _periodeMetode = FinansDanPrimoPoster.Over;
                    _dtPrimoMetode = SystemEnums.EnumToDataTable(_periodeMetode.GetType());
                    cbPrimoMetode.DataSource = _dtPrimoMetode;
                    cbPrimoMetode.DisplayMember = "Description";
                    cbPrimoMetode.ValueMember = "Description";
                    // Index 0 selects the first enum value in the method table.
                    cbPrimoMetode.SelectedIndex = 0;

                    try
                    {
                        // Defaults to the year before the last, because closing needs a next
                        // period to carry into.
                        cbPrimoPeriode.SelectedIndex = _dtFinansPrimoPerioder.Rows.Count - 2;

                    }
                    catch
                    {
                        // -1 leaves no period selected when the index above is rejected.
                        cbPrimoPeriode.SelectedIndex = -1;
                    }

                    // Loaded after the primo period combo is set, then moved to the same index on
                    // the next lines.
                    _dtFinansUltimoPerioder = Landaro.DAL.DBFinansPerioderFunc.GetAllUltimoPerioder();
                    cbUltimoPeriode.DataSource = _dtFinansUltimoPerioder;
                    cbUltimoPeriode.DisplayMember = "YearText";
                    cbUltimoPeriode.ValueMember = "Month";
                    // Keeps the ultimo combo on the same index as the primo combo. The two period
                    // tables must line up row for row.
                    cbUltimoPeriode.SelectedIndex = cbPrimoPeriode.SelectedIndex;
                    try
                    {
                        // Shows the next period's year label, taken from the row after the
                        // selected one.
                        tbNextYearPeriode.Text = _dtFinansPrimoPerioder.Rows[cbPrimoPeriode.SelectedIndex + 1]["YearText"].ToString();
                    }
                    catch
                    {
                        // The last period has no next row, so the index throws and the box shows
                        // "Mangler".
                        tbNextYearPeriode.Text = "Mangler";
                    }

                    // A year whose ultimo date is today or later cannot be closed. Its results are
                    // shown with the last-year result set to 0.
                    if (dtmUltimoDate.DateTime >= DateTime.Today)
                    {
                        lAdvarselAarFor.Visible = false;
                        // In this branch the run text is made editable but disabled, so START
                        // cannot be typed.
                        tbRunText.ReadOnly = false;
                        MessageBox.Show("Det valgte regnskabsår kan ikke afsluttes endnu!\n\nUltimo >= dags dato", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tbRunText.Enabled = false;
                        cbSidsteYearPerioder.Enabled = false;
                        GetData(((string)cbPrimoMetode.Text));
                        // tbThisYearResult takes the result of the prior-year dates, and
                        // tbLastYearResult is set to 0.00 right after the reload.
                        tbThisYearResult.Text = bookingdb.GetYearResult(dtmPrimoDateBefore.DateTime, dtmUltimoDateBefore.DateTime).ToString();
                        tbLastYearResult.Text = "0.00";
                        // If an earlier year exists but has no stored rows, the run is blocked and
                        // the warning label is shown, so years are closed in order.
                        if (_beforeInDB == false && cbPrimoPeriode.SelectedIndex > 0)
                        {
                            tbRunText.ReadOnly = true;
                            lAdvarselAarFor.Visible = true;
                            cbSidsteYearPerioder.Enabled = false;
                        }
                    }
                    else
                    {
                        lAdvarselAarFor.Visible = false;
                        // Past years can be closed, so the run text and the last-periods box are
                        // enabled. The warning check below can lock them again.
                        tbRunText.ReadOnly = false;
                        tbRunText.Enabled = true;
                        cbSidsteYearPerioder.Enabled = true;
                        // Both result boxes are filled before GetData here, because GetData reads
                        // tbLastYearResult when it builds the result account row. tbThisYearResult
                        // takes the prior-year dates and tbLastYearResult the selected year's
                        // dates.
                        tbThisYearResult.Text = bookingdb.GetYearResult(dtmPrimoDateBefore.DateTime, dtmUltimoDateBefore.DateTime).ToString();
                        tbLastYearResult.Text = bookingdb.GetYearResult(dtmPrimoDate.DateTime, dtmUltimoDate.DateTime).ToString();
                        GetData(((string)cbPrimoMetode.Text));
                        // Same ordering rule as above: an earlier period without stored rows makes
                        // the run text read-only and shows the warning.
                        if (_beforeInDB == false && cbPrimoPeriode.SelectedIndex > 0)
                        {
                            tbRunText.ReadOnly = true;
                            lAdvarselAarFor.Visible = true;
                            cbSidsteYearPerioder.Enabled = false;
                        }
                    }
                }

            }
            catch
            {
                // Any failure during loading ends up here, including the deliberate index errors
                // for missing periods.
                _runWaitForm.settext1("Loading.. Lukker ned..  [ 'Fejl' ]", 500);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
                // The form cannot close during Load, so the flag defers closing to the Shown
                // handler.
                _thisClose = true;
            }
        }

        /// <summary>
        /// Closes when loading failed. Otherwise it ends the wait form and selects the first primo
        /// row.
        /// </summary>
        private void FinansCloseYear_Shown(object sender, EventArgs e)
        {
            // Closes the form once it is visible when Load failed. In that case the wait form was
            // already disposed by Load's catch.
            if (_thisClose)
            {
                Close();
            }
            else
            {

                // Ends the wait form that Load created. Load leaves it open on success.
                _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                this.Focus();

                // Selects the first primo row again after the form is shown, mirroring what
                // GetData does after binding.
                gridFinansPrimoUltimoBalance.Selected.Rows.Clear();
                gridFinansPrimoUltimoBalance.ActiveRow = null;

                if (gridFinansPrimoUltimoBalance.Rows.Count > 0)
                {
                    gridFinansPrimoUltimoBalance.Rows[0].Activate();
                    gridFinansPrimoUltimoBalance.Rows[0].Selected = true;
                    // The run tool stays disabled here. Only typing START in the run text enables
                    // it.
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                }
                else
                {
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                }

                // Moves focus to the primo grid, so keyboard navigation starts there.
                gridFinansPrimoUltimoBalance.Focus();
            }
        }

        private void FinansCloseYear_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the form name and the pressed keys to the shared shortcut runner, which picks
            // the action.
            shortcuts _formkey = new shortcuts();
            _formkey.name = this.Name;
            _formkey.keys_pressed = e;
            shortcuts.run_general_shortcuts(_formkey);
        }

        /// <summary>
        /// Sets the primo start date, the next year's start (used as the posting date), and the
        /// prior year's start from the neighbouring period rows.
        /// </summary>
        private void cbPrimoPeriode_SelectionChanged(object sender, EventArgs e)
        {
            // The selected period's StartDate is parsed from its text with the current culture.
            dtmPrimoDate.DateTime = DateTime.Parse(_dtFinansPrimoPerioder.Rows[cbPrimoPeriode.SelectedIndex]["StartDate"].ToString());

            try
            {
                // The last period has no next row. The index error is logged and the old next-year
                // date stays in place.
                dtmPrimoDateAfter.DateTime = DateTime.Parse(_dtFinansPrimoPerioder.Rows[cbPrimoPeriode.SelectedIndex + 1]["StartDate"].ToString());
            }
            catch(Exception ex)
            {
                // The log name is built from the current time with slashes, spaces and colons
                // replaced or removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), 
                    "FinansCloseYear.cs cbPrimoPeriode_SelectionChanged (#dtmPrimoDateAfter)", ex, "");
            }

            if (cbPrimoPeriode.SelectedIndex > 0)
            {
                // The previous period's start becomes the prior year's start date, which GetData
                // uses to load the prior-year rows.
                dtmPrimoDateBefore.DateTime = DateTime.Parse(_dtFinansPrimoPerioder.Rows[cbPrimoPeriode.SelectedIndex - 1]["StartDate"].ToString());
            }
            else
            {
                // The first period has no prior year. The null value makes GetData treat the prior
                // year as not stored.
                dtmPrimoDateBefore.Value = null;
            }
            // Moves the ultimo combo to the same index, so the ultimo dates belong to the same
            // year.
            cbUltimoPeriode.SelectedIndex = cbPrimoPeriode.SelectedIndex;
        }

        /// <summary>
        /// Ultimo dates come from the ultimo table at the same index. When the first period is
        /// selected, the prior year's date is cleared to null.
        /// </summary>
        private void cbUltimoPeriode_SelectionChanged(object sender, EventArgs e)
        {
            // The end date of the selected year is read from the StartDate column of the ultimo
            // period table at the same index.
            dtmUltimoDate.DateTime = DateTime.Parse(_dtFinansUltimoPerioder.Rows[cbUltimoPeriode.SelectedIndex]["StartDate"].ToString());

            if (cbUltimoPeriode.SelectedIndex > 0)
            {
                // The previous ultimo row gives the prior year's end date, paired with the prior
                // start date set by the primo handler.
                dtmUltimoDateBefore.DateTime = DateTime.Parse(_dtFinansUltimoPerioder.Rows[cbUltimoPeriode.SelectedIndex - 1]["StartDate"].ToString());
            }
            else
            {
                // With the first period selected, the prior year's end is cleared, so GetData
                // finds no prior-year dates.
                dtmUltimoDateBefore.Value = null;
            }
        }

        private void cbPrimoPeriode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // A committed period change recomputes results and reloads both lists through
            // upd_list.
            upd_list();
        }
        #endregion

        /// <summary>
        /// Recomputes the results and reloads the lists after the period changes or a run finishes.
        /// It also applies the same closing rules as Load.
        /// </summary>
        private void upd_list()
        {
            // A new wait form is created here. The finally block closes it unless the catch block
            // has already disposed it.
            _runWaitForm = new CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " +
                                 MyAssemblyInfo.Copyright, 100);
            // The status text includes the method currently selected in the combo.
            _runWaitForm.settext1("Loading.. [ Dan Primoposter ] " + ((string)cbPrimoMetode.Text), 500);
            try
            {

                // A year whose ultimo date is today or later cannot be closed yet.
                if (dtmUltimoDate.DateTime >= DateTime.Today)
                {
                    lAdvarselAarFor.Visible = false;
                    tbRunText.ReadOnly = false;

                    tbRunText.Enabled = false;
                    cbSidsteYearPerioder.Enabled = false;

                    Landaro.BusinessLogic.BookingFuncs bookingdb = new Landaro.BusinessLogic.BookingFuncs();

                    // The prior year's result goes into tbThisYearResult, as in Load. The selected
                    // year's result box is set to 0.00.
                    tbThisYearResult.Text = bookingdb.GetYearResult(dtmPrimoDateBefore.DateTime, dtmUltimoDateBefore.DateTime).ToString();
                    tbLastYearResult.Text = "0.00";
                    // In this branch the lists are reloaded before the message is shown.
                    GetData(((string)cbPrimoMetode.Text));
                    MessageBox.Show("Det valgte regnskabsår kan ikke afsluttes endnu!\n\nUltimo >= dags dato", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    lAdvarselAarFor.Visible = false;
                    tbRunText.ReadOnly = false;
                    tbRunText.Enabled = true;
                    cbSidsteYearPerioder.Enabled = true;

                    Landaro.BusinessLogic.BookingFuncs bookingdb = new Landaro.BusinessLogic.BookingFuncs();

                    // As in Load, both result boxes are filled before GetData, which reads
                    // tbLastYearResult for the result account row.
                    tbThisYearResult.Text = bookingdb.GetYearResult(dtmPrimoDateBefore.DateTime, dtmUltimoDateBefore.DateTime).ToString();
                    tbLastYearResult.Text = bookingdb.GetYearResult(dtmPrimoDate.DateTime, dtmUltimoDate.DateTime).ToString();

                    GetData(((string)cbPrimoMetode.Text));
                    // Blocks the run and shows the warning when an earlier period exists but has
                    // no stored rows.
                    if (_beforeInDB == false && cbPrimoPeriode.SelectedIndex > 0)
                    {
                        tbRunText.ReadOnly = true;
                        lAdvarselAarFor.Visible = true;

                        cbSidsteYearPerioder.Enabled = false;
                    }
                }

                try
                {
                    // Refreshes the next-year label for the new selection. Its own catch shows
                    // "Mangler" when there is no next period.
                    tbNextYearPeriode.Text = _dtFinansPrimoPerioder.Rows[cbPrimoPeriode.SelectedIndex + 1]["YearText"].ToString();
                }
                catch
                {
                    tbNextYearPeriode.Text = "Mangler";
                }
            }
            catch (Exception ex)
            {
                // The wait form is disposed here on error. The IsDisposed check in finally
                // prevents a second close.
                _runWaitForm.settext1("Loading.. Lukker ned..  [ 'Fejl' ]", 500);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
                MessageBox.Show("Error " + ex.Message);
            }
            finally
            {
                // Runs after both success and failure. It closes the wait form only if it is still
                // alive.
                if (!_runWaitForm.IsDisposed)
                {
                    _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
            }
        }

        private void gridFinansPrimoUltimoBalance_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // gridCol is raised before each column, so the visible positions run 1, 2, 3 and
            // onwards in the order set below.
            int gridCol = 0;

            // Hide existing columns
            gridFinansPrimoUltimoBalance.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridFinansPrimoUltimoBalance.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            // Row edit templates open as a separate form. GetData attaches rowEditTemplateLine to
            // this band.
            gridFinansPrimoUltimoBalance.DisplayLayout.Override.RowEditTemplateUIType = Infragistics.Win.UltraWinGrid.RowEditTemplateUIType.Form;
            UltraGridBand myBand;
            myBand = e.Layout.Bands[0];
            // Every data column is hidden first, so only the columns named below become visible.
            // Company, PrimoType, IsClosed and any other columns stay hidden.
            for (int intCol = 0; intCol <= myBand.Columns.Count - 1; intCol++)
            {
                myBand.Columns[intCol].Hidden = true;
                // Applies the shared filter settings to every column, the hidden ones included.
                GridFilter.gridFilter(myBand.Columns[intCol]);
            }

            gridCol++;
            // An unbound column added to the band. InitializeRow fills it with "B" or "-" for each
            // row.
            myBand.Columns.Add("TypeNameParent");
            myBand.Columns["TypeNameParent"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            myBand.Columns["TypeNameParent"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            myBand.Columns["TypeNameParent"].DataType = typeof(string);
            myBand.Columns["TypeNameParent"].Hidden = false;
            myBand.Columns["TypeNameParent"].Header.VisiblePosition = gridCol;
            myBand.Columns["TypeNameParent"].Header.Caption = "B/-";
            myBand.Columns["TypeNameParent"].Header.ToolTipText = "B=Beregnes primo" + Environment.NewLine + "-=Beregnes ikke";
            myBand.Columns["TypeNameParent"].Width = 50;
            myBand.Columns["TypeNameParent"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            // The grid marks are display only. Users cannot edit them.
            myBand.Columns["TypeNameParent"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            myBand.Columns["TypeNameParent"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

            gridCol++;
            myBand.Columns["KontoNr"].Header.Caption = "Konto";
            myBand.Columns["KontoNr"].Width = 100;
            myBand.Columns["KontoNr"].Header.VisiblePosition = gridCol;
            myBand.Columns["KontoNr"].Hidden = false;
            myBand.Columns["KontoNr"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            myBand.Columns["KontoNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            myBand.Columns["KontoNr"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

            gridCol++;
            myBand.Columns["KontoText"].Header.Caption = "Kontotekst";
            myBand.Columns["KontoText"].Width = 150;
            myBand.Columns["KontoText"].Header.VisiblePosition = gridCol;
            myBand.Columns["KontoText"].Hidden = false;
            myBand.Columns["KontoText"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            myBand.Columns["KontoText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Default;
            myBand.Columns["KontoText"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;


            gridCol++;
            myBand.Columns["StartDate"].Header.Caption = "Startdato";
            myBand.Columns["StartDate"].Width = 100;
            myBand.Columns["StartDate"].Header.VisiblePosition = gridCol;
            myBand.Columns["StartDate"].Hidden = false;
            myBand.Columns["StartDate"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            myBand.Columns["StartDate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            myBand.Columns["StartDate"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

            gridCol++;
            myBand.Columns["EndDate"].Header.Caption = "Slutdato";
            myBand.Columns["EndDate"].Width = 100;
            myBand.Columns["EndDate"].Header.VisiblePosition = gridCol;
            myBand.Columns["EndDate"].Hidden = false;
            myBand.Columns["EndDate"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            myBand.Columns["EndDate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            myBand.Columns["EndDate"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

            gridCol++;
            myBand.Columns["Type"].Header.Caption = "R/B";
            myBand.Columns["Type"].Width = 100;
            myBand.Columns["Type"].Header.VisiblePosition = gridCol;
            myBand.Columns["Type"].Hidden = false;
            myBand.Columns["Type"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            myBand.Columns["Type"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Default;
            myBand.Columns["Type"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

            gridCol++;
            myBand.Columns["KontoType"].Header.Caption = "Type";
            myBand.Columns["KontoType"].Width = 80;
            myBand.Columns["KontoType"].Header.VisiblePosition = gridCol;
            myBand.Columns["KontoType"].Hidden = false;
            myBand.Columns["KontoType"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            myBand.Columns["KontoType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Default;
            myBand.Columns["KontoType"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

            gridCol++;
            myBand.Columns["Text"].Header.Caption = "Tekst";
            myBand.Columns["Text"].Width = 150;
            myBand.Columns["Text"].Header.VisiblePosition = gridCol;
            myBand.Columns["Text"].Hidden = false;
            myBand.Columns["Text"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            myBand.Columns["Text"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Default;
            myBand.Columns["Text"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

            gridCol++;
            myBand.Columns["BelobResultat"].Header.Caption = "Beløb";
            myBand.Columns["BelobResultat"].Width = 100;
            myBand.Columns["BelobResultat"].Header.VisiblePosition = gridCol;
            myBand.Columns["BelobResultat"].Hidden = false;
            // Result cells are disabled when the prior year holds no rows, and the click mode
            // below changes to match.
            if (_dsFinansKontiUltimo.Tables[0].Rows.Count == 0)
            {
                myBand.Columns["BelobResultat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            }
            else
            {
                myBand.Columns["BelobResultat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            }
            myBand.Columns["BelobResultat"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            // Amounts show two decimals with group separators, and FormatInfo supplies the number
            // format from the tools helper.
            myBand.Columns["BelobResultat"].Format = "###,###,###,##0.00";
            myBand.Columns["BelobResultat"].FormatInfo = tools.NumberFormat(true);
            myBand.Columns["BelobResultat"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

            gridCol++;
            myBand.Columns["BelobPrimo"].Header.Caption = "Primo";
            myBand.Columns["BelobPrimo"].Width = 100;
            myBand.Columns["BelobPrimo"].Header.VisiblePosition = gridCol;
            myBand.Columns["BelobPrimo"].Hidden = false;
            myBand.Columns["BelobPrimo"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            myBand.Columns["BelobPrimo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            myBand.Columns["BelobPrimo"].Format = "###,###,###,##0.00";
            myBand.Columns["BelobPrimo"].FormatInfo = tools.NumberFormat(true);
            myBand.Columns["BelobPrimo"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

            gridCol++;
            myBand.Columns["BelobUltimo"].Header.Caption = "Ultimo";
            myBand.Columns["BelobUltimo"].Width = 100;
            myBand.Columns["BelobUltimo"].Header.VisiblePosition = gridCol;
            myBand.Columns["BelobUltimo"].Hidden = false;
            myBand.Columns["BelobUltimo"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            myBand.Columns["BelobUltimo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            myBand.Columns["BelobUltimo"].Format = "###,###,###,##0.00";
            myBand.Columns["BelobUltimo"].FormatInfo = tools.NumberFormat(true);
            myBand.Columns["BelobUltimo"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

            // With no prior-year rows, a click selects the whole row. Otherwise a click selects
            // single cells.
            if (_dsFinansKontiUltimo.Tables[0].Rows.Count == 0)
            {
                e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
                e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            }
            else
            {
                e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
                e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            }

            //Grid indstillinger og farver
            Landaro.Functions.ultragrid.set_grid_override_settings(gridFinansPrimoUltimoBalance);
        }

        /// <summary>
        /// Marks rows for the "B/-" column. Heading, total and page-break rows are never
        /// calculated. Otherwise "B" depends on the method: under Over only non-"R" types, under
        /// Akkumuleret all rows, under PrimoSaldo none.
        /// </summary>
        private void gridFinansPrimoUltimoBalance_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            // KontoType is compared as exact text. Heading, total and page-break rows get "-" and
            // a style by name.
            if (e.Row.Cells["KontoType"].Value.ToString() == "Overskrift")
            {
                e.Row.Cells["TypeNameParent"].Value = "-";
                e.Row.Appearance.StyleResourceName = "color gray 50%";
            }
            else if (e.Row.Cells["KontoType"].Value.ToString() == "Sammentælling")
            {
                e.Row.Cells["TypeNameParent"].Value = "-";
                e.Row.Appearance.StyleResourceName = "color gray 25%";
            }
            else if (e.Row.Cells["KontoType"].Value.ToString() == "Sideskift")
            {
                e.Row.Cells["TypeNameParent"].Value = "-";
                e.Row.Appearance.StyleResourceName = "Rainbow 15 Light Yellow";
            }
            else
            {
                // The method is read from the combo text for each row, so rebinding after a method
                // change refreshes the marks.
                if (((string)cbPrimoMetode.Text).GetEnumFromDescription<FinansDanPrimoPoster>() == FinansDanPrimoPoster.Over)
                {
                    if (e.Row.Cells["Type"].Value.ToString().StartsWith("R"))
                    {
                        e.Row.Cells["TypeNameParent"].Value = "-";
                    }
                    else
                    {
                        e.Row.Cells["TypeNameParent"].Value = "B";
                    }
                }
                // Under PrimoSaldo every ordinary row shows "-".
                if (((string)cbPrimoMetode.Text).GetEnumFromDescription<FinansDanPrimoPoster>() == FinansDanPrimoPoster.PrimoSaldo)
                {
                    e.Row.Cells["TypeNameParent"].Value = "-";
                }
                if (((string)cbPrimoMetode.Text).GetEnumFromDescription<FinansDanPrimoPoster>() == FinansDanPrimoPoster.Akkumuleret)
                {
                    e.Row.Cells["TypeNameParent"].Value = "B";
                }
            }
        }

        /// <summary>
        /// The run tool is enabled only when the text is exactly START. CharacterCasing.Upper lets
        /// lower-case typing match.
        /// </summary>
        private void tbRunText_TextChanged(object sender, EventArgs e)
        {
            // The compare is exact and case-sensitive, so extra spaces leave the tool disabled.
            if (tbRunText.Text == "START")
            {
                ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
            }
            else
            {
                ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
            }
        }

        private void gridFinansUltimoBalance_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Same column layout as the primo grid, but BelobResultat is always NoEdit and no row
            // edit template is set.
            int gridCol = 0;

            // Hide existing columns
            gridFinansUltimoBalance.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridFinansUltimoBalance.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            UltraGridBand myBand;
            myBand = e.Layout.Bands[0];
            for (int intCol = 0; intCol <= myBand.Columns.Count - 1; intCol++)
            {
                myBand.Columns[intCol].Hidden = true;
                GridFilter.gridFilter(myBand.Columns[intCol]);
            }

            gridCol++;
            // Unbound mark column, filled by gridFinansUltimoBalance_InitializeRow.
            myBand.Columns.Add("TypeNameParent");
            myBand.Columns["TypeNameParent"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            myBand.Columns["TypeNameParent"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            myBand.Columns["TypeNameParent"].DataType = typeof(string);
            myBand.Columns["TypeNameParent"].Hidden = false;
            myBand.Columns["TypeNameParent"].Header.VisiblePosition = gridCol;
            myBand.Columns["TypeNameParent"].Header.Caption = "B/-";
            myBand.Columns["TypeNameParent"].Header.ToolTipText = "B=Beregnes primo" + Environment.NewLine + "-=Beregnes ikke";
            myBand.Columns["TypeNameParent"].Width = 50;
            myBand.Columns["TypeNameParent"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            myBand.Columns["TypeNameParent"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            myBand.Columns["TypeNameParent"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

            gridCol++;
            myBand.Columns["KontoNr"].Header.Caption = "Konto";
            myBand.Columns["KontoNr"].Width = 100;
            myBand.Columns["KontoNr"].Header.VisiblePosition = gridCol;
            myBand.Columns["KontoNr"].Hidden = false;
            myBand.Columns["KontoNr"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            myBand.Columns["KontoNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            myBand.Columns["KontoNr"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

            gridCol++;
            myBand.Columns["KontoText"].Header.Caption = "Kontotekst";
            myBand.Columns["KontoText"].Width = 150;
            myBand.Columns["KontoText"].Header.VisiblePosition = gridCol;
            myBand.Columns["KontoText"].Hidden = false;
            myBand.Columns["KontoText"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            myBand.Columns["KontoText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Default;
            myBand.Columns["KontoText"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;


            gridCol++;
            myBand.Columns["StartDate"].Header.Caption = "Startdato";
            myBand.Columns["StartDate"].Width = 100;
            myBand.Columns["StartDate"].Header.VisiblePosition = gridCol;
            myBand.Columns["StartDate"].Hidden = false;
            myBand.Columns["StartDate"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            myBand.Columns["StartDate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            myBand.Columns["StartDate"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

            gridCol++;
            myBand.Columns["EndDate"].Header.Caption = "Slutdato";
            myBand.Columns["EndDate"].Width = 100;
            myBand.Columns["EndDate"].Header.VisiblePosition = gridCol;
            myBand.Columns["EndDate"].Hidden = false;
            myBand.Columns["EndDate"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            myBand.Columns["EndDate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            myBand.Columns["EndDate"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

            gridCol++;
            myBand.Columns["Type"].Header.Caption = "R/B";
            myBand.Columns["Type"].Width = 100;
            myBand.Columns["Type"].Header.VisiblePosition = gridCol;
            myBand.Columns["Type"].Hidden = false;
            myBand.Columns["Type"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            myBand.Columns["Type"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Default;
            myBand.Columns["Type"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

            gridCol++;
            myBand.Columns["KontoType"].Header.Caption = "Type";
            myBand.Columns["KontoType"].Width = 80;
            myBand.Columns["KontoType"].Header.VisiblePosition = gridCol;
            myBand.Columns["KontoType"].Hidden = false;
            myBand.Columns["KontoType"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            myBand.Columns["KontoType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Default;
            myBand.Columns["KontoType"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

            gridCol++;
            myBand.Columns["Text"].Header.Caption = "Tekst";
            myBand.Columns["Text"].Width = 150;
            myBand.Columns["Text"].Header.VisiblePosition = gridCol;
            myBand.Columns["Text"].Hidden = false;
            myBand.Columns["Text"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            myBand.Columns["Text"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Default;
            myBand.Columns["Text"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;


            gridCol++;
            myBand.Columns["BelobResultat"].Header.Caption = "Beløb";
            myBand.Columns["BelobResultat"].Width = 100;
            myBand.Columns["BelobResultat"].Header.VisiblePosition = gridCol;
            myBand.Columns["BelobResultat"].Hidden = false;
            // Unlike the primo grid, the result column here never depends on whether prior-year
            // rows exist.
            myBand.Columns["BelobResultat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            myBand.Columns["BelobResultat"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            myBand.Columns["BelobResultat"].Format = "###,###,###,##0.00";
            myBand.Columns["BelobResultat"].FormatInfo = tools.NumberFormat(true);
            myBand.Columns["BelobResultat"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

            gridCol++;
            myBand.Columns["BelobPrimo"].Header.Caption = "Primo";
            myBand.Columns["BelobPrimo"].Width = 100;
            myBand.Columns["BelobPrimo"].Header.VisiblePosition = gridCol;
            myBand.Columns["BelobPrimo"].Hidden = false;
            myBand.Columns["BelobPrimo"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            myBand.Columns["BelobPrimo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            myBand.Columns["BelobPrimo"].Format = "###,###,###,##0.00";
            myBand.Columns["BelobPrimo"].FormatInfo = tools.NumberFormat(true);
            myBand.Columns["BelobPrimo"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

            gridCol++;
            myBand.Columns["BelobUltimo"].Header.Caption = "Ultimo";
            myBand.Columns["BelobUltimo"].Width = 100;
            myBand.Columns["BelobUltimo"].Header.VisiblePosition = gridCol;
            myBand.Columns["BelobUltimo"].Hidden = false;
            myBand.Columns["BelobUltimo"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            myBand.Columns["BelobUltimo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            myBand.Columns["BelobUltimo"].Format = "###,###,###,##0.00";
            myBand.Columns["BelobUltimo"].FormatInfo = tools.NumberFormat(true);
            myBand.Columns["BelobUltimo"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

            // Single row selection with cell clicks, whatever the data.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;

            //Grid indstillinger og farver
            Landaro.Functions.ultragrid.set_grid_override_settings(gridFinansUltimoBalance);
        }

        private void gridFinansUltimoBalance_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            // Stamps each prior-year row with the current method. Because these rows are written
            // back on a run, the stored PrimoType follows the chosen method.
            e.Row.Cells["PrimoType"].Value = (int)((string)cbPrimoMetode.Text).GetEnumFromDescription<FinansDanPrimoPoster>();

            // The prior-year grid marks heading, total and page-break rows with fixed colours
            // instead of the named styles used in the primo grid.
            if (e.Row.Cells["KontoType"].Value.ToString() == "Overskrift")
            {
                e.Row.Cells["TypeNameParent"].Value = "-";
                e.Row.Appearance.ForeColor = System.Drawing.Color.Red;
                e.Row.Appearance.BackColor = System.Drawing.Color.Silver;
            }
            else if (e.Row.Cells["KontoType"].Value.ToString() == "Sammentælling")
            {
                e.Row.Cells["TypeNameParent"].Value = "-";
                e.Row.Appearance.ForeColor = System.Drawing.Color.Blue;
                e.Row.Appearance.BackColor = System.Drawing.Color.Silver;
            }
            else if (e.Row.Cells["KontoType"].Value.ToString() == "Sideskift")
            {
                e.Row.Cells["TypeNameParent"].Value = "-";
                e.Row.Appearance.ForeColor = System.Drawing.Color.White;
                e.Row.Appearance.BackColor = System.Drawing.Color.Red;
            }
            else
            {
                // Same B/- rule as the primo grid, based on the current method and the row's Type.
                if (((string)cbPrimoMetode.Text).GetEnumFromDescription<FinansDanPrimoPoster>() == FinansDanPrimoPoster.Over)
                {
                    if (e.Row.Cells["Type"].Value.ToString().StartsWith("R"))
                    {
                        e.Row.Cells["TypeNameParent"].Value = "-";
                    }
                    else
                    {
                        e.Row.Cells["TypeNameParent"].Value = "B";
                    }
                }
                if (((string)cbPrimoMetode.Text).GetEnumFromDescription<FinansDanPrimoPoster>() == FinansDanPrimoPoster.PrimoSaldo)
                {
                    e.Row.Cells["TypeNameParent"].Value = "-";
                }
                if (((string)cbPrimoMetode.Text).GetEnumFromDescription<FinansDanPrimoPoster>() == FinansDanPrimoPoster.Akkumuleret)
                {
                    e.Row.Cells["TypeNameParent"].Value = "B";
                }
            }

        }

        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Tool keys are lower-cased, so the case labels must stay lower case.
            switch (e.Tool.Key.ToLower())
            {
                case "add":
                    // Runs the year close. The tool is only enabled once START has been typed.
                    MakePrimoUltimoTal();
                    break;
                // Print and refresh do nothing in this form.
                case "print":
                    break;
                case "refresh":
                    break;
                case "opendraft":
                    #region opendraft
                    DataTable _kassekladder = Landaro.DAL.DBKassekladderFunc.GetKladder();
                    // Reset before the search, so 0 after the loop means no opening journal was
                    // found.
                    this.kassekladde_id = 0;
                    foreach (DataRow row in _kassekladder.Rows)
                    {
                        if (row["Kladdenavn"].ToString().StartsWith("Åbningskladde"))
                        {
                            // A direct cast to int, unlike the TryParse used when the close runs.
                            this.kassekladde_id = (int)row["Id"];

                            break;
                        }
                    }
                    // When no opening journal exists, one is created under the current user and
                    // period. The form opens only if the insert returns a new id greater than 0.
                    if (this.kassekladde_id == 0)
                    {
                        // The fetched journal table is cleared and reused only for its schema to
                        // build the insert row.
                        _kassekladder.Clear();
                        DataRow nyrow = _kassekladder.NewRow();

                        nyrow["Company"] = GlobalVar.ActiveId;
                        // The new name starts with "Åbningskladde", so later searches by name find
                        // this journal.
                        nyrow["Kladdenavn"] = "Åbningskladde (" + GlobalVar._CurrentUser + ") [" + ((string)cbPrimoPeriode.Text) + "]";
                        nyrow["UserName"] = "";
                        nyrow["InUse"] = false;
                        nyrow["Standing"] = false;
                        nyrow["Keep"] = false;
                        nyrow["LastBookedDate"] = System.DBNull.Value;
                        nyrow["NummerSerieName"] = "";
                        _kassekladder.Rows.Add(nyrow);
                        // DoInsert returns an int. A value above 0 is used as the new journal id.
                        int test = ToolLib.DbFunctionsAll.DoInsert(_kassekladder, 0, 1, true);
                        if (test > 0)
                        {
                            this.kassekladde_id = test;
                            // The fourth constructor argument is false here, unlike the run paths,
                            // which pass true.
                            FinansOpenKladde openKladde = new FinansOpenKladde("", false, false, false, this.kassekladde_id);
                            openKladde._dtBalancePrimoPoster = _dtFinansPrimoKonti.Copy();
                            openKladde.ShowDialog();
                            openKladde.Dispose();
                        }
                    }
                    else
                    {
                        FinansOpenKladde openKladde = new FinansOpenKladde("", false, false, false, this.kassekladde_id);
                        openKladde._dtBalancePrimoPoster = _dtFinansPrimoKonti.Copy();
                        openKladde.ShowDialog();
                        openKladde.Dispose();
                    }
                    break;
                #endregion
                case "exitform":
                    // Closes the form. Nothing unsaved is written first.
                    this.Close();
                    break;
                default:
                    break;
            }
        }

        private void buSaveLine_Click(object sender, EventArgs e)
        {
            // Saving the edit template sets the ultimo cell of the active row to primo plus result.
            gridFinansPrimoUltimoBalance.ActiveRow.Cells["BelobUltimo"].Value = Convert.ToDecimal(gridFinansPrimoUltimoBalance.ActiveRow.Cells["BelobPrimo"].Value) + Convert.ToDecimal(gridFinansPrimoUltimoBalance.ActiveRow.Cells["BelobResultat"].Value);
            // Closing with true keeps the edit made in the template, including the recomputed
            // ultimo cell.
            rowEditTemplateLine.Close(true);
        }

        private void buCancelLine_Click(object sender, EventArgs e)
        {
            // Closing with false discards the changes made in the template.
            rowEditTemplateLine.Close(false);
        }

        /// <summary>
        /// Reloads the lists for the new method, using the same rules as upd_list.
        /// </summary>
        private void cbPrimoMetode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            #region refresh
            // Same flow as upd_list, with a new wait form for this reload.
            _runWaitForm = new CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " +
                                 MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Loading.. [ Dan Primoposter ] " + ((string)cbPrimoMetode.Text), 500);
            try
            {

                if (dtmUltimoDate.DateTime >= DateTime.Today)
                {
                    lAdvarselAarFor.Visible = false;
                    tbRunText.ReadOnly = false;

                    tbRunText.Enabled = false;
                    cbSidsteYearPerioder.Enabled = false;

                    Landaro.BusinessLogic.BookingFuncs bookingdb = new Landaro.BusinessLogic.BookingFuncs();

                    tbThisYearResult.Text = bookingdb.GetYearResult(dtmPrimoDateBefore.DateTime, dtmUltimoDateBefore.DateTime).ToString();
                    tbLastYearResult.Text = "0.00";
                    // Reloads both lists for the newly chosen method. GetData maps the combo text
                    // back to the enum.
                    GetData(((string)cbPrimoMetode.Text));
                    MessageBox.Show("Det valgte regnskabsår kan ikke afsluttes endnu!\n\nUltimo >= dags dato", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    lAdvarselAarFor.Visible = false;
                    tbRunText.ReadOnly = false;
                    tbRunText.Enabled = true;
                    cbSidsteYearPerioder.Enabled = true;

                    Landaro.BusinessLogic.BookingFuncs bookingdb = new Landaro.BusinessLogic.BookingFuncs();

                    tbThisYearResult.Text = bookingdb.GetYearResult(dtmPrimoDateBefore.DateTime, dtmUltimoDateBefore.DateTime).ToString();
                    // Both result boxes are filled before GetData, for the same reason as in
                    // upd_list.
                    tbLastYearResult.Text = bookingdb.GetYearResult(dtmPrimoDate.DateTime, dtmUltimoDate.DateTime).ToString();

                    GetData(((string)cbPrimoMetode.Text));
                    if (_beforeInDB == false && cbPrimoPeriode.SelectedIndex > 0)
                    {
                        tbRunText.ReadOnly = true;
                        lAdvarselAarFor.Visible = true;

                        cbSidsteYearPerioder.Enabled = false;
                    }
                }

                try
                {
                    // Updates the next-year label. Its own catch shows "Mangler" when there is no
                    // next period.
                    tbNextYearPeriode.Text = _dtFinansPrimoPerioder.Rows[cbPrimoPeriode.SelectedIndex + 1]["YearText"].ToString();
                }
                catch
                {
                    tbNextYearPeriode.Text = "Mangler";
                }
            }
            catch (Exception ex)
            {
                _runWaitForm.settext1("Loading.. Lukker ned..  [ 'Fejl' ]", 500);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
                MessageBox.Show("Error " + ex.Message);
            }
            finally
            {
                // Closes and disposes the wait form after the reload.
                _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
            #endregion
        }

    }
}
