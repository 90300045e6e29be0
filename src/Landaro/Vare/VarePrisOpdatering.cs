/*
 * Lets the user pick items from the full item list into a target list, then recalculate one price
 * per target item and save it. The source price can be the cost, one sales price row for a price
 * group and currency, or StdSalg; the target can be any of the same three. Load fills the lookup
 * combos and binds two DataSets to the two grids. Items are copied between the lists either
 * directly or by a BackgroundWorker. Its DoWork, ProgressChanged and RunWorkerCompleted handlers
 * share _workerType, TallerRecord and WithTjek, and the code that starts it sets all three first.
 * The toolbar "add" tool reads the combos into the enum fields and calls ValidateBeforeRun, which
 * sets _okRunError and _errorRun. If the run may go ahead, it walks the target table, saves each
 * result through DbFunctionsAll and then empties the target list.
 */
#region
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

// ReSharper disable RedundantStringFormatCall


using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinProgressBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

using SplashScreen;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Functions;
using GlobalCacheAll;
using MenuToolLib;
using DataTable = System.Data.DataTable;
using ToolLib;
using MenuClass = MenuToolLib.MenuClass;

#endregion

namespace Landaro.Vare
{
    /// <summary>
    /// The item price update form. Items are moved from the full list into a target list, then a
    /// cost, sales or markup price is recalculated for each and saved.
    /// </summary>
    public class VarePrisOpdatering : Form
    {
        #region FordulatGrabbe

        /// <summary>
        /// A new wait window is created for each load and each price run and disposed at its end,
        /// so this field holds only the latest one.
        /// </summary>
        public SplashScreen.CWaitFormSmall _runWaitForm;

        /// <summary>
        /// Set by the catch in Load and read by Shown, which closes the form when it is true.
        /// </summary>
        public bool _closeError = false;
        /// <summary>
        /// Holds the result of ValidateBeforeRun. The "add" tool resets it to false before parsing,
        /// and the code after the switch reads it to choose between the run and the error message.
        /// </summary>
        public bool _okRunError = false;
        /// <summary>
        /// Each check overwrites this text rather than adding to it, so the message shown is the
        /// last one written.
        /// </summary>
        public string _errorRun = "";
        /// <summary>
        /// Replaced by a new BackgroundWorker for every background copy or removal. The three
        /// handlers are attached just before RunWorkerAsync and detached in the success branch of
        /// RunWorkerCompleted.
        /// </summary>
        public BackgroundWorker bg = new BackgroundWorker();
        /// <summary>
        /// Selects the branch in all three worker handlers. The code uses "valgtoall",
        /// "removetoall" and "MSExcel", and it must be set before RunWorkerAsync.
        /// </summary>
        public string _workerType = "";
        /// <summary>
        /// Counts rows as the worker handles them. It is written on the worker thread and read on
        /// the UI thread to move the progress bar, and it is reset to 0 before each run.
        /// </summary>
        public int TallerRecord = 0;
        /// <summary>
        /// Is 1 when the target table already held rows at the start of a background copy, so
        /// DoWork looks up each VareNr before importing it. Is 0 when the table was empty, and then
        /// every selected row is imported without a lookup.
        /// </summary>
        public int WithTjek = 0;

        // ReSharper disable FieldCanBeMadeReadOnly.Local
        private DataTable _dtVare = new DataTable();
        /// <summary>
        /// The target list's table. Several paths replace it with a fresh copy, and the code then
        /// reads it through _dsVareTo.Tables["Vare"] rather than through this field.
        /// </summary>
        private DataTable _dtVareTo = new DataTable();
        // ReSharper restore FieldCanBeMadeReadOnly.Local

        private DataTable _dtSalgPrisKode = new DataTable();
        /// <summary>
        /// The currency list. The run reads its "Kurs" column with cbValutaTo.SelectedIndex as the
        /// row index, which matches because the combo is bound to this same table.
        /// </summary>
        private DataTable _dtValuta = new DataTable();
        /// <summary>
        /// One table built from the SalgsPrisMetode enum, bound to both the source and the target
        /// method combos.
        /// </summary>
        private DataTable _dtMetode = new DataTable();
        /// <summary>
        /// Built from the DatabaseHandling enum for cbHandling.
        /// </summary>
        private DataTable _dtHandling = new DataTable();

        /// <summary>
        /// The working copy used by the background removal. The worker marks rows deleted in it,
        /// and RunWorkerCompleted then makes it the new target table.
        /// </summary>
        private DataTable _dtToDelete = new DataTable();

        /// <summary>
        /// Holds the full item list loaded once in Load. Rows are imported from it by list index
        /// into the target DataSet.
        /// </summary>
        private DataSet _dsVare = new DataSet();
        private BindingSource _bsVare = new BindingSource();
        /// <summary>
        /// The DataSet and BindingSource for the target grid. Both are rebuilt when all items are
        /// copied at once and when a background removal finishes, and each time the grid is bound
        /// again.
        /// </summary>
        private DataSet _dsVareTo = new DataSet();
        private BindingSource _bsVareTo = new BindingSource();

        /// <summary>
        /// The initial value is only used in Load for its type, to build the method list. The "add"
        /// tool overwrites it from cbMetode before every run.
        /// </summary>
        private SalgsPrisMetode _metodeFrom = SalgsPrisMetode.KostPris;
        /// <summary>
        /// The target price kind, taken from cbMetodeTo in the "add" tool. It selects which column
        /// or price row receives the new price.
        /// </summary>
        private SalgsPrisMetode _metodeTo = SalgsPrisMetode.KostPris;
        /// <summary>
        /// Decides whether the percentage or amount is added to the source price or subtracted from
        /// it.
        /// </summary>
        private BeregnPlusMinus _beregnPlusMinus = BeregnPlusMinus.Plus;
        /// <summary>
        /// Procent reads tbProcentTal, Beløb reads tbBelobTal, and Avance reads each item's
        /// StdAvance when cbUseAvance is checked.
        /// </summary>
        private BeregningsMetode _beregnMetode = BeregningsMetode.Procent;
        /// <summary>
        /// Under Update, StdKost and StdSalg are written only when their stored value is already
        /// above zero, and no sales price row is inserted. Under UpdateOrInsert, these columns are
        /// written regardless of the stored value, and a missing sales price row is inserted. An
        /// existing single sales price row is updated under either choice. Load also uses the
        /// initial value for its type to fill cbHandling.
        /// </summary>
        private DatabaseHandling _handling = DatabaseHandling.Update;

        #endregion


        #region Constructors

        /// <summary>
        /// Builds the controls, copies the application path into the menu cache and sets the
        /// language prefix on the shared GlobalCache instance to "GB". It then has MenuClass build
        /// the toolbar tab from the form's name.
        /// </summary>
        public VarePrisOpdatering()
        {
            // Must come first, because it sets this.Name and creates ultraToolbarsManager1, and
            // CreateTab below uses both.
            InitializeComponent();

            GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";

            ///Toolbar laves
            MenuClass.CreateTab(this.Name, this.ultraToolbarsManager1);


        }

#endregion


        #region Events
        
        /// <summary>
        /// Loads the lookup tables and the item list, then binds both grids. Any failure shows the
        /// error and marks the form to close.
        /// </summary>
        private void VarePrisOpdatering_Load(object sender, EventArgs e)
        {
            //Keypreview
            this.KeyPreview = true;

            //***********************************
            //**** INITIALIZE START  ************
            //***********************************

            // ********************
            // *** WAIT FORM ******
            // ********************
            Infragistics.Win.Office2007ColorTable.ColorScheme =
                            Infragistics.Win.Office2007ColorScheme.Silver;

            // Created before the try block so that both the success path and the catch can close
            // and dispose it.
            _runWaitForm = new CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Loading.. [ Salg Prisgrupper ].." + "", 500);
            
            _closeError = false;

            // ********************
            // *** LOAD START *****
            // ********************
            try
            {

                // The connection is only used for the currency list. The other loads below open
                // their own.
                using (db_conn conn = new db_conn())
                {
                    //**************
                    //** VALUTA
                    //**************
                    _dtValuta = db_currency_func.get_all_currency(conn.da);
                }

                //**************
                //** METODE FROM
                //**************
                _dtMetode = SystemEnums.EnumToDataTable(_metodeFrom.GetType());
                // Each method combo shows the enum descriptions. The "add" tool maps the displayed
                // Text back to the enum by description, not by the ID value.
                cbMetode.DataSource = _dtMetode;
                cbMetode.DisplayMember = "Description";
                cbMetode.ValueMember = "ID";

                //**************
                //** METODE TO
                //**************
                cbMetodeTo.DataSource = _dtMetode;
                cbMetodeTo.DisplayMember = "Description";
                cbMetodeTo.ValueMember = "ID";

                // **************
                // * PRISKODE
                // **************
                _dtSalgPrisKode = DBPrisKodeFunc.GetAllVareSalgPrisKode();
                
                // Both price group combos share this table. The run reads
                // _dtSalgPrisKode.Rows[SelectedIndex]["InklMoms"] for the chosen group, so the
                // combo index doubles as a row index here.
                cbVarePrisGruppe.DataSource = _dtSalgPrisKode;
                cbVarePrisGruppe.DisplayMember = "PrisKode";
                cbVarePrisGruppe.ValueMember = "PrisKode";

                cbVarePrisGruppeFrom.DataSource = _dtSalgPrisKode;
                cbVarePrisGruppeFrom.DisplayMember = "PrisKode";
                cbVarePrisGruppeFrom.ValueMember = "PrisKode";

                //**************
                //** VALUTA FROM
                //**************
                cbValutaFrom.DataSource = _dtValuta;
                // The currency is both shown and used as its value. The run passes the Text of
                // these combos on as currency codes for the price lookups and inserts.
                cbValutaFrom.DisplayMember = "Valuta";
                cbValutaFrom.ValueMember = "Valuta";

                //**************
                //** VALUTA TO
                //**************
                cbValutaTo.DataSource = _dtValuta;
                cbValutaTo.DisplayMember = "Valuta";
                cbValutaTo.ValueMember = "Valuta";


                //**************
                //** HANDLING
                //**************
                _dtHandling = SystemEnums.EnumToDataTable(_handling.GetType());
                // The handling combo shows the enum descriptions, which the "add" tool maps back
                // to DatabaseHandling.
                cbHandling.DataSource = _dtHandling;
                cbHandling.DisplayMember = "Description";
                cbHandling.ValueMember = "ID";

                //**************
                //** VARE DATA GETS
                //**************

                _dtVare = DBVareFunc.GetVare();
                // Copying and then clearing gives the target table the same schema as the item
                // table, with no rows.
                _dtVareTo = _dtVare.Copy();
                _dtVareTo.Clear();

                //**************
                //** VARE GRID SETTING
                //**************

                _dsVare.Tables.Add(_dtVare);
                // AcceptChanges marks the loaded rows unchanged, so later AcceptChanges calls deal
                // only with this form's own edits.
                _dsVare.AcceptChanges();
                // DataSet.Tables looks names up without regard to case when only one table
                // matches, so the "VARE" used here and the "Vare" used elsewhere find the same
                // table.
                _bsVare.DataSource = _dsVare;
                _bsVare.DataMember = "VARE";

                // Built the same way as the source side, so both grids get the same columns and
                // the same layout handler settings.
                _dsVareTo.Tables.Add(_dtVareTo);
                _dsVareTo.AcceptChanges();
                _bsVareTo.DataSource = _dsVareTo;
                _bsVareTo.DataMember = "VARE";

                // Setting the binding raises InitializeLayout for each grid, which hides every
                // column except VareNr and Gruppe.
                gridVareAll.SetDataBinding(_bsVare, "");
                gridVareTo.SetDataBinding(_bsVareTo, "");

                //**** CLOSE WAITFORM ****
                _runWaitForm.settext1("Loading.. " + "   Succesfuldt.. " + " [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                _closeError = false;

            }
            catch (Exception ex)
            {

                // Any exception from the loads or bindings above ends up here. Load still
                // finishes, and Shown then closes the form.
                System.Windows.Forms.MessageBox.Show("Error: " + ex.Message);
                _runWaitForm.settext1("Loading.. " + "   Lukker ned.. " + " [ 'Fejl' ]", 500);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
                // The form cannot be closed from Load, so this flag has Shown close it once it
                // appears.
                _closeError = true;

            }

        }

        private void VarePrisOpdatering_Shown(object sender, EventArgs e)
        {
            // Set when Load failed, so the form shuts itself as soon as it is displayed.
            if (_closeError)
            {
                this.Close();
            }
        }

        /// <summary>
        /// KeyPreview is set in Load, so the form sees every key press before the focused control
        /// does. Each press goes to the shared shortcut handler, which is told this form's name.
        /// </summary>
        private void VarePrisOpdatering_KeyDown(object sender, KeyEventArgs e)
        {
            shortcuts nyvalg = new shortcuts();
            nyvalg.name = this.Name;
            nyvalg.keys_pressed = e;

            shortcuts.run_general_shortcuts(nyvalg);

        }

        private void cbMetode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Cleared on every change of method, so a group or currency picked earlier is never
            // kept for a method that does not use it.
            cbVarePrisGruppeFrom.SelectedIndex = -1;
            cbValutaFrom.SelectedIndex = -1;

            // Only index 2 of the method list enables choosing a source price group and currency.
            // Any other choice clears and locks them.
            if (cbMetode.SelectedIndex == 2)
            {
                cbVarePrisGruppeFrom.Enabled = true;
                cbValutaFrom.Enabled = true;
                // Defaults to the active standard currency when the price-group source is chosen.
                cbValutaFrom.Text = GlobalVar.ActiveStdValuta;


            }
            else
            {
                cbVarePrisGruppeFrom.Enabled = false;
                cbValutaFrom.Enabled = false;

            }
        }

        private void cbMetodeTo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The same reset on the target side, so a target group or currency never outlives the
            // method it was picked for.
            cbVarePrisGruppe.SelectedIndex = -1;
            cbValutaTo.SelectedIndex = -1;

            // The same index-2 rule applies to the target price group and currency.
            if (cbMetodeTo.SelectedIndex == 2)
            {
                cbVarePrisGruppe.Enabled = true;
                cbValutaTo.Enabled = true;
                // The run reads the target currency in two ways: as Text for the price lookups,
                // and as SelectedIndex into _dtValuta for the rate.
                cbValutaTo.Text = GlobalVar.ActiveStdValuta;

            }
            else
            {
                cbVarePrisGruppe.Enabled = false;
                cbValutaTo.Enabled = false;

            }

        }

        private void cbKladdeStanding_CheckStateChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs each time gridVareAll is bound. It shows row selectors, hides every column and then
        /// shows only VareNr and Gruppe. It also replaces the designer's single-row selection with
        /// extended multi-row selection, so Selected.Rows can hold the many rows that the copy
        /// tools work on.
        /// </summary>
        private void gridVareAll_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            //****
            int displaypos = 0; //this will increment as we go on the display position
                                //****
            gridVareAll.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            gridVareAll.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            

            // The designer sets a single-band view, so band 0 holds every column of the item
            // table.
            UltraGridBand band = e.Layout.Bands[0];

