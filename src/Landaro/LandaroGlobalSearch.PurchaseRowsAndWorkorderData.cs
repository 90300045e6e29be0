/*
 * Opens purchase rows from the global search in a PurchaseOrder window, restyles the active
 * purchase row, and loads workorder search results. On double click, the supplier number and
 * voucher number are read from the active row. A PurchaseOrder MDI child then opens, and its form
 * type, caption and archive flag depend on two things: the LicenseUtils.PurchaseOrderflow flag and
 * whether the row's OrdreStatus_id equals the bogført status. GetDataWorkorder combines header and
 * line queries into one table and keeps one row per BilagsNr. It then binds that table through one
 * BindingSource to GridWorkOrder and three text boxes.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Landaro
{
    public partial class LandaroGlobalSearch : Form
    {
        #region Function WorkOrder
        /// <summary>
        /// Nothing opens unless there is an active row and exactly one selected row. The license
        /// flag picks one of two branches, and both branches repeat the same cell reads and form
        /// setup.
        /// </summary>
        private void GridPurchase_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            try
            {
                if (Utilities.LicenseUtils.PurchaseOrderflow)
                {
                    string strSupplierAN = "";
                    string strSupplierName = "";
                    int intBilagsNr = 0;
                    if (GridPurchase.ActiveRow != null && GridPurchase.Selected.Rows.Count == 1)
                    {
                        int intOrdreStatus_id = 0;
                        // The status comes from the double-clicked row e.Row, while the supplier
                        // and voucher cells below come from ActiveRow. A DBNull cell gives an
                        // empty string, and TryParse then leaves 0, so a row with no status counts
                        // as not bogført.
                        Int32.TryParse(e.Row.Cells["OrdreStatus_id"].Value.ToString(), out intOrdreStatus_id);
                        if (intOrdreStatus_id != (int)tools.EnumOrdreStatus.bogført)
                        {
                            strSupplierAN = GridPurchase.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                            strSupplierName = GridPurchase.ActiveRow.Cells["FakKundeNavn"].Value.ToString();
                            Int32.TryParse(GridPurchase.ActiveRow.Cells["BilagsNr"].Value.ToString(), out intBilagsNr);

                            // Rows that are not bogført open as an editable purchase order. Only
                            // the supplier number is checked here, so a voucher number that did
                            // not parse is passed on as 0.
                            if (strSupplierAN != "")
                            {
                                string uniqueFormStamp = tools.UnikFormStamp();
                                PurchaseOrder frmvendor = new PurchaseOrder();
                                frmvendor.OrderFormType = OrderFormType.PurchaseOrder;
                                frmvendor.FormSupplierNo = strSupplierAN;
                                frmvendor.FormPurchaseOrderNo = intBilagsNr;
                                frmvendor.FormIsArchive = false;
                                frmvendor.Text = "Købsordre";
                                frmvendor.Tag = uniqueFormStamp;
                                frmvendor.MdiParent = GlobalVar.MainForm;
                                // A manual start position with Top and Left at 0 places the child
                                // window at the top-left corner of the main form's MDI client
                                // area.
                                frmvendor.StartPosition = FormStartPosition.Manual;
                                frmvendor.Top = 0;
                                frmvendor.Left = 0;
                                frmvendor.Show();
                            }
                            else
                            {
                                LandaroMessageBox.Show("Den markeret kan ikke åbnes!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            // A bogført row opens as an archived invoice. It needs both a supplier
                            // number and a voucher number above 0, so a row with an empty or
                            // unparsable BilagsNr shows the message below instead.
                            strSupplierAN = GridPurchase.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                            strSupplierName = GridPurchase.ActiveRow.Cells["FakKundeNavn"].Value.ToString();
                            Int32.TryParse(GridPurchase.ActiveRow.Cells["BilagsNr"].Value.ToString(), out intBilagsNr);
                            if (strSupplierAN != "" && intBilagsNr > 0)
                            {
                                string uniqueFormStamp = tools.UnikFormStamp();
                                PurchaseOrder frmvendor = new PurchaseOrder();
                                frmvendor.OrderFormType = OrderFormType.Invoice;
                                frmvendor.FormSupplierNo = strSupplierAN;
                                frmvendor.FormPurchaseOrderNo = intBilagsNr;
                                frmvendor.FormIsArchive = true;
                                frmvendor.Text = "Faktura";
                                frmvendor.Tag = uniqueFormStamp;
                                frmvendor.MdiParent = GlobalVar.MainForm;
                                frmvendor.StartPosition = FormStartPosition.Manual;
                                frmvendor.Top = 0;
                                frmvendor.Left = 0;
                                frmvendor.Show();
                            }
                            else
                            {
                                LandaroMessageBox.Show("Den markeret kan ikke åbnes!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                }
                else
                {
                    // Without the license flag, every path that opens a window uses the Invoice
                    // form type. Only the archive flag differs between the paths.
                    string strSupplierAN = "";
                    string strSupplierName = "";
                    int intBilagsNr = 0;
                    if (GridPurchase.ActiveRow != null && GridPurchase.Selected.Rows.Count == 1)
                    {
                        int intOrdreStatus_id = 0;
                        Int32.TryParse(e.Row.Cells["OrdreStatus_id"].Value.ToString(), out intOrdreStatus_id);
                        if (intOrdreStatus_id != (int)tools.EnumOrdreStatus.bogført)
                        {
                            strSupplierAN = GridPurchase.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                            strSupplierName = GridPurchase.ActiveRow.Cells["FakKundeNavn"].Value.ToString();
                            Int32.TryParse(GridPurchase.ActiveRow.Cells["BilagsNr"].Value.ToString(), out intBilagsNr);
                            if (strSupplierAN != "")
                            {
                                string uniqueFormStamp = tools.UnikFormStamp();
                                PurchaseOrder frmvendor = new PurchaseOrder();
                                frmvendor.OrderFormType = OrderFormType.Invoice;
                                frmvendor.FormSupplierNo = strSupplierAN;
                                frmvendor.FormPurchaseOrderNo = intBilagsNr;
                                // A row that is not bogført opens as a non-archived invoice, so it
                                // stays editable in this mode.
                                frmvendor.FormIsArchive = false;
                                frmvendor.Text = "Faktura";
                                frmvendor.Tag = uniqueFormStamp;
                                frmvendor.MdiParent = GlobalVar.MainForm;
                                frmvendor.StartPosition = FormStartPosition.Manual;
                                frmvendor.Top = 0;
                                frmvendor.Left = 0;
                                frmvendor.Show();
                            }
                            else
                            {
                                strSupplierAN = GridPurchase.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                                strSupplierName = GridPurchase.ActiveRow.Cells["FakKundeNavn"].Value.ToString();
                                Int32.TryParse(GridPurchase.ActiveRow.Cells["BilagsNr"].Value.ToString(), out intBilagsNr);
                                if (strSupplierAN != "" && intBilagsNr > 0)
                                {
                                    string uniqueFormStamp = tools.UnikFormStamp();
                                    PurchaseOrder frmvendor = new PurchaseOrder();
                                    frmvendor.OrderFormType = OrderFormType.Invoice;
                                    frmvendor.FormSupplierNo = strSupplierAN;
                                    frmvendor.FormPurchaseOrderNo = intBilagsNr;
                                    frmvendor.FormIsArchive = true;
                                    frmvendor.Text = "Faktura";
                                    frmvendor.Tag = uniqueFormStamp;
                                    frmvendor.MdiParent = GlobalVar.MainForm;
                                    frmvendor.StartPosition = FormStartPosition.Manual;
                                    frmvendor.Top = 0;
                                    frmvendor.Left = 0;
                                    frmvendor.Show();
                                }
                                else
                                {
                                    LandaroMessageBox.Show("Den markeret kan ikke åbnes!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                        }
                    }
                    else
                    {
                        // This else belongs to the selection check, not to the status check. The
                        // message runs when there is no active row or the selected row count is
                        // not 1.
                        LandaroMessageBox.Show("Den markeret ordre/faktura er bogført, og der kan ikke ændres i den!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged through Error_log_email, for example a missing column
                // name or a null cell Value. The second argument is the current time as text, with
                // slashes and spaces replaced by underscores and colons removed.
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroGlobalSearch.cs GridPurchase_DoubleClickRow (#FULL)", ex, "");
            }
        }
        #endregion
        /// <summary>
        /// Column chooser setup is handed to GridColumnChooser together with this grid's display
        /// settings, its default settings and the form name.
        /// </summary>
        private void GridPurchase_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_purchase, GridPurchase, this.Name, e, df_grid_display_purchase);
        }
        /// <summary>
        /// The selected and active rows default to the "GridRowSelected" style. For a row that is
        /// not bogført, the style resource of its BilagsNr cell is copied instead, so the highlight
        /// keeps that row's own look. Bogført rows and a missing active row keep the default.
        /// </summary>
        private void GridPurchase_AfterRowActivate(object sender, EventArgs e)
        {
            string LastStyleName = "GridRowSelected";
            if (GridPurchase.ActiveRow != null)
            {
                // A negative index is skipped, so only rows with an index of 0 or more supply a
                // style.
                if (GridPurchase.ActiveRow.Index >= 0)
                {
                    int intOrdreStatus_id = 0;
                    Int32.TryParse(GridPurchase.ActiveRow.Cells["OrdreStatus_id"].Value.ToString(), out intOrdreStatus_id);
                    if (intOrdreStatus_id != (int)tools.EnumOrdreStatus.bogført) LastStyleName = GridPurchase.ActiveRow.Cells["BilagsNr"].Appearance.StyleResourceName;
                }
            }
            // All three overrides on band 0 get the same style name, so the selected row, the
            // active row and the active cell look alike.
            GridPurchase.DisplayLayout.Bands[0].Override.SelectedRowAppearance.StyleResourceName = LastStyleName;
            GridPurchase.DisplayLayout.Bands[0].Override.ActiveRowAppearance.StyleResourceName = LastStyleName;
            GridPurchase.DisplayLayout.Bands[0].Override.ActiveRowCellAppearance.StyleResourceName = LastStyleName;
        }

        /// <summary>
        /// The wait form is shown before the work starts and is closed and disposed on both success
        /// and failure.
        /// </summary>
        private void GetDataWorkorder()
        {
            _runWaitForm = new Utilities.Loader.WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Landaro Søgning.. [ Arbejdsordre ]..", 500);
            try
            {
                // Each text box's Text property can hold only one binding, so the old bindings are
                // cleared before new ones are added below. A fresh DataSet and BindingSource
                // replace the previous results, and the grid is unbound until the new data is
                // ready.
                tbOpgBeskrivelse.DataBindings.Clear();
                tbOpgInternTxt.DataBindings.Clear();
                tbOpgLoesning.DataBindings.Clear();
                _dsSearchhWorkOrder = new DataSet();
                _bsSearchhWorkOrder = new BindingSource();
                GridWorkOrder.DataSource = null;

                using (DAL.db_conn conn = new DAL.db_conn())
                {
                    // With an empty search text, the query still runs so the table has its
                    // columns. Clear then removes every row, and the grid shows columns with no
                    // data.
                    if (this._searchText == "")
                    {
                        _dtSearchWorkOrder = DAL.db_work_order_func.GetAllArbejdsOpgaverFAQ(this._searchText, "OPGHVD_TMP", conn.da);
                        _dtSearchWorkOrder.Clear();
                    }
                    else
                    {
                        // The results of the main header query and of the two line queries, one
                        // for the temp tables and one for the main tables, are each passed with
                        // _dtSearchWorkOrder to DataTableMergeRows.
                        _dtSearchWorkOrder = DAL.db_work_order_func.GetAllArbejdsOpgaverFAQ(this._searchText, "OPGHVD_TMP", conn.da);
                        DataTable dtOpgHvd = DAL.db_work_order_func.GetAllArbejdsOpgaverFAQ(this._searchText, "OPGHVD", conn.da);
                        DataTableMergeRows(dtOpgHvd, _dtSearchWorkOrder);

                        DataTable dtOpgLin = DAL.db_work_order_func.GetAllArbejdsOpgaverLinesFAQ(this._searchText, "OPGHVD_TMP", "OPGLIN_TMP", conn.da);
                        DataTableMergeRows(dtOpgLin, _dtSearchWorkOrder);

                        DataTable dtOpgLin2 = DAL.db_work_order_func.GetAllArbejdsOpgaverLinesFAQ(this._searchText, "OPGHVD", "OPGLIN", conn.da);
                        DataTableMergeRows(dtOpgLin2, _dtSearchWorkOrder);
                    }
                }

                // Rows are grouped by BilagsNr, and each group keeps its row with the earliest
                // BilagsDato. For example, three rows for voucher 100 found in header and line
                // tables become one row. CopyToDataTable throws on an empty sequence, which is why
                // the row count is checked first.
                if (_dtSearchWorkOrder.Rows.Count > 0)
                {
                    _dtSearchWorkOrder = _dtSearchWorkOrder.AsEnumerable()
                        .GroupBy(r => new { BilagsNr = r["BilagsNr"] })
                        .Select(g => g.OrderBy(r => r["BilagsDato"]).First())
                        .CopyToDataTable();
                }

                // The counter starts at -1, so the first row gets index 0. intRecno stays -1 when
                // no row has an empty BilagsNr, and the loop stops at the first such row, so at
                // most one row is removed.
                int dr_counter1 = -1,
                    intRecno = -1;
                foreach (DataRow dr in _dtSearchWorkOrder.Rows)
                {
                    dr_counter1 = dr_counter1 + 1;
                    if (dr["BilagsNr"].ToString() == "")
                    {
                        intRecno = dr_counter1;
                        break;
                    }
                }
                if (intRecno >= 0)
                {
                    // AcceptChanges commits the deletion, so the row is gone from Rows before the
                    // table is bound.
                    _dtSearchWorkOrder.Rows[intRecno].Delete();
                    _dtSearchWorkOrder.AcceptChanges();
                }

                // The table name must match the DataMember set on the BindingSource below, or the
                // binding finds no table.
                _dtSearchWorkOrder.TableName = "OPGHVD_TMP";
                _dsSearchhWorkOrder.Tables.Add(_dtSearchWorkOrder);

                _dsSearchhWorkOrder.AcceptChanges();
                _bsSearchhWorkOrder.DataSource = _dsSearchhWorkOrder;
                _bsSearchhWorkOrder.DataMember = "OPGHVD_TMP";

                // ReadValue fills each text box from the current row right away, without waiting
                // for the first position change.
                tbOpgBeskrivelse.DataBindings.Add("Text", _bsSearchhWorkOrder, "OpgBeskrivelse").ReadValue();
                tbOpgLoesning.DataBindings.Add("Text", _bsSearchhWorkOrder, "OpgLoesning").ReadValue();
                tbOpgInternTxt.DataBindings.Add("Text", _bsSearchhWorkOrder, "OpgInternTxt").ReadValue();

                // The grid and the three text boxes share one BindingSource, so moving to another
                // row in the grid updates the description, solution and internal text.
                GridWorkOrder.SetDataBinding(_bsSearchhWorkOrder, "");

                _runWaitForm.SetLoaderText("Indlæsning.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
            catch
            {
                // On failure the error is not logged. The grid can be left unbound and the text
                // boxes without bindings, depending on where the exception happened.
                _runWaitForm.SetLoaderText("Indlæsning...  [ 'fejl' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
        }
    }
}
