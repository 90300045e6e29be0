/*
 * Adds three button handlers to a Windows Forms data-check form. The first reads creditor posts
 * for a date range from the database and opens them in a grid window with a fixed column layout.
 * The second and third resync the company's temporary sales and purchase orders with inventory.
 * Each loads headers and lines through Entity Framework, maps the header's order status to an
 * inventory line status, and rewrites the one matching inventory transaction row over a separate
 * ADO connection. It then recalculates that product's inventory summary and marks the line as
 * done, saving once per header. Both resync handlers filter on GlobalVar.ActiveId, and the grid
 * window is parented to GlobalVar.MainForm.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using Landaro.Reports;
using Infragistics.Win.UltraWinGrid;
using ToolLib;
using Landaro.DAL;
using static Landaro.Functions.InventoryFunctions;

namespace Landaro
{
    public partial class DataBase_check : Form
    {
        /// <summary>
        /// Opens the creditor posts for the chosen period in a separate MDI grid window. The window
        /// is shown non-modally, so this handler returns and disposes the connection while the
        /// window stays open on the DataTable it was given.
        /// </summary>
        private void Btn_ShowCrePosts_Click(object sender, EventArgs e)
        {
            using (var conn = new db_conn(Name))
            {
                // If the combo value is null, Convert.ToString gives an empty string and TryParse
                // fails, leaving startDate at DateTime.MinValue. The query then runs with that
                // date rather than the handler stopping.
                DateTime.TryParse(Convert.ToString(Cb_CrePostStartDate.Value), out DateTime startDate);
                // Same fallback as the start date: an empty or unparsable end value becomes
                // DateTime.MinValue, and no check compares it with startDate.
                DateTime.TryParse(Convert.ToString(Cb_CrePostEndDate.Value), out DateTime endDate);

                DataTable dt_existing = db_creditorpost_func.get_all_creditor_posts_in_period_with_name(startDate, endDate, conn.da);

                // Each Key must match a column name in dt_existing for its settings to apply.
                // Entries with Hidden = false form the default view. Hidden entries with
                // ExcludeFromColumnChooser.False can be switched on by the user, while those with
                // ExcludeFromColumnChooser.True stay out of the column chooser entirely.
                List<GridColumnSettings> Columnsettings = new List<GridColumnSettings>
                {
                    new GridColumnSettings { Key = "Dato", HeaderCaption = "Dato", Hidden = false, ExcludeFromColumnChooser = ExcludeFromColumnChooser.False, DataType = typeof(DateTime), Width = 90},
                    new GridColumnSettings { Key = "Forfaldsdato", HeaderCaption = "Forfaldsdato", Hidden = false, ExcludeFromColumnChooser = ExcludeFromColumnChooser.False, DataType = typeof(DateTime), Width = 90},
                    new GridColumnSettings { Key = "BilagsNr", HeaderCaption = "BilagsNr. / Faktura Nr.", Hidden = false, ExcludeFromColumnChooser = ExcludeFromColumnChooser.False, DataType = typeof(int), Width = 90},
                    new GridColumnSettings { Key = "Tekst", HeaderCaption = "Tekst", Hidden = false, ExcludeFromColumnChooser = ExcludeFromColumnChooser.False, DataType = typeof(string), Width = 250},
                    new GridColumnSettings { Key = "KontoNr", HeaderCaption = "KreditorNr.", Hidden = false, ExcludeFromColumnChooser = ExcludeFromColumnChooser.False, DataType = typeof(string), Width = 150},
                    new GridColumnSettings { Key = "CreditorName", HeaderCaption = "Kreditornavn", Hidden = false, ExcludeFromColumnChooser = ExcludeFromColumnChooser.False, DataType = typeof(string), Width = 250},
                    new GridColumnSettings { Key = "BelobRV", HeaderCaption = "Beløb i alt RV", Hidden = false, ExcludeFromColumnChooser = ExcludeFromColumnChooser.False, DataType = typeof(decimal), Width = 90},
                    new GridColumnSettings { Key = "Valuta", HeaderCaption = "Valuta", Hidden = false, ExcludeFromColumnChooser = ExcludeFromColumnChooser.False, DataType = typeof(decimal), Width = 90},
                    new GridColumnSettings { Key = "KreBilagsNr", HeaderCaption = "Kreditor BilagsNr.", Hidden = false, ExcludeFromColumnChooser = ExcludeFromColumnChooser.False, DataType = typeof(int), Width = 90},
                    new GridColumnSettings { Key = "MomsbelobRV", HeaderCaption = "Moms", Hidden = true, ExcludeFromColumnChooser = ExcludeFromColumnChooser.False, DataType = typeof(decimal), Width = 90},
                    new GridColumnSettings { Key = "BelobVAL", HeaderCaption = "Beløb i alt valuta", Hidden = true, ExcludeFromColumnChooser = ExcludeFromColumnChooser.False, DataType = typeof(decimal), Width = 90},
                    new GridColumnSettings { Key = "MomsbelobVAL", HeaderCaption = "Moms valuta", Hidden = true, ExcludeFromColumnChooser = ExcludeFromColumnChooser.False, DataType = typeof(decimal), Width = 90},
                    new GridColumnSettings { Key = "Kurs", HeaderCaption = "Kurs", Hidden = true, ExcludeFromColumnChooser = ExcludeFromColumnChooser.False, DataType = typeof(decimal), Width = 90},
                    new GridColumnSettings { Key = "BilagsType", HeaderCaption = "Type", Hidden = true, ExcludeFromColumnChooser = ExcludeFromColumnChooser.False, DataType = typeof(string), Width = 90},
                    new GridColumnSettings { Key = "UdligningsID", HeaderCaption = "Udlignings ID", Hidden = true, ExcludeFromColumnChooser = ExcludeFromColumnChooser.False, DataType = typeof(int), Width = 90},
                    new GridColumnSettings { Key = "Closed", HeaderCaption = "Lukket", Hidden = true, ExcludeFromColumnChooser = ExcludeFromColumnChooser.False, DataType = typeof(bool), Width = 90},
                    new GridColumnSettings { Key = "TransAkt", HeaderCaption = "TransAkt", Hidden = true, ExcludeFromColumnChooser = ExcludeFromColumnChooser.False, DataType = typeof(int), Width = 90},
                    new GridColumnSettings { Key = "MomsPct", HeaderCaption = "Moms %", Hidden = true, ExcludeFromColumnChooser = ExcludeFromColumnChooser.False, DataType = typeof(decimal), Width = 90},
                    new GridColumnSettings { Key = "tax_code", HeaderCaption = "Momskode", Hidden = true, ExcludeFromColumnChooser = ExcludeFromColumnChooser.False, DataType = typeof(int), Width = 90},
                    new GridColumnSettings { Key = "id", HeaderCaption = "", Hidden = true, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(int), Width = 90},
                    new GridColumnSettings { Key = "Company", HeaderCaption = "", Hidden = true, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(int), Width = 90},
                    new GridColumnSettings { Key = "Dim", HeaderCaption = "", Hidden = true, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(int), Width = 90},
                    new GridColumnSettings { Key = "doc_type", HeaderCaption = "", Hidden = true, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(int), Width = 90},
                    new GridColumnSettings { Key = "cdate", HeaderCaption = "", Hidden = true, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(int), Width = 90},
                    new GridColumnSettings { Key = "MomsKode", HeaderCaption = "", Hidden = true, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(int), Width = 90},
                    new GridColumnSettings { Key = "AppUsers_id", HeaderCaption = "", Hidden = true, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(int), Width = 90},
                    new GridColumnSettings { Key = "unique_guid", HeaderCaption = "", Hidden = true, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(int), Width = 90},
                    new GridColumnSettings { Key = "UdlignetBelobRV", HeaderCaption = "", Hidden = true, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(int), Width = 90},
                    new GridColumnSettings { Key = "InterestAmount", HeaderCaption = "", Hidden = true, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(int), Width = 90},
                    new GridColumnSettings { Key = "ReminderCode", HeaderCaption = "", Hidden = true, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(int), Width = 90},
                    new GridColumnSettings { Key = "LastReminder", HeaderCaption = "", Hidden = true, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(int), Width = 90},
                    new GridColumnSettings { Key = "LastInterestDate", HeaderCaption = "", Hidden = true, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(int), Width = 90},
                    new GridColumnSettings { Key = "proj_hvd_id", HeaderCaption = "", Hidden = true, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(int), Width = 90},
                    new GridColumnSettings { Key = "art_id", HeaderCaption = "", Hidden = true, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(int), Width = 90},
                    new GridColumnSettings { Key = "employee_id", HeaderCaption = "", Hidden = true, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(int), Width = 90},
                    new GridColumnSettings { Key = "pay_date_changed", HeaderCaption = "", Hidden = true, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(int), Width = 90},
                    new GridColumnSettings { Key = "pay_date_changed_date", HeaderCaption = "", Hidden = true, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(int), Width = 90},
                    new GridColumnSettings { Key = "pay_date_changed_by", HeaderCaption = "", Hidden = true, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(int), Width = 90},
                    new GridColumnSettings { Key = "pay_date_changed_note", HeaderCaption = "", Hidden = true, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(int), Width = 90},
                };

                // The grid window becomes a child of the main MDI form, placed in its top-left
                // corner. ColumnSettings is set in the initializer, before the data source is
                // bound below.
                var showform = new grid_to_excel
                {
                    Text = "Kreditorposter",
                    grid_display_name = "Kreditorposter",
                    MdiParent = GlobalVar.MainForm,
                    Top = 0,
                    Left = 0,
                    ColumnSettings = Columnsettings
                };
                // Binding goes through the form's binding source rather than the grid directly,
                // and happens after ColumnSettings is set.
                showform.bs_grid_to_excel.DataSource = dt_existing;
                showform.Show();
            }
        }

        /// <summary>
        /// Resyncs inventory transactions with the temporary sales orders of the active company.
        /// The EF context reads and updates the order lines, and the db_conn connection reads and
        /// writes inventory transactions and summaries. Both stay open for the whole loop.
        /// </summary>
        private void ultraButton13_Click(object sender, EventArgs e)
        {
            using (var conn = new db_conn(Name))
            {
                // The connection string for this model comes from EF_Tools.ChangeConnStr rather
                // than the default configuration entry.
                using (var ctx = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                {
                    // All headers and lines of the active company are loaded once into memory.
                    // Lines are then grouped per header with an in-memory filter, not a query per
                    // header. Each header scans the full line list, so cost grows with headers
                    // times lines.
                    List<FAKHVD_TMP> lstInvoices = ctx.FAKHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                    List<FAKLIN_TMP> lstOrderlines = ctx.FAKLIN_TMP.Where(w => w.Company == GlobalVar.ActiveId).ToList();

                    // The wait form stays visible for the whole loop and is closed only after the
                    // last header is saved.
                    var wf = new WaitFormSmall();
                    wf.Show();

                    int invoicecount = 0;
                    foreach (FAKHVD_TMP ThisInvoice in lstInvoices)
                    {
                        // Pre-increment makes the counter one-based, so with 10 headers the third
                        // shows "(3/10)".
                        wf.SetLoaderText("Opdatere Salgssordre " + ThisInvoice.BilagsNr + " - (" + (++invoicecount) + "/" + lstInvoices.Count + ")");

                        int OrdreStatusId = 0;
                        // A null OrdreStatus_id becomes an empty string and parses to 0.
                        int.TryParse(Convert.ToString(ThisInvoice.OrdreStatus_id), out OrdreStatusId);
                        Inven_trans_line_status line_status = 0;
                        // Maps each sales order status to the inventory line status of the same
                        // name. A value matching no case leaves line_status at the enum's zero
                        // value set just above, and processing continues with it.
                        switch ((OrdreStatus)OrdreStatusId)
                        {
                            case OrdreStatus.Tilbud:
                                line_status = Inven_trans_line_status.Tilbud;
                                break;
                            case OrdreStatus.Ordre:
                                line_status = Inven_trans_line_status.Ordre;
                                break;
                            case OrdreStatus.Leveret:
                                line_status = Inven_trans_line_status.Leveret;
                                break;
                            case OrdreStatus.Slettet:
                                line_status = Inven_trans_line_status.Slettet;
                                break;
                            case OrdreStatus.Faktureret:
                                line_status = Inven_trans_line_status.Faktureret;
                                break;
                        }

                        // The header's lines are the entities whose FakHvd_id equals the header
                        // id. They are tracked by ctx, so the line_action changes below are
                        // persisted by SaveChanges.
                        var lstSalesOrderLines = lstOrderlines.Where(w => w.FakHvd_id == ThisInvoice.id).ToList();
                        foreach (FAKLIN_TMP ThisSalesOrderLine in lstSalesOrderLines)
                        {
                            string itemnumber = ThisSalesOrderLine.VareNr;
                            // An unparsable or null BilagsNr leaves voucher_number at 0, and the
                            // posting text then ends in "(B:0)".
                            int.TryParse(Convert.ToString(ThisSalesOrderLine.BilagsNr), out int voucher_number);
                            int.TryParse(Convert.ToString(ThisSalesOrderLine.identification_id), out int identification_id);

                            // Only lines with a positive identification_id and a non-empty item
                            // number are tied to an inventory transaction. Other lines skip the
                            // inventory update but are still marked done below.
                            if (identification_id > 0 && itemnumber != "")
                            {
                                var dt_existing_inven = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, identification_id);
                                // The transaction is updated only when exactly one row carries
                                // this identification_id. With zero or several rows nothing is
                                // written to inventory, yet the order line is still marked done.
                                if (dt_existing_inven.Rows.Count == 1)
                                {
                                    string line_status_text = SystemEnums.GetDescription(line_status);
                                    // The posting text combines the status description with the
                                    // voucher number. For voucher 1234 it reads "<description of
                                    // line_status> (B:1234)".
                                    dt_existing_inven.Rows[0]["posting_text"] = line_status_text + " (B:" + voucher_number + ")";
                                    dt_existing_inven.Rows[0]["line_status"] = (int)line_status;
                                    dt_existing_inven.Rows[0]["line_action"] = (int)Inven_trans_line_action.Udført;
                                    // order_status stores the raw parsed header status, so it
                                    // keeps an unmapped value even when line_status fell back to
                                    // zero.
                                    dt_existing_inven.Rows[0]["order_status"] = OrdreStatusId;
                                    // Writes the edited row back before the summary is
                                    // recalculated, so the recalculation in the next line reads
                                    // the new status.
                                    DbFunctionsAll.DoUpdate_WOC(dt_existing_inven, 0, 1, true, "id", conn.cn);
                                    // The summary is recalculated per line, not per item. An item
                                    // on several lines is recalculated once for each of them.
                                    update_invensum_from_inven_transactions_one_product(itemnumber, conn.da, false, false);
                                }
                            }

                            // Sæt lines til Udført
                            ThisSalesOrderLine.line_action = (int)Inven_trans_line_action.Udført;
                        }

                        // Saves after each header, so if a later header throws, the earlier
                        // headers' line changes are already committed. The inventory updates over
                        // conn were written row by row and are not covered by this save either.
                        ctx.SaveChanges();
                    }
                    // Closes the wait form with a 200 argument, then disposes it. This runs only
                    // when the loop completes without an exception.
                    wf.CloseWaitForm(200);
                    wf.Dispose();
                }
            }
        }

        /// <summary>
        /// Purchase-order counterpart of the sales resync above: same flow over PurchTable_TMP and
        /// PurchLine_TMP, with three differences. The header status is read as PurchStatus, lines
        /// are joined on Hvd_id, and the inventory transaction gets a different line action from
        /// the one set on the order line.
        /// </summary>
        private void ultraButton14_Click_1(object sender, EventArgs e)
        {
            using (var conn = new db_conn(Name))
            {
                using (var ctx = new LandaroPurchaseOrdersEntities(EF_Tools.ChangeConnStr("LandaroPurchaseOrdersEntities")))
                {
                    // Loads every purchase header and line of the active company into memory once,
                    // and each header later filters the whole line list.
                    List<PurchTable_TMP> lstInvoices = ctx.PurchTable_TMP.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                    List<PurchLine_TMP> lstOrderlines = ctx.PurchLine_TMP.Where(w => w.Company == GlobalVar.ActiveId).ToList();

                    var wf = new WaitFormSmall();
                    wf.Show();

                    int invoicecount = 0;
                    foreach (PurchTable_TMP ThisInvoice in lstInvoices)
                    {
                        // Same one-based progress text as the sales loop, worded for purchase
                        // orders.
                        wf.SetLoaderText("Opdatere Købsordre " + ThisInvoice.BilagsNr + " - (" + (++invoicecount) + "/" + lstInvoices.Count + ")");

                        int OrdreStatusId = 0;
                        // A null OrdreStatus_id gives an empty string, which parses to 0 before
                        // the enum cast.
                        int.TryParse(Convert.ToString(ThisInvoice.OrdreStatus_id), out OrdreStatusId);
                        Inven_trans_line_status line_status = 0;
                        // Maps purchase statuses onto the purchase-specific (Købs_) inventory line
                        // statuses. An unmatched value leaves line_status at zero, as in the sales
                        // version.
                        switch ((PurchStatus)OrdreStatusId)
                        {
                            case PurchStatus.Tilbud:
                                line_status = Inven_trans_line_status.Købs_Tilbud;
                                break;
                            case PurchStatus.Ordre:
                                line_status = Inven_trans_line_status.Købs_Ordre;
                                break;
                            case PurchStatus.Leveret:
                                line_status = Inven_trans_line_status.Købs_Leveret;
                                break;
                            case PurchStatus.Slettet:
                                line_status = Inven_trans_line_status.Købs_Slettet;
                                break;
                            case PurchStatus.Faktureret:
                                line_status = Inven_trans_line_status.Købs_Faktureret;
                                break;
                        }

                        // Purchase lines belong to the header whose id equals their Hvd_id. They
                        // are tracked by ctx, so the line_action set below is saved with the
                        // header.
                        var lstSalesOrderLines = lstOrderlines.Where(w => w.Hvd_id == ThisInvoice.id).ToList();
                        foreach (PurchLine_TMP ThisSalesOrderLine in lstSalesOrderLines)
                        {
                            string itemnumber = ThisSalesOrderLine.VareNr;
                            int.TryParse(Convert.ToString(ThisSalesOrderLine.BilagsNr), out int voucher_number);
                            int.TryParse(Convert.ToString(ThisSalesOrderLine.identification_id), out int identification_id);

                            // Lines without a positive identification_id or with an empty item
                            // number skip the inventory write but are still marked done.
                            if (identification_id > 0 && itemnumber != "")
                            {
                                var dt_existing_inven = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, identification_id);
                                // Only a unique match is updated. Zero or duplicate transactions
                                // for the id leave inventory untouched for this line.
                                if (dt_existing_inven.Rows.Count == 1)
                                {
                                    string line_status_text = SystemEnums.GetDescription(line_status);
                                    dt_existing_inven.Rows[0]["posting_text"] = line_status_text + " (B:" + voucher_number + ")";
                                    dt_existing_inven.Rows[0]["line_status"] = (int)line_status;
                                    // Unlike the sales handler, the inventory transaction gets
                                    // Udfør_flyttning here, while the order line itself still gets
                                    // Udført below.
                                    dt_existing_inven.Rows[0]["line_action"] = (int)Inven_trans_line_action.Udfør_flyttning;
                                    dt_existing_inven.Rows[0]["order_status"] = OrdreStatusId;
                                    // The row is written before the summary recalculation so that
                                    // the recalculation sees the changed status.
                                    DbFunctionsAll.DoUpdate_WOC(dt_existing_inven, 0, 1, true, "id", conn.cn);
                                    // Recomputes the item's inventory summary after each updated
                                    // line, repeating for items that occur on several lines.
                                    update_invensum_from_inven_transactions_one_product(itemnumber, conn.da, false, false);
                                }
                            }

                            // Sæt lines til Udført
                            ThisSalesOrderLine.line_action = (int)Inven_trans_line_action.Udført;
                        }

                        // Commits this header's line changes. Headers processed before a failure
                        // stay saved.
                        ctx.SaveChanges();
                    }
                    // Reached only when every header finished without throwing, after which the
                    // wait form is disposed.
                    wf.CloseWaitForm(200);
                    wf.Dispose();
                }
            }
        }
    }
}