            // Every column is hidden and given a filter first. Then only VareNr and Gruppe are
            // shown, in that order.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                //***GridFilter
                GridFilter.Filter(band.Columns[i]);

            }
            
            // displaypos starts at 0, so VareNr gets visible position 1 and Gruppe gets 2.
            displaypos++;
            band.Columns["VareNr"].Header.Caption = "VareNr";
            band.Columns["VareNr"].Width = 150;
            band.Columns["VareNr"].Header.VisiblePosition = displaypos;
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
            // ActivateOnly lets a cell become active, but its value cannot be edited in this grid.
            band.Columns["VareNr"].CellActivation = Activation.ActivateOnly;

            displaypos++;
            band.Columns["Gruppe"].Header.Caption = "Gruppe";
            band.Columns["Gruppe"].Width = 150;
            band.Columns["Gruppe"].Header.VisiblePosition = displaypos;
            band.Columns["Gruppe"].Hidden = false;
            band.Columns["Gruppe"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Gruppe"].CellActivation = Activation.ActivateOnly;

            // Overrides the designer's Single selection and its EditAndSelectText click action, so
            // a click selects whole rows and dragging extends the selection.
            this.gridVareAll.DisplayLayout.Override.SelectTypeRow = SelectType.ExtendedAutoDrag;
            this.gridVareAll.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;

            //**************************************
            //****** GRID LAYOUT *******************
            //**************************************
            ultragrid.set_grid_override_settings(gridVareAll, true, false, true, false, null, null);

        }

        /// <summary>
        /// Runs on the worker thread. "valgtoall" appends the selected items into the target table,
        /// and "removetoall" marks the selected target rows for deletion on a copy.
        /// </summary>
        private void bg_DoWork(object sender, DoWorkEventArgs e)
        {
            //WORKERTYPE----o
            if (_workerType == "valgtoall")
            {
                // Reused for every row in the loop. It only holds the lookup result, which is used
                // to count matches.
                DataTable dt = new DataTable();

                // The loop reads the selection from the grid itself. The callers disable the form
                // and the grid before starting, so the user cannot change the selection while the
                // loop runs.
                foreach (UltraGridRow row in gridVareAll.Selected.Rows)
                {

                    DataRow[] dr;
                    Boolean found = false;

                    // The counter goes up before the row is handled. Example: with 3 rows selected
                    // it reports 1, 2 and 3, matching the Maximum of 3 set by the caller.
                    TallerRecord++;
                    bg.ReportProgress(TallerRecord);

                    //*** Variable WithTjek = 1 IF Dataset has rows is below N  == 0
                    if (WithTjek == 1)
                    {
                        try
                        {
                            // CopyToDataTable throws on an empty result. So when the VareNr is not
                            // already in the target table, control lands in the catch, and that is
                            // where the row is appended. A match leaves found true and nothing is
                            // added. The VareNr value is put into the filter as a quoted literal,
                            // with any single quote doubled.
                            dr = _dsVareTo.Tables["Vare"].Select("VareNr = '" + Convert.ToString(row.Cells["VareNr"].Value).Replace("'", "''") + "'");
                            dt = dr.CopyToDataTable();

                            if (dt.Rows.Count > 0)
                            {
                                found = true;
                            }
                        }
                        catch (InvalidOperationException)
                        {

                            //***********  Append Row ***************
                            if (!found)
                            {
                                // row.ListIndex is used as an index into the source table. This
                                // holds only while the grid's list order equals the row order of
                                // _dtVare.
                                _dsVareTo.Tables["Vare"].ImportRow(_dsVare.Tables["Vare"].Rows[row.ListIndex]);
                                // Marks each imported row unchanged at once, so the target table
                                // never holds pending additions.
                                _dsVareTo.AcceptChanges();

                                e.Result = _dsVareTo.Tables["Vare"];
                            }
                        }

                    }
                    else if (WithTjek == 0)
                    {
                        //***********  Append Row ***************
                        if (!found)
                        {
                            _dsVareTo.Tables["Vare"].ImportRow(_dsVare.Tables["Vare"].Rows[row.ListIndex]);
                            _dsVareTo.AcceptChanges();

                            e.Result = _dsVareTo.Tables["Vare"];

                        }

                    }

                }
                            
            }
            else if (_workerType == "removetoall")
            {
                // The loop walks the target grid's selection. Each ListIndex is used on
                // _dtToDelete, a copy made just before the start, and DataTable.Copy keeps row
                // order, so the indexes point at the same items.
                foreach (UltraGridRow row in gridVareTo.Selected.Rows)
                {

                    TallerRecord++;
                    bg.ReportProgress(TallerRecord);

                    // Delete only marks the row, so the ListIndex of the rows handled later still
                    // points at the same rows. They are removed for good by AcceptChanges in
                    // RunWorkerCompleted.
                    _dtToDelete.Rows[row.ListIndex].Delete();

                    e.Result = _dtToDelete;
                }

            }
            else if (_workerType == "MSExcel")
            {
            }
        }

        /// <summary>
        /// Back on the UI thread. It rebinds the target grid, detaches the worker's handlers, and
        /// enables the controls that were locked at start.
        /// </summary>
        private void bg_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                MessageBox.Show("The task has been cancelled");
            }
            else if (e.Error != null)
            {
                // An exception thrown in DoWork arrives here as e.Error and is shown with its full
                // text.
                MessageBox.Show("Error. Details: " + (e.Error as Exception).ToString());
            }
            else
            {
                //WORKERTYPE----o
                if (_workerType == "valgtoall")
                {
                    MessageBox.Show("Udvælgese er udført");

                    //*** Reset Windows Things
                    gridVareTo.DataSource = null;
                    // Rebinding makes the grid show the rows the worker imported while it was
                    // unbound.
                    gridVareTo.DataSource = _dsVareTo.Tables["Vare"];

                    //*** Reset Events
                    bg.DoWork -= bg_DoWork;
                    // A new worker with fresh handlers is built for every run, so the old worker's
                    // handlers are removed here.
                    bg.RunWorkerCompleted -= bg_RunWorkerCompleted;
                    bg.ProgressChanged -= bg_ProgressChanged;

                    // Both were disabled before RunWorkerAsync, and the form stays disabled until
                    // this point.
                    gridVareAll.Enabled = true;
                    Enabled = true;

                    // The selection is cleared, so the next copy starts from an empty selection.
                    gridVareAll.Selected.Rows.Clear();


                }
                else if (_workerType == "removetoall")
                {

                    // This drops the rows marked deleted. Then _dtToDelete, the worked copy,
                    // becomes the new target table and is bound afresh.
                    _dtToDelete.AcceptChanges();

                    // A new DataSet is needed because the old one already holds a table with the
                    // same name, and DataSet.Tables.Add refuses a duplicate name.
                    _dsVareTo = new DataSet();
                    _bsVareTo = new BindingSource();

                    _dtVareTo = _dtToDelete.Copy();

                    _dsVareTo.Tables.Add(_dtVareTo);
                    _dsVareTo.AcceptChanges();
                    _bsVareTo.DataSource = _dsVareTo;
                    // The DataMember is taken from the table's own name instead of a literal,
                    // because the copy keeps the name of the table it was copied from.
                    _bsVareTo.DataMember = _dsVareTo.Tables[0].TableName;

                    //*** Reset Windows Things
                    gridVareTo.DataBindings.Clear();
                    gridVareTo.SetDataBinding(_bsVareTo, "");

                    //*** Reset Events
                    bg.DoWork -= bg_DoWork;
                    bg.RunWorkerCompleted -= bg_RunWorkerCompleted;
                    bg.ProgressChanged -= bg_ProgressChanged;

                    // Re-enables the target grid and the form, both of which were disabled when
                    // the removal started.
                    gridVareTo.Enabled = true;
                    Enabled = true;

                    gridVareTo.Selected.Rows.Clear();

                }
                else if (_workerType == "MSExcel")
                {
                }
            }
        }

        /// <summary>
        /// TallerRecord counts the rows handled. Maximum was set to the selection size before the
        /// worker started.
        /// </summary>
        private void bg_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            //WORKERTYPE----o
            if (_workerType == "valgtoall")
            {
                // Reads the shared counter rather than e.ProgressPercentage. ReportProgress posts
                // its event asynchronously, so by the time this runs the counter may already be
                // ahead of the value that was reported.
                ultraProgressBar1.Value = TallerRecord;
            }
            else if (_workerType == "removetoall")
            {
                ultraProgressBar1.Value = TallerRecord;
            }
        }

        /// <summary>
        /// Fills _errorRun and sets _okRunError from the chosen source, target, method and the two
        /// number boxes. Only one check in the else-if chain can fail per call. Example: source
        /// KostPris, method Procent and text "abc" gives the not-a-number message, while text "0"
        /// gives the message that the value must be above zero. The run later reads the editors'
        /// Value rather than the Text checked here.
        /// </summary>
        private void ValidateBeforeRun()
        {
            // Checks run only when the source is KostPris. For any other source, okvalue stays
            // true and the run starts without these checks.
            Boolean okvalue = true;
            
            //*** Change FROM vare price
            if (_metodeFrom == SalgsPrisMetode.KostPris)
            {
                //** Can't use Avance
                if (_beregnMetode == BeregningsMetode.Avance && _metodeTo == SalgsPrisMetode.KostPris)
                {
                    // Avance on cost-to-cost has no markup to draw from, so that pair is refused.
                    _errorRun = "Beregningsbetoden Avance kan ikke bruges til ændring af kostpris";
                    okvalue = false;
                }

                //**** KRAV AVANCE OR AVANCE%
                else if (_beregnMetode == BeregningsMetode.Avance && _metodeTo != SalgsPrisMetode.KostPris)
                {
                    // The Avance calculation reads StdAvance only when this box is checked, so it
                    // must be checked.
                    if (!cbUseAvance.Checked)
                    {
                        _errorRun = "Ved Beregningsbetoden Avance, skal Avance være markeret";
                        okvalue = false;
                    }
                }

                //**** KRAV PROCENT
                else if (_beregnMetode == BeregningsMetode.Procent)
                {
                    try
                    {
                        // The text is parsed with the current culture's number format. Text that
                        // is not a number falls into the catch and gives the message about a
                        // number.
                        var confirmvalue = Convert.ToDecimal(tbProcentTal.Text);
                        // Zero and negative values are refused, so a calculation method never runs
                        // with an amount that would leave every price unchanged.
                        if (confirmvalue <= 0.00m)
                        {
                            _errorRun = "Ved beregningsbetoden Procent, skal procentangivelse være > 0,00";
                            okvalue = false;
                        }
                    }
                    catch
                    {
                        _errorRun = "Ved beregningsbetoden Procent, skal procentangivelse være et tal";
                        okvalue = false;
                    }

                }

                //**** KRAV BELØB
                else if (_beregnMetode == BeregningsMetode.Beløb)
                {
                    try
                    {
                        //check if value is numeric
                        var confirmvalue = Convert.ToDecimal(tbBelobTal.Text);
                        // The same rule for the amount box: the value must parse and must be above
                        // zero.
                        if (confirmvalue <= 0.00m)
                        {
                            _errorRun = "Ved beregningsbetoden Beløb, skal beløbangivelse være > 0,00";
                            okvalue = false;
                        }
                    }
                    catch
                    {
                        _errorRun = "Ved beregningsbetoden Beløb, skal beløbangivelse være et tal";
                        okvalue = false;
                    }

                }
                else
                {
                    // Reached for any calculation method that none of the branches above knows.
                    _errorRun = "Mangler at udflyde grundlag for kørsel kan gennemføres!";
                    okvalue = false;
                }
            }

            // The toolbar handler reads this flag after the switch to decide whether to run.
            _okRunError = okvalue;

        }

        /// <summary>
        /// Dispatches the toolbar tools by key. "markall", "valgtoall", "exitform" and unknown keys
        /// return from inside the switch. Only "add" falls through to the price run below, and the
        /// run needs _okRunError to be true. Within the run, the outer branch is chosen by the
        /// source kind and the inner branch by the target kind. Each item's new price is computed
        /// from tempValue and then saved only when it is above zero.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // These four strings are assigned only in the "add" case, and only that case reaches
            // the code that uses them.
            string _pricecode_to, _valuta_from, _pricecode_from, _valuta_to;

            // The key is lowercased, so the case labels match tool keys in any letter case.
            switch (e.Tool.Key.ToLower())
            {
                case "add":

                    // The flag is cleared first, so a failure to parse the combo texts below
                    // leaves the run blocked.
                    _okRunError = false;


                    // *** HERE WE GET VALUES FROM SELECTIONS
                    _pricecode_to = cbVarePrisGruppe.Text; 
                    // The group and currency are kept as the combo Text, which is what the price
                    // lookups and new price rows use.
                    _valuta_from = cbValutaFrom.Text;
                    _pricecode_from = cbVarePrisGruppeFrom.Text;
                    _valuta_to = cbValutaTo.Text;

                    try
                    {
                        // *** SELECT choices to the right variable type

                        _metodeFrom = SystemEnums.GetEnumFromDescription<SalgsPrisMetode>(cbMetode.Text);
                        _metodeTo = SystemEnums.GetEnumFromDescription<SalgsPrisMetode>(cbMetodeTo.Text);
                        _beregnMetode = SystemEnums.GetEnumFromDescription<BeregningsMetode>(cbBeregning.Text);
                        _beregnPlusMinus = SystemEnums.GetEnumFromDescription<BeregnPlusMinus>(cbPlusOrMinus.Text);
                        _handling = SystemEnums.GetEnumFromDescription<DatabaseHandling>(cbHandling.Text);

                        ValidateBeforeRun();

                    }
                    catch
                    {
                        // _okRunError stays false on this path, so the error text is shown instead
                        // of a run.
                        _errorRun = "Mangler at udflyde grundlag for kørsel kan gennemføres!";
                    }

                    // Only "add" breaks out to the price run below. Every other case returns.
                    break;
                case "markall":

                    // With more than one row selected this acts as "clear all"; otherwise it
                    // selects every row that passes the filter.
                    if (gridVareAll.Selected.Rows.Count > 1)
                    {
                        gridVareAll.Selected.Rows.Clear();
                    }
                    else
                    {
                        // GetFilteredInNonGroupByRows returns the data rows left visible by the
                        // filter row, so rows filtered out are never selected.
                        gridVareAll.Selected.Rows.AddRange(gridVareAll.Rows.GetFilteredInNonGroupByRows());
                    }

                    return;
                case "valgtoall":

                    if (gridVareAll.Selected.Rows.Count > 0)
                    {
                        //***** 添加所有记录 *******

                        if (gridVareAll.Selected.Rows.Count == gridVareAll.Rows.Count)
                        {
                            this.Enabled = false;

                            //***** GET COUNT *******
                            TallerRecord = 0;
                            // The bar is set up for the whole selection before the table is
                            // replaced.
                            ultraProgressBar1.Maximum = gridVareAll.Selected.Rows.Count;
                            ultraProgressBar1.Minimum = 0;
                            ultraProgressBar1.Step = 1;
                            ultraProgressBar1.Text = gridVareAll.Selected.Rows.Count + " valgt!";
                            //***** NEW GRID BIND *******
                            _dsVareTo = new DataSet();
                            _bsVareTo = new BindingSource();

                            // The whole item table is copied, not just the selected rows, so
                            // anything already in the target list is replaced rather than merged.
                            _dtVareTo = _dtVare.Copy();

                            _dsVareTo.Tables.Add(_dtVareTo);
                            _dsVareTo.AcceptChanges();
                            _bsVareTo.DataSource = _dsVareTo;
                            _bsVareTo.DataMember = "VARE";
                            // Binding the new source raises gridVareTo_InitializeLayout again,
                            // which rebuilds the two-column layout.
                            gridVareTo.SetDataBinding(_bsVareTo, "");

                            // The bar is jumped straight to full, since there was no row-by-row
                            // progress.
                            TallerRecord = gridVareAll.Selected.Rows.Count;
                            gridVareAll.Selected.Rows.Clear();
                            ultraProgressBar1.Value = TallerRecord;
                            gridVareTo.Refresh();
                            this.Enabled = true;
                        }
                        else
                        {
                            this.Enabled = false;
                            gridVareAll.Enabled = false;
                            // The raw tool key is stored, and all three worker handlers compare
                            // _workerType against "valgtoall".
                            _workerType = e.Tool.Key;

                            //***** Check value inside _dsTo Dataset Tabel Vare
                            if (_dsVareTo.Tables["Vare"].Rows.Count > 0)
                            {
                                // Decides whether DoWork has to look up each VareNr before
                                // importing it.
                                WithTjek = 1;
                            }
                            else
                            {
                                WithTjek = 0;
                            }

                            //***** SET VALUE *******
                            ultraProgressBar1.Visible = true;
                            ultraProgressBar1.BringToFront();
                            // The grid is unbound while the worker adds rows. RunWorkerCompleted
                            // binds it again.
                            gridVareTo.DataSource = null;
                            TallerRecord = 0;
                            ultraProgressBar1.Maximum = gridVareAll.Selected.Rows.Count;
                            ultraProgressBar1.Minimum = 0;
                            ultraProgressBar1.Step = 1;
                            ultraProgressBar1.Text = gridVareAll.Selected.Rows.Count + " valgt!";

                            //***********	Background Worker	
                            bg = new System.ComponentModel.BackgroundWorker();
                            bg.WorkerReportsProgress = true;
                            bg.WorkerSupportsCancellation = true;
                            bg.DoWork += bg_DoWork;
                            bg.RunWorkerCompleted += bg_RunWorkerCompleted;
                            bg.ProgressChanged += bg_ProgressChanged;

                            // Returns at once. The form stays disabled until RunWorkerCompleted
                            // enables it again.
                            bg.RunWorkerAsync();
                        }

                    }
                    else
                    {
                        MessageBox.Show("Du skal markere mindst 1 række");
                    }
                    return;
                case "exitform":
                    Close();
                    return;
                default:
                    return;

            }

            // The add tool is disabled for the whole run and enabled again after it.
            if (_okRunError)
            {
                MenuClass.ToolbarManagerEnableDisable("", "add", ultraToolbarsManager1);

                //*** if Vare exist then

                if (gridVareTo.Rows.Count >= 1) {
                
                    //*** Start Wait Forrm
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Prisopdatering.. [ Stater ].." + "", 500);

                //*** Metode FROM
                if (_metodeFrom == SalgsPrisMetode.KostPris)
                {

                    //*** LocalVariabel
                    decimal tempValue = 0.00m;

                    // Only values inside rows are changed during this loop, never the row
                    // collection itself, so the foreach over the rows stays valid. A null StdKost
                    // becomes an empty string, which Convert.ToDecimal rejects with a
                    // FormatException.
                    foreach (DataRow row in _dsVareTo.Tables["Vare"].Rows)
                    {

                        decimal kostpris = Convert.ToDecimal(row["StdKost"].ToString());
                        decimal calcnewprice = 0.00m;



                        // Shows each item number in the wait window as it is processed.
                        _runWaitForm.settext1("Behandler " + row["VareNr"] + "", 5);

                        // Items with zero or negative cost are skipped entirely, so no price is
                        // written for them.
                        if (kostpris > 0.00m)
                        {

                            //*** KOST PRIS TIL ---->
                            if (_metodeTo == SalgsPrisMetode.KostPris)
                            {

                                if (_beregnMetode == BeregningsMetode.Procent)
                                {
                                    // The run reads the editor's Value, and Convert.ToDecimal
                                    // parses it with the current culture.
                                    tempValue = Convert.ToDecimal(tbProcentTal.Value);

                                    if (_beregnPlusMinus == BeregnPlusMinus.Plus && tempValue > 0.00m)
                                    {
                                        // Example: cost 200 at 10 % gives 200 + 0.10 * 200 = 220.
                                        // The Minus branch gives 180. If tempValue is zero,
                                        // calcnewprice stays 0 and nothing is saved.
                                        calcnewprice = kostpris + (tempValue / 100) * kostpris;
                                    }
                                    else if (_beregnPlusMinus == BeregnPlusMinus.Minus && tempValue > 0.00m)
                                    {
                                        calcnewprice = kostpris - (tempValue / 100) * kostpris;
                                    }

                                }
                                else if (_beregnMetode == BeregningsMetode.Avance)
                                {


                                    // tempValue is declared outside the row loop. When the box is
                                    // not checked, the value left by the previous row, or by the
                                    // earlier input, is what gets used.
                                    if (cbUseAvance.Checked)
                                    {
                                        tempValue = Convert.ToDecimal(row["StdAvance"].ToString());
                                    }

                                    if (_beregnPlusMinus == BeregnPlusMinus.Plus && tempValue > 0.00m)
                                    {
                                        calcnewprice = kostpris + (tempValue / 100) * kostpris;
                                    }
                                    else if (_beregnPlusMinus == BeregnPlusMinus.Minus && tempValue > 0.00m)
                                    {
                                        calcnewprice = kostpris - (tempValue / 100) * kostpris;
                                    }
                                
                                }
                                else if (_beregnMetode == BeregningsMetode.Beløb)
                                {
                                    tempValue = Convert.ToDecimal(tbBelobTal.Value);

                                    if (_beregnPlusMinus == BeregnPlusMinus.Plus && tempValue > 0.00m)
                                    {
                                        // Example: cost 200 with amount 15 gives 215, or 185 with
                                        // Minus.
                                        calcnewprice = kostpris + tempValue;
                                    }
                                    else if (_beregnPlusMinus == BeregnPlusMinus.Minus && tempValue > 0.00m)
                                    {
                                        calcnewprice = kostpris - tempValue;
                                    }
                                }

                                //** DB OPDATERING
                                if (calcnewprice > 0.00m)
                                {
                                    //***** FIND INDEX
                                    int index = _dsVareTo.Tables["Vare"].Rows.IndexOf(row);


                                    // Under Update, the stored StdKost must already be above zero
                                    // before it is overwritten. UpdateOrInsert below writes
                                    // StdKost even when it was zero.
                                    if (_handling == DatabaseHandling.Update && tempValue > 0.00m && kostpris > 0.00m)
                                    {

                                        //VALIDER NON ZERO
                                        if (System.Convert.ToDecimal(_dsVareTo.Tables["Vare"].Rows[index]["StdKost"].ToString()) > 0.00m)
                                        {
                                            //*** DB UPDATER
                                            _dsVareTo.Tables["Vare"].Rows[index]["StdKost"] = calcnewprice;
                                            // The row is marked unchanged before DoUpdate.
                                            // DoUpdate is handed the table, the row index and the
                                            // key column "Id", not a row state.
                                            _dsVareTo.AcceptChanges();

                                            DbFunctionsAll.DoUpdate(_dsVareTo.Tables["Vare"], index, 1, true, "Id");
                                        }


                                    }
                                    else if (_handling == DatabaseHandling.UpdateOrInsert && tempValue > 0.00m && kostpris > 0.00m)
                                    {

                                        //*** DB UPDATER
                                        _dsVareTo.Tables["Vare"].Rows[index]["StdKost"] = calcnewprice;
                                        _dsVareTo.AcceptChanges();

                                        DbFunctionsAll.DoUpdate(_dsVareTo.Tables["Vare"], index, 1, true, "Id");


                                    }


                                }


                                //*** KOSTPRIS TIL SALGSPRIS ---->>>
                            }
                            else if (_metodeTo == SalgsPrisMetode.SalgsPris)
                            {
                                //valuta omregningsfaktor
                                decimal _kurs = Convert.ToDecimal(_dtValuta.Rows[cbValutaTo.SelectedIndex]["Kurs"].ToString());
                                
                                //new regning
                                if (_beregnMetode == BeregningsMetode.Procent)
                                {
                                    tempValue = Convert.ToDecimal(tbProcentTal.Value);

                                    if (_beregnPlusMinus == BeregnPlusMinus.Plus && tempValue > 0.00m)
                                    {
                                        // Cost goes to sales price in the target currency. The
                                        // markup is applied first, then the result is divided by
                                        // the rate, which is quoted per 100 units. Example: cost
                                        // 100, 10 %, rate 745 gives 110 * 100 / 745 ≈ 14.77.
                                        calcnewprice = (kostpris + (tempValue / 100) * kostpris)*100/_kurs;
                                    }
                                    else if (_beregnPlusMinus == BeregnPlusMinus.Minus && tempValue > 0.00m)
                                    {
                                        calcnewprice = (kostpris - (tempValue / 100) * kostpris) * 100 / _kurs;
                                    }

                                }
                                else if (_beregnMetode == BeregningsMetode.Avance)
                                {
                                    if (cbUseAvance.Checked)
                                    {
                                        tempValue = Convert.ToDecimal(row["StdAvance"].ToString());
                                    }

                                    if (_beregnPlusMinus == BeregnPlusMinus.Plus && tempValue > 0.00m)
                                    {
                                        calcnewprice = (kostpris + (tempValue / 100) * kostpris) * 100 / _kurs;
                                    }
                                    else if (_beregnPlusMinus == BeregnPlusMinus.Minus && tempValue > 0.00m)
                                    {
                                        calcnewprice = (kostpris - (tempValue / 100) * kostpris) * 100 / _kurs;
                                    }

                                }
                                else if (_beregnMetode == BeregningsMetode.Beløb)
                                {
                                    tempValue = Convert.ToDecimal(tbBelobTal.Value);

                                    if (_beregnPlusMinus == BeregnPlusMinus.Plus && tempValue > 0.00m)
                                    {
                                        // For an amount, the cost is converted first and the
                                        // amount is added afterwards, so the amount is read as
                                        // being in the target currency. Example: cost 100, rate
                                        // 745, amount 2 gives 13.42 + 2 = 15.42.
                                        calcnewprice = (kostpris * 100 / _kurs) + tempValue;
                                    }
                                    else if (_beregnPlusMinus == BeregnPlusMinus.Minus && tempValue > 0.00m)
                                    {
                                        calcnewprice = (kostpris * 100 / _kurs) - tempValue;
                                    }
                                }

                                //** DB OPDATERING
                                if (calcnewprice > 0.00m)
                                {
                                    // Looks up the item's price rows for the target group and
                                    // currency. The number of rows found picks between update,
                                    // insert and skip.
                                    DataTable dt = DBPrisKodeFunc.GetVareSalgPris(row["VareNr"].ToString(), _pricecode_to, _valuta_to);

                                    // Exactly one price row is updated. No row is inserted only
                                    // under UpdateOrInsert. Two or more matching rows are left
                                    // untouched.
                                    if (dt.Rows.Count == 1)
                                    {
                                        //*** SALGSPRIS MED MOMS
                                        if (_dtSalgPrisKode.Rows[cbVarePrisGruppe.SelectedIndex]["InklMoms"].ToString().ToLower() == "true")
                                        {
                                            DataTable dtMoms = new DataTable();
                                            // When updating, VAT is looked up in the currency of
                                            // the existing price row. The insert branch below uses
                                            // the chosen target currency instead, because there is
                                            // no row yet.
                                            dtMoms = DBMomskontiFunc.GetMoms(GlobalVar.ActiveStdMomsKode, dt.Rows[0]["Valuta"].ToString());

                                            // VAT is added only when the lookup returns exactly
                                            // one VAT row. Otherwise the net price is stored as it
                                            // is.
                                            if (dtMoms.Rows.Count == 1)
                                            {
                                                // MomsPct is a percentage, turned into a multiplier.
                                                // Example: 25 gives 1.25, so a net price of 80 is
                                                // stored as 100 with VAT.
                                                decimal _moms = (decimal)dtMoms.Rows[0]["MomsPct"] / 100 + 1;

                                                if (_moms > 0.00m)
                                                {
                                                    calcnewprice = calcnewprice * _moms;
                                                }
                                            }

                                        }


                                        //Update
                                        dt.Rows[0]["VarePris"] = calcnewprice;
                                        // The edit to the single price row at index 0 is accepted
                                        // before it is passed to DoUpdate by index.
                                        dt.AcceptChanges();

                                        DbFunctionsAll.DoUpdate(dt, 0, 1, true, "Id");

                                    }
                                    else if (dt.Rows.Count == 0 && _handling == DatabaseHandling.UpdateOrInsert)
                                    {
                                        //*** SALGSPRIS MED MOMS
                                        if (_dtSalgPrisKode.Rows[cbVarePrisGruppe.SelectedIndex]["InklMoms"].ToString().ToLower() == "true")
                                        {
                                            DataTable dtMoms = new DataTable();
                                            dtMoms = DBMomskontiFunc.GetMoms(GlobalVar.ActiveStdMomsKode, _valuta_to);

                                            if (dtMoms.Rows.Count == 1)
                                            {
                                                decimal _moms = (decimal)dtMoms.Rows[0]["MomsPct"] / 100 + 1;

                                                if (_moms > 0.00m)
                                                {
                                                    calcnewprice = calcnewprice * _moms;
                                                }
                                            }

                                        }

                                        //INSERT
                                        DataRow newRow = dt.NewRow();

                                        // A new price row belongs to the active company and
                                        // carries the chosen target group and currency as text.
                                        newRow["Company"] = GlobalVar.ActiveId;
                                        newRow["VareNr"] = row["VareNr"].ToString();
                                        newRow["PrisKode"] = _pricecode_to;
                                        newRow["VarePris"] = calcnewprice;
                                        newRow["Valuta"] = _valuta_to;
                                        // A new price row starts at quantity 1, today as its
                                        // creation date, and no modified date.
                                        newRow["VedAntal"] = 1;
                                        newRow["Cdato"] = DateTime.Today;
                                        newRow["Mdato"] = DBNull.Value;

                                        //***Add Row to DataTable
                                        dt.Rows.Add(newRow);
                                        dt.AcceptChanges();
                                        // Index 0 is the new row, because this branch runs only
                                        // when the lookup returned no rows.
                                        DbFunctionsAll.DoInsert(dt, 0, 1, true);

                                    }

                                }
                            }
                            else if (_metodeTo == SalgsPrisMetode.LeveranceRate)
                            {
                                //new regning
                                if (_beregnMetode == BeregningsMetode.Procent)
                                {
                                    // The same formulas as the cost target, with no currency rate
                                    // applied. The result is written to StdSalg instead of
                                    // StdKost.
                                    tempValue = Convert.ToDecimal(tbProcentTal.Value);

                                    if (_beregnPlusMinus == BeregnPlusMinus.Plus && tempValue > 0.00m)
                                    {
                                        calcnewprice = kostpris + (tempValue / 100) * kostpris;
                                    }
                                    else if (_beregnPlusMinus == BeregnPlusMinus.Minus && tempValue > 0.00m)
                                    {
                                        calcnewprice = kostpris - (tempValue / 100) * kostpris;
                                    }

                                }
                                else if (_beregnMetode == BeregningsMetode.Avance)
                                {
                                    if (cbUseAvance.Checked)
                                    {
                                        tempValue = Convert.ToDecimal(row["StdAvance"].ToString());
                                    }

                                    if (_beregnPlusMinus == BeregnPlusMinus.Plus && tempValue > 0.00m)
                                    {
                                        calcnewprice = kostpris + (tempValue / 100) * kostpris;
                                    }
                                    else if (_beregnPlusMinus == BeregnPlusMinus.Minus && tempValue > 0.00m)
                                    {
                                        calcnewprice = kostpris - (tempValue / 100) * kostpris;
                                    }

                                }
                                else if (_beregnMetode == BeregningsMetode.Beløb)
                                {
                                    tempValue = Convert.ToDecimal(tbBelobTal.Value);

                                    if (_beregnPlusMinus == BeregnPlusMinus.Plus && tempValue > 0.00m)
                                    {
                                        calcnewprice = kostpris + tempValue;
                                    }
                                    else if (_beregnPlusMinus == BeregnPlusMinus.Minus && tempValue > 0.00m)
                                    {
                                        calcnewprice = kostpris - tempValue;
                                    }
                                }

                                //** DB OPDATERING
                                if (calcnewprice > 0.00m)
                                {
                                    //***** FIND INDEX
                                    int index = _dsVareTo.Tables["Vare"].Rows.IndexOf(row);


                                    // Under Update, an existing StdSalg above zero is needed
                                    // before it is replaced.
                                    if (_handling == DatabaseHandling.Update && tempValue > 0.00m && kostpris > 0.00m)
                                    {

                                        //VALIDER NON ZERO
                                        if (System.Convert.ToDecimal(_dsVareTo.Tables["Vare"].Rows[index]["StdSalg"].ToString()) > 0.00m)
                                        {
                                            //*** DB UPDATER
                                            _dsVareTo.Tables["Vare"].Rows[index]["StdSalg"] = calcnewprice;

                                            // StdAvance stores the percentage or amount just used,
                                            // with Minus stored as negative. Example: Minus 10
                                            // gives -10, Plus 10 gives 10.
                                            _dsVareTo.Tables["Vare"].Rows[index]["StdAvance"] = _beregnPlusMinus == BeregnPlusMinus.Minus ? (decimal)tempValue * -1 : (decimal)tempValue;
                                            // The StdSalg and StdAvance edits are accepted
                                            // together, then the row is saved by index.
                                            _dsVareTo.AcceptChanges();

                                            DbFunctionsAll.DoUpdate(_dsVareTo.Tables["Vare"], index, 1, true, "Id");
                                        }


                                    }
                                    else if (_handling == DatabaseHandling.UpdateOrInsert && tempValue > 0.00m && kostpris > 0.00m)
                                    {

                                        //*** DB UPDATER
                                        _dsVareTo.Tables["Vare"].Rows[index]["StdSalg"] = calcnewprice;
                                        // Same signed StdAvance rule as under Update. Here the
                                        // current StdSalg is not checked first.
                                        _dsVareTo.Tables["Vare"].Rows[index]["StdAvance"] = _beregnPlusMinus == BeregnPlusMinus.Minus ? (decimal)tempValue * -1 : (decimal)tempValue;
                                        _dsVareTo.AcceptChanges();

                                        DbFunctionsAll.DoUpdate(_dsVareTo.Tables["Vare"], index, 1, true, "Id");


                                    }


                                }



                            }

                        }

                    }

                }

                else if (_metodeFrom == SalgsPrisMetode.SalgsPris)
                {
                    //*** LocalVariabel
                    decimal tempValue = 0.00m;

                    // The source here is a stored sales price, so each item needs its own price
                    // lookup before anything is calculated.
                    foreach (DataRow row in _dsVareTo.Tables["Vare"].Rows)
                    {

                        _runWaitForm.settext1("Behandler " + row["VareNr"] + "", 5);

                        // Only items with exactly one price row for the source group and currency
                        // are handled. Items with none or several are passed over.
                        DataTable dt_pris = DBPrisKodeFunc.GetVareSalgPris(row["VareNr"].ToString(), _pricecode_from, _valuta_from);

                        if (dt_pris.Rows.Count == 1)
                        {

                            // Parsed from the single price row returned for the source group and
                            // currency.
                            decimal sp_pris = Convert.ToDecimal(dt_pris.Rows[0]["VarePris"].ToString());
                            // Reset for each item, so a failed calculation on one item never
                            // carries its price into the next.
                            decimal calcnewprice = 0.00m;


                            //*** SALGSPRIS MED MOMS
                            if (_dtSalgPrisKode.Rows[cbVarePrisGruppeFrom.SelectedIndex]["InklMoms"].ToString().ToLower() == "true")
                            {
                                // A group must be selected in cbVarePrisGruppeFrom, because its
                                // index picks the row of _dtSalgPrisKode that says whether the
                                // group includes VAT.
                                DataTable dtMoms = new DataTable();
                                // The VAT rate is looked up in the currency of the source price
                                // row.
                                dtMoms = DBMomskontiFunc.GetMoms(GlobalVar.ActiveStdMomsKode, dt_pris.Rows[0]["Valuta"].ToString());

                                if (dtMoms.Rows.Count == 1)
                                {
                                    decimal _moms = (decimal)dtMoms.Rows[0]["MomsPct"] / 100 + 1;

                                    if (_moms > 0.00m)
                                    {
                                        // The source price group includes VAT, so VAT is divided
                                        // out before any calculation. Example: 125 / 1.25 = 100
                                        // net. If there is not exactly one VAT row, the price is
                                        // used as stored.
                                        sp_pris = sp_pris / _moms;
                                    }
                                }

                            }



                            // After any VAT is removed, only positive prices are carried on.
                            if (sp_pris > 0.00m)
                            {

                                //*** KOST PRIS TIL ---->
                                if (_metodeTo == SalgsPrisMetode.KostPris)
                                {

                                    if (_beregnMetode == BeregningsMetode.Procent)
                                    {
                                        // The new cost is derived from the net sales price with
                                        // the same percentage formula used elsewhere. No currency
                                        // rate is involved.
                                        tempValue = Convert.ToDecimal(tbProcentTal.Value);

                                        if (_beregnPlusMinus == BeregnPlusMinus.Plus && tempValue > 0.00m)
                                        {
                                            // Example: a net sales price of 100 at 10 % gives a
                                            // new cost of 110, or 90 with Minus.
                                            calcnewprice = sp_pris +
                                                           (tempValue / 100*sp_pris);
                                        }
                                        else if (_beregnPlusMinus == BeregnPlusMinus.Minus && tempValue > 0.00m)
                                        {
                                            calcnewprice = sp_pris -
                                                           (tempValue/100*sp_pris);
                                        }

                                    }
                                    else if (_beregnMetode == BeregningsMetode.Avance)
                                    {


                                        if (cbUseAvance.Checked)
                                        {
                                            tempValue = Convert.ToDecimal(row["StdAvance"].ToString());
                                        }

                                        if (_beregnPlusMinus == BeregnPlusMinus.Plus && tempValue > 0.00m)
                                        {
                                            calcnewprice = sp_pris +
                                                           (tempValue/100*sp_pris);
                                        }
                                        else if (_beregnPlusMinus == BeregnPlusMinus.Minus && tempValue > 0.00m)
                                        {
                                            calcnewprice = sp_pris -
                                                           (tempValue/100*sp_pris);
                                        }

                                    }
                                    else if (_beregnMetode == BeregningsMetode.Beløb)
                                    {
                                        tempValue = Convert.ToDecimal(tbBelobTal.Value);

                                        if (_beregnPlusMinus == BeregnPlusMinus.Plus && tempValue > 0.00m)
                                        {
                                            calcnewprice = sp_pris + tempValue;
                                        }
                                        else if (_beregnPlusMinus == BeregnPlusMinus.Minus && tempValue > 0.00m)
                                        {
                                            calcnewprice = sp_pris - tempValue;
                                        }
                                    }

                                    //** DB OPDATERING
                                    if (calcnewprice > 0.00m)
                                    {
                                        //***** FIND INDEX
                                        int index = _dsVareTo.Tables["Vare"].Rows.IndexOf(row);


                                        // Under Update, the item's StdKost must already be above
                                        // zero. The new value comes from the net sales price.
                                        if (_handling == DatabaseHandling.Update && tempValue > 0.00m && sp_pris > 0.00m)
                                        {

                                            //VALIDER NON ZERO
                                            if (System.Convert.ToDecimal(_dsVareTo.Tables["Vare"].Rows[index]["StdKost"].ToString()) > 0.00m)
                                            {
                                                //*** DB UPDATER
                                                _dsVareTo.Tables["Vare"].Rows[index]["StdKost"] = calcnewprice;
                                                // Accepted before DoUpdate, as on every save path in
                                                // this method.
                                                _dsVareTo.AcceptChanges();

                                                DbFunctionsAll.DoUpdate(_dsVareTo.Tables["Vare"], index, 1, true, "Id");
                                            }


                                        }
                                        else if (_handling == DatabaseHandling.UpdateOrInsert && tempValue > 0.00m && sp_pris > 0.00m)
                                        {

                                            //*** DB UPDATER
                                            _dsVareTo.Tables["Vare"].Rows[index]["StdKost"] = calcnewprice;
                                            _dsVareTo.AcceptChanges();

                                            DbFunctionsAll.DoUpdate(_dsVareTo.Tables["Vare"], index, 1, true, "Id");


                                        }


                                    }
                                }

                                    //*** SALGSPRIS TIL ---->>>
                                else if (_metodeTo == SalgsPrisMetode.SalgsPris)
                                {
                                    // Sales to sales applies no currency rate. The net source
                                    // price is changed and written under the target group and
                                    // currency. Example: 125 stored with 25 % VAT gives 100 net.
                                    // Adding 10 % gives 110, and a target group that includes VAT
                                    // stores 137.50.
                                    if (_beregnMetode == BeregningsMetode.Procent)
                                    {
                                        tempValue = Convert.ToDecimal(tbProcentTal.Value);

                                        if (_beregnPlusMinus == BeregnPlusMinus.Plus && tempValue > 0.00m)
                                        {
                                            calcnewprice = sp_pris + (tempValue / 100) * sp_pris;
                                        }
                                        else if (_beregnPlusMinus == BeregnPlusMinus.Minus && tempValue > 0.00m)
                                        {
                                            calcnewprice = sp_pris - (tempValue / 100) * sp_pris;
                                        }

                                    }
                                    else if (_beregnMetode == BeregningsMetode.Avance)
                                    {
                                        if (cbUseAvance.Checked)
                                        {
                                            tempValue = Convert.ToDecimal(row["StdAvance"].ToString());
                                        }

                                        if (_beregnPlusMinus == BeregnPlusMinus.Plus && tempValue > 0.00m)
                                        {
                                            calcnewprice = sp_pris + (tempValue / 100) * sp_pris;
                                        }
                                        else if (_beregnPlusMinus == BeregnPlusMinus.Minus && tempValue > 0.00m)
                                        {
                                            calcnewprice = sp_pris - (tempValue / 100) * sp_pris;
                                        }

                                    }
                                    else if (_beregnMetode == BeregningsMetode.Beløb)
                                    {
                                        tempValue = Convert.ToDecimal(tbBelobTal.Value);

                                        if (_beregnPlusMinus == BeregnPlusMinus.Plus && tempValue > 0.00m)
                                        {
                                            calcnewprice = sp_pris + tempValue;
                                        }
                                        else if (_beregnPlusMinus == BeregnPlusMinus.Minus && tempValue > 0.00m)
                                        {
                                            calcnewprice = sp_pris - tempValue;
                                        }
                                    }

                                    //** DB OPDATERING
                                    if (calcnewprice > 0.00m)
                                    {
                                        // The target group and currency may differ from the source
                                        // ones. The same single-row, empty and several-row rules
                                        // apply as on the cost path.
                                        DataTable dt = DBPrisKodeFunc.GetVareSalgPris(row["VareNr"].ToString(), _pricecode_to, _valuta_to);

                                        if (dt.Rows.Count == 1)
                                        {
                                            //*** SALGSPRIS MED MOMS
                                            if (_dtSalgPrisKode.Rows[cbVarePrisGruppe.SelectedIndex]["InklMoms"].ToString().ToLower() == "true")
                                            {
                                                DataTable dtMoms = new DataTable();
                                                dtMoms = DBMomskontiFunc.GetMoms(GlobalVar.ActiveStdMomsKode, dt.Rows[0]["Valuta"].ToString());

                                                if (dtMoms.Rows.Count == 1)
                                                {
                                                    decimal _moms = (decimal)dtMoms.Rows[0]["MomsPct"] / 100 + 1;

                                                    if (_moms > 0.00m)
                                                    {
                                                        // VAT is added back only when the target group
                                                        // includes VAT, using the rate for the existing
                                                        // row's currency.
                                                        calcnewprice = calcnewprice * _moms;
                                                    }
                                                }

                                            }


                                            //Update
                                            dt.Rows[0]["VarePris"] = calcnewprice;
                                            dt.AcceptChanges();

                                            DbFunctionsAll.DoUpdate(dt, 0, 1, true, "Id");

                                        }
                                        else if (dt.Rows.Count == 0 && _handling == DatabaseHandling.UpdateOrInsert)
                                        {
                                            //*** SALGSPRIS MED MOMS
                                            if (_dtSalgPrisKode.Rows[cbVarePrisGruppe.SelectedIndex]["InklMoms"].ToString().ToLower() == "true")
                                            {
                                                DataTable dtMoms = new DataTable();
                                                dtMoms = DBMomskontiFunc.GetMoms(GlobalVar.ActiveStdMomsKode, _valuta_to);

                                                if (dtMoms.Rows.Count == 1)
                                                {
                                                    decimal _moms = (decimal)dtMoms.Rows[0]["MomsPct"] / 100 + 1;

                                                    if (_moms > 0.00m)
                                                    {
                                                        calcnewprice = calcnewprice * _moms;
                                                    }
                                                }

                                            }

                                            //INSERT
                                            DataRow newRow = dt.NewRow();

                                            newRow["Company"] = GlobalVar.ActiveId;
                                            newRow["VareNr"] = row["VareNr"].ToString();
                                            newRow["PrisKode"] = _pricecode_to;
                                            newRow["VarePris"] = calcnewprice;
                                            newRow["Valuta"] = _valuta_to;
                                            newRow["VedAntal"] = 1;
                                            newRow["Cdato"] = DateTime.Today;
                                            newRow["Mdato"] = DBNull.Value;

                                            //***Add Row to DataTable
                                            dt.Rows.Add(newRow);
                                            dt.AcceptChanges();
                                            // As on the cost path, index 0 is the row just added
                                            // to the empty lookup result.
                                            DbFunctionsAll.DoInsert(dt, 0, 1, true);

                                        }

                                    }
                                }
                                    //*** Salgspris til(FRA) leverance rate
                                else if (_metodeTo == SalgsPrisMetode.LeveranceRate)
                                {
                                    // Sales to StdSalg uses the net source price. VAT is never
                                    // added to StdSalg.
                                    if (_beregnMetode == BeregningsMetode.Procent)
                                    {
                                        tempValue = Convert.ToDecimal(tbProcentTal.Value);

                                        if (_beregnPlusMinus == BeregnPlusMinus.Plus && tempValue > 0.00m)
                                        {
                                            calcnewprice = sp_pris + (tempValue / 100) * sp_pris;
                                        }
                                        else if (_beregnPlusMinus == BeregnPlusMinus.Minus && tempValue > 0.00m)
                                        {
                                            calcnewprice = sp_pris - (tempValue / 100) * sp_pris;
                                        }

                                    }
                                    else if (_beregnMetode == BeregningsMetode.Avance)
                                    {
                                        if (cbUseAvance.Checked)
                                        {
                                            tempValue = Convert.ToDecimal(row["StdAvance"].ToString());
                                        }

                                        if (_beregnPlusMinus == BeregnPlusMinus.Plus && tempValue > 0.00m)
                                        {
                                            calcnewprice = sp_pris + (tempValue / 100) * sp_pris;
                                        }
                                        else if (_beregnPlusMinus == BeregnPlusMinus.Minus && tempValue > 0.00m)
                                        {
                                            calcnewprice = sp_pris - (tempValue / 100) * sp_pris;
                                        }

                                    }
                                    else if (_beregnMetode == BeregningsMetode.Beløb)
                                    {
                                        tempValue = Convert.ToDecimal(tbBelobTal.Value);

                                        if (_beregnPlusMinus == BeregnPlusMinus.Plus && tempValue > 0.00m)
                                        {
                                            calcnewprice = sp_pris + tempValue;
                                        }
                                        else if (_beregnPlusMinus == BeregnPlusMinus.Minus && tempValue > 0.00m)
                                        {
                                            calcnewprice = sp_pris - tempValue;
                                        }
                                    }

                                    //** DB OPDATERING
                                    if (calcnewprice > 0.00m)
                                    {
                                        //***** FIND INDEX
                                        int index = _dsVareTo.Tables["Vare"].Rows.IndexOf(row);


                                        // Under Update, StdSalg must already be above zero before
                                        // it is replaced.
                                        if (_handling == DatabaseHandling.Update && tempValue > 0.00m && sp_pris > 0.00m)
                                        {

                                            //VALIDER NON ZERO
                                            if (System.Convert.ToDecimal(_dsVareTo.Tables["Vare"].Rows[index]["StdSalg"].ToString()) > 0.00m)
                                            {
                                                //*** DB UPDATER
                                                _dsVareTo.Tables["Vare"].Rows[index]["StdSalg"] = calcnewprice;
                                                // The Minus direction stores a negative StdAvance.
                                                // Example: Minus 5 gives -5.
                                                _dsVareTo.Tables["Vare"].Rows[index]["StdAvance"] = _beregnPlusMinus == BeregnPlusMinus.Minus ? (decimal)tempValue * -1 : (decimal)tempValue;
                                                _dsVareTo.AcceptChanges();

                                                DbFunctionsAll.DoUpdate(_dsVareTo.Tables["Vare"], index, 1, true, "Id");
                                            }


                                        }
                                        else if (_handling == DatabaseHandling.UpdateOrInsert && tempValue > 0.00m && sp_pris > 0.00m)
                                        {

                                            //*** DB UPDATER
                                            _dsVareTo.Tables["Vare"].Rows[index]["StdSalg"] = calcnewprice;
                                            _dsVareTo.Tables["Vare"].Rows[index]["StdAvance"] = _beregnPlusMinus == BeregnPlusMinus.Minus ? (decimal)tempValue * -1 : (decimal)tempValue;
                                            _dsVareTo.AcceptChanges();

                                            DbFunctionsAll.DoUpdate(_dsVareTo.Tables["Vare"], index, 1, true, "Id");


                                        }


                                    }



                                }

                            }
                            
                        }

                        
                    }
                }

                    //*** Metode FROM   M A R K E D  AVANCE
        

                else if (_metodeFrom == SalgsPrisMetode.LeveranceRate)
                {
                    //*** LocalVariabel
                    decimal tempValue = 0.00m;

                    // This source needs no lookup. StdSalg is read straight from the item row and
                    // parsed like StdKost in the cost loop.
                    foreach (DataRow row in _dsVareTo.Tables["Vare"].Rows)
                    {
                        // A null StdSalg gives an empty string here, which Convert.ToDecimal
                        // rejects.
                        decimal avance_pris = Convert.ToDecimal(row["StdSalg"].ToString());
                        decimal calcnewprice = 0.00m;

                        _runWaitForm.settext1("Behandler " + row["VareNr"] + "", 5);

                        // This source reads StdSalg, and only items with StdSalg above zero are
                        // handled.
                        if (avance_pris > 0.00m)
                        {

                            //*** Avance pris TIL ---->
                            if (_metodeTo == SalgsPrisMetode.KostPris)
                            {

                                if (_beregnMetode == BeregningsMetode.Procent)
                                {
                                    // The percentage is taken from StdSalg instead of the cost,
                                    // and the result goes to StdKost.
                                    tempValue = Convert.ToDecimal(tbProcentTal.Value);

                                    if (_beregnPlusMinus == BeregnPlusMinus.Plus && tempValue > 0.00m)
                                    {
                                        // Example: StdSalg 300 at 5 % gives 315, and that value is
                                        // written to StdKost.
                                        calcnewprice = avance_pris + (tempValue / 100) * avance_pris;
                                    }
                                    else if (_beregnPlusMinus == BeregnPlusMinus.Minus && tempValue > 0.00m)
                                    {
                                        calcnewprice = avance_pris - (tempValue / 100) * avance_pris;
                                    }

                                }
                                else if (_beregnMetode == BeregningsMetode.Avance)
                                {


                                    if (cbUseAvance.Checked)
                                    {
                                        tempValue = Convert.ToDecimal(row["StdAvance"].ToString());
                                    }

                                    if (_beregnPlusMinus == BeregnPlusMinus.Plus && tempValue > 0.00m)
                                    {
                                        calcnewprice = avance_pris + (tempValue / 100) * avance_pris;
                                    }
                                    else if (_beregnPlusMinus == BeregnPlusMinus.Minus && tempValue > 0.00m)
                                    {
                                        calcnewprice = avance_pris - (tempValue / 100) * avance_pris;
                                    }

                                }
                                else if (_beregnMetode == BeregningsMetode.Beløb)
                                {
                                    tempValue = Convert.ToDecimal(tbBelobTal.Value);

                                    if (_beregnPlusMinus == BeregnPlusMinus.Plus && tempValue > 0.00m)
                                    {
                                        calcnewprice = avance_pris + tempValue;
                                    }
                                    else if (_beregnPlusMinus == BeregnPlusMinus.Minus && tempValue > 0.00m)
                                    {
                                        calcnewprice = avance_pris - tempValue;
                                    }
                                }

                                //** DB OPDATERING
                                if (calcnewprice > 0.00m)
                                {
                                    //***** FIND INDEX
                                    int index = _dsVareTo.Tables["Vare"].Rows.IndexOf(row);


                                    // Under Update, the item's current StdKost must be above zero
                                    // before it is replaced.
                                    if (_handling == DatabaseHandling.Update && tempValue > 0.00m && avance_pris > 0.00m)
                                    {

                                        //VALIDER NON ZERO
                                        if (System.Convert.ToDecimal(_dsVareTo.Tables["Vare"].Rows[index]["StdKost"].ToString()) > 0.00m)
                                        {
                                            //*** DB UPDATER
                                            _dsVareTo.Tables["Vare"].Rows[index]["StdKost"] = calcnewprice;
                                            _dsVareTo.AcceptChanges();

                                            DbFunctionsAll.DoUpdate(_dsVareTo.Tables["Vare"], index, 1, true, "Id");
                                        }


                                    }
                                    else if (_handling == DatabaseHandling.UpdateOrInsert && tempValue > 0.00m && avance_pris > 0.00m)
                                    {

                                        //*** DB UPDATER
                                        _dsVareTo.Tables["Vare"].Rows[index]["StdKost"] = calcnewprice;
                                        _dsVareTo.AcceptChanges();

                                        DbFunctionsAll.DoUpdate(_dsVareTo.Tables["Vare"], index, 1, true, "Id");


                                    }


                                }

                            }
                            else if (_metodeTo == SalgsPrisMetode.SalgsPris)
                            {
                                //new regning
                                if (_beregnMetode == BeregningsMetode.Procent)
                                {
                                    // StdSalg is not converted by any rate, and no VAT is removed
                                    // from it. Example: StdSalg 200 at +10 % gives 220, which
                                    // becomes 275 when the target group includes 25 % VAT.
                                    tempValue = Convert.ToDecimal(tbProcentTal.Value);

                                    if (_beregnPlusMinus == BeregnPlusMinus.Plus && tempValue > 0.00m)
                                    {
                                        calcnewprice = avance_pris + (tempValue / 100) * avance_pris;
                                    }
                                    else if (_beregnPlusMinus == BeregnPlusMinus.Minus && tempValue > 0.00m)
                                    {
                                        calcnewprice = avance_pris - (tempValue / 100) * avance_pris;
                                    }

                                }
                                else if (_beregnMetode == BeregningsMetode.Avance)
                                {
                                    if (cbUseAvance.Checked)
                                    {
                                        tempValue = Convert.ToDecimal(row["StdAvance"].ToString());
                                    }

                                    if (_beregnPlusMinus == BeregnPlusMinus.Plus && tempValue > 0.00m)
                                    {
                                        calcnewprice = avance_pris + (tempValue / 100) * avance_pris;
                                    }
                                    else if (_beregnPlusMinus == BeregnPlusMinus.Minus && tempValue > 0.00m)
                                    {
                                        calcnewprice = avance_pris - (tempValue / 100) * avance_pris;
                                    }

                                }
                                else if (_beregnMetode == BeregningsMetode.Beløb)
                                {
                                    tempValue = Convert.ToDecimal(tbBelobTal.Value);

                                    if (_beregnPlusMinus == BeregnPlusMinus.Plus && tempValue > 0.00m)
                                    {
                                        calcnewprice = avance_pris + tempValue;
                                    }
                                    else if (_beregnPlusMinus == BeregnPlusMinus.Minus && tempValue > 0.00m)
                                    {
                                        calcnewprice = avance_pris - tempValue;
                                    }
                                }

                                //** DB OPDATERING
                                if (calcnewprice > 0.00m)
                                {
                                    // The lookup uses the target group and currency, and the row
                                    // count decides between update, insert and skip.
                                    DataTable dt = DBPrisKodeFunc.GetVareSalgPris(row["VareNr"].ToString(), _pricecode_to, _valuta_to);

                                    if (dt.Rows.Count == 1)
                                    {

                                        //*** SALGSPRIS MED MOMS
                                        if (_dtSalgPrisKode.Rows[cbVarePrisGruppe.SelectedIndex]["InklMoms"].ToString().ToLower() == "true")
                                        {
                                            DataTable dtMoms = new DataTable();
                                            dtMoms = DBMomskontiFunc.GetMoms(GlobalVar.ActiveStdMomsKode, dt.Rows[0]["Valuta"].ToString());

                                            if (dtMoms.Rows.Count == 1)
                                            {
                                                decimal _moms = (decimal)dtMoms.Rows[0]["MomsPct"] / 100 + 1;

                                                if (_moms > 0.00m)
                                                {
                                                    calcnewprice = calcnewprice * _moms;
                                                }
                                            }

                                        }


                                        //Update
                                        dt.Rows[0]["VarePris"] = calcnewprice;
                                        dt.AcceptChanges();

                                        DbFunctionsAll.DoUpdate(dt, 0, 1, true, "Id");

                                    }
                                    else if (dt.Rows.Count == 0 && _handling == DatabaseHandling.UpdateOrInsert)
                                    {
                                        //*** SALGSPRIS MED MOMS
                                        if (_dtSalgPrisKode.Rows[cbVarePrisGruppe.SelectedIndex]["InklMoms"].ToString().ToLower() == "true")
                                        {
                                            DataTable dtMoms = new DataTable();
                                            dtMoms = DBMomskontiFunc.GetMoms(GlobalVar.ActiveStdMomsKode, _valuta_to);

                                            if (dtMoms.Rows.Count == 1)
                                            {
                                                decimal _moms = (decimal)dtMoms.Rows[0]["MomsPct"] / 100 + 1;

                                                if (_moms > 0.00m)
                                                {
                                                    calcnewprice = calcnewprice * _moms;
                                                }
                                            }

                                        }

                                        //INSERT
                                        DataRow newRow = dt.NewRow();

                                        newRow["Company"] = GlobalVar.ActiveId;
                                        newRow["VareNr"] = row["VareNr"].ToString();
                                        newRow["PrisKode"] = _pricecode_to;
                                        newRow["VarePris"] = calcnewprice;
                                        newRow["Valuta"] = _valuta_to;
                                        newRow["VedAntal"] = 1;
                                        newRow["Cdato"] = DateTime.Today;
                                        newRow["Mdato"] = DBNull.Value;

                                        //***Add Row to DataTable
                                        dt.Rows.Add(newRow);
                                        dt.AcceptChanges();
                                        DbFunctionsAll.DoInsert(dt, 0, 1, true);

                                    }

                                }
                            }
                            else if (_metodeTo == SalgsPrisMetode.LeveranceRate)
                            {
                                //new regning
                                if (_beregnMetode == BeregningsMetode.Procent)
                                {
                                    tempValue = Convert.ToDecimal(tbProcentTal.Value);

                                    if (_beregnPlusMinus == BeregnPlusMinus.Plus && tempValue > 0.00m)
                                    {
                                        // StdSalg is changed in place, and StdAvance is
                                        // overwritten with the signed percentage or amount used.
                                        calcnewprice = avance_pris + (tempValue / 100) * avance_pris;
                                    }
                                    else if (_beregnPlusMinus == BeregnPlusMinus.Minus && tempValue > 0.00m)
                                    {
                                        calcnewprice = avance_pris - (tempValue / 100) * avance_pris;
                                    }

                                }
                                else if (_beregnMetode == BeregningsMetode.Avance)
                                {
                                    if (cbUseAvance.Checked)
                                    {
                                        tempValue = Convert.ToDecimal(row["StdAvance"].ToString());
                                    }

                                    if (_beregnPlusMinus == BeregnPlusMinus.Plus && tempValue > 0.00m)
                                    {
                                        calcnewprice = avance_pris + (tempValue / 100) * avance_pris;
                                    }
                                    else if (_beregnPlusMinus == BeregnPlusMinus.Minus && tempValue > 0.00m)
                                    {
                                        calcnewprice = avance_pris - (tempValue / 100) * avance_pris;
                                    }

                                }
                                else if (_beregnMetode == BeregningsMetode.Beløb)
                                {
                                    tempValue = Convert.ToDecimal(tbBelobTal.Value);

                                    if (_beregnPlusMinus == BeregnPlusMinus.Plus && tempValue > 0.00m)
                                    {
                                        calcnewprice = avance_pris + tempValue;
                                    }
                                    else if (_beregnPlusMinus == BeregnPlusMinus.Minus && tempValue > 0.00m)
                                    {
                                        calcnewprice = avance_pris - tempValue;
                                    }
                                }

                                //** DB OPDATERING
                                if (calcnewprice > 0.00m)
                                {
                                    //***** FIND INDEX
                                    int index = _dsVareTo.Tables["Vare"].Rows.IndexOf(row);


                                    if (_handling == DatabaseHandling.Update && tempValue > 0.00m && avance_pris > 0.00m)
                                    {

                                        //VALIDER NON ZERO
                                        if (System.Convert.ToDecimal(_dsVareTo.Tables["Vare"].Rows[index]["StdSalg"].ToString()) > 0.00m)
                                        {
                                            //*** DB UPDATER
                                            _dsVareTo.Tables["Vare"].Rows[index]["StdSalg"] = calcnewprice;

                                            _dsVareTo.Tables["Vare"].Rows[index]["StdAvance"] = _beregnPlusMinus == BeregnPlusMinus.Minus ? (decimal)tempValue * -1 : (decimal)tempValue;
                                            _dsVareTo.AcceptChanges();

                                            DbFunctionsAll.DoUpdate(_dsVareTo.Tables["Vare"], index, 1, true, "Id");
                                        }


                                    }
                                    else if (_handling == DatabaseHandling.UpdateOrInsert && tempValue > 0.00m && avance_pris > 0.00m)
                                    {

                                        //*** DB UPDATER
                                        _dsVareTo.Tables["Vare"].Rows[index]["StdSalg"] = calcnewprice;
                                        _dsVareTo.Tables["Vare"].Rows[index]["StdAvance"] = _beregnPlusMinus == BeregnPlusMinus.Minus ? (decimal)tempValue * -1 : (decimal)tempValue;
                                        _dsVareTo.AcceptChanges();

                                        DbFunctionsAll.DoUpdate(_dsVareTo.Tables["Vare"], index, 1, true, "Id");


                                    }


                                }



                            }

                        }

                    }


                }

                   //*** Close Wait Forrm


                _runWaitForm.settext1("Loading.. " + "Succesfuldt.. " + " [ 'ok' ]", 200);
                // Reached after any of the three source branches. If the source kind matched none
                // of them, the run writes nothing and still reports success.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                MessageBox.Show("Prisopdatering er udført!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);

                //*** Delete all Dataset tabel rows !!!
                _dsVareTo.Tables[0].Rows.Clear();
                // Empties the target list after a run. The grid is bound to this same table, so it
                // shows an empty list.
                _dsVareTo.AcceptChanges();

                } else {
                    // The add tool was disabled before this check and is enabled again just below.
                    MessageBox.Show("Ingen vare er valgt!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Enabled again even when no items were selected.
                MenuClass.ToolbarManagerEnableDisable("add", "", ultraToolbarsManager1);
            }
            else
            {
                // Shows the last message set by validation or by the enum lookup.
                MessageBox.Show(_errorRun, "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Runs each time gridVareTo is bound, which happens after every bulk copy and every
        /// background removal. It gives the target grid the same two visible columns and the same
        /// multi-row selection as the source grid.
        /// </summary>
        private void gridVareTo_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            //****
            int displaypos = 0; //this will increment as we go on the display position
                                //****
            gridVareTo.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            gridVareTo.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;



            // Every column of the copied item table is present here, and all but two of them are
            // hidden below.
            UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                //***GridFilter
                GridFilter.Filter(band.Columns[i]);

            }

            displaypos++;
            band.Columns["VareNr"].Header.Caption = "VareNr";
            band.Columns["VareNr"].Width = 150;
            band.Columns["VareNr"].Header.VisiblePosition = displaypos;
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["VareNr"].CellActivation = Activation.ActivateOnly;

            displaypos++;
            band.Columns["Gruppe"].Header.Caption = "Gruppe";
            band.Columns["Gruppe"].Width = 150;
            band.Columns["Gruppe"].Header.VisiblePosition = displaypos;
            band.Columns["Gruppe"].Hidden = false;
            band.Columns["Gruppe"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Gruppe"].CellActivation = Activation.ActivateOnly;

            // Without multi-row selection, buRemoveItems and the mark-all buttons could only ever
            // work on one row.
            this.gridVareTo.DisplayLayout.Override.SelectTypeRow = SelectType.ExtendedAutoDrag;
            this.gridVareTo.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;

            //**************************************
            //****** GRID LAYOUT *******************
            //**************************************
            ultragrid.set_grid_override_settings(gridVareTo, true, false, true, false, null, null);
        }

        /// <summary>
        /// Does the same as the "valgtoall" tool: copy everything when all rows are selected,
        /// otherwise append the selection on the worker.
        /// </summary>
        private void buAddItems_Click(object sender, EventArgs e)
        {
            if (gridVareAll.Selected.Rows.Count > 0)
            {
                //***** 添加所有记录 *******

                if (gridVareAll.Selected.Rows.Count == gridVareAll.Rows.Count)
                {
                    this.Enabled = false;

                    //***** GET COUNT *******
                    TallerRecord = 0;
                    ultraProgressBar1.Maximum = gridVareAll.Selected.Rows.Count;
                    ultraProgressBar1.Minimum = 0;
                    ultraProgressBar1.Step = 1;
                    ultraProgressBar1.Text = gridVareAll.Selected.Rows.Count + " valgt!";
                    //***** NEW GRID BIND *******
                    _dsVareTo = new DataSet();
                    _bsVareTo = new BindingSource();

                    // As in the tool path, the full item table is copied, so any earlier target
                    // rows are dropped.
                    _dtVareTo = _dtVare.Copy();

                    _dsVareTo.Tables.Add(_dtVareTo);
                    _dsVareTo.AcceptChanges();
                    _bsVareTo.DataSource = _dsVareTo;
                    _bsVareTo.DataMember = "VARE";
                    gridVareTo.SetDataBinding(_bsVareTo, "");

                    TallerRecord = gridVareAll.Selected.Rows.Count;
                    gridVareAll.Selected.Rows.Clear();
                    ultraProgressBar1.Value = TallerRecord;
                    gridVareTo.Refresh();
                    this.Enabled = true;
                }
                else
                {
                    this.Enabled = false;
                    gridVareAll.Enabled = false;

                    // Set as a literal, so DoWork takes its copy branch.
                    _workerType = "valgtoall";

                    //***** Check value inside _dsTo Dataset Tabel Vare
                    if (_dsVareTo.Tables["Vare"].Rows.Count > 0)
                    {
                        WithTjek = 1;
                    }
                    else
                    {
                        WithTjek = 0;
                    }

                    //***** SET VALUE *******
                    gridVareTo.DataSource = null;
                    TallerRecord = 0;
                    ultraProgressBar1.Maximum = gridVareAll.Selected.Rows.Count;
                    ultraProgressBar1.Minimum = 0;
                    ultraProgressBar1.Step = 1;
                    ultraProgressBar1.Text = gridVareAll.Selected.Rows.Count + " valgt!";

                    //***********	Background Worker	
                    bg = new BackgroundWorker();
                    bg.WorkerReportsProgress = true;
                    bg.WorkerSupportsCancellation = true;
                    bg.DoWork += bg_DoWork;
                    bg.RunWorkerCompleted += bg_RunWorkerCompleted;
                    bg.ProgressChanged += bg_ProgressChanged;

                    // The form and the source grid stay disabled until RunWorkerCompleted runs.
                    bg.RunWorkerAsync();
                }

            }
            else
            {
                MessageBox.Show("Du skal markere mindst 1 række");
            }
        }

        /// <summary>
        /// Adds the double-clicked item to the target list unless that VareNr is already there.
        /// </summary>
        private void gridVareAll_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // A double-click can come without an active row, and the Index check below skips rows
            // that are not data rows.
            if (gridVareAll.ActiveRow != null)
            {
                if (gridVareAll.ActiveRow.Index != -1)
                {
                    Boolean _found = false;

                    foreach (UltraGridRow row in gridVareTo.Rows)
                    {
                        // Duplicates are found by comparing the VareNr text against every row
                        // already in the target grid.
                        if (row.Cells["VareNr"].Value.ToString() == gridVareAll.ActiveRow.Cells["VareNr"].Value.ToString())
                        {
                            _found = true;
                        }
                    }

                    if (!_found)
                    {
                        //***********  Append Row ***************
                        _dsVareTo.Tables["Vare"].ImportRow(
                            _dsVare.Tables["Vare"].Rows[gridVareAll.ActiveRow.ListIndex]);
                        // The imported row is accepted at once, like every other row added to the
                        // target table.
                        _dsVareTo.AcceptChanges();

                        // Refresh repaints the grid, and the Paint handler updates the count
                        // label.
                        gridVareTo.Refresh();
                    }
                    else
                    {
                        // The message uses the Navn column, which is present in the data even
                        // though the grid hides it.
                        MessageBox.Show("Varenr " + gridVareAll.ActiveRow.Cells["VareNr"].Value.ToString().Trim() + 
                            " " + gridVareAll.ActiveRow.Cells["Navn"].Value.ToString() + " findes i forvejen!");
                    }

                }
            }
        }

        private void gridVareTo_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (gridVareTo.ActiveRow != null)
            {
                if (gridVareTo.ActiveRow.Index != -1)
                {
                    // Removes the row from the table at once. There is no Delete and AcceptChanges
                    // pair, so the grid index and the table index must match.
                    _dsVareTo.Tables["Vare"].Rows.RemoveAt(gridVareTo.ActiveRow.ListIndex);
                    // The row was removed outright, so this accept changes no row states and only
                    // keeps the table free of pending edits.
                    _dsVareTo.AcceptChanges();

                    gridVareTo.Refresh();
                }
            }
        }

        private void gridVareTo_Paint(object sender, PaintEventArgs e)
        {
            // The count label is refreshed on every repaint, so it follows adds and removals
            // without any explicit call.
            lCountVareValgt.Text = "Poster " + gridVareTo.Rows.Count;
        }

        private void gridVareAll_Paint(object sender, PaintEventArgs e)
        {
            // Counts the source grid's rows on every repaint, the same way as the target label.
            lCountVareAll.Text = "Poster " + gridVareAll.Rows.Count;
        }

        private void cbBeregning_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Changing the method clears both numbers and the markup box, so a value typed for one
            // method is never used by another.
            tbProcentTal.Text = "0.00";
            // The reset texts use a period, while the designer's start texts use a comma.
            // Convert.ToDecimal parses either one with the current culture.
            tbBelobTal.Text = "0.00";
            cbUseAvance.Checked = false;

            // The indexes follow the designer item order: 0 Procent, 1 Beløb, 2 Avance.
            if (cbBeregning.SelectedIndex == 0)
            {
                tbProcentTal.Enabled = true;
                tbBelobTal.Enabled = false;
                cbUseAvance.Enabled = false;
            }
            else if (cbBeregning.SelectedIndex == 1)
            {
                tbProcentTal.Enabled = false;
                tbBelobTal.Enabled = true;
                cbUseAvance.Enabled = false;
            }
            else if (cbBeregning.SelectedIndex == 2)
            {
                tbProcentTal.Enabled = false;
                tbBelobTal.Enabled = false;
                cbUseAvance.Enabled = true;
                // Avance is checked by default, which is what validation demands for a target
                // other than cost.
                cbUseAvance.Checked = true;

            }
            

        }

        /// <summary>
        /// Removes the selected target rows. When all are selected the table is cleared at once;
        /// otherwise the worker marks the rows on a copy.
        /// </summary>
        private void buRemoveItems_Click(object sender, EventArgs e)
        {
        // A selection is needed. When every row is selected, the table is cleared at once instead
        // of starting the worker.
        if (gridVareTo.Selected.Rows.Count > 0)
        {
            //***** fjerne alle record *******

            if (gridVareTo.Selected.Rows.Count == gridVareTo.Rows.Count)
            {
                this.Enabled = false;

                //***** GET COUNT *******
                TallerRecord = 0;
                ultraProgressBar1.Maximum = gridVareTo.Selected.Rows.Count;
                ultraProgressBar1.Minimum = 0;
                ultraProgressBar1.Step = 1;
                ultraProgressBar1.Text = gridVareTo.Selected.Rows.Count + " valgt!";


                //***** NEW GRID BIND *******
                _dsVareTo.Tables["Vare"].Rows.Clear();
                // Rows.Clear removes the rows at once, and AcceptChanges leaves the emptied table
                // with no pending changes.
                _dsVareTo.AcceptChanges();

                TallerRecord = gridVareTo.Selected.Rows.Count;
                gridVareTo.Selected.Rows.Clear();
                ultraProgressBar1.Value = TallerRecord;
                gridVareTo.Refresh();
                this.Enabled = true;
            }
            else
            {
                // Both the form and the target grid stay disabled until RunWorkerCompleted enables
                // them again.
                this.Enabled = false;
                gridVareTo.Enabled = false;

                _workerType = "removetoall";

                // Removal appends nothing, so the duplicate check does not apply.
                WithTjek = 0;

                //***** SET VALUE *******

                _dtToDelete = _dsVareTo.Tables["Vare"].Copy();
                // Marks every row unchanged. DataRow.Delete on an Added row detaches it at once
                // and shifts the indexes of later rows, while an Unchanged row is only marked
                // deleted.
                _dtToDelete.AcceptChanges();

                TallerRecord = 0;
                ultraProgressBar1.Maximum = gridVareTo.Selected.Rows.Count;
                ultraProgressBar1.Minimum = 0;
                ultraProgressBar1.Step = 1;
                ultraProgressBar1.Text = gridVareTo.Selected.Rows.Count + " valgt!";

                //***********	Background Worker	
                bg = new BackgroundWorker();
                bg.WorkerReportsProgress = true;
                bg.WorkerSupportsCancellation = true;
                bg.DoWork += bg_DoWork;
                bg.RunWorkerCompleted += bg_RunWorkerCompleted;
                bg.ProgressChanged += bg_ProgressChanged;

                // The worker's removal branch works on _dtToDelete only, and the target grid keeps
                // its old binding until the completion handler rebinds it.
                bg.RunWorkerAsync();
            }

        }
        else
        {
            MessageBox.Show("Du skal markere mindst 1 række");
        }

        }

        /// <summary>
        /// Clears first, so only rows passing the current filter end up selected.
        /// </summary>
        private void buMarkAllFrom_Click(object sender, EventArgs e)
        {
            gridVareAll.Selected.Rows.Clear();
            gridVareAll.Selected.Rows.AddRange(gridVareAll.Rows.GetFilteredInNonGroupByRows());

        }

        private void buUnmarkAllFrom_Click(object sender, EventArgs e)
        {
            gridVareAll.Selected.Rows.Clear();
        }

        /// <summary>
        /// The same for the target grid, so a removal can act on every filtered row.
        /// </summary>
        private void buMarkAllTo_Click(object sender, EventArgs e)
        {
            gridVareTo.Selected.Rows.Clear();
            gridVareTo.Selected.Rows.AddRange(gridVareTo.Rows.GetFilteredInNonGroupByRows());
        }

        private void buUnmarkAllTo_Click(object sender, EventArgs e)
        {
            gridVareTo.Selected.Rows.Clear();
        }

        private void gridVareAll_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key is swallowed, so rows cannot be removed from the grid by keyboard.
            if (e.KeyCode == Keys.Delete && gridVareAll.ActiveRow != null)
                if (gridVareAll.ActiveRow.Index != -1)
                    e.Handled = true;

        }

        /// <summary>
        /// The same Delete key block as on the source grid, so target rows leave only through the
        /// remove button or a double-click.
        /// </summary>
        private void gridVareTo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && gridVareTo.ActiveRow != null)
                if (gridVareTo.ActiveRow.Index != -1)
                    e.Handled = true;
        }

