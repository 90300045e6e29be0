/*
 * Loads and unloads one annex record ("bilag") in the MPS table form, and reloads the form.
 * IndlaesBilag opens the active list row for editing after checking its lock state. UdLaesBilag
 * clears the lock on the head row, writes it to the database, copies it back into the list and
 * returns the form to list mode. refresh_form reloads both head and list data. All three share
 * form state: _ds_head, whose row 0 is the open head; _ds_heads_list, the list behind
 * grid_mps_table_list; _head_table_name; and _is_archive, which chooses between lock data read
 * live from the database and lock data stored in the row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Landaro.Utilities;
using MenuToolLib;
using ToolLib;
using Landaro.DAL;
using static Landaro.Utilities.Enities.mps_class;
using Infragistics.Win.UltraWinExplorerBar;

namespace Landaro.Produktion
{
    public partial class mps_table_form : Form
    {
        #region IndlaesBilag
        /// <summary>
        /// Opens the active list row for editing. The row is fetched, the detail grid is made
        /// editable, and then the lock state decides whether IndlaesBilag_func loads it or an error
        /// is shown and the form returns to the first tab.
        /// </summary>
        private void IndlaesBilag(SqlDataAdapter da, SqlConnection cn)
        {
            try
            {
                // Nothing happens unless a list row is active.
                if (this.grid_mps_table_list.ActiveRow != null && this.grid_mps_table_list.ActiveRow.Index >= 0)
                {
                    int id = 0;
                    // If the id cell does not parse, TryParse leaves id at 0, so the fetch below
                    // is skipped.
                    Int32.TryParse(this.grid_mps_table_list.ActiveRow.Cells["id"].Value.ToString(), out id);

                    if (id > 0)
                    {
                        // Only positive ids reach get_date_one; the reads of _ds_head below run
                        // either way.
                        get_date_one(id, da);
                    }

                    this.gridLines.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
                    this.gridLines.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
                    this.gridLines.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
                    this.gridLines.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
                    // FireInitializeRow re-runs row initialization so existing rows pick up the
                    // edit, delete and add-new settings set just above.
                    this.gridLines.Rows.Refresh(Infragistics.Win.UltraWinGrid.RefreshRow.FireInitializeRow);

                    int p_id = 0;
                    // Reads row 0 of the head table; if that table has no rows this throws and the
                    // outer catch logs it.
                    Int32.TryParse(_ds_head.Tables[_head_table_name].Rows[0]["id"].ToString(), out p_id);
                    int annex_no = 0;
                    Int32.TryParse(_ds_head.Tables[_head_table_name].Rows[0]["annex_no"].ToString(), out annex_no);
                    string locked_by = "";
                    bool locked = false;

                    // Live data asks the database on cn for the lock flag and holder; archive data
                    // takes both from the head row instead.
                    if (_is_archive == false)
                        locked = db_mps_func.check_closed_bilag_WOC(_head_table_name,
                            p_id, out locked_by, cn);

                    if (this._is_archive == true)
                    {
                        locked_by = _ds_head.Tables[_head_table_name].Rows[0]["locked_by"].ToString();
                        locked = false;
                        // A DBNull lock value leaves locked false; otherwise "True" or "False" is
                        // parsed.
                        if (_ds_head.Tables[_head_table_name].Rows[0]["locked"] != System.DBNull.Value)
                            Boolean.TryParse(_ds_head.Tables[_head_table_name].Rows[0]["locked"].ToString(), out locked);
                        // Both halves require !locked, so an archive row loads whenever it is not
                        // locked, whatever locked_by holds.
                        if ((locked_by == "" && !locked) || (locked_by != "" && !locked))
                            IndlaesBilag_func(p_id, annex_no, da);
                        else
                        {
                            // Efterlad form
                            MessageBoxLandaroUtil.Show("Låsning",
                                "Bilaget er låst af " + locked_by + "!\n" +
                                "Du kan ikke indlæse det, før det bliver frigivet/udlæst!" +
                                "\n\n" +
                                "Hvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);

                            // Switches to the first tab only when another tab is selected.
                            if (this.mcTab.SelectedTab.Index != 0)
                            {
                                this.mcTab.SelectedTab = this.mcTab.Tabs[0];
                                this.mcTab.ActiveTab = this.mcTab.Tabs[0];
                            }
                        }
                    }

                    if (this._is_archive == false)
                    {
                        // For live data, loading happens only when the check reports locked. With
                        // an empty holder the row loads directly; a holder equal to the current
                        // user also needs a matching open form; any other holder is refused.
                        if (locked && locked_by == "")
                        {
                            IndlaesBilag_func(p_id, annex_no, da);

                            try
                            {
                                // Leaves edit mode after loading; any exception from the grid
                                // action is ignored so the load still counts.
                                this.gridLines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                            }
                            catch { }
                        }
                        else if (locked == true && locked_by != "")
                        {
                            // Holders are compared with GlobalVar._CurrentUser by exact,
                            // case-sensitive string equality.
                            if (locked_by != GlobalVar._CurrentUser)
                            {
                                MessageBoxLandaroUtil.Show("Låsning",
                                        "Bilaget er låst af " + locked_by + "!\n" +
                                        "Du kan ikke indlæse det, før det bliver frigivet/udlæst!" +
                                        "\n\n" +
                                        "Hvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                                if (this.mcTab.SelectedTab.Index != 0)
                                {
                                    this.mcTab.SelectedTab = this.mcTab.Tabs[0];
                                    this.mcTab.ActiveTab = this.mcTab.Tabs[0];
                                }
                            }
                            else if (locked_by == GlobalVar._CurrentUser)
                            {
                                string form_name = this.Text;
                                string what_form = form_name + " - Bilagnr. " + annex_no;

                                // Looks for an open form by this form's own Text. The current
                                // user's own lock allows loading only when this returns a form;
                                // otherwise the same refusal as for another holder is shown.
                                Form f = Landaro.Utilities.form_tools.DoFormExist(form_name);

                                if (locked && f != null)
                                {
                                    IndlaesBilag_func(p_id, annex_no, da);

                                    try
                                    {
                                        this.gridLines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                                    }
                                    catch { }
                                }
                                else
                                {
                                    MessageBoxLandaroUtil.Show("Låsning",
                                        "Bilaget er låst af " + locked_by + "!\n" +
                                        "Du kan ikke indlæse det, før det bliver frigivet/udlæst!" +
                                        "\n\n" +
                                        "Hvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                                    if (this.mcTab.SelectedTab.Index != 0)
                                    {
                                        this.mcTab.SelectedTab = this.mcTab.Tabs[0];
                                        this.mcTab.ActiveTab = this.mcTab.Tabs[0];
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception anywhere in the load is logged under a tag built from
                // DateTime.Now.ToString(), with "/" and spaces turned into "_" and colons removed,
                // so the tag's shape follows the current culture.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                "mps_table_form.cs IndlaesBilag (#FULL)", ex, "");
            }
        }
        #endregion IndlaesBilag

        #region UdLaesBilag
        /// <summary>
        /// Closes the open annex and returns the form to list mode. It returns false whenever a
        /// list row is active and all the work is done, and true only when there is no active row
        /// and nothing is touched. The Validate parameter is not read here.
        /// </summary>
        private bool UdLaesBilag(bool Validate,
            SqlDataAdapter da, SqlConnection cn)
        {
            bool udlaes = true;

            // Check Active Row not null
            if (this.grid_mps_table_list.ActiveRow != null)
            {
                // From here the method always returns false.
                udlaes = false;

                // Fokus g√-r til "tab" kontrollen, for at grid og evt. andre kontroller kan overf√re data til dataset
                this.mcTab.Focus();

                // G√r til den valgte "gr√¶s" fra "grid listen
                DataRow r = ((DataRowView)_bs_heads_list.Current).Row;
                // pos is the index of the binding source's current row within the list table; the
                // id, the annex number and the later copy-back all use it.
                int pos = _ds_heads_list.Tables[_head_table_name].Rows.IndexOf(r);
                int id = 0;
                Int32.TryParse(_ds_heads_list.Tables[_head_table_name].Rows[pos]["id"].ToString(), out id);

                int annex_no = 0;
                Int32.TryParse(_ds_heads_list.Tables[_head_table_name].Rows[pos]["annex_no"].ToString(), out annex_no);

                #region Update Head
                // Opdatere kun h√¶derne, da det er hovedet der skal l√•ses
                #region Make list
                _head_list = list_converter.make_mps_table_list_from_table(
                    _ds_head.Tables[_head_table_name]);
                #endregion

                #region Update Head In Database
                bool head_changed = true;

                // head_changed is set to true just above, so every live close writes to the
                // database; archive closes skip the write and the copy-back.
                if (head_changed && this._is_archive == false)
                {
                    #region Unlock
                    // Here we make sure that we update DB
                    _ds_head.Tables[_head_table_name].Rows[0]["locked"] = false;
                    // The lock fields are cleared in both the DataRow and the mirrored
                    // _head_list[0], so whichever copy is written back carries the cleared lock
                    // and the new m_date and m_by.
                    _ds_head.Tables[_head_table_name].Rows[0]["locked_by"] = "";
                    _ds_head.Tables[_head_table_name].Rows[0]["m_date"] = System.DateTime.Now;
                    _ds_head.Tables[_head_table_name].Rows[0]["m_by"] = GlobalVar._CurrentMedarbejderId;

                    _head_list[0].locked = false;
                    _head_list[0].locked_by = "";
                    _head_list[0].m_date = System.DateTime.Now;
                    _head_list[0].m_by = GlobalVar._CurrentMedarbejderId;
                    #endregion

                    int changed = -1;

                    // The bool from update_datatable_from_mps_table_head_list only chooses the key
                    // column name, "id" or "Id", passed to DoUpdate_WOC; both calls use the same
                    // row arguments 0 and 1.
                    if (list_converter.update_datatable_from_mps_table_head_list<mps_table>(
                            _head_list,
                            _ds_head,
                            _head_table_name, 0))
                    { 
                        changed = DbFunctionsAll.DoUpdate_WOC(_ds_head.Tables[_head_table_name], 0,1, true, "id", cn); 
                    }
                    else
                        changed = DbFunctionsAll.DoUpdate_WOC(_ds_head.Tables[_head_table_name], 0, 1, true, "Id", cn); 

                    #endregion

                    #region Update Row In 'Bills' List
                    // Copies every column except id from the edited head row into list row pos, so
                    // the grid shows the cleared lock without a re-query. Each list column name
                    // must also exist in the head table, or the indexer throws.
                    foreach (DataColumn cl in _ds_heads_list.Tables[_head_table_name].Columns)
                    {
                        // Do not update 'id' column
                        if (cl.ColumnName != "id")
                            _ds_heads_list.Tables[_head_table_name].Rows[pos][cl.ColumnName]
                                = _ds_head.Tables[_head_table_name].Rows[0][cl.ColumnName];
                    }
                    #endregion
                }
                #endregion

                #region Rebind list
                // Rebinds the grid to the updated list table.
                if (head_changed)
                    binding_head_table_list();
                #endregion

                // Switch back to 'list' mode
                this.Tag = tools.UnikFormStamp().ToString();

                // Show correct toolbar-menu
                if (this._is_archive == false)
                {
                    // Passes two pipe-separated groups of tool keys. With rows present, the first
                    // group includes load, search, delete-line and documents; an empty list leaves
                    // only add, refresh and exit in the first group.
                    if (this.grid_mps_table_list.Rows.Count > 0)
                        MenuClass.ToolbarManagerEnableDisable(
                            "add|indlæs|refresh|search|exitform|delline|documents", "udlæs|book|print draft|ordreflow|showposter|batch_serie_no",
                            this.ultraToolbarsManager1);
                    else
                        MenuClass.ToolbarManagerEnableDisable(
                            "add|refresh|exitform", "udlæs|book|print draft|ordreflow|showposter|indlæs|delline|documents|search|batch_serie_no",
                            this.ultraToolbarsManager1);
                }
                else
                {
                    // Archive mode never puts add, book or delete-line in the first group.
                    if (this.grid_mps_table_list.Rows.Count > 0)
                        MenuClass.ToolbarManagerEnableDisable(
                            "indlæs|refresh|search|exitform|documents", "add|udlæs|book|print draft|ordreflow|showposter|delline|batch_serie_no",
                            this.ultraToolbarsManager1);
                    else
                        MenuClass.ToolbarManagerEnableDisable(
                            "refresh|exitform", "add|udlæs|book|print draft|ordreflow|showposter|indlæs|delline|documents|search|batch_serie_no",
                            this.ultraToolbarsManager1);
                }


                // setcontrols(false) runs for both archive and live closes, after the toolbar is
                // set.
                setcontrols(false);

                // Set active tab to first tab
                {
                    if (this.mcTab.SelectedTab.Index != 0)
                    {
                        this.mcTab.SelectedTab = this.mcTab.Tabs[0];
                        this.mcTab.ActiveTab = this.mcTab.Tabs[0];
                    }
                }
                // Tab 1 is disabled after every close, so the detail tab cannot be reached until
                // the next load.
                this.mcTab.Tabs[0].Enabled = true;
                this.mcTab.Tabs[1].Enabled = false;

                // Resets the cost price total shown for the closed annex to 0.00.
                tb_cost_price_total.Value = 0.00M;

                // Put focus on grid keep cursor moving around in active grid
                this.grid_mps_table_list.Focus();
            }

            return udlaes;
        }
        #endregion UdLaesBilag

        #region refresh_form
        /// <summary>
        /// Reloads head data through get_data, then the list through get_data_list.
        /// </summary>
        private void refresh_form(SqlDataAdapter da)
        {
            // The active row's ListIndex is passed only when exactly one row is selected;
            // otherwise -1 is passed instead.
            if (this.grid_mps_table_list.ActiveRow != null && this.grid_mps_table_list.Selected.Rows.Count == 1)
            {
                get_data(da);
                get_data_list(this.grid_mps_table_list.ActiveRow.ListIndex, da);
            }
            else
            {
                get_data(da);
                get_data_list(-1, da);
            }
        }
        #endregion refresh_form
    }
}
