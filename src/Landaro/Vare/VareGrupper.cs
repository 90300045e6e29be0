/*
 * Maintains item groups in a form. The groups load into a DataTable behind one BindingSource,
 * which feeds both the grid and the detail fields, so the grid's current row is the record the
 * fields show. Seven pairs of account combos, one showing the account number and one the
 * description, all bind to a single accounts table. They are kept in step by finding each combo's
 * partner through its name. Three static checks ask the data layer whether a group id is
 * referenced elsewhere, and return false when it is or when the query fails.
 */
#region Using directives

using SplashScreen;

using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;


using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;

using Landaro.Utilities;
using Landaro.Functions;
using Landaro.DAL;

using ExDataLib;

using MenuToolLib;
using ToolLib;

using GlobalFormLib;

using GlobalCacheAll;

using Val_settings = Landaro.Functions.Val_settings;

using System.Data.Linq;
using System.Linq;

using Microsoft.VisualBasic;

using Landaro.Parameters;
using Landaro.BusinessLogic;

#endregion

namespace Landaro.Vare
{
    public partial class VareGrupper : System.Windows.Forms.Form 
    {
        public SplashScreen.CWaitFormSmall _runWaitForm;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridVaregrp;
        private Infragistics.Win.Misc.UltraGroupBox gbVareGruppe;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Varekartotek_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Varekartotek_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Varekartotek_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Varekartotek_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcVareGruppe;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private UltraTextEditor eBemærkning;
        private UltraTextEditor eNavn;
        private UltraTextEditor eNr;
        private Infragistics.Win.Misc.UltraValidator ValidatorVareGruppe;
        private UltraCombo cbVaerdiAfgangNavn;
        private UltraLabel ultraLabel2;
        private UltraCombo cbVaerdiAfgangKonto;
        private UltraCombo cbForbrugNavn;
        private UltraLabel lKasse;
        private UltraCombo cbForbrugKonto;
        private UltraCombo cbKobNavn;
        private UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbKobKonto;
        private UltraCombo cbOmsaetningNavn;
        private UltraLabel ultraLabel3;
        private UltraCombo cbOmsaetningKonto;
        private UltraCombo cbVaerdiTilgangNavn;
        private UltraLabel ultraLabel1;
        private UltraCombo cbVaerdiTilgangKonto;
        private UltraCombo cbRegVaerdiTilgangNavn;
        private UltraLabel ultraLabel5;
        private UltraCombo cbRegVaerdiAfgangKonto;
        private UltraCombo cbRegVaerdiAfgangNavn;
        private UltraLabel ultraLabel6;
        private UltraCombo cbRegVaerdiTilgangKonto;
        private Label label3;
        private UltraNumericEditor tbAvance;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ToolTips;

        /// <summary>
        /// The constructor must run InitializeComponent first, so that ultraToolbarsManager1 exists
        /// before CreateTab builds the toolbar tab keyed by the form's Name.
        /// </summary>
        public VareGrupper()
        {
            InitializeComponent();
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            // The app path and language prefix are set on the caches before CreateTab runs, so
            // anything read during tab creation sees these values.
            GlobalCache.Instance.LanguagePriFix = "GB";
            MenuToolLib.MenuClass.CreateTab(this.Name,ultraToolbarsManager1);
        }

        #region Indstillinger

