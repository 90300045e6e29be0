using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ToolLib;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using SplashScreen;
using static Landaro.Utilities.InventoryEntities;

namespace Landaro.Shared_forms
{
    /// <summary>
    /// The members of the product card that its other pieces call: the list filter, the wait form
    /// and images, the loading of one item into the edit table and the tabs, its save, search and
    /// stock figures.
    /// </summary>
    public partial class Varekartotek_new
    {
        private Landaro.Utilities.active_status show_on_list;
        private CWaitFormSmall _runWaitForm;
        private DateTime _startTime;
        private Image _image_true;
        private Image _image_false;
        private Image _image_documents;
        private Image _image_documents_exits;

        /// <summary>
        /// The lookups that the item's editors pick from: groups, locations, positions, item
        /// types, users and the statistics groups of the item's group.
        /// </summary>
        private void GetStandardData(SqlDataAdapter da)
        {
            _dtVareGrp = db_products_func.get_all_products_groups(da);
            eGruppe.DataSource = _dtVareGrp;
            eGruppe.DisplayMember = "Navn";
            eGruppe.ValueMember = "GruppeNr";

            _dtInvenLocations = db_inven_locations_func.get_all_inven_locations(da);
            eLokation.DataSource = _dtInvenLocations;
            eLokation.DisplayMember = "LocationName";
            eLokation.ValueMember = "LocationName";

            cb_inven_position.DataSource = db_products_func.get_all_inven_position(da);
            cb_inven_position.DisplayMember = "name";
            cb_inven_position.ValueMember = "id";

            ProductType_list = SystemEnums.EnumToList(typeof(LagerVareTyper));
            eVareType.DataSource = ProductType_list;
            eVareType.DisplayMember = "Description";
            eVareType.ValueMember = "Id";

            dt_appusers = db_app_users_func.get_all_users(da);
        }

        /// <summary>
        /// Loads the active list row's item into the edit table "Vare" (bound to the editors), its
        /// components into "VareSamle", its stock entries and notes, and shows its categories and
        /// stock figures. Without an active row the first row of the list is taken.
        /// </summary>
        private void GetDetail(int _rowNo, SqlDataAdapter da)
        {
            UltraGridRow _row = gridVare_new.ActiveRow;
            if (_row == null && gridVare_new.Rows.Count > _rowNo) _row = gridVare_new.Rows[_rowNo];
            if (_row == null || _row.IsAddRow) return;
            string _vareNr = Convert.ToString(_row.Cells["VareNr"].Value);

            _dsvare = new DataSet();
            _dtvare = db_products_func.get_product_by_product_no(_vareNr, false, da);
            _dtvare.TableName = "Vare";
            _dsvare.Tables.Add(_dtvare);
            _dtSamleVare = DBSamleVareFunc.GetSamleVareOnVareNr(_vareNr);
            _dtSamleVare.TableName = "VareSamle";
            _dsvare.Tables.Add(_dtSamleVare);
            _dsvare.AcceptChanges();

            _bsVare = new BindingSource(_dsvare, "Vare");
            BindEditors();

            _bsSamleVare = new BindingSource(_dsvare, "VareSamle");
            gridSamlevare.SetDataBinding(_bsSamleVare, "");

            dt_InvenTransactions = db_inven_transactions_func.get_inven_transactions_by_item_no(da, _vareNr);
            _bs_InvenTransactions = new BindingSource { DataSource = dt_InvenTransactions };
            grid_InvenTransactions.SetDataBinding(_bs_InvenTransactions, "");

            search_select_refresh = _vareNr;
            SetCategpries();
            CalcInventory(false, _vareNr);
        }

        /// <summary>
        /// Binds each editor of the card to its column of the edit table "Vare".
        /// </summary>
        private void BindEditors()
        {
            Bind(eId, "Text", "id");
            Bind(eVareNr, "Text", "VareNr");
            Bind(eVarenavn, "Text", "Navn");
            Bind(eGruppe, "Value", "Gruppe");
            Bind(eVareType, "Value", "VareType");
            Bind(eLokation, "Value", "Lokation");
            Bind(cb_inven_position, "Value", "InvenPosition_id");
            Bind(tbx_added_date, "Text", "c_date");
            Bind(tbx_last_changed_date, "Text", "m_date");
            Bind(eStdKost_generelt, "Value", "StdKost");
            Bind(eStdKost, "Value", "StdKost");
            Bind(eStdSalg_generelt, "Value", "StdSalg");
            Bind(eStdSalg, "Value", "StdSalg");
            Bind(eStdAvance, "Value", "StdAvance");
            Bind(eCalcAvance, "Checked", "Avanceberegn");
            Bind(eSerieNummer, "Value", "SerieNrKode");
            Bind(eBatchnummer, "Value", "BatchKode");
            Bind(eLastBuy, "Value", "Sidstekobsdato");
            Bind(eLastSale, "Value", "Sidstesalgsdato");
            Bind(eOptaltDen, "Value", "OptaltDato");
            Bind(CbCountry, "Value", "CountryOfOrigin");
            Bind(cb_item_statistics, "Value", "item_statistics_id");
            Bind(cbKreditorNr, "Text", "LevNr");
            Bind(CbxExcludeSurchargeWO, "Checked", "ExcludeSurchargeWO");
            Bind(CbxExcludeCalcLineProfitWO, "Checked", "ExcludeCalcLineProfitWO");
        }