#endregion


        #region Windows Form Designer generated code

        /// <summary>
        /// The container for components created with it, such as the toolbars manager. Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// No tools are added in InitializeComponent. The constructor passes this manager to
        /// MenuClass.CreateTab, and ToolClick goes to ultraToolbarsManager1_ToolClick.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel VarePrisOpdatering_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Varekartotek_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Varekartotek_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Varekartotek_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Varekartotek_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcPriceUpdate;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        /// <summary>
        /// The source method combo. Its SelectedIndex drives the enabling of the source group and
        /// currency, and its Text is mapped to _metodeFrom.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbMetode;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// The target price group combo. It starts disabled and is enabled only by the index-2
        /// choice in cbMetodeTo.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbVarePrisGruppe;
        private System.Windows.Forms.Label label6;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbHandling;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbVarePrisGruppeFrom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Hidden in the designer, with its CheckStateChanged hooked to
        /// cbKladdeStanding_CheckStateChanged.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbAllItems;
        /// <summary>
        /// Hidden in the designer, and shown only by the "valgtoall" tool path.
        /// </summary>
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar ultraProgressBar1;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        /// <summary>
        /// Holds the full item list. Double-click, paint, key and layout events are hooked in
        /// InitializeComponent.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid gridVareAll;
        private Infragistics.Win.Misc.UltraButton buRemoveItems;
        private Infragistics.Win.Misc.UltraButton buAddItems;
        /// <summary>
        /// Holds the items chosen for the price run. The run walks every row of its table, whatever
        /// is selected.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid gridVareTo;
        private Infragistics.Win.Misc.UltraLabel lCountVareValgt;
        private Infragistics.Win.Misc.UltraLabel lCountVareAll;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Starts disabled with the text "0,00" and is enabled only when the Beløb method is
        /// chosen.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBelobTal;
        /// <summary>
        /// Starts disabled like the amount box and is enabled only for the Procent method.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbProcentTal;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Enabled only for the Avance method. When checked, the run reads each item's StdAvance as
        /// the percentage.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbUseAvance;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbMetodeTo;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// Fixed items Procent, Beløb and Avance. The enable handler uses their index, while the
        /// "add" tool maps their text to BeregningsMetode by description.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbBeregning;
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// Fixed items Plus and Minus, with no handler. The "add" tool maps the text to
        /// BeregnPlusMinus.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbPlusOrMinus;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// Starts disabled. Its Text becomes _valuta_to, and its SelectedIndex picks the rate row
        /// in _dtValuta.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbValutaTo;
        private System.Windows.Forms.Label label10;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbValutaFrom;
        private System.Windows.Forms.Label label14;
        private Infragistics.Win.Misc.UltraButton buUnmarkAllTo;
        private Infragistics.Win.Misc.UltraButton buMarkAllTo;
        private Infragistics.Win.Misc.UltraButton buUnmarkAllFrom;
        private Infragistics.Win.Misc.UltraButton buMarkAllFrom;

        /// <summary>
        /// Disposes the component container when called with disposing true, then lets the base
        /// Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control, sets the layout and fixed combo items, and wires each event
        /// handler in this class. Load, Shown and KeyDown are attached to the form near the end.
        /// Renaming a handler means changing its wiring line here too.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VarePrisOpdatering));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.buUnmarkAllTo = new Infragistics.Win.Misc.UltraButton();
            this.buMarkAllTo = new Infragistics.Win.Misc.UltraButton();
            this.buUnmarkAllFrom = new Infragistics.Win.Misc.UltraButton();
            this.buMarkAllFrom = new Infragistics.Win.Misc.UltraButton();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.cbBeregning = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label12 = new System.Windows.Forms.Label();
            this.cbPlusOrMinus = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label11 = new System.Windows.Forms.Label();
            this.cbValutaTo = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label10 = new System.Windows.Forms.Label();
            this.cbValutaFrom = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label9 = new System.Windows.Forms.Label();
            this.cbUseAvance = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbMetodeTo = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tbBelobTal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbProcentTal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.lCountVareValgt = new Infragistics.Win.Misc.UltraLabel();
            this.lCountVareAll = new Infragistics.Win.Misc.UltraLabel();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.gridVareAll = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.buRemoveItems = new Infragistics.Win.Misc.UltraButton();
            this.buAddItems = new Infragistics.Win.Misc.UltraButton();
            this.gridVareTo = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.label4 = new System.Windows.Forms.Label();
            this.cbAllItems = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbVarePrisGruppeFrom = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.cbHandling = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.cbMetode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label5 = new System.Windows.Forms.Label();
            this.cbVarePrisGruppe = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.ultraProgressBar1 = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._Varekartotek_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Varekartotek_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Varekartotek_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Varekartotek_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.VarePrisOpdatering_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcPriceUpdate = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbBeregning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPlusOrMinus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbValutaTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbValutaFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseAvance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMetodeTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBelobTal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProcentTal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridVareAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridVareTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVarePrisGruppeFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbHandling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMetode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVarePrisGruppe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.VarePrisOpdatering_Fill_Panel.ClientArea.SuspendLayout();
            this.VarePrisOpdatering_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcPriceUpdate)).BeginInit();
            this.tcPriceUpdate.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ultraGroupBox1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(655, 661);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.buUnmarkAllTo);
            this.ultraGroupBox1.Controls.Add(this.buMarkAllTo);
            this.ultraGroupBox1.Controls.Add(this.buUnmarkAllFrom);
            this.ultraGroupBox1.Controls.Add(this.buMarkAllFrom);
            this.ultraGroupBox1.Controls.Add(this.label14);
            this.ultraGroupBox1.Controls.Add(this.label13);
            this.ultraGroupBox1.Controls.Add(this.cbBeregning);
            this.ultraGroupBox1.Controls.Add(this.label12);
            this.ultraGroupBox1.Controls.Add(this.cbPlusOrMinus);
            this.ultraGroupBox1.Controls.Add(this.label11);
            this.ultraGroupBox1.Controls.Add(this.cbValutaTo);
            this.ultraGroupBox1.Controls.Add(this.label10);
            this.ultraGroupBox1.Controls.Add(this.cbValutaFrom);
            this.ultraGroupBox1.Controls.Add(this.label9);
            this.ultraGroupBox1.Controls.Add(this.cbUseAvance);
            this.ultraGroupBox1.Controls.Add(this.cbMetodeTo);
            this.ultraGroupBox1.Controls.Add(this.label8);
            this.ultraGroupBox1.Controls.Add(this.label7);
            this.ultraGroupBox1.Controls.Add(this.tbBelobTal);
            this.ultraGroupBox1.Controls.Add(this.tbProcentTal);
            this.ultraGroupBox1.Controls.Add(this.label3);
            this.ultraGroupBox1.Controls.Add(this.lCountVareValgt);
            this.ultraGroupBox1.Controls.Add(this.lCountVareAll);
            this.ultraGroupBox1.Controls.Add(this.label24);
            this.ultraGroupBox1.Controls.Add(this.label23);
            this.ultraGroupBox1.Controls.Add(this.gridVareAll);
            this.ultraGroupBox1.Controls.Add(this.buRemoveItems);
            this.ultraGroupBox1.Controls.Add(this.buAddItems);
            this.ultraGroupBox1.Controls.Add(this.gridVareTo);
            this.ultraGroupBox1.Controls.Add(this.label4);
            this.ultraGroupBox1.Controls.Add(this.cbAllItems);
            this.ultraGroupBox1.Controls.Add(this.cbVarePrisGruppeFrom);
            this.ultraGroupBox1.Controls.Add(this.label2);
            this.ultraGroupBox1.Controls.Add(this.cbHandling);
            this.ultraGroupBox1.Controls.Add(this.label1);
            this.ultraGroupBox1.Controls.Add(this.cbMetode);
            this.ultraGroupBox1.Controls.Add(this.label5);
            this.ultraGroupBox1.Controls.Add(this.cbVarePrisGruppe);
            this.ultraGroupBox1.Controls.Add(this.label6);
            this.ultraGroupBox1.Controls.Add(this.ultraProgressBar1);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance21.FontData.SizeInPoints = 10F;
            appearance21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraGroupBox1.HeaderAppearance = appearance21;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(655, 661);
            this.ultraGroupBox1.TabIndex = 559;
            this.ultraGroupBox1.Text = "Prisændringer";
            // 
            // buUnmarkAllTo
            // 
            appearance1.Image = resources.GetObject("appearance1.Image");
            appearance1.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
            this.buUnmarkAllTo.Appearance = appearance1;
            this.buUnmarkAllTo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.buUnmarkAllTo.Location = new System.Drawing.Point(383, 190);
            this.buUnmarkAllTo.Name = "buUnmarkAllTo";
            this.buUnmarkAllTo.Padding = new System.Drawing.Size(3, 0);
            this.buUnmarkAllTo.ShowOutline = false;
            this.buUnmarkAllTo.Size = new System.Drawing.Size(30, 27);
            this.buUnmarkAllTo.TabIndex = 170;
            this.buUnmarkAllTo.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buUnmarkAllTo.Click += new System.EventHandler(this.buUnmarkAllTo_Click);
            // 
            // buMarkAllTo
            // 
            appearance2.Image = resources.GetObject("appearance2.Image");
            appearance2.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance2.ImageBackground")));
            this.buMarkAllTo.Appearance = appearance2;
            this.buMarkAllTo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.buMarkAllTo.Location = new System.Drawing.Point(347, 190);
            this.buMarkAllTo.Name = "buMarkAllTo";
            this.buMarkAllTo.Padding = new System.Drawing.Size(3, 0);
            this.buMarkAllTo.ShowOutline = false;
            this.buMarkAllTo.Size = new System.Drawing.Size(30, 27);
            this.buMarkAllTo.TabIndex = 160;
            this.buMarkAllTo.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buMarkAllTo.Click += new System.EventHandler(this.buMarkAllTo_Click);
            // 
            // buUnmarkAllFrom
            // 
            appearance3.Image = resources.GetObject("appearance3.Image");
            appearance3.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance3.ImageBackground")));
            this.buUnmarkAllFrom.Appearance = appearance3;
            this.buUnmarkAllFrom.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.buUnmarkAllFrom.Location = new System.Drawing.Point(52, 190);
            this.buUnmarkAllFrom.Name = "buUnmarkAllFrom";
            this.buUnmarkAllFrom.Padding = new System.Drawing.Size(3, 0);
            this.buUnmarkAllFrom.ShowOutline = false;
            this.buUnmarkAllFrom.Size = new System.Drawing.Size(30, 27);
            this.buUnmarkAllFrom.TabIndex = 150;
            this.buUnmarkAllFrom.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buUnmarkAllFrom.Click += new System.EventHandler(this.buUnmarkAllFrom_Click);
            // 
            // buMarkAllFrom
            // 
            appearance4.Image = resources.GetObject("appearance4.Image");
            appearance4.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
            this.buMarkAllFrom.Appearance = appearance4;
            this.buMarkAllFrom.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.buMarkAllFrom.Location = new System.Drawing.Point(16, 190);
            this.buMarkAllFrom.Name = "buMarkAllFrom";
            this.buMarkAllFrom.Padding = new System.Drawing.Size(3, 0);
            this.buMarkAllFrom.ShowOutline = false;
            this.buMarkAllFrom.Size = new System.Drawing.Size(30, 27);
            this.buMarkAllFrom.TabIndex = 140;
            this.buMarkAllFrom.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buMarkAllFrom.Click += new System.EventHandler(this.buMarkAllFrom_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(369, 136);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 13);
            this.label14.TabIndex = 669;
            this.label14.Text = "OBS: Valuta";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(38, 107);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(55, 13);
            this.label13.TabIndex = 668;
            this.label13.Text = "Beregning";
            // 
            // cbBeregning
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            this.cbBeregning.Appearance = appearance5;
            this.cbBeregning.BackColor = System.Drawing.Color.White;
            this.cbBeregning.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = ((short)(0));
            valueListItem1.DisplayText = "Procent";
            valueListItem2.DataValue = ((short)(1));
            valueListItem2.DisplayText = "Beløb";
            valueListItem3.DataValue = ((short)(2));
            valueListItem3.DisplayText = "Avance";
            this.cbBeregning.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.cbBeregning.Location = new System.Drawing.Point(119, 103);
            this.cbBeregning.Name = "cbBeregning";
            this.cbBeregning.Size = new System.Drawing.Size(77, 21);
            this.cbBeregning.TabIndex = 40;
            this.cbBeregning.SelectionChangeCommitted += new System.EventHandler(this.cbBeregning_SelectionChangeCommitted);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(202, 107);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(27, 13);
            this.label12.TabIndex = 666;
            this.label12.Text = "+ / -";
            // 
            // cbPlusOrMinus
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            this.cbPlusOrMinus.Appearance = appearance6;
            this.cbPlusOrMinus.BackColor = System.Drawing.Color.White;
            this.cbPlusOrMinus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem4.DataValue = ((short)(0));
            valueListItem4.DisplayText = "Plus";
            valueListItem5.DataValue = ((short)(1));
            valueListItem5.DisplayText = "Minus";
            this.cbPlusOrMinus.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5});
            this.cbPlusOrMinus.Location = new System.Drawing.Point(235, 103);
            this.cbPlusOrMinus.Name = "cbPlusOrMinus";
            this.cbPlusOrMinus.Size = new System.Drawing.Size(70, 21);
            this.cbPlusOrMinus.TabIndex = 50;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(328, 80);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(51, 13);
            this.label11.TabIndex = 664;
            this.label11.Text = "Til Valuta";
            // 
            // cbValutaTo
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            this.cbValutaTo.Appearance = appearance7;
            this.cbValutaTo.BackColor = System.Drawing.Color.White;
            this.cbValutaTo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cbValutaTo.Enabled = false;
            this.cbValutaTo.Location = new System.Drawing.Point(409, 76);
            this.cbValutaTo.Name = "cbValutaTo";
            this.cbValutaTo.Size = new System.Drawing.Size(186, 21);
            this.cbValutaTo.TabIndex = 90;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(38, 80);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(55, 13);
            this.label10.TabIndex = 662;
            this.label10.Text = "Fra Valuta";
            // 
            // cbValutaFrom
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            this.cbValutaFrom.Appearance = appearance8;
            this.cbValutaFrom.BackColor = System.Drawing.Color.White;
            this.cbValutaFrom.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cbValutaFrom.Enabled = false;
            this.cbValutaFrom.Location = new System.Drawing.Point(119, 76);
            this.cbValutaFrom.Name = "cbValutaFrom";
            this.cbValutaFrom.Size = new System.Drawing.Size(186, 21);
            this.cbValutaFrom.TabIndex = 30;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(432, 156);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(133, 13);
            this.label9.TabIndex = 659;
            this.label9.Text = "i valuta eller std. avance %";
            // 
            // cbUseAvance
            // 
            this.cbUseAvance.Enabled = false;
            this.cbUseAvance.Location = new System.Drawing.Point(571, 152);
            this.cbUseAvance.Name = "cbUseAvance";
            this.cbUseAvance.Size = new System.Drawing.Size(17, 20);
            this.cbUseAvance.TabIndex = 130;
            // 
            // cbMetodeTo
            // 
            appearance9.BackColor = System.Drawing.Color.White;
            this.cbMetodeTo.Appearance = appearance9;
            this.cbMetodeTo.BackColor = System.Drawing.Color.White;
            this.cbMetodeTo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cbMetodeTo.Location = new System.Drawing.Point(409, 22);
            this.cbMetodeTo.Name = "cbMetodeTo";
            this.cbMetodeTo.Size = new System.Drawing.Size(186, 21);
            this.cbMetodeTo.TabIndex = 70;
            this.cbMetodeTo.SelectionChangeCommitted += new System.EventHandler(this.cbMetodeTo_SelectionChangeCommitted);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(328, 26);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(55, 13);
            this.label8.TabIndex = 656;
            this.label8.Text = "Opdater til";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(116, 156);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(118, 13);
            this.label7.TabIndex = 655;
            this.label7.Text = "Procent/Beløb/Avance";
            // 
            // tbBelobTal
            // 
            appearance10.TextHAlignAsString = "Right";
            this.tbBelobTal.Appearance = appearance10;
            this.tbBelobTal.Enabled = false;
            this.tbBelobTal.Location = new System.Drawing.Point(372, 152);
            this.tbBelobTal.Name = "tbBelobTal";
            this.tbBelobTal.Size = new System.Drawing.Size(54, 21);
            this.tbBelobTal.TabIndex = 120;
            this.tbBelobTal.Text = "0,00";
            // 
            // tbProcentTal
            // 
            appearance11.TextHAlignAsString = "Right";
            this.tbProcentTal.Appearance = appearance11;
            this.tbProcentTal.Enabled = false;
            this.tbProcentTal.Location = new System.Drawing.Point(240, 152);
            this.tbProcentTal.Name = "tbProcentTal";
            this.tbProcentTal.Size = new System.Drawing.Size(54, 21);
            this.tbProcentTal.TabIndex = 110;
            this.tbProcentTal.Text = "0,00";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(300, 156);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 13);
            this.label3.TabIndex = 652;
            this.label3.Text = "% eller beløb";
            // 
            // lCountVareValgt
            // 
            appearance12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance12.TextHAlignAsString = "Right";
            appearance12.TextVAlignAsString = "Bottom";
            this.lCountVareValgt.Appearance = appearance12;
            this.lCountVareValgt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCountVareValgt.Location = new System.Drawing.Point(515, 210);
            this.lCountVareValgt.Name = "lCountVareValgt";
            this.lCountVareValgt.Size = new System.Drawing.Size(123, 20);
            this.lCountVareValgt.TabIndex = 651;
            this.lCountVareValgt.Text = "Poster: 0";
            // 
            // lCountVareAll
            // 
            appearance13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance13.TextHAlignAsString = "Right";
            appearance13.TextVAlignAsString = "Bottom";
            this.lCountVareAll.Appearance = appearance13;
            this.lCountVareAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCountVareAll.Location = new System.Drawing.Point(182, 210);
            this.lCountVareAll.Name = "lCountVareAll";
            this.lCountVareAll.Size = new System.Drawing.Size(123, 20);
            this.lCountVareAll.TabIndex = 650;
            this.lCountVareAll.Text = "Poster: 0";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(13, 220);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(61, 13);
            this.label24.TabIndex = 646;
            this.label24.Text = "Vare ( Alle )";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(345, 220);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(137, 13);
            this.label23.TabIndex = 645;
            this.label23.Text = "Vare ( Valgte til opdatering )";
            // 
            // gridVareAll
            // 
            this.gridVareAll.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridVareAll.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridVareAll.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridVareAll.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridVareAll.DisplayLayout.GroupByBox.Hidden = true;
            this.gridVareAll.DisplayLayout.MaxColScrollRegions = 1;
            this.gridVareAll.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridVareAll.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridVareAll.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridVareAll.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridVareAll.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridVareAll.DisplayLayout.Override.CellPadding = 0;
            this.gridVareAll.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridVareAll.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridVareAll.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridVareAll.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gridVareAll.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridVareAll.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridVareAll.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridVareAll.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.gridVareAll.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridVareAll.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridVareAll.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridVareAll.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridVareAll.DisplayLayout.UseFixedHeaders = true;
            this.gridVareAll.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridVareAll.Location = new System.Drawing.Point(16, 236);
            this.gridVareAll.Name = "gridVareAll";
            this.gridVareAll.Size = new System.Drawing.Size(290, 302);
            this.gridVareAll.TabIndex = 180;
            this.gridVareAll.Text = "ultraGrid2";
            this.gridVareAll.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridVareAll_InitializeLayout);
            this.gridVareAll.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridVareAll_DoubleClickRow);
            this.gridVareAll.Paint += new System.Windows.Forms.PaintEventHandler(this.gridVareAll_Paint);
            this.gridVareAll.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridVareAll_KeyDown);
            // 
            // buRemoveItems
            // 
            appearance14.Image = Properties.Resources.Export_L;
            appearance14.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance14.ImageBackground")));
            this.buRemoveItems.Appearance = appearance14;
            this.buRemoveItems.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.buRemoveItems.Location = new System.Drawing.Point(312, 269);
            this.buRemoveItems.Name = "buRemoveItems";
            this.buRemoveItems.Padding = new System.Drawing.Size(3, 0);
            this.buRemoveItems.ShowOutline = false;
            this.buRemoveItems.Size = new System.Drawing.Size(30, 27);
            this.buRemoveItems.TabIndex = 210;
            this.buRemoveItems.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buRemoveItems.Click += new System.EventHandler(this.buRemoveItems_Click);
            // 
            // buAddItems
            // 
            appearance15.Image = Properties.Resources.Import_R;
            appearance15.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance15.ImageBackground")));
            this.buAddItems.Appearance = appearance15;
            this.buAddItems.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.buAddItems.Location = new System.Drawing.Point(312, 236);
            this.buAddItems.Name = "buAddItems";
            this.buAddItems.Padding = new System.Drawing.Size(3, 0);
            this.buAddItems.ShowOutline = false;
            this.buAddItems.Size = new System.Drawing.Size(30, 27);
            this.buAddItems.TabIndex = 190;
            this.buAddItems.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buAddItems.Click += new System.EventHandler(this.buAddItems_Click);
            // 
            // gridVareTo
            // 
            this.gridVareTo.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridVareTo.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridVareTo.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridVareTo.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridVareTo.DisplayLayout.GroupByBox.Hidden = true;
            this.gridVareTo.DisplayLayout.MaxColScrollRegions = 1;
            this.gridVareTo.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridVareTo.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridVareTo.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridVareTo.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridVareTo.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridVareTo.DisplayLayout.Override.CellPadding = 0;
            this.gridVareTo.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridVareTo.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridVareTo.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridVareTo.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gridVareTo.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridVareTo.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridVareTo.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridVareTo.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.gridVareTo.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridVareTo.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridVareTo.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridVareTo.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridVareTo.DisplayLayout.UseFixedHeaders = true;
            this.gridVareTo.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridVareTo.Location = new System.Drawing.Point(348, 236);
            this.gridVareTo.Name = "gridVareTo";
            this.gridVareTo.Size = new System.Drawing.Size(290, 302);
            this.gridVareTo.TabIndex = 200;
            this.gridVareTo.Text = "ultraGrid1";
            this.gridVareTo.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridVareTo_InitializeLayout);
            this.gridVareTo.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridVareTo_DoubleClickRow);
            this.gridVareTo.Paint += new System.Windows.Forms.PaintEventHandler(this.gridVareTo_Paint);
            this.gridVareTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridVareTo_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(38, 136);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 13);
            this.label4.TabIndex = 640;
            this.label4.Text = "Alle vare";
            this.label4.Visible = false;
            // 
            // cbAllItems
            // 
            this.cbAllItems.Location = new System.Drawing.Point(92, 134);
            this.cbAllItems.Name = "cbAllItems";
            this.cbAllItems.Size = new System.Drawing.Size(17, 20);
            this.cbAllItems.TabIndex = 60;
            this.cbAllItems.Visible = false;
            this.cbAllItems.CheckStateChanged += new System.EventHandler(this.cbKladdeStanding_CheckStateChanged);
            // 
            // cbVarePrisGruppeFrom
            // 
            appearance16.BackColor = System.Drawing.Color.White;
            this.cbVarePrisGruppeFrom.Appearance = appearance16;
            this.cbVarePrisGruppeFrom.BackColor = System.Drawing.Color.White;
            this.cbVarePrisGruppeFrom.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cbVarePrisGruppeFrom.Enabled = false;
            this.cbVarePrisGruppeFrom.Location = new System.Drawing.Point(119, 49);
            this.cbVarePrisGruppeFrom.Name = "cbVarePrisGruppeFrom";
            this.cbVarePrisGruppeFrom.Size = new System.Drawing.Size(186, 21);
            this.cbVarePrisGruppeFrom.TabIndex = 20;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(38, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 13);
            this.label2.TabIndex = 637;
            this.label2.Text = "Fra Prisgruppe";
            // 
            // cbHandling
            // 
            appearance17.BackColor = System.Drawing.Color.White;
            this.cbHandling.Appearance = appearance17;
            this.cbHandling.BackColor = System.Drawing.Color.White;
            this.cbHandling.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cbHandling.Location = new System.Drawing.Point(409, 103);
            this.cbHandling.Name = "cbHandling";
            this.cbHandling.Size = new System.Drawing.Size(186, 21);
            this.cbHandling.TabIndex = 100;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(328, 107);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 634;
            this.label1.Text = "Handling";
            // 
            // cbMetode
            // 
            appearance18.BackColor = System.Drawing.Color.White;
            this.cbMetode.Appearance = appearance18;
            this.cbMetode.BackColor = System.Drawing.Color.White;
            this.cbMetode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cbMetode.Location = new System.Drawing.Point(119, 22);
            this.cbMetode.Name = "cbMetode";
            this.cbMetode.Size = new System.Drawing.Size(186, 21);
            this.cbMetode.TabIndex = 10;
            this.cbMetode.SelectionChangeCommitted += new System.EventHandler(this.cbMetode_SelectionChangeCommitted);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(38, 26);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 13);
            this.label5.TabIndex = 43;
            this.label5.Text = "Opdater fra";
            // 
            // cbVarePrisGruppe
            // 
            appearance19.BackColor = System.Drawing.Color.White;
            this.cbVarePrisGruppe.Appearance = appearance19;
            this.cbVarePrisGruppe.BackColor = System.Drawing.Color.White;
            this.cbVarePrisGruppe.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cbVarePrisGruppe.Enabled = false;
            this.cbVarePrisGruppe.Location = new System.Drawing.Point(409, 49);
            this.cbVarePrisGruppe.Name = "cbVarePrisGruppe";
            this.cbVarePrisGruppe.Size = new System.Drawing.Size(186, 21);
            this.cbVarePrisGruppe.TabIndex = 80;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(328, 53);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 13);
            this.label6.TabIndex = 40;
            this.label6.Text = "Til Prisgruppe";
            // 
            // ultraProgressBar1
            // 
            this.ultraProgressBar1.Location = new System.Drawing.Point(159, 302);
            this.ultraProgressBar1.Name = "ultraProgressBar1";
            this.ultraProgressBar1.Size = new System.Drawing.Size(330, 20);
            this.ultraProgressBar1.TabIndex = 647;
            this.ultraProgressBar1.Text = "[Formatted]";
            this.ultraProgressBar1.Visible = false;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MaxWidth = 1;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MinWidth = 1;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _Varekartotek_Toolbars_Dock_Area_Top
            // 
            this._Varekartotek_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Varekartotek_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Varekartotek_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._Varekartotek_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Varekartotek_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._Varekartotek_Toolbars_Dock_Area_Top.Name = "_Varekartotek_Toolbars_Dock_Area_Top";
            this._Varekartotek_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(675, 55);
            this._Varekartotek_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Varekartotek_Toolbars_Dock_Area_Bottom
            // 
            this._Varekartotek_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Varekartotek_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Varekartotek_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._Varekartotek_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Varekartotek_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._Varekartotek_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 742);
            this._Varekartotek_Toolbars_Dock_Area_Bottom.Name = "_Varekartotek_Toolbars_Dock_Area_Bottom";
            this._Varekartotek_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(675, 8);
            this._Varekartotek_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Varekartotek_Toolbars_Dock_Area_Left
            // 
            this._Varekartotek_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Varekartotek_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Varekartotek_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._Varekartotek_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Varekartotek_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._Varekartotek_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._Varekartotek_Toolbars_Dock_Area_Left.Name = "_Varekartotek_Toolbars_Dock_Area_Left";
            this._Varekartotek_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 687);
            this._Varekartotek_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Varekartotek_Toolbars_Dock_Area_Right
            // 
            this._Varekartotek_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Varekartotek_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Varekartotek_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Varekartotek_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Varekartotek_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._Varekartotek_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(667, 55);
            this._Varekartotek_Toolbars_Dock_Area_Right.Name = "_Varekartotek_Toolbars_Dock_Area_Right";
            this._Varekartotek_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 687);
            this._Varekartotek_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // VarePrisOpdatering_Fill_Panel
            // 
            this.VarePrisOpdatering_Fill_Panel.ClientArea.Controls.Add(this.tcPriceUpdate);
            this.VarePrisOpdatering_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.VarePrisOpdatering_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VarePrisOpdatering_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.VarePrisOpdatering_Fill_Panel.Name = "VarePrisOpdatering_Fill_Panel";
            this.VarePrisOpdatering_Fill_Panel.Size = new System.Drawing.Size(659, 687);
            this.VarePrisOpdatering_Fill_Panel.TabIndex = 8;
            // 
            // tcPriceUpdate
            // 
            appearance20.BackColor = System.Drawing.Color.White;
            appearance20.TextHAlignAsString = "Right";
            this.tcPriceUpdate.Appearance = appearance20;
            this.tcPriceUpdate.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcPriceUpdate.Controls.Add(this.ultraTabPageControl1);
            this.tcPriceUpdate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcPriceUpdate.Location = new System.Drawing.Point(0, 0);
            this.tcPriceUpdate.Name = "tcPriceUpdate";
            this.tcPriceUpdate.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcPriceUpdate.Size = new System.Drawing.Size(659, 687);
            this.tcPriceUpdate.TabIndex = 14;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Prisændring";
            this.tcPriceUpdate.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(655, 661);
            // 
            // VarePrisOpdatering
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(675, 750);
            this.Controls.Add(this.VarePrisOpdatering_Fill_Panel);
            this.Controls.Add(this._Varekartotek_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._Varekartotek_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._Varekartotek_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._Varekartotek_Toolbars_Dock_Area_Top);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VarePrisOpdatering";
            this.Text = "Vare Prisændring";
            this.Load += new System.EventHandler(this.VarePrisOpdatering_Load);
            this.Shown += new System.EventHandler(this.VarePrisOpdatering_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VarePrisOpdatering_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbBeregning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPlusOrMinus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbValutaTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbValutaFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseAvance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMetodeTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBelobTal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProcentTal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridVareAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridVareTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVarePrisGruppeFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbHandling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMetode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVarePrisGruppe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.VarePrisOpdatering_Fill_Panel.ClientArea.ResumeLayout(false);
            this.VarePrisOpdatering_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcPriceUpdate)).EndInit();
            this.tcPriceUpdate.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
