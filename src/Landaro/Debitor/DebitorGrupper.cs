/*
 * A Windows Forms screen for listing and maintaining debitor groups. Load reads every group into
 * one DataTable, which is held in a DataSet and set behind a BindingSource. That BindingSource
 * feeds both the grid on the list tab and the text boxes on the detail tab, so moving through the
 * grid moves the detail fields with it. The toolbar handler runs add, edit, save, cancel and
 * delete against that shared table and switches which tools are enabled, so only save and cancel
 * are on while a row is being edited. A second table of finance accounts backs the Samlekonto
 * combo, its F5 search and the label that shows the account name.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using ToolLib;

using LandaroGlobalCache = GlobalCacheAll.GlobalCache;
using menuCache = MenuToolLib.GlobalCacheMenu;
using SplashScreen;
using Landaro.Utilities;
using Landaro.Functions;

namespace Landaro.Debitor
{
    public partial class DebitorGrupper : Form
    {
        /// <summary>
        /// Replaced in Load by the table read from the database. The code below reaches it as
        /// _dsDebgrp.Tables["DEBGRP"], so the returned table must carry that name.
        /// </summary>
        private DataTable _dtDebgrp = new DataTable();
        private DataSet _dsDebgrp = new DataSet();
        /// <summary>
        /// The single source for the grid and all detail text boxes. bs.Current is the row that
        /// save and delete act on.
        /// </summary>
        private BindingSource bs = new BindingSource();

        /// <summary>
        /// Created, shown and disposed inside each F5 search in eSamlekonto_KeyDown.
        /// </summary>
        public SplashScreen.CWaitFormSmall _runWaitForm;

        /// <summary>
        /// Loaded in Load and bound to the Samlekonto combo. The F5 search reuses it and reloads it
        /// only when it has no rows.
        /// </summary>
        DataTable dt_finans = new DataTable();

        public DebitorGrupper()
        {
            // Must run before CreateTab, which works on ultraToolbarsManager1, and that manager is
            // created here.
            InitializeComponent();
            menuCache.Instance._appPath = LandaroGlobalCache.Instance._appPath;

            // LandaroGlobalCache.Instance is shared, so this prefix applies to every other user of
            // the cache as well.
            LandaroGlobalCache.Instance.LanguagePriFix = "GB";
            MenuToolLib.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
           
        }

        private void DebitorGrupper_Load(object sender, EventArgs e)
        {
            // Both rules are required-field rules. The duplicate-number check for eNr is added
            // separately in val_debitorgpr_Validating.
            val_debitorgpr.SetValidationSettings(eNr, Val_settings.condition_required(val_debitorgpr, eNr, "Gruppenr.", "Gruppenummer skal udfyldes", false));
            val_debitorgpr.SetValidationSettings(eSamlekonto, Val_settings.condition_required(val_debitorgpr, eSamlekonto, "Samlekonto.", "Samlekonto skal udfyldes", false));



            // The connection stays open for the whole load, but only get_all_debitor_groups is
            // passed db.da. The finance-account calls do not take it.
            using (Landaro.DAL.db_conn db = new Landaro.DAL.db_conn())
            {

                // Lets the form's KeyDown handler see keys before the focused control does, so the
                // general shortcuts work from any field.
                this.KeyPreview = true;
                Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Custom;

                dt_finans = Landaro.DAL.DBFinansKontiFunc.GetAllFianskontiList();
                eSamlekonto.DataSource = dt_finans;

                // Display and value are both KontoNr, so the combo's Text holds the plain account
                // number that GetFinansKontoNavn and FinansKontoFindes are given.
                eSamlekonto.DisplayMember = "KontoNr";
                eSamlekonto.ValueMember = "KontoNr";



                _dtDebgrp = Landaro.DAL.db_debitor_func.get_all_debitor_groups(db.da);
                bs.DataSource = _dtDebgrp;
                // The table is added to the DataSet and then AcceptChanges runs. This leaves the
                // loaded rows Unchanged, so only rows added or edited afterwards show up as
                // changes.
                _dsDebgrp.Tables.Add(_dtDebgrp);
                _dsDebgrp.AcceptChanges();
                // An empty data member binds the grid to the list in bs itself, so the grid and
                // the text boxes share one position.
                gridDebgrp.SetDataBinding(bs, "");

                eNr.DataBindings.Add("Text", bs, "GruppeNr");
                eNavn.DataBindings.Add("Text", bs, "Navn");
                eBemærkning.DataBindings.Add("Text", bs, "Bemærkning");
                // Binding the combo's Text to SamleFinansNr means any account number put into the
                // combo, by hand or by F5, goes to the current row.
                eSamlekonto.DataBindings.Add("Text", bs, "SamleFinansNr");


                // Shows the name for the first row's account. The label is refreshed again on
                // value change, close-up, edit and double-click.
                lSamlekonto.Text = Landaro.DAL.DBFinansKontiFunc.GetFinansKontoNavn(eSamlekonto.Text);

                // Browse state: add, edit and delete on, save and cancel off. Delete, save and
                // cancel restore this same set.
                ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                eNr.ReadOnly = true;





            }


        }

        /// <summary>
        /// Hides every column and hands each one to GridFilter.filter_values. It then unhides three
        /// columns in order: GruppeNr at position 0, Navn at 1 and SamleFinansNr at 2.
        /// </summary>
        private void gridDebgrp_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int _x;
            gridDebgrp.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridDebgrp.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            gridDebgrp.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;

            // Replaces the designer's Single selection with Extended. The delete paths still
            // require exactly one selected row.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            Infragistics.Win.UltraWinGrid.UltraGridBand band0 = e.Layout.Bands[0];
            for (int i = 0; i <= band0.Columns.Count - 1; i++)
            {
                band0.Columns[i].Hidden = true;
                GridFilter.filter_values = band0.Columns[i];
            }

            _x = 0;

            band0.Columns["GruppeNr"].Header.Caption = "Gruppe Nr.";
            band0.Columns["GruppeNr"].Width = 100;
            band0.Columns["GruppeNr"].Header.VisiblePosition = _x;
            band0.Columns["GruppeNr"].Hidden = false;
            band0.Columns["GruppeNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            _x++;

            band0.Columns["Navn"].Header.Caption = "Navn";
            band0.Columns["Navn"].Width = 350;
            band0.Columns["Navn"].Header.VisiblePosition = _x;
            band0.Columns["Navn"].Hidden = false;
            band0.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            _x++;

            band0.Columns["SamleFinansNr"].Header.Caption = "Samlekonto";
            band0.Columns["SamleFinansNr"].Width = 100;
            band0.Columns["SamleFinansNr"].Header.VisiblePosition = _x;
            band0.Columns["SamleFinansNr"].Hidden = false;
            band0.Columns["SamleFinansNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            // Both helpers run after the column setup above, so anything they set on the same
            // properties wins over the values above.
            LandaroGlobalCache.Instance.DebitorGroup_Params_Map.set_grid_settings(gridDebgrp);

            ultragrid.set_grid_override_settings(gridDebgrp, true, true, true, false);

        }

        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // A connection is opened for every tool click, though only the delete branch passes
            // dbcon.da on.
            using (Landaro.DAL.db_conn dbcon = new Landaro.DAL.db_conn())
            {
                // The key is lower-cased, so the case labels must be written in lower case.
                switch (e.Tool.Key.ToLower())
                {
                    case "exitform":
                        this.Close();
                        break;

                    case "delete":
                        Boolean _blokdelete = false;
                        // Delete proceeds only with an active row and exactly one selected row.
                        // Otherwise it goes straight to resetting the tools.
                        if (gridDebgrp.ActiveRow != null)
                            if (gridDebgrp.Selected.Rows.Count == 1)
                                _blokdelete = true;

                        if (_blokdelete)
                        {
                            // The unboxing cast needs the GruppeNr cell to hold an Int16; a value
                            // of another numeric type would throw here. Groups that still have
                            // debitors are refused with a message.
                            if (!Landaro.DAL.db_debitor_func.debitors_exist_with_debitor_group((Int16)gridDebgrp.ActiveRow.Cells["GruppeNr"].Value, dbcon.da))
                            {

                                DialogResult _del = DialogResult.No;

                                _del = MessageBox.Show("Vil du slette Gruppe Nr. ( " + gridDebgrp.ActiveRow.Cells["GruppeNr"].Value.ToString() + " ) ?", " www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                if (_del == DialogResult.Yes)
                                {


                                    DataRow _row;
                                    _row = ((DataRowView)bs.Current).Row;
                                    // The row's index in the DataSet table, found from bs.Current,
                                    // is what DoDelete is given along with the key columns
                                    // GruppeNr and Company.
                                    int _rowindex = _dsDebgrp.Tables["DEBGRP"].Rows.IndexOf(_row);

                                    // Group usage is checked again after the user confirms, just
                                    // before the database delete.
                                    if (!Landaro.DAL.db_debitor_func.debitors_exist_with_debitor_group((Int16)gridDebgrp.ActiveRow.Cells["GruppeNr"].Value, dbcon.da))
                                    {
                                        int _ret = DbFunctionsAll.DoDelete(_dsDebgrp.Tables["DEBGRP"], _rowindex, "GruppeNr|Company");

                                        // The row is removed from the local table only when
                                        // DoDelete returns 1. Any other result leaves the grid
                                        // unchanged.
                                        if (_ret == 1)
                                        {

                                            // Taken before Delete, while the active row is still
                                            // the one being deleted. Deleting index 3 activates
                                            // row 2; deleting index 0 gives -1, so no row is
                                            // activated.
                                            int _newindex = gridDebgrp.ActiveRow.Index - 1;
                                            _dsDebgrp.Tables["DEBGRP"].Rows[_rowindex].Delete();
                                            if (_newindex >= 0)
                                            {
                                                gridDebgrp.Rows[_newindex].Activate();
                                                gridDebgrp.Rows[_newindex].Selected = true;
                                            }
                                            // Commits the local Deleted state so the row leaves
                                            // the table.
                                            _dsDebgrp.AcceptChanges();
                                        }
                                    }
                                }

                            }
                            else
                            {
                                MessageBox.Show("Debitorgruppe må ikke slettes!\n\nDer findes debitorer i gruppe [ " + gridDebgrp.ActiveRow.Cells["GruppeNr"].Value.ToString() + " ]", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                        }

                        // Runs whether or not anything was deleted, and always shows the detail
                        // tab.
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                        tabControl1.SelectedIndex = 1;
                        break;


                    case "add":

                        // The handler is detached while the new row is created and focus moves, so
                        // the duplicate check does not fire during setup. It is reattached at the
                        // end of this case.
                        val_debitorgpr.Validating -= new Infragistics.Win.Misc.ValidatingHandler(val_debitorgpr_Validating);

                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                        tabControl1.SelectedIndex = 1;

                        DbFunctionsAll.SetMemGroupEnable(gbTimeSag, "enable");

                        // Starts the row with placeholder values; GruppeNr 0 is meant to be
                        // overwritten by the user. Company comes from GlobalVar.ActiveId and, with
                        // GruppeNr, forms the key pair that save and delete pass on.
                        DataRow row = _dsDebgrp.Tables["DEBGRP"].NewRow();
                        row["Company"] = GlobalVar.ActiveId;
                        row["GruppeNr"] = 0;
                        row["Navn"] = "";
                        row["Bemærkning"] = "";
                        row["SamleFinansNr"] = "";
                        _dsDebgrp.Tables["DEBGRP"].Rows.Add(row);
                        // The new row is last in the grid. Activating it moves the shared
                        // position, so the text boxes and the later save work on it.
                        gridDebgrp.Rows[gridDebgrp.Rows.Count - 1].Activate();
                        gridDebgrp.Rows[gridDebgrp.Rows.Count - 1].Selected = true;
                        gridDebgrp.Refresh();

                        // The number is editable only while adding. Edit sets eNr back to
                        // read-only, and the duplicate check skips read-only input.
                        eNr.ReadOnly = false;
                        eNr.Focus();
                        eNr.Select(0, 0);
                        val_debitorgpr.Validating += new Infragistics.Win.Misc.ValidatingHandler(val_debitorgpr_Validating);
                        break;

                    case "save":
                        Cursor.Current = Cursors.WaitCursor;
                        // Runs the required rules plus the duplicate check. Nothing below runs
                        // unless all of them pass.
                        var _validringResult = val_debitorgpr.Validate(true, true);
                        if (_validringResult.IsValid)
                        {
                            // Checked again here so that an empty collection account stops the
                            // save with its own message.
                            if (eSamlekonto.Text == "")
                                MessageBox.Show("Samlekonto skal udfyldes!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else
                            {
                                try
                                {
                                    DataRow _row;
                                    _row = ((DataRowView)bs.Current).Row;
                                    int _rowindex = _dsDebgrp.Tables["DEBGRP"].Rows.IndexOf(_row);

                                    int _newpos = bs.Position;

                                    // Saves through the shared table and BindingSource, using
                                    // GruppeNr and Company as the key. On success the tools return
                                    // to browse state and the list tab is shown.
                                    int _ret = DbFunctionsAll.DoInsertUpdateCancel("save", bs, _dsDebgrp, "DEBGRP", 0, false, "GruppeNr|Company");
                                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                                    tabControl1.SelectedIndex = 0;

                                    DbFunctionsAll.SetMemGroupEnable(gbTimeSag, "");

                                }

                                catch
                                {
                                    MessageBox.Show("Fejl i opdatering! Prøv igen","www.vendor.example",MessageBoxButtons.OK,MessageBoxIcon.Error);
                                }
                            }

                            Cursor.Current = Cursors.Default;
                        }
                        break;

                    case "edit":
                        // Unlike add, edit keeps eNr read-only. An existing group's number cannot
                        // change, and the duplicate check is skipped.
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                        DbFunctionsAll.SetMemGroupEnable(gbTimeSag, "enable");
                        tabControl1.SelectedIndex = 1;
                        lSamlekonto.Text = Landaro.DAL.DBFinansKontiFunc.GetFinansKontoNavn(eSamlekonto.Text);

                        eNavn.Focus();
                        eNavn.SelectAll();
                        eNr.ReadOnly = true;
                        break;


                    case "cancel":

                        // Hands the shared table and BindingSource to DoInsertUpdateCancel with
                        // "Cancel", using the same key columns as save. The tools then return to
                        // browse state and the list tab is shown.
                        DbFunctionsAll.DoInsertUpdateCancel("Cancel", bs, _dsDebgrp, "DEBGRP", 0, false, "GruppeNr|Company");
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                        tabControl1.SelectedIndex = 0;
                        // Re-runs the validator after the cancel, passing false where save passes
                        // (true, true).
                        val_debitorgpr.Validate(false);
                        DbFunctionsAll.SetMemGroupEnable(gbTimeSag, "");



                        break;
                }
            }
        }

        private void gridDebgrp_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            // The ActiveRow null and index -1 checks stop a double-click that does not land on a
            // data row from switching tabs.
            if ((gridDebgrp.ActiveRow != null) && (gridDebgrp.ActiveRow.Index != -1))
            {
                tabControl1.SelectedIndex = 1;
                lSamlekonto.Text = Landaro.DAL.DBFinansKontiFunc.GetFinansKontoNavn(eSamlekonto.Text);
         
            }
            
        }

        private void DebitorGrupper_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the form name and the key event to the general shortcut handler. It sees keys
            // from any field because KeyPreview is set in Load.
            shortcuts _sh = new shortcuts();
            _sh.name = this.Name;
            _sh.keys_pressed = e;
            shortcuts.run_general_shortcuts(_sh);
        }

        /// <summary>
        /// Uses the same hide-all pattern as the group grid. KontoNr and Beskrivelse must exist in
        /// dt_finans; positions start at 1, so KontoNr is 1 and Beskrivelse is 2.
        /// </summary>
        private void eSamlekonto_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int _i;
            eSamlekonto.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            eSamlekonto.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            Infragistics.Win.UltraWinGrid.UltraGridBand band0 = e.Layout.Bands[0];
            for (int i = 0; i <= band0.Columns.Count - 1; i++)
            {
                band0.Columns[i].Hidden = true;
                GridFilter.filter_values = band0.Columns[i];
            }

            _i = 1;

            band0.Columns["KontoNr"].Header.Caption = "KontoNr";
            band0.Columns["KontoNr"].Width = 60;
            band0.Columns["KontoNr"].Header.VisiblePosition = _i;
            band0.Columns["KontoNr"].Hidden = false;
            band0.Columns["KontoNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            _i++;

            band0.Columns["Beskrivelse"].Header.Caption = "Beskrivelse";
            band0.Columns["Beskrivelse"].Width = 220;
            band0.Columns["Beskrivelse"].Header.VisiblePosition = _i;
            band0.Columns["Beskrivelse"].Hidden = false;
            band0.Columns["Beskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
        }

        private void eSamlekonto_AfterCloseUp(object sender, EventArgs e)
        {
            // The label is updated only for an account that FinansKontoFindes accepts. Otherwise
            // the number is reported as not found and the label keeps its old text.
            if (!Landaro.DAL.DBFinansKontiFunc.FinansKontoFindes(eSamlekonto.Text))
                MessageBox.Show("Fejl konto : " + eSamlekonto.Text + " findes ikke !");
            else
            {
                lSamlekonto.Text = Landaro.DAL.DBFinansKontiFunc.GetFinansKontoNavn(eSamlekonto.Text);
            }

        }


        private void eSamlekonto_KeyDown(object sender, KeyEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraCombo _ed = ((Infragistics.Win.UltraWinGrid.UltraCombo)(sender));
            // The search opens only on F5 while the combo is editable.
            if ((e.KeyCode == Keys.F5) && (!_ed.ReadOnly))
            {

                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Indlæser.. [ Konti ]..", 100);
                // The account table is reloaded only when it has no rows; an already filled table
                // is reused as it is.
                if (dt_finans.Rows.Count == 0)
                    dt_finans = Landaro.DAL.DBFinansKontiFunc.GetAllFianskontiList();
                _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 100);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();


                DialogResult _result = DialogResult.None;

                // search_of_accounts returns the chosen number and reports OK or cancel through
                // _result. The text is replaced only on OK with a non-empty number. The bound
                // SamleFinansNr then takes the new text, and the ValueChanged handler refreshes
                // the label.
                string _Kontonr = F5_search.search_of_accounts(dt_finans, _ed.Text, ref _result, "KontoNr");
                if (_result == DialogResult.OK)
                {

                    if (_Kontonr != "")
                    {
                        _ed.Text = _Kontonr;

                    }
                }

            }
        }

        private void eSamlekonto_ValueChanged(object sender, EventArgs e)
        {
            // Runs on every value change, so the label follows typing, list choices, F5 results
            // and moves through the grid.
            lSamlekonto.Text = Landaro.DAL.DBFinansKontiFunc.GetFinansKontoNavn(eSamlekonto.Text);
        }

        private void gridDebgrp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {

                if ((gridDebgrp.ActiveRow != null) && (gridDebgrp.ActiveRow.Index != -1))
                {
                    // While a cell is being edited, Delete is left to the cell editor so it can
                    // remove text.
                    if ((gridDebgrp.ActiveCell != null) && (gridDebgrp.ActiveCell.IsInEditMode))
                    {
                        e.Handled = false;
                    }
                    else
                        if (gridDebgrp.ActiveRow != null)
                        {
                            if (gridDebgrp.Selected.Rows.Count == 1)
                            {
                                // With exactly one selected row the key is marked handled so the
                                // grid does not process it. No row is removed here; deletion goes
                                // only through the toolbar.
                                e.Handled = true;
                            }
                            else
                                MessageBox.Show("Den linje som skal slettes, skal være fuldt markeret!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                }

            }
        }

        private void val_debitorgpr_Validating(object sender, Infragistics.Win.Misc.ValidatingEventArgs e)
        {
            // Only eNr gets an extra check. Other controls keep the result of their required rule.
            switch (e.Control.Name)
            {
                case "eNr":
                    {
                        // The check runs only while adding, when eNr is editable, and only if the
                        // required rule already passed.
                        if (!eNr.ReadOnly)
                        {
                            if (e.IsValid)
                            {
                                using (Landaro.DAL.db_conn _dbcon = new Landaro.DAL.db_conn())
                                {

                                    int _GrpNo = 0;
                                    // If parsing fails, _GrpNo stays 0. For example, "abc" is
                                    // checked as group 0.
                                    Int32.TryParse(eNr.Text, out _GrpNo);

                                    // An existing number fails the input with a caption and a text
                                    // naming the number, so a duplicate group cannot be saved.
                                    if (Validatecontent.ValidateDebitorGroupExist(_GrpNo, _dbcon.da))
                                    {
                                        e.IsValid = false;
                                        e.ValidationSettings.NotificationSettings.Caption = "Debitor gruppe!";
                                        e.ValidationSettings.NotificationSettings.Text = "Debitor gruppenr. " + eNr.Text + " findes i forvejen, kan ikke oprettes igen!";

                                    }
                                }
                            }
                        }
                        break;
                    }
            }

        }
    }
}
