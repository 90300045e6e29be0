using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolTip;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using SplashScreen;
using ToolLib;

namespace Landaro.Vare
{
    public partial class FormProductCatalog : Form
    {
        active_status show_on_list = active_status.active;
        DataRelation _relVarePrisSalgPrisKoder;
        DataRelation _relSamleVare;
        CWaitFormSmall _runWaitForm;
        DateTime _startTime;
        Image _image_true;
        Image _image_false;
        Image _image_documents_exits;
        Image _image_documents;

        #region Procedure og funktioner
        /// <summary>
        /// Loads the product list and the standard data, then the detail of the active row.
        /// </summary>
        private void RefreshVare()
        {
            using (var cnn = new db_conn())
            {
                try
                {
                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Loading.. [ Varekartotek ]..", 500);
                    GetVareList(0, cnn.da);
                    GetStandardData(cnn.da);

                    gridVare_new.Selected.Rows.Clear();
                    gridVare_new.ActiveRow = null;

                    UltraToolTipInfo uttInfo1 = new UltraToolTipInfo();
                    uttInfo1.ToolTipText = "(OPRET) Klik i det tomme grid, for at oprettet første række!\n" +
                                           "(RET..) Dobbeltklik for at rette en række!\n\n" +
                                           "(SLET.) Dobbeltklik for at slette en række!";
                    uttInfo1.ToolTipTitle = "Hjælp til poster i grid:";
                    Tool_tip.SetUltraToolTip(gridSamlevare, uttInfo1);
                    Tool_tip.SetUltraToolTip(grid_VareSalgPrisKode, uttInfo1);
                }
                catch (Exception err)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "FormProductCatalog.cs RefreshVare (#GetVareList)", err, "");
                }
                try
                {
                    if (gridVare_new.ActiveRow != null)
                        GetDetail(gridVare_new.ActiveRow.Index, cnn.da);
                }
                catch (Exception err)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "FormProductCatalog.cs RefreshVare (#GetDetail)", err, "");
                }
            }
        }

        /// <summary>
        /// Shows the detail of the active product row.
        /// </summary>
        private void load_detail()
        {
            if (gridVare_new.ActiveRow != null && gridVare_new.ActiveRow.Index != -1 && !gridVare_new.ActiveRow.IsAddRow)
            {
                using (var cnn = new db_conn())
                {
                    GetDetail(gridVare_new.ActiveRow.Index, cnn.da);
                }
            }
        }

        /// <summary>
        /// Leaving the list tab shows the card of the product chosen in the list.
        /// </summary>
        private void tcVare_SelectedTabChanging(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangingEventArgs e)
        {
            if (tcVare.SelectedTab != null && tcVare.SelectedTab.Index == 0)
                load_detail();
        }

        /// <summary>
        /// The card follows the product made active in the list (as the navigation bar moves it)
        /// while a tab other than the list is shown.
        /// </summary>
        private void gridVare_new_AfterRowActivate(object sender, EventArgs e)
        {
            if (tcVare.SelectedTab != null && tcVare.SelectedTab.Index != 0)
                load_detail();
        }

        /// <summary>
        /// The component grid's band: the row edit template its lines are edited in, and the line
        /// prices that InitializeRow writes (quantity times cost and sales price) as unbound columns.
        /// </summary>
        private void gridSamlevare_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand band = e.Layout.Bands[0];
            band.RowEditTemplate = rowEditTemplateStykliste;
            foreach (string key in new[] { "KostPris", "SalgsPris" })
                if (!band.Columns.Exists(key)) band.Columns.Add(key).DataType = typeof(decimal);
        }

        /// <summary>
        /// Stores the component line of the row edit template: the template closes with its values,
        /// a new line (numbered by its place) is inserted in VareSamle and a changed one updated,
        /// and the change is accepted, so that the product's own save does not see the line.
        /// </summary>
        private void buStyklisteSave_Click(object sender, EventArgs e)
        {
            if (gridSamlevare.ActiveRow == null) return;
            rowEditTemplateStykliste.Close(true);
            DataRow dr = ((DataRowView)_bsSamleVare.Current).Row;
            int drLev = _dsvare.Tables["VareSamle"].Rows.IndexOf(dr);
            if (dr.RowState == DataRowState.Added)
            {
                dr["LinieNr"] = drLev;
                DbFunctionsAll.DoInsert(_dsvare.Tables["VareSamle"], drLev, 1, true);
            }
            else if (dr.RowState == DataRowState.Modified)
                DbFunctionsAll.DoUpdate(_dsvare.Tables["VareSamle"], drLev, 1, true, "Id");
            _dsvare.Tables["VareSamle"].AcceptChanges();
            gridSamlevare.Focus();
        }

        /// <summary>
        /// Fields the user may never edit.
        /// </summary>
        private void NotChangeByUser()
        {
            eVareNr.ReadOnly = true;
            tbx_added_date.ReadOnly = true;
            tbx_last_changed_date.ReadOnly = true;
            eLastBuy.ReadOnly = true;
            eLastSale.ReadOnly = true;
            eOptaltDen.ReadOnly = true;
        }

        /// <summary>
        /// Deletes the product of the row after asking, when nothing in the program uses it; its
        /// documents go with it. Returns true when the product was deleted.
        /// </summary>
        private bool delete_row(UltraGridRow _row)
        {
            bool _Return = false;
            if (_row != null)
            {
                using (var cnn = new db_conn())
                {
                    string _vareNR = _row.Cells["VareNr"].Value.ToString();
                    if (db_products_func.product_is_deletable(_vareNR, cnn.da))
                    {
                        if (MessageBox.Show("Vil du slette Vare Nr. (" + _vareNR + ") ?", "Slet vare",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            DataTable _delete = db_products_func.get_product_by_product_no(_vareNR, true, cnn.da);
                            if (DbFunctionsAll.DoDelete(_delete, 0, "Id") == 1)
                            {
                                int _row_index = _row.ListIndex - 1;
                                DataRow _drStatic = GlobalVar._dsStaticVare.Tables["Vare"].AsEnumerable()
                                    .FirstOrDefault(r => r.RowState != DataRowState.Deleted && Convert.ToString(r["VareNr"]) == _vareNR);
                                if (_drStatic != null) _drStatic.Delete();
                                GlobalVar._dsStaticVare.AcceptChanges();
                                if (_row_index >= 0 && _row_index < gridVare_new.Rows.Count)
                                {
                                    gridVare_new.Rows[_row_index].Activate();
                                    gridVare_new.Rows[_row_index].Selected = true;
                                }
                                try
                                {
                                    int _documentGroupId = 0;
                                    if (db_documents_func.document_exist(_vareNR, 3, 8, "", cnn.da, ref _documentGroupId))
                                    {
                                        DataTable _dtDocuments = db_documents_func.get_documents(_vareNR, 3, 8, "", cnn.da);
                                        for (int i = 0; i <= _dtDocuments.Rows.Count - 1; i++)
                                            DbFunctionsAll.DoDelete(_dtDocuments, i, "DocumentId");
                                    }
                                }
                                catch { }
                                _Return = true;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Vare (" + _vareNR + ") bliver allerede brugt i Landaro og kan derfor ikke slettes", "Slet vare", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            return _Return;
        }

        /// <summary>
        /// F5 product search; the chosen product's number, name, cost, sales unit and price come
        /// back through the refs (the number stays empty when nothing was chosen).
        /// </summary>
        private void SelectVare(ref string VareNr, ref string VareNavn, ref decimal VareKost, ref string Enhed, ref decimal VareSalg)
        {
            DialogResult _dRes = DialogResult.None;
            string _searchValue = F5_search.search_of_products("", ref _dRes, "Varekartotek");
            if (_dRes != DialogResult.OK || String.IsNullOrEmpty(_searchValue)) return;
            ProductEnities.product_static_list _product = ProductTools.GetStaticProduct(_searchValue);
            if (_product == null) return;
            VareNr = _product.VareNr;
            VareNavn = _product.Navn;
            VareKost = _product.StdKost.GetValueOrDefault(0);
            Enhed = _product.Enhedsalg;
            VareSalg = _product.StdSalg.GetValueOrDefault(0);
        }

        /// <summary>
        /// Opens the product search and activates the chosen product in the list.
        /// </summary>
        private void SearchItem()
        {
            if (tcVare.SelectedTab != null && tcVare.SelectedTab.Index != 0)
                tcVare.SelectedTab = tcVare.Tabs[0];
            gridVare_new.Focus();
            DialogResult res_dialog = DialogResult.None;
            string search_select = F5_search.search_of_products("", ref res_dialog, "Varekartotek SearchItem");
            if (res_dialog == DialogResult.OK && !String.IsNullOrEmpty(search_select))
            {
                UltraGridRow r = gridVare_new.Rows.Where(row => row.Cells["VareNr"].Value.ToString() == search_select).FirstOrDefault();
                if (r != null)
                {
                    r.Activate();
                    gridVare_new.ActiveRow.Selected = true;
                    ScrollRowToMiddle(r);
                }
            }
        }

        /// <summary>
        /// Scrolls the grid so that the row sits near the middle of the visible rows.
        /// </summary>
        private void ScrollRowToMiddle(UltraGridRow row)
        {
            var grid = (UltraGrid)row.Band.Layout.Grid;
            var uiElement = grid.DisplayLayout.UIElement;
            if (uiElement == null)
                return;
            var uiRowColContainer = uiElement.GetDescendant(typeof(RowColRegionIntersectionUIElement));
            if (uiRowColContainer == null)
                return;
            var visibleRowsCount = uiRowColContainer.Rect.Height / row.Height;
            var firstRow = row;
            for (int i = 0; i < visibleRowsCount / 2; i++)
                if (firstRow.HasPrevSibling(false, true))
                    firstRow = firstRow.GetSibling(SiblingRow.Previous, false, true);
            grid.ActiveRowScrollRegion.FirstRow = firstRow;
        }

        /// <summary>
        /// Closes the form and opens it again on the same row and tab.
        /// </summary>
        private void refresh_form(bool keep_row, bool keep_tab)
        {
            FormRefresh.main_grid_active_row_index = keep_row && gridVare_new.ActiveRow != null ? gridVare_new.ActiveRow.VisibleIndex : -1;
            FormRefresh.active_tab = keep_tab && tcVare.SelectedTab != null ? tcVare.SelectedTab.Index : 0;
            FormRefresh.refresh_form(this, new FormProductCatalog(_defImport, show_on_list));
        }

        /// <summary>
        /// A new product number must not exist already.
        /// </summary>
        private void val_vare_Validating(object sender, ValidatingEventArgs e)
        {
            switch (e.Control.Name)
            {
                case "eVareNr":
                    if (!eVareNr.ReadOnly && e.IsValid && Validatecontent.ValidateVareExist(eVareNr.Text))
                    {
                        e.IsValid = false;
                        e.ValidationSettings.NotificationSettings.Caption = "Varenummer!";
                        e.ValidationSettings.NotificationSettings.Text = "VareNr " + eVareNr.Text + " findes i forvejen, kan ikke oprettes igen!";
                    }
                    break;
            }
        }
        #endregion

        #region Vare priser
        private void BindUltraVogntypeOversigtView()
        {
            ultraVareSalgPrisKoder.SetDataBinding(_dtVareSalgPrisKoderView, "");
            ultraVareSalgPrisKoder.ValueMember = "PrisKode";
            ultraVareSalgPrisKoder.DisplayMember = "PrisKode";
        }

        private void BindUltraVareOversigtView()
        {
            // The price grid gets its columns when a product is shown; the code lists go on them then.
            grid_VareSalgPrisKode.InitializeLayout -= grid_VareSalgPrisKode_SetValueLists;
            grid_VareSalgPrisKode.InitializeLayout += grid_VareSalgPrisKode_SetValueLists;
        }

        private void grid_VareSalgPrisKode_SetValueLists(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand band = e.Layout.Bands[0];
            if (band.Columns.Exists("PrisKode")) band.Columns["PrisKode"].ValueList = ultraVareSalgPrisKoder;
            if (band.Columns.Exists("Valuta")) band.Columns["Valuta"].ValueList = ultraValuta;
        }

        private void BindUltraValutaView()
        {
            ultraValuta.SetDataBinding(_dtValuta, "");
            ultraValuta.ValueMember = "Valuta";
            ultraValuta.DisplayMember = "Valuta";
        }

        /// <summary>
        /// Adds a blank price row for the shown product and puts the first cell in edit mode.
        /// </summary>
        private void Insert_new_row_vare_pris_into_grid()
        {
            if (!_ds_VarePrisSalgPrisKoder.Tables.Contains("VarePrisSalg")) return;
            DataRowView _new = (DataRowView)_bs_VarePrisSalgPrisKoder.AddNew();
            _new["id"] = 0;
            _new["Company"] = GlobalVar.ActiveId;
            _new["VareNr"] = eVareNr.Text;
            _new["VedAntal"] = 0;
            _new["VarePris"] = 0;
            _new["Cdato"] = DateTime.Now;
            _new["Mdato"] = DateTime.Now;
            _new.EndEdit();
            grid_VareSalgPrisKode.PerformAction(UltraGridAction.Refresh, false, false);
            UltraGridRow _row = grid_VareSalgPrisKode.Rows[grid_VareSalgPrisKode.Rows.Count - 1];
            _row.Activate();
            _row.Selected = true;
            _row.Cells["PrisKode"].Activate();
            grid_VareSalgPrisKode.PerformAction(UltraGridAction.EnterEditMode, false, false);
        }

        /// <summary>
        /// Takes the unsaved blank price row (id 0) out again.
        /// </summary>
        private void remove_tmp_row_vare_pris()
        {
            if (!_ds_VarePrisSalgPrisKoder.Tables.Contains("VarePrisSalg")) return;
            DataTable _dt = _ds_VarePrisSalgPrisKoder.Tables["VarePrisSalg"];
            for (int i = _dt.Rows.Count - 1; i >= 0; i--)
            {
                if (_dt.Rows[i].RowState != DataRowState.Deleted && Convert.ToInt32(_dt.Rows[i]["id"]) == 0)
                    _dt.Rows.RemoveAt(i);
            }
            grid_VareSalgPrisKode.PerformAction(UltraGridAction.Refresh, false, false);
        }

        /// <summary>
        /// A price row needs a price code; with show_message the user is told what is missing.
        /// </summary>
        private bool validate_cell_vare_pris_if_changed(bool show_message)
        {
            UltraGridRow _row = grid_VareSalgPrisKode.ActiveRow;
            if (_row == null) return false;
            if (String.IsNullOrEmpty(Convert.ToString(_row.Cells["PrisKode"].Value)))
            {
                if (show_message) MessageBox.Show("Priskode skal udfyldes", "Vare priser", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Drops the value list of the active cell open.
        /// </summary>
        private void show_active_cell_value_list_vare_pris()
        {
            grid_VareSalgPrisKode.PerformAction(UltraGridAction.EnterEditMode, false, false);
            grid_VareSalgPrisKode.PerformAction(UltraGridAction.ToggleDropdown, false, false);
        }

        /// <summary>
        /// Deletes the saved price row that is active, after asking when ask is set.
        /// </summary>
        private void DeleteKey_Pressed_vare_pris(bool ask)
        {
            UltraGridRow _row = grid_VareSalgPrisKode.ActiveRow;
            if (_row == null) return;
            if (ask && MessageBox.Show("Vil du slette prisen?", "Vare priser", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            var currentRow = ((DataRowView)_bs_VarePrisSalgPrisKoder.Current).Row;
            int currIndex = _ds_VarePrisSalgPrisKoder.Tables["VarePrisSalg"].Rows.IndexOf(currentRow);
            if (DbFunctionsAll.DoDelete(_ds_VarePrisSalgPrisKoder.Tables["VarePrisSalg"], currIndex, "id") == 1)
            {
                currentRow.Delete();
                _ds_VarePrisSalgPrisKoder.Tables["VarePrisSalg"].AcceptChanges();
                grid_VareSalgPrisKode.PerformAction(UltraGridAction.Refresh, false, false);
            }
        }
        #endregion
    }
}