        /// <summary>
        /// ****************************************************
        /// Happens when the form loads
        /// ****************************************************
        /// </summary>
        private void VareGrupper_Load(object sender, System.EventArgs e)
        {
            #region Validation Settings

            ValidatorVareGruppe.SetValidationSettings(eNr, Val_settings.condition_required(ValidatorVareGruppe, eNr, "Gruppe nr.", "Gruppe nr. skal udfyldes", true));

            #endregion

            // With KeyPreview on, the form receives key events before the focused control does.
            KeyPreview = true;
            Office2007ColorTable.ColorScheme = Office2007ColorScheme.Silver;

            // The accounts must be loaded before any BindUltraCombo call, because each call binds
            // its combo to whatever _dtKonti holds at that moment.
            _dtKonti = DBFinansKontiFunc.GetAllFianskontiList();
            // Number combos display KontoNr and use it as value.
            BindUltraCombo(cbForbrugKonto, "KontoNr", "KontoNr");
            BindUltraCombo(cbVaerdiAfgangKonto, "KontoNr", "KontoNr");
            BindUltraCombo(cbVaerdiTilgangKonto, "KontoNr", "KontoNr");
            BindUltraCombo(cbOmsaetningKonto, "KontoNr", "KontoNr");
            BindUltraCombo(cbKobKonto, "KontoNr", "KontoNr");
            BindUltraCombo(cbRegVaerdiAfgangKonto, "KontoNr", "KontoNr");
            BindUltraCombo(cbRegVaerdiTilgangKonto, "KontoNr", "KontoNr");

            // Name combos display Beskrivelse but still use KontoNr as value. Both combos in a
            // pair therefore carry the same value and can bind to the same group column.
            BindUltraCombo(cbForbrugNavn, "Beskrivelse", "KontoNr");
            BindUltraCombo(cbVaerdiAfgangNavn, "Beskrivelse", "KontoNr");
            BindUltraCombo(cbVaerdiTilgangNavn, "Beskrivelse", "KontoNr");
            BindUltraCombo(cbOmsaetningNavn, "Beskrivelse", "KontoNr");
            BindUltraCombo(cbKobNavn, "Beskrivelse", "KontoNr");
            BindUltraCombo(cbRegVaerdiAfgangNavn, "Beskrivelse", "KontoNr");
            BindUltraCombo(cbRegVaerdiTilgangNavn, "Beskrivelse", "KontoNr");

            // Get data
            _dtVaregrp = DBVaregrupperFunc.GetAllVaregrupper();
            // The grid and all editors share bs, so selecting a grid row moves bs.Position and
            // refreshes every bound field together.
            bs.DataSource = _dtVaregrp;
            // DataSet.Tables.Add throws if the table already belongs to another DataSet, so
            // _dtVaregrp must be a table not yet owned elsewhere.
            _dsVaregrp.Tables.Add(_dtVaregrp);
            // AcceptChanges marks the freshly loaded rows Unchanged, so row states afterwards
            // reflect only user edits.
            _dsVaregrp.AcceptChanges();
            gridVaregrp.SetDataBinding(bs, "");


            // Bind til felter
            eNr.DataBindings.Add("Text", bs, "GruppeNr");
            // Text bindings follow bs's current row, like eNr above.
            eNavn.DataBindings.Add("Text", bs, "Navn");
            eBemærkning.DataBindings.Add("Text", bs, "Bemærkning");

            // Each group column is bound to two combos. For example, a row whose
            // VareForbrugFinansNr is 1000 makes cbForbrugKonto show 1000 and cbForbrugNavn show
            // that account's Beskrivelse.
            cbForbrugKonto.DataBindings.Add("Value", bs, "VareForbrugFinansNr");
            cbVaerdiAfgangKonto.DataBindings.Add("Value", bs, "LagerFinansNrAfgang");
            cbVaerdiTilgangKonto.DataBindings.Add("Value", bs, "LagerFinansNrTilgang");
            cbOmsaetningKonto.DataBindings.Add("Value", bs, "VareSalgFinansNr");
            cbKobKonto.DataBindings.Add("Value", bs, "VareKobFinansNr");
            cbRegVaerdiAfgangKonto.DataBindings.Add("Value", bs, "LagRegFinansNrAfgang");
            cbRegVaerdiTilgangKonto.DataBindings.Add("Value", bs, "LagRegFinansNrTilgang");

            cbForbrugNavn.DataBindings.Add("Value", bs, "VareForbrugFinansNr");
            cbVaerdiAfgangNavn.DataBindings.Add("Value", bs, "LagerFinansNrAfgang");
            cbVaerdiTilgangNavn.DataBindings.Add("Value", bs, "LagerFinansNrTilgang");
            cbOmsaetningNavn.DataBindings.Add("Value", bs, "VareSalgFinansNr");
            cbKobNavn.DataBindings.Add("Value", bs, "VareKobFinansNr");
            cbRegVaerdiAfgangNavn.DataBindings.Add("Value", bs, "LagRegFinansNrAfgang");
            cbRegVaerdiTilgangNavn.DataBindings.Add("Value", bs, "LagRegFinansNrTilgang");

            // The margin editor binds its numeric Value to the Avance column of the current group.
            tbAvance.DataBindings.Add("Value", bs, "Avance");
           
            // This is the starting browse state: add, edit and delete are enabled, while save and
            // cancel stay disabled.
            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;

            // The group number starts read-only even though it is bound and validated as required.
            eNr.ReadOnly = true;

        }


