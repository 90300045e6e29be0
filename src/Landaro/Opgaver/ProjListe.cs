/*
 * Drives a WinForms list of project or work-order documents (is_project picks which) with a master
 * grid of document heads and a detail grid of their lines. Load opens a small wait form and fills
 * the lookup tables and combo boxes. It then calls proj_content_load(-1) to build a DataSet of
 * heads and lines joined by a relation and bind both grids to it. Shown closes the wait form
 * opened in Load and activates the first row. KeyDown serves the delivery-address shortcuts, and
 * FormClosing may offer to unlock a document the current user holds locked.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Globalization;
using System.Drawing;

using ToolLib;
using SplashScreen;
using Infragistics.Win.UltraWinGrid;

using GlobalFormLib;

using MenuToolLib;
using Z.BulkOperations;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.DAL;
using GlobalCacheAll;
using MenuClass = Landaro.Functions.MenuClass;


namespace Landaro.Opgaver
{
    public partial class ProjListe : Form
    {
        public ProjListe()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the whole first load inside one db_conn, whose da adapter feeds the debitor and
        /// payment-term queries. The steps run in order because proj_content_load, called near the
        /// end, binds cb_proj_FakKundeNr and cb_proj_LevNr to _dtDebitor. That table must already
        /// be filled by then.
        /// </summary>
        private void ProjListe_Load(object sender, EventArgs e)
        {
            using (DAL.db_conn dconn = new DAL.db_conn())
            {
                // 1. show waitscreen_small_form
                _runWaitForm = new CWaitFormSmall();
                // The wait form stays open past Load; ProjListe_Shown closes and disposes it, so
                // it is only released here when the error-account check fails.
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName,
                    "Version: " + Application.ProductVersion + " ... " +
                    MyAssemblyInfo.Copyright, 100);

                // 2. load datatables
                _runWaitForm.settext1("Indlæser.. [ Projekt ]..", 500);

                _runWaitForm.settext1("Indlæser.. [ Fastekonti ]..", 0);
                Z.BulkOperations.LicenseManager.AddLicense("YOUR_LICENSE_NAME", "YOUR_LICENSE_KEY");
                // The error account is read before anything else is loaded, so a missing one ends
                // Load before any grid or combo is filled.
                DBFaste fastekonti = new DBFaste();
                fejlkonto = fastekonti.GetfejlkontoKonto();
                // With no error account the form closes. Close inside Load does not stop the
                // remaining load steps, so Load returns right after it.
                if (fejlkonto == string.Empty)
                {
                    MessageBox.Show("Fejlkonto under faste konti er ikke defineres, fakturering afbrydes !");
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    this.Close();
                    return;
                }

                // With KeyPreview on, ProjListe_KeyDown sees every key before the focused control
                // does, which the Ctrl+A and Ctrl+D shortcuts and the general shortcut handler
                // need.
                KeyPreview = true;


                // 2. Image grid, icons area

                _runWaitForm.settext1("Indlæser.. [ Grid ikoner ]..", 0);
                // Each status icon is a small image read by file name from the MenuImages folder
                // under the application path held in GlobalCache.
                _imageCreated =
                    ToolCase.GetImagesFromFileSmall("Add.png",
                    GlobalCache.Instance._appPath + "\\MenuImages");
                _imagePlanned =
                    ToolCase.GetImagesFromFileSmall("Calendar.png",
                    GlobalCache.Instance._appPath + "\\MenuImages");
                _imageIntime =
                    ToolCase.GetImagesFromFileSmall("Time Clock.png",
                    GlobalCache.Instance._appPath + "\\MenuImages");
                _imageWating =
                    ToolCase.GetImagesFromFileSmall("Hourglass.png",
                    GlobalCache.Instance._appPath + "\\MenuImages");
                _imageDeferred =
                    ToolCase.GetImagesFromFileSmall("indlaes.png",
                    GlobalCache.Instance._appPath + "\\MenuImages");
                _imageFinished =
                    ToolCase.GetImagesFromFileSmall("FinishFlag.png",
                    GlobalCache.Instance._appPath + "\\MenuImages");
                _imageCompleted =
                    ToolCase.GetImagesFromFileSmall("book.png",
                    GlobalCache.Instance._appPath + "\\MenuImages");

                // 3. Debitor
                _runWaitForm.settext1("Indlæser.. [ Debitorer ]..", 0);

                // All debitors are loaded (active_status.alle), not only active ones;
                // proj_content_load later binds this table to both debitor-number combos.
                _dtDebitor = db_debitor_func.get_all_debitor(
                   active_status.alle, null, dconn.da);
                _bsDebitor.DataMember = "Debitor";


                // 4. Payment terms
                _runWaitForm.settext1("Indlæser.. [ Betalingsterm ]..", 0);
                // The payment-term combo shows the Tekst column and stores the Nr column as its
                // value.
                _dtPayment = db_payment_func.get_all_payment_terms(dconn.da);
                _bsPayment.DataMember = "BETALBET";
                cb_proj_Betaling.DataSource = _dtPayment;
                cb_proj_Betaling.DisplayMember = "Tekst";
                cb_proj_Betaling.ValueMember = "Nr";


                // 5.a Deres Ref
                _runWaitForm.settext1("Indlæser.. [ Vare, Ressource, Finans ]..", 0);
                // The same employee table feeds the responsible-person combos for both projects
                // and tasks, showing Name and storing Id.
                _dtRessource = DBMedarbejderFunc.GetMedarbejdere();

                // Project
                cb_proj_responsible.DataSource = _dtRessource;
                cb_proj_responsible.DisplayMember = "Name";
                cb_proj_responsible.ValueMember = "Id";

                // Bound to the very same DataTable as cb_proj_responsible, this combo shares its
                // currency manager in the form's BindingContext, so the two move together. The
                // task combo below is wrapped in a new BindingSource and keeps its own selection.
                cb_proj_responsible1.DataSource = _dtRessource;
                cb_proj_responsible1.DisplayMember = "Name";
                cb_proj_responsible1.ValueMember = "Id";

                // Task
                cb_task_responsible.DataSource = new BindingSource(_dtRessource, "");
                cb_task_responsible.DisplayMember = "Name";
                cb_task_responsible.ValueMember = "Id";


                // 5.d Salgs Prisekode
                _dtSalgPrisKode = DBPrisKodeFunc.GetAllVareSalgPrisKode();
                // Display and value both use the PrisKode column, so the selected value is the
                // price code text itself.
                cb_proj_PrisKode.DataSource = _dtSalgPrisKode;
                cb_proj_PrisKode.DisplayMember = "PrisKode";
                cb_proj_PrisKode.ValueMember = "PrisKode";


                // 5.d Projekt type
                if (is_project)
                    _dt_proj_type = DBProjbilagFunc.GetAll_ProjTypes();
                else
                    _dt_proj_type = DBProjbilagFunc.GetAll_TaskTypes();

                // The table behind this combo depends on is_project: project types for projects,
                // task types otherwise. cb_proj_type1 below shares the same table and currency.
                cb_proj_type.DataSource = _dt_proj_type;
                cb_proj_type.DisplayMember = "name";
                cb_proj_type.ValueMember = "type_id";

                cb_proj_type1.DataSource = _dt_proj_type;
                cb_proj_type1.DisplayMember = "name";
                cb_proj_type1.ValueMember = "type_id";

                // 5.d Task type
                _dt_task_type = DBProjbilagFunc.GetAll_TaskTypes();
                // The task-type combo always gets task types, whatever is_project says.
                cb_task_type.DataSource = _dt_task_type;
                cb_task_type.DisplayMember = "name";
                cb_task_type.ValueMember = "type_id";


                // 5.d Project status       
                _dtProjStatus = SystemEnums.EnumToDataTable(_ProjStatusTypes.GetType());
                // The status list is built from the enum type of _ProjStatusTypes, with an ID and
                // a Description column; index 0 selects its first entry.
                cb_proj_status.DataSource = _dtProjStatus;
                cb_proj_status.DisplayMember = "Description";
                cb_proj_status.ValueMember = "ID";
                cb_proj_status.SelectedIndex = 0;

                // Sharing _dtProjStatus with cb_proj_status means both status combos keep the same
                // position.
                cb_proj_status1.DataSource = _dtProjStatus;
                cb_proj_status1.DisplayMember = "Description";
                cb_proj_status1.ValueMember = "ID";
                cb_proj_status1.SelectedIndex = 0;


                // 5.d Projektbilagstype
                if (is_project)
                    doc_type_name = (doc_type)bilagstype_proj;
                else
                    doc_type_name = (doc_type)bilagstype_task;

                // doc_type_name is cast from bilagstype_proj or bilagstype_task according to
                // is_project. Its enum type supplies the rows of this combo.
                DataTable _dtBilagsType = SystemEnums.EnumToDataTable(doc_type_name.GetType());
                cb_proj_BilagsType.DataSource = _dtBilagsType;
                cb_proj_BilagsType.DisplayMember = "Description";
                cb_proj_BilagsType.ValueMember = "ID";
                cb_proj_BilagsType.SelectedIndex = 0;
                // After index 0 is selected, the text is set to the description of the chosen
                // document type, so the combo shows that type rather than the first enum entry.
                cb_proj_BilagsType.Text = SystemEnums.GetDescription(doc_type_name);

                // 5.e taksmethod
                cb_task_status.DataSource = new BindingSource(_dtProjStatus, "");
                // cb_task_status wraps _dtProjStatus in its own BindingSource, just above, so its
                // selection is independent of the two project status combos.
                cb_task_status.DisplayMember = "Description";
                cb_task_status.ValueMember = "ID";
                cb_task_status.SelectedIndex = 0;                                       
                
                // Passing -1 means first load: no grid layout is saved or restored, and row 0 is
                // activated if any rows exist.
                proj_content_load(-1);

                if (!is_project)
                {
                    // After RemoveAt(1) the remaining tabs shift down by one, so the indices 2 and
                    // 3 hidden next, and the index 1 renamed below, count from the list after the
                    // removal.
                    this.tab_control_main.Tabs.RemoveAt(1);
                    this.tab_control_main.Tabs[2].Visible = false;
                    this.tab_control_main.Tabs[3].Visible = false;


                    this.tab_control_main.Tabs[0].Text = "Arbejdsordre";
                    this.tab_control_main.Tabs[1].Text = "Linjer (Arbejdsordre)";

                    // Replace is case-sensitive, so only lower-case "projekt" in the first three
                    // captions of the first ribbon group is swapped for "arbejdsordre".
                    toolbar_top.Ribbon.Tabs[0].Groups[0].Tools[0].SharedProps.Caption =
                        toolbar_top.Ribbon.Tabs[0].Groups[0].Tools[0].SharedProps.Caption.Replace("projekt", "arbejdsordre");
                    toolbar_top.Ribbon.Tabs[0].Groups[0].Tools[1].SharedProps.Caption =
                        toolbar_top.Ribbon.Tabs[0].Groups[0].Tools[1].SharedProps.Caption.Replace("projekt", "arbejdsordre");
                    toolbar_top.Ribbon.Tabs[0].Groups[0].Tools[2].SharedProps.Caption =
                       toolbar_top.Ribbon.Tabs[0].Groups[0].Tools[2].SharedProps.Caption.Replace("projekt", "arbejdsordre");

                    toolbar_top.Ribbon.Tabs[0].Groups[1].Caption = "Arbejdsordre";
                }
            } 
        }
        /// <summary>
        /// Runs after Load has bound the grids, which is why the wait form opened in Load is closed
        /// here and the first row can be activated.
        /// </summary>
        private void ProjListe_Shown(object sender, EventArgs e)
        {
            // waitscreen
            _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();

            // Keeps the display layout of the head grid in grid_display.
            grid_display = ultragrid.get_displaylayout(grid_proj_list);

            //****** Activate rows, update form, status icons *******
            ultragrid.set_filter_focus(grid_proj_list, "FakKundeNavn");

            // Clearing selection and the active row first means exactly one row, the first, ends
            // up active and selected; an empty grid is left with none.
            grid_proj_list.Selected.Rows.Clear();
            grid_proj_list.ActiveRow = null;
            if (grid_proj_list.Rows.Count > 0)
            {
                grid_proj_list.Rows[0].Activate();
                grid_proj_list.Rows[0].Selected = true;
            }

            
            // Stores the form caption as it stands once loading is done.
            _thisFormText = this.Text;
        }
        /// <summary>
        /// Runs on every key press of the form, since KeyPreview is on. The Ctrl+A and Ctrl+D
        /// delivery-address shortcuts only act while tab index 4 of tab_control_HVD is selected.
        /// The general shortcut handler at the end runs for every key on every tab.
        /// </summary>
        private void ProjListe_KeyDown(object sender, KeyEventArgs e)
        {
            using (DAL.db_conn dconn = new DAL.db_conn())
            {
                #region Tabcontrol (tab_control_HVD) , SelectedTab.Index == 4;  = Textbox's in focus { }
                if (this.tab_control_HVD.SelectedTab.Index == 4)
                {
                    //Debitor fakturaadresse
                    if (e.Control && e.KeyCode == Keys.A)
                    {
                        // Ctrl+A needs an editable delivery-name box and an active head row,
                        // because the address list is opened for that row's FakKundeNr.
                        if (!tb_proj_LevNavn.ReadOnly && grid_proj_list.ActiveRow != null)
                        {
                            AddressesForm addForm = new AddressesForm(grid_proj_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), "debitor", -1);
                            DialogResult addFormDialogResult = addForm.ShowDialog();
                            // The else further down belongs to the inner null check. With OK and
                            // no address row active, the error message is shown; with Cancel
                            // nothing happens.
                            if (addFormDialogResult == DialogResult.OK)
                                if (addForm.gridDebitor.ActiveRow != null)
                                {
                                    DataTable _dtAtt = db_addresses_func.get_addresse_by_id(addForm.gridDebitor.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", dconn.da);
                                    try
                                    {
                                        // Fields are only filled when the address id matches
                                        // exactly one row; zero or several matches leave the
                                        // delivery fields as they were.
                                        if (_dtAtt.Rows.Count == 1)
                                        {
                                            //Focus, SelectAll - So focus will kick in onValueChange event
                                            this.tb_proj_LevNavn.Focus(); this.tb_proj_LevNavn.SelectAll();
                                            // Focus and SelectAll both before and after the copy
                                            // are needed so the value-change handling on
                                            // tb_proj_LevNavn fires for the new text, as the
                                            // existing comments say.
                                            tb_proj_LevNavn.Text = _dtAtt.Rows[0]["name"].ToString();
                                            tb_proj_LevAdr1.Text = _dtAtt.Rows[0]["addr_1"].ToString();
                                            tb_proj_LevAdr2.Text = _dtAtt.Rows[0]["addr_2"].ToString();
                                            tb_proj_LevPostNr.Text = _dtAtt.Rows[0]["zipcode"].ToString();
                                            tb_proj_LevBy.Text = _dtAtt.Rows[0]["city"].ToString();
                                            tb_proj_LevAtt.Text = _dtAtt.Rows[0]["att"].ToString();
                                            this.tb_proj_LevNavn.Focus(); this.tb_proj_LevNavn.SelectAll();
                                            //Focus, SelectAll - So focus will kick in onValueChange event
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            addForm.Dispose();
                        }
                        else
                        {
                            MessageBox.Show("Debitor fakturaadresse, skal vælges før leveringsadresse kan vælges!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    //Debitor search
                    if (e.Control && e.KeyCode == Keys.D)
                    {
                        // Ctrl+D fills the delivery fields from a chosen debitor instead of from a
                        // stored address, and likewise needs the name box to be editable.
                        if (!tb_proj_LevNavn.ReadOnly)
                        {
                            DataTable _dt = new DataTable();
                            // The debitor list is queried fresh on each press, not taken from
                            // _dtDebitor, so it reflects the database at that moment; the search
                            // form gets a copy of it.
                            _dt = db_debitor_func.get_all_debitor(active_status.alle, null, dconn.da);

                            SelectSearchFromGridForm_2 searchForm = new SelectSearchFromGridForm_2();
                            searchForm._dtValgFra = _dt.Copy();

                            searchForm._field1_name = "DebitorNr"; searchForm._field1_title = "Debitornr"; searchForm._field1_search = true; searchForm._field1_convert = true;
                            searchForm._field2_name = "Navn"; searchForm._field2_title = "Navn"; searchForm._field2_search = true; searchForm._field2_convert = true;
                            searchForm._field3_name = "Adresse1"; searchForm._field3_title = "Adresse"; searchForm._field3_search = true; searchForm._field3_convert = true;
                            searchForm._field4_name = "PostNr"; searchForm._field4_title = "PostNr"; searchForm._field4_search = true; searchForm._field4_convert = true;
                            searchForm._field5_name = "Bynavn"; searchForm._field5_title = "Bynavn"; searchForm._field5_search = true; searchForm._field5_convert = true;
                            searchForm.tbSearchText.Focus();
                            // Each of the five fields is both shown and searchable; the columns
                            // read back afterwards (Adresse2, Kontakt) need not be among them,
                            // only present in the debitor table.
                            DialogResult dialogResult = searchForm.ShowDialog();
                            //Ok-button getting clicked
                            if (dialogResult == DialogResult.OK)
                            {
                                //Focus, SelectAll - So focus will kick in onValueChange event
                                try
                                {
                                    this.tb_proj_LevNavn.Focus(); this.tb_proj_LevNavn.SelectAll();
                                    tb_proj_LevNavn.Text = searchForm.gridValgFrom.ActiveRow.Cells["Navn"].Value.ToString();
                                    tb_proj_LevAdr1.Text = searchForm.gridValgFrom.ActiveRow.Cells["Adresse1"].Value.ToString();
                                    tb_proj_LevAdr2.Text = searchForm.gridValgFrom.ActiveRow.Cells["Adresse2"].Value.ToString();
                                    tb_proj_LevPostNr.Text = searchForm.gridValgFrom.ActiveRow.Cells["PostNr"].Value.ToString();
                                    tb_proj_LevBy.Text = searchForm.gridValgFrom.ActiveRow.Cells["Bynavn"].Value.ToString();
                                    // The debitor's Kontakt column goes into the Att field of the
                                    // delivery address.
                                    tb_proj_LevAtt.Text = searchForm.gridValgFrom.ActiveRow.Cells["Kontakt"].Value.ToString();
                                    this.tb_proj_LevNavn.Focus(); this.tb_proj_LevNavn.SelectAll();
                                    //Focus, SelectAll - So focus will kick in onValueChange event

                                }
                                catch
                                {
                                }
                            }
                            searchForm.Dispose();
                        }
                        else
                        {
                            MessageBox.Show("Debitor fakturaadresse, skal vælges før leveringsadresse kan vælges!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                #endregion Tabcontrol (tab_control_HVD) , SelectedTab.Index == 4;  = Textbox's in focus

                // The form name and the key event are passed on so shared shortcuts work here as
                // in other forms.
                shortcuts _functionItem = new shortcuts();
                _functionItem.name = this.Name;
                _functionItem.keys_pressed = e;
                shortcuts.run_general_shortcuts(_functionItem);
            }
        }
        /// <summary>
        /// On the document list tab (index 0) it calls FindCloseLockedAnnex. On any other tab it
        /// offers to unlock the active document when the current user holds its lock.
        /// </summary>
        private void ProjListe_FormClosing(object sender, FormClosingEventArgs e)
        {
            Form _frm = (Form)sender;
            // When the sender is this form and has no Tag yet, the Tag becomes "CloseFormNow".
            // That keeps the ToString below from meeting null, and it also skips the unlock
            // prompt. So the prompt only runs when the Tag was already set to another value before
            // closing.
            if (_frm.Tag == null)
            {
                this.Tag = "CloseFormNow";
            }
            //Arkivering af bilag
            if (this.tab_control_main.SelectedTab.Index == 0)
            {
                FindCloseLockedAnnex();
            }
            else
                if (this.tab_control_main.SelectedTab.Index != 0 && _frm.Tag.ToString() != "CloseFormNow")
                {
                    // With no active head row there is nothing to unlock and closing goes on
                    // silently.
                    if (grid_proj_list.ActiveRow != null)
                    {
                        //There is a row in the grid
                        bool archiving_locked = false;
                        // A Locked value that does not parse as a boolean counts as not locked,
                        // since TryParse leaves archiving_locked false.
                        Boolean.TryParse(grid_proj_list.ActiveRow.Cells["Locked"].Value.ToString(), out archiving_locked);
                        if (archiving_locked)
                        {
                            //Current selected annex is locked check
                            if (grid_proj_list.ActiveRow.Cells["LockedBy"].Value.ToString() == GlobalVar._CurrentUser)
                            {
                                // The prompt only comes up when LockedBy equals
                                // GlobalVar._CurrentUser; locks held by other users are left
                                // alone. Answering Yes calls UdLaesBilag(false), and either answer
                                // lets the form close.
                                DialogResult dialog_res = DialogResult.No;
                                dialog_res = MessageBox.Show("Bilaget " + grid_proj_list.ActiveRow.Cells["BilagsNr"].Value + " - " +
                                    grid_proj_list.ActiveRow.Cells["FakKundeNavn"].Value + " er låst til dig som bruger!" +
                                    "\nandre brugere vil ikke kunne tilgå bilaget, hvis du efterlader det låst" +
                                    "\n\nSkal det låses op?", "www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                                if (dialog_res == DialogResult.Yes)
                                    UdLaesBilag(false);
                            }
                        }
                    }
                }
        }

        #region proj_content_load
        /// <summary>
        /// Rebuilds the head and line data from scratch and rebinds both grids. It reselects a row
        /// and sets the toolbar state. A row index of 0 or more keeps the current grid layout and
        /// selects that row; -1 selects row 0 and keeps the default layout.
        /// </summary>
        private void proj_content_load(int _selectSpecifikRow)
        {
            //Save grid layout and active row
            UltraGridLayout layout_displayed_row = new UltraGridLayout();
            // The layout is only saved for a row index of 0 or more. -1 (first load) starts
            // from the default layout, which is why the restore further down uses the same test.
            if (_selectSpecifikRow >= 0)
                layout_displayed_row.CopyFrom(this.grid_proj_list.DisplayLayout);

            // New binding sources and a new DataSet are made on each call, so nothing from the
            // previous load stays bound.
            _bsHead_proj = new BindingSource();
            _bsLines_proj = new BindingSource();
            _ds_proj = new DataSet();

            // Unbinding both grids before the tables are replaced keeps them off the old DataSet
            // while the new one is built.
            grid_proj_list.DataSource = null;
            grid_proj_lines.DataSource = null;

            // Projects load project heads; otherwise task heads are loaded, and the project heads
            // are also loaded to fill cbProjekt with project numbers a task can link to.
            if (is_project)
            {
                _dtHead_proj = DBProjbilagFunc.GetAll_ProjHVD_TMP();
            }
            else
            {
                _dtHead_proj = DBProjbilagFunc.GetAll_TaskHVD_TMP();
                DataTable _dtProjekt_tilknyttet = DBProjbilagFunc.GetAll_ProjHVD_TMP();

                cbProjekt.DataSource = _dtProjekt_tilknyttet;
                cbProjekt.DisplayMember = "BilagsNr";
                cbProjekt.ValueMember = "BilagsNr";
            }

            // Lines come from the same query in both modes; only the heads differ.
            _dtLines_proj = DBProjbilagFunc.GetAll_ProjLIN_TMP();

            // The tables are looked up below by the names ProjHVD_TMP and ProjLIN_TMP, so the
            // queries must return tables with exactly those names.
            _ds_proj.Tables.Add(_dtHead_proj);
            _ds_proj.Tables.Add(_dtLines_proj);
            // AcceptChanges marks every loaded row unchanged, so later edits are the only pending
            // changes in the DataSet.
            _ds_proj.AcceptChanges();

            _bsHead_proj.DataSource = _ds_proj;
            _bsHead_proj.DataMember = "ProjHVD_TMP";

            DataColumn[] _dcHead = null;
            DataColumn[] _dcLine = null;
            // Heads and lines are matched on the three columns Company, BilagsType and BilagsNr
            // together; a line belongs to a head only when all three are equal.
            _dcHead = new DataColumn[] { _ds_proj.Tables["ProjHVD_TMP"].Columns["Company"],
                _ds_proj.Tables["ProjHVD_TMP"].Columns["BilagsType"],_ds_proj.Tables["ProjHVD_TMP"].Columns["BilagsNr"] };
            _dcLine = new DataColumn[] { _ds_proj.Tables["ProjLIN_TMP"].Columns["Company"],
                _ds_proj.Tables["ProjLIN_TMP"].Columns["BilagsType"],_ds_proj.Tables["ProjLIN_TMP"].Columns["BilagsNr"] };

            // The last argument false creates the relation without constraints, so lines whose
            // keys match no head are kept instead of failing the add. Nested is set so the lines
            // sit under their heads when the DataSet is written as XML.
            _LineRelation = new DataRelation("Rel_ProjHVD_ProjLIN", _dcHead, _dcLine, false);
            _LineRelation.Nested = true;
            _ds_proj.Relations.Add(_LineRelation);

            // Binding the line source to the head source through the relation name makes the line
            // grid show only the lines of the current head row and follow it as the row changes.
            _bsLines_proj.DataSource = _bsHead_proj;
            _bsLines_proj.DataMember = "Rel_ProjHVD_ProjLIN";

            grid_proj_list.SetDataBinding(_bsHead_proj, "");
            grid_proj_lines.SetDataBinding(_bsLines_proj, "");

            // Initialize values, Debitornr, levering, Selected row
            cb_proj_FakKundeNr.DataSource = _dtDebitor;
            // As in Load, cb_proj_FakKundeNr is bound to _dtDebitor directly while cb_proj_LevNr
            // gets its own BindingSource. The billing and delivery debitor numbers can then
            // differ.
            cb_proj_FakKundeNr.DisplayMember = "DebitorNr";
            cb_proj_FakKundeNr.ValueMember = "DebitorNr";

            cb_proj_LevNr.DataSource = new BindingSource(_dtDebitor, "");
            cb_proj_LevNr.DisplayMember = "DebitorNr";
            cb_proj_LevNr.ValueMember = "DebitorNr";

            // Select First Row ActiveRow - BilagsNr (activerow)
            try
            {
                // An index past the last row throws here; the catch logs it and leaves no head row
                // active, since the active row was cleared first.
                grid_proj_list.Selected.Rows.Clear();
                grid_proj_list.ActiveRow = null;
                if (grid_proj_list.Rows.Count > 0)
                {
                    if (_selectSpecifikRow >= 0)
                    {
                        grid_proj_list.Rows[_selectSpecifikRow].Activate();
                        grid_proj_list.Rows[_selectSpecifikRow].Selected = true;
                    }
                    else
                    {
                        grid_proj_list.Rows[0].Activate();
                        grid_proj_list.Rows[0].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // The timestamp has slashes and spaces turned into underscores and colons dropped
                // before it is passed to the error log.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "ProjListe.cs proj_content_load (#ActivateRow)", ex, "");
            }


            // The line grid starts at its first line; with no lines it has no active row.
            grid_proj_lines.Selected.Rows.Clear();
            grid_proj_lines.ActiveRow = null;
            if (grid_proj_lines.Rows.Count > 0)
            {
                grid_proj_lines.Rows[0].Activate();
                grid_proj_lines.Rows[0].Selected = true;
            }
            //****************************************************
            //*** Determine which context menu option to display
            if (_ds_proj.Tables[0].Rows.Count == 0)
            {//First time database is empty
                // With no head rows, only add_proj and refresh go in the first list, and every
                // tool that needs an existing document goes in the second. Otherwise the lists
                // depend on whether the list tab or a detail tab is selected.
                MenuClass.ToolbarManagerEnableDisable("add_proj|refresh",
                    "load_proj|delete_proj|finish_proj|unload_proj|cancel_proj|save_proj|print_draft_proj|print_overview_proj|print_label_proj|arkivere_proj", toolbar_top);
            }
            else
            {
                // Aktiver / De-aktiver ToolbarTools
                if (this.tab_control_main.SelectedTab.Index == 0)
                    MenuClass.ToolbarManagerEnableDisable("add_proj|load_proj|delete_proj|refresh|print_overview_proj",
                        "finish_proj|unload_proj|cancel_proj|save_proj|print_draft_proj|print_label_proj|arkivere_proj", toolbar_top);
                else
                    MenuClass.ToolbarManagerEnableDisable("finish_proj|unload_proj|refresh|print_draft_proj|print_label_proj|arkivere_proj",
                        "save_proj|add_proj|cancel_proj|delete_proj|load_proj|print_overview_proj", toolbar_top);
            }
            //*** End

            //databind all controls to datatables
            proj_content_binding();

            // The delete and drag button columns are shown only if the line grid's layout has
            // them, so a layout without them causes no error.
            if (grid_proj_lines.DisplayLayout.Bands[0].Columns.Exists("DeleteButton"))
                grid_proj_lines.DisplayLayout.Bands[0].Columns["DeleteButton"].Hidden = false;

            if (grid_proj_lines.DisplayLayout.Bands[0].Columns.Exists("DragButton"))
                grid_proj_lines.DisplayLayout.Bands[0].Columns["DragButton"].Hidden = false;

            // The layout copied at the start is put back last, after binding and the column
            // changes above, so the user's column setup survives the reload.
            if (_selectSpecifikRow >= 0)
                grid_proj_list.DisplayLayout.Load(layout_displayed_row, PropertyCategories.All);
       
        }
        #endregion proj_content_load

    }
}