        private void Bind(Control _control, string _property, string _column)
        {
            _control.DataBindings.Clear();
            if (_dtvare.Columns.Contains(_column))
            {
                // An empty column shows as an unticked box, an empty text or no value.
                object _nullValue = _property == "Checked" ? (object)false : _property == "Text" ? "" : null;
                _control.DataBindings.Add(new Binding(_property, _bsVare, _column, true, DataSourceUpdateMode.OnPropertyChanged, _nullValue));
            }
        }

        /// <summary>
        /// Writes the edited or new item, with its ticked categories, to Vare, then leaves edit
        /// mode and reloads the list on the saved item. Nothing is written while the validator
        /// refuses the number, name or group.
        /// </summary>
        private void ToolClick_save()
        {
            if (_bsVare.Current == null) return;
            if (!val_vare.Validate(true, false).IsValid) return;

            _bsVare.EndEdit();
            DataRow _row = ((DataRowView)_bsVare.Current).Row;
            _row["Categories"] = string.Join("|", LvCategories.Items.Cast<Infragistics.Win.UltraWinListView.UltraListViewItem>()
                .Where(w => w.CheckState == CheckState.Checked).Select(s => Convert.ToString(s.Tag)));
            _row["m_date"] = DateTime.Now;
            _row["m_by"] = GlobalVar._CurrentUserId;

            int _result = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save", _bsVare, _dsvare, "Vare", 1, true, "id");
            if (_result == 0)
            {
                LandaroMessageBox.Show("Varen kunne ikke gemmes", "Varekartotek", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            search_select_refresh = Convert.ToString(_row["VareNr"]);

            // The shared product list is read again so that the list shows the saved item.
            using (db_conn conn = new db_conn())
            {
                Landaro.Utilities.ProductTools.GetStaticProductsList(false, show_on_list, conn.da);
            }
            ToolClick_cancel();
            ToolClick_refresh(false, true);
        }

        /// <summary>
        /// The list is loaded again from the database, as at the start.
        /// </summary>
        private void load_form()
        {
            RefreshVare();
        }

        /// <summary>
        /// The notes of the item (text archive of the stock module).
        /// </summary>
        private void load_notes()
        {
            _dsnotes = new DataSet();
            _bsnotes = new BindingSource();
            if (string.IsNullOrEmpty(eVareNr.Text)) return;
            using (db_conn conn = new db_conn(Name))
            {
                _dtnotes = db_text_archiv_func.GetTextArchiv_by_modul_form_relation("Lager", "Vare", eVareNr.Text, "c_date DESC", conn.da);
            }
            _dsnotes.Tables.Add(_dtnotes);
            _bsnotes.DataSource = _dsnotes;
            _bsnotes.DataMember = _dtnotes.TableName;
        }

        /// <summary>
        /// The web shop texts and images of the item.
        /// </summary>
        private void fill_data_to_shop()
        {
            if (string.IsNullOrEmpty(eVareNr.Text)) return;
            using (db_conn conn = new db_conn())
            {
                dt_shop_data = db_products_shop_func.get_product_shop_data_on_product_no(eVareNr.Text, conn.da);
                dt_shop_images = db_products_shop_func.get_product_shop_images_on_product_no(eVareNr.Text, conn.da);
            }
        }

        /// <summary>
        /// Shows the item's stock figures summed over its locations from InvenSum. With
        /// _recalculate the summary is first built again from the item's stock entries.
        /// </summary>
        private void CalcInventory(bool _recalculate, string _item_no)
        {
            ItemInventorySum _sum = new ItemInventorySum { Company = GlobalVar.ActiveId, ItemNo = _item_no ?? "" };
            if (!string.IsNullOrEmpty(_item_no))
            {
                using (db_conn conn = new db_conn())
                {
                    if (_recalculate) InventoryFunctions.update_invensum_from_inven_transactions_one_product(_item_no, conn.da, true);
                    foreach (DataRow dr in db_inven_sum_func.get_inven_sum(conn.da, _item_no).Rows)
                    {
                        _sum.Inventory += ToDecimal(dr["inventory"]);
                        _sum.Reserved += ToDecimal(dr["reserved"]);
                        _sum.Ordered += ToDecimal(dr["ordered"]);
                        _sum.Delivered += ToDecimal(dr["delivered"]);
                        _sum.Received += ToDecimal(dr["received"]);
                        _sum.SalesLinesOrder += ToDecimal(dr["sales_line"]);
                        _sum.PurchaseLinesCreated += ToDecimal(dr["purch_line"]);
                        _sum.WorkOrderLinesCreated += ToDecimal(dr["sales_work_line"]);
                        _sum.MpsCreated += ToDecimal(dr["mps_line"]);
                        _sum.MpsLinesCreated += ToDecimal(dr["mps_consumption"]);
                    }
                }
            }
            _sum.InventoryInStock = _sum.Inventory;
            _sum.SalesLinesAvailable = InventoryFunctions.SetAvailable(MainModuls.Sales, true, _sum);
            _sum.PurchaseLinesAvailable = InventoryFunctions.SetAvailable(MainModuls.Purchase, true, _sum);
            _sum.WorkOrderLinesAvailable = InventoryFunctions.SetAvailable(MainModuls.WorkOrder, true, _sum);
            _sum.InventoryAvailable = _sum.Inventory + _sum.SalesLinesAvailable + _sum.PurchaseLinesAvailable + _sum.WorkOrderLinesAvailable;
            SetInventoryControls(_sum);
        }

        private static decimal ToDecimal(object _value)
        {
            return _value == DBNull.Value ? 0.00m : Convert.ToDecimal(_value);
        }

        /// <summary>
        /// The name of a stock location by its id; empty when the table does not hold it.
        /// </summary>
        private string get_inven_location_name_from_table(DataTable _dtLocations, int _location_id)
        {
            DataRow _location = _dtLocations.AsEnumerable().FirstOrDefault(r => Convert.ToInt32(r["id"]) == _location_id);
            return _location == null ? "" : Convert.ToString(_location["LocationName"]);
        }

        /// <summary>
        /// Finds an item through the F5 product search and makes it the active row of the list.
        /// </summary>
        private void SearchItem()
        {
            if (mcTab.SelectedTab.Index != 0)
            {
                mcTab.SelectedTab = mcTab.Tabs[0];
                mcTab.ActiveTab = mcTab.Tabs[0];
            }

            DialogResult _result = DialogResult.None;
            string search_select = F5_search.search_of_products("", ref _result, "Varekartotek_new.cs SearchItem");
            gridVare_new.Focus();
            if (_result != DialogResult.OK || string.IsNullOrEmpty(search_select)) return;

            UltraGridRow _found = gridVare_new.Rows.FirstOrDefault(r => Convert.ToString(r.Cells["VareNr"].Value) == search_select);
            if (_found != null)
            {
                search_select_refresh = search_select;
                gridVare_new.Selected.Rows.Clear();
                _found.Activate();
                _found.Selected = true;
                ScrollRowToMiddle(_found);
            }
        }

        private void ScrollRowToMiddle(UltraGridRow row)
        {
            // Centres the given row vertically in its grid by making the row about half a screen
            // above it the first visible row.
            UltraGrid _grid = (UltraGrid)row.Band.Layout.Grid;

            UIElement gridUIElement = _grid.DisplayLayout.UIElement;
            if (gridUIElement == null) return;

            UIElement rowsUIElement = gridUIElement.GetDescendant(typeof(RowColRegionIntersectionUIElement));
            if (rowsUIElement == null) return;

            int visibleRowCount = rowsUIElement.Rect.Height / row.Height;
            UltraGridRow currentRow = row;
            for (int i = 0, offsetCount = visibleRowCount / 2; i < offsetCount; i++)
            {
                if (currentRow.HasPrevSibling(false, true)) currentRow = currentRow.GetSibling(SiblingRow.Previous, false, true);
            }

            _grid.ActiveRowScrollRegion.FirstRow = currentRow;
        }

        /// <summary>
        /// A new item number must not exist already.
        /// </summary>
        private void val_vare_Validating(object sender, Infragistics.Win.Misc.ValidatingEventArgs e)
        {
            if (e.Control.Name == "eVareNr" && !eVareNr.ReadOnly && e.IsValid && Validatecontent.ValidateVareExist(eVareNr.Text))
            {
                e.IsValid = false;
                e.ValidationSettings.NotificationSettings.Caption = "Varenummer!";
                e.ValidationSettings.NotificationSettings.Text = "VareNr " + eVareNr.Text + " findes i forvejen, kan ikke oprettes igen!";
            }
        }
    }
}