        /// <summary>
        /// Prepares one account combo and attaches three handlers shared by every combo. Calling it
        /// twice on the same combo would attach each handler twice.
        /// </summary>
        private void BindUltraCombo(UltraCombo _cb, string _display, string _value)
        {
            _cb.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            _cb.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            // The handlers are attached before SetDataBinding, so cb_InitializeLayout already runs
            // for the layout that the binding creates.
            _cb.InitializeLayout += new InitializeLayoutEventHandler(cb_InitializeLayout);              // Header
            _cb.RowSelected += new RowSelectedEventHandler(cb_RowSelected);
            _cb.Leave += new EventHandler(cb_Leave);

            // All 14 combos bind to the same _dtKonti instance. Row index n therefore holds the
            // same account in every combo, which cb_RowSelected depends on.
            _cb.SetDataBinding(_dtKonti, null);

            _cb.DisplayMember = _display;
            _cb.ValueMember = _value;
        }

        /// <summary>
        /// Mirrors a selection onto the partner combo by row index, so picking a number also
        /// selects its description and the reverse.
        /// </summary>
        private void cb_RowSelected(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e)
        {
            System.Windows.Forms.Control _c = new Control();

            UltraCombo _cb = (UltraCombo)sender;
            // Find opposite combo;
            if (_cb.Name.Contains("Konto"))
            {
                // The partner is found by swapping "Konto" and "Navn" in the name, e.g. cbKobKonto
                // becomes cbKobNavn. Both must be direct children of gbVareGruppe, otherwise the
                // lookup yields null and the handler throws.
                _c = this.gbVareGruppe.Controls[_cb.Name.Replace("Konto", "Navn")];
            }
            else
            {
                _c = this.gbVareGruppe.Controls[_cb.Name.Replace("Navn", "Konto")];
            }

            UltraCombo _target = (UltraCombo)_c;

            // The handler is removed from the partner while its row is selected programmatically,
            // so the partner's RowSelected does not call back into this method and bounce the
            // selection between the two. It is re-attached right after.
            _target.RowSelected -= new RowSelectedEventHandler(cb_RowSelected);

            // The index copy assumes both combos list the same rows in the same order. The empty
            // catch absorbs cases such as a null SelectedRow when the selection is cleared.
            try { if (_cb.SelectedRow.Index > -1) { int _idx = _cb.SelectedRow.Index; _target.Rows[_idx].Activate(); _target.Rows[_idx].Selected = true; } }
            catch { }

            _target.RowSelected += new RowSelectedEventHandler(cb_RowSelected);
        }

        /// <summary>
        /// Clears the partner when the user leaves a combo with empty text, so a pair never shows
        /// half an account. Non-empty text is not copied across.
        /// </summary>
        private void cb_Leave(object sender, EventArgs e)
        {
            System.Windows.Forms.Control _c = new Control();

            UltraCombo _cb = (UltraCombo)sender;
            // Find opposite combo;
            if (_cb.Name.Contains("Konto"))
            {
                _c = this.gbVareGruppe.Controls[_cb.Name.Replace("Konto", "Navn")];
            }
            else
            {
                // Uses the same name-swap lookup as cb_RowSelected.
                _c = this.gbVareGruppe.Controls[_cb.Name.Replace("Navn", "Konto")];
            }

            UltraCombo _target = (UltraCombo)_c;

            if (_cb.Text == "") { _target.Text = ""; }
        }

        /// <summary>
        /// Lays out the drop-down for every account combo: it hides every column of the accounts
        /// table, then shows only KontoNr and Beskrivelse, at visible positions 1 and 2.
        /// </summary>
        private void cb_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

