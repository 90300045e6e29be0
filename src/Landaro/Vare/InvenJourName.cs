using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.BusinessLogic;
using Landaro.DAL;
using SplashScreen;
using Landaro.Utilities;
using ToolLib;
using MenuToolLib;
using Landaro.Functions;
using Infragistics.Win;
using MenuClass = MenuToolLib.MenuClass;

namespace Landaro.Vare {
    public partial class InvenJourName : Form {

        #region Variables
        public CWaitFormSmall _runWaitForm;
        #endregion

        #region Constructor
        public InvenJourName() {
            InitializeComponent();

            //Henter MenuTool "variable" with Instance.
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;

            // The language prefix is forced to GB for the whole application each time this form is
            // created.
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";

            // The ribbon tab is built from the form name, so Name must match the menu
            // configuration.
            MenuClass.CreateTab(this.Name, this.ultraToolbarsManager1);
        }
        #endregion

        #region Button & toolbar methods
        /// <summary>
        /// Vi henter evt. genvejstaster
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InvenJourName_KeyDown(object sender, KeyEventArgs e) {
            shortcuts a = new shortcuts();
            a.name = this.Name;
            a.keys_pressed = e;
            shortcuts.run_general_shortcuts(a);
        }
        #endregion

        #region ClearNummerSerieTable
        private void ClearNummerSerieTable() {
            try {
                if (_dtNummerSerie.Rows.Count > 0) {
                    foreach (DataRow _drSlet in _dtNummerSerie.Rows) {
                        // Only rows of type INT are removed. Deleting inside the foreach only
                        // marks the rows as Deleted, and AcceptChanges removes them afterwards.
                        if (_drSlet["Type"].ToString() == "INT") {
                            _drSlet.Delete();
                        }
                    }
                    _dtNummerSerie.AcceptChanges();
                }
            } catch (Exception ex) {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "InvenJourName.cs ClearNummerSerieTable (#_drSlet)", ex, "");
            }
        }
        #endregion

        #region GetData & BindingData
        /// <summary>
        /// Henter data og putter dem i de enkelte datasource
        /// </summary>
        private void GetData() {
            KeyPreview = true;
            //Henter data fra Database og sætter datatable for lagerkladderne
            using (db_conn conn = new db_conn()) {
                _dtInvenJourName = db_inven_journal_func.get_all_inven_journal_name(conn.da);
            }

            //Tilføjer datatables til dataset
            _dsInvenJourName.Tables.Add(_dtInvenJourName);
            _dsInvenJourName.AcceptChanges();

            //Tilføjer datasets til bindingsources
            _bsInvenJourName = new BindingSource();
            _bsInvenJourName.DataSource = _dsInvenJourName;

            // Henter table i datasettet
            _bsInvenJourName.DataMember = "InvenJourName";

            //Sætter datasource i gridControl
            gridInvenJourName.SetDataBinding(_bsInvenJourName, "");

            //Sætter data i felterne
            BindingData();
        }

        /// <summary>
        /// Henter data og putter den ind i de enkelte felter
        /// </summary>
        private void BindingData() {
            //Her binder vi data sammen med labels, comboboxe og textbokse       

            DbFunctionsAll.ClearBindingInControl(gb_InvenJourName_settings);
            DbFunctionsAll.ClearBindingInControl(gb_type_settings);

            // The old bindings are cleared first so that a second call to BindingData does not
            // bind the same property twice and throw. ReadValue pushes the current row into the
            // field straight away.
            tbKladdeId.DataBindings.Add("Text", _bsInvenJourName, "id").ReadValue();
            tbKladdeNavn.DataBindings.Add("Text", _bsInvenJourName, "JourName").ReadValue();
            tbLastBookedDate.DataBindings.Add("Value", _bsInvenJourName, "LastBookedDate").ReadValue();
            tbx_annex_no_current.DataBindings.Add("Text", _bsInvenJourName, "annex_no_current").ReadValue();
            // Keep and Auto_F5 are written back only on validation, so a check box change reaches
            // the row when focus leaves the control.
            cbKladdeKeep.DataBindings.Add("Checked", _bsInvenJourName, "Keep", true, DataSourceUpdateMode.OnValidation);
            cb_auto_F5.DataBindings.Add("Checked", _bsInvenJourName, "Auto_F5", true, DataSourceUpdateMode.OnValidation);
        }
        #endregion

