/*
 * Shows the records of the table named ProjArter in a grid on the "Liste" tab, and shows the
 * current record's name and type in read-only editors on the "Generelt" tab. The grid and both
 * editors share one BindingSource over one DataSet, so moving to a grid row also moves the editors
 * to that row. Load fetches the table, binds the grid and the editors, and fills the type combo
 * from the ProjArt_Types enum. Toolbar clicks drive an add/edit then save/cancel cycle, plus a
 * confirmed delete. InitializeRow fills a display-only Type_text column from each row's numeric
 * type.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace Landaro.Opgaver
{
    public partial class ProjArter : Form
    {
        /// <summary>
        /// The single currency source behind the grid and both editors; its Position and Current
        /// decide which row the editors show and which row delete acts on.
        /// </summary>
        private System.Windows.Forms.BindingSource _bsArter = new System.Windows.Forms.BindingSource();
        /// <summary>
        /// Replaced in Load by the table from GetAll_Arter; the empty table created here is never
        /// added to the DataSet.
        /// </summary>
        private System.Data.DataTable _dtArter = new System.Data.DataTable();
        /// <summary>
        /// Holds the loaded table; because DataMember is "ProjArter", the table returned by
        /// GetAll_Arter must carry that name.
        /// </summary>
        public System.Data.DataSet _dsArter = new System.Data.DataSet();

        /// <summary>
        /// Built from the enum type and bound to the combo, which reads its "ID" column as the
        /// value and its "Description" column as the text.
        /// </summary>
        private System.Data.DataTable _dtProjType = new System.Data.DataTable();
        
        /// <summary>
        /// Only its runtime type is used, to pass the enum type to EnumToDataTable.
        /// </summary>
        global::Landaro.Utilities.ProjArt_Types _ProjArtTypes = 0;

        public ProjArter()
        {
            // Must run before CreateTab, because InitializeComponent is what creates
            // ultraToolbarsManager1.
            InitializeComponent();

            // Copies the shared application path into the menu cache and sets the language prefix
            // to "GB" before the ribbon tab for this form's Name is built.
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            MenuToolLib.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
        }

        private void ProjArter_Load(object sender, EventArgs e)
        {
            // Lets the form's KeyDown handler see keys before the focused child control handles
            // them.
            KeyPreview = true;
            _dtArter = Landaro.DAL.DBProjbilagFunc.GetAll_Arter();
            // The table must be in the DataSet before DataMember is set, or the binding source
            // cannot resolve "ProjArter".
            _dsArter.Tables.Add(_dtArter);

            _bsArter.DataSource = _dsArter;
            _bsArter.DataMember = "ProjArter";
            gridProjArter.SetDataBinding(_bsArter, "");
            _dtProjType = global::Landaro.Utilities.SystemEnums.EnumToDataTable(_ProjArtTypes.GetType());

            cbProjArtTypes.DataSource = _dtProjType;
            cbProjArtTypes.DisplayMember = "Description";
            cbProjArtTypes.ValueMember = "ID";
            // This default is overwritten by BindingArter, whose ReadValue pushes the current
            // row's type into the combo.
            cbProjArtTypes.SelectedIndex = 0;
            BindingArter();
        }

        private void ProjArter_KeyDown(object sender, KeyEventArgs e)
        {
            // Hands the form name and the pressed keys to the shared shortcut runner; with
            // KeyPreview on, this runs for keys pressed in any control on the form.
            global::Landaro.Utilities.shortcuts _frm = new global::Landaro.Utilities.shortcuts();
            _frm.name = this.Name;
            _frm.keys_pressed = e;
            global::Landaro.Utilities.shortcuts.run_general_shortcuts(_frm);
        }

        /// <summary>
        /// Binds the name editor's text and the combo's Value to the "name" and "type" columns of
        /// the current row; it must run only once, because adding a second binding for the same
        /// property throws.
        /// </summary>
        void BindingArter()
        {
            tb_text.DataBindings.Add("text", _bsArter, "name").ReadValue();
            cbProjArtTypes.DataBindings.Add("Value", _bsArter, "type").ReadValue();
        }

        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "add":
                    gridProjArter.Enabled = false;
                    // Save and cancel pass these two tool lists the other way round, so the four
                    // calls in this handler switch between the same two groups of tools.
                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit", ultraToolbarsManager1);

                    Guid id;
                    id = Guid.NewGuid();

                    DataRow dr;
                    // The row is built from the table schema and fully filled before Rows.Add, so
                    // the grid never shows a half-set row; it gets the next art_id, a fresh GUID
                    // string, an empty name, type 0, and creation and change stamps of now and the
                    // current user.
                    dr = _dsArter.Tables["ProjArter"].NewRow();
                    dr["Company"] = global::Landaro.Utilities.GlobalVar.ActiveId;
                    dr["art_id"] = global::Landaro.DAL.DBProjbilagFunc.get_next_art_id();
                    dr["art_guid"] = Guid.NewGuid().ToString();
                    dr["name"] = "";
                    dr["type"] = 0;
                    dr["c_date"] = DateTime.Now;
                    dr["c_by"] = global::Landaro.Utilities.GlobalVar._CurrentUserId;
                    dr["m_date"] = DateTime.Now;
                    dr["m_by"] = global::Landaro.Utilities.GlobalVar._CurrentUserId;

                    _dsArter.Tables["ProjArter"].Rows.Add(dr);
                    // Activating the last grid row makes it current in the binding source, so the
                    // editors show the new row.
                    gridProjArter.Rows[gridProjArter.Rows.Count - 1].Activate();
                    gridProjArter.Rows[gridProjArter.Rows.Count -1 ].Selected = true;
                    gridProjArter.Refresh();

                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_ProjArter, "enable");

                    // Switches to the "Generelt" tab only when the list tab is showing.
                    if (tcProjArter.SelectedTab.Index == 0)
                    {
                        tcProjArter.SelectedTab = tcProjArter.Tabs[1];
                        tcProjArter.ActiveTab = tcProjArter.Tabs[1];
                    }
                   
                    tb_text.Focus();
                    // Puts the caret at the start of the name with nothing selected.
                    tb_text.Select(0, 0);
                    break;
                case "edit":
                    // Edits the current row in place; no row is created, and the rest matches add.
                    if (tcProjArter.SelectedTab.Index == 0)
                    {
                        tcProjArter.SelectedTab = tcProjArter.Tabs[1];
                        tcProjArter.ActiveTab = tcProjArter.Tabs[1];
                    }

                    gridProjArter.Enabled = false;
                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit", ultraToolbarsManager1);
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_ProjArter, "enable");

                    tb_text.Focus();
                    tb_text.Select(0, 0);
                    break;
                case "save":
                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|edit", "save|cancel", ultraToolbarsManager1);
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    int _bsArterPosition = _bsArter.Position;

                    // Save goes through the shared insert/update/cancel routine with the binding
                    // source, the DataSet, the table name and the "Id" key column; afterwards the
                    // group box is reset with an empty mode string and the grid is enabled again.
                    int _save = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save", _bsArter, _dsArter, "ProjArter", 1, true, "Id");

                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_ProjArter, "");
                    gridProjArter.Refresh();
                    gridProjArter.Enabled = true;
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                    tcProjArter.SelectedTab = tcProjArter.Tabs[0];
                    tcProjArter.ActiveTab = tcProjArter.Tabs[0];
                    break;
                case "cancel":
                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|edit", "save|cancel", ultraToolbarsManager1);
                    // Cancel uses the same routine and arguments as save, with only the mode
                    // string changed.
                    int _Cancel = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsArter, _dsArter, "ProjArter", 1, true, "Id");

                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_ProjArter, "");

                    tcProjArter.SelectedTab = tcProjArter.Tabs[0];
                    tcProjArter.ActiveTab = tcProjArter.Tabs[0];
                    gridProjArter.Enabled = true;
                    break;
                case "delete":
                    #region delete

                    bool _SingleIsSelected;

                    // Delete goes ahead only when there is an active row and exactly one grid row
                    // is selected.
                    if (gridProjArter.ActiveRow != null)
                    {
                        _SingleIsSelected = gridProjArter.Selected.Rows.Count == 1 ? true : false;
                    }
                    else
                    {
                        _SingleIsSelected = false;
                    }

                    if (_SingleIsSelected)
                    {
                        DialogResult hentetOk = System.Windows.Forms.DialogResult.No;
                        hentetOk = System.Windows.Forms.MessageBox.Show("Vil du slette ( " +
                                gridProjArter.ActiveRow.Cells["name"].Value.ToString() + " ) ?", " www.vendor.example",
                                System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question,
                                System.Windows.Forms.MessageBoxDefaultButton.Button1);

                        if (hentetOk == System.Windows.Forms.DialogResult.Yes)
                        {
                            // Maps the binding source's current item to its DataRow and that row's
                            // index in the table, which is what DoDelete expects.
                            System.Data.DataRow _CurRowView = ((DataRowView)_bsArter.Current).Row;
                            int RowIndex = _dsArter.Tables["ProjArter"].Rows.IndexOf(_CurRowView);

                            int _delete = ToolLib.DbFunctionsAll.DoDelete(_dsArter.Tables["ProjArter"], RowIndex, "Id");

                            // The row is removed locally only when DoDelete returns 1.
                            if (_delete == 1)
                            {
                                // Taken before Delete, while the active row still refers to the
                                // deleted one; for example, deleting index 3 activates row 2, and
                                // deleting index 0 gives -1, so no row is activated.
                                int _NextRow = gridProjArter.ActiveRow.Index - 1;

                                _dsArter.Tables["ProjArter"].Rows[RowIndex].Delete();

                                if (_NextRow >= 0)
                                {
                                    gridProjArter.Rows[_NextRow].Activate();
                                    gridProjArter.Rows[_NextRow].Selected = true;
                                }

                                // Removes the Deleted row from the table for good and marks every
                                // pending change in the DataSet as accepted, so a later save will
                                // not see them as changes.
                                _dsArter.AcceptChanges();
                            }


                        }
                    }
                    #endregion
                    break;
                case "exitform":
                    this.Close();
                    break;
                default:
                    // Any other tool key only shows a message.
                    MessageBox.Show("Tool trykket!");
                    break;
            }
        }

        private void gridProjArter_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int col = 0;
            gridProjArter.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];

            // Hides every column first, so that only the three columns set up below are visible;
            // each column is also assigned to GridFilter.@default.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;

                global::Landaro.Utilities.GridFilter.@default = band.Columns[i];
            }

            // col numbers the visible columns as positions 1, 2 and 3 in the order art_id, name,
            // Type_text.
            col += 1;
            band.Columns["art_id"].Header.Caption = "Id";
            band.Columns["art_id"].Width = 50;
            band.Columns["art_id"].Hidden = false;
            band.Columns["art_id"].Header.VisiblePosition = col;
            band.Columns["art_id"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            band.Columns["art_id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["art_id"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

            col += 1;
            band.Columns["name"].Header.Caption = "Navn";
            band.Columns["name"].Width = 200;
            band.Columns["name"].Header.VisiblePosition = col;
            band.Columns["name"].Hidden = false;
            band.Columns["name"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            band.Columns["name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["name"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

            col += 1;
            // Type_text is an unbound column; it is added only when missing, so a repeat layout
            // pass reuses it.
            if (!(band.Columns.Exists("Type_text"))) band.Columns.Add("Type_text");
            band.Columns["Type_text"].Header.Caption = "Type";
            band.Columns["Type_text"].Width = 200;
            band.Columns["Type_text"].Header.VisiblePosition = col;
            band.Columns["Type_text"].Hidden = false;
            band.Columns["Type_text"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            band.Columns["Type_text"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Type_text"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;


            // Single-row selection and row-select on click override the designer's CellSelect
            // setting; the shared override helper runs last, after these.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

            Landaro.Functions.ultragrid.set_grid_override_settings(gridProjArter, true, true, true, false, null, null);
        }

        private void gridProjArter_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            if (gridProjArter.ActiveRow != null)
            {
                // Opens the detail tab for a double-clicked data row; the editors already follow
                // that row through the binding source.
                if (!(gridProjArter.ActiveRow.Index == -1))
                 {
                    if (tcProjArter.SelectedTab.Index == 0)
                    {
                        tcProjArter.SelectedTab = tcProjArter.Tabs[1];
                        tcProjArter.ActiveTab = tcProjArter.Tabs[1];
                    }
                }
            }
        }

        private void gridProjArter_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            try
            {
                // An empty type text, which is what DBNull gives, leaves Type_text blank;
                // otherwise the number is cast to the enum and its description is shown, so type 0
                // from add shows the description for enum value 0.
                if (e.Row.Cells["type"].Value.ToString() != "")
                {
                    global::Landaro.Utilities.ProjArt_Types _ProjArtType = 0;
                    _ProjArtType = (global::Landaro.Utilities.ProjArt_Types)int.Parse(e.Row.Cells["type"].Value.ToString());

                    e.Row.Cells["Type_text"].Value = global::Landaro.Utilities.SystemEnums.GetDescription(_ProjArtType);
                }
            }
            catch (Exception ex)
            {
                // A type that does not parse is logged and does not stop the grid; the timestamp
                // argument swaps "/" and spaces for "_" and drops ":", so a time part 14:07:09
                // becomes 140709.
                global::Landaro.Utilities.Log_files.Error_log_email("TryCatch",
                                                                       DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                                       "ProjArter.cs gridProjArter_InitializeRow (#_type_text)",
                                                                       ex, "");
            }

        }

    }
}
