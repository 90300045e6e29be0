/*
 * Loads everything the product panels show for the product in the grid's active row. The product
 * number is read from that row and used for queries through the passed adapter: the product, its
 * variants, pick lists, sales prices, assembly lines and inventory transactions. The results go
 * into form-level fields shared with the rest of the partial class, and the main tables are joined
 * in one DataSet by relations. Binding sources are rebuilt from that set before BindingForm,
 * load_notes and Set_inventory_controls run. Supplier fields and last movement dates are filled
 * last, and any exception is logged and shown instead of thrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Utilities.Enities;
using Landaro.Parameters;
using Landaro.Functions;
using Landaro.BusinessLogic;
using static Landaro.Utilities.Enities.inven_class;
using Landaro.Utilities.table_entries;
using ToolLib;
using Z.BulkOperations;
using MenuToolLib;
using Microsoft.VisualBasic;
using Infragistics.Win;
using Landaro.ThirdParty;
using Landaro.Reports;
namespace Landaro.Vare
{
    public partial class FormProductCatalog : Form
    {
        private void GetDetail(int _rowNo, SqlDataAdapter da)
        {
            try
            {
                if (gridVare_new.ActiveRow == null)
                {
                    // There was no active or selected row, so make the FirstRow active
                    gridVare_new.ActiveRow = gridVare_new.ActiveRowScrollRegion.FirstRow;
                }
                // An empty list has no row, and an active row with Index -1 is not a data row, so
                // nothing is loaded and the panels keep their earlier contents.
                if (gridVare_new.ActiveRow != null && !(gridVare_new.ActiveRow.Index == -1))
                {
                    // A fresh set of tables, sets and binding sources is made on every call. A
                    // DataTable can belong to only one DataSet, so the Tables.Add calls further
                    // down would throw if the previous product's sets were reused.
                    _dtnotes = new DataTable();
                    _dsnotes = new DataSet();
                    _bsnotes = new BindingSource();

                    _dsvare = new DataSet();
                    _bsVare = new BindingSource();

                    _bsVarePrisSalgPrisKoder = new BindingSource();
                    _bsSamleVare = new BindingSource();
                    _bs_InvenTransactions = new BindingSource();

                    // These grids and the combo are detached before their sources are replaced, so
                    // none of them stays bound to the previous product's data while it is rebuilt.
                    gridVareSalgPrisKode.DataSource = null;
                    grid_VareSalgPrisKode.DataSource = null;
                    gridSamlevare.DataSource = null;
                    grid_InvenTransactions.DataSource = null;
                    cb_item_statistics.DataSource = null;

                    _ds_VarePrisSalgPrisKoder = new DataSet();
                    _bs_VarePrisSalgPrisKoder = new BindingSource();

                    string colVareNr = gridVare_new.ActiveRow.Cells["VareNr"].Value.ToString();
                    UltraGridRow ActiveRow = gridVare_new.Rows[gridVare_new.ActiveRow.Index];
                    UltraGridColumn VareCol = gridVare_new.DisplayLayout.Bands[0].Columns["VareNr"];
                    _dtvare = db_products_func.get_product_by_product_no(colVareNr, false, active_status.both, da);

                    if (_dtvare.Rows.Count > 0)
                    {
                        int _vare_gruppe_no = -1;
                        // The group stays -1 when Gruppe is DBNull. When Gruppe holds text that
                        // does not parse, TryParse sets it to 0. Only statistics entries whose
                        // group_no equals this value are offered.
                        if (_dtvare.Rows[0]["Gruppe"] != DBNull.Value) int.TryParse(_dtvare.Rows[0]["Gruppe"].ToString(), out _vare_gruppe_no);
                        varegrp_Item_Statistics_Combo_list = new List<varegrp_item_statistics_combo>();
                        varegrp_Item_Statistics_Combo_list = varegrp_Item_Statistics_Combo_list_all.Where(x => x.group_no.Equals(_vare_gruppe_no)).ToList();

                        if (varegrp_Item_Statistics_Combo_list.Count() > 0)
                        {

                            cb_item_statistics.DataSource = varegrp_Item_Statistics_Combo_list;
                            cb_item_statistics.DisplayMember = "name";
                            cb_item_statistics.ValueMember = "item_statistics_id";
                        }
                        else
                        {
                            cb_item_statistics.DataSource = varegrp_Item_Statistics_Combo_list;
                            cb_item_statistics.DisplayMember = "name";
                            cb_item_statistics.ValueMember = "item_statistics_id";
                        }



                    }
                    else
                    {
                        varegrp_Item_Statistics_Combo_list = new List<varegrp_item_statistics_combo>();
                        // When no product row is found, the combo is filled with the entries of
                        // group 0.
                        varegrp_Item_Statistics_Combo_list = varegrp_Item_Statistics_Combo_list_all.Where(x => x.group_no.Equals(0)).ToList();
                        cb_item_statistics.DataSource = varegrp_Item_Statistics_Combo_list;
                        cb_item_statistics.DisplayMember = "name";
                        cb_item_statistics.ValueMember = "item_statistics_id";
                    }
                    _bs_entrie = new BindingSource();
                    item_Entrie_list = new List<Item_Entrie>();
                    if (_dtvare.Rows.Count > 0)
                    {
                        string entrie_id = "";
                        // A DBNull entrie leaves the id as an empty string, and get_entrie is
                        // still called with it. Either way the binding source holds a list with
                        // exactly one entry.
                        if (_dtvare.Rows[0]["entrie"] != DBNull.Value) entrie_id = _dtvare.Rows[0]["entrie"].ToString();
                        Item_Entrie item_entrie = new Item_Entrie();
                        item_entrie = Landaro.Utilities.table_entries.item_entrie.get_entrie(entrie_id);

                        item_Entrie_list = new List<Item_Entrie>();
                        item_Entrie_list.Add(item_entrie);
                        _bs_entrie.DataSource = item_Entrie_list;
                    }
                    else
                    {
                        string entrie_id = "";
                        Item_Entrie item_entrie = new Item_Entrie();
                        item_entrie = Landaro.Utilities.table_entries.item_entrie.get_entrie(entrie_id);
                        item_Entrie_list = new List<Item_Entrie>();
                        item_Entrie_list.Add(item_entrie);
                        _bs_entrie.DataSource = item_Entrie_list;
                    }
                    int _VareType = 0;
                    // A VareType value that does not parse becomes 0 before the cast to
                    // LagerVareTyper.
                    int.TryParse(gridVare_new.ActiveRow.Cells["VareType"].Value.ToString(), out _VareType);
                    LagerVareTyper enumVareType = (LagerVareTyper)_VareType;
                    if (enumVareType == LagerVareTyper.Vare)
                    {
                        _dtVareVarianter = db_products_func.get_product_varianter_by_product_no(colVareNr, ",", da);
                    }
                    else
                    {
                        _dtVareVarianter = _dtvare.Copy();
                        _dtVareVarianter.Clear();
                    }

                    _dtVareVarianter = db_products_func.get_product_varianter_by_product_no(colVareNr, ",", da);
                    gridVarianter.DataSource = _dtVareVarianter;
                    _dtBelongToPickList = db_products_func.get_product_BelongToPickList(colVareNr, da);
                    GridBelongToPickList.DataSource = _dtBelongToPickList;
                    _dtVarePrisSalgPrisKoder = db_price_code_func.get_product_sales_price(colVareNr, da);
                    // The same price query is loaded a second time because this table goes into
                    // its own DataSet. The first copy is added to _dsvare further down, and one
                    // table cannot be in both sets.
                    _dt_VarePrisSalgPrisKoder = db_price_code_func.get_product_sales_price(colVareNr, da);
                    _ds_VarePrisSalgPrisKoder.Tables.Add(_dt_VarePrisSalgPrisKoder);
                    _ds_VarePrisSalgPrisKoder.AcceptChanges();
                    _bs_VarePrisSalgPrisKoder.DataSource = _ds_VarePrisSalgPrisKoder;
                    _bs_VarePrisSalgPrisKoder.DataMember = "VarePrisSalg";
                    _dtSamleVare = db_assemble_product_func.get_all_assemble_products(colVareNr, da);
                    if (_dtSamleVare.Rows.Count > 0)
                    {
                        // Only the first row's LinieNr is checked. If it is DBNull, all rows are
                        // sorted by Id and numbered from 0. For example, rows with Id 7, 3, 5
                        // become 3, 5, 7 with LinieNr 0, 1, 2. Each row is then passed with its
                        // index to DoUpdate.
                        if (_dtSamleVare.Rows[0]["LinieNr"] == DBNull.Value)
                        {
                            DataView dv = new DataView(_dtSamleVare);
                            dv.Sort = "Id ASC";
                            // ToTable returns a new table in the sorted order, which replaces
                            // _dtSamleVare. From here on, the loop's row indexes follow that
                            // order.
                            _dtSamleVare = dv.ToTable();
                            _dtSamleVare.AcceptChanges();


                            _dtSamleVare.AcceptChanges();
                            for (int CountRow = 0; CountRow <= _dtSamleVare.Rows.Count - 1; CountRow++)
                            {
                                _dtSamleVare.Rows[CountRow]["LinieNr"] = CountRow;
                                _dtSamleVare.AcceptChanges();
                                int dummy = ToolLib.DbFunctionsAll.DoUpdate(_dtSamleVare, CountRow);
                            }
                        }
                    }
                    dt_InvenTransactions = db_inven_transactions_func.get_inven_transactions_by_item_no(da, colVareNr);

                    // The relations and DataMember names below look these tables up by their
                    // names: VARE, VarePrisSalg, VareSamle and InvenTransactions. If a loaded
                    // table carries a different name, the lookup yields null and the exception
                    // ends in the catch block.
                    _dsvare.Tables.Add(_dtvare);
                    _dsvare.Tables.Add(_dtVarePrisSalgPrisKoder);
                    _dsvare.Tables.Add(_dtSamleVare);
                    _dsvare.Tables.Add(dt_InvenTransactions);
                    _dsvare.AcceptChanges();

                    _bsVare.DataSource = _dsvare;
                    _bsVare.DataMember = "VARE";

                    // createConstraints is false, so no unique or foreign-key constraint is added.
                    // Price rows without a matching product, or duplicate keys, do not throw.
                    _relVarePrisSalgPrisKoder = new DataRelation("Rel_Vare_Priser", _dsvare.Tables["VARE"].Columns["VareNr"], _dsvare.Tables["VarePrisSalg"].Columns["VareNr"], false);
                    _relVarePrisSalgPrisKoder.Nested = true;
                    _dsvare.Relations.Add(_relVarePrisSalgPrisKoder);

                    // This binding source is bound to the relation through _bsVare rather than to
                    // the table. Its rows follow the current VARE row.
                    _bsVarePrisSalgPrisKoder.DataSource = _bsVare;
                    _bsVarePrisSalgPrisKoder.DataMember = "Rel_Vare_Priser";

                    // Assembly lines are matched to the product on two columns together: Company
                    // plus VareNr on the parent side, and Company plus SamleVareNr on the child
                    // side.
                    DataColumn[] parentcols = { _dsvare.Tables["VARE"].Columns["Company"], _dsvare.Tables["VARE"].Columns["VareNr"] };
                    string ColVareSamleCompany = _dsvare.Tables["VareSamle"].Columns["Company"].ToString();
                    string ColVareSamleSamleVareNr = _dsvare.Tables["VareSamle"].Columns["SamleVareNr"].ToString();

                    DataColumn[] childcols = { _dsvare.Tables["VareSamle"].Columns["Company"], _dsvare.Tables["VareSamle"].Columns["SamleVareNr"] };
                    _relSamleVare = new DataRelation("Rel_Vare_Samlevare", parentcols, childcols, false);
                    _relSamleVare.Nested = true;
                    _dsvare.Relations.Add(_relSamleVare);

                    _bsSamleVare.DataSource = _bsVare;
                    _bsSamleVare.DataMember = "Rel_Vare_Samlevare";
                    _dtSamleVareFail = new DataTable();
                    // Assembly lines are checked only for Samlevare and StyklisteVare types. For
                    // every other type the error grid is hidden.
                    if (enumVareType == LagerVareTyper.Samlevare || enumVareType == LagerVareTyper.StyklisteVare)
                    {
                        _dtSamleVareFail = db_assemble_product_func.get_all_assemble_products_null(colVareNr, da);
                        if (_dtSamleVareFail.Rows.Count > 0)
                        {
                            // The user is told that the assembly/parts list has errors and should
                            // be reviewed on its tab. The rows found are shown in gridSamleIsNot.
                            MessageBoxLandaro.Show("Fejl i styk/samle -liste!", "Denne vare har fejl i styk/samle -listen\nSkift til fanen styk/samle -liste,\nGennemgå og ret styk/samle -liste", MessageBoxButtons.OK, MessageBoxIcon.Error);


                            gridSamleIsNot.DataSource = _dtSamleVareFail;
                            gridSamleIsNot.Visible = true;
                        }
                        else
                        {
                            gridSamleIsNot.DataSource = null;
                            gridSamleIsNot.Visible = false;
                        }
                        // This second check runs only when the first check found nothing. Then at
                        // most one error message is shown per load.
                        if (_dtSamleVareFail.Rows.Count == 0)
                        {
                            _dtSamleVareFail_not_exit = db_assemble_product_func.get_all_assemble_products_also_not_exits(colVareNr, da);
                            if (_dtSamleVareFail_not_exit.Rows.Count > 0)
                            {
                                // Equal counts are taken as no difference, and the error grid is
                                // hidden. Otherwise every row whose VareNr also appears in
                                // _dtSamleVare is removed, and only the rows left over are shown.
                                // For example, A, B, C against A, B leaves C.
                                if (_dtSamleVareFail_not_exit.Rows.Count != _dtSamleVare.Rows.Count)
                                {
                                    // The inner loop walks a copy, so the collection being
                                    // enumerated is never changed. Delete only marks rows loaded
                                    // unchanged as deleted, so rowcount still points at the same
                                    // row until AcceptChanges removes them.
                                    DataTable dt_temp = _dtSamleVareFail_not_exit.Copy();
                                    foreach (DataRow dr in _dtSamleVare.Rows)
                                    {
                                        int rowcount = 0;
                                        foreach (DataRow dr_temp in dt_temp.Rows)
                                        {
                                            if (dr_temp["VareNr"].ToString() == dr["VareNr"].ToString())
                                            {
                                                _dtSamleVareFail_not_exit.Rows[rowcount].Delete();
                                            }
                                            rowcount++;
                                        }
                                    }
                                    _dtSamleVareFail_not_exit.AcceptChanges();
                                    _dtSamleVareFail = _dtSamleVareFail_not_exit.Copy();
                                    MessageBoxLandaro.Show("Fejl i styk/samle -liste!", "Denne vare har fejl i styk/samle -listen\nSkift til fanen styk/samle -liste,\nGennemgå og ret styk/samle -liste", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                    gridSamleIsNot.DataSource = _dtSamleVareFail;
                                    gridSamleIsNot.Visible = true;
                                }
                                else
                                {
                                    gridSamleIsNot.DataSource = null;
                                    gridSamleIsNot.Visible = false;
                                }
                            }
                        }
                    }
                    else
                    {
                        gridSamleIsNot.DataSource = null;
                        gridSamleIsNot.Visible = false;
                    }

                    // Transactions are bound to their table directly, not through a relation, so
                    // they are not filtered by the current product row.
                    _bs_InvenTransactions.DataSource = _dsvare;
                    _bs_InvenTransactions.DataMember = "InvenTransactions";

                    // These three calls run only after every binding source above has been
                    // replaced.
                    BindingForm();
                    load_notes();
                    Set_inventory_controls();

                    string LevNr = gridVare_new.ActiveRow.Cells["LevNr"].Value.ToString();
                    if (LevNr != "")
                    {
                        // _dtKretable acts as a cache. Active creditors are loaded only when it is
                        // empty, and later products reuse it.
                        if (_dtKretable.Rows.Count > 0)
                        {
                            // A single quote in the supplier number is doubled so that the
                            // DataTable.Select filter string stays valid. If no creditor matches,
                            // the supplier fields keep their previous values.
                            DataRow[] drKreditor = _dtKretable.Select("KreditorNr='" + LevNr.Replace("'", "''") + "'");

                            if (drKreditor.Count() > 0)
                            {
                                eLevNavn.Text = drKreditor[0]["Navn"].ToString();
                                eLevAdr1.Text = drKreditor[0]["Adresse1"].ToString();
                                eLevPostNr.Text = drKreditor[0]["PostNr"].ToString();
                                eLevBy.Text = drKreditor[0]["Bynavn"].ToString();
                                eLevKontakt.Text = drKreditor[0]["Kontakt"].ToString();
                                eLevTlf.Text = drKreditor[0]["Telefon"].ToString();
                            }
                        }
                        else if (_dtKretable.Rows.Count == 0)
                        {
                            _dtKretable = db_creditor_func.get_all_creditor(active_status.active, null, da);

                            if (_dtKretable.Rows.Count > 0)
                            {
                                DataRow[] drKreditor = _dtKretable.Select("KreditorNr='" + LevNr.Replace("'", "''") + "'");
                                if (drKreditor.Count() > 0)
                                {
                                    eLevNavn.Text = drKreditor[0]["Navn"].ToString();
                                    eLevAdr1.Text = drKreditor[0]["Adresse1"].ToString();
                                    eLevPostNr.Text = drKreditor[0]["PostNr"].ToString();
                                    eLevBy.Text = drKreditor[0]["Bynavn"].ToString();
                                    eLevKontakt.Text = drKreditor[0]["Kontakt"].ToString();
                                    eLevTlf.Text = drKreditor[0]["Telefon"].ToString();
                                }
                            }
                        }
                    }
                    else
                    {
                        // An empty supplier number clears the creditor number and every supplier
                        // field.
                        cbKreditorNr.Text = "";
                        eLevNavn.Text = "";
                        eLevAdr1.Text = "";
                        eLevPostNr.Text = "";
                        eLevBy.Text = "";
                        eLevKontakt.Text = "";
                        eLevTlf.Text = "";
                    }

                    // Dates before 1753-01-01, the smallest value SQL Server's datetime type
                    // holds, are treated as no movement. The editor is then left empty instead of
                    // showing that date.
                    DateTime _LastSale = db_inven_transactions_func.Get_Last_product_movement(colVareNr, 0, da);
                    if (_LastSale >= new DateTime(1753, 1, 1))
                        eLastSale.Value = _LastSale;
                    else

                        eLastSale.Value = null;

                    // The same rule applies to the date passed back for movement kind 1.
                    DateTime _LastBuy = db_inven_transactions_func.Get_Last_product_movement(colVareNr, 1, da);
                    if (_LastBuy >= new DateTime(1753, 1, 1))
                        eLastBuy.Value = _LastBuy;
                    else
                        eLastBuy.Value = null;
                }
            }
            catch (Exception esqlerr)
            {
                // Every exception from the loads above ends here, and the panels may then be only
                // partly filled. In the log timestamp, slashes, spaces and colons are replaced or
                // removed, so the text depends on the current culture's date format.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "FormProductCatalog.cs GetDetail (¤GetDetail)", esqlerr);
                MessageBox.Show("Fejl i load: " + esqlerr.Message);
            }
        }
    }
}
