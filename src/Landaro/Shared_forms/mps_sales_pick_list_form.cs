/*
 * Runs a dialog in which the user swaps components of a product's bill of materials for one order
 * line, choosing from that product's variable pick list or from the component's product group.
 * Load fills the labels and calls get_data, which reads the product, its bill of materials and its
 * pick-list rows. It then binds grid_list1 either to the lines already saved for the order line or
 * to lines built from the bill of materials. Shown reports any text get_data queued and closes the
 * dialog on a fatal one. Activating a row in grid_list1 rebinds grid_list2 to that line's
 * alternatives; the change button copies the chosen alternative onto the line and the reset button
 * restores the bill-of-materials values. Both buttons find their rows through the two
 * BindingSource positions, and Ok sets _list_is_changed for the caller, who reads the public list
 * afterwards.
 */
using Landaro.Parameters;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.mps_class;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    /// <summary>
    /// The caller passes a product number and an order-line key to the constructor, shows the
    /// dialog, and afterwards reads _list_is_changed and _mps_Sales_Pick_List_List from the public
    /// fields.
    /// </summary>
    public class mps_sales_pick_list_form : Form
    {

        #region Windows Code
        /// <summary>
        /// Windows Forms reads CreateParams when it creates the window handle, so the extra class
        /// style is already in place before the form first appears.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // The base value is taken first and only OR-ed with the extra bit, so every style
                // Form already sets is kept.
                var cp = base.CreateParams;
                // 0x200 is added to the window class style of the form.
                cp.ClassStyle = cp.ClassStyle | 0x200;
                return cp;
            }
        }
        #endregion


        #region Variable / Int parm / Image
        /// <summary>
        /// This is public so the caller can read it after the dialog closes. It is true only after
        /// Ok, and only when at least one line differs from its original component.
        /// </summary>
        public bool _list_is_changed;

        /// <summary>
        /// These two values identify the order line. get_data uses them to read the saved pick list
        /// and stamps them on every line it builds from the bill of materials.
        /// </summary>
        private int _hvd_id, _line_id;      
        
        /// <summary>
        /// Each DataTable holds a raw query result and is converted to a typed list right after
        /// loading, and the rest of the form works on those lists. _dt_vare_head is only used to
        /// put the product name on the label.
        /// </summary>
        DataTable
             _dt_vare_head =  new DataTable()
            , _dt_vare_samle = new DataTable()
            , _dt_mps_sales_pick_list = new DataTable()
            , _dt_mps_inven_pick_pist_mores = new DataTable()
            ;

        /// <summary>
        /// Holds the bill-of-materials rows in query order. When it is empty after loading,
        /// get_data treats the product as having no bill of materials at all.
        /// </summary>
        List<VareSamle>
             _vare_Samle_List = new List<VareSamle>()
            ;

        /// <summary>
        /// The first list holds every pick-list row for the product; it is set only in get_data and
        /// is afterwards only filtered. _one is the list grid_list2 is bound to and is replaced on
        /// each row activation. _one_check is refilled for every row in InitializeRow and is used
        /// only to count matches.
        /// </summary>
        List<mps_inven_pick_list_more_class>
              _mps_Inven_Pick_List_Mores_List = new List<mps_inven_pick_list_more_class>()
            , _mps_Inven_Pick_List_Mores_List_one = new List<mps_inven_pick_list_more_class>()
            , _mps_Inven_Pick_List_Mores_List_is_groups = new List<mps_inven_pick_list_more_class>()
            , _mps_Inven_Pick_List_Mores_List_one_check = new List<mps_inven_pick_list_more_class>()
            ;

        /// <summary>
        /// These are public, so the caller can read the edited lines, including VareNr_org, after
        /// Ok.
        /// </summary>
        public List<mps_sales_pick_list_class>
            _mps_Sales_Pick_List_List = new List<mps_sales_pick_list_class>()
            ;

        /// <summary>
        /// Each BindingSource's Position is the index the handlers use into the list that source is
        /// bound to. Both sources are replaced whenever their grid is rebound.
        /// </summary>
        BindingSource
            _bs_mps_sales_pick_list = new BindingSource()
            , _bs_inven_pick_list_more = new BindingSource()
            ;

        Image
              _image_false = null
            , _image_true = null;

        /// <summary>
        /// get_data appends fatal texts for Shown, while each button handler clears _error_text
        /// first and shows whatever it has collected at its end. _item_number is the product number
        /// that every query in get_data uses.
        /// </summary>
        string _error_text = "", _item_number = "";

        /// <summary>
        /// The constructor only stores its arguments after the shared layout step, and the form's
        /// queries wait until Load. InitializeComponent has to run first, because before it the
        /// Controls collection that StyleLayout receives holds no controls.
        /// </summary>
        public mps_sales_pick_list_form(string _item_number_parm, int _hvd_id_parm, int _line_id_parm)
        {
            InitializeComponent();

            Landaro.Functions.StyleLayout.InitializeControlsLayout(Controls);

            _item_number = _item_number_parm;
            _hvd_id = _hvd_id_parm;
            _line_id = _line_id_parm;
        }
        #endregion


        #region Form Load / get_data
        /// <summary>
        /// The images are loaded before get_data, because binding grid_list1 triggers
        /// InitializeRow, and that handler assigns these images.
        /// </summary>
        private void mps_sales_pick_list_form_Load(object sender, EventArgs e)
        {
            // Both images come from the MenuImages folder under the application path and are
            // loaded once per dialog. InitializeRow reuses the same two instances for every row.
            _image_false = ToolLib.ToolCase.GetImagesFromFileSmall("Add.png", GlobalCacheAll.GlobalCache.Instance._appPath + "\\MenuImages");
            _image_true = ToolLib.ToolCase.GetImagesFromFileSmall("Cancel.png", GlobalCacheAll.GlobalCache.Instance._appPath + "\\MenuImages");

            // The label gets the bare number first, so it still shows something when get_data
            // finds no single matching product; get_data then appends the name.
            l_vare_grid_1.Text = "( " + _item_number + " )";

            // get_data runs inside Load, before the form is visible, so any problem it finds is
            // only queued in _error_text and shown later.
            get_data();
        }

        /// <summary>
        /// This opens a connection, loads the product header, the bill of materials and the
        /// pick-list alternatives, and binds grid_list1. Errors are only collected in _error_text
        /// and are shown later, in Shown.
        /// </summary>
        private void get_data()
        {
            // Every query in get_data goes through the adapter of this one connection, and the
            // using block disposes the connection once loading ends, even if a query throws.
            using (Landaro.DAL.db_conn _db = new DAL.db_conn())
            {
                _dt_vare_head = Landaro.DAL.db_products_func.get_product_by_product_no(_item_number, false, _db.da);

                // The name is appended only when exactly one product row matches. Otherwise the
                // label shows just the number.
                if (_dt_vare_head.Rows.Count == 1)
                {
                    l_vare_grid_1.Text = "( " + _item_number + " ) " + _dt_vare_head.Rows[0]["Navn"].ToString();
                }

                // New binding sources and cleared grids ensure that nothing from an earlier
                // binding survives if the data is reloaded.
                _bs_mps_sales_pick_list = new BindingSource();
                _bs_inven_pick_list_more = new BindingSource();

                // DataBindings.Clear removes any simple property bindings, and setting DataSource
                // to null detaches the grid from the list it showed before.
                grid_list1.DataBindings.Clear();
                grid_list1.DataSource = null;

                grid_list2.DataBindings.Clear();
                grid_list2.DataSource = null;


                // The bill of materials is read before anything else about the product, because an
                // empty result skips every later query.
                _dt_vare_samle = Landaro.DAL.db_assemble_product_func.get_assemble_by_item_no(_item_number, _db.da);
                // _vare_Samle_List is kept for the dialog's lifetime, because a revert restores
                // the original values from it.
                _vare_Samle_List = Landaro.Utilities.Helper.DataTableToList<VareSamle>(_dt_vare_samle);

                if (_vare_Samle_List.Count() > 0)
                {
                    // The pick-list rows are loaded for the whole product at once. They are
                    // filtered per line later, in AfterRowActivate and InitializeRow, on
                    // SamleVareNr and SamleVareNr_more.
                    _dt_mps_inven_pick_pist_mores = Landaro.DAL.db_inven_pick_list_more_func.get_inven_pick_list_more_by_head_item_no(_item_number, _db.da);
                    _mps_Inven_Pick_List_Mores_List = Landaro.Utilities.Helper.DataTableToList<mps_inven_pick_list_more_class>(_dt_mps_inven_pick_pist_mores);


                    // The sales pick list is loaded only when the product has a variable pick
                    // list. Otherwise grid_list1 stays unbound and an error text is queued
                    // instead.
                    if (_dt_mps_inven_pick_pist_mores.Rows.Count > 0)
                    {
                        // Saved lines are looked up by order line only. Whether any exist decides
                        // if the list is built fresh or used as it was saved.
                        _dt_mps_sales_pick_list = Landaro.DAL.db_mps_func.get_mps_sales_pick_list(_hvd_id, _line_id, _db.da);
                        _mps_Sales_Pick_List_List = Landaro.Utilities.Helper.DataTableToList<mps_sales_pick_list_class>(_dt_mps_sales_pick_list);

                        // When nothing is saved yet for this order line, the list is built from
                        // the bill of materials. VareNr_org holds the standard component number,
                        // and every later comparison relies on it.
                        if (_mps_Sales_Pick_List_List.Count() == 0) 
                        {
                            // Each bill-of-materials row becomes one sales line with VareNr equal
                            // to VareNr_org. For example, a bill with three components gives three
                            // lines, and Ok reports no change until one of them is swapped.
                            foreach (VareSamle _item in _vare_Samle_List)
                            {

                                mps_sales_pick_list_class _new = new mps_sales_pick_list_class();
                                _new.Antal = _item.Antal;
                                _new.Company = _item.Company;
                                _new.Enhed = _item.Enhed;
                                _new.hvd_id = _hvd_id;
                                _new.line_id = _line_id;
                                _new.LinieNr = _item.LinieNr;
                                _new.Navn = _item.Navn;
                                _new.SamleVareNr = _item.SamleVareNr;
                                _new.StdKost = _item.StdKost;
                                _new.StdSalg = _item.StdSalg;
                                _new.VareNr = _item.VareNr;
                                _new.VareNr_org = _item.VareNr;
                                _mps_Sales_Pick_List_List.Add(_new);
                            }

                            // Binding raises InitializeLayout and then InitializeRow for each
                            // line, so the row images are assigned during this call.
                            _bs_mps_sales_pick_list.DataSource = _mps_Sales_Pick_List_List;
                            this.grid_list1.SetDataBinding(_bs_mps_sales_pick_list, "");
                            // The count is read after binding, so it reflects the rows the grid
                            // actually created.
                            this.lCountVareAll.Text = "Poster: " + grid_list1.Rows.Count.ToString();
                        }
                        else
                        {
                            // Saved lines are bound as they were read, and their VareNr_org comes
                            // from the saved data instead of the bill of materials.
                            _bs_mps_sales_pick_list.DataSource = _mps_Sales_Pick_List_List;
                            this.grid_list1.SetDataBinding(_bs_mps_sales_pick_list, "");
                            this.lCountVareAll.Text = "Poster: " + grid_list1.Rows.Count.ToString();
                        }                      
                    }
                    else
                    {
                        // The leading "#" marks the text as fatal. The Shown handler closes the
                        // dialog when it sees this mark, after showing the message.
                        _error_text += "#Denne vare indeholder ingen variabel stykliste!" + "\n" + "\n" + "Skærmbillede lukkes ned!";
                    }
                }
                else
                {
                    // This branch runs when the bill-of-materials query returns no rows. The
                    // pick-list rows and the saved lines are then never queried.
                    _error_text += "#Denne vare har ingen stykliste!" + "\n" + "\n" + "Skærmbillede lukkes ned!";
                }
            }
        }
        #endregion


        #region Form Shown
        /// <summary>
        /// The message and the closing happen here and not in Load, so the dialog is already
        /// visible when the message box appears. _list_is_changed is reset so that a dialog closed
        /// early reports no change.
        /// </summary>
        private void mps_sales_pick_list_form_Shown(object sender, EventArgs e)
        {
            _list_is_changed = false;

            // An empty string means neither get_data nor anything else queued a message before the
            // form became visible.
            if (_error_text != "")
            {
                LandaroMessageBox.Show(_error_text, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Only texts that start with "#" close the dialog. The texts set by the button
                // handlers carry no "#" and are only shown.
                if (_error_text.StartsWith("#"))
                {
                    // When the form is shown with ShowDialog, closing it here without setting
                    // DialogResult makes the call return Cancel.
                    Close();
                }
            }
        }
        #endregion


        #region Grid_list1 Down
        /// <summary>
        /// This rebinds grid_list2 to the alternatives for the newly active component. It does
        /// nothing when the product has no pick-list rows at all, and the right grid then stays as
        /// it was.
        /// </summary>
        private void grid_list1_AfterRowActivate(object sender, EventArgs e)
        {
            // The count is reset first, so it reads 0 when the block below is skipped and
            // grid_list2 keeps its old rows.
            lCountVareValgt.Text = "Poster: 0";

            // The binding is cleared and a new BindingSource is created, so the position of
            // grid_list2 starts at the new list. A stale position would otherwise index into the
            // list that was replaced.
            if (_mps_Inven_Pick_List_Mores_List.Count() > 0)
            {
                grid_list2.DataBindings.Clear();
                grid_list2.DataSource = null;

                _bs_inven_pick_list_more = new BindingSource();

                // Position follows the activated row in grid_list1. For example, activating the
                // third row of an unsorted, unfiltered grid gives 2, which selects
                // _mps_Sales_Pick_List_List[2].
                int _cur_index = _bs_mps_sales_pick_list.Position;

                lbl_list2.Text = "Variabel stykliste:";
                // The label shows the original component number, so a swapped line still names the
                // component whose alternatives are listed.
                l_vare_grid_2.Text = "(" + _mps_Sales_Pick_List_List[_cur_index].VareNr_org + ")";

                // Alternatives for a line are matched on the assembly number plus the component's
                // original number, VareNr_org, and never on the current VareNr. That way a swapped
                // line still offers the same choices, and reverting stays possible.
                _mps_Inven_Pick_List_Mores_List_one = _mps_Inven_Pick_List_Mores_List
                    .Where(x => x.SamleVareNr == _mps_Sales_Pick_List_List[_cur_index].SamleVareNr && x.SamleVareNr_more == _mps_Sales_Pick_List_List[_cur_index].VareNr_org )
                    .OrderBy(x => x.LinieNr)
                    .ToList();

                // When no pick-list row matches, the list stays empty and grid_list2 is bound to
                // zero rows below.
                if (_mps_Inven_Pick_List_Mores_List_one.Count() > 0)
                {
                    // Only the first matching pick-list row is checked. If it is flagged as a
                    // group item, the whole list is replaced by the active products in the
                    // component's product group. Any other pick-list rows for this component are
                    // then ignored.
                    if (_mps_Inven_Pick_List_Mores_List_one[0].is_item_from_group == 1)
                    {
                        // A second connection is opened only for a group row and is disposed
                        // before binding.
                        using (Landaro.DAL.db_conn _db = new DAL.db_conn())
                        {
                            // The product is looked up by SamleVareNr_more, which for the matched
                            // rows equals the line's VareNr_org, so the group found is the
                            // original component's group.
                            Landaro.Utilities.full_product _head_rec = Landaro.DAL.db_products_func.get_full_product_by_product_no(
                                _mps_Inven_Pick_List_Mores_List_one[0].SamleVareNr_more, _db.da, _db.cn);

                            int _grupId = -1;
                            // If TryParse fails, it sets _grupId to 0 and not to -1, so the group
                            // query then runs with "0".
                            int.TryParse(_head_rec.Gruppe.ToString(), out _grupId);

                            // Only products with active status are returned, so inactive group
                            // members are never offered.
                            DataTable
                                _varer_in_group= Landaro.DAL.db_products_func.get_full_product_by_product_group(Landaro.Utilities.active_status.Aktiv, _grupId.ToString(), _db.da);

                            // A group holding one product can only contain the component itself.
                            // So the group is used only when it has more than one row, and
                            // otherwise the pick-list rows stay as loaded.
                            if (_varer_in_group.Rows.Count > 1)
                            {
                                // The matched pick-list rows are dropped here, and from now on
                                // grid_list2 shows only the group members.
                                _mps_Inven_Pick_List_Mores_List_one = new List<mps_inven_pick_list_more_class>();

                                // The counter starts at 0 and is incremented before use, so the
                                // first group member gets LinieNr 1.
                                short _index_count = 0;

                                foreach (DataRow _item in _varer_in_group.Rows)
                                {
                                    // The component itself is left out of its own group list.
                                    // Every other product is numbered from 1 in row order. For
                                    // example, a group of A, B and C with head B gives A=1 and
                                    // C=2.
                                    if (_item["VareNr"].ToString() != _head_rec.VareNr)
                                    {
                                        _index_count++;

                                        mps_inven_pick_list_more_class _new = new mps_inven_pick_list_more_class();
                                        _new.id = 0;
                                        _new.LinieNr = _index_count;
                                        _new.is_item_from_group = 0;
                                        // The quantity and company come from the sales line rather
                                        // than the group product, so a swap never changes the
                                        // quantity. Id 0 marks a row built here and not read from
                                        // the pick-list table.
                                        _new.Antal = _mps_Sales_Pick_List_List[_cur_index].Antal;
                                        _new.Company = _mps_Sales_Pick_List_List[_cur_index].Company;
                                        // The sales unit, Enhedsalg, fills Enhed, and a null
                                        // becomes an empty string, as it does for Navn.
                                        _new.Enhed = _item["Enhedsalg"] != DBNull.Value ? _item["Enhedsalg"].ToString() : "";
                                        _new.Navn = _item["Navn"] != DBNull.Value ? _item["Navn"].ToString() : "";
                                        _new.Navn_prefix = "";
                                        _new.SamleVareNr = _mps_Sales_Pick_List_List[_cur_index].SamleVareNr;
                                        _new.SamleVareNr_more = _mps_Sales_Pick_List_List[_cur_index].VareNr_org;
                                        // A null cost or price becomes 0.00. A non-null value must
                                        // already be a decimal in the DataTable, or the cast
                                        // throws.
                                        _new.StdKost = _item["StdKost"] != DBNull.Value ? (decimal)_item["StdKost"] : 0.00m;
                                        _new.StdSalg = _item["StdSalg"] != DBNull.Value ? (decimal)_item["StdSalg"] : 0.00m;
                                        // The group member's own number becomes VareNr, which is
                                        // the value the change button copies onto the sales line.
                                        _new.VareNr = _item["VareNr"].ToString();

                                        _mps_Inven_Pick_List_Mores_List_one
                                            .Add(_new);
                                    }
                                }
                            }
                        }
                    }
                }

                // Both paths end here. The grid is bound to the filtered pick-list rows, to the
                // group members, or to an empty list.
                _bs_inven_pick_list_more.DataSource = _mps_Inven_Pick_List_Mores_List_one;
                this.grid_list2.SetDataBinding(_bs_inven_pick_list_more, "");
                // The count is read after binding, so it matches what grid_list2 shows.
                this.lCountVareValgt.Text = "Poster: " + grid_list2.Rows.Count.ToString();
            }
        }
        #endregion


        #region Grid_list1 Setup
        /// <summary>
        /// This copies number, cost, price, name and unit from the chosen alternative onto the
        /// active component line. Quantity and VareNr_org are kept, so the line can still be
        /// reverted.
        /// </summary>
        private void bu_change_items_Click(object sender, EventArgs e)
        {
            // Clearing the text first means only this click's message is shown, never one left
            // over from an earlier click.
            _error_text = "";

            // Both grids need an active row. Otherwise only an information message is shown and
            // nothing is changed.
            if (grid_list1.ActiveRow != null && grid_list2.ActiveRow != null)
            {
                // _index_2 indexes _mps_Inven_Pick_List_Mores_List_one, which grid_list2 is bound
                // to. That list is rebuilt each time a row is activated in grid_list1, so the
                // alternative always belongs to the currently active component line.
                int _index_2 = _bs_inven_pick_list_more.Position;
                int _index_1 = _bs_mps_sales_pick_list.Position;


                // Both positions come from the binding sources, so this relies on no sorting or
                // filtering having reordered either grid. grid_list1 sorts by LinieNr and both
                // grids show a filter row; once the view order differs from the list order, the
                // index picks the wrong component or the wrong alternative.
                _mps_Sales_Pick_List_List[_index_1].VareNr = _mps_Inven_Pick_List_Mores_List_one[_index_2].VareNr;
                // Antal and VareNr_org are not copied. The quantity stays the sales line's own,
                // and the original number keeps the line revertible and keeps its alternatives the
                // same.
                _mps_Sales_Pick_List_List[_index_1].StdKost = _mps_Inven_Pick_List_Mores_List_one[_index_2].StdKost;
                _mps_Sales_Pick_List_List[_index_1].StdSalg = _mps_Inven_Pick_List_Mores_List_one[_index_2].StdSalg;
                _mps_Sales_Pick_List_List[_index_1].Navn = _mps_Inven_Pick_List_Mores_List_one[_index_2].Navn;
                _mps_Sales_Pick_List_List[_index_1].Enhed = _mps_Inven_Pick_List_Mores_List_one[_index_2].Enhed;

                // Refresh repaints the grid with the new values. The row images in is_active_image
                // are keyed on VareNr_org, so they do not change.
                grid_list1.Refresh();
            }
            else
            {
                // Nothing is changed when either grid lacks an active row; only this message is
                // shown.
                _error_text += "Ingen linje er markeret i styklisten!";
            }

            if (_error_text != "")
            {
                LandaroMessageBox.Show(_error_text, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// UltraGrid raises this when grid_list1 receives its data source and before its rows are
        /// initialized. That is why the is_active_image column exists by the time InitializeRow
        /// writes into it.
        /// </summary>
        private void grid_list1_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridLayout l = e.Layout;
            // i holds the next visible column position and is incremented after each shown column.
            int i = 0;

            // These grid-wide settings are applied again every time grid_list1 is bound.
            grid_list1.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            grid_list1.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            grid_list1.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            grid_list1.DisplayLayout.TabNavigation = TabNavigation.NextCell;

            UltraGridBand RecordBand = l.Bands[0];
            // Every bound column is hidden first, and then only the columns set below are shown
            // again. A new property on the class therefore stays hidden unless it is listed here.
            for (int bygIndex = 0; bygIndex <= RecordBand.Columns.Count - 1; bygIndex++)
            {
                RecordBand.Columns[bygIndex].Hidden = true;
                Landaro.Utilities.GridFilter._column = RecordBand.Columns[bygIndex];
                RecordBand.Columns[bygIndex].SortIndicator = SortIndicator.Disabled;
            }
            // The loop does not use i. The increment makes the visible positions start at 1.
            i++;

            // is_active_image is not a property of the bound class. It is added as an unbound
            // column so that InitializeRow can store an image in it.
            if (!RecordBand.Columns.Exists("is_active_image")) { RecordBand.Columns.Add("is_active_image"); }
            RecordBand.Columns["is_active_image"].Header.Caption = "#";
            RecordBand.Columns["is_active_image"].Width = 40;
            // The Image style with a Bitmap data type makes the cell draw the image stored in its
            // value instead of text.
            RecordBand.Columns["is_active_image"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Image;
            RecordBand.Columns["is_active_image"].DataType = typeof(Bitmap);
            RecordBand.Columns["is_active_image"].Hidden = false;
            RecordBand.Columns["is_active_image"].Header.VisiblePosition = i;
            RecordBand.Columns["is_active_image"].CellAppearance.ImageHAlign = HAlign.Center;
            // Disabled keeps the image cell from being entered or edited, so its value comes only
            // from InitializeRow.
            RecordBand.Columns["is_active_image"].CellActivation = Activation.Disabled;
            i++;

            RecordBand.Columns["LinieNr"].Header.Caption = "L.Nr";
            RecordBand.Columns["LinieNr"].Width = 50;
            RecordBand.Columns["LinieNr"].Header.VisiblePosition = i;
            // LinieNr gets a visible position but stays hidden. Its ascending sort indicator still
            // orders the rows by line number.
            RecordBand.Columns["LinieNr"].Hidden = true;
            RecordBand.Columns["LinieNr"].TabStop = false;
            RecordBand.Columns["LinieNr"].CellAppearance.TextHAlign = HAlign.Right;
            RecordBand.Columns["LinieNr"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            RecordBand.Columns["LinieNr"].SortIndicator = SortIndicator.Ascending;
            i++;

            // With the EditAndSelectText click action the number can be typed into directly, and
            // MaxLength caps such edits at 20 characters.
            RecordBand.Columns["VareNr"].Header.Caption = "Varenr.";
            RecordBand.Columns["VareNr"].Width = 100;
            RecordBand.Columns["VareNr"].Header.VisiblePosition = i;
            RecordBand.Columns["VareNr"].Hidden = false;
            RecordBand.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
            RecordBand.Columns["VareNr"].ValueList = null;
            RecordBand.Columns["VareNr"].SortIndicator = SortIndicator.Disabled;
            RecordBand.Columns["VareNr"].MaxLength = 20;
            i++;

            RecordBand.Columns["Navn"].Header.Caption = "Tekst";
            RecordBand.Columns["Navn"].Width = 150;
            RecordBand.Columns["Navn"].Header.VisiblePosition = i;
            RecordBand.Columns["Navn"].Hidden = false;
            RecordBand.Columns["Navn"].CellAppearance.TextHAlign = HAlign.Left;
            RecordBand.Columns["Navn"].CellAppearance.TextVAlign = VAlign.Middle;
            RecordBand.Columns["Navn"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            i++;
         
            RecordBand.Columns["Antal"].Header.Caption = "Antal";
            RecordBand.Columns["Antal"].Width = 80;
            RecordBand.Columns["Antal"].Header.VisiblePosition = i;
            RecordBand.Columns["Antal"].Hidden = false;
            RecordBand.Columns["Antal"].SortIndicator = SortIndicator.Disabled;
            i++;

            RecordBand.Columns["StdKost"].Header.Caption = "Kostpris";
            RecordBand.Columns["StdKost"].Width = 80;
            RecordBand.Columns["StdKost"].Header.VisiblePosition = i;
            RecordBand.Columns["StdKost"].Hidden = false;
            RecordBand.Columns["StdKost"].TabStop = true;
            RecordBand.Columns["StdKost"].SortIndicator = SortIndicator.Disabled;
            i++;

            RecordBand.Columns["StdSalg"].Header.Caption = "Salgspris";
            RecordBand.Columns["StdSalg"].Width = 80;
            RecordBand.Columns["StdSalg"].Header.VisiblePosition = i;
            RecordBand.Columns["StdSalg"].Hidden = false;
            RecordBand.Columns["StdSalg"].TabStop = true;
            RecordBand.Columns["StdSalg"].SortIndicator = SortIndicator.Disabled;
            i++;


            RecordBand.Columns["Enhed"].Header.Caption = "Enh.";
            RecordBand.Columns["Enhed"].Width = 50;
            RecordBand.Columns["Enhed"].Header.VisiblePosition = i;
            RecordBand.Columns["Enhed"].Hidden = false;
            RecordBand.Columns["Enhed"].CellAppearance.TextHAlign = HAlign.Left;
            RecordBand.Columns["Enhed"].ValueList = null;
            RecordBand.Columns["Enhed"].SortIndicator = SortIndicator.Disabled;
            RecordBand.Columns["Enhed"].MaxLength = 50;
            i++;


            // The original number shares the caption "Varenr." with the current one. It is the
            // last visible column, so no increment follows.
            RecordBand.Columns["VareNr_org"].Header.Caption = "Varenr.";
            RecordBand.Columns["VareNr_org"].Width = 100;
            RecordBand.Columns["VareNr_org"].Header.VisiblePosition = i;
            RecordBand.Columns["VareNr_org"].Hidden = false;
            RecordBand.Columns["VareNr_org"].CellAppearance.TextHAlign = HAlign.Left;
            RecordBand.Columns["VareNr_org"].ValueList = null;
            RecordBand.Columns["VareNr_org"].SortIndicator = SortIndicator.Disabled;
            RecordBand.Columns["VareNr_org"].MaxLength = 20;



            // This overrides the Extended row selection set by the designer. Each button acts on a
            // single active row only.
            l.Override.SelectTypeRow = SelectType.Single;
            
            // It runs after the column setup, so any property it sets on grid_list1 wins over the
            // same property set earlier in this handler.
            Landaro.Functions.ultragrid.set_grid_override_settings(
                  grid_list1
                , true
                , true
                , true
                , false
                , AutoFitStyle.ExtendLastColumn
                , CellClickAction.EditAndSelectText
             );


            // Only the three numeric columns get the amount formatting; the text columns keep the
            // settings above.
            GridValues.amount_decimal_column(RecordBand.Columns["Antal"], false);
            GridValues.amount_decimal_column(RecordBand.Columns["StdKost"], false);
            GridValues.amount_decimal_column(RecordBand.Columns["StdSalg"], false);
        }

        #endregion


        #region Grid_list2 Down
        /// <summary>
        /// This runs each time AfterRowActivate binds grid_list2 to a new BindingSource, so the
        /// layout is applied again for every activated component.
        /// </summary>
        private void grid_list2_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridLayout l = e.Layout;
            int i = 0;

            grid_list2.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            grid_list2.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            grid_list2.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            grid_list2.DisplayLayout.TabNavigation = TabNavigation.NextCell;

            UltraGridBand RecordBand = l.Bands[0];
            // This is the same hide-all-then-show pattern as grid_list1. grid_list2 has no image
            // column.
            for (int bygIndex = 0; bygIndex <= RecordBand.Columns.Count - 1; bygIndex++)
            {
                RecordBand.Columns[bygIndex].Hidden = true;
                Landaro.Utilities.GridFilter._column = RecordBand.Columns[bygIndex];
                RecordBand.Columns[bygIndex].SortIndicator = SortIndicator.Disabled;
            }
            i++;


            // Only number, name, quantity, prices and unit are shown. Ids, line numbers and keys
            // stay hidden by the loop above.
            RecordBand.Columns["VareNr"].Header.Caption = "Varenr.";
            RecordBand.Columns["VareNr"].Width = 100;
            RecordBand.Columns["VareNr"].Header.VisiblePosition = i;
            RecordBand.Columns["VareNr"].Hidden = false;
            RecordBand.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
            RecordBand.Columns["VareNr"].ValueList = null;
            RecordBand.Columns["VareNr"].SortIndicator = SortIndicator.Disabled;
            RecordBand.Columns["VareNr"].MaxLength = 20;
            i++;

            RecordBand.Columns["Navn"].Header.Caption = "Tekst";
            RecordBand.Columns["Navn"].Width = 200;
            RecordBand.Columns["Navn"].Header.VisiblePosition = i;
            RecordBand.Columns["Navn"].Hidden = false;
            RecordBand.Columns["Navn"].CellAppearance.TextHAlign = HAlign.Left;
            RecordBand.Columns["Navn"].CellAppearance.TextVAlign = VAlign.Middle;
            RecordBand.Columns["Navn"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            i++;

            RecordBand.Columns["Antal"].Header.Caption = "Antal";
            RecordBand.Columns["Antal"].Width = 80;
            RecordBand.Columns["Antal"].Header.VisiblePosition = i;
            RecordBand.Columns["Antal"].Hidden = false;
            RecordBand.Columns["Antal"].SortIndicator = SortIndicator.Disabled;
            i++;


            RecordBand.Columns["StdKost"].Header.Caption = "Kostpris";
            RecordBand.Columns["StdKost"].Width = 80;
            RecordBand.Columns["StdKost"].Header.VisiblePosition = i;
            RecordBand.Columns["StdKost"].Hidden = false;
            RecordBand.Columns["StdKost"].TabStop = true;
            RecordBand.Columns["StdKost"].SortIndicator = SortIndicator.Disabled;
            i++;

            RecordBand.Columns["StdSalg"].Header.Caption = "Salgspris";
            RecordBand.Columns["StdSalg"].Width = 80;
            RecordBand.Columns["StdSalg"].Header.VisiblePosition = i;
            RecordBand.Columns["StdSalg"].Hidden = false;
            RecordBand.Columns["StdSalg"].TabStop = true;
            RecordBand.Columns["StdSalg"].SortIndicator = SortIndicator.Disabled;
            i++;

            RecordBand.Columns["Enhed"].Header.Caption = "Enh.";
            RecordBand.Columns["Enhed"].Width = 50;
            RecordBand.Columns["Enhed"].Header.VisiblePosition = i;
            RecordBand.Columns["Enhed"].Hidden = false;
            RecordBand.Columns["Enhed"].CellAppearance.TextHAlign = HAlign.Left;
            RecordBand.Columns["Enhed"].ValueList = null;
            RecordBand.Columns["Enhed"].SortIndicator = SortIndicator.Disabled;
            // Enhed is the last visible column, so no increment follows.
            RecordBand.Columns["Enhed"].MaxLength = 50;


            // Single selection here matches the change button, which copies exactly one
            // alternative.
            l.Override.SelectTypeRow = SelectType.Single;

            Landaro.Functions.ultragrid.set_grid_override_settings(
                  grid_list2
                , true
                , true
                , true
                , false
                , AutoFitStyle.ExtendLastColumn
                , CellClickAction.EditAndSelectText
             );


            GridValues.amount_decimal_column(RecordBand.Columns["Antal"], false);
            GridValues.amount_decimal_column(RecordBand.Columns["StdKost"], false);
            GridValues.amount_decimal_column(RecordBand.Columns["StdSalg"], false);
        }

        #endregion


        #region Reset
        /// <summary>
        /// This restores a swapped line to its bill-of-materials values. A line that is already
        /// standard only produces an information message.
        /// </summary>
        private void bu_reset_items_Click(object sender, EventArgs e)
        {
            // The text is cleared for the same reason as in the change button, so only this
            // click's message is shown.
            _error_text = "";

            if (grid_list1.ActiveRow != null)
            {
                // The line is found by binding position, so the same ordering assumption as in the
                // change button applies.
                int _index_1 = _bs_mps_sales_pick_list.Position;

                // A revert is done only when the line has been swapped. It looks up the
                // bill-of-materials row by both original number and line number, so a component
                // that appears on several lines restores the right one.
                if (_mps_Sales_Pick_List_List[_index_1].VareNr != _mps_Sales_Pick_List_List[_index_1].VareNr_org)
                {
                    int _search = _vare_Samle_List
                        .FindIndex(a => a.VareNr == _mps_Sales_Pick_List_List[_index_1].VareNr_org && a.LinieNr == _mps_Sales_Pick_List_List[_index_1].LinieNr)
                        ;

                    // If no row matches, _search is -1 and this indexer throws.
                    _mps_Sales_Pick_List_List[_index_1].VareNr = _vare_Samle_List[_search].VareNr;
                    // Antal is not restored because the change button never alters it.
                    _mps_Sales_Pick_List_List[_index_1].StdKost = _vare_Samle_List[_search].StdKost;
                    _mps_Sales_Pick_List_List[_index_1].StdSalg = _vare_Samle_List[_search].StdSalg;
                    _mps_Sales_Pick_List_List[_index_1].Navn = _vare_Samle_List[_search].Navn;
                    _mps_Sales_Pick_List_List[_index_1].Enhed = _vare_Samle_List[_search].Enhed;

                    // After the revert, VareNr equals VareNr_org again, so this line no longer
                    // counts as changed when Ok is pressed.
                    grid_list1.Refresh();
                }
                else
                {
                    // This line still holds its bill-of-materials component, so there is nothing
                    // to revert.
                    _error_text += "Denne vare er standard fra styklisten!";
                }
            }
            else
            {
                _error_text += "Ingen linje er markeret i styklisten!";
            }

            if (_error_text != "")
            {
                LandaroMessageBox.Show(_error_text, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion


        #region Ok / Cancel
        /// <summary>
        /// The dialog counts as changed when any line holds a component that differs from its
        /// original. Swapping and then reverting a line therefore counts as no change.
        /// </summary>
        private void buOk_Click(object sender, EventArgs e)
        {
            // For example, with five lines of which one is swapped, the loop ends with true. With
            // every line reverted it stays false.
            _list_is_changed = false;

            foreach (var item in _mps_Sales_Pick_List_List)
            {
                if (item.VareNr != item.VareNr_org)
                {
                    _list_is_changed = true;
                }
            }

            // Setting DialogResult on a form shown with ShowDialog closes it, and the caller then
            // reads the public fields.
            DialogResult = DialogResult.OK;
        }

        private void buCancel_Click(object sender, EventArgs e)
        {
            // Cancel always reports no change, whatever was swapped, so the caller must ignore the
            // list on this result.
            _list_is_changed = false;
            // The designer also gives buCancel DialogResult.Cancel, so the dialog returns Cancel
            // even apart from this line.
            DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region Image green / red
        /// <summary>
        /// This runs for every row as the grid binds it. A line that has pick-list alternatives
        /// gets the Add image and status style 3; a line without alternatives gets the Cancel image
        /// and status style 2.
        /// </summary>
        private void grid_list1_InitializeRow(object sender, InitializeRowEventArgs e)
        {
   
            // Cell values are checked for null before ToString. A row that lacks either key gets
            // no image.
            if (e.Row.Cells["SamleVareNr"].Value != null && e.Row.Cells["VareNr_org"].Value != null)
            {
                // The lookup uses the same two keys as AfterRowActivate. The Add image therefore
                // marks a line for which that handler finds at least one pick-list row.
                string _for_this_samle_varenr = e.Row.Cells["SamleVareNr"].Value.ToString();
                string _for_this_varenr_org = e.Row.Cells["VareNr_org"].Value.ToString();

                _mps_Inven_Pick_List_Mores_List_one_check = new List<mps_inven_pick_list_more_class>();

                _mps_Inven_Pick_List_Mores_List_one_check = _mps_Inven_Pick_List_Mores_List
                    .Where(x => x.SamleVareNr == _for_this_samle_varenr && x.SamleVareNr_more == _for_this_varenr_org)
                    .OrderBy(x => x.LinieNr)
                    .ToList();

                // Only the count matters here; the filtered rows themselves are not used for
                // anything else.
                if (_mps_Inven_Pick_List_Mores_List_one_check.Count > 0)
                {
                    e.Row.Cells["is_active_image"].Value = _image_false;
                    // The style name is looked up by Infragistics among the application's style
                    // resources and gives the cell its status coloring.
                    e.Row.Cells["is_active_image"].Appearance.StyleResourceName = "GridStatus 3 Light";
                }
                else
                {
                    e.Row.Cells["is_active_image"].Value = _image_true;
                    e.Row.Cells["is_active_image"].Appearance.StyleResourceName = "GridStatus 2 Light";
                }
            }
        }
        #endregion


        #region Windows Form Designer generated code
        /// <summary>
        /// Components created with this container, such as ultraFormManager1, are disposed together
        /// with it in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraPanel panelTop;
        public Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraPanel panelBund;
        private Infragistics.Win.Misc.UltraButton buCancel;
        private Infragistics.Win.Misc.UltraButton buOk;
        private Infragistics.Win.Misc.UltraPanel panelMidt;
        private Infragistics.Win.Misc.UltraButton buMarkAllFrom;
        private Infragistics.Win.Misc.UltraLabel lCountVareValgt;
        private Infragistics.Win.Misc.UltraLabel lCountVareAll;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_list1;
        private Infragistics.Win.Misc.UltraButton bu_change_items;
        private Infragistics.Win.Misc.UltraButton bu_reset_items;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_list2;
        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _QueryForm_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _QueryForm_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _QueryForm_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _QueryForm_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraLabel l_vare_grid_2;
        private Infragistics.Win.Misc.UltraLabel lbl_list2;
        private Infragistics.Win.Misc.UltraLabel l_vare_grid_1;
        private Infragistics.Win.Misc.UltraLabel lbl_list1;

        /// <summary>
        /// Disposing the container releases ultraFormManager1. The child controls are released by
        /// base.Dispose, because a Control disposes the controls it holds.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three docked panels, the grids and buttons, and the form-manager dock areas,
        /// all with layout suspended until the end. It also wires the Load and Shown handlers and
        /// the grid and button events the rest of the form depends on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mps_sales_pick_list_form));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this.panelTop = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.panelBund = new Infragistics.Win.Misc.UltraPanel();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this.panelMidt = new Infragistics.Win.Misc.UltraPanel();
            this.l_vare_grid_1 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_list1 = new Infragistics.Win.Misc.UltraLabel();
            this.l_vare_grid_2 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_list2 = new Infragistics.Win.Misc.UltraLabel();
            this.buMarkAllFrom = new Infragistics.Win.Misc.UltraButton();
            this.lCountVareValgt = new Infragistics.Win.Misc.UltraLabel();
            this.lCountVareAll = new Infragistics.Win.Misc.UltraLabel();
            this.grid_list1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bu_change_items = new Infragistics.Win.Misc.UltraButton();
            this.bu_reset_items = new Infragistics.Win.Misc.UltraButton();
            this.grid_list2 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this._QueryForm_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._QueryForm_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._QueryForm_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._QueryForm_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this.panelTop.ClientArea.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelBund.ClientArea.SuspendLayout();
            this.panelBund.SuspendLayout();
            this.panelMidt.ClientArea.SuspendLayout();
            this.panelMidt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_list1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_list2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.ClientArea.Controls.Add(this.ultraLabel2);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(8, 32);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1384, 62);
            this.panelTop.TabIndex = 3;
            // 
            // ultraLabel2
            // 
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraLabel2.Appearance = appearance1;
            this.ultraLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(1384, 62);
            this.ultraLabel2.TabIndex = 3;
            this.ultraLabel2.Text = "Marker linjer og brug pile mellem grid";
            // 
            // panelBund
            // 
            this.panelBund.ClientArea.Controls.Add(this.buCancel);
            this.panelBund.ClientArea.Controls.Add(this.buOk);
            this.panelBund.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBund.Location = new System.Drawing.Point(8, 630);
            this.panelBund.Name = "panelBund";
            this.panelBund.Size = new System.Drawing.Size(1384, 62);
            this.panelBund.TabIndex = 5;
            // 
            // buCancel
            // 
            appearance2.Image = resources.GetObject("appearance2.Image");
            appearance2.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance2.ImageBackground")));
            this.buCancel.Appearance = appearance2;
            this.buCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(722, 10);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(100, 40);
            this.buCancel.TabIndex = 633;
            this.buCancel.Text = "Fortryd";
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buCancel.Click += new System.EventHandler(this.buCancel_Click);
            // 
            // buOk
            // 
            appearance3.Image = resources.GetObject("appearance3.Image");
            appearance3.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance3.ImageBackground")));
            this.buOk.Appearance = appearance3;
            this.buOk.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.buOk.Location = new System.Drawing.Point(607, 10);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(100, 40);
            this.buOk.TabIndex = 632;
            this.buOk.Text = "Ok";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buOk.Click += new System.EventHandler(this.buOk_Click);
            // 
            // panelMidt
            // 
            this.panelMidt.ClientArea.Controls.Add(this.l_vare_grid_1);
            this.panelMidt.ClientArea.Controls.Add(this.lbl_list1);
            this.panelMidt.ClientArea.Controls.Add(this.l_vare_grid_2);
            this.panelMidt.ClientArea.Controls.Add(this.lbl_list2);
            this.panelMidt.ClientArea.Controls.Add(this.buMarkAllFrom);
            this.panelMidt.ClientArea.Controls.Add(this.lCountVareValgt);
            this.panelMidt.ClientArea.Controls.Add(this.lCountVareAll);
            this.panelMidt.ClientArea.Controls.Add(this.grid_list1);
            this.panelMidt.ClientArea.Controls.Add(this.bu_change_items);
            this.panelMidt.ClientArea.Controls.Add(this.bu_reset_items);
            this.panelMidt.ClientArea.Controls.Add(this.grid_list2);
            this.panelMidt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMidt.Location = new System.Drawing.Point(8, 94);
            this.panelMidt.Name = "panelMidt";
            this.panelMidt.Size = new System.Drawing.Size(1384, 536);
            this.panelMidt.TabIndex = 6;
            // 
            // l_vare_grid_1
            // 
            this.l_vare_grid_1.AutoSize = true;
            this.l_vare_grid_1.Location = new System.Drawing.Point(14, 19);
            this.l_vare_grid_1.Name = "l_vare_grid_1";
            this.l_vare_grid_1.Size = new System.Drawing.Size(83, 14);
            this.l_vare_grid_1.TabIndex = 670;
            this.l_vare_grid_1.Text = "( Varenummer )";
            // 
            // lbl_list1
            // 
            this.lbl_list1.AutoSize = true;
            this.lbl_list1.Location = new System.Drawing.Point(14, 6);
            this.lbl_list1.Name = "lbl_list1";
            this.lbl_list1.Size = new System.Drawing.Size(83, 14);
            this.lbl_list1.TabIndex = 669;
            this.lbl_list1.Text = "Hoved stykliste:";
            // 
            // l_vare_grid_2
            // 
            this.l_vare_grid_2.AutoSize = true;
            this.l_vare_grid_2.Location = new System.Drawing.Point(749, 19);
            this.l_vare_grid_2.Name = "l_vare_grid_2";
            this.l_vare_grid_2.Size = new System.Drawing.Size(83, 14);
            this.l_vare_grid_2.TabIndex = 668;
            this.l_vare_grid_2.Text = "( Varenummer )";
            // 
            // lbl_list2
            // 
            this.lbl_list2.AutoSize = true;
            this.lbl_list2.Location = new System.Drawing.Point(749, 6);
            this.lbl_list2.Name = "lbl_list2";
            this.lbl_list2.Size = new System.Drawing.Size(92, 14);
            this.lbl_list2.TabIndex = 667;
            this.lbl_list2.Text = "Variabel stykliste:";
            // 
            // buMarkAllFrom
            // 
            appearance4.Image = resources.GetObject("appearance4.Image");
            appearance4.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
            this.buMarkAllFrom.Appearance = appearance4;
            this.buMarkAllFrom.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.buMarkAllFrom.Location = new System.Drawing.Point(188, 6);
            this.buMarkAllFrom.Name = "buMarkAllFrom";
            this.buMarkAllFrom.Padding = new System.Drawing.Size(3, 0);
            this.buMarkAllFrom.ShowOutline = false;
            this.buMarkAllFrom.Size = new System.Drawing.Size(30, 27);
            this.buMarkAllFrom.TabIndex = 661;
            this.buMarkAllFrom.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buMarkAllFrom.Visible = false;
            // 
            // lCountVareValgt
            // 
            appearance5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance5.TextHAlignAsString = "Right";
            appearance5.TextVAlignAsString = "Bottom";
            this.lCountVareValgt.Appearance = appearance5;
            this.lCountVareValgt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCountVareValgt.Location = new System.Drawing.Point(1242, 15);
            this.lCountVareValgt.Name = "lCountVareValgt";
            this.lCountVareValgt.Size = new System.Drawing.Size(123, 20);
            this.lCountVareValgt.TabIndex = 659;
            this.lCountVareValgt.Text = "Poster: 0";
            // 
            // lCountVareAll
            // 
            appearance6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance6.TextHAlignAsString = "Right";
            appearance6.TextVAlignAsString = "Bottom";
            this.lCountVareAll.Appearance = appearance6;
            this.lCountVareAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCountVareAll.Location = new System.Drawing.Point(584, 13);
            this.lCountVareAll.Name = "lCountVareAll";
            this.lCountVareAll.Size = new System.Drawing.Size(123, 20);
            this.lCountVareAll.TabIndex = 658;
            this.lCountVareAll.Text = "Poster: 0";
            // 
            // grid_list1
            // 
            this.grid_list1.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.grid_list1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_list1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_list1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_list1.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_list1.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_list1.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_list1.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_list1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.grid_list1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.grid_list1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grid_list1.DisplayLayout.Override.CellPadding = 0;
            this.grid_list1.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Hidden;
            this.grid_list1.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_list1.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            this.grid_list1.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_list1.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            this.grid_list1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_list1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_list1.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_list1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_list1.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.grid_list1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_list1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_list1.DisplayLayout.UseFixedHeaders = true;
            this.grid_list1.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_list1.Location = new System.Drawing.Point(14, 40);
            this.grid_list1.Name = "grid_list1";
            this.grid_list1.Size = new System.Drawing.Size(693, 480);
            this.grid_list1.TabIndex = 655;
            this.grid_list1.Text = "ultraGrid2";
            this.grid_list1.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_list1_InitializeLayout);
            this.grid_list1.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_list1_InitializeRow);
            this.grid_list1.AfterRowActivate += new System.EventHandler(this.grid_list1_AfterRowActivate);
            // 
            // bu_change_items
            // 
            appearance7.Image = resources.GetObject("appearance7.Image");
            appearance7.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance7.ImageBackground")));
            this.bu_change_items.Appearance = appearance7;
            this.bu_change_items.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.bu_change_items.Location = new System.Drawing.Point(713, 40);
            this.bu_change_items.Name = "bu_change_items";
            this.bu_change_items.Padding = new System.Drawing.Size(3, 0);
            this.bu_change_items.ShowOutline = false;
            this.bu_change_items.Size = new System.Drawing.Size(30, 27);
            this.bu_change_items.TabIndex = 654;
            this.bu_change_items.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bu_change_items.Click += new System.EventHandler(this.bu_change_items_Click);
            // 
            // bu_reset_items
            // 
            appearance8.Image = resources.GetObject("appearance8.Image");
            appearance8.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance8.ImageBackground")));
            this.bu_reset_items.Appearance = appearance8;
            this.bu_reset_items.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.bu_reset_items.Location = new System.Drawing.Point(713, 73);
            this.bu_reset_items.Name = "bu_reset_items";
            this.bu_reset_items.Padding = new System.Drawing.Size(3, 0);
            this.bu_reset_items.ShowOutline = false;
            this.bu_reset_items.Size = new System.Drawing.Size(30, 27);
            this.bu_reset_items.TabIndex = 653;
            this.bu_reset_items.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bu_reset_items.Click += new System.EventHandler(this.bu_reset_items_Click);
            // 
            // grid_list2
            // 
            this.grid_list2.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.grid_list2.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_list2.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_list2.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_list2.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_list2.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_list2.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_list2.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_list2.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.grid_list2.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grid_list2.DisplayLayout.Override.CellAppearance = appearance9;
            this.grid_list2.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grid_list2.DisplayLayout.Override.CellPadding = 0;
            this.grid_list2.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Hidden;
            this.grid_list2.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_list2.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            this.grid_list2.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_list2.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            this.grid_list2.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_list2.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_list2.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_list2.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_list2.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.grid_list2.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_list2.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_list2.DisplayLayout.UseFixedHeaders = true;
            this.grid_list2.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_list2.Location = new System.Drawing.Point(749, 40);
            this.grid_list2.Name = "grid_list2";
            this.grid_list2.Size = new System.Drawing.Size(616, 480);
            this.grid_list2.TabIndex = 652;
            this.grid_list2.Text = "ultraGrid1";
            this.grid_list2.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_list2_InitializeLayout);
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // _QueryForm_UltraFormManager_Dock_Area_Top
            // 
            this._QueryForm_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._QueryForm_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._QueryForm_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._QueryForm_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._QueryForm_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._QueryForm_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._QueryForm_UltraFormManager_Dock_Area_Top.Name = "_QueryForm_UltraFormManager_Dock_Area_Top";
            this._QueryForm_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(1400, 32);
            // 
            // _QueryForm_UltraFormManager_Dock_Area_Bottom
            // 
            this._QueryForm_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._QueryForm_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._QueryForm_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._QueryForm_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._QueryForm_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._QueryForm_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._QueryForm_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 692);
            this._QueryForm_UltraFormManager_Dock_Area_Bottom.Name = "_QueryForm_UltraFormManager_Dock_Area_Bottom";
            this._QueryForm_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(1400, 8);
            // 
            // _QueryForm_UltraFormManager_Dock_Area_Left
            // 
            this._QueryForm_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._QueryForm_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._QueryForm_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._QueryForm_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._QueryForm_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._QueryForm_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._QueryForm_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._QueryForm_UltraFormManager_Dock_Area_Left.Name = "_QueryForm_UltraFormManager_Dock_Area_Left";
            this._QueryForm_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 660);
            // 
            // _QueryForm_UltraFormManager_Dock_Area_Right
            // 
            this._QueryForm_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._QueryForm_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._QueryForm_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._QueryForm_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._QueryForm_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._QueryForm_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._QueryForm_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(1392, 32);
            this._QueryForm_UltraFormManager_Dock_Area_Right.Name = "_QueryForm_UltraFormManager_Dock_Area_Right";
            this._QueryForm_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 660);
            // 
            // mps_sales_pick_list_form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1400, 700);
            this.Controls.Add(this.panelMidt);
            this.Controls.Add(this.panelBund);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this._QueryForm_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._QueryForm_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._QueryForm_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._QueryForm_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "mps_sales_pick_list_form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Opbygning af variabel stykliste";
            this.Load += new System.EventHandler(this.mps_sales_pick_list_form_Load);
            this.Shown += new System.EventHandler(this.mps_sales_pick_list_form_Shown);
            this.panelTop.ClientArea.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelBund.ClientArea.ResumeLayout(false);
            this.panelBund.ResumeLayout(false);
            this.panelMidt.ClientArea.ResumeLayout(false);
            this.panelMidt.ClientArea.PerformLayout();
            this.panelMidt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_list1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_list2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