            int i = 0;
            UltraGridBand band0 = e.Layout.Bands[0];
            for (int x = 0; x <= band0.Columns.Count - 1; x++)
            {
                band0.Columns[x].Hidden = true;
                GridFilter.@default = band0.Columns[x];
            }
            i += 1;
            band0.Columns["KontoNr"].Header.Caption = "Konto";
            band0.Columns["KontoNr"].Width = 100;
            band0.Columns["KontoNr"].Header.VisiblePosition = i;
            band0.Columns["KontoNr"].Hidden = false;
            band0.Columns["KontoNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // ActivateOnly lets the cell be activated but not edited, so the drop-down cannot
            // change account data.
            band0.Columns["KontoNr"].CellActivation = Activation.ActivateOnly;
            band0.Columns["KontoNr"].SortIndicator = SortIndicator.Ascending;

            i += 1;
            band0.Columns["Beskrivelse"].Header.Caption = "Kontonavn";
            band0.Columns["Beskrivelse"].Width = 250;
            band0.Columns["Beskrivelse"].Header.VisiblePosition = i;
            band0.Columns["Beskrivelse"].Hidden = false;
            band0.Columns["Beskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band0.Columns["Beskrivelse"].CellActivation = Activation.ActivateOnly;
            band0.Columns["Beskrivelse"].SortIndicator = SortIndicator.Ascending;

            // Clicking anywhere selects the whole row, and Extended selection allows more than one
            // row.
            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// This same instance is placed in _dsVaregrp and in bs, so edits through the grid or the
        /// fields land in one table.
        /// </summary>
        private System.Data.DataTable _dtVaregrp = new System.Data.DataTable();
        private System.Data.DataSet _dsVaregrp = new System.Data.DataSet();
        private BindingSource bs = new BindingSource();
        /// <summary>
        /// Filled in VareGrupper_Load and shared by all account combos.
        /// </summary>
        private System.Data.DataTable _dtKonti = new System.Data.DataTable();

        /// <summary>
        /// Applies the same hide-all-then-show pattern to the group grid: only GruppeNr,
        /// right-aligned, and Navn, left-aligned, stay visible, in that order.
        /// </summary>
        private void gridVaregrp_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int i = 0;
            gridVaregrp.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridVaregrp.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            gridVaregrp.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.PlainText;

            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            UltraGridBand band0 = e.Layout.Bands[0];
            for (int x = 0; x <= band0.Columns.Count - 1; x++)
            {
                band0.Columns[x].Hidden = true;
                GridFilter.@default = band0.Columns[x];
            }
            i += 1;
            band0.Columns["GruppeNr"].Header.Caption = "Gruppe Nr.";
            band0.Columns["GruppeNr"].Width = 125;
            band0.Columns["GruppeNr"].Header.VisiblePosition = i;
            band0.Columns["GruppeNr"].Hidden = false;
            band0.Columns["GruppeNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            i += 1;
            band0.Columns["Navn"].Header.Caption = "Navn";
            band0.Columns["Navn"].Width = 350;
            band0.Columns["Navn"].Header.VisiblePosition = i;
            band0.Columns["Navn"].Hidden = false;
            band0.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            ultragrid.set_grid_override_settings(gridVaregrp, true, true, true);
        }

        #region Functions

        /// <summary>
        /// kontrollerer om gruppen allerede eksisterer i debitorkartotek,
        /// hvis den gør skal bruger ikke kunne slette. Gruppen er derfor "sat fast"
        /// </summary>
        /// <returns></returns>
        private static bool VareGruppe_I_DebitorGruppe(int _gruppeId)
        {
            // Returns true only when the query returns zero rows for the group id. Existing rows
            // or an exception both give false, so a failed lookup reads the same as "in use".
            bool _OK = true;

            try
            {

                DataTable _dtGruppe = DBVaregrupperFunc.GetKONTSALEByGruppeId(_gruppeId);
                if (_dtGruppe.Rows.Count > 0)
                {
                    _OK = false;
                }
                else
                {
                    _OK = true;
                }
            }
            catch
            {
                _OK = false;
            }

            return _OK;
        }

        /// <summary>
        /// kontrollerer om gruppen allerede eksisterer i kreditorkartotek,
        /// hvis den gør skal bruger ikke kunne slette. Gruppen er derfor "sat fast"
        /// </summary>
        /// <returns></returns>
        private static bool VareGruppe_I_KreditorGruppe(int _gruppeId)
        {
            // Works like the sales check, but against the purchase query GetKONTBUYByGruppeId. Any
            // rows or an error give false.
            bool _OK = true;

            try
            {

                DataTable _dtGruppe = DBVaregrupperFunc.GetKONTBUYByGruppeId(_gruppeId);
                if (_dtGruppe.Rows.Count > 0)
                {
                    _OK = false;
                }
                else
                {
                    _OK = true;
                }
            }
            catch
            {
                _OK = false;
            }

            return _OK;
        }
        
        
        /// <summary>
        /// kontrollerer om gruppen allerede eksisterer i varekartotek,
        /// hvis den gør skal bruger ikke kunne slette. Gruppen er derfor "sat fast"
        /// </summary>
        /// <returns></returns>
        private static bool VareGruppe_I_Varekartotek(int _gruppeId)
        {
            // Works like the sales check, but against the items returned by GetVareByGruppeId. The
            // result is true only when no item uses the group and the query succeeded.
            bool _OK = true;

            try
            {

                DataTable _dtGruppe = DBVaregrupperFunc.GetVareByGruppeId(_gruppeId);
                if (_dtGruppe.Rows.Count > 0)
                {
                    _OK = false;
                }
                else
                {
                    _OK = true;
                }
            }
            catch
            {
                _OK = false;
            }

            return _OK;
        }

        #endregion

        #endregion

        private IContainer components = null;
        
        private bool _validateStatus = true;

    }
}
