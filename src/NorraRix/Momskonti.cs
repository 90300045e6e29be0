/*
 * Maintains VAT-code records ("Momskonti") in a form that shows them as a list in one tab and as
 * detail fields in another, both bound to one BindingSource over the table loaded at startup. Load
 * fills the currency list, the account lookup table and four account combos, then binds the grid
 * and the detail editors to the same row source, so moving in the grid moves the editors. Toolbar
 * clicks drive an add/edit/save/cancel/delete cycle through the DbFunctionsAll helpers, and
 * ToolsModeAddEdit and ToolsModeBrowse switch which tools are enabled. Each account number combo
 * is paired by name with an account name combo, and the pair's selections and clearing are kept in
 * step. F5 in a combo opens an account search.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using MenuToolLib;
using GlobalCacheAll;
using ToolLib;
using SplashScreen;
using MenuClass = MenuToolLib.MenuClass;


namespace NorraRix
{
    public partial class Momskonti : System.Windows.Forms.Form
    {

        #region variables
        /// <summary>
        /// Created anew and disposed on every F5 search; it only lives for the duration of that
        /// loading step.
        /// </summary>
        public CWaitFormSmall _runWaitForm;
        /// <summary>
        /// The VAT-code table; it is both the binding source's data and a member of _ds, so edits
        /// made through bs are seen by the DataSet operations.
        /// </summary>
        private DataTable _dt = new DataTable();
        /// <summary>
        /// Holds _dt so the toolbar code can reach it by the name "KONTMOMS" and call AcceptChanges
        /// on the whole set.
        /// </summary>
        private DataSet _ds = new DataSet();
        /// <summary>
        /// Shared by the grid and every detail editor, which is what keeps the list row and the
        /// detail fields on the same record.
        /// </summary>
        private BindingSource bs = new BindingSource();
        /// <summary>
        /// Account lookup table used as the data source of all four account combos and as the input
        /// to the F5 search.
        /// </summary>
        private DataTable dt_finans = new DataTable();
        #endregion
        #region initialize

        /// <summary>
        /// The toolbar tab must be created here, before Load runs, because Load enables and
        /// disables the "add", "edit", "save", "delete" and "cancel" tools by key.
        /// </summary>
        public Momskonti()
        {
            InitializeComponent();
            // Copies the application path into the menu cache and sets the language prefix before
            // CreateTab builds the toolbar from them.
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            GlobalCache.Instance.LanguagePriFix = "GB";
            MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
        }
        private void Momskonti_Load(object sender, EventArgs e)
        {
            // With KeyPreview on, the form's KeyDown sees keys before the focused control, so the
            // general shortcuts work anywhere on the form.
            this.KeyPreview = true;
            Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Black;
            DataTable dtx = new DataTable();
            // The connection is disposed as soon as the currency list has been read; dtx stays
            // usable afterwards.
            using (db_conn conn = new Landaro.DAL.db_conn())
            {
                dtx = Landaro.DAL.db_currency_func.get_all_currency(conn.da);
            }
            // The later lookups by name require this table to be named "KONTMOMS".
            _dt = DBMomskontiFunc.GetMomskonti();
            bs.DataSource = _dt;
            _ds.Tables.Add(_dt);
            // Marks the freshly loaded rows as unchanged, so the later save and cancel calls only
            // see the user's own edits.
            _ds.AcceptChanges();
            eValuta.DataSource = dtx;
            eValuta.DisplayMember = "Valuta";
            eValuta.ValueMember = "Valuta";
            // Must be loaded before the combos are bound, because BindUltraCombo binds each combo
            // to dt_finans.
            dt_finans = DBFinansKontiFunc.GetFinansKontoList();
            BindUltraCombo(eIndgFinansKonto, "KontoNr", "KontoNr");
            BindUltraCombo(eUdgFinansKonto, "KontoNr", "KontoNr");
            // The name combos show the description but carry the account number as value, so both
            // combos of a pair represent the same account.
            BindUltraCombo(eIndgFinansNavn, "Beskrivelse", "KontoNr");
            BindUltraCombo(eUdgFinansNavn, "Beskrivelse", "KontoNr");
            // Binding the grid to bs rather than to _dt is what links the grid's active row to the
            // detail editors bound below.
            gridMomskonti.SetDataBinding(bs, "");
            eNr.DataBindings.Add("Text", bs, "Nr");
            eValuta.DataBindings.Add("Value", bs, "Valuta");
            eTekst.DataBindings.Add("Text", bs, "Tekst");
            eMomsPct.DataBindings.Add("Text", bs, "MomsPct");
            // Only the number combos are bound to the record; the name combos are not bound and
            // follow their partner through cb_RowSelected.
            eIndgFinansKonto.DataBindings.Add("Value", bs, "IndgåendeFinansNr");
            eUdgFinansKonto.DataBindings.Add("Value", bs, "UdgåendeFinansNr");

            // The starting state is the same as ToolsModeBrowse: record tools on, save and cancel
            // off, and Nr read-only.
            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
            eNr.ReadOnly = true;
        }

        /// <summary>
        /// Shows only Nr, Valuta, Tekst and MomsPct, in that order, by first hiding every column
        /// and then unhiding these four with VisiblePosition 1 to 4 taken from the counter.
        /// </summary>
        private void gridMomskonti_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int intOrder = 0;
            this.gridMomskonti.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.gridMomskonti.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;
            this.gridMomskonti.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.PlainText;
            this.gridMomskonti.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            // Clicking a cell selects the whole row, so list cells are not edited in place.
            this.gridMomskonti.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            UltraGridBand orderbandx = e.Layout.Bands[0];

            for (int i = 0; i <= orderbandx.Columns.Count - 1; i++)
            {
                orderbandx.Columns[i].Hidden = true;
                GridFilter.@default = orderbandx.Columns[i];
            }
            intOrder++;
            orderbandx.Columns["Nr"].Header.Caption = "Nr.";
            orderbandx.Columns["Nr"].Width = 60;
            orderbandx.Columns["Nr"].Header.VisiblePosition = intOrder;
            orderbandx.Columns["Nr"].Hidden = false;
            orderbandx.Columns["Nr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            intOrder++;
            orderbandx.Columns["Valuta"].Header.Caption = "Valuta";
            orderbandx.Columns["Valuta"].Width = 125;
            orderbandx.Columns["Valuta"].Header.VisiblePosition = intOrder;
            orderbandx.Columns["Valuta"].Hidden = false;
            orderbandx.Columns["Valuta"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            intOrder++;
            orderbandx.Columns["Tekst"].Header.Caption = "Tekst";
            orderbandx.Columns["Tekst"].Width = 350;
            orderbandx.Columns["Tekst"].Header.VisiblePosition = intOrder;
            orderbandx.Columns["Tekst"].Hidden = false;
            orderbandx.Columns["Tekst"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            intOrder++;
            orderbandx.Columns["MomsPct"].Header.Caption = "Moms %";
            orderbandx.Columns["MomsPct"].Width = 60;
            orderbandx.Columns["MomsPct"].Header.VisiblePosition = intOrder;
            orderbandx.Columns["MomsPct"].Hidden = false;
            orderbandx.Columns["MomsPct"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            ultragrid.set_grid_override_settings(this.gridMomskonti, true, true, true);
        }
        #endregion

        #region toolbar-functions
        /// <summary>
        /// Tool keys are lowercased before matching, so a tool's key is matched regardless of its
        /// case.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key.ToLower())
            {
                case "exitform":
                    this.Close();
                    break;

                case "delete":
                    // Deleting requires an active row and exactly one selected row; in any other
                    // case nothing is deleted and the tools are just reset to browse mode.
                    if (this.gridMomskonti.ActiveRow != null && this.gridMomskonti.Selected.Rows.Count == 1)
                    {
                        DialogResult result = MessageBox.Show("Vil du slette Momskode:(" + this.gridMomskonti.ActiveRow.Cells["Tekst"].Value.ToString() + ") NR.:(" + this.gridMomskonti.ActiveRow.Cells["Nr"].Value.ToString() + ") Valuta:(" + this.gridMomskonti.ActiveRow.Cells["Valuta"].Value.ToString() + ") ?", " www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (result == DialogResult.Yes)
                        {
                            // The row is taken from bs.Current, which follows the grid's active
                            // row because the grid is bound to bs, and its position in KONTMOMS is
                            // looked up for DoDelete.
                            DataRow row = ((DataRowView)bs.Current).Row;
                            int rowIndex = _ds.Tables["KONTMOMS"].Rows.IndexOf(row);
                            // The local row is removed only when DoDelete returns 1, with Company,
                            // Valuta and Nr given as the key columns; any other result leaves the
                            // table unchanged.
                            if (DbFunctionsAll.DoDelete(_ds.Tables["KONTMOMS"], rowIndex, "Company|Valuta|Nr") == 1)
                            {
                                // Computed before the delete while ActiveRow still points at the
                                // removed row; for example deleting the row at ListIndex 3
                                // activates row 2 afterwards, and deleting the first row gives -1,
                                // so no row is activated.
                                int previousIndex = this.gridMomskonti.ActiveRow.ListIndex - 1;
                                _ds.Tables["KONTMOMS"].Rows[rowIndex].Delete();
                                if (previousIndex >= 0)
                                {
                                    this.gridMomskonti.Rows[previousIndex].Activate();
                                    this.gridMomskonti.Rows[previousIndex].Selected = true;
                                }
                                // AcceptChanges removes the deleted row from the table for good,
                                // so a later save does not try to delete it again.
                                _ds.AcceptChanges();
                            }
                        }
                    }
                    ToolsModeBrowse();
                    break;

                case "cancel":
                    // Uses the same key columns as save and delete; the group's editors are
                    // disabled again after the call.
                    DbFunctionsAll.DoInsertUpdateCancel("Cancel", bs, _ds, "KONTMOMS", 0, false, "Company|Valuta|Nr");
                    ToolsModeBrowse();
                    DbFunctionsAll.SetMemGroupEnable(gbTimeSag, "");
                    break;

                case "add":
                    ToolsModeAddEdit();
                    // The editors are enabled with "enable" when entering add or edit, and the
                    // group is reset with an empty string when save or cancel ends the edit.
                    DbFunctionsAll.SetMemGroupEnable(gbTimeSag, "enable");
                    // Index 1 is the "Generelt" tab with the detail fields; index 0 is the list.
                    tabControl1.SelectedIndex = 1;
                    // Every column gets a non-null start value: an empty currency and account,
                    // number 0 and a VAT rate of 0.00, which the user then fills in.
                    DataRow newRow = _ds.Tables["KONTMOMS"].NewRow();
                    newRow["Company"] = GlobalVar.ActiveId;
                    newRow["Valuta"] = "";
                    newRow["Nr"] = 0;
                    newRow["Tekst"] = "";
                    newRow["MomsPct"] = 0.00m;
                    newRow["IndgåendeFinansNr"] = "";
                    newRow["UdgåendeFinansNr"] = "";
                    // The row is appended to the table, so activating the grid's last row moves bs
                    // and the detail editors onto the new record.
                    _ds.Tables["KONTMOMS"].Rows.Add(newRow);
                    this.gridMomskonti.Rows[this.gridMomskonti.Rows.Count - 1].Activate();
                    this.gridMomskonti.Rows[this.gridMomskonti.Rows.Count - 1].Selected = true;
                    this.gridMomskonti.Refresh();
                    // Nr is part of the key, so it is editable only while adding a row;
                    // ToolsModeBrowse makes it read-only again.
                    eNr.ReadOnly = false;
                    eNr.Focus();
                    eNr.Select(0, 0);
                    break;

                case "save":
                    Cursor.Current = Cursors.WaitCursor;
                    // Writes the pending insert or update through the helper, keyed on Company,
                    // Valuta and Nr, and then returns to browse mode.
                    DbFunctionsAll.DoInsertUpdateCancel("save", bs, _ds, "KONTMOMS", 0, false, "Company|Valuta|Nr");
                    ToolsModeBrowse();
                    DbFunctionsAll.SetMemGroupEnable(gbTimeSag, "");
                    break;

                case "edit":
                    ToolsModeAddEdit();
                    DbFunctionsAll.SetMemGroupEnable(gbTimeSag, "enable");
                    tabControl1.SelectedIndex = 1;
                    // Edit keeps Nr read-only and puts the cursor in the text field, so only the
                    // non-key fields are meant to change.
                    eTekst.Focus();
                    eTekst.SelectAll();
                    break;
            }
        }
        /// <summary>
        /// Add/edit mode: record-changing tools off and only save and cancel on, so a pending edit
        /// must be saved or cancelled before another starts.
        /// </summary>
        private void ToolsModeAddEdit()
        {
            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
        }
        /// <summary>
        /// Browse mode: the reverse of ToolsModeAddEdit, and it also locks Nr, which is why every
        /// path that ends an edit calls it.
        /// </summary>
        private void ToolsModeBrowse()
        {
            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
            eNr.ReadOnly = true;
        }
        #endregion

        #region public

        private void gridMomskonti_DoubleClickRow(Object sender, DoubleClickRowEventArgs e)
        {
            // Only an active row with a valid index switches to the detail tab; the detail editors
            // already follow that row through bs.
            if (this.gridMomskonti.ActiveRow != null && this.gridMomskonti.ActiveRow.Index != -1)
            {
                tabControl1.SelectedIndex = 1;
            }
        }
        /// <summary>
        /// The InitializeLayout handler is attached before SetDataBinding, so it runs when the
        /// combo is bound; all four combos share dt_finans and differ only in display and value
        /// member.
        /// </summary>
        private void BindUltraCombo(UltraCombo _cb, string _display, string _value)
        {
            _cb.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            _cb.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;
            _cb.InitializeLayout += new InitializeLayoutEventHandler(cb_InitializeLayout);
            _cb.RowSelected += new RowSelectedEventHandler(cb_RowSelected);
            _cb.Leave += new EventHandler(cb_Leave);
            _cb.SetDataBinding(dt_finans, null);
            _cb.DisplayMember = _display;
            _cb.ValueMember = _value;
        }
        /// <summary>
        /// Shows just KontoNr and Kontonavn; on the number combos this runs after the
        /// designer-attached eIndgFinansNr/eUdgFinansNr handler and so overrides its captions and
        /// widths.
        /// </summary>
        private void cb_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int intOrder = 0;
            UltraGridBand orderbandx = e.Layout.Bands[0];
            for (int i = 0; i <= orderbandx.Columns.Count - 1; i++)
            {
                orderbandx.Columns[i].Hidden = true;
                GridFilter.@default = orderbandx.Columns[i];
            }
            intOrder++;
            orderbandx.Columns["KontoNr"].Header.Caption = "Konto";
            orderbandx.Columns["KontoNr"].Width = 100;
            orderbandx.Columns["KontoNr"].Header.VisiblePosition = intOrder;
            orderbandx.Columns["KontoNr"].Hidden = false;
            orderbandx.Columns["KontoNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            orderbandx.Columns["KontoNr"].CellActivation = Activation.NoEdit;
            orderbandx.Columns["KontoNr"].SortIndicator = SortIndicator.Ascending;

            intOrder++;
            orderbandx.Columns["Beskrivelse"].Header.Caption = "Kontonavn";
            orderbandx.Columns["Beskrivelse"].Width = 250;
            orderbandx.Columns["Beskrivelse"].Header.VisiblePosition = intOrder;
            orderbandx.Columns["Beskrivelse"].Hidden = false;
            orderbandx.Columns["Beskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            orderbandx.Columns["Beskrivelse"].CellActivation = Activation.NoEdit;
            orderbandx.Columns["Beskrivelse"].SortIndicator = SortIndicator.Ascending;

            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;            

        }
        /// <summary>
        /// Finds the partner combo by swapping "Konto" and "Navn" in the sender's name, so
        /// eIndgFinansKonto pairs with eIndgFinansNavn and eUdgFinansKonto with eUdgFinansNavn;
        /// renaming a combo breaks the pairing.
        /// </summary>
        private void cb_RowSelected(object sender, RowSelectedEventArgs e)
        {
            Control ctrl = new Control();
            UltraCombo ucb = (UltraCombo)sender;
            if (ucb.Name.Contains("Konto"))
            {
                ctrl = this.gbTimeSag.Controls[ucb.Name.Replace("Konto", "Navn")];
            }
            else
            {
                ctrl = this.gbTimeSag.Controls[ucb.Name.Replace("Navn", "Konto")];
            }
            UltraCombo ucb_kto = (UltraCombo)ctrl;
            // The partner's handler is detached while its row is selected, otherwise selecting
            // there would raise RowSelected again and bounce back to this combo.
            ucb_kto.RowSelected -= new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(cb_RowSelected);
            try
            {
                // Both combos list the same dt_finans rows, so the same row index is used:
                // selecting row 4 in eUdgFinansKonto selects row 4 in eUdgFinansNavn.
                if (ucb.SelectedRow.Index > -1)
                {
                    int index = ucb.SelectedRow.Index;
                    ucb_kto.Rows[index].Activate();
                    ucb_kto.Rows[index].Selected = true;
                }
            }
            catch { }
            ucb_kto.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(cb_RowSelected);
        }
        /// <summary>
        /// Leaving a combo with empty text also clears its partner, so a number and a name from
        /// different accounts are not left side by side.
        /// </summary>
        private void cb_Leave(object sender, EventArgs e)
        {
            Control ctrl = new Control();
            UltraCombo ucb = (UltraCombo)sender;
            if (ucb.Name.Contains("Konto"))
            {
                ctrl = this.gbTimeSag.Controls[ucb.Name.Replace("Konto", "Navn")];
            }
            else
            {
                ctrl = this.gbTimeSag.Controls[ucb.Name.Replace("Navn", "Konto")];
            }
            UltraCombo ucb_kto = (UltraCombo)ctrl;
            if (ucb.Text == "")
            {
                ucb_kto.Text = "";
            }
        }
        /// <summary>
        /// Every key the form previews is passed, together with the form's name, to the shared
        /// shortcut handler.
        /// </summary>
        private void Momskonti_KeyDown(object sender, KeyEventArgs e)
        {
            shortcuts _shortcuts = new shortcuts();
            _shortcuts.name = this.Name;
            _shortcuts.keys_pressed = e;
            shortcuts.run_general_shortcuts(_shortcuts);
        }
        #endregion

        #region eIndgFinansNr
        /// <summary>
        /// Designer-attached layout handler for the incoming account number combo; BindUltraCombo
        /// adds cb_InitializeLayout later, which then overrides these column settings.
        /// </summary>
        private void eIndgFinansNr_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int intOrder = 0;
            this.eIndgFinansKonto.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.eIndgFinansKonto.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;
            this.eIndgFinansKonto.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.PlainText;
            this.eIndgFinansKonto.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            this.eIndgFinansKonto.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            UltraGridBand orderbandx = e.Layout.Bands[0];

            for (int i = 0; i <= orderbandx.Columns.Count - 1; i++)
            {
                orderbandx.Columns[i].Hidden = true;
                GridFilter.@default = orderbandx.Columns[i];
            }
            intOrder++;
            orderbandx.Columns["KontoNr"].Header.Caption = "KontoNr";
            orderbandx.Columns["KontoNr"].Width = 60;
            orderbandx.Columns["KontoNr"].Header.VisiblePosition = intOrder;
            orderbandx.Columns["KontoNr"].Hidden = false;
            orderbandx.Columns["KontoNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            intOrder++;
            orderbandx.Columns["Beskrivelse"].Header.Caption = "Beskrivelse";
            orderbandx.Columns["Beskrivelse"].Width = 150;
            orderbandx.Columns["Beskrivelse"].Header.VisiblePosition = intOrder;
            orderbandx.Columns["Beskrivelse"].Hidden = false;
            orderbandx.Columns["Beskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

        }
        #endregion

        #region eUdgFinansNr
        /// <summary>
        /// Same layout as the incoming combo, applied to the outgoing account number combo.
        /// </summary>
        private void eUdgFinansNr_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int intOrder = 0;
            this.eUdgFinansKonto.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.eUdgFinansKonto.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;
            this.eUdgFinansKonto.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.PlainText;
            this.eUdgFinansKonto.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            this.eUdgFinansKonto.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            UltraGridBand orderbandx = e.Layout.Bands[0];

            for (int i = 0; i <= orderbandx.Columns.Count - 1; i++)
            {
                orderbandx.Columns[i].Hidden = true;
                GridFilter.@default = orderbandx.Columns[i];
            }
            intOrder++;
            orderbandx.Columns["KontoNr"].Header.Caption = "KontoNr";
            orderbandx.Columns["KontoNr"].Width = 60;
            orderbandx.Columns["KontoNr"].Header.VisiblePosition = intOrder;
            orderbandx.Columns["KontoNr"].Hidden = false;
            orderbandx.Columns["KontoNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            intOrder++;
            orderbandx.Columns["Beskrivelse"].Header.Caption = "Beskrivelse";
            orderbandx.Columns["Beskrivelse"].Width = 150;
            orderbandx.Columns["Beskrivelse"].Header.VisiblePosition = intOrder;
            orderbandx.Columns["Beskrivelse"].Hidden = false;
            orderbandx.Columns["Beskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

        }
        #endregion

        #region account_KeyDown
        /// <summary>
        /// F5 search for the number combos: it does nothing while the combo is read-only, which is
        /// its designer default.
        /// </summary>
        private void account_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            UltraCombo temp_account = (UltraCombo)sender;
            if (e.KeyCode == Keys.F5 && !temp_account.ReadOnly)
            {
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Indlæser.. [ Konti ]..", 100);
                // The full account list is fetched only when dt_finans has no rows, otherwise the
                // already loaded list is searched.
                if (dt_finans.Rows.Count == 0) dt_finans = DBFinansKontiFunc.GetAllFianskonti();
                _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 100);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                DialogResult _interrupt = new DialogResult();
                // Searches on KontoNr starting from the combo's current text; the result is
                // applied only if the dialog ends with OK and returns a non-empty value.
                string temp_str = F5_search.search_of_accounts(dt_finans, temp_account.Text, ref _interrupt, "KontoNr");
                if (_interrupt == DialogResult.OK)
                {
                    if (temp_str != "") temp_account.Text = temp_str;
                }
            }
        }
        #endregion

        #region account_text_KeyDown
        /// <summary>
        /// The same F5 search for the name combos, except that it searches the Beskrivelse column
        /// instead of KontoNr.
        /// </summary>
        private void account_text_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            UltraCombo temp_account = (UltraCombo)sender;
            if (e.KeyCode == Keys.F5 && !temp_account.ReadOnly)
            {
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Indlæser.. [ Konti ]..", 100);
                if (dt_finans.Rows.Count == 0) dt_finans = DBFinansKontiFunc.GetAllFianskonti();
                _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 100);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                DialogResult _interrupt = new DialogResult();
                string temp_str = F5_search.search_of_accounts(dt_finans, temp_account.Text, ref _interrupt, "Beskrivelse");
                if (_interrupt == DialogResult.OK)
                {
                    if (temp_str != "") temp_account.Text = temp_str;
                }
            }
        }
        #endregion

    }
}
