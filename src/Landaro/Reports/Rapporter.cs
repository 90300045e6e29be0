/*
 * Shows the report definitions for one report type and form content in a grid, and edits the
 * selected one on a second tab. Report_Load loads a DataTable from DBReports into a DataSet and
 * points one BindingSource at it. The grid, the three dropdowns and the General-tab editors all
 * bind to that BindingSource, so activating a grid row moves every editor to the same record.
 * Toolbar clicks are dispatched on the lower-cased tool key: add and edit unlock editors, save and
 * cancel go through DbFunctionsAll.DoInsertUpdateCancel and relock them, delete removes the row
 * and its report file, and editreport opens the report designer. ControlToolbar and
 * AfterRowActivate together decide which tools are enabled after each action or row change.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ToolLib;
using MenuToolLib;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using System.IO;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using Landaro.Functions;

namespace Landaro.Reports
{
    public partial class Rapporter: Form
    {
        #region Private

        #region Fields

        /// <summary>
        /// Report type given to the constructor. It filters the load, is stamped onto rows created
        /// by add, and the value 2 unlocks add, delete and the group and document-type editors.
        /// </summary>
        public int Show_ReportType = 0;
        /// <summary>
        /// Second filter value, passed with Show_ReportType to GetAllSystemFileReports.
        /// </summary>
        public string Show_FormContent = "";
        /// <summary>
        /// ReportType of the active grid row. AfterRowActivate refreshes it, and editreport passes
        /// it to the report designer.
        /// </summary>
        public int GridSel_ReportType = 0;

        /// <summary>
        /// Form caption as set by InitializeComponent, captured in the constructor.
        /// </summary>
        public string _thisFormText = string.Empty;
        /// <summary>
        /// While this is false, Udskriftsbilag_KeyDown turns the Return key into a Tab so focus
        /// moves to the next field.
        /// </summary>
        bool _txtMoreField = false;

        /// <summary>
        /// These three enum values are used only through GetType(). Report_Load passes each type to
        /// EnumToDataTable to fill the dropdown of the matching column.
        /// </summary>
        private ReportDocTyper _RepDocTypes = ReportDocTyper.None;
        private ReportGroups _RepGroup = ReportGroups.None;
        private ReportInUse _RepInUse = ReportInUse.None;

        /// <summary>
        /// Replaced in Report_Load by the loaded table. The table must be named "Rapporter",
        /// because the BindingSource DataMember and every Tables["Rapporter"] lookup use that name.
        /// </summary>
        DataTable _dtRapporter = new DataTable();
        /// <summary>
        /// Single currency source shared by the grid and all editors; its Current row is the record
        /// that save, delete and the General tab work on.
        /// </summary>
        BindingSource _bsRapporter = new BindingSource();
        DataSet _dsRapporter = new DataSet();

        #endregion

        #endregion
        /// <summary>
        /// Constructor
        /// </summary>        
        public Rapporter(int type, string FormContent)
        {
            // Stored for Report_Load, which reads them when the Load event fires.
            Show_ReportType = type;
            Show_FormContent = FormContent;
            InitializeComponent();

            // Writes shared cache values, including a fixed "GB" language prefix, before the
            // ribbon tab is built below.
            GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";

            _thisFormText = this.Text;

            // Fills the ribbon for this form's Name. The lower-case keys that ControlToolbar and
            // the ToolClick handler use (add, edit, delete, save, cancel, editreport, exitform)
            // must be present in Tools after this call.
            MenuToolLib.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
            // default(RibbonDisplayMode) is the enum's zero value.
            ultraToolbarsManager1.Ribbon.DisplayMode = default(RibbonDisplayMode);
        }


        /// <summary>
        /// Sets the enabled state of the toolbar tools. When AllFalse is true, the six tools are
        /// first disabled and the case then re-enables a subset; when it is false, the case only
        /// adds to the current state. For example, ("allow_edit", true) followed by
        /// ("allow_delete", false) leaves exactly editreport, edit and delete enabled. An empty or
        /// unknown When with AllFalse true disables everything.
        /// </summary>
        private void ControlToolbar(string When, bool AllFalse)
        {
            if (AllFalse)
            {
                ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["editreport"].SharedProps.Enabled = false;
            }

            // add and edit both leave only save and cancel usable. save and cancel both restore
            // add, edit and delete.
            switch (When)
            {
                case "allow_edit":
                    ultraToolbarsManager1.Tools["editreport"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    break;
                case "allow_delete":
                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                    break;
                case "add":
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                    break;
                case "save":
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                    break;
                case "edit":
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                    break;
                case "cancel":
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                    break;
            }
        }


        #region Methods

           
        #endregion

        #region Events

        /// <summary>
        /// Runs once when the form is shown. Binding happens here, not in the constructor, so the
        /// filter fields are already set.
        /// </summary>
        private void Report_Load(object sender, System.EventArgs e)
        {
            // Lets the form's KeyDown see keys before the focused control, which the Return-to-Tab
            // handling needs.
            this.KeyPreview = true;

            Landaro.DAL.DBReports Rapporter = new Landaro.DAL.DBReports();

            Tap_Rapporter.Tabs[0].Visible = true;
            // The designer hides the General tab; it is made visible here.
            Tap_Rapporter.Tabs[1].Visible = true;

            Grid_Reports.Enabled = true;

            _dtRapporter = Rapporter.GetAllSystemFileReports(Show_ReportType, Show_FormContent);

            _dsRapporter.Tables.Add(_dtRapporter);
            // Marks every loaded row Unchanged, so later saves only see rows the user added or
            // changed.
            _dsRapporter.AcceptChanges();

            _bsRapporter.DataSource = _dsRapporter;
            // The DataSource is the DataSet plus the member name, so the loaded table's TableName
            // must be "Rapporter".
            _bsRapporter.DataMember = "Rapporter";

            //bind bilagstype dropdown
            Ddl_ReportGroup.DataSource = SystemEnums.EnumToDataTable(_RepGroup.GetType());
            Ddl_ReportGroup.DisplayMember = "Description";
            Ddl_ReportGroup.ValueMember = "Id";
            // Binds SelectedIndex, not the value, so the stored number is used as a list position:
            // a ReportGroup of 2 selects the third row of the enum table. The same holds for the
            // two dropdowns below.
            Ddl_ReportGroup.DataBindings.Add("SelectedIndex", _bsRapporter, "ReportGroup");

            Ddl_DocType.DataSource = SystemEnums.EnumToDataTable(_RepDocTypes.GetType());
            Ddl_DocType.DisplayMember = "Description";
            Ddl_DocType.ValueMember = "Id";
            Ddl_DocType.DataBindings.Add("SelectedIndex", _bsRapporter, "DocumentType");

            Ddl_ReportInUse.DataSource = SystemEnums.EnumToDataTable(_RepInUse.GetType());
            Ddl_ReportInUse.DisplayMember = "Description";
            Ddl_ReportInUse.ValueMember = "Id";
            Ddl_ReportInUse.DataBindings.Add("SelectedIndex", _bsRapporter, "FileInUse");

            //bind grid
            Grid_Reports.SetDataBinding(_bsRapporter, "");

            //bind General tab
            Tbx_ReportName.DataBindings.Add("Text", _bsRapporter, "Reportname");
            // Each binding follows the BindingSource's current row, so the General tab always
            // shows the active grid row.
            Tbx_NumCopies.DataBindings.Add("Text", _bsRapporter, "Numcopies");
            Tbx_ReportNameListe.DataBindings.Add("Text", _bsRapporter, "RaportNameShow");
            cbUseOnListe.DataBindings.Add("Checked", _bsRapporter, "UseOnListe");
            tbRaportDefaultPrinter.DataBindings.Add("Text", _bsRapporter, "RaportDefaultPrinter");
            cbOtherLayoutPDF.DataBindings.Add("Checked", _bsRapporter, "OtherLayoutToPDF");
            CbWindowsDefaultPrinter.DataBindings.Add("Checked", _bsRapporter, "UseWindowsDefault");
            
            // Starts with every tool disabled. Activating the first row below lets
            // AfterRowActivate enable tools for that row.
            ControlToolbar("", true);

            // Activating row 0 raises AfterRowActivate, which sets the toolbar for that row. An
            // empty result leaves all tools disabled.
            if (_dtRapporter.Rows.Count > 0)
            {
                Grid_Reports.Rows[0].Activate();
                Grid_Reports.Rows[0].Selected = true;
            }

            // Placed after the row activation so that AfterRowActivate's reset does not turn add
            // off again for type 2.
            if (Show_ReportType == 2)//Fritstående rapporter
                ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
        }


        /// <summary>
        /// Tool keys are lower-cased before matching, so the case labels must stay lower-case.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key.ToLower())
            {
                // Needs an active data row. The prompt starts from the row's Reportname and suffix
                // "dk" and can change both before the designer opens.
                case "editreport":
                    if (Grid_Reports.ActiveRow != null)
                    {
                        if (Grid_Reports.ActiveRow.Index != -1)
                        {
                            string suffix = "dk";
                            string rep_name = Tbx_ReportName.Text;
                            //prompt for rapport name
                            prompt_edit_report pr = new prompt_edit_report(Grid_Reports.ActiveRow.Cells["Reportname"].Value.ToString(), "dk");
                            DialogResult drThis = pr.ShowDialog();
                            if (drThis == DialogResult.OK)
                            {
                                suffix = pr.report_suffix;
                                rep_name = pr.report_name;
                                bool OtherLayoutToPDF = false;
                                // Parsing the cell's string form means an empty or DBNull cell
                                // ("") yields false instead of failing.
                                bool.TryParse(Grid_Reports.ActiveRow.Cells["OtherLayoutToPDF"].Value.ToString(), out OtherLayoutToPDF);
                                // Only rows flagged with a special PDF layout ask which layout to
                                // open. Yes passes true as the last EditReport argument, No passes
                                // false, and unflagged rows always pass false.
                                if (OtherLayoutToPDF)
                                {
                                    if (MessageBox.Show("Der findes specielt PDF rapport!\n\nVil du rette i specielt PDF layout?", "www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        // The designer opens as an MDI child at the parent's
                                        // top-left corner and is shown only when ReportExist
                                        // reports that the file exists.
                                        EditReport fRep_Edit = new EditReport(rep_name, GridSel_ReportType, (int)Grid_Reports.ActiveRow.Cells["FileInUse"].Value, suffix, (bool)Grid_Reports.ActiveRow.Cells["OtherLayoutToPDF"].Value, true);
                                        fRep_Edit.Text = "Rapport designer - " + rep_name + "_" + suffix;
                                        fRep_Edit.MdiParent = MdiParent;
                                        fRep_Edit.StartPosition = FormStartPosition.Manual;
                                        fRep_Edit.Top = 0;
                                        fRep_Edit.Left = 0;
                                        if (fRep_Edit.ReportExist)
                                            fRep_Edit.Show();
                                    }
                                    else
                                    {
                                        // Same as the Yes branch except that the last argument is
                                        // false.
                                        EditReport fRep_Edit = new EditReport(rep_name, GridSel_ReportType, (int)Grid_Reports.ActiveRow.Cells["FileInUse"].Value, suffix, (bool)Grid_Reports.ActiveRow.Cells["OtherLayoutToPDF"].Value, false);
                                        fRep_Edit.Text = "Rapport designer - " + rep_name + "_" + suffix;
                                        fRep_Edit.MdiParent = MdiParent;
                                        fRep_Edit.StartPosition = FormStartPosition.Manual;
                                        fRep_Edit.Top = 0;
                                        fRep_Edit.Left = 0;
                                        if (fRep_Edit.ReportExist)
                                            fRep_Edit.Show();
                                    }
                                }
                                else
                                {
                                    // Unflagged rows pass the parsed false value for both layout
                                    // arguments.
                                    EditReport fRep_Edit = new EditReport(rep_name, GridSel_ReportType, (int)Grid_Reports.ActiveRow.Cells["FileInUse"].Value, suffix, OtherLayoutToPDF, false);
                                    fRep_Edit.Text = "Rapport designer - " + rep_name + "_" + suffix;
                                    fRep_Edit.MdiParent = MdiParent;
                                    fRep_Edit.StartPosition = FormStartPosition.Manual;
                                    fRep_Edit.Top = 0;
                                    fRep_Edit.Left = 0;
                                    if (fRep_Edit.ReportExist)
                                        fRep_Edit.Show();
                                }
                                DbFunctionsAll.SetMemGroupEnable(GBox_Rapport, "");
                            }
                        }
                    }
                    break;
                case "exitform":
                    Close();
                    break;
                // Runs only when there is an active row and exactly one selected row, and only
                // after the user confirms.
                case "delete":
                    //spørg først!
                    if (Grid_Reports.ActiveRow != null && Grid_Reports.Selected.Rows.Count == 1)
                    {
                        DialogResult drThis = DialogResult.No;
                        // Name and id are read before deletion because they are needed afterwards
                        // to build the report file path.
                        string Reportname = Grid_Reports.ActiveRow.Cells["ReportName"].Value.ToString();
                        string Report_id = Grid_Reports.ActiveRow.Cells["Report_id"].Value.ToString();

                        drThis = MessageBox.Show("Vil du slette bilag med navnet: (" + Grid_Reports.ActiveRow.Cells["Report_id"].Value.ToString() + ") ?", " www.vendor.example",
                                                                       MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                                       MessageBoxDefaultButton.Button1);



                        if (drThis == DialogResult.Yes)
                        {
                            DataRow dr = ((DataRowView)_bsRapporter.Current).Row;
                            // DoDelete takes the row's index in the DataTable, not its position in
                            // the grid, so the two can differ when the grid is sorted or filtered.
                            int position = _dsRapporter.Tables["Rapporter"].Rows.IndexOf(dr);

                            //true = de er slettet!
                            int isDeleted = DbFunctionsAll.DoDelete(_dsRapporter.Tables["Rapporter"], position, "Report_id");
                            // Only a return value of 1 counts as deleted. Any other value leaves
                            // the row and its file in place.
                            if (isDeleted == 1)
                            {
                                //slet Report filen
                                string appPath;
                                appPath = AppDomain.CurrentDomain.BaseDirectory;
                                // Example: Report_id 17 and Reportname "Faktura" give
                                // BaseDirectory + Reports\frx\User\17_Faktura_dk.frx. File.Delete
                                // does not throw when the file does not exist.
                                System.IO.File.Delete(System.IO.Path.Combine(appPath + "\\Reports\\frx\\User\\", Report_id + "_" + Reportname + "_dk.frx"));
                                // The row to select next is the one above the deleted row, clamped
                                // to 0. ListIndex 3 gives 2; ListIndex 0 gives -1, which becomes
                                // 0.
                                int SelectRow = Grid_Reports.ActiveRow.ListIndex - 1;
                                // Delete only marks the row Deleted. The AcceptChanges call below
                                // removes it from the table, so it is not left as a pending
                                // change.
                                _dsRapporter.Tables["Rapporter"].Rows[position].Delete();
                                if (SelectRow > 0) { }
                                else
                                    SelectRow = 0;

                                if (Grid_Reports.Rows.Count > 0)
                                {
                                    Grid_Reports.Rows[SelectRow].Activate();
                                    Grid_Reports.Rows[SelectRow].Selected = true;
                                }

                                _dsRapporter.AcceptChanges();
                            }
                        }
                    }
                    break;
                // Puts the form in insert mode. Only save and cancel stay enabled, the overview
                // tab is locked, and the General tab is opened for the new row.
                case "add":
                    ControlToolbar("add", true);
                    DbFunctionsAll.SetMemGroupEnable(GBox_Rapport, "");
                    Tbx_ReportNameListe.Enabled = true;
                    Tbx_ReportNameListe.ReadOnly = false;
                    Tap_Rapporter.Tabs[1].Visible = true;
                    Tap_Rapporter.SelectedTab = Tap_Rapporter.Tabs[1];
                    Tap_Rapporter.Tabs[0].Enabled = false;
                    buRaportDefaultPrinter.Enabled = true;
                    cbUseOnListe.Enabled = true;
                    cbOtherLayoutPDF.Enabled = true;
                    CbWindowsDefaultPrinter.Enabled = true;

                    // Fills every column the grid and editors read, so InitializeRow can parse
                    // ReportType, ReportGroup, DocumentType and FileInUse. Report_id is not set
                    // here.
                    DataRow myRow = _dsRapporter.Tables["Rapporter"].NewRow();

                    myRow["Company"] = GlobalVar.ActiveId;
                    myRow["ReportType"] = Show_ReportType;
                    myRow["DocumentType"] = 0;
                    myRow["Systemstype"] = 0;
                    myRow["FileInUse"] = 0;
                    myRow["ReportGroup"] = 0;
                    myRow["Reportname"] = "";
                    myRow["Numcopies"] = 1;
                    myRow["AllowEdit"] = true;
                    myRow["RaportNameShow"] = "";
                    myRow["UseOnListe"] = false;

                    // Adding the row updates the bound grid. Activating the last grid row moves
                    // the BindingSource to it, which assumes the new row appears last.
                    _dsRapporter.Tables["Rapporter"].Rows.Add(myRow);
                    Grid_Reports.Rows[Grid_Reports.Rows.Count - 1].Activate();
                    Grid_Reports.Rows[Grid_Reports.Rows.Count - 1].Selected = true;
                    Grid_Reports.Refresh();
                    Tbx_ReportName.Focus(); //gå til Name
                    Tbx_ReportName.Select(0, 0);
                    break;
                // Writes pending changes, then relocks the editors and returns to the overview
                // tab.
                case "save":
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                    //husk den aktuelle række og selektér den igen!
                    DataRow bRow = ((DataRowView)_bsRapporter.Current).Row;
                    int rowIndex = _dsRapporter.Tables["Rapporter"].Rows.IndexOf(bRow);
                    int rowpos = _bsRapporter.Position;
                    // Hands the BindingSource and the DataSet to the shared helper, with Report_id
                    // as the key column.
                    int err = DbFunctionsAll.DoInsertUpdateCancel("save", _bsRapporter, _dsRapporter, "Rapporter", 1, true, "Report_id");

                    DbFunctionsAll.SetMemGroupEnable(GBox_Rapport, "");
                    Tbx_ReportNameListe.Enabled = false;
                    Tbx_ReportNameListe.ReadOnly = true;

                    // Restores add, edit and delete; AfterRowActivate below then recomputes the
                    // tools from the active row's AllowEdit flag.
                    ControlToolbar("save", true);
                    Tap_Rapporter.Tabs[0].Enabled = true;
                    Tap_Rapporter.Tabs[1].Enabled = true;
                    Tap_Rapporter.SelectedTab = Tap_Rapporter.Tabs[0];
                    Grid_Reports.Enabled = true;
                    Grid_Reports.Refresh();

                    // Reselects the active row and calls AfterRowActivate directly, so the toolbar
                    // matches that row once the save has finished.
                    int selRow = Grid_Reports.ActiveRow.Index;
                    Grid_Reports.Rows[selRow].Activate();
                    Grid_Reports.Rows[selRow].Selected = true;
                    AfterRowActivate();
                    break;
                // Unlocks the editors of the current row. The report name always stays disabled.
                case "edit":
                    ControlToolbar("edit", true);
                    Tbx_ReportNameListe.Enabled = true;
                    Tbx_ReportNameListe.ReadOnly = false;
                    cbUseOnListe.Enabled = true;
                    cbOtherLayoutPDF.Enabled = true;
                    CbWindowsDefaultPrinter.Enabled = true;
                    buRaportDefaultPrinter.Enabled = true;
                    // Type 2 lets group and document type be changed through ReadOnly = false.
                    // Other types disable those two dropdowns instead.
                    if (Show_ReportType == 2)
                    {
                        Tbx_ReportName.Enabled = false;
                        Ddl_ReportInUse.ReadOnly = false;
                        Ddl_ReportGroup.ReadOnly = false;
                        Ddl_DocType.ReadOnly = false;
                        Tbx_NumCopies.ReadOnly = false;
                    }
                    else
                    {
                        Tbx_ReportName.Enabled = false;
                        Ddl_ReportInUse.ReadOnly = false;
                        Ddl_ReportGroup.Enabled = false;
                        Ddl_DocType.Enabled = false;
                        Tbx_NumCopies.ReadOnly = false;
                    }
                    Btn_Overwrite.Enabled = true;
                    this.Refresh();
                    // Edit always ends on the General tab, even when it was started from the
                    // overview.
                    if (Tap_Rapporter.SelectedTab.Index != 1)
                    {
                        Tap_Rapporter.SelectedTab = Tap_Rapporter.Tabs[1];
                        Tap_Rapporter.ActiveTab = Tap_Rapporter.Tabs[1];
                    }

                    Tbx_ReportName.Focus(); //gå til Navn
                    Tbx_ReportName.SelectAll();
                    break;
                // Cancels pending changes and relocks the editors. There is no ControlToolbar call
                // here; AfterRowActivate at the end sets the tool state from the active row.
                case "cancel":
                    DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsRapporter, _dsRapporter, "Rapporter", 0, false, "Company|bilagstype|SystemType|ReportGroup|Sekvens");
                    DbFunctionsAll.SetMemGroupEnable(GBox_Rapport, "");
                    Tbx_ReportNameListe.Enabled = false;
                    Tbx_ReportNameListe.ReadOnly = true;
                    Tap_Rapporter.Tabs[0].Enabled = true;
                    Tap_Rapporter.Tabs[1].Enabled = true;
                    Tap_Rapporter.SelectedTab = Tap_Rapporter.Tabs[0];
                    Grid_Reports.Enabled = true;
                    Grid_Reports.Refresh();

                    // Reselects the active row so the grid and the editors show the same record
                    // after the cancel.
                    int selRow1 = Grid_Reports.ActiveRow.Index;
                    Grid_Reports.Rows[selRow1].Activate();
                    Grid_Reports.Rows[selRow1].Selected = true;
                    AfterRowActivate();
                    break;


            }

        }
        /// <summary>
        /// Enter
        /// </summary>
        private void Udskriftsbilag_KeyDown(object sender, KeyEventArgs e)
        {
            // Return acts as Tab unless _txtMoreField is set.
            if (e.KeyCode == Keys.Return)
            {
                if (!_txtMoreField)
                {
                    SendKeys.Send("{TAB}");
                }
            }
            // Ctrl+M passes the form name and the key event to the shared shortcut handler.
            if (e.Control && e.KeyCode == Keys.M)
            {
                shortcuts sc = new shortcuts();
                sc.name = this.Name;
                sc.keys_pressed = e;
                shortcuts.run_general_shortcuts(sc);
            }
        }

        #region Grid


        /// <summary>
        /// Hides every data column, then shows six columns in a fixed order: Reportname, four added
        /// text columns, and AllowEdit. The added columns hold the enum descriptions that
        /// InitializeRow writes.
        /// </summary>
        private void gridFakLin_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int columnNumber = 0;

            Grid_Reports.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            Grid_Reports.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            // Overrides the designer's CellSelect so that a click selects the whole row.
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            UltraGridBand band0 = e.Layout.Bands[0];

            int columnen = band0.Columns.Count - 1;

            for (int i = 0; i <= columnen; i++)
            {
                band0.Columns[i].Hidden = true;
                // Each column in the band is assigned to GridFilter.@default in turn.
                Landaro.Utilities.GridFilter.@default = band0.Columns[i]; //hvis der ønskes filter på denne
            }

            //Reportname
            columnNumber++;
            band0.Columns["Reportname"].Header.Caption = "Navn";
            band0.Columns["Reportname"].Width = 200;
            band0.Columns["Reportname"].Header.VisiblePosition = columnNumber;
            band0.Columns["Reportname"].Hidden = false;
            band0.Columns["Reportname"].CellAppearance.TextHAlign = HAlign.Left;
            columnNumber++;
            // Unbound columns have to exist before InitializeRow assigns Systypestr, Repgrpstr,
            // Btypestr and InUsestr.
            band0.Columns.Add("Systypestr");
            band0.Columns["Systypestr"].Header.Caption = "Type";
            band0.Columns["Systypestr"].Width = 80;
            band0.Columns["Systypestr"].Header.VisiblePosition = columnNumber;
            band0.Columns["Systypestr"].Hidden = false;
            band0.Columns["Systypestr"].CellAppearance.TextHAlign = HAlign.Left;
            columnNumber++;
            band0.Columns.Add("Repgrpstr");
            band0.Columns["Repgrpstr"].Header.Caption = "Gruppe";
            band0.Columns["Repgrpstr"].Width = 80;
            band0.Columns["Repgrpstr"].Header.VisiblePosition = columnNumber;
            band0.Columns["Repgrpstr"].Hidden = false;
            band0.Columns["Repgrpstr"].CellAppearance.TextHAlign = HAlign.Left;
            columnNumber++;
            band0.Columns.Add("Btypestr");
            band0.Columns["Btypestr"].Header.Caption = "Bilagstype";
            band0.Columns["Btypestr"].Width = 80;
            band0.Columns["Btypestr"].Header.VisiblePosition = columnNumber;
            band0.Columns["Btypestr"].Hidden = false;
            band0.Columns["Btypestr"].CellAppearance.TextHAlign = HAlign.Left;
            columnNumber++;
            band0.Columns.Add("InUsestr");
            band0.Columns["InUsestr"].Header.Caption = "Rapport i brug";
            band0.Columns["InUsestr"].Width = 120;
            band0.Columns["InUsestr"].Header.VisiblePosition = columnNumber;
            band0.Columns["InUsestr"].Hidden = false;
            band0.Columns["InUsestr"].CellAppearance.TextHAlign = HAlign.Center;
            columnNumber++;
            band0.Columns["AllowEdit"].Header.Caption = "Editérbar";
            band0.Columns["AllowEdit"].Width = 50;
            band0.Columns["AllowEdit"].Header.VisiblePosition = columnNumber;
            band0.Columns["AllowEdit"].Hidden = false;
            band0.Columns["AllowEdit"].CellAppearance.TextHAlign = HAlign.Center;

            // The shared grid settings are applied after the per-column setup.
            Landaro.Functions.ultragrid.set_grid_override_settings(Grid_Reports);

        }

        /// <summary>
        /// Double-clicking a data row opens the General tab for it; the bound editors already show
        /// that row.
        /// </summary>
        private void gridBetalbet_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (Grid_Reports.ActiveRow != null)
            {
                if (Grid_Reports.ActiveRow.Index != -1)
                {
                    Tap_Rapporter.Tabs[1].Visible = true;
                    Tap_Rapporter.SelectedTab = Tap_Rapporter.Tabs[1];
                }
            }
        }
        /// <summary>
        /// Initalize hver row, OBS: initialize Row og AfterRowActivate sker næsten samtidig!
        /// </summary>
        private void gridBetalbet_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Each of the four source columns must hold an integer. int.Parse fails on an empty or
            // DBNull cell, which is why add sets all four.
            ReportTypes RepType = ReportTypes.None;
            RepType = (ReportTypes)(int.Parse(e.Row.Cells["ReportType"].Value.ToString()));
            e.Row.Cells["Systypestr"].Value = SystemEnums.GetDescription(RepType);

            ReportGroups RepGroup = ReportGroups.None;
            RepGroup = (ReportGroups)(int.Parse(e.Row.Cells["ReportGroup"].Value.ToString()));
            e.Row.Cells["Repgrpstr"].Value = SystemEnums.GetDescription(RepGroup);

            ReportDocTyper RepDoc = ReportDocTyper.None;
            RepDoc = (ReportDocTyper)(int.Parse(e.Row.Cells["DocumentType"].Value.ToString()));
            e.Row.Cells["Btypestr"].Value = SystemEnums.GetDescription(RepDoc);

            ReportInUse RepInUse = ReportInUse.None;
            RepInUse = (ReportInUse)(int.Parse(e.Row.Cells["FileInUse"].Value.ToString()));
            e.Row.Cells["InUsestr"].Value = SystemEnums.GetDescription(RepInUse);

        }

        #endregion

        /// <summary>
        /// Dette event muliggør at afrigere kode line for de knapper der er tilknyttet denne række
        /// </summary>
        private void gridReports_AfterRowActivate(object sender, EventArgs e)
        {
            AfterRowActivate();
        }

        /// <summary>
        /// Shared by the row-activation event and by save and cancel, so the toolbar always follows
        /// the active row.
        /// </summary>
        private void AfterRowActivate()
        {
            //styr toolbaren
            if (Grid_Reports.ActiveRow != null)
            {
                if (Grid_Reports.ActiveRow.Index != -1)
                {
                    // The cast requires ReportType to hold a boxed int.
                    GridSel_ReportType = (int)(Grid_Reports.ActiveRow.Cells["ReportType"].Value);
                    // Compares the boolean's string form, so only a value that prints as "True"
                    // counts. DBNull or false disables all tools through the else branch.
                    if (Grid_Reports.ActiveRow.Cells["AllowEdit"].Value.ToString() == "True")
                    {
                        // Editable rows get edit and editreport. Type 2 also adds delete without
                        // resetting the others. For other types, editreport is turned off again
                        // when the in-use dropdown is at position 0 and MasterStatus is false.
                        ControlToolbar("allow_edit", true);
                        if (Show_ReportType == 2)
                            ControlToolbar("allow_delete", false);

                        //lock ellers ikke for system rapporter
                        if (Ddl_ReportInUse.SelectedIndex == 0 && !GlobalVar.MasterInfo.MasterStatus)
                            ultraToolbarsManager1.Tools["editreport"].SharedProps.Enabled = false;
                    }
                    else ControlToolbar("", true);
                }
            }
        }

        /// <summary>
        /// Uses the active row's Report_id; the button is enabled only by the edit command.
        /// </summary>
        private void Ubtn_Overwrite_Click(object sender, EventArgs e)
        {
            ReportDetail.ReplaceReportWithOrg((int)Grid_Reports.ActiveRow.Cells["Report_id"].Value);
        }

        /// <summary>
        /// Choosing a printer writes its name into the bound text box. Cancelling the dialog clears
        /// it, which removes any printer chosen before.
        /// </summary>
        private void buRaportDefaultPrinter_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.PrintDialog printDialog1 = new System.Windows.Forms.PrintDialog();
            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                tbRaportDefaultPrinter.Text = printDialog1.PrinterSettings.PrinterName;
            }
            else
            {
                tbRaportDefaultPrinter.Text = "";
            }
        }

        /// <summary>
        /// Only the Checked state disables the printer text box and its button. Unchecked or
        /// indeterminate enables both.
        /// </summary>
        private void CbWindowsDefaultPrinter_CheckedChanged(object sender, EventArgs e)
        {
            if (CbWindowsDefaultPrinter.CheckState == CheckState.Checked)
            {
                tbRaportDefaultPrinter.Enabled = false;
                buRaportDefaultPrinter.Enabled = false;
            }
            else
            {
                tbRaportDefaultPrinter.Enabled = true;
                buRaportDefaultPrinter.Enabled = true;
            }
        }

        #endregion

    }
}
