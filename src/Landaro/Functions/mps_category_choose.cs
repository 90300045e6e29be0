/*
 * Drives a dialog in which the user picks one value for each variant group of a single variant
 * category, building a variant item name and, where values carry item numbers, swapping lines of
 * an assembly pick list. Load calls getdata, which reads categories, groups, values and assembly
 * rows through one connection, sums the default prices, and either restores earlier choices from
 * stored settings text or builds defaults. Activating a group row rebinds the value grid and
 * reactivates the remembered value, and that value's activation handler rewrites the chosen text,
 * the name preview and, when item numbers apply, one pick-list row plus the recalculated totals.
 * Three parallel selection lists indexed by group, and a list of per-value text overrides, are the
 * state every handler shares. Confirming writes the selections into each pick-list row's settings
 * and closes with OK.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using static Landaro.Utilities.Enities.mps_class;
using Landaro.Utilities;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using System.Drawing;
using System.Data;
using static Landaro.Utilities.Enities.variants;
using Landaro.DAL;
using Infragistics.Win.UltraWinEditors;

namespace Landaro.Functions
{
    public partial class mps_category_choose : Form
    {
        /// <summary>
        /// Shown read-only as the parent text when the category lookup returns exactly one row.
        /// </summary>
        string _item_name = "";
        /// <summary>
        /// Name template holding "#n" markers; make_new_item_text replaces marker n with the chosen
        /// text of group n, and this field is only assigned in the constructor, so every rebuild
        /// starts from the untouched template.
        /// </summary>
        string _new_item_name = "";
        /// <summary>
        /// Latest output of make_new_item_text; it starts equal to the template and is refreshed
        /// after each value choice, save or delete.
        /// </summary>
        string _new_item_name_made = "";
        variant_type _variant_Type;

        /// <summary>
        /// Each DataTable below holds a raw query result and the list next to it holds the same
        /// rows converted by list_converter or Helper; the handlers read the lists, not these
        /// tables.
        /// </summary>
        DataTable _dt_variant_categorie = new DataTable();
        List<variant_categories> _list_variant_categories = new List<variant_categories>();

        DataTable _dt_all_variant_groups = new DataTable();
        List<variant_groups> _list_all_variant_groups = new List<variant_groups>();

        DataTable _dt_all_variant_values = new DataTable();
        List<variant_values> _list_variant_values_all = new List<variant_values>();

        /// <summary>
        /// Category-to-group links for _category_id, sorted by position in getdata; their order is
        /// the group index used by the selection lists, the group grid and the "#n" markers.
        /// </summary>
        DataTable _dt_variant_groups_x = new DataTable();
        List<variant_categorie_groups> _list_variant_categorie_groups = new List<variant_categorie_groups>();

        /// <summary>
        /// Every group value of the category; a value belongs to a group row when its group_id
        /// equals that row's id, not the row's group_id.
        /// </summary>
        DataTable _dt_variant_group_values_all = new DataTable();
        List<variant_categorie_group_values> _list_variant_group_values_all = new List<variant_categorie_group_values>();

        /// <summary>
        /// Values of the group currently shown in the value grid; rebuilt and rebound on every
        /// group activation.
        /// </summary>
        List<variant_categorie_group_values> _list_variant_group_values_x = new List<variant_categorie_group_values>();
        /// <summary>
        /// Chosen value text per group in group order; make_new_item_text reads slot i for marker
        /// "#(i+1)".
        /// </summary>
        List<string> _list_variant_group_values_x_choosed = new List<string>();
        /// <summary>
        /// Row index of the chosen value inside each group's value list;
        /// gridAttributeGroups_AfterRowActivate reactivates this row when the group is shown again.
        /// </summary>
        List<int> _list_variant_group_values_x_choosed_int = new List<int>();
        /// <summary>
        /// Item number of each group's default value, empty when a group has no default; it is set
        /// by make_default_lists or restored from settings and is the key that finds the pick-list
        /// row to swap through VareNr_org.
        /// </summary>
        List<string> _list_variant_group_values_x_choosed_item_no_org = new List<string>();

        /// <summary>
        /// Text overrides keyed by value id; save and delete remove any old entry first, so each id
        /// has at most one.
        /// </summary>
        List<variant_values_edit_tmp> _variant_values_edit_tmp = new List<variant_values_edit_tmp>();

        /// <summary>
        /// True only when some category value has a non-empty item number and the assembly list has
        /// rows; it gates every pick-list swap.
        /// </summary>
        bool _category_contains_item_number_to_replace = false;
        string _item_number = "";
        int _hvd_id = 0;
        int _line_id = 0;

        DataTable _dt_vare_samle = new DataTable();
        List<VareSamle> _vare_Samle_List = new List<VareSamle>();

        DataTable _dt_mps_inven_pick_pist_mores = new DataTable();
        List<mps_inven_pick_list_more_class> _mps_Inven_Pick_List_Mores_List = new List<mps_inven_pick_list_more_class>();

        DataTable _dt_mps_sales_pick_list = new DataTable();
        /// <summary>
        /// Rows shown in the pick-list grid; on OK each row may carry the serialized selection in
        /// its settings field.
        /// </summary>
        public List<mps_sales_pick_list_class> _mps_Sales_Pick_List_List = new List<mps_sales_pick_list_class>();

        /// <summary>
        /// Sums of Antal times StdKost and Antal times StdSalg over the pick list, recomputed after
        /// each item swap; they stay 0 until a swap happens.
        /// </summary>
        public decimal _cost_price_after_calc = 0.00M;
        public decimal _sales_price_after_calc = 0.00M;

        /// <summary>
        /// The same sums over the assembly rows as loaded, before any swap; getdata resets and
        /// refills them.
        /// </summary>
        public decimal _cost_price_default_calc = 0.00M;
        public decimal _sales_price_default_calc = 0.00M;

        /// <summary>
        /// Set by getdata: true when stored pick-list rows existed for _hvd_id and _line_id, false
        /// when the list was built from the assembly rows.
        /// </summary>
        public bool _has_data_when_opened = false;

        int _category_id = 0;

        /// <summary>
        /// Only stores the arguments; nothing is read from the database until the Load event runs
        /// getdata, so all lists are still empty after construction.
        /// </summary>
        public mps_category_choose(variant_type _variant_Type_parm, int _category_id_parm, string _item_name_pram
            ,string _new_item_name_parm,string _item_number_parm,int _hvd_id_parm,int _line_id_parm)
        {
            InitializeComponent();
        
            _variant_Type = _variant_Type_parm;
            _category_id = _category_id_parm;
            _item_name = _item_name_pram;
            _new_item_name = _new_item_name_parm;
            // The preview starts equal to the template so it has text before any value is chosen.
            _new_item_name_made = _new_item_name;
            _item_number = _item_number_parm;
            _hvd_id = _hvd_id_parm;
            _line_id = _line_id_parm;

        }

        private void mps_category_choose_Load(object sender, EventArgs e)
        {
            // KeyPreview lets the form receive key events before the focused control does.
            this.KeyPreview = true;

            // getdata has to run first, since it fills _list_variant_categories read just below.
            getdata();

            if (_list_variant_categories != null)
            {
                
                // Labels and previews are filled only when the id lookup returned exactly one
                // category; with zero or several rows they stay empty.
                if (_list_variant_categories.Count() == 1)
                {
                    cbAttributeCategory.Text = _list_variant_categories[0].categorie_name;
                    lParrentItemNoAndName.Text = _item_name;
                    lVariantItemNoAndName.Text = _new_item_name;
                    lValgtVariants.Text = _new_item_name; 
                    tb_ValgtVariants.Text = _new_item_name; 
                }

                // Focus starts on the group grid so keyboard navigation begins with the groups.
                gridAttributeGroups.Focus();
            }
        }

       
        private void mps_category_choose_Shown(object sender, System.EventArgs e)
        {
            // After the form is first shown, any row the pick-list grid made active during binding
            // is cleared, so no line looks selected at start.
            if (grid_mps_sales_pick_List.Rows.Count > 0)
            {
                grid_mps_sales_pick_List.ActiveRow = null;
                grid_mps_sales_pick_List.Selected.Rows.Clear();
            }
        }

        #region Functions
        
        /// <summary>
        /// Joins integers with "|"; for example [2, 0, 5] gives "2|0|5", one element gives that
        /// number alone, and an empty list gives "".
        /// </summary>
        string List_Int_To_String(List<int> list)
        {
            if (list.Count <= 0)            
                return "";            
                        
            if (list.Count == 1)             
                return list[0].ToString();

            StringBuilder b = new StringBuilder(list[0].ToString());
            for (int index = 1; index < list.Count; index++)
            {
                b.Append("|" + list[index].ToString());
            }
            return b.ToString();
        }

        /// <summary>
        /// Same join for strings; ["Red", "", "L"] gives "Red||L", so empty texts keep their slot
        /// in the output.
        /// </summary>
        string List_String_To_String(List<string> list)
        {
            StringBuilder b = new StringBuilder();

            if (list.Count <= 0)            
                return ""; 
            
            if (list.Count == 1)             
                return list[0].ToString();
            

            if (list.Count > 1)
            {
                b = new StringBuilder(list[0].ToString());
                for (int index = 1; index < list.Count; index++)
                {
                    b.Append("|" + list[index]);
                }
            }

            return b.ToString();
        }

        /// <summary>
        /// Inverse of List_Int_To_String: splits on "|" and parses each piece with int.Parse, so
        /// "2|0|5" gives [2, 0, 5]; a piece that is not a number throws FormatException.
        /// </summary>
        List<int> string_to_int_list(string _s)
        {
            var _line = _s.Split('|');
            List<int> _tmp = new List<int>();
            foreach (var item in _line)
            {
                _tmp.Add(int.Parse(item));
            }

            return _tmp;
        }

        /// <summary>
        /// Inverse of List_String_To_String; "Red||L" gives ["Red", "", "L"], and an empty string
        /// gives a list with one empty element, the same thing a single group with empty text
        /// writes.
        /// </summary>
        List<string> string_to_string_list(string _s)
        {

            var _line = _s.Split('|');
            List<string> _tmp = new List<string>();
            foreach (var item in _line)
            {
                _tmp.Add(item);
            }

            return _tmp;
        }

        /// <summary>
        /// Serializes the three selection lists as three lines in a fixed order: indices, value
        /// texts, default item numbers. Two groups could give "1|0", then "Red|L", then "A1|" when
        /// only the first group has a default item.
        /// </summary>
        string list_to_settings_string()
        {
            string _settings_string = "";
            string _line_1 = "";
            string _line_2 = "";
            string _line_3 = "";
            _line_1 = List_Int_To_String(_list_variant_group_values_x_choosed_int);
            _line_2 = List_String_To_String(_list_variant_group_values_x_choosed);
            _line_3 = List_String_To_String(_list_variant_group_values_x_choosed_item_no_org);
            // Environment.NewLine separates the lines, which StringReader.ReadLine in
            // settings_to_lists splits on again.
            _settings_string = _line_1 + System.Environment.NewLine + _line_2 + System.Environment.NewLine + _line_3;
            return _settings_string;
        }

        /// <summary>
        /// Replaces all three selection lists from text written by list_to_settings_string, reading
        /// its lines in the same order they were written.
        /// </summary>
        bool settings_to_lists(string _settings)
        {
            bool _return = false;
            string _line_1 = "";
            string _line_2 = "";
            string _line_3 = "";
            using (var sr = new System.IO.StringReader(_settings))
            {
                _line_1 = sr.ReadLine();
                _line_2 = sr.ReadLine();
                _line_3 = sr.ReadLine();
            }
            // The lists take their lengths from the stored text rather than from
            // _list_variant_categorie_groups.
            _list_variant_group_values_x_choosed_int=string_to_int_list(_line_1);
            _list_variant_group_values_x_choosed= string_to_string_list(_line_2);
            _list_variant_group_values_x_choosed_item_no_org = string_to_string_list(_line_3);
            return _return;

        }

        /// <summary>
        /// Builds fresh selection lists with one slot per category group in position order: the
        /// default value's row index, its text and its item number. For a group whose values by
        /// position are S, M, L with M marked default, the slots get index 1, M's text and M's
        /// item_no.
        /// </summary>
        void make_default_lists()
        {
            _list_variant_group_values_x_choosed_int = new List<int>();
            _list_variant_group_values_x_choosed = new List<string>();
            _list_variant_group_values_x_choosed_item_no_org = new List<string>();
            // Groups are walked in the sorted order, so slot i of each list belongs to group row
            // i.
            for (int i = 0; i < _list_variant_categorie_groups.Count(); i++)
            {
                int _id = 0;
                int.TryParse(_list_variant_categorie_groups[i].id.ToString(), out _id);
                List<variant_categorie_group_values> _list = new List<variant_categorie_group_values>();
                //Find info i detalje liste ud fra gruppeliste
                if (_id > 0)
                {
                    // Values are matched on the category-group row id and sorted by position, so
                    // the stored index counts in position order.
                    _list = _list_variant_group_values_all.Where(x => x.group_id.Equals(_id)).ToList();
                    _list = _list.OrderBy(o => o.position).ToList();
                }

                int _row_index = 0;
                string _item_no = "";
                string _this_value = "";

                // A group with no values still adds an index, an item number and an empty value
                // text, so the three selection lists keep the same length.
                if (_list != null)
                {
                    if (_list.Count() > 0)
                    {
                        //Find rækkeindex for standardvæerdi
                        _row_index = _list.FindIndex(x => x.default_value.Equals(true));
                        // With no default FindIndex returns -1; index 0 is used and the first
                        // value's text is taken, but the item number stays empty, so that group
                        // never triggers a pick-list swap.
                        if (_row_index < 0)
                            _row_index = 0;
                        else
                            _item_no = _list[_row_index].item_no.ToString();

                        // A value_id of 0 or one that fails to parse leaves the text empty.
                        long _this_value_id = 0;
                        long.TryParse(_list[_row_index].value_id.ToString(), out _this_value_id);
                        //Find værdi ud fra id fra detalje liste
                        _this_value = "";
                        if (_this_value_id > 0)
                            _this_value = _list_variant_values_all.Where(x => x.id.Equals(_this_value_id)).FirstOrDefault().variant_value;
                        else
                            _this_value = "";

                    }
                }

                // All three Adds run for every group, keeping the lists aligned and equal in
                // length to the group list.
                _list_variant_group_values_x_choosed.Add(_this_value);
                _list_variant_group_values_x_choosed_int.Add(_row_index);
                _list_variant_group_values_x_choosed_item_no_org.Add(_item_no);
            }
        }


        /// <summary>
        /// Loads everything through one db_conn that is disposed at the end, then binds both grids.
        /// Order matters: groups and values must be in place before make_default_lists, and the
        /// selection lists must exist before the group grid is bound, because its row handlers read
        /// them.
        /// </summary>
        void getdata()
        {

            using (db_conn conn = new db_conn())
            {
                //variant_categories

                _dt_variant_categorie = Landaro.DAL.db_variants_func.get_one_variant_categories_by_id(conn.da, _category_id);
                _list_variant_categories = list_converter.make_variant_categories_list_from_table(_dt_variant_categorie);

                //variant_groups

                _dt_all_variant_groups = Landaro.DAL.db_variants_func.get_all_variant_groups_by_type(conn.da, (int)_variant_Type);
                _list_all_variant_groups = list_converter.make_variant_groups_list_from_table(_dt_all_variant_groups);

                //variant_values

                _dt_all_variant_values = Landaro.DAL.db_variants_func.get_all_values_by_type(conn.da, (int)_variant_Type);
                _list_variant_values_all = list_converter.make_variant_values_list_from_table(_dt_all_variant_values);

                //variant_categorie_groups
                _dt_variant_groups_x = Landaro.DAL.db_variants_func.get_all_variant_categorie_groups_by_categorie_id(conn.da, _category_id);
                _list_variant_categorie_groups = list_converter.make_variant_categorie_groups_list_from_table(_dt_variant_groups_x);
                // Sorting by position fixes the group order shared by the selection lists, the
                // group grid and the "#n" markers.
                _list_variant_categorie_groups = _list_variant_categorie_groups.OrderBy(o => o.position).ToList();

                //variant_categorie_group_values
                _dt_variant_group_values_all = Landaro.DAL.db_variants_func.get_all_variant_categorie_values_by_categorie_id(conn.da, _category_id);
                _list_variant_group_values_all = list_converter.make_variant_categorie_group_values_from_table(_dt_variant_group_values_all);

                //////////////////////////////
                //stykliste
                _dt_vare_samle = new DataTable();
                // Assembly rows for _item_number; they seed the default prices and, when no stored
                // pick list exists, the pick list itself.
                _vare_Samle_List = new List<VareSamle>();
                _dt_vare_samle = Landaro.DAL.db_assemble_product_func.get_assemble_by_item_no(_item_number, conn.da);
                _vare_Samle_List = Helper.DataTableToList<VareSamle>(_dt_vare_samle);

                // Totals are reset so a second call to getdata does not add to old sums.
                _cost_price_default_calc = 0.00M;
                _sales_price_default_calc = 0.00M;

                decimal _ant = 0.00M;
                decimal _cost = 0.00M;
                decimal _sales = 0.00M;
                // Each row adds Antal times price; a null field counts as 0 because the
                // temporaries are reset per row. Rows (Antal 2, StdKost 10) and (Antal 1, StdKost
                // 5) give a default cost of 25.
                foreach (var item in _vare_Samle_List)
                {
                    _ant = 0.00M;
                    _cost = 0.00M;
                    _sales = 0.00M;

                    if (item.Antal != null)
                        decimal.TryParse(item.Antal.ToString(), out _ant);
                    if (item.StdKost != null)
                        decimal.TryParse(item.StdKost.ToString(), out _cost);
                    if (item.StdSalg != null)
                        decimal.TryParse(item.StdSalg.ToString(), out _sales);

                    _cost_price_default_calc = _cost_price_default_calc + (_ant * _cost);
                    _sales_price_default_calc = _sales_price_default_calc + (_ant * _sales);

                }
                //stykliste
                //////////////////////////////


                /////////////////////////////////////////
                //Replace________________________________  

                _category_contains_item_number_to_replace = false;
                // Swapping is switched on as soon as one category value has a non-empty item
                // number.
                foreach (var item in _list_variant_group_values_all)
                {
                    if (item.item_no != "")
                    {
                        _category_contains_item_number_to_replace = true;
                        break;
                    }
                }

                // It is switched off again when the assembly has no rows to swap into.
                if (_category_contains_item_number_to_replace)
                {
                    if (_vare_Samle_List.Count() == 0)
                        _category_contains_item_number_to_replace = false;
                }

                /////Det udvidede salgssalgsbillag
                _dt_mps_sales_pick_list = new DataTable();
                // Stored pick-list rows for this header id and line id.
                _mps_Sales_Pick_List_List = new List<mps_sales_pick_list_class>();
                _dt_mps_sales_pick_list = Landaro.DAL.db_mps_func.get_mps_sales_pick_list(_hvd_id, _line_id, conn.da);
                _mps_Sales_Pick_List_List = Helper.DataTableToList<mps_sales_pick_list_class>(_dt_mps_sales_pick_list);

                // Stored rows win: defaults are built first and then overwritten by the first
                // row's settings text, so rows with empty settings keep the defaults.
                if (_mps_Sales_Pick_List_List.Count() > 0)
                {
                    _has_data_when_opened = true;
                    make_default_lists();
                    if (_mps_Sales_Pick_List_List[0].settings != "")
                    {
                        var _set = _mps_Sales_Pick_List_List[0].settings;
                        settings_to_lists(_set);
                    }
                }
                else
                {
                    // Otherwise the list is built from the assembly, with VareNr and VareNr_org
                    // equal on every row.
                    _has_data_when_opened = false;
                    _mps_Sales_Pick_List_List = make_default_sales_pick_list(_vare_Samle_List);
                    make_default_lists();
                }

                /////Det udvidede salgssalgsbillag
                //////////////////////////////////////////

                gridAttributeGroups.SetDataBinding(_list_variant_categorie_groups, "");

                // The pick list starts with no active or selected row.
                grid_mps_sales_pick_List.SetDataBinding(_mps_Sales_Pick_List_List, "");
                grid_mps_sales_pick_List.ActiveRow = null;
                grid_mps_sales_pick_List.Selected.Rows.Clear();
                 
            }

        }

        /// <summary>
        /// Copies each assembly row into a pick-list row tagged with _hvd_id and _line_id;
        /// VareNr_org gets the same item number as VareNr, and buGodkendVariant later compares the
        /// two to detect a swap. An empty input gives an empty list.
        /// </summary>
        List<mps_sales_pick_list_class> make_default_sales_pick_list(List<VareSamle> _vare_Samle_List_parm)
        {
            List<mps_sales_pick_list_class> _mps_Sales_Pick_List_Mores_List_tmp = new List<mps_sales_pick_list_class>();

            if (_vare_Samle_List_parm.Count() > 0)
            {
                if (_mps_Sales_Pick_List_Mores_List_tmp.Count() == 0)
                {
                    foreach (var item in _vare_Samle_List)
                    {
                        mps_sales_pick_list_class _tmp = new mps_sales_pick_list_class();
                        _tmp.Antal = item.Antal;
                        _tmp.Company = item.Company;
                        _tmp.Enhed = item.Enhed;
                        _tmp.hvd_id = _hvd_id;
                        _tmp.line_id = _line_id;
                        _tmp.LinieNr = item.LinieNr;
                        _tmp.Navn = item.Navn;
                        _tmp.SamleVareNr = item.SamleVareNr;

                        _tmp.StdKost = item.StdKost;
                        _tmp.StdSalg = item.StdSalg;

                        _tmp.VareNr = item.VareNr;
                        _tmp.VareNr_org = item.VareNr;

                        _mps_Sales_Pick_List_Mores_List_tmp.Add(_tmp);

                    }
                }
            }

            return _mps_Sales_Pick_List_Mores_List_tmp;

        }
        #endregion

        //Buttons


        private void buVariantGroupNextRow_Click(object sender, EventArgs e)
        {
            // Before moving on, the active value's row index is stored for the current group so it
            // is reselected when the user comes back.
            if (gridAttributes.ActiveRow != null)
            {
                int _group_index = gridAttributeGroups.ActiveRow.Index;
                _list_variant_group_values_x_choosed_int[_group_index] = gridAttributes.ActiveRow.Index;
            }

            // Moving to the next group raises gridAttributeGroups_AfterRowActivate for the new
            // row.
            gridAttributeGroups.PerformAction(UltraGridAction.NextRow);

        }

        private void buVariantGroupPrevRow_Click(object sender, EventArgs e)
        {
            // Same as the next button, storing the choice and then moving backwards.
            if (gridAttributes.ActiveRow != null)
            {
                _list_variant_group_values_x_choosed_int[gridAttributeGroups.ActiveRow.Index] = gridAttributes.ActiveRow.Index;
            }
            gridAttributeGroups.PerformAction(UltraGridAction.PrevRow);

        }
        //end buttons //

        #region gridAttributeGroups

        //variant_categorie_groups
        private void gridAttributeGroups_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Hides every bound column, then shows only position and an unbound GroupNameX text
            // column filled per row by gridAttributeGroups_InitializeRow.
            int _index = 0;

            gridAttributeGroups.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridAttributeGroups.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            UltraGridBand _UltraGridBand = e.Layout.Bands[0];

            int i = 0;
            for (i = 0; i <= _UltraGridBand.Columns.Count - 1; i++)
            {
                _UltraGridBand.Columns[i].Hidden = true;
                GridFilter.@default = _UltraGridBand.Columns[i];

            }

            _index = _index + 1;
            UltraGridColumn _position_column = _UltraGridBand.Columns["position"];
            _position_column.Header.Caption = "Pos.";
            _position_column.Width = 60;
            _position_column.Header.VisiblePosition = _index;
            _position_column.Hidden = false;
            _position_column.CellAppearance.TextHAlign = HAlign.Center;

            _index = _index + 1;

            //3

            _UltraGridBand.Columns.Add("GroupNameX");
            // GroupNameX is added without an existence check; this grid is bound only in getdata.
            UltraGridColumn _GroupNameX_column = _UltraGridBand.Columns["GroupNameX"];
            _GroupNameX_column.Style = ColumnStyle.Default;
            _GroupNameX_column.CellDisplayStyle = CellDisplayStyle.PlainText;
            _GroupNameX_column.DataType = typeof(string);
            _GroupNameX_column.Hidden = false;
            _GroupNameX_column.Header.VisiblePosition = _index;
            _GroupNameX_column.Header.Caption = "Gruppenavn";
            _GroupNameX_column.Width = 150;
            _GroupNameX_column.CellAppearance.TextHAlign = HAlign.Left;
            _GroupNameX_column.CellActivation = Activation.NoEdit;

            // One row at a time, and a cell click selects its whole row.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

        }
        //end variant_categorie_groups

        //variant_categorie_groups
        private void gridAttributeGroups_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Fills GroupNameX from the loaded group list by group_id; a null or non-positive
            // group_id leaves the name empty.
            int _group_id = 0;
            if (e.Row.Cells["group_id"].Value != null)
                int.TryParse(e.Row.Cells["group_id"].Value.ToString(), out _group_id);

            string _this_value = "";
            if (_group_id > 0)
            {
                _this_value = _list_all_variant_groups.Where(x => x.id.Equals(_group_id)).FirstOrDefault().group_name;
            }
            e.Row.Cells["GroupNameX"].Value = _this_value;
        }
        #endregion

        private void gridAttributes_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Runs again on each rebind from a group activation, so the unbound EditButton and
            // ValueNameX columns are added only when absent. Shown columns are position, value
            // text, item number, default check box and edit button, most with min and max width
            // equal so they cannot be resized.
            int _index = 0;

            gridAttributes.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridAttributes.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            UltraGridBand _UltraGridBand = e.Layout.Bands[0];

            //1
            int i = 0;
            for (i = 0; i <= _UltraGridBand.Columns.Count - 1; i++)
            {
                _UltraGridBand.Columns[i].Hidden = true;
                GridFilter.@default = _UltraGridBand.Columns[i];
            }

            //ADD
            if (!_UltraGridBand.Columns.Exists("EditButton"))
            {
                // EditButton cells show a button; clicks arrive at gridAttributes_ClickCellButton.
                UltraGridColumn _EditButton_column = _UltraGridBand.Columns.Add("EditButton");
                _EditButton_column.Width = 40;
                _EditButton_column.Header.Caption = "";
                _EditButton_column.CellButtonAppearance.ImageBackground = Properties.Resources.Edit;
                _EditButton_column.Style = ColumnStyle.Button;
                _EditButton_column.TabStop = false;
                _EditButton_column.SortIndicator = SortIndicator.None;
                _EditButton_column.CellActivation = Activation.ActivateOnly;
                _EditButton_column.ButtonDisplayStyle = ButtonDisplayStyle.Always;

            }

            _index = _index + 1;
            UltraGridColumn _position_column = _UltraGridBand.Columns["position"];
            _position_column.Header.Caption = "Pos.";
            _position_column.Width = 60;
            _position_column.Header.VisiblePosition = _index;
            _position_column.Hidden = false;
            _position_column.CellAppearance.TextHAlign = HAlign.Center;
            _position_column.MinWidth = 60;
            _position_column.MaxWidth = 60;
            _position_column.SortIndicator = SortIndicator.None;
            _position_column.CellActivation = Activation.ActivateOnly;

            //2
            _index = _index + 1;
            
            // Same existence check as for EditButton, since rebinding keeps unbound columns.
            if(!_UltraGridBand.Columns.Exists("ValueNameX"))
                _UltraGridBand.Columns.Add("ValueNameX");
            
            UltraGridColumn _ValueNameX_column = _UltraGridBand.Columns["ValueNameX"];
            _ValueNameX_column.Style = ColumnStyle.Default;
            _ValueNameX_column.CellDisplayStyle = CellDisplayStyle.PlainText;
            _ValueNameX_column.DataType = typeof(string);
            _ValueNameX_column.Hidden = false;
            _ValueNameX_column.Header.VisiblePosition = _index;
            _ValueNameX_column.Header.Caption = "Variantværdi";
            _ValueNameX_column.Width = 150;
            _ValueNameX_column.CellAppearance.TextHAlign = HAlign.Left;
            _ValueNameX_column.CellActivation = Activation.ActivateOnly;
            _ValueNameX_column.SortIndicator = SortIndicator.None;

            //3

            _index = _index + 1;
            UltraGridColumn _ValueNameItem_column = _UltraGridBand.Columns["item_no"];
            _ValueNameItem_column.Header.Caption = "Vare";
            _ValueNameItem_column.Width = 150;
            _ValueNameItem_column.Header.VisiblePosition = _index;
            _ValueNameItem_column.Hidden = false;
            _ValueNameItem_column.CellAppearance.TextHAlign = HAlign.Left;
            _ValueNameItem_column.MinWidth = 150;
            _ValueNameItem_column.MaxWidth = 150;
            _ValueNameItem_column.SortIndicator = SortIndicator.None;
            _ValueNameItem_column.CellActivation = Activation.ActivateOnly;

            //4

            _index = _index + 1;
            // The default flag is shown as a check box but cannot be edited, because
            // CellActivation is ActivateOnly.
            UltraGridColumn _default_column = _UltraGridBand.Columns["default_value"];
            _default_column.Header.Caption = "D";
            _default_column.Width = 60;
            _default_column.Header.VisiblePosition = _index;
            _default_column.Hidden = false;
            _default_column.CellAppearance.TextHAlign = HAlign.Right;
            _default_column.CellDisplayStyle = CellDisplayStyle.PlainText;
            _default_column.Style = ColumnStyle.CheckBox;
            _default_column.CellActivation = Activation.ActivateOnly;
            _default_column.SortIndicator = SortIndicator.None;
            _default_column.MinWidth = 60;
            _default_column.MaxWidth = 60;


            UltraGridColumn _EditButton_columnX = _UltraGridBand.Columns["EditButton"];
            _EditButton_columnX.SortIndicator = SortIndicator.None;
            _EditButton_columnX.MinWidth = 40;
            _EditButton_columnX.MaxWidth = 40;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }


        //variant_categorie_group_values
        private void gridAttributes_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Fills ValueNameX by looking up value_id among all values; 0 or an unparsable id
            // gives empty text. These grid texts are the originals, while edits live in
            // _variant_values_edit_tmp.
            long _this_value_id = 0;
            long.TryParse(e.Row.Cells["value_id"].Value.ToString(), out _this_value_id);

            //Find værdi ud fra id fra detalje liste
            string _this_value = "";
            if (_this_value_id > 0)
                _this_value = _list_variant_values_all.Where(x => x.id.Equals(_this_value_id)).FirstOrDefault().variant_value;
            else
                _this_value = "";

            e.Row.Cells["ValueNameX"].Value = _this_value;
        }

        /// <summary>
        /// Runs when a group row becomes active: rebinds the value grid to that group's values and
        /// reactivates the stored choice.
        /// </summary>
        private void gridAttributeGroups_AfterRowActivate(object sender, System.EventArgs e)
        {
            if (gridAttributeGroups.ActiveRow != null)
            {
                int _categorie_id = 0;
                int.TryParse(gridAttributeGroups.ActiveRow.Cells["categorie_id"].Value.ToString(), out _categorie_id);
                int _group_id_id = 0;
                int.TryParse(gridAttributeGroups.ActiveRow.Cells["group_id"].Value.ToString(), out _group_id_id);
                int _id = 0;
                int.TryParse(gridAttributeGroups.ActiveRow.Cells["id"].Value.ToString(), out _id);

                gridAttributes.DataSource = null;
                _list_variant_group_values_x.Clear();
                // Values are loaded only when categorie_id and group_id are both positive;
                // otherwise the cleared list is bound and the else branch below clears the
                // selection.
                if (_categorie_id > 0 && _group_id_id>0)
                {
                    // Matched on the category-group row id, the same rule make_default_lists uses.
                    _list_variant_group_values_x = _list_variant_group_values_all.Where(x => x.group_id.Equals(_id)).ToList();
                }
  
                gridAttributes.SetDataBinding(_list_variant_group_values_x, "");


                if (gridAttributes.Rows.Count > 0)
                {

                    // The stored index for this group is reactivated, which raises
                    // gridAttributes_AfterRowActivate and redoes the name and any swap for that
                    // value. The index must be below the value count, so a stored 2 needs at least
                    // 3 values.
                    var _tmp_int = _list_variant_group_values_x_choosed_int[gridAttributeGroups.ActiveRow.Index];
                    gridAttributes.Rows[_tmp_int].Activate();
                    gridAttributes.Rows[_tmp_int].Selected = true;
                }
                else
                {
                    // A group with no values leaves nothing active in the value grid.
                    gridAttributes.Selected.Rows.Clear();
                    gridAttributes.ActiveRow = null;
                }
            }
        }
        //end variant_categorie_group_values

        #region EditButton//_gridAttributes



        string make_new_item_text(string _new_item_name_parm)
        {
            // Replaces "#n" markers in the template with the chosen texts. The loop runs from the
            // last group down, so "#12" is replaced before "#1" could match its prefix. Template
            // "Shirt #1 size #2" with choices ["Red", "L"] gives "Shirt Red size L"; an empty
            // choice leaves its marker in place.
            string _resultat_tmp = "";
            _resultat_tmp = _new_item_name_parm;

            for (int i = _list_variant_categorie_groups.Count() - 1; i >= 0; i--)
            {
                if (_list_variant_group_values_x_choosed[i] != "")
                {
                    _resultat_tmp = _resultat_tmp.Replace("#" + (i + 1), _list_variant_group_values_x_choosed[i]);
                }
            }

            return _resultat_tmp;
        }

        /// <summary>
        /// Returns the override text for a value id, or "" when none exists; callers treat "" as
        /// not edited.
        /// </summary>
        string value_contains_in_edit(long _this_id)
        {
            string _resultat = "";

            int _index = -1;
            _index = _variant_values_edit_tmp.FindIndex(x => x.id.Equals(_this_id));
            if (_index >= 0)
                _resultat = _variant_values_edit_tmp[_index].variant_value;
            else
                _resultat = "";

            return _resultat;
        }

        /// <summary>
        /// Removes the first entry with this id and reports whether one existed.
        /// </summary>
        bool remove_this_id_from_edit_tmp(long _this_id)
        {
            bool _resultat = false;

            int _index = -1;
            _index = _variant_values_edit_tmp.FindIndex(x => x.id.Equals(_this_id));
            if (_index >= 0)
            {
                _variant_values_edit_tmp.RemoveAt(_index);
                _resultat = true;
            }
            else
                _resultat = false;

            return _resultat;
        }

        /// <summary>
        /// Finds a row by VareNr in the given table, doubling single quotes so the number is a
        /// valid filter literal ("A'1" becomes 'A''1'); returns the first match, or null when
        /// nothing matches or Select throws.
        /// </summary>
        DataRow GetVaren(string _vareNr, DataTable _dtV)
        {
            DataRow ret;
            try
            {
                DataRow[] fRow = _dtV.Select("VareNr='" + _vareNr.Replace("'", "''") + "'");

                if (fRow.Length > 0)
                {
                    ret = fRow[0];
                }
                else
                    ret = null;

            }
            catch
            {
                ret = null;
            }
            return ret;
        }

        /// <summary>
        /// Core handler for choosing a value; it acts only when both a value row and a group row
        /// are active, records the chosen text, rebuilds the name and may swap one pick-list line.
        /// </summary>
        private void gridAttributes_AfterRowActivate(object sender, System.EventArgs e)
        {
            if (gridAttributes.ActiveRow != null && gridAttributeGroups.ActiveRow != null)
            {
                // Delete button and edit box are reset; they are re-enabled and refilled only when
                // a differing override exists for this value.
                bu_value_delete.Enabled = false;
                tb_value_edit.Text = "";
                
                long _id = 0;
                if (gridAttributes.ActiveRow.Cells["id"].Value != null)
                    long.TryParse(gridAttributes.ActiveRow.Cells["id"].Value.ToString(), out _id);
                string _item_no_org = "";
                if (gridAttributes.ActiveRow.Cells["item_no"].Value != null)
                    _item_no_org = gridAttributes.ActiveRow.Cells["item_no"].Value.ToString();
                

                // Group position is 1-based and slot position-1 is written, which matches the
                // group row index when positions run 1, 2, 3 in the sorted order; position 0 or a
                // missing value skips all the work below.
                int _position_column = 0;
                if (gridAttributeGroups.ActiveRow.Cells["position"].Value != null)
                    int.TryParse(gridAttributeGroups.ActiveRow.Cells["position"].Value.ToString(), out _position_column);

                if (_position_column > 0)
                {
                    string _this_variant_value = "";
                    string _edit_tmp_tmp_value_string_p = "";

                    if (_variant_values_edit_tmp.Count() > 0)
                    {
                        _this_variant_value = gridAttributes.ActiveRow.Cells["ValueNameX"].Value.ToString();
                        #region Ser om corrigerede findes, og vælg disse istedet
                        ///Er værdien redigeret
                        _edit_tmp_tmp_value_string_p = value_contains_in_edit(_id);
                        // An override is used only when non-empty and different from the grid
                        // text, so an entry equal to the original, as bu_value_delete writes,
                        // counts as no edit and leaves delete disabled.
                        if (_edit_tmp_tmp_value_string_p != "" && _edit_tmp_tmp_value_string_p != _this_variant_value)
                        {

                            _this_variant_value = _edit_tmp_tmp_value_string_p;
                            tb_value_edit.Text = _edit_tmp_tmp_value_string_p;
                            bu_value_delete.Enabled = true;
                        }
                        else
                            _this_variant_value = gridAttributes.ActiveRow.Cells["ValueNameX"].Value.ToString();

                        #endregion Ser om corrigerede findes, og vælg disse istedet
                    }
                    else
                        _this_variant_value = gridAttributes.ActiveRow.Cells["ValueNameX"].Value.ToString();

                    // This slot feeds marker "#position" in make_new_item_text.
                    _list_variant_group_values_x_choosed[_position_column - 1] = _this_variant_value;

                    _new_item_name_made = make_new_item_text(_new_item_name);
                    lValgtVariants.Text = _new_item_name_made;
                    tb_ValgtVariants.Text = _new_item_name_made;

                    // Pick-list selection is cleared so only a row matched below ends up selected.
                    grid_mps_sales_pick_List.ActiveRow = null;
                    grid_mps_sales_pick_List.Selected.Rows.Clear();

                    // A swap needs three things: the value has an item number, the category flag
                    // is set, and the pick list has rows.
                    if (_item_no_org != "")
                    {
                        if (_category_contains_item_number_to_replace)
                        {
                            if (_mps_Sales_Pick_List_List.Count() > 0)
                            {
                                // The target row is found by the group's default item number
                                // against VareNr_org, which never changes, so repeated choices in
                                // one group hit the same row. With default A1 on row 3, choosing
                                // B7 sets row 3's VareNr to B7, and choosing C2 afterwards still
                                // finds row 3 through VareNr_org A1.
                                var _tmp_first_item_no = _list_variant_group_values_x_choosed_item_no_org[_position_column - 1];
                                var _row_index = -1;
                                // An empty default item number keeps the index at -1, so no row is
                                // touched.
                                if (_tmp_first_item_no != "")
                                    _row_index = _mps_Sales_Pick_List_List.FindIndex(x => (x.VareNr_org.Equals(_tmp_first_item_no, StringComparison.OrdinalIgnoreCase)));
                                if (_row_index >= 0)
                                {
                                    //Det er den oprindelig vare på stykliste der skal findes        

                                    string _current_item_no = _mps_Sales_Pick_List_List[_row_index].VareNr;

                                    // When the row already holds this item number nothing is
                                    // reloaded, but the row is still selected below.
                                    if (_current_item_no != _item_no_org)
                                    {
                                        if (_tmp_first_item_no != "" && _item_no_org != "")
                                        {
                                            // The value's index is stored here only on a swap; the
                                            // navigation buttons store it in the other cases.
                                            _list_variant_group_values_x_choosed_int[_position_column - 1] = gridAttributes.ActiveRow.Index;

                                            try
                                            {
                                                // Item data come from the "Vare" table of
                                                // GlobalVar._dsStaticVare with quotes doubled as in
                                                // GetVaren; Navn, StdKost, StdSalg and Enhedsalg are
                                                // each copied only when not DBNull, otherwise empty
                                                // text or 0 is used.
                                                DataRow[] _dr = GlobalVar._dsStaticVare.Tables["Vare"].Select("VareNr='" + _item_no_org.Replace("'", "''") + "'");
                                                string _text = "";
                                                string _unit = "";
                                                decimal _cost = 0.00M;
                                                decimal _sales = 0.00M;

                                                if (_dr.Length > 0)
                                                {
                                                    var _index = GlobalVar._dsStaticVare.Tables["Vare"].Rows.IndexOf(_dr[0]);
                                                    if (!(GlobalVar._dsStaticVare.Tables["Vare"].Rows[_index]["Navn"] == System.DBNull.Value))
                                                        _text = GlobalVar._dsStaticVare.Tables["Vare"].Rows[_index]["Navn"].ToString();
                                                    if (!(GlobalVar._dsStaticVare.Tables["Vare"].Rows[_index]["StdKost"] == System.DBNull.Value))
                                                        decimal.TryParse(GlobalVar._dsStaticVare.Tables["Vare"].Rows[_index]["StdKost"].ToString(), out _cost);
                                                    if (!(GlobalVar._dsStaticVare.Tables["Vare"].Rows[_index]["StdSalg"] == System.DBNull.Value))
                                                        decimal.TryParse(GlobalVar._dsStaticVare.Tables["Vare"].Rows[_index]["StdSalg"].ToString(), out _sales);
                                                    if (!(GlobalVar._dsStaticVare.Tables["Vare"].Rows[_index]["Enhedsalg"] == System.DBNull.Value))
                                                        _unit = GlobalVar._dsStaticVare.Tables["Vare"].Rows[_index]["Enhedsalg"].ToString();

                                                    // Only VareNr changes; VareNr_org keeps the original
                                                    // so buGodkendVariant can detect the swap.
                                                    _mps_Sales_Pick_List_List[_row_index].VareNr = _item_no_org;
                                                    _mps_Sales_Pick_List_List[_row_index].StdKost = _cost;
                                                    _mps_Sales_Pick_List_List[_row_index].StdSalg = _sales;
                                                    _mps_Sales_Pick_List_List[_row_index].Navn = _text;
                                                    _mps_Sales_Pick_List_List[_row_index].Enhed = _unit;
                                                    // The bound objects were changed directly, so the
                                                    // grid is redrawn to show the new values.
                                                    grid_mps_sales_pick_List.Refresh();

                                                    // The after-prices are recalculated over the whole
                                                    // pick list, using the same quantity times price sum
                                                    // as the defaults. The temporaries are reset for
                                                    // each row, so a null field counts as 0.
                                                    _cost_price_after_calc = 0.00M;
                                                    _sales_price_after_calc = 0.00M;

                                                    decimal _ant = 0.00M;
                                                    decimal _cost_tmp = 0.00M;
                                                    decimal _sales_tmp = 0.00M;
                                                    foreach (var item in _mps_Sales_Pick_List_List)
                                                    {
                                                        _ant = 0.00M;
                                                        _cost_tmp = 0.00M;
                                                        _sales_tmp = 0.00M;

                                                        if (item.Antal != null)
                                                            decimal.TryParse(item.Antal.ToString(), out _ant);
                                                        if (item.StdKost != null)
                                                            decimal.TryParse(item.StdKost.ToString(), out _cost_tmp);
                                                        if (item.StdSalg != null)
                                                            decimal.TryParse(item.StdSalg.ToString(), out _sales_tmp);

                                                        _cost_price_after_calc = _cost_price_after_calc + (_ant * _cost_tmp);
                                                        _sales_price_after_calc = _sales_price_after_calc + (_ant * _sales_tmp);

                                                    }

                                                }
                                                else
                                                    MessageBoxLandaroUtil.Show("Vare fejl", "[" + _item_no_org + "] findes ikke, eller den er ikke aktiv!" + "\n\n" +
                                                        "Bemærk:" + "\n" +
                                                        "Ingen ændring i stykliste foretaget!", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                            }
                                            catch
                                            {
                                                // Any exception during lookup or copy shows the
                                                // error box instead of propagating out of the
                                                // handler.
                                                MessageBoxLandaroUtil.Show("!!Vare fejl", "[" + _item_no_org + "] findes ikke, eller den er ikke aktiv!" + "\n\n" +
                                                        "Bemærk:" + "\n" +
                                                        "Ingen ændring i stykliste foretaget!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                    }

                                    // The matched row is selected and activated whether or not a
                                    // swap happened.
                                    grid_mps_sales_pick_List.Rows[_row_index].Selected = true;
                                    grid_mps_sales_pick_List.Rows[_row_index].Activate();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Activates the clicked row first, which runs gridAttributes_AfterRowActivate, then opens
        /// edit mode through bu_value_edit when the click came from the EditButton column.
        /// </summary>
        private void gridAttributes_ClickCellButton(object sender, CellEventArgs e)
        {
            if (e.Cell.Row.Index >= 0)
            {
                gridAttributes.Rows[e.Cell.Row.Index].Activate();
                gridAttributes.ActiveRow.Selected = true;
                if (e.Cell.Column.Key == "EditButton")
                    bu_value_edit.PerformClick();
            }
        }

        private void gridAttributes_MouseDown(object sender, MouseEventArgs e)
        {
            Infragistics.Win.UIElement _element = gridAttributes.DisplayLayout.UIElement.ElementFromPoint(e.Location);

            UltraGridColumn _Column = _element.GetContext(typeof(UltraGridColumn)) as UltraGridColumn;

            UltraGridRow _ActiveRow = _element.GetContext(typeof(UltraGridRow)) as UltraGridRow;

        }

        #endregion //////////////_gridAttributes_new
        #region grid_mps_sales_pick_List

        private void grid_mps_sales_pick_List_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Every column is hidden and disabled first, then VareNr, Navn, Antal, StdKost,
            // StdSalg and Enhed are shown in that order; nothing in this grid can be edited.
            UltraGridLayout layout = e.Layout;

            int _index = 0;

            grid_mps_sales_pick_List.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;

            grid_mps_sales_pick_List.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            grid_mps_sales_pick_List.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            grid_mps_sales_pick_List.DisplayLayout.TabNavigation = TabNavigation.NextCell;

            UltraGridBand _UltraGridBand = layout.Bands[0];

            int i = 0;
            for (i = 0; i <= _UltraGridBand.Columns.Count - 1; i++)
            {
                _UltraGridBand.Columns[i].Hidden = true;
                GridFilter.@default = _UltraGridBand.Columns[i];
                _UltraGridBand.Columns[i].SortIndicator = SortIndicator.None;
                _UltraGridBand.Columns[i].CellActivation = Activation.Disabled;
            }

            _index = _index + 1;
            UltraGridColumn _LinieNr_column = _UltraGridBand.Columns["LinieNr"];
            _LinieNr_column.Header.Caption = "L.Nr";
            _LinieNr_column.Width = 50;
            _LinieNr_column.Header.VisiblePosition = _index;
            _LinieNr_column.Hidden = true;
            _LinieNr_column.TabStop = false;
            _LinieNr_column.CellAppearance.TextHAlign = HAlign.Center;
            _LinieNr_column.CellDisplayStyle = CellDisplayStyle.FormattedText;
            // LinieNr stays hidden but carries an ascending sort indicator.
            _LinieNr_column.SortIndicator = SortIndicator.Ascending;

            _index = _index + 1;
            UltraGridColumn _VareNr_column = _UltraGridBand.Columns["VareNr"];
            _VareNr_column.Header.Caption = "Varenr.";
            _VareNr_column.Width = 100;
            _VareNr_column.Header.VisiblePosition = _index;
            _VareNr_column.Hidden = false;
            _VareNr_column.CellAppearance.TextHAlign = HAlign.Left;
            _VareNr_column.ValueList = null;
            _VareNr_column.SortIndicator = SortIndicator.None;
            _VareNr_column.CellActivation = Activation.Disabled;
            _VareNr_column.MaxLength = 20;




            _index = _index + 1;
            UltraGridColumn _Navn_column = _UltraGridBand.Columns["Navn"];
            _Navn_column.Header.Caption = "Tekst";
            _Navn_column.Width = 150;
            _Navn_column.Header.VisiblePosition = _index;
            _Navn_column.Hidden = false;
            _Navn_column.CellAppearance.TextHAlign = HAlign.Left;
            _Navn_column.CellAppearance.TextVAlign = VAlign.Middle;
            _Navn_column.CellDisplayStyle = CellDisplayStyle.FormattedText;
            _Navn_column.CellActivation = Activation.Disabled;


            _index = _index + 1;
            UltraGridColumn _Antal_column = _UltraGridBand.Columns["Antal"];
            _Antal_column.Header.Caption = "Antal";
            _Antal_column.Width = 80;
            _Antal_column.Header.VisiblePosition = _index;
            _Antal_column.Hidden = false;
            _Antal_column.SortIndicator = SortIndicator.None;
            _Antal_column.CellActivation = Activation.Disabled;

            _index = _index + 1;
            UltraGridColumn _StdKost_column = _UltraGridBand.Columns["StdKost"];
            _StdKost_column.Header.Caption = "Kostpris";
            _StdKost_column.Width = 80;
            _StdKost_column.Header.VisiblePosition = _index;
            _StdKost_column.Hidden = false;
            _StdKost_column.TabStop = true;
            _StdKost_column.SortIndicator = SortIndicator.None;
            _StdKost_column.CellActivation = Activation.Disabled;

            _index = _index + 1;
            UltraGridColumn _StdSalg_column = _UltraGridBand.Columns["StdSalg"];
            _StdSalg_column.Header.Caption = "Salgspris";
            _StdSalg_column.Width = 80;
            _StdSalg_column.Header.VisiblePosition = _index;
            _StdSalg_column.Hidden = false;
            _StdSalg_column.TabStop = true;
            _StdSalg_column.SortIndicator = SortIndicator.None;
            _StdSalg_column.CellActivation = Activation.Disabled;

            _index = _index + 1;
            UltraGridColumn _Enhed_column = _UltraGridBand.Columns["Enhed"];
            _Enhed_column.Header.Caption = "Enh.";
            _Enhed_column.Width = 50;
            _Enhed_column.Header.VisiblePosition = _index;
            _Enhed_column.Hidden = false;
            _Enhed_column.CellAppearance.TextHAlign = HAlign.Left;
            _Enhed_column.ValueList = null;
            _Enhed_column.SortIndicator = SortIndicator.None;
            _Enhed_column.CellActivation = Activation.Disabled;
            _Enhed_column.MaxLength = 50;

            // No row selection by the user; rows are selected only from code in
            // gridAttributes_AfterRowActivate.
            layout.Override.SelectTypeRow = SelectType.None;

            ultragrid.set_grid_override_settings(grid_mps_sales_pick_List, true, true,
                        false, false, AutoFitStyle.ExtendLastColumn, CellClickAction.Default);

            // Set after the helper call, so this value is the last one assigned.
            grid_mps_sales_pick_List.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;

            //Column format_____________________________________          

            GridValues.amount_decimal_column(_UltraGridBand.Columns["Antal"], false);
            GridValues.amount_decimal_column(_UltraGridBand.Columns["StdKost"], false);
            GridValues.amount_decimal_column(_UltraGridBand.Columns["StdSalg"], false);
        }


        private void grid_mps_sales_pick_List_MouseLeave(object sender, EventArgs e)
        {

        }

        private void grid_mps_sales_pick_List_MouseEnter(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// All cells are disabled, so the disabled colors are set to white and black to keep rows
        /// as readable as normal ones.
        /// </summary>
        private void grid_mps_sales_pick_List_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            e.Row.Appearance.BackColor = Color.White;
            e.Row.Appearance.BackColorDisabled = Color.White;
            e.Row.Appearance.ForeColorDisabled = Color.Black;
        }

        #endregion grid_mps_sales_pick_List
        #region buttons

        /// <summary>
        /// Settings are written only when at least one row's VareNr differs from VareNr_org, and
        /// then the same text goes on every row; with no swap the rows keep the settings they had.
        /// </summary>
        private void buGodkendVariant_Click(object sender, EventArgs e)
        {
            //mps_sales_pick_list

            bool _changes_has_been_made = false;
            foreach (var _iX in _mps_Sales_Pick_List_List)
            {
                if (_iX.VareNr != _iX.VareNr_org)
                {
                    _changes_has_been_made = true;
                    break;
                }
            }

            if (_changes_has_been_made)
            {
                var _settings_string = list_to_settings_string();

                foreach (var _iX in _mps_Sales_Pick_List_List)
                {
                    _iX.settings = _settings_string;
                }
            }

            // OK tells the opener to read the public lists and prices.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }


        private void buCancelVariant_Click(object sender, EventArgs e)
        {
            // The designer also gives buCancelVariant DialogResult.Cancel, so the result is Cancel
            // either way.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion buttons

        #region Fields and attribute value buttons
        /// <summary>
        /// Enters edit mode for the active value: the box shows the override when one exists and
        /// differs from the grid text, otherwise the grid text, with the caret at the end.
        /// </summary>
        private void bu_value_edit_Click(object sender, EventArgs e)
        {

            if (gridAttributes.ActiveRow != null)
            {
                long _this_id = 0;
                if (gridAttributes.ActiveRow.Cells["id"].Value != null)
                    long.TryParse(gridAttributes.ActiveRow.Cells["id"].Value.ToString(), out _this_id);

                string _this_variant_value = "";
                string _edit_tmp_tmp_value_string_p = value_contains_in_edit(_this_id);
                //Sætter default empty hvis den skal vælge værdien i active row
                if (gridAttributes.ActiveRow.Cells["ValueNameX"].Value != null)
                    _this_variant_value = gridAttributes.ActiveRow.Cells["ValueNameX"].Value.ToString();
                else
                    _this_variant_value = "";
                ///Er værdien redigeret
                if (_edit_tmp_tmp_value_string_p != "" && _this_variant_value != _edit_tmp_tmp_value_string_p)
                    _this_variant_value = _edit_tmp_tmp_value_string_p;

                // Grids, bottom panel and combo stay disabled until save or cancel, so the active
                // value cannot change mid-edit.
                gridAttributes.Enabled = false;
                pa_bund.Enabled = false;
                gridAttributeGroups.Enabled = false;
                cbAttributeCategory.Enabled = false;

                bu_value_edit.Enabled = false;
                bu_value_delete.Enabled = false;

                bu_value_save.Enabled = true;
                bu_value_cancel.Enabled = true;

                // The box accepts at most 100 characters, set in the designer.
                tb_value_edit.ReadOnly = false;

                //Tekst automatisk. sættet til visninge rigtige text som vises i navn tekst feltet
                tb_value_edit.Text = _this_variant_value;

                tb_value_edit.Focus();
                tb_value_edit.Select(_this_variant_value.Length, 0);
            }

        }

        /// <summary>
        /// Leaves edit mode without storing anything; the box is reset to the stored override, or
        /// "" when none, and the slot and name stay as they were.
        /// </summary>
        private void bu_value_cancel_Click(object sender, EventArgs e)
        {
            if (gridAttributes.ActiveRow != null)
            {
                long _this_id = 0;
                if (gridAttributes.ActiveRow.Cells["id"].Value != null)
                    long.TryParse(gridAttributes.ActiveRow.Cells["id"].Value.ToString(), out _this_id);

                gridAttributes.Enabled = true;
                pa_bund.Enabled = true;
                gridAttributeGroups.Enabled = true;
                cbAttributeCategory.Enabled = true;

                bu_value_edit.Enabled = true;
                bu_value_delete.Enabled = true;

                bu_value_save.Enabled = false;
                bu_value_cancel.Enabled = false;

                tb_value_edit.ReadOnly = true;
                tb_value_edit.Text =value_contains_in_edit(_this_id);
            }
        }

        /// <summary>
        /// Stores the box text as the override for this value id; an empty box stores the grid's
        /// original text instead. It then writes slot position-1 and rebuilds the name, so editing
        /// "Red" to "Dark red" in the group at position 1 turns "#1" into "Dark red".
        /// </summary>
        private void bu_value_save_Click(object sender, EventArgs e)
        {

            if (gridAttributes.ActiveRow != null)
            {
                string _company_string = "";

                long _id = 0;
                if (gridAttributes.ActiveRow.Cells["id"].Value != null)
                    long.TryParse(gridAttributes.ActiveRow.Cells["id"].Value.ToString(), out _id);

                int _position = 0;
                if (gridAttributeGroups.ActiveRow.Cells["position"].Value != null)
                    int.TryParse(gridAttributeGroups.ActiveRow.Cells["position"].Value.ToString(), out _position);

                #region fjern evt. tidligere redigerede definationer
                ///Fjern alle de tidligere redigerede definationer for dette id
                int _index = -1;
                // The old entry is removed first, keeping one override per id.
                _index = _variant_values_edit_tmp.FindIndex(x => x.id.Equals(_id));
                if (_index >= 0)
                    remove_this_id_from_edit_tmp(_id);

                #endregion fjern evt. tidligere redigerede definationer

                variant_values_edit_tmp _nyLinie = new variant_values_edit_tmp();
                _nyLinie.id = _id;

                if (tb_value_edit.Text != "")
                    _nyLinie.variant_value = tb_value_edit.Text;
                else
                    _nyLinie.variant_value = gridAttributes.ActiveRow.Cells["ValueNameX"].Value.ToString();

                if (tb_value_edit.Text != "")
                    _company_string = tb_value_edit.Text;
                else
                    _company_string = gridAttributes.ActiveRow.Cells["ValueNameX"].Value.ToString();


                _variant_values_edit_tmp.Add(_nyLinie);

                gridAttributes.Enabled = true;
                pa_bund.Enabled = true;
                gridAttributeGroups.Enabled = true;
                cbAttributeCategory.Enabled = true;

                bu_value_edit.Enabled = true;
                bu_value_delete.Enabled = true;

                bu_value_save.Enabled = false;
                bu_value_cancel.Enabled = false;

                tb_value_edit.ReadOnly = true;


                // Same 1-based position rule as in gridAttributes_AfterRowActivate.
                _list_variant_group_values_x_choosed[_position - 1] = _company_string;

                _new_item_name_made = make_new_item_text(_new_item_name);
                lValgtVariants.Text = _new_item_name_made;
                tb_ValgtVariants.Text = _new_item_name_made;


            }
        }

        /// <summary>
        /// Clears the box first, so both branches below take the grid's ValueNameX; the stored
        /// override then equals the original text, which gridAttributes_AfterRowActivate ignores,
        /// and the slot and name get the original text back.
        /// </summary>
        private void bu_value_delete_Click(object sender, EventArgs e)
        {

            if (gridAttributes.ActiveRow != null)
            {
                tb_value_edit.Text = "";
                string _company_string = "";

                long _id = 0;
                if (gridAttributes.ActiveRow.Cells["id"].Value != null)
                    long.TryParse(gridAttributes.ActiveRow.Cells["id"].Value.ToString(), out _id);

                int _position = 0;
                if (gridAttributeGroups.ActiveRow.Cells["position"].Value != null)
                    int.TryParse(gridAttributeGroups.ActiveRow.Cells["position"].Value.ToString(), out _position);

                #region fjern evt. tidligere redigerede definationer
                ///Fjern alle de tidligere redigerede definationer for dette id
                int _index = -1;
                _index = _variant_values_edit_tmp.FindIndex(x => x.id.Equals(_id));
                if (_index >= 0)
                    remove_this_id_from_edit_tmp(_id);

                #endregion fjern evt. tidligere redigerede definationer

                variant_values_edit_tmp _nyLinie = new variant_values_edit_tmp();
                _nyLinie.id = _id;

                if (tb_value_edit.Text != "")
                    _nyLinie.variant_value = tb_value_edit.Text;
                else
                    _nyLinie.variant_value = gridAttributes.ActiveRow.Cells["ValueNameX"].Value.ToString();


                if (tb_value_edit.Text != "")
                    _company_string = tb_value_edit.Text;
                else
                    _company_string = gridAttributes.ActiveRow.Cells["ValueNameX"].Value.ToString();

                _variant_values_edit_tmp.Add(_nyLinie);

                gridAttributes.Enabled = true;
                pa_bund.Enabled = true;
                gridAttributeGroups.Enabled = true;
                cbAttributeCategory.Enabled = true;

                bu_value_edit.Enabled = true;
                bu_value_delete.Enabled = true;

                bu_value_save.Enabled = false;
                bu_value_cancel.Enabled = false;

                tb_value_edit.ReadOnly = true;

                _list_variant_group_values_x_choosed[_position - 1] = _company_string;

                _new_item_name_made = make_new_item_text(_new_item_name);
                lValgtVariants.Text = _new_item_name_made;
                tb_ValgtVariants.Text = _new_item_name_made;


                // Delete is disabled again since the value now has no effective override, and
                // focus returns to the value grid.
                bu_value_delete.Enabled = false;
                gridAttributes.Focus();

            }
        }
        #endregion Fields and attribute value buttons  
    }
}