        #region SelectInGrid
        //Søger efter og vælger den aktive kladde i griden, og sætter felterne for denne pågældende kladde
        private void SelectInGrid() {
            try {

                // _selectedNow is -1 after a delete of row 0 and after each completed action. Any
                // value of 0 or more must be a valid grid row index, or Activate throws and the
                // error is only logged.
                if (!(_selectedNow < 0)) {

                    //Vi bliver nød til at rydde vores rows først da der er tilfælde hvor Active rows ikke skifter og dermed denne holder fast i den forrige aktive row
                    gridInvenJourName.Selected.Rows.Clear();

                    // The selection and the active row are cleared first, because otherwise the
                    // grid can keep the previous row active and the bound fields would show the
                    // wrong journal.
                    gridInvenJourName.ActiveRow = null;

                    if (gridInvenJourName.Rows.Count > 0) {

                        gridInvenJourName.Rows[_selectedNow].Activate();
                        gridInvenJourName.Rows[_selectedNow].Selected = true;
                        // The edit and open buttons are enabled only when a row exists to act on.
                        MenuClass.ToolbarManagerEnableDisable("edit|vaelgkladde", "", ultraToolbarsManager1);

                    } else {
                        MenuClass.ToolbarManagerEnableDisable("", "edit|vaelgkladde", ultraToolbarsManager1);
                    }

                    gridInvenJourName.Focus();                

                } else {

                    gridInvenJourName.Selected.Rows.Clear();

                    gridInvenJourName.ActiveRow = null;

                    if (gridInvenJourName.Rows.Count > 0) {

                        gridInvenJourName.Rows[0].Activate();
                        gridInvenJourName.Rows[0].Selected = true;
                        MenuClass.ToolbarManagerEnableDisable("edit|vaelgkladde", "", ultraToolbarsManager1);

                    } else {
                        MenuClass.ToolbarManagerEnableDisable("", "edit|vaelgkladde", ultraToolbarsManager1);
                    }

                    gridInvenJourName.Focus();

                }


            } catch (Exception ex) {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "InvenJourName.cs SelectInGrid (#ActivateRow)", ex, "");
            }
        }
        #endregion

        #region OpenThisKladde (åbn valgte kladde)
        /// <summary>
        /// Åbner og viser den valgte lagerkladde
        /// </summary>
        private void OpenThisKladde() {

            using (db_conn conn = new db_conn()) {

                Boolean _kladdeIBrug = false;
                string _userName = "";

                _invenJourName_id = 0;

                // If the Id cell cannot be parsed the id stays 0, so the lookup below finds no row
                // and the journal is treated as not in use. Without an active row nothing is opened.
                if (gridInvenJourName.ActiveRow == null)
                    return;
                int.TryParse(gridInvenJourName.ActiveRow.Cells["Id"].Value.ToString(), out _invenJourName_id);

                DataTable _dt = db_inven_journal_func.get_inven_journal_name_by_id(conn.da, _invenJourName_id);
                // Only an exact single match is read. No row or several rows leave the journal
                // counted as free.
                if (_dt.Rows.Count == 1) {
                    // InUse is compared as lowercase text, so a boolean true and the string "True"
                    // both count as locked, while DBNull counts as free.
                    if (_dt.Rows[0]["InUse"].ToString().ToLower() == "true") {
                        _kladdeIBrug = true;
                        _userName = _dt.Rows[0]["UserName"].ToString();
                    }
                }

                //Hvis kladden ikke er i brug, eller brugeren er den det er låst til
                if (_kladdeIBrug == false || (_kladdeIBrug == true && _userName == GlobalVar._CurrentUser)) {
                    try {
                        //String til frmCaption
                        string _caption;

                        //forhindre at samme lagerkladde kan åbnes flere gange
                        foreach (Form f in Application.OpenForms) {
                            // Another entry form already showing this journal is brought to the
                            // front instead of a second one being opened. The return happens
                            // before the form is disabled and before the lock is written, so
                            // nothing needs undoing.
                            if (f.GetType() == typeof(InvenJourEntries)) {
                                InvenJourEntries a = (InvenJourEntries)f;
                                if (a.current_id == _invenJourName_id) {
                                    a.Activate();
                                    return;
                                }
                            }
                        }

                        // The picker is disabled while the entry form is built. Each failure path
                        // must set Enabled back to true, or the form stays unusable.
                        this.Enabled = false;

                        //Henter navnet på den lagerkladde vi vil åbne
                        _caption = (String)gridInvenJourName.ActiveRow.Cells["JourName"].Value;

                        //Låser kladden til brugeren
                        db_inven_journal_func.lock_on_inven_jour(true, _invenJourName_id, conn.cn);

                        //Instansierer et nyt childform, giver den et navn, MdiParent, Position, størrelse og viser den
                        InvenJourEntries _frmInvenJourEntries = new InvenJourEntries(_invenJourName_id);
                        // The caption was read from the grid before the lock call, while ActiveRow
                        // still pointed at the chosen row.
                        _frmInvenJourEntries.Text = "Lagerkladde: " + _caption;
                        _frmInvenJourEntries.MdiParent = this.MdiParent;
                        _frmInvenJourEntries.Top = 0;
                        _frmInvenJourEntries.Left = 0;
                        _frmInvenJourEntries.Show();

                        // The picker closes only after the entry form is shown. An exception
                        // before this point drops into the catch, which re-enables the picker but
                        // does not release the lock taken above.
                        this.Close();

                    } catch {
                        MessageBox.Show("Den valgte lagerkladde fejlede under opstart!" + Environment.NewLine + "Vælg en anden lagerkladde");
                        this.Enabled = true;
                    }
                } else {
                    // This path is reached only when another user holds the lock. Re-enabling here
                    // has an effect only if the picker was already disabled.
                    MessageBox.Show("Den valgte lagerkladde er i brug, og kan ikke benyttes " + Environment.NewLine + "Vælg en anden lagerkladde", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Enabled = true;
                }
            }


        }
        #endregion

        #region UltraToolbarsManager1.ToolClick
        /// <summary>
        /// Håndterer klik på værktøjslinjens knapper
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e) {
            switch (e.Tool.Key.ToLower()) {


                #region VaelgKladde
                case "vaelgkladde":
                    OpenThisKladde();
                    break;
                #endregion

                #region ExitForm
                case "exitform":
                    this.Close();
                    break;
                #endregion

                #region Delete
                case "delete":

                    // Sætter Toolbar knapper
                    MenuClass.ToolbarManagerEnableDisable("", "add|edit|delete|vaelgkladde|exitform|save|cancel|saveandvaelgkladde", ultraToolbarsManager1);

                    //Sletter den valgte lagerkladde
                    if (this.gridInvenJourName.ActiveRow != null && gridInvenJourName.Selected.Rows.Count == 1) {
                        // data_In is filled by InitializeRow. A journal holding entries gets the
                        // stronger warning in the else branch, but the delete steps are the same
                        // in both branches.
                        if ((bool)gridInvenJourName.ActiveRow.Cells["data_In"].Value == false) {
                            DialogResult diaSVar = DialogResult.No;
                            diaSVar = MessageBoxLandaroUtil.Show("information!", "Vil du slette " + gridInvenJourName.ActiveRow.Cells["JourName"].Value + "?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            if (diaSVar == DialogResult.Yes) {

                                int _id = 0;
                                // When Id cannot be parsed, _id is 0 and the line delete runs
                                // against id 0.
                                int.TryParse(gridInvenJourName.ActiveRow.Cells["id"].Value.ToString(), out _id);

                                //Rækken står nu til at blive slettet
                                _selectedNow = -1;

                                //Vi finder den row i datasource som svare til den row der skulle slettes i griden
                                DataRow drv = ((DataRowView)_bsInvenJourName.Current).Row;

                                //Vi fortæller hvor i datasourcen den ligger henne
                                int selectedIndex = _dsInvenJourName.Tables["InvenJourName"].Rows.IndexOf(drv);

                                // Vi kender index'en på den row som vi vil slette, nu sætter vi den row før til den der skal blive aktiv bagefter
                                _selectedNow = selectedIndex - 1;

                                int a = 0;

                                using (db_conn conn = new db_conn()) {

                                    // Journal lines are deleted first and the header row after. If
                                    // the lines fail, the header is kept. If the header delete
                                    // does not return 1, the lines are already gone but the row
                                    // stays in the grid.
                                    if (db_inven_jour_entries_func.delete_inventory_journal_lines(_id, conn.da, conn.cn)) {
                                        // DoDelete must report exactly one deleted row before the
                                        // local row is removed, so the grid never drops a row that
                                        // still exists in the database.
                                        a = DbFunctionsAll.DoDelete(_dsInvenJourName.Tables["InvenJourName"], selectedIndex, "Id");
                                        if (a == 1) {
                                            _dsInvenJourName.Tables["InvenJourName"].Rows[selectedIndex].Delete();
                                            // AcceptChanges removes the Deleted row for good, so a
                                            // later save does not send it to the database a second
                                            // time.
                                            _dsInvenJourName.AcceptChanges();

                                            // Henter rows op igen og sætter den tidligere row aktiv, så brugeren kan slette flere rows
                                            SelectInGrid();

                                            // _selectedNow is reset after SelectInGrid has used
                                            // it, so a later Cancel or SelectInGrid starts again
                                            // from the first row.
                                            _selectedNow = -1;
                                        }

                                    }

                                }

                            }
                        } else {
                            // Same steps as the branch above, with a confirmation that warns the
                            // entries are not booked and cannot be restored.
                            if (MessageBoxLandaroUtil.Show("information!", "Vil du slette " + gridInvenJourName.ActiveRow.Cells["JourName"].Value + "?\nKladden indeholde poster som ikke er bogført!\n\nEr du sikker på du vil slette?\n\nBemærk! kladden kan ikke genskabes", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {

                                int _id = 0;
                                int.TryParse(gridInvenJourName.ActiveRow.Cells["id"].Value.ToString(), out _id);

                                //Rækken står nu til at blive slettet
                                _selectedNow = -1;

                                //Vi finder den row i datasource som svare til den row der skulle slettes i griden
                                DataRow drv = ((DataRowView)_bsInvenJourName.Current).Row;

                                //Vi fortæller hvor i datasourcen den ligger henne
                                int selectedIndex = _dsInvenJourName.Tables["InvenJourName"].Rows.IndexOf(drv);

                                // Vi kender index'en på den row som vi vil slette, nu sætter vi den row før til den der skal blive aktiv bagefter
                                _selectedNow = selectedIndex - 1;

                                int a = 0;

                                using (db_conn conn = new db_conn()) {

                                    if (db_inven_jour_entries_func.delete_inventory_journal_lines(_id, conn.da, conn.cn)) {
                                        a = DbFunctionsAll.DoDelete(_dsInvenJourName.Tables["InvenJourName"], selectedIndex, "Id");
                                        if (a == 1) {
                                            _dsInvenJourName.Tables["InvenJourName"].Rows[selectedIndex].Delete();
                                            _dsInvenJourName.AcceptChanges();


                                            // Henter rows op igen og sætter den tidligere row aktiv, så brugeren kan slette flere rows
                                            SelectInGrid();

                                            _selectedNow = -1;
                                        }

                                    }

                                }

                            }
                        }
                    } else {
                        MessageBox.Show("Lagerkladden du vil slette, skal være markeret!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }


                    // Sætter Toolbar knapper
                    if (gridInvenJourName.Rows.Count > 0) {
                        // Whether a journal can be opened depends on rows remaining after the
                        // delete. When the grid is empty, vaelgkladde stays disabled.
                        MenuClass.ToolbarManagerEnableDisable("add|edit|delete|vaelgkladde|exitform", "save|cancel|saveandvaelgkladde", ultraToolbarsManager1);
                    } else {
                        MenuClass.ToolbarManagerEnableDisable("add|edit|delete|exitform", "save|cancel|saveandvaelgkladde|vaelgkladde", ultraToolbarsManager1);
                    }

                    break;
                #endregion

                #region Add
                case "add":

                    lbl_annex_no_current.Text = "Bilagsnr. start";

                    tbx_annex_no_current.Enabled = true;

                    // Rækken står nu til at blive indsat. Vi finder index'en på den aktive række i griden FØR der tilføjes en ny tom række
                    _selectedNow = -1;

                    if ((object)gridInvenJourName.ActiveRow != null) {
                        // The row index from before the add is remembered so Cancel can reselect
                        // that row once the new row has been discarded.
                        _selectedNow = gridInvenJourName.ActiveRow.Index;
                    }

                    // Sætter Toolbar knapper
                    MenuClass.ToolbarManagerEnableDisable("save|cancel|saveandvaelgkladde", "add|edit|delete|vaelgkladde|refresh", ultraToolbarsManager1);

                    // Gør felterne aktive
                    DbFunctionsAll.SetMemGroupEnable(gb_InvenJourName_settings, "enable");
                    DbFunctionsAll.SetMemGroupEnable(gb_type_settings, "enable");


                    // Sætter ID og Sidst bogført til ikke kunne redigeres
                    tbKladdeId.ReadOnly = true;
                    tbLastBookedDate.ReadOnly = true;


                    // Går til tabpage 2
                    if (tcInvenJourName.SelectedTab.Index == 0) {
                        tcInvenJourName.SelectedTab = tcInvenJourName.Tabs[1];
                        tcInvenJourName.ActiveTab = tcInvenJourName.Tabs[1];
                    }



                    //Opretter en datarække som vi tilføjer til datatable
                    DataRow dr = _dsInvenJourName.Tables["InvenJourName"].NewRow();

                    dr["Company"] = GlobalVar.ActiveId;
                    // The default name puts together the user, the time and the date, so two
                    // journals added by the same user in the same second get the same name.
                    dr["JourName"] = "Lagerkladde (" + GlobalVar._CurrentUser + ") " + DateTime.Now.ToLongTimeString() + " [" + DateTime.Today.ToShortDateString() + "]";
                    dr["UserName"] = "";
                    dr["InUse"] = false;
                    dr["Keep"] = true;
                    dr["LastBookedDate"] = DBNull.Value;
                    dr["Auto_F5"] = false;
                    // A new journal starts numbering at 1 within the range 1 to 99999. The field
                    // label is switched to "Bilagsnr. start" so the user can change the start
                    // value.
                    dr["annex_no_current"] = 1;
                    dr["annex_no_min"] = 1;
                    dr["annex_no_max"] = 99999;
                    dr["unique_guid_tmp"] = "";
                    dr["data_In"] = false;

                    // Tilføjelsen af den nye række registreres i datatable
                    _dsInvenJourName.Tables["InvenJourName"].Rows.Add(dr);

                    //Vælger / markere den nye row i grid'en
                    gridInvenJourName.Rows[gridInvenJourName.Rows.Count - 1].Activate();
                    gridInvenJourName.Rows[gridInvenJourName.Rows.Count - 1].Selected = true;

                    //Opdaterer griden
                    gridInvenJourName.Refresh();

                    tbKladdeNavn.Focus();
                    tbKladdeNavn.SelectAll();

                    break;
                #endregion

                #region Save
                case "save":
                    Cursor.Current = Cursors.WaitCursor;

                    // Finder den aktive row i griden (FØR VI GEMMER)
                    DataRow drv_save = ((DataRowView)_bsInvenJourName.Current).Row;

                    // Hvor i tbDataSource ligger den henne (Index)
                    int selectedIndex_Save = _dsInvenJourName.Tables["InvenJourName"].Rows.IndexOf(drv_save);

                    int _binsos = _bsInvenJourName.Position;

                    int c = DbFunctionsAll.DoInsertUpdateCancel("save", _bsInvenJourName, _dsInvenJourName, "InvenJourName", 1, true, "id");

                    DbFunctionsAll.SetMemGroupEnable(gb_InvenJourName_settings, "");
                    DbFunctionsAll.SetMemGroupEnable(gb_type_settings, "");

                    // Sætter Toolbar knapper
                    MenuClass.ToolbarManagerEnableDisable("add|edit|delete|vaelgkladde|exitform|refresh", "save|cancel|saveandvaelgkladde", ultraToolbarsManager1);                    

                    // Går til tabpage 1
                    if (tcInvenJourName.SelectedTab.Index == 1) {
                        tcInvenJourName.SelectedTab = tcInvenJourName.Tabs[0];
                        tcInvenJourName.ActiveTab = tcInvenJourName.Tabs[0];
                    }

                    // Giver fokus til griden
                    if ((object)gridInvenJourName.ActiveRow != null) {

                        gridInvenJourName.ActiveRow.Selected = true;
                        gridInvenJourName.Focus();

                    }

                    _selectedNow = -1;
                    break;
                #endregion

                #region SaveAndVaelgKladde
                case "saveandvaelgkladde":
                    Cursor.Current = Cursors.WaitCursor;

                    // Finder den aktive row i griden (FØR VI GEMMER)
                    DataRow drv_save2 = ((DataRowView)_bsInvenJourName.Current).Row;

                    // Hvor i tbDataSource ligger den henne (Index)
                    int selectedIndex_Save2 = _dsInvenJourName.Tables["InvenJourName"].Rows.IndexOf(drv_save2);

                    int _binsos2 = _bsInvenJourName.Position;

                    int b = DbFunctionsAll.DoInsertUpdateCancel("save", _bsInvenJourName, _dsInvenJourName, "InvenJourName", 1, true, "id");

                    DbFunctionsAll.SetMemGroupEnable(gb_InvenJourName_settings, "");
                    DbFunctionsAll.SetMemGroupEnable(gb_type_settings, "");

                    // Sætter Toolbar knapper
                    MenuClass.ToolbarManagerEnableDisable("add|edit|delete|vaelgkladde|exitform|refresh", "save|cancel|saveandvaelgkladde", ultraToolbarsManager1);

                    // Går til tabpage 1
                    if (tcInvenJourName.SelectedTab.Index == 1) {
                        tcInvenJourName.SelectedTab = tcInvenJourName.Tabs[0];
                        tcInvenJourName.ActiveTab = tcInvenJourName.Tabs[0];
                    }

                    // Giver fokus til griden og åbner kladden hvis det er den gemte række
                    if ((object)gridInvenJourName.ActiveRow != null) {

                        gridInvenJourName.ActiveRow.Selected = true;
                        gridInvenJourName.Focus();

                        // Enter is sent only if the active row after the save is still at the
                        // index the row had before the save. The Enter then reaches the grid's
                        // KeyPress and calls OpenThisKladde. If the row moved, nothing is opened.
                        if (selectedIndex_Save2 == gridInvenJourName.ActiveRow.Index){
                            // SendKeys puts the key in the input queue, so the grid must have
                            // focus when the key is processed. Focus is given just above.
                            SendKeys.Send("{ENTER}");
                        }

                    }

                    _selectedNow = -1;
                    break;
                #endregion

                #region Edit
                case "edit":

                    if (gridInvenJourName.ActiveRow == null)
                        break;

                    lbl_annex_no_current.Text = "Sidst brugte bilagsnr.";

                    tbx_annex_no_current.Enabled = false;

                    // Rækken står lige nu til at blive edited
                    _selectedNow = -1;

                    if ((object)gridInvenJourName.ActiveRow != null)
                        _selectedNow = gridInvenJourName.ActiveRow.Index;

                    // ActiveRow is checked for null at the start of this case. Journals that already hold
                    // entries keep their header fields locked, and only the input settings can be
                    // edited.
                    if (!(bool)gridInvenJourName.ActiveRow.Cells["data_in"].Value)
                        DbFunctionsAll.SetMemGroupEnable(gb_InvenJourName_settings, "enable");
                    else
                        tbKladdeNavn.Focus();

                    DbFunctionsAll.SetMemGroupEnable(gb_type_settings, "enable");

                    // Sætter Toolbar knapper
                    MenuClass.ToolbarManagerEnableDisable("save|cancel|saveandvaelgkladde", "add|edit|delete|vaelgkladde|refresh", ultraToolbarsManager1);

                    // Sætter ID og Sidst bogført til ikke kunne redigeres
                    tbKladdeId.ReadOnly = true;
                    tbLastBookedDate.ReadOnly = true;


                    // Går til tabpage 2
                    if (tcInvenJourName.SelectedTab.Index == 0) {
                        tcInvenJourName.SelectedTab = tcInvenJourName.Tabs[1];
                        tcInvenJourName.ActiveTab = tcInvenJourName.Tabs[1];
                    }

                    break;
                #endregion

                #region Cancel
                case "cancel":

                    // Cancel throws away the pending new or edited row. SelectInGrid then
                    // reselects the row stored in _selectedNow by Add or Edit, or the first row
                    // when _selectedNow is -1.
                    DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsInvenJourName, _dsInvenJourName, "InvenJourName", 1, true, "id");

                    DbFunctionsAll.SetMemGroupEnable(gb_InvenJourName_settings, "");
                    DbFunctionsAll.SetMemGroupEnable(gb_type_settings, "");

                    // Sætter Toolbar knapper
                    if (gridInvenJourName.Rows.Count > 0) {
                        MenuClass.ToolbarManagerEnableDisable("add|edit|delete|vaelgkladde|exitform|refresh", "save|cancel|saveandvaelgkladde", ultraToolbarsManager1);
                    } else {
                        MenuClass.ToolbarManagerEnableDisable("add|edit|delete|exitform|refresh", "save|cancel|saveandvaelgkladde|vaelgkladde", ultraToolbarsManager1);
                    }

                    // Går til tabpage 1
                    if (tcInvenJourName.SelectedTab.Index == 1) {
                        tcInvenJourName.SelectedTab = tcInvenJourName.Tabs[0];
                        tcInvenJourName.ActiveTab = tcInvenJourName.Tabs[0];
                    }

                    SelectInGrid();

                    _selectedNow = -1;

                    break;
                #endregion
            }
        }
        #endregion

        #region gridBilagsJournalNavne_InitializeLayout
        private void gridInvenJourName_InitializeLayout(object sender, InitializeLayoutEventArgs e) {

            int visPos = 0;

            gridInvenJourName.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            gridInvenJourName.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;


            #region Bands
            UltraGridBand b1 = e.Layout.Bands[0];

            // Hide all columns and then show and set the positions of the ones that we want
            for (int i = 0; i <= b1.Columns.Count - 1; i++) {
                // Every column is hidden first, so only the five columns set up below are shown,
                // whatever else the query returns.
                b1.Columns[i].Hidden = true;

                GridFilter.@default = b1.Columns[i];
            }
            #endregion

            #region Columns
            visPos++;
            b1.Columns["id"].Header.Caption = "id";
            b1.Columns["id"].Width = 40;
            b1.Columns["id"].Header.VisiblePosition = visPos;
            b1.Columns["id"].Hidden = false;
            b1.Columns["id"].CellAppearance.TextHAlign = HAlign.Center;

            visPos++;
            b1.Columns["JourName"].Header.Caption = "Kladdenavn";
            b1.Columns["JourName"].Width = 190;
            b1.Columns["JourName"].Header.VisiblePosition = visPos;
            b1.Columns["JourName"].Hidden = false;
            b1.Columns["JourName"].CellAppearance.TextHAlign = HAlign.Left;

            visPos++;
            b1.Columns["UserName"].Header.Caption = "Bruger";
            b1.Columns["UserName"].Width = 70;
            b1.Columns["UserName"].Header.VisiblePosition = visPos;
            b1.Columns["UserName"].Hidden = false;
            b1.Columns["UserName"].CellAppearance.TextHAlign = HAlign.Center;

            visPos++;
            b1.Columns["InUse"].Header.Caption = "Ibrug";
            b1.Columns["InUse"].Width = 50;
            b1.Columns["InUse"].Header.VisiblePosition = visPos;
            b1.Columns["InUse"].Hidden = false;
            b1.Columns["InUse"].CellAppearance.TextHAlign = HAlign.Center;

            visPos++;
            b1.Columns["data_In"].Header.Caption = "Poster";
            b1.Columns["data_In"].Width = 55;
            b1.Columns["data_In"].Header.VisiblePosition = visPos;
            b1.Columns["data_In"].Hidden = false;
            b1.Columns["data_In"].CellAppearance.TextHAlign = HAlign.Center;
            // data_In is worked out per row and is not stored, so its cell is disabled against
            // user edits.
            b1.Columns["data_In"].CellActivation = Activation.Disabled;
            #endregion

            //Opsætning af griden
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            // Clicking a cell selects the whole row, which overrides the EditAndSelectText set in
            // the designer.
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            //Kalder de fælles standard grid indstillinger
            Functions.ultragrid.set_grid_override_settings(gridInvenJourName, true, true, true, default(bool), default(AutoFitStyle?), default(CellClickAction?)); 
        }
        #endregion

        #region gridInvenJourName_KeyPress
        //Aktiver ved enter 
        private void gridInvenJourName_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == (char)Keys.Enter) {
                OpenThisKladde();
            }
        }
        #endregion

        #region gridInvenJourName_DoubleClickRow
        //Aktiver ved dobbeltklik
        private void gridInvenJourName_DoubleClickRow(object sender, DoubleClickRowEventArgs e) {
            OpenThisKladde();
        }
        #endregion

        #region gridInvenJourName_AfterSelectChange
        //Fanger den valgte lagerkladde
        private void gridInvenJourName_AfterSelectChange(object sender, AfterSelectChangeEventArgs e) {
            if ((object)gridInvenJourName.ActiveRow != null) {
                try {
                    this.Text = "Valgt kladde: ( " + gridInvenJourName.ActiveRow.Cells["JourName"].Value + " )";
                    lThisKladde.Text = "Valgt kladde: ( " + gridInvenJourName.ActiveRow.Cells["JourName"].Value + " )";

                    string inUse = gridInvenJourName.ActiveRow.Cells["InUse"].Value.ToString().ToLower();
                    if (inUse == "true")
                        lbl_unlock.Visible = true;
                    else
                        lbl_unlock.Visible = false;

                } catch (Exception ex) {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "InvenJourName.cs gridInvenJourName_AfterSelectChange (#lThisKladde.Text)", ex, "");
                }
            }
        }
        #endregion

        #region gridInvenJourName_InitializeRow
        private void gridInvenJourName_InitializeRow(object sender, InitializeRowEventArgs e) {
            try {

                using (db_conn conn = new db_conn()) {

                    //Markerer om kladden indeholder poster
                    int _id = 0;
                    // New rows that have no id yet get data_In false without a database lookup.
                    if (e.Row.Cells["Id"].Value != null)
                        int.TryParse(e.Row.Cells["Id"].Value.ToString(), out _id);

                    // One database connection and query runs for every row that is initialized, so
                    // loading or refreshing the grid costs one query per journal.
                    if (_id != 0 && db_inven_journal_func.inven_jour_has_data(int.Parse(e.Row.Cells["Id"].Value.ToString()), conn.cn)) {
                        // Setting data_In changes only the local table. The value is worked out
                        // again each time a row is initialized.
                        e.Row.Cells["data_In"].Value = true;
                    } else {
                        e.Row.Cells["data_In"].Value = false;
                    }
                }

            } catch (Exception ex) {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "InvenJourName.cs gridInvenJourName_InitializeRow (#DataIn)", ex, "");
            }
        }
        #endregion

        #region InvenJourName_Shown
        //Vi er tvunget til at sætte selected her, hvis det gøres i load eventsene virker det ikke.
        private void InvenJourName_Shown(object sender, EventArgs e) {
            try {
                if (gridInvenJourName.Rows.Count > 0) {
                    // Selecting the first row has to wait until the form is shown, because the
                    // grid does not hold the active row when this is done during Load.
                    gridInvenJourName.Rows[0].Activate();
                    gridInvenJourName.Rows[0].Selected = true;
                    gridInvenJourName.Focus();
                }

            } catch (Exception ex) {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "InvenJourName.cs InvenJourName_Shown (#InvenJourName_Shown)", ex, "");
            }
        }
        #endregion

        #region InvenJourName_Load

        private void InvenJourName_Load(object sender, EventArgs e) {
            this.KeyPreview = true; // Makes the form recieve shortcuts

            // GetData adds _dtInvenJourName to the dataset, and adding the same table a second
            // time throws. That means GetData can only be called once per form instance.
            GetData();
        }

        #endregion
    }
}
