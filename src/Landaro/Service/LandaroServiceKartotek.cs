/*
 * A Windows Forms service register screen: a list grid of service records, bound through
 * _bsServiceKart to the ServiceKartotek table of _dsService, with a detail tab and a grid of
 * product lines. Toolbar clicks drive a browse/edit cycle. Add and edit disable the list, open the
 * detail tab and enable the input groups. Save and cancel both go through DoInsertUpdateCancel and
 * put the screen back into browse mode. Refresh reloads through GetData and keeps the list's sort
 * order and active row. Separate handlers load product lines for the active service and copy a
 * chosen debtor's contact details into the text boxes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Landaro.Utilities;
using Landaro.DAL;

namespace Landaro.Service
{
    public partial class LandaroServiceKartotek : Form
    {

        /// <summary>
        /// Attaches the close-up and layout handlers, then binds the item dropdown to the shared
        /// Vare table in GlobalVar._dsStaticVare.
        /// </summary>
        private void BindUltraVareView()
        {
            ultraVare.AfterCloseUp += new DropDownEventHandler(ultraVare_AfterCloseUp);
            ultraVare.InitializeLayout += new InitializeLayoutEventHandler(ultraVare_InitializeLayout);

            // A null data member binds the dropdown straight to the Vare table rather than to a
            // relation inside it.
            ultraVare.SetDataBinding(GlobalVar._dsStaticVare.Tables["Vare"], null);
            // Value and display member are both VareNr, so the dropdown shows the same item number
            // it stores.
            ultraVare.ValueMember = "VareNr";
            ultraVare.DisplayMember = "VareNr";

        }
        
        #region private func

        /// <summary>
        /// Reloads the product lines grid for the service selected in gridService. The service
        /// number comes from the grid's active row. If there is no active row, or the load fails,
        /// the exception is caught and shown as a "Fejl i load" message.
        /// </summary>
        private void GetDetail(int _rowNo)
        {
            try
            {
                // The DAL call below reads through this connection's data adapter, and the
                // connection is disposed when the block ends.
                using (db_conn _conn = new db_conn())
                {
                    // A new DataSet and BindingSource are built on every call. The grid's data
                    // source is cleared first so it lets go of the previous binding before the new
                    // one is set.
                    _dsServiceProduktLines = new DataSet();
                    _bsServiceProduktLines = new BindingSource();
                    gridProduktLinjer.DataSource = null;


                    string strServiceNo = gridService.ActiveRow.Cells["ServiceNo"].Value.ToString();
                    // The returned table must be named ServiceProduktLine, because that name is
                    // used as the BindingSource's DataMember below.
                    _dtServiceProduktLines = Landaro.DAL.db_service_func.get_service_product_lines(strServiceNo, _conn.da);
                    _dsServiceProduktLines.Tables.Add(_dtServiceProduktLines);

                    // Marks the freshly loaded rows as unchanged, so the dataset's change tracking
                    // only picks up edits the user makes afterwards.
                    _dsServiceProduktLines.AcceptChanges();
                    _bsServiceProduktLines.DataSource = _dsServiceProduktLines;
                    _bsServiceProduktLines.DataMember = "ServiceProduktLine";

                    gridProduktLinjer.SetDataBinding(_bsServiceProduktLines, "");

                }
            }
            catch (Exception _ex)
            {
                MessageBox.Show("Fejl i load: " + _ex.Message);
            }

        }

        #endregion

        #region events
        
        /// <summary>
        /// Handles every toolbar button. The tool key is lowercased before matching, so key case
        /// does not matter. A connection is opened for each click, but only the add case uses it.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            using (db_conn _conn = new db_conn())
            {
                switch (e.Tool.Key.ToLower())
                {
                    case "add":
                        DataTable _dt = new DataTable();
                        // Only active debtors are offered for the new service record.
                        _dt = db_debitor_func.get_all_debitor(Landaro.Utilities.active_status.Aktiv, null, _conn.da);

                        System.Windows.Forms.DialogResult _dr = DialogResult.None;
                        // The search dialog gets a copy of the debtor table and returns the chosen
                        // DebitorNr value, while the dialog result comes back through _dr.
                        string _search = Landaro.Functions.F5_search.search_of_debitors(_dt.Copy(), "", ref _dr, "DebitorNr");
                        
                        // A record is created only if the dialog was confirmed with OK and a
                        // debtor number was actually returned. Otherwise nothing changes.
                        if (_dr == DialogResult.OK)
                        {
                            if (!string.IsNullOrEmpty(_search))
                            {

                                try
                                {
                                    // The row is built from the table's schema and filled with
                                    // defaults, but it joins the table only when Rows.Add is
                                    // called further down.
                                    DataRow _dr2 = _dsService.Tables["ServiceKartotek"].NewRow();
                                    _dr2["Company"] = Utilities.GlobalVar.ActiveId;
                                    // The next free number is drawn from the number series
                                    // identified by "Service" and "Salg".
                                    _dr2["ServiceNo"] = Landaro.BusinessLogic.BookingFuncs.NummerSerie_Next_No("Service", "Salg");
                                    _dr2["DebitorNo"] = _search;
                                    _dr2["LeveringOplysninger"] = "";
                                    _dr2["Text"] = "";
                                    _dr2["Interval"] = 0;
                                    _dr2["StartDate"] = DateTime.Now.Date;
                                    _dr2["SlutDate"] = System.DBNull.Value;
                                    _dr2["SidsteDoneDato"] = System.DBNull.Value;
                                    _dr2["NextDate"] = System.DBNull.Value;
                                    _dr2["Beskrivelse"] = "";
                                    _dr2["OurResponsible"] = System.DBNull.Value;

                                    // The default service type is the id of the first row in
                                    // _dtServiceTypes when it parses to a positive integer. For
                                    // example, an id of "3" stores 3, while an empty table, a
                                    // non-numeric id or 0 stores DBNull.
                                    int i = 0;
                                    if (_dtServiceTypes.Rows.Count>0)
                                        int.TryParse(_dtServiceTypes.Rows[0]["id"].ToString(), out i);
                                    
                                    if (i>0)
                                        _dr2["ServiceType"] = i;
                                    else
                                        _dr2["ServiceType"] = System.DBNull.Value;
                                    _dr2["GarantiStart"] = System.DBNull.Value;
                                    _dr2["GarantiSlut"] = System.DBNull.Value;
                                    _dr2["Modelnavn"] = "";
                                    _dr2["NyPris"] = 0.00m;
                                    _dr2["ProduktNavn"] = "";
                                    _dr2["ProduktSerieNo"] = "";
                                    _dr2["FastPrisYesNo"] = false;
                                    _dr2["FastPris"] = 0.00m;
                                    _dr2["VareNr"] = "";
                                    _dr2["BeskrivelseOpgave"] = "";
                                    
                                    // Adding the row puts it into the bound list grid, which is
                                    // why the grid rows can be searched for it right after.
                                    _dsService.Tables["ServiceKartotek"].Rows.Add(_dr2);

                                    // The grid row bound to the new data row is looked up, so it
                                    // is selected whatever the grid's sort order is.
                                    foreach (UltraGridRow _gridRow in gridService.Rows.GetAllNonGroupByRows())
                                    {
                                        DataRowView _drv = _gridRow.ListObject as DataRowView;
                                        if (_drv != null && _drv.Row == _dr2)
                                        {
                                            _gridRow.Activate();
                                            _gridRow.Selected = true;
                                            break;
                                        }
                                    }

                                    // Switches to the detail tab unless it is already showing.
                                    if (tcService.SelectedTab.Index != 1)
                                    {
                                        tcService.SelectedTab = tcService.Tabs[1];
                                        tcService.ActiveTab = tcService.Tabs[1];
                                    }

                                    // Edit mode: only save and cancel are available, and the list
                                    // grid and the list tab are locked until one of them is
                                    // clicked.
                                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                                    gridService.Enabled = false;
                                    tcService.Tabs[0].Enabled = false;

                                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gbServiceStamdata, "enable");
                                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gbNotat, "enable");
                                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gbNotatOpgave, "enable");

                                    // For a new record the product groups get the empty-string
                                    // setting that save and cancel use for browse mode. Unlike
                                    // edit, add leaves product fields and product lines
                                    // unavailable.
                                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gbProdukt, "");
                                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gbProduktLinjer, "");

                                    gbProduktLinjer.Enabled = false;


                                    tbServiceNr.ReadOnly = true;
                                    tbNavn.Focus();
                                    tbNavn.Select(0, 0); // Fjern markeringen
                                }
                                catch { }
                            }
                        }
                        break;


                    // Edit works on whichever service row is current. It changes tab only when the
                    // list tab is showing, and unlike add it enables the product groups as well.
                    case "edit":

                        if (tcService.SelectedTab.Index == 0)
                        {
                            tcService.SelectedTab = tcService.Tabs[1];
                            tcService.ActiveTab = tcService.Tabs[1];
                        }

                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                        gridService.Enabled = false;
                        tcService.Tabs[0].Enabled = false;

                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbServiceStamdata, "enable");
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbNotat, "enable");
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbNotatOpgave, "enable");

                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbProdukt, "enable");
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbProduktLinjer, "enable");
                        gbProduktLinjer.Enabled = true;

                        tbServiceNr.ReadOnly = true;
                        tbNavn.Focus();
                        tbNavn.Select(0, 0); // Fjern markeringen

                        break;

                    // Save first validates the fixed price, then stores the current record and
                    // returns to browse mode.
                    case "save":

                        string str_indsaet_data = "";
                        bool bln_indsaet = true;

                        bool bln_check = false;
                        bln_check = cbFastPris.Checked;

                        decimal dcm_pris = 0.00m;
                        // If the fixed-price value does not parse, dcm_pris stays 0 and the price
                        // check passes.
                        decimal.TryParse(tbFastPris.Value.ToString(), out dcm_pris);

                        // A positive price requires an item number. For example, a price of 150
                        // with an empty tbVareNummer shows a warning and leaves the screen in edit
                        // mode with nothing saved.
                        if (dcm_pris > 0.00m)
                        {
                            if (tbVareNummer.Text=="")
                            {
                                bln_indsaet = false;
                                
                                MessageBoxLandaroUtil.Show("Advarsel", "Når der angives pris, SKAL Varenummer felt udfyldes!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                                
                        }

                        if (bln_indsaet)
                        {
                            // The wait cursor is shown while DoInsertUpdateCancel writes the
                            // record, and set back to the default afterwards.
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                            DataRow dr = ((DataRowView)_bsServiceKart.Current).Row;
                            int index = _dsService.Tables["ServiceKartotek"].Rows.IndexOf(dr);
                            int pos = _bsServiceKart.Position;
                            // Hands the binding source, dataset, table name and key column "Id" to
                            // the shared helper with the "Save" action.
                            int _Id = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save", _bsServiceKart, _dsService, "ServiceKartotek", 1, true, "Id");

                            // Back to browse mode: add and edit are enabled, save and cancel are
                            // disabled, and the list grid and list tab are unlocked. All five
                            // input groups get the empty-string setting again.
                            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                            gridService.Enabled = true;
                            tcService.Tabs[0].Enabled = true;
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbServiceStamdata, "");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbNotat, "");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbNotatOpgave, "");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbProdukt, "");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbProduktLinjer, "");
                            gbProduktLinjer.Enabled = false;
                            

                            gridService.Refresh();

                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        }
                        break;

                    case "cancel":
                        // Cancel goes through the same helper with the "Cancel" action and does no
                        // price validation before restoring browse mode.
                        ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsServiceKart, _dsService, "ServiceKartotek", 1, true, "Id");

                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                        gridService.Enabled = true;
                        tcService.Tabs[0].Enabled = true;
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbServiceStamdata, "");
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbNotat, "");
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbNotatOpgave, "");
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbProdukt, "");
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbProduktLinjer, "");
                        gbProduktLinjer.Enabled = false;
                        
                        gridService.Refresh();

                        break;

                    case "delete":
                        break;

                    // Refresh reloads the list and tries to keep the user's view: the sort
                    // columns, and the active row position when a sort was saved.
                    case "refresh":

                        try
                        {
                            int _posBefore = -1;

                            // gem sortering
                            bool boolGemSort = false;
                            // The layout is copied only when band 0 has sorted columns, and
                            // boolGemSort records whether there is anything to restore.
                            UltraGridLayout ugl = new UltraGridLayout();
                            if (gridService.DisplayLayout.Bands[0].SortedColumns.Count>0)
                            {
                                boolGemSort = true;
                                ugl.CopyFrom(this.gridService.DisplayLayout);
                            }
                            try
                            {
                                // Throws when no row is active. The error is logged and _posBefore
                                // stays -1, so no row is reactivated later.
                                _posBefore = this.gridService.ActiveRow.Index;
                            }
                            catch (Exception _exPosBefore)
                            {
                                // The current time has slashes and spaces replaced by underscores
                                // and colons removed, giving a tag made only of digits and
                                // underscores for the log entry.
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroServiceKartotek.cs ultraToolbarsManager1_ToolClick (#_posBefore)", _exPosBefore, "");
                            }

                            // Passes the active row's index to GetData, or -1 when no row is
                            // active.
                            if (this.gridService.ActiveRow != null && this.gridService.ActiveRow.Index > -1) GetData(this.gridService.ActiveRow.Index); else GetData(-1);

                            if (boolGemSort == true)
                            {
                                // Re-adds each saved sort column to the reloaded band. A
                                // descending indicator becomes the descending flag, and each
                                // column's group-by flag is carried over.
                                foreach (UltraGridColumn suColumn in ugl.Bands[0].SortedColumns)
                                {
                                    this.gridService.DisplayLayout.Bands[0].SortedColumns.Add(suColumn.Key, suColumn.SortIndicator == SortIndicator.Descending ? true : false, suColumn.IsGroupByColumn);
                                }

                                // The active row is reselected by its former index, and only in
                                // the branch where a sort was saved.
                                if (_posBefore > -1)
                                {
                                    this.gridService.Rows[_posBefore].Activate();
                                    this.gridService.Rows[_posBefore].Selected = true;
                                }
                            }

                            gridService.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);
                        }
                        catch (Exception _ex)
                        {
                            MessageBox.Show("Fejl i load: " + _ex.Message);
                        }


                        break;

                    case "exitform":
                        this.Close();
                        break;

                    // Toggles the local menu pane and moves focus to whichever side is now
                    // visible: the menu when it opens, the list grid when it collapses.
                    case "localmenu":

                        if (local_menu_splitter.Collapsed)
                        {
                            local_menu_splitter.Collapsed = false;
                            local_menu.Focus();
                        }
                        else
                        {
                            local_menu_splitter.Collapsed = true;
                            gridService.Focus();
                        }

                        break;

                        
                }

            }
        }

        /// <summary>
        /// Copies name, address, phone, email, homepage and contact from the debtor combo's active
        /// row into the detail text boxes. If there is no active row or a column is missing, the
        /// exception is swallowed and the boxes keep their previous text.
        /// </summary>
        private void cbDebitor_ValueChanged(object sender, EventArgs e)
        {
            try
            {

                tbNavn.Text = cbDebitor.ActiveRow.Cells["Navn"].Value.ToString();
                tbAdresse1.Text = cbDebitor.ActiveRow.Cells["Adresse1"].Value.ToString();
                tbAdresse2.Text = cbDebitor.ActiveRow.Cells["Adresse2"].Value.ToString();
                tbPostNr.Text = cbDebitor.ActiveRow.Cells["PostNr"].Value.ToString();
                tbBynavn.Text = cbDebitor.ActiveRow.Cells["Bynavn"].Value.ToString();
                tbTelefon.Text = cbDebitor.ActiveRow.Cells["Telefon"].Value.ToString();
                tbEmail.Text = cbDebitor.ActiveRow.Cells["Email"].Value.ToString();
                tbHjemmeside.Text = cbDebitor.ActiveRow.Cells["Homepage"].Value.ToString();
                tbKontakt.Text = cbDebitor.ActiveRow.Cells["Kontakt"].Value.ToString();
            }
            catch { }
        }

        /// <summary>
        /// Double-clicking a real row, one with an index other than -1, opens the detail tab when
        /// the list tab is showing. It does not start edit mode.
        /// </summary>
        private void gridService_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (this.gridService.ActiveRow != null && this.gridService.ActiveRow.Index != -1)
            {
                if (tcService.SelectedTab.Index == 0)
                {
                    tcService.SelectedTab = tcService.Tabs[1];
                    tcService.ActiveTab = tcService.Tabs[1];
                }

            }
        }
        
        #endregion

    }
}
