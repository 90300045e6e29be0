/*
 * Lets the user keep a list of value-to-action rules for one import column, held as rows of the
 * public _dtAction with the columns ActionColumn, ActionType and ActionValue. Before the form
 * loads, the caller sets _dtAction and _collumnAction. Load wraps the table in a DataSet and
 * BindingSource, so the grid and the three editors all follow the same current row. Toolbar clicks
 * switch between browsing and editing by toggling tools, the grid and the field group. Save and
 * cancel commit or roll back the in-memory rows; saveandclose commits and returns OK to the
 * caller.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using MenuToolLib;
using ToolLib;
using Landaro.Utilities;

namespace Landaro.GemDocuments
{
    public partial class GemImportActionColumn : System.Windows.Forms.Form
    {
        /// <summary>
        /// InitializeComponent must run first because CreateTab fills ultraToolbarsManager1, keyed
        /// by this form's Name. The language prefix is written to the shared global cache, so it
        /// affects everything else that reads it.
        /// </summary>
        public GemImportActionColumn()
        {
            InitializeComponent();
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            MenuToolLib.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
        }
        private void GemImportActionColumn_Load(object sender, System.EventArgs e)
        {
            // With KeyPreview on, the form's KeyDown sees keys before the focused control does, so
            // the shared shortcuts work anywhere on the form.
            KeyPreview = true;
            Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Custom;

            // The combo lists the ImportActionTypes members, showing Description and storing ID.
            // Selecting index 0 assumes the enum has at least one member.
            this._dtImportAction = SystemEnums.EnumToDataTable(this._importAction.GetType());
            this.cbAction.DataSource = this._dtImportAction;
            this.cbAction.DisplayMember = "Description";
            this.cbAction.ValueMember = "ID";
            this.cbAction.SelectedIndex = 0;

            // These replace the field initializers' instances. _dtAction can belong to only one
            // DataSet, so this Load path runs once per form.
            _dsAction = new DataSet();
            _bsAction = new BindingSource();
            this.gridAction.DataSource = null;
                

            this._dsAction.Tables.Add(this._dtAction);

            this._bsAction.DataSource = this._dsAction;
            // The caller's table must be named ActionSettingTable, or this DataMember and the
            // later Tables lookups do not resolve.
            this._bsAction.DataMember = "ActionSettingTable";

            tbColumnName.DataBindings.Add("Text", this._bsAction, "ActionColumn");
            tbActionValue.DataBindings.Add("Text", this._bsAction, "ActionValue");
            // The combo's Value holds the numeric ActionType ID, not the description shown.
            cbAction.DataBindings.Add("Value", this._bsAction, "ActionType");

            this.gridAction.SetDataBinding(this._bsAction, "");


            // With no rows, edit and delete are turned off because there is no current row to act
            // on.
            if (this.gridAction.Rows.Count == 0)
            {
                this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                this.ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
            }


        }
        private void GemImportActionColumn_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

            // The keystroke and the form name are handed to the general shortcut handler, which
            // decides what to do.
            shortcuts _short = new shortcuts();
            _short.name = this.Name;
            _short.keys_pressed = e;
            shortcuts.run_general_shortcuts(_short);

        }
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Tool keys are lowercased, so the cases below match regardless of how the keys are
            // cased.
            switch (e.Tool.Key.ToLower())
            {
                case "add":
                    {

                        // The new row takes the column name from _collumnAction, action type 0 and
                        // an empty value. It is appended, and the grid's last row is activated so
                        // the bound editors move onto it.
                        DataRow dRow = this._dsAction.Tables["ActionSettingTable"].NewRow();
                        dRow["ActionColumn"] = this._collumnAction;
                        dRow["ActionType"] = 0;
                        dRow["ActionValue"] = "";
                        this._dsAction.Tables["ActionSettingTable"].Rows.Add(dRow);
                        this.gridAction.Rows[this.gridAction.Rows.Count - 1].Activate();
                        this.gridAction.Rows[this.gridAction.Rows.Count - 1].Selected = true;
                        this.gridAction.Refresh();

                        try
                        {
                            // Editing mode: only save and cancel stay usable until one of them is
                            // clicked.
                            this.ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                            this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                            this.ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                            this.ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                            this.ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                        }
                        catch { }
                        
                        // The grid is disabled so the current row cannot change mid-edit. The
                        // column name stays read-only because it always comes from _collumnAction.
                        this.gridAction.Enabled = false;
                        DbFunctionsAll.SetMemGroupEnable(this.gbFelter, "enable");
                        this.tbColumnName.ReadOnly = true;
                        this.tbActionValue.Focus();
                        this.tbActionValue.Select(0, 0);
                    }
                    break;

                // Edit works on the row that is already current, with the same mode switch as add
                // but no new row.
                case "edit":
                    {

                        try
                        {
                            this.ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                            this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                            this.ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                            this.ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                            this.ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                        }
                        catch (Exception ex)
                        {
                            // The second argument is the current time as text, with '/' and spaces
                            // turned into '_' and ':' removed.
                            Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), @"GemImportActionColumn.cs ultraToolbarsManager1_ToolClick (#edit)", ex);
                        }
                        this.gridAction.Enabled = false;
                        DbFunctionsAll.SetMemGroupEnable(this.gbFelter, "enable");
                        this.tbColumnName.ReadOnly = true;
                        this.tbActionValue.Focus();
                        this.tbActionValue.Select(0, 0);
                    }
                    break;

                case "save":
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        // EndEdit pushes pending editor text into the row before AcceptChanges.
                        // AcceptChanges then commits every row, so a later cancel cannot undo
                        // these edits. Nothing here writes outside the in-memory table.
                        this._bsAction.EndEdit();
                        this._dsAction.AcceptChanges();


                        try
                        {
                            this.ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                            this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                            this.ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                            this.ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                            this.ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                        }
                        catch (Exception ex)
                        {
                            Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), @"GemImportActionColumn.cs ultraToolbarsManager1_ToolClick (#save)", ex);
                        }
                        this.gridAction.Enabled = true;
                        // The empty argument takes the field group out of the editing state set by
                        // add and edit.
                        DbFunctionsAll.SetMemGroupEnable(this.gbFelter, "");
                        Cursor.Current = Cursors.Default;
                    }
                    break;

                case "cancel":
                    {
                        // EndEdit closes the pending edit first. RejectChanges then returns every
                        // row to its last accepted state, which drops a row added since the last
                        // save.
                        this._bsAction.EndEdit();
                        this._dsAction.RejectChanges();


                        try
                        {
                            this.ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                            this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                            this.ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                            this.ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                            this.ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                        }
                        catch (Exception ex)
                        {
                            Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), @"GemImportActionColumn.cs ultraToolbarsManager1_ToolClick (#cancel)", ex);
                        }
                        this.gridAction.Enabled = true;
                        DbFunctionsAll.SetMemGroupEnable(this.gbFelter, "");
                    }
                    break;

                case "delete":
                    break;

                case "saveandclose":
                    // EndEdit and AcceptChanges commit the edits, and OK is returned. When the
                    // form is shown with ShowDialog, setting DialogResult closes it, and the
                    // caller can read the committed _dtAction.
                    this._bsAction.EndEdit();
                    this._dsAction.AcceptChanges();

                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    break;

                case "exitform":
                    // Closes without committing. A dialog closed this way reports Cancel.
                    Close();
                    break;
            }
        }
        /// <summary>
        /// Hides every bound column and clears its filter. It then shows an unbound description
        /// column at position 1 and ActionValue at position 2, both read-only, so the numeric
        /// ActionType never appears.
        /// </summary>
        private void gridAction_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int _VisiblePosition = 0;

            this.gridAction.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridAction.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;

            Infragistics.Win.UltraWinGrid.UltraGridBand _Band = e.Layout.Bands[0];
            int _B = 0;
            // The loop runs before ActionTypeText is added, so only the bound columns are hidden.
            while (_B <= _Band.Columns.Count - 1)
            {
                _Band.Columns[_B].Hidden = true;
                Landaro.Utilities.GridFilter.clear_grid_col_filter(_Band.Columns[_B]);
                _B += 1;

            }

            _VisiblePosition += 1;
            _Band.Columns.Add("ActionTypeText");
            _Band.Columns["ActionTypeText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            _Band.Columns["ActionTypeText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            _Band.Columns["ActionTypeText"].DataType = typeof(string);
            _Band.Columns["ActionTypeText"].Hidden = false;
            _Band.Columns["ActionTypeText"].Header.VisiblePosition = _VisiblePosition;
            _Band.Columns["ActionTypeText"].Header.Caption = "ActionType";
            _Band.Columns["ActionTypeText"].Width = 200;
            _Band.Columns["ActionTypeText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            _Band.Columns["ActionTypeText"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            _VisiblePosition += 1;
            _Band.Columns["ActionValue"].Header.Caption = "Værdi";
            _Band.Columns["ActionValue"].Width = 100;
            _Band.Columns["ActionValue"].Header.VisiblePosition = _VisiblePosition;
            _Band.Columns["ActionValue"].Hidden = false;
            _Band.Columns["ActionValue"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            _Band.Columns["ActionValue"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            _Band.Columns["ActionValue"].TabStop = false;




            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;


            // The shared override settings are applied last, so they take precedence where they
            // overlap the settings above.
            Functions.ultragrid.set_grid_override_settings(gridAction);

        }
        /// <summary>
        /// Fills the unbound ActionTypeText cell for each row the grid initializes. The stored
        /// ActionType is turned into text, parsed as an int, cast to the enum, and its description
        /// is shown. For example, a row created by add has ActionType 0, so it shows the
        /// description of the enum member whose value is 0.
        /// </summary>
        private void gridAction_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            if (e.Row.Cells["ActionType"].Value != null)
            {
                Landaro.Utilities.ImportActionTypes _thisActionType = (Landaro.Utilities.ImportActionTypes)int.Parse(e.Row.Cells["ActionType"].Value.ToString());
                e.Row.Cells["ActionTypeText"].Value = SystemEnums.GetDescription(_thisActionType).ToString();
            }

        }


    }
}
