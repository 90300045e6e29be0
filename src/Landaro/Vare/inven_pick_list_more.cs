/*
 * Shows and edits the lines stored for one pair of item numbers, a head item and a part item, in
 * an UltraGrid bound through a BindingSource to a DataSet that holds a single table. get_data
 * loads those lines together with the names of both products and the part item's product group,
 * and it is run again after every change of mode. The grid's key, mouse, button and drag handlers
 * add one blank line at a time with InsertNewRowIntoGrid. They check item numbers with
 * ValidateDataCellInGrid and BeforeRowUpdate, save rows in AfterRowUpdate, and renumber LinieNr
 * after each delete or move. remove_tmp_row is called before inserting and deleting, and when the
 * grid loses focus or gets Escape; it rejects every table change since the last AcceptChanges, so
 * pending edits must be written with UpdateData before it runs. A radio control switches between
 * lines typed by hand and one generated line that stands for the part item's group; switching
 * deletes the stored lines, and in group mode the grid is disabled.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.ComponentModel;

using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.Utilities.Collections.Generic;
using SplashScreen;
using ToolLib;
using Landaro.Functions;
using Landaro.Produktion;

namespace Landaro.Vare
{
    public partial class inven_pick_list_more : Form
    {
        #region Variable
        /// <summary>
        /// Wait form used only inside ShowActiveCellValueList, where it is created, shown, closed
        /// and disposed within the same call.
        /// </summary>
        public CWaitFormSmall _runWaitForm;
        /// <summary>
        /// Lines for the current item pair as returned by the DAL. rb_Is_item_group_ValueChanged
        /// also clones it as the schema for the generated group line.
        /// </summary>
        DataTable _dt_inven_pick_list_more = new DataTable();

        /// <summary>
        /// Rebuilt on every get_data call and holds only the lines table. Every AcceptChanges and
        /// RejectChanges in this form runs against it, so its row states decide what remove_tmp_row
        /// throws away.
        /// </summary>
        DataSet _ds_inven_pick_list_more = new DataSet();

        /// <summary>
        /// Recreated together with the DataSet in get_data and bound to the grid. Its Current row
        /// is the row that DeleteKey_Pressed and AfterRowUpdate act on, so it must stay in step
        /// with the grid's active row.
        /// </summary>
        BindingSource _bs_inven_pick_list_more = new BindingSource();
        
        /// <summary>
        /// Product list loaded on the first F5 lookup and kept while it has rows, so later lookups
        /// skip the load.
        /// </summary>
        DataTable _dtVare = new DataTable();

        /// <summary>
        /// Holds the single generated group line while group mode is being switched on; a fresh
        /// list is created on each switch.
        /// </summary>
        List<mps_class.mps_inven_pick_list_more> _mps_Inven_Pick_List_Mores_List = new List<mps_class.mps_inven_pick_list_more>();
        

        /// <summary>
        /// Must equal the name of the table the DAL returns, because the DataSet is indexed by this
        /// string and the BindingSource's DataMember is set to it.
        /// </summary>
        string lines_tbl_name = "inven_pick_list_more";
        /// <summary>
        /// Head item number and, below, part item number, both given to the constructor. Together
        /// they select the lines that get_data loads, and they are written into SamleVareNr and
        /// SamleVareNr_more of every new line.
        /// </summary>
        string _varenr_head = "";
        string _varenr_head_samle = "";

        /// <summary>
        /// Result of the group lookup for the part item's Gruppe value; only its Navn column is
        /// read.
        /// </summary>
        DataTable _dt_vare_gruppe = new DataTable();


        /// <summary>
        /// Alias for gridSamlevare_more, set in the constructor. Every handler goes through it, so
        /// it must be assigned before the form raises any grid event.
        /// </summary>
        UltraGrid grid = null;

        /// <summary>
        /// Passed as the active-flag argument to every get_product_by_no call in this form; nothing
        /// here changes it from false.
        /// </summary>
        bool _product_active_if_not_active = false;
        /// <summary>
        /// Set to true on each drag-and-drop move; nothing in this form resets it.
        /// </summary>
        bool RowMoved = false;

        /// <summary>
        /// Receives the return value of DoInsertUpdateCancel after each row save.
        /// </summary>
        int _currentrecord = 0;
        /// <summary>
        /// 1 when the lines come from the part item's product group and 0 when they are typed by
        /// hand. get_data reads it from the first loaded row, and the value decides whether the
        /// grid is enabled.
        /// </summary>
        int _is_item_from_group = 0;

        /// <summary>
        /// Part item's group id. It starts at -1, but get_data resets it to 0 and keeps 0 when the
        /// part item is not found or its Gruppe value does not parse.
        /// </summary>
        int _varen_part_group_id = (-1);

        /// <summary>
        /// Group name that goes into the generated line's Navn. get_data falls back to a fixed
        /// not-found text unless the group lookup returns exactly one row.
        /// </summary>
        string _vare_item_group_name = "";
        #endregion



        #region Form Load
        /// <summary>
        /// Stores both item numbers, shows them in the header boxes and points the grid alias at
        /// the form's grid. InitializeComponent must run first because it creates those controls.
        /// Data loading waits for the Load event.
        /// </summary>
        public inven_pick_list_more(string _varenr_head_parm, string _varenr_head_samle_parm)
        {
            this.InitializeComponent();
            _varenr_head = _varenr_head_parm;
            _varenr_head_samle = _varenr_head_samle_parm;
            this.tb_vare_nummer_main.Text = _varenr_head;
            this.tb_vare_nummer_part.Text = _varenr_head_samle;

            grid = this.gridSamlevare_more;
            

        }
        private void inven_pick_list_more_Load(object sender, EventArgs e)
        {
            
            // Builds the window title from both item numbers before the first load, so the title
            // does not change when get_data runs again later.
            this.Text = "Variabel stykliste opbygning for [ Hoved vare: " + _varenr_head +" ] [ stykliste vare: " + _varenr_head_samle + " ]";

            get_data();
        }
        
        /// <summary>
        /// Builds a new BindingSource and DataSet on each call and loads the lines, the two product
        /// names and the group name over one connection. It then binds the table, sets the radio
        /// control from the first row and enables or disables the grid. Every mode switch calls it
        /// again to show the stored state.
        /// </summary>
        private void get_data()
        {
            this._bs_inven_pick_list_more = new BindingSource();
            this._ds_inven_pick_list_more = new DataSet();

            // Reset so that a part item with no usable Gruppe value leads to a group lookup with
            // id 0 instead of an id left over from an earlier load.
            _varen_part_group_id = 0;

            // One connection serves all four lookups and is disposed before the grid is rebound.
            using (Landaro.DAL.db_conn db = new Landaro.DAL.db_conn())
            {
                _dt_inven_pick_list_more = db_inven_pick_list_more_func.get_inven_pick_list_more_by_item_no(_varenr_head, _varenr_head_samle,  db.da);

                this.tb_vare_nummer_main.Text = _varenr_head;
                DataTable dtHead_Main = db_products_func.get_product_by_no(_varenr_head, _product_active_if_not_active, db.da, db.cn);
                // The name box is filled only when the lookup returns exactly one row; zero or
                // several rows leave the box text as it was.
                if (dtHead_Main.Rows.Count == 1)
                    this.tb_vare_navn_main.Text = ((dtHead_Main.Rows[0]["Navn"]) != DBNull.Value ?
                        dtHead_Main.Rows[0]["Navn"].ToString() : "");

                this.tb_vare_nummer_part.Text = _varenr_head_samle;
                DataTable dtHead_Main_Part = db_products_func.get_product_by_no(_varenr_head_samle, _product_active_if_not_active, db.da, db.cn);
                if (dtHead_Main_Part.Rows.Count == 1)
                {
                    _varen_part_group_id = 0;
                    // A DBNull Gruppe keeps the id at 0, and text that does not parse also gives
                    // 0, because TryParse writes 0 on failure.
                    if (dtHead_Main_Part.Rows[0]["Gruppe"] != DBNull.Value)
                        int.TryParse(dtHead_Main_Part.Rows[0]["Gruppe"].ToString(), out _varen_part_group_id);

                    this.tb_vare_navn_part.Text = ((dtHead_Main_Part.Rows[0]["Navn"]) != DBNull.Value ?
                        dtHead_Main_Part.Rows[0]["Navn"].ToString() : "");
                }

                // Runs even when the part item was not found, and in that case it looks up id 0.
                _dt_vare_gruppe = db_product_group_func.get_product_group_by_id(_varen_part_group_id, db.da);
                _vare_item_group_name = "Gruppe ikke fundet";
                if (_dt_vare_gruppe.Rows.Count == 1)
                {
                    if (_dt_vare_gruppe.Rows[0]["Navn"] != DBNull.Value)
                        _vare_item_group_name = _dt_vare_gruppe.Rows[0]["Navn"].ToString();
                }

            }

            // AcceptChanges right after Tables.Add marks the loaded rows Unchanged, so a later
            // remove_tmp_row does not drop them.
            this._ds_inven_pick_list_more.Tables.Add(_dt_inven_pick_list_more);
            this._ds_inven_pick_list_more.AcceptChanges();
            this._bs_inven_pick_list_more.DataSource = this._ds_inven_pick_list_more;
            this._bs_inven_pick_list_more.DataMember = lines_tbl_name;

            // The handler is detached so that setting the radio value here does not run
            // rb_Is_item_group_ValueChanged. That handler would delete or insert lines and call
            // get_data again. It is reattached after the value is set.
            this.rb_Is_item_group.ValueChanged -= this.rb_Is_item_group_ValueChanged;
            this.rb_Is_item_group.Value = this._is_item_from_group;

            // With no rows, _is_item_from_group keeps whatever value it already had. Otherwise the
            // first row decides: if it holds 1, the radio shows 1 and the grid below is disabled.
            if (this._ds_inven_pick_list_more.Tables[this.lines_tbl_name].Rows.Count > 0)
            {
                if (_ds_inven_pick_list_more.Tables[lines_tbl_name].Rows[0]["is_item_from_group"] != DBNull.Value)
                    int.TryParse(_ds_inven_pick_list_more.Tables[lines_tbl_name].Rows[0]["is_item_from_group"].ToString(), out this._is_item_from_group);

                this.rb_Is_item_group.Value = this._is_item_from_group;
            }
            this.rb_Is_item_group.ValueChanged += this.rb_Is_item_group_ValueChanged;

            // Binding with an empty data member uses the BindingSource's own DataMember. This is
            // the point where the grid lays out its columns through InitializeLayout.
            grid.SetDataBinding(this._bs_inven_pick_list_more, "");


            // In group mode the grid is disabled, so the lines can only be changed through the
            // radio control.
            if (this._is_item_from_group == 1)
                this.grid.Enabled = false;
            else
                this.grid.Enabled = true;

        }
        #endregion


        #region Grid Invoice Procedure
        private bool Validate_InvoiceCell(UltraGridCell current_Cell)
        {
            bool returnThis = true;

            string Key = current_Cell.Column.Key;


            if (this.grid.ActiveRow.Cells["VareNr"].Text.TrimEnd() != "" )
            {
                if (!returnThis)
                {
                    current_Cell.Activate();
                    current_Cell.Value = current_Cell.OriginalValue;
                    current_Cell.Refresh();
                }
            }

            
            
            
            return returnThis;
        }

        #endregion

        #region Validate Data
        /// <summary>
        /// Returns false, with the text in errormessage, only for the VareNr column. For that
        /// column it also fills the row from the product table. Every other column, and any call
        /// without both an active row and an active cell, returns true.
        /// </summary>
        private bool ValidateDataCellInGrid(UltraGridCell _cell, ref string errormessage)
        {

            bool returnThis = true;

            // All reads and writes below go to the grid's active row, not to the row of _cell, so
            // callers pass the active cell.
            if ((this.grid.ActiveRow != null) && (this.grid.ActiveCell != null))
            {
                string _text = "";
                string _column = "";

                // VareNr rule: a changed, non-empty number must exist as a product, and an empty
                // number is always rejected. A non-empty number the user did not change passes
                // without a lookup.
                if (_cell.Column.Key == "VareNr")
                {
                    if (returnThis)
                    {



                        if (!string.IsNullOrEmpty(this.grid.ActiveRow.Cells["VareNr"].Text))
                        {
                            if (this.grid.ActiveCell.DataChanged)
                            {
                                DataTable dt = new DataTable();

                                using (Landaro.DAL.db_conn db = new Landaro.DAL.db_conn())
                                {
                                    // The connection is opened only for this lookup and is closed
                                    // again before the row is filled in.
                                    dt = Landaro.DAL.db_products_func.get_product_by_no(this.grid.ActiveRow.Cells["VareNr"].Text, _product_active_if_not_active, db.da, db.cn);
                                }

                                // The product is found, so the row is filled in. The number is
                                // rewritten in its stored form, Navn is filled only if empty,
                                // StdSalg and Enhed are always overwritten, and StdKost is set
                                // only when it is still zero.
                                if (dt.Rows.Count != 0)
                                {
                                    decimal _check_antal = 0.00M;
                                    decimal.TryParse((this.grid.ActiveRow.Cells["Antal"].Value.ToString()), out _check_antal);

                                    decimal _stdKost = 0.00M;
                                    decimal _stdKost_existing = 0.00M;
                                    decimal _stdSalg = 0.00M;
                                    // If the cost cell's text does not parse, TryParse leaves 0,
                                    // so that case is treated like an empty cost and gets replaced
                                    // by the product's cost.
                                    decimal.TryParse((this.grid.ActiveRow.Cells["StdKost"].Value.ToString()), out _stdKost);

                                    // Replaces the typed text with the VareNr value from the
                                    // product row, so the saved line carries the product table's
                                    // form of the number.
                                    this.grid.ActiveRow.Cells["VareNr"].Value = dt.Rows[0]["VareNr"].ToString();

                                    
                                    // A text the user has already typed is kept; only an empty
                                    // Navn is taken from the product.
                                    if ((this.grid.ActiveRow.Cells["Navn"].Value.ToString()) == "")
                                        this.grid.ActiveRow.Cells["Navn"].Value = (dt.Rows[0]["Navn"] != DBNull.Value ?
                                        dt.Rows[0]["Navn"].ToString() : "");

                                    // The direct cast needs a decimal column in the product table;
                                    // DBNull becomes 0.
                                    _stdSalg =  (dt.Rows[0]["StdSalg"] != DBNull.Value ?
                                        (decimal)dt.Rows[0]["StdSalg"] : 0.00M);
                                    this.grid.ActiveRow.Cells["StdSalg"].Value = _stdSalg;

                                    // The line's unit comes from the product's Enhedsalg column,
                                    // and a DBNull value gives an empty string.
                                    this.grid.ActiveRow.Cells["Enhed"].Value = (dt.Rows[0]["Enhedsalg"] != DBNull.Value ?
                                        dt.Rows[0]["Enhedsalg"].ToString() : "");


                                    // A cost the user typed is kept. For example, 12.50 stays
                                    // 12.50, while 0 is replaced by the product's StdKost and
                                    // DBNull by 0.
                                    if (_stdKost == 0.00M)
                                    {
                                        _stdKost_existing = (dt.Rows[0]["StdKost"] != DBNull.Value ?
                                        (decimal)dt.Rows[0]["StdKost"] : 0.00M);
                                        this.grid.ActiveRow.Cells["StdKost"].Value = _stdKost_existing;
                                        _stdKost = _stdKost_existing;

                                    }

                                    
                                }
                                else
                                {
                                    // The lookup returned no rows, so the number is rejected and
                                    // the caller shows the message.
                                    returnThis = false;
                                    errormessage = "Vare findes ikke!";
                                }
                            }
                        }                        

                        // This check runs whether or not the cell changed, so clearing an existing
                        // number is also rejected.
                        if (string.IsNullOrEmpty(this.grid.ActiveRow.Cells["VareNr"].Text))
                        {
                            returnThis = false;
                            errormessage = "Vare findes ikke!";
                        }

                    }

                }
                else if (_cell.Column.Key == "Antal")
                {
                    if (!string.IsNullOrEmpty(_cell.Text))
                    {
                        if (_cell.DataChanged)
                        {
                            decimal _check_antal = 0.00M;
                            decimal.TryParse((this.grid.ActiveRow.Cells["Antal"].Value.ToString()), out _check_antal);
                        }
                    }



                }
                else if (_cell.Column.Key == "StdKost")
                {
                    if (!string.IsNullOrEmpty(_cell.Text))
                    {
                        if (_cell.DataChanged)
                        {
                        }
                    }


                }

                else
                {
                    // Columns without a rule always pass.
                    returnThis = true;
                }
            }
            else
            {
                returnThis = true;
            }
            return returnThis;

        }

        #endregion

        #region Run In Code
        /// <summary>
        /// EndEdit first pushes any pending BindingSource edit into the table. RejectChanges then
        /// removes every row added since the last AcceptChanges and reverts every modified row,
        /// which includes the blank row added by InsertNewRowIntoGrid if it was never saved. Last,
        /// the grid leaves edit mode.
        /// </summary>
        private void remove_tmp_row()
        {
            this._bs_inven_pick_list_more.EndEdit();
            this._ds_inven_pick_list_more.Tables[this.lines_tbl_name].RejectChanges();
            this.grid.PerformAction(UltraGridAction.ExitEditMode);
        }
        /// <summary>
        /// Drops any unsaved row and appends one blank line with the next line number. It then puts
        /// the cursor in that line's VareNr cell in edit mode.
        /// </summary>
        private void InsertNewRowIntoGrid()
        {
            remove_tmp_row();

            DateTime DefaultSelectionDate = new DateTime(2000, 1, 1);

            int linie_nr = 1;

            // The next number is one more than the last grid row's LinieNr. If the last row holds
            // 4, the new line gets 5. An empty grid gives 1, and so does an unparseable last
            // value, because TryParse gives 0 and 0 + 1 = 1.
            if (grid.Rows.Count > 0)
            {
                int.TryParse(grid.Rows[grid.Rows.Count - 1].Cells["LinieNr"].Value.ToString(), out linie_nr);
                linie_nr++;
            }
            // Accepting first leaves the new row as the only Added row. The save in AfterRowUpdate
            // can then insert it, or remove_tmp_row can drop it.
            this._ds_inven_pick_list_more.AcceptChanges();
            DataRow ndr = this._ds_inven_pick_list_more.Tables[this.lines_tbl_name].NewRow();


            // Defaults for the new line: it belongs to the active company and the current item
            // pair, Antal is 1, prices are 0, and it is not a group line.
            ndr["Company"] = GlobalVar.ActiveId;
            ndr["SamleVareNr"] = this._varenr_head;
            ndr["SamleVareNr_more"] = this._varenr_head_samle;
            ndr["VareNr"] = "";
            ndr["Navn"] = "";
            ndr["Antal"] = 1.00;
            ndr["StdKost"] = 0.00M;
            ndr["Enhed"] = "";
            ndr["LinieNr"] = linie_nr;
            ndr["StdSalg"] = 0.00M;
            ndr["Navn_prefix"] = "";
            ndr["is_item_from_group"] = 0;

            this._ds_inven_pick_list_more.Tables[this.lines_tbl_name].Rows.Add(ndr);

            // With the ascending LinieNr sort set in InitializeLayout, the new row has the highest
            // number and so is the last grid row.
            int antalraekker = this.grid.Rows.Count;
            if (antalraekker > 0)
            {
                UltraGridRow sidsteraekke = grid.Rows.Last();
                sidsteraekke.Activate();
                sidsteraekke.Selected = true;


                if (sidsteraekke != null)
                {
                    sidsteraekke.Cells["VareNr"].Activate();
                    sidsteraekke.Cells["VareNr"].Selected = true;
                }
                // Edit mode starts on the VareNr cell so that the user can type the item number
                // straight away.
                this.grid.PerformAction(UltraGridAction.EnterEditMode);
            }
           
        }

        /// <summary>
        /// Asks for confirmation, deletes the active line through DoDelete and removes it from the
        /// grid. It then renumbers and saves every remaining line and selects the row above the
        /// deleted one.
        /// </summary>
        private void DeleteKey_Pressed()
        {


            // An unsaved added row is discarded first, so it is never passed to DoDelete.
            remove_tmp_row();

            bool can_delete = true;

            if (this.grid.ActiveRow != null)
            {
                DialogResult dr = MessageBoxLandaroUtil.Show("Information", "Vil du slette Vare Nr. ( " + this.grid.ActiveRow.Cells["VareNr"].Value.ToString() + " ) fra stykliste ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);




                if (dr == DialogResult.Yes)
                {

                    // The row is taken from the BindingSource's Current, which is assumed to be
                    // the same row as the grid's ActiveRow shown in the prompt.
                    DataRow current = ((DataRowView)this._bs_inven_pick_list_more.Current).Row;
                    int rindex = this._ds_inven_pick_list_more.Tables[this.lines_tbl_name].Rows.IndexOf(current);


                    // The grid position is captured before the delete so that a neighbouring row
                    // can be selected afterwards.
                    int current_row = (this.grid.ActiveRow.ListIndex);

                    int row_id = 0;
                    int.TryParse(current["id"].ToString(), out row_id);
                    string _varenr = "";
                    _varenr = this.grid.ActiveRow.Cells["VareNr"].Value.ToString();

                    if (can_delete)
                    {


                        
                        this.grid.Refresh();


                        // DoDelete gets the table, the row index and the key column name. Only a
                        // result of 1 lets the grid row be removed; any other result leaves the
                        // grid unchanged.
                        int result = DbFunctionsAll.DoDelete(this._ds_inven_pick_list_more.Tables[this.lines_tbl_name], rindex, "Id");
                        if (result == 1)
                        {




                            // Passing false removes the row without the grid's own delete prompt,
                            // since the user has already confirmed.
                            this.grid.ActiveRow.Delete(false);
                            this._ds_inven_pick_list_more.AcceptChanges();


                            try
                            {
                                // Every remaining row gets LinieNr equal to its grid index plus 1.
                                // After deleting the second of four lines, the others become 1, 2
                                // and 3. Each row is written back with DoUpdate, even if its
                                // number did not change.
                                if (this.grid.Rows.Count > 0)
                                {
                                    for (int i = 0; i <= this.grid.Rows.Count - 1; ++i)
                                    {
                                        UltraGridRow row = this.grid.Rows[i];

                                        DataRow current2 = (row.ListObject as DataRowView).Row;
                                        int rindex2 = this._ds_inven_pick_list_more.Tables[this.lines_tbl_name].Rows.IndexOf(current2);

                                        this._ds_inven_pick_list_more.Tables[this.lines_tbl_name].Rows[rindex2]["LinieNr"] = (row.Index + 1);

                                        result = DbFunctionsAll.DoUpdate(this._ds_inven_pick_list_more.Tables[this.lines_tbl_name], rindex2, 1, true, "Id");

                                    }
                                    this._ds_inven_pick_list_more.Tables[this.lines_tbl_name].AcceptChanges();

                                    this.grid.Refresh();
                                    // Selects the row above the deleted one. When the first row
                                    // was deleted, the new first row is selected instead.
                                    if (current_row > 0)
                                    {
                                        this.grid.Rows[current_row - 1].Activate();
                                        this.grid.Rows[current_row - 1].Selected = true;
                                    }
                                    else
                                    {
                                        this.grid.Rows[0].Activate();
                                        this.grid.Rows[0].Selected = true;
                                    }
                                }
                            }
                            catch (Exception ex) 
                            { Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                "InvenJourEntries.cs DeleteKey_Pressed (#ActivateRow)",
                                                ex, "");  }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Linje: [ " + this.grid.ActiveRow.Cells["line_number"].Value.ToString() +
    " ] med varenummer: " + this.grid.ActiveRow.Cells["item_number"].Value.ToString() +
    " kunne ikke slettes!\nPrøv igen!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }


                }
            }

        }

        /// <summary>
        /// F5 helper. On VareNr it opens the product search, loading the product list once, and
        /// writes the chosen number into the cell. For the other listed keys it opens the cell's
        /// dropdown.
        /// </summary>
        private void ShowActiveCellValueList()
        {
            string Vare_no = "";
            string Posteringstype = "";

            if ((this.grid.ActiveRow != null) && (this.grid.ActiveCell != null))
            {
                UltraGridCell _cell = this.grid.ActiveCell;
                if (_cell.Column.Key == "VareNr")
                {


                    // The wait form only covers the product-list load and is closed and disposed
                    // before the search dialog opens.
                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName,
                        "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright,
                        100);
                    _runWaitForm.settext1("Indlæser.. [ Vare ]..", 500);
                    // The list is loaded only while the cached table is empty.
                    if (_dtVare.Rows.Count == 0)
                        _dtVare = DBVareFunc.GetVareNewList(active_status.All);

                    _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    DialogResult dr = DialogResult.None;
                    // The search starts from the cell's current text, and dr receives the dialog's
                    // result. A number is taken only when the result is OK.
                    string _return_varenr = F5_search.search_of_products((this.grid.ActiveRow.Cells["VareNr"].Text), ref dr, this.Name);
                    if (dr == DialogResult.OK)
                    {
                        Vare_no = _return_varenr;
                    }

                    if (Vare_no != "")
                    {
                        DataTable dtActiveCustomer = new DataTable();
                        using (db_conn db = new db_conn())
                        {
                            dtActiveCustomer = db_products_func.get_product_by_no(Vare_no, _product_active_if_not_active, db.da, db.cn);
                        }
                        this.grid.ActiveRow.Cells["VareNr"].Activate();
                        // Setting the value marks the cell as changed. The next Enter, Tab or F3
                        // then makes ValidateDataCellInGrid look the number up and fill in Navn,
                        // prices and Enhed.
                        this.grid.ActiveRow.Cells["VareNr"].Value = Vare_no;

                    }
                }
                else if (_cell.Column.Key == "line_type" ||
                    _cell.Column.Key == "location_id" ||
                    _cell.Column.Key == "location_to_id")
                {
                    // These keys open the active cell's dropdown through the grid action rather
                    // than through a search dialog.
                    this.grid.PerformAction(UltraGridAction.DropDown);
                }

            }
        }

        /// <summary>
        /// Calls remove_tmp_row and then picks the last grid row, stepping back one row when that
        /// row is an add row. The guards keep the index at 0 or above; with a single row, both
        /// indexes are 0.
        /// </summary>
        private void set_last_row_values(bool on_load, bool on_close)
        {
            remove_tmp_row();

            if (this.grid.Rows.Count > 0)
            {

                int last_row_index = this.grid.Rows.Count - 1 < 0 ? 0 : this.grid.Rows.Count - 1;
                UltraGridRow last_row = this.grid.Rows[last_row_index];

                if (last_row.IsAddRow || last_row.IsTemplateAddRow || last_row.IsUnmodifiedTemplateAddRow)
                {
                    last_row_index = this.grid.Rows.Count - 2 < 0 ? 0 : this.grid.Rows.Count - 2;
                    last_row = this.grid.Rows[last_row_index];
                }

            }

        }
        #endregion

        #region Grid Data
        /// <summary>
        /// Keyboard driver for the grid. Delete removes a fully selected line. Tab and Enter
        /// validate the current cell, and at the last column they save the row or add a new one.
        /// Down on the last row adds a line, F5 opens the lookup, F3 ends the line from any cell,
        /// and Escape discards unsaved changes.
        /// </summary>
        private void gridSamlevare_more_KeyDown(object sender, KeyEventArgs e)
        {
            string _errormessage = "";

          
            #region Not edit mode
         

            


            // In edit mode the grid handles Delete as character deletion. Outside edit mode it
            // deletes the line, but only when exactly one row is selected.
            if (e.KeyCode == Keys.Delete)
            {
                if ((this.grid.ActiveCell != null) && (this.grid.ActiveCell.IsInEditMode))
                {
                    e.Handled = false;
                }
                else
                {
                    if ((this.grid.ActiveRow != null) && (this.grid.Selected.Rows.Count == 1))
                    {
                        e.Handled = true;

                        this.DeleteKey_Pressed();
                    }
                    else
                    {
                        MessageBox.Show("Den linje som skal slettes, skal være fuldt markeret!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    }
                }
            }

            else if ((e.KeyCode == Keys.Tab) || (e.KeyCode == Keys.Enter) || (e.KeyCode == Keys.Return))
            {


                // Enter is turned into Tab with SendKeys for most columns, so both keys move
                // through the cells. Tab itself is left to the grid's NextCell navigation.
                if ((this.grid.ActiveRow != null))
                {
                    if (this.grid.ActiveCell != null)
                    {

                        // Navn_prefix is the last editable visible column, at position 7. Enter or
                        // Tab there ends the line: the row is saved and then either a new line is
                        // added or the row is reselected.
                        string _activeColumn = "Navn_prefix";
                        bool _activeColumn_Check = false;
                        if (this.grid.ActiveCell.Column.Key == "Navn_prefix")
                            _activeColumn_Check = true;

                        if (_activeColumn_Check)
                        {


                            // When nothing in the row changed, nothing needs to be saved before
                            // InsertNewRowIntoGrid discards uncommitted changes.
                            if (!this.grid.ActiveRow.DataChanged)
                            {

                                // The active row is the last visible row, so ending it appends a
                                // new blank line.
                                if (this.grid.DisplayLayout.ActiveRow.VisibleIndex == this.grid.DisplayLayout.Rows.VisibleRowCount - 1)
                                {
                                    // The active cell here is Navn_prefix, so
                                    // ValidateDataCellInGrid takes the branch that returns true.
                                    if (!ValidateDataCellInGrid(grid.ActiveCell, ref _errormessage))
                                    {


                                        MessageBox.Show(_errormessage + " !", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        e.Handled = true;

                                    }
                                    else
                                    {

                                        this.InsertNewRowIntoGrid();
                                    }
                                }
                                else
                                {
                                    
                                    if (!ValidateDataCellInGrid(grid.ActiveCell, ref _errormessage))
                                    {


                                        MessageBox.Show(_errormessage + " !", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        e.Handled = true;

                                    }
                                    else
                                    {
                                        // The row index is captured before the move below; if
                                        // there is no active row, the last row is used instead.
                                        int _ActiveRow_Index = -1;
                                        if (this.grid.ActiveRow != null)
                                        { _ActiveRow_Index = this.grid.ActiveRow.Index; }
                                        try
                                        {

                                            // Moves down one cell, then activates and selects the
                                            // row at the captured index.
                                            this.grid.PerformAction(UltraGridAction.BelowCell);

                                            if (_ActiveRow_Index != -1)
                                            {
                                                grid.Rows[_ActiveRow_Index].Activate();
                                                grid.Rows[_ActiveRow_Index].Selected = true;
                                            }
                                            else
                                            {
                                                grid.Rows[this.grid.Rows.Count - 1].Activate();
                                                grid.Rows[this.grid.Rows.Count - 1].Selected = true;
                                            }
                                        }
                                        catch (Exception ex) 
                                        { Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                            "InvenJourEntries.cs gridFakLin_KeyDown (#ActivateRow)", ex, ""); }

                                    }



                                }
                            }
                            else if (this.grid.ActiveRow.DataChanged)
                            {


                                // The row has edits, so it is validated and then written with
                                // UpdateData before any new line is added. Otherwise the
                                // RejectChanges inside InsertNewRowIntoGrid would throw the edits
                                // away.
                                if (!ValidateDataCellInGrid(grid.ActiveCell, ref _errormessage))
                                {


                                    MessageBox.Show(_errormessage + " !", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    e.Handled = true;

                                }
                                else
                                {

                                    int _ActiveRow_Index = -1;
                                    if (this.grid.ActiveRow != null)
                                        _ActiveRow_Index = this.grid.ActiveRow.Index;

                                    // UpdateData writes the grid's pending edits to the data
                                    // source. This raises BeforeRowUpdate, which checks the
                                    // number, and AfterRowUpdate, which saves the row.
                                    this.grid.UpdateData();




                                    // A new blank line is added only after the save, and only when
                                    // the saved row is the last visible row.
                                    if (this.grid.DisplayLayout.ActiveRow.VisibleIndex == this.grid.DisplayLayout.Rows.VisibleRowCount - 1)
                                    {


                                        this.InsertNewRowIntoGrid();

                                    }
                                    else
                                    {

                                        try
                                        {
                                            if (_ActiveRow_Index != -1)
                                            {
                                                grid.Rows[_ActiveRow_Index].Activate();
                                                grid.Rows[_ActiveRow_Index].Selected = true;
                                            }
                                            else
                                            {
                                                grid.Rows[this.grid.Rows.Count - 1].Activate();
                                                grid.Rows[this.grid.Rows.Count - 1].Selected = true;
                                            }
                                        }
                                        catch (Exception ex) 
                                        { Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                            "InvenJourEntries.cs gridFakLin_KeyDown (#ActivateRow)", ex, ""); }
                                    }
                                }
                            }




                        }
                        else if (this.grid.ActiveCell.Column.Key == "line_type")
                        {

                            this.grid.ActiveRow.Cells["item_number"].ValueList = null;
                            if (e.KeyCode != Keys.Tab)
                                SendKeys.Send("{TAB}");
                        }

                        else if (this.grid.ActiveCell.Column.Key == "VareNr")
                        {
                            // A number that is not found or is empty keeps the focus in the cell.
                            // Its text is selected so the user can type over it, and Handled stops
                            // the key from moving on.
                            if (!ValidateDataCellInGrid(grid.ActiveCell, ref _errormessage))
                            {


                                MessageBox.Show(_errormessage + " !", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                this.grid.ActiveCell.SelectAll();
                                
                                e.Handled = true;

                            }
                            else
                            {
                                // On success, Enter moves to the next cell the same way Tab does.
                                if (e.KeyCode != Keys.Tab)
                                    SendKeys.Send("{TAB}");
                            }
                        }

                        else if (this.grid.ActiveCell.Column.Key == "amount")
                        {
                            // Negative values are refused, zero asks whether to go on, and a
                            // changed positive value recomputes amount_total. For example,
                            // quantity 3 and amount 2.50 give 7.50. Text that is not numeric is
                            // refused.
                            bool _continue = true;
                            if (ToolLib.ToolCase.IsNumeric(grid.ActiveCell.Text))
                            {

                                decimal _check_new_amount = Convert.ToDecimal(grid.ActiveCell.Text);
                                if (_check_new_amount < 0)
                                {
                                    _continue = false;
                                    MessageBox.Show(grid.ActiveCell.Column.Key + " skal være et positivt tal");

                                }
                                else if (_check_new_amount == 0)
                                {
                                    if (MessageBox.Show(grid.ActiveCell.Column.Key + " er 0,00 \n\r Ønsker du at forsætte ?", "www.landaro.example", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                                        _continue = true;
                                    else
                                    {
                                        _continue = false;
                                        e.Handled = true;
                                    }
                                }
                                else if (_check_new_amount > 0)
                                {
                                    _continue = true;
                                    if (grid.ActiveCell.DataChanged)
                                    {
                                        decimal _quantity_check = 0.00M;
                                        decimal.TryParse(this.grid.ActiveRow.Cells["quantity"].Text, out _quantity_check);

                                        decimal _amount_check = 0.00M;
                                        decimal.TryParse(this.grid.ActiveRow.Cells["amount"].Text, out _amount_check);

                                        this.grid.ActiveRow.Cells["amount_total"].Value = (_quantity_check * _amount_check);
                                    }
                                }


                            }
                            else
                            {
                                _continue = false;
                                e.Handled = true;
                                MessageBox.Show(grid.ActiveCell.Column.Key + " skal være et tal større end eller lig med 0");
                            }

                            if (_continue)
                                if (e.KeyCode != Keys.Tab)
                                    SendKeys.Send("{TAB}");

                        }

                        else if (this.grid.ActiveCell.Column.Key == "quantity")
                        {
                            // Zero and text that is not numeric are refused with a message. A
                            // changed valid value recomputes amount_total as quantity times
                            // amount, and then the focus moves to the next cell.
                            bool _continue = true;
                            if (ToolLib.ToolCase.IsNumeric(grid.ActiveCell.Text))
                            {

                                decimal _check_new_amount = Convert.ToDecimal(grid.ActiveCell.Text);

                                if (_check_new_amount == 0)
                                    _continue = false;
                            }
                            else
                                _continue = false;

                            if (!_continue)
                            {
                                MessageBox.Show(grid.ActiveCell.Column.Key + " kan ikke være 0");
                            }
                            else
                            {
                                if (grid.ActiveCell.DataChanged)
                                {
                                    decimal _quantity_check = 0.00M;
                                    decimal.TryParse(this.grid.ActiveRow.Cells["quantity"].Text, out _quantity_check);

                                    decimal _amount_check = 0.00M;
                                    decimal.TryParse(this.grid.ActiveRow.Cells["amount"].Text, out _amount_check);

                                    this.grid.ActiveRow.Cells["amount_total"].Value = (_quantity_check * _amount_check);
                                }

                                if (e.KeyCode != Keys.Tab)
                                    SendKeys.Send("{TAB}");


                            }
                        



                        }
                        else
                        {
                            // Any other column simply moves to the next cell.
                            if (e.KeyCode != Keys.Tab)
                                SendKeys.Send("{TAB}");
                        }
                    }
                    else
                    {
                        if ((this.grid.ActiveRow != null))
                        {
                            // With a row but no active cell, Enter or Tab puts the cursor back
                            // into the row's VareNr cell in edit mode.
                            this.grid.ActiveRow.Cells["VareNr"].Activate();
                            this.grid.PerformAction(UltraGridAction.EnterEditMode);
                        }
                    }

                }
            }
            #endregion

            else if (e.KeyCode == Keys.Down)
            {
                try
                {

                    // Down adds a line only when no cell is active and the last visible row is
                    // active. When a cell is active, the grid handles Down itself.
                    if ((this.grid.ActiveCell == null) &&
                        (this.grid.DisplayLayout.ActiveRow.VisibleIndex == this.grid.DisplayLayout.Rows.VisibleRowCount - 1))
                    {
                        this.InsertNewRowIntoGrid();
                        e.Handled = true;
                    }
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                        "InvenJourEntries.cs gridFakLin_KeyDown (#Down)", ex, "");
                }
            }
            else if (e.KeyCode == Keys.Up)
            {

                if (this.grid.ActiveCell != null)
                {

                    // Up from the last visible row sends Escape, unless a dropdown is open. When
                    // that key arrives here, the Escape branch calls remove_tmp_row.
                    if ((this.grid.ActiveCell.DroppedDown == false) &&
                        (this.grid.DisplayLayout.ActiveRow.VisibleIndex == this.grid.DisplayLayout.Rows.VisibleRowCount - 1))
                        SendKeys.Send("{ESCAPE}");
                }
                else
                {
                    if ((this.grid.DisplayLayout.ActiveRow != null) &&
                        (this.grid.DisplayLayout.ActiveRow.VisibleIndex == this.grid.DisplayLayout.Rows.VisibleRowCount - 1))
                        SendKeys.Send("{ESCAPE}");
                }
            }

            else if (e.KeyCode == Keys.F5)
            {
                // F5 needs both an active row and an active cell. Without them, a warning box is
                // shown instead of the lookup.
                if ((this.grid.ActiveRow != null) && (this.grid.ActiveCell != null))
                {
                    e.Handled = true;
                    this.ShowActiveCellValueList();
                }
                else
                {
                    MessageBoxLandaro.Show("Ændrings advarsel!", "Linjer sendt til faktura,\nkan ikke ændres!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                
            }
            else if (e.Shift && e.KeyCode == Keys.Tab)
            {
                return;

            }
            else if (e.KeyCode == Keys.F3)
            {
                // F3 ends the line from any cell. It follows the same save, add or reselect steps
                // as Enter on Navn_prefix, but without moving down a cell first.
                if ((this.grid.ActiveRow != null))
                {
                    if (!this.grid.ActiveRow.DataChanged)
                    {

                        if (this.grid.DisplayLayout.ActiveRow.VisibleIndex == this.grid.DisplayLayout.Rows.VisibleRowCount - 1)
                        {
                            // Validation runs against whichever cell is active. Only a VareNr cell
                            // can fail here, with its not-found message.
                            if (!ValidateDataCellInGrid(grid.ActiveCell, ref _errormessage))
                            {


                                MessageBox.Show(_errormessage + " !", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);


                            }
                            else
                            {

                                this.InsertNewRowIntoGrid();
                            }
                        }
                        else
                        {
                            
                            if (!ValidateDataCellInGrid(grid.ActiveCell, ref _errormessage))
                            {


                                MessageBox.Show(_errormessage + " !", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);


                            }
                            else
                            {
                                int _ActiveRow_Index = -1;
                                if (this.grid.ActiveRow != null)
                                { _ActiveRow_Index = this.grid.ActiveRow.Index; }
                                try
                                {
                                    if (_ActiveRow_Index != -1)
                                    {
                                        grid.Rows[_ActiveRow_Index].Activate();
                                        grid.Rows[_ActiveRow_Index].Selected = true;
                                    }
                                    else
                                    {
                                        grid.Rows[this.grid.Rows.Count - 1].Activate();
                                        grid.Rows[this.grid.Rows.Count - 1].Selected = true;
                                    }
                                }
                                catch (Exception ex) 
                                { Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                    "InvenJourEntries.cs gridFakLin_KeyDown (#F3)", ex, ""); }

                            }



                        }
                    }
                    else if (this.grid.ActiveRow.DataChanged)
                    {


                        // Edits are validated and written with UpdateData before a new line is
                        // added, so the RejectChanges inside InsertNewRowIntoGrid does not lose
                        // them.
                        if (!ValidateDataCellInGrid(grid.ActiveCell, ref _errormessage))
                        {


                            MessageBox.Show(_errormessage + " !", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            e.Handled = true;

                        }
                        else
                        {

                            int _ActiveRow_Index = -1;
                            if (this.grid.ActiveRow != null)
                                _ActiveRow_Index = this.grid.ActiveRow.Index;

                            this.grid.UpdateData();




                            if (this.grid.DisplayLayout.ActiveRow.VisibleIndex == this.grid.DisplayLayout.Rows.VisibleRowCount - 1)
                            {


                                this.InsertNewRowIntoGrid();

                            }
                            else
                            {

                                try
                                {
                                    if (_ActiveRow_Index != -1)
                                    {
                                        grid.Rows[_ActiveRow_Index].Activate();
                                        grid.Rows[_ActiveRow_Index].Selected = true;
                                    }
                                    else
                                    {
                                        grid.Rows[this.grid.Rows.Count - 1].Activate();
                                        grid.Rows[this.grid.Rows.Count - 1].Selected = true;
                                    }
                                }
                                catch (Exception ex) 
                                { Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                    "InvenJourEntries.cs gridFakLin_KeyDown (#F3)", ex, ""); }




                            }
                        }
                    }
                }
            }


            else if (e.KeyCode == Keys.Escape)
                remove_tmp_row();

        }
        /// <summary>
        /// Leaving the grid discards every change since the last AcceptChanges, including an
        /// unsaved blank line.
        /// </summary>
        private void gridSamlevare_more_Leave(object sender, EventArgs e)
        {
            remove_tmp_row();
        }
        private void gridSamlevare_more_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking an empty grid creates the first line, since there is no row to start typing
            // in.
            if (this.grid.Rows.Count == 0)
                InsertNewRowIntoGrid();
        }
        /// <summary>
        /// A right click selects the data row under the pointer. It also activates the row, unless
        /// the row is set to NoEdit.
        /// </summary>
        private void gridSamlevare_more_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                UltraGridRow _row;

                // The pointer position is mapped to the UI element below it, and the row is taken
                // from that element's context. A click outside any row gives null.
                UIElement elem = (UIElement)this.grid.DisplayLayout.UIElement.ElementFromPoint(e.Location);

                _row = elem.GetContext(typeof(UltraGridRow)) as UltraGridRow;

                if (_row != null && _row.IsDataRow)
                {

                    // make sure the row is selected so actions that apply to selected rows
                    // will apply to the row we're editing
                    _row.Selected = true;

                    // Activate the row if it isn't already
                    if (_row.Activation != Activation.NoEdit)
                        _row.Activated = true;




                }
            }
        }
        private void gridSamlevare_more_SelectionDrag(object sender, CancelEventArgs e)
        {
            // Starts the drag with the selected rows collection as its data. Only one row can be
            // selected, because InitializeLayout sets SelectType.Single.
            grid.DoDragDrop(grid.Selected.Rows, DragDropEffects.Move);

        }
        private void gridSamlevare_more_DragOver(object sender, DragEventArgs e)
        {

            // Allows the move effect while the pointer is over the grid and scrolls the grid when
            // the pointer nears an edge.
            e.Effect = DragDropEffects.Move;

            // This local grid is the sender, and it shadows the field; the scrolling below still
            // goes through the field.
            UltraGrid grid = sender as UltraGrid;
            Point pt = grid.PointToClient(new Point(e.X, e.Y));

            // Within 20 pixels of the top edge the grid scrolls up one line, and within 20 pixels
            // of the bottom edge it scrolls down one line.
            if (pt.Y < 20)
                this.grid.ActiveRowScrollRegion.Scroll(RowScrollAction.LineUp);
            else if (pt.Y > grid.Height - 20)
                this.grid.ActiveRowScrollRegion.Scroll(RowScrollAction.LineDown);

        }
        /// <summary>
        /// Moves the dragged rows to the index of the row they were dropped on. After each move,
        /// every line is renumbered and saved.
        /// </summary>
        private void gridSamlevare_more_DragDrop(object sender, DragEventArgs e)
        {

            int targetIndex;

            // get our target object
            UIElement elem = (UIElement)grid.DisplayLayout.UIElement.ElementFromPoint(grid.PointToClient(new Point(e.X, e.Y)));

            // Passing true also searches the element's ancestors, so a drop on any part of a row
            // finds that row. A drop outside the rows does nothing.
            UltraGridRow targetRow = elem.GetContext(typeof(UltraGridRow), true) as UltraGridRow;

            if (targetRow != null)
            {

                targetIndex = targetRow.Index;

                // The collection is the one handed to DoDragDrop in SelectionDrag.
                SelectedRowsCollection draggedOrders = (SelectedRowsCollection)e.Data.GetData(typeof(SelectedRowsCollection));

                foreach (UltraGridRow row in draggedOrders)
                {
                    // move the dragged row to where it was dropped
                    this.RowMoved = true;
                    this.grid.Rows.Move(row, targetIndex);


                    foreach (UltraGridRow row_2 in grid.Rows)
                    {
                        DataRow current2 = (row_2.ListObject as DataRowView).Row;
                        int rindex2 = this._ds_inven_pick_list_more.Tables[this.lines_tbl_name].Rows.IndexOf(current2);

                        this._ds_inven_pick_list_more.Tables[this.lines_tbl_name].Rows[rindex2]["LinieNr"] = (row_2.Index + 1);

                        int result = DbFunctionsAll.DoUpdate(this._ds_inven_pick_list_more.Tables[this.lines_tbl_name], rindex2, 1, true, "Id");

                    }
                    // Accepting after the saves marks the rows Unchanged, so a later
                    // remove_tmp_row does not undo the new numbers.
                    this._ds_inven_pick_list_more.Tables[this.lines_tbl_name].AcceptChanges();

                    this.grid.Refresh();

                }



            }
        }
        private void gridSamlevare_more_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Double-clicking any row drops an unsaved line and appends a new blank one.
            this.InsertNewRowIntoGrid();

        }
        private void gridSamlevare_more_ClickCellButton(object sender, CellEventArgs e)
        {
            // The row is activated and selected first, because DeleteKey_Pressed works on the
            // active row and the BindingSource's Current row.
            if (e.Cell.Row.Index >= 0)
            {
                this.grid.Rows[e.Cell.Row.Index].Activate();
                this.grid.Rows[e.Cell.Row.Index].Selected = true;

                if (e.Cell.Column.Key == "DeleteButton")
                    DeleteKey_Pressed();
            }

        }
        /// <summary>
        /// Runs before a row's edits are committed. A non-empty VareNr that does not exist cancels
        /// the commit, so AfterRowUpdate does not save the row. An existing number is rewritten in
        /// its stored form, and an empty number passes.
        /// </summary>
        private void gridSamlevare_more_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {
            if (this.grid.ActiveRow != null)
            {
                string item_no = this.grid.ActiveRow.Cells["VareNr"].Value.ToString();

                try
                {


                    if (!string.IsNullOrEmpty(item_no))
                    {
                        DataTable dt = new DataTable();

                        using (Landaro.DAL.db_conn db = new Landaro.DAL.db_conn())
                        {
                            dt = Landaro.DAL.db_products_func.get_product_by_no(item_no, _product_active_if_not_active, db.da, db.cn);


                            if (dt.Rows.Count != 0)
                            {

                                // The number from the product row replaces the typed text only
                                // when the two differ, so an unchanged cell is not written again.
                                if (dt.Rows[0]["VareNr"].ToString() != item_no)
                                    item_no = dt.Rows[0]["VareNr"].ToString();



                                if (this.grid.ActiveRow.Cells["VareNr"].Value.ToString() != item_no)
                                    this.grid.ActiveRow.Cells["VareNr"].Value = item_no;


                                decimal _quantity;

                                _quantity = 0.00M;

                            }
                            else
                            {

                                MessageBoxLandaro.Show("Fejl!", "Varenummer findes ikke!",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                // Cancelling keeps the row in edit state, and the error message
                                // stays on screen.
                                e.Cancel = true;
                            }
                        }



                    }
                }
                catch (Exception ex2)
                { Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                    "InvenJourEntries.cs gridFakLin_BeforeRowUpdate (#Vare)", ex2, "gridvarenr: " + item_no); }

            }



        }
        private void gridSamlevare_more_BeforeRowActivate(object sender, RowEventArgs e)
        {

            // Add rows and template add rows trigger set_last_row_values, which starts by
            // discarding uncommitted table changes.
            if (e.Row.IsAddRow || e.Row.IsTemplateAddRow || e.Row.IsUnmodifiedTemplateAddRow)
            {
                this.set_last_row_values(false, false);
            }

        }
        private void gridSamlevare_more_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {

            if (this.grid.ActiveCell != null)
                this.Validate_InvoiceCell(grid.ActiveCell);

        }
        /// <summary>
        /// Hides every column and then shows the line columns in a fixed order with captions,
        /// widths and edit rights. It adds the delete and drag button columns only once, and sorts
        /// the rows by the hidden LinieNr.
        /// </summary>
        private void gridSamlevare_more_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

            UltraGridLayout layout = e.Layout;
            int pos = 0;

            this.grid.DisplayLayout.CaptionVisible = DefaultableBoolean.False;





            this.grid.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.grid.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;


            //set grid key actions
            this.grid.DisplayLayout.TabNavigation = TabNavigation.NextCell;

            UltraGridBand band = layout.Bands[0];
            // Each column starts hidden, with sorting by header click turned off and GridFilter's
            // default applied. Only the columns configured below become visible.
            for (short i = 0; i <= (short)(band.Columns.Count - 1); i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
                band.Columns[i].SortIndicator = SortIndicator.Disabled;
            }
            // The Exists checks keep repeated layout runs from adding the button columns twice,
            // for example after get_data rebinds the grid.
            if (!band.Columns.Exists("DeleteButton"))
            {
                //add delete button on grid
                UltraGridColumn delCol = band.Columns.Add("DeleteButton");
                delCol.Width = 20;
                delCol.Header.Caption = "";
                delCol.CellAppearance.Image = Landaro.Vare.Properties.Resources.DeleteRed;
                delCol.CellButtonAppearance.ImageBackground = Landaro.Vare.Properties.Resources.DeleteRed;
                delCol.Style = ColumnStyle.Button;
            }

            if (!band.Columns.Exists("DragButton"))
            {
                //add drag button on grid
                UltraGridColumn dragcol = band.Columns.Add("DragButton");
                dragcol.Width = 20;
                dragcol.Header.Caption = "";
                // Clicking the drag cell selects the whole row, which is what SelectionDrag needs
                // to start a move.
                dragcol.CellClickAction = CellClickAction.RowSelect;
                dragcol.CellAppearance.Image = Landaro.Vare.Properties.Resources.Move_16bit;
            }
            // pos is 1 for VareNr and rises by one for each column after it: Navn 2, Antal 3,
            // StdKost 4, StdSalg 5, Enhed 6, Navn_prefix 7 and LinieNr 8.
            pos++;

            band.Columns["VareNr"].Header.Caption = "Varenummer";
            band.Columns["VareNr"].Width = 150;
            band.Columns["VareNr"].Header.VisiblePosition = pos;
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["VareNr"].ValueList = null;
            band.Columns["VareNr"].SortIndicator = SortIndicator.Disabled;
            band.Columns["VareNr"].CellActivation = Activation.AllowEdit;
            // Longer input is cut off by the grid at 20 characters; Enhed allows 50 characters and
            // Navn_prefix 5.
            band.Columns["VareNr"].MaxLength = 20;

            pos++;
            band.Columns["Navn"].Header.Caption = "Tekst";
            band.Columns["Navn"].Width = 250;
            band.Columns["Navn"].Header.VisiblePosition = pos;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Navn"].CellAppearance.TextVAlign = VAlign.Middle;
            band.Columns["Navn"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["Navn"].CellActivation = Activation.AllowEdit;
            
            pos++;
            band.Columns["Antal"].Header.Caption = "Antal";
            band.Columns["Antal"].Width = 100;
            band.Columns["Antal"].Header.VisiblePosition = pos;
            band.Columns["Antal"].Hidden = false;
            // Antal, StdKost and StdSalg all get their number format from
            // GridValues.amount_decimal_column.
            GridValues.amount_decimal_column(band.Columns["Antal"], false);
            band.Columns["Antal"].SortIndicator = SortIndicator.Disabled;
            band.Columns["Antal"].CellActivation = Activation.AllowEdit;

            pos++;
            band.Columns["StdKost"].Header.Caption = "Kostpris";
            band.Columns["StdKost"].Width = 100;
            band.Columns["StdKost"].Header.VisiblePosition = pos;
            band.Columns["StdKost"].Hidden = false;
            band.Columns["StdKost"].TabStop = true;
            GridValues.amount_decimal_column(band.Columns["StdKost"], false);
            band.Columns["StdKost"].SortIndicator = SortIndicator.Disabled;
            band.Columns["StdKost"].CellActivation = Activation.AllowEdit;

            pos++;
            band.Columns["StdSalg"].Header.Caption = "Salgspris";
            band.Columns["StdSalg"].Width = 100;
            band.Columns["StdSalg"].Header.VisiblePosition = pos;
            band.Columns["StdSalg"].Hidden = false;
            band.Columns["StdSalg"].TabStop = true;
            GridValues.amount_decimal_column(band.Columns["StdSalg"], false);
            band.Columns["StdSalg"].SortIndicator = SortIndicator.Disabled;
            band.Columns["StdSalg"].CellActivation = Activation.AllowEdit;

            pos++;
            band.Columns["Enhed"].Header.Caption = "Enhed";
            band.Columns["Enhed"].Width = 80;
            band.Columns["Enhed"].Header.VisiblePosition = pos;
            band.Columns["Enhed"].Hidden = false;
            band.Columns["Enhed"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Enhed"].ValueList = null;
            band.Columns["Enhed"].SortIndicator = SortIndicator.Disabled;
            band.Columns["Enhed"].CellActivation = Activation.AllowEdit;
            band.Columns["Enhed"].MaxLength = 50;

            pos++;
            band.Columns["Navn_prefix"].Header.Caption = "Prefix";
            band.Columns["Navn_prefix"].Width = 80;
            band.Columns["Navn_prefix"].Header.VisiblePosition = pos;
            band.Columns["Navn_prefix"].Hidden = false;
            band.Columns["Navn_prefix"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Navn_prefix"].ValueList = null;
            band.Columns["Navn_prefix"].SortIndicator = SortIndicator.Disabled;
            band.Columns["Navn_prefix"].CellActivation = Activation.AllowEdit;
            band.Columns["Navn_prefix"].MaxLength = 5;

            band.Columns["DeleteButton"].SortIndicator = SortIndicator.Disabled;
            band.Columns["DeleteButton"].TabStop = false;

            band.Columns["DragButton"].SortIndicator = SortIndicator.Disabled;
            band.Columns["DragButton"].TabStop = false;



            pos++;
            band.Columns["LinieNr"].Header.Caption = "LinieNr";
            band.Columns["LinieNr"].Width = 120;
            band.Columns["LinieNr"].Header.VisiblePosition = pos;
            // LinieNr stays hidden, but its ascending sort keeps the rows in line-number order.
            // InsertNewRowIntoGrid and the renumbering code depend on that order.
            band.Columns["LinieNr"].Hidden = true;
            band.Columns["LinieNr"].TabStop = false;
            band.Columns["LinieNr"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["LinieNr"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["LinieNr"].SortIndicator = SortIndicator.Ascending;


            // Only one row can be selected at a time, and the Delete key and drag and drop rely on
            // that.
            layout.Override.SelectTypeRow = SelectType.Single;
            global::Landaro.Functions.ultragrid.set_grid_override_settings(grid, true, true, true, false, 
                AutoFitStyle.ExtendLastColumn, CellClickAction.EditAndSelectText); 

        }

        /// <summary>
        /// Saves the committed row through DoInsertUpdateCancel with the save action, the
        /// BindingSource, the DataSet, the table name and the key column name. The result is stored
        /// in _currentrecord.
        /// </summary>
        private void gridSamlevare_more_AfterRowUpdate(object sender, RowEventArgs e)
        {
            string wizString = "";

            UltraGridRow ur = this.grid.ActiveRow;
            wizString = "";

            wizString = ur.Cells["VareNr"].Value.ToString();

            DataRow current = ((DataRowView)this._bs_inven_pick_list_more.Current).Row;
            int rindex = this._ds_inven_pick_list_more.Tables[this.lines_tbl_name].Rows.IndexOf(current);
            int curr_rowIndex = this._bs_inven_pick_list_more.Position;
            bool _has_changed_modified = this._ds_inven_pick_list_more.HasChanges(DataRowState.Modified);
            bool _has_changed_added = this._ds_inven_pick_list_more.HasChanges(DataRowState.Added);

            this._currentrecord = DbFunctionsAll.DoInsertUpdateCancel("save", this._bs_inven_pick_list_more,
                this._ds_inven_pick_list_more,
                this.lines_tbl_name, 1, true, "Id");
        }

        #endregion




        #region Other Functions and Events
        /// <summary>
        /// Switches between a generated group line and lines typed by hand. Choosing 1 on an empty
        /// grid inserts the group line directly, while choosing it with lines present asks first
        /// and deletes them. Choosing any other value asks first, deletes the lines and re-enables
        /// the grid. Every path ends in get_data, which reloads the stored state and resets the
        /// radio.
        /// </summary>
        private void rb_Is_item_group_ValueChanged(object sender, EventArgs e)
        {
            if (this.rb_Is_item_group.Value != null)
            {
                int _new_value = 0;
                int.TryParse(this.rb_Is_item_group.Value.ToString(), out _new_value);

                if (_new_value == 1)
                {
                    // With no lines there is nothing to delete, so the group line is inserted
                    // without asking.
                    if (this.grid.Rows.Count == 0)
                    {
                        _is_item_from_group = 1;
                        this.gridSamlevare_more.Enabled = false;

                        this._mps_Inven_Pick_List_Mores_List = new List<mps_class.mps_inven_pick_list_more>();

                        

                        // The single generated line: LinieNr 1, Antal 1, zero prices, no VareNr
                        // and is_item_from_group 1. Its id is 0, so the database supplies the real
                        // key.
                        mps_class.mps_inven_pick_list_more _localrecord = new mps_class.mps_inven_pick_list_more();

                        _localrecord.LinieNr = 1;
                        _localrecord.is_item_from_group = _is_item_from_group;
                        _localrecord.Antal = 1.00M;
                        _localrecord.Company = GlobalVar.ActiveId;
                        _localrecord.Enhed = "";
                        // For group id 12 named Skruer, the Navn becomes "Varegruppe: 12
                        // (Skruer)"; a missing group shows id 0 and the not-found text.
                        _localrecord.Navn = "Varegruppe: " + this._varen_part_group_id.ToString() + " (" + _vare_item_group_name +")";
                        _localrecord.Navn_prefix = "";
                        _localrecord.StdKost = 0.00M;
                        _localrecord.SamleVareNr = this._varenr_head;
                        _localrecord.SamleVareNr_more = this._varenr_head_samle;
                        _localrecord.VareNr = "";
                        _localrecord.StdSalg = 0.00M;
                        
                        _localrecord.id = 0;

                        this._mps_Inven_Pick_List_Mores_List.Add(_localrecord);


                        DataTable _dt_temp = new DataTable();


                        // Clone copies the columns of the loaded table without its rows, so the
                        // converter fills a table with the same schema.
                        _dt_temp = _dt_inven_pick_list_more.Clone();


                        _dt_temp = list_converter.convert_list_to_datatable_insert<mps_class.mps_inven_pick_list_more>(this._mps_Inven_Pick_List_Mores_List,
                            _dt_temp);

                        _dt_temp.AcceptChanges();




                        if (_dt_temp.Rows.Count > 0)
                        {
                            try
                            {
                                // The inserts run inside the tracked transaction and are committed
                                // together. Any exception shows a message and rolls the tracking
                                // back.
                                Landaro.BusinessLogic.BookingFuncs.StartTracking();


                                for (int i = 0; i <= _dt_temp.Rows.Count - 1; ++i)
                                {
                                    int result = DbFunctionsAll.DoInsertTA(_dt_temp, i, 1, true, GlobalVar.sqlTransactiontrackingConnection, 
                                        GlobalVar.Transaction);
                                }

                                Landaro.BusinessLogic.BookingFuncs.CommitTransAction();
                            }
                            catch
                            {
                                MessageBoxLandaroUtil.Show("Information", "Fejl gemme stykliste i database",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                Landaro.BusinessLogic.BookingFuncs.RollBackTracking();
                            }
                        }

                        // Reloading reads is_item_from_group from the first stored row, so after a
                        // successful insert the radio shows 1 and the grid stays disabled.
                        this.get_data();
                    }
                    else if (this.grid.Rows.Count > 0)
                    {
                        // Existing lines are deleted only after this confirmation; answering No
                        // just reloads, which puts the radio back to the stored mode.
                        if (MessageBoxLandaroUtil.Show("Information", "De linjer som er valgt slettes\n\nEr du sikker på de vil lave om til at hente på varegruppe?",
                     MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            _is_item_from_group = 1;
                            this.gridSamlevare_more.Enabled = false;

                            // Each row of the loaded table is passed to DoDelete by index before
                            // the group line is inserted.
                            for (int i = 0; i <= this._ds_inven_pick_list_more.Tables[this.lines_tbl_name].Rows.Count - 1; ++i)
                            {
                                int result = DbFunctionsAll.DoDelete(this._ds_inven_pick_list_more.Tables[this.lines_tbl_name], i, "Id");
                            }

                            this.gridSamlevare_more.Enabled = false;

                            this._mps_Inven_Pick_List_Mores_List = new List<mps_class.mps_inven_pick_list_more>();



                            mps_class.mps_inven_pick_list_more _localrecord = new mps_class.mps_inven_pick_list_more();

                            _localrecord.LinieNr = 1;
                            _localrecord.is_item_from_group = _is_item_from_group;
                            _localrecord.Antal = 1.00M;
                            _localrecord.Company = GlobalVar.ActiveId;
                            _localrecord.Enhed = "";
                            _localrecord.Navn = "Varegruppe: " + this._varen_part_group_id.ToString() + " (" + _vare_item_group_name + ")";
                            _localrecord.Navn_prefix = "";
                            _localrecord.StdKost = 0.00M;
                            _localrecord.SamleVareNr = this._varenr_head;
                            _localrecord.SamleVareNr_more = this._varenr_head_samle;
                            _localrecord.VareNr = "";
                            _localrecord.StdSalg = 0.00M;

                            _localrecord.id = 0;

                            this._mps_Inven_Pick_List_Mores_List.Add(_localrecord);


                            DataTable _dt_temp = new DataTable();


                            _dt_temp = _dt_inven_pick_list_more.Clone();


                            _dt_temp = list_converter.convert_list_to_datatable_insert<mps_class.mps_inven_pick_list_more>(this._mps_Inven_Pick_List_Mores_List,
                                _dt_temp);

                            _dt_temp.AcceptChanges();


                            if (_dt_temp.Rows.Count > 0)
                            {
                                try
                                {
                                    Landaro.BusinessLogic.BookingFuncs.StartTracking();


                                    for (int i = 0; i <= _dt_temp.Rows.Count - 1; ++i)
                                    {
                                        int result = DbFunctionsAll.DoInsertTA(_dt_temp, i, 1, true, GlobalVar.sqlTransactiontrackingConnection,
                                            GlobalVar.Transaction);
                                    }

                                    Landaro.BusinessLogic.BookingFuncs.CommitTransAction();
                                }
                                catch
                                {
                                    MessageBoxLandaroUtil.Show("Information", "Fejl gemme stykliste i database",
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    Landaro.BusinessLogic.BookingFuncs.RollBackTracking();
                                }
                            }

                            this.get_data();
                        }
                        else
                        {
                            this.get_data();
                        }
                    }
                    

                    

                }
                else
                {

                        // Leaving group mode also asks first. Answering Yes deletes every stored
                        // line, including the generated group line, so the user starts from an
                        // empty grid.
                        if (MessageBoxLandaroUtil.Show("Information", "Hvis du gør dette, skal der indtastes linjer manuelt til den variabele stykliste" +
                            "\n\nEr du sikker på de vil ændre dette?",
                     MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            for (int i = 0; i <= this._ds_inven_pick_list_more.Tables[this.lines_tbl_name].Rows.Count - 1; ++i)
                            {
                                int result = DbFunctionsAll.DoDelete(this._ds_inven_pick_list_more.Tables[this.lines_tbl_name], i, "Id");
                            }

                            // The mode field is set to 0 before reloading, because an empty table
                            // leaves the field unchanged in get_data.
                            _is_item_from_group = 0;
                            this.gridSamlevare_more.Enabled = true;
                            get_data();
                        }
                        else
                        {
                            // Answering No reloads without deleting, and the radio goes back to
                            // the value of the first stored row.
                            get_data();
                        }

                }

            }
        }
        #endregion


    }
}
