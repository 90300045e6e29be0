/*
 * Fills the item card's inventory panel from an ItemInventorySum, then ticks the current item's
 * categories in a list view. SetInventoryControls copies each quantity into an editor. It flips
 * the sign of delivered, reserved, sales, work-order and MPS line figures, and passes received,
 * stock, ordered, purchase and MPS header figures through unchanged. It then sets a one-letter
 * marker beside each order-flow stage from the sales, work-order, creditor and MPS settings.
 * SetCategpries reads the pipe-separated category IDs from the current "Vare" row behind _bsVare
 * and checks the list items whose Tag matches. Neither method calls the other or shares state with
 * it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Landaro.Parameters;
using Landaro.Utilities;
using static Landaro.Utilities.InventoryEntities;

namespace Landaro.Shared_forms
{
    public partial class Varekartotek_new : Form
    {
        /// <summary>
        /// Writes every inventory editor and stage label from one summary object. Only a sign
        /// change is applied here, so derived figures such as InventoryInStock and
        /// InventoryAvailable arrive already computed in the sum. Each label is reset before it is
        /// set, so calling this again for another item leaves no stale marker behind.
        /// </summary>
        private void SetInventoryControls(ItemInventorySum _ItemInventorySum)
        {
             TbxInventory.Value = _ItemInventorySum.Inventory;
             // The multiplication by -1 reverses the stored sign: a Delivered sum of -5 shows as
             // 5, and a sum of 5 shows as -5. Reserved and every sales, work-order and MPS line
             // figure below follow the same rule.
             TbxDelivered.Value = _ItemInventorySum.Delivered * (-1);
             TbxReceived.Value = _ItemInventorySum.Received;
             TbxInventoryInStock.Value = _ItemInventorySum.InventoryInStock;
             TbxReserved.Value = _ItemInventorySum.Reserved * (-1);
             TbxOrdered.Value = _ItemInventorySum.Ordered;
             InventoryAvailable.Value = _ItemInventorySum.InventoryAvailable;

             // All five sales stages are sign-flipped like Delivered, so they display with the
             // same sign convention as the delivered and reserved figures above.
             TbxSalesOrderCreated.Value = _ItemInventorySum.SalesLinesCreated * (-1);
             TbxSalesOrderOffer.Value = _ItemInventorySum.SalesLinesOffer * (-1);
             TbxSalesOrderOrder.Value = _ItemInventorySum.SalesLinesOrder * (-1);
             TbxSalesOrderDeliveryNote.Value = _ItemInventorySum.SalesLinesDeliveryNote * (-1);
             TbxSalesOrderInvoice.Value = _ItemInventorySum.SalesLinesInvoice * (-1);

            TbxWorkOrderCreated.Value = _ItemInventorySum.WorkOrderLinesCreated * (-1);
            TbxWorkOrderPlanned.Value = _ItemInventorySum.WorkOrderLinesPlanned * (-1);
            TbxWorkOrderInProgress.Value = _ItemInventorySum.WorkOrderLinesInProgress * (-1);
            TbxWorkOrderAwaiting.Value = _ItemInventorySum.WorkOrderLinesAwaiting * (-1);
            TbxWorkOrderPostponed.Value = _ItemInventorySum.WorkOrderLinesPostponed * (-1);
            TbxWorkOrderDone.Value = _ItemInventorySum.WorkOrderLinesDone * (-1);

            // Purchase lines keep their stored sign, unlike the sales and work-order groups above;
            // a PurchaseLinesCreated of 4 shows as 4.
            TbxPurchaseOrderCreated.Value = _ItemInventorySum.PurchaseLinesCreated;
             TbxPurchaseOrderRequest.Value = _ItemInventorySum.PurchaseLinesRequest;
             TbxPurchaseOrderRequisition.Value = _ItemInventorySum.PurchaseLinesRequisition;
             TbxPurchaseOrderDeliveryNote.Value = _ItemInventorySum.PurchaseLinesDeliveryNote;
             TbxPurchaseOrderInvoice.Value = _ItemInventorySum.PurchaseLinesInvoice;

             // MPS header quantities keep their sign, while the matching MPS line quantities in
             // the next block are flipped. The two groups therefore show opposite signs for the
             // same stored sign.
             TbxMpsCreated.Value = _ItemInventorySum.MpsCreated;
             TbxMpsPlanning.Value = _ItemInventorySum.MpsPlanning;
             TbxMpsPreCalculation.Value = _ItemInventorySum.MpsPreCalculation ;
             TbxMpsInProduction.Value = _ItemInventorySum.MpsInProduction ;
             TbxMpsCompleted.Value = _ItemInventorySum.MpsCompleted ;
             TbxMpsPostCalculation.Value = _ItemInventorySum.MpsPostCalculation ;

             TbxMpsLinesCreated.Value = _ItemInventorySum.MpsLinesCreated * (-1);
             TbxMpsLinesPlanning.Value  = _ItemInventorySum.MpsLinesPlanning * (-1);
             TbxMpsLinesPreCalculation.Value  = _ItemInventorySum.MpsLinesPreCalculation * (-1);
             TbxMpsLinesInProduction.Value  = _ItemInventorySum.MpsLinesInProduction * (-1);
             TbxMpsLinesCompleted.Value  = _ItemInventorySum.MpsLinesCompleted * (-1);
             TbxMpsLinesPostCalculation.Value  = _ItemInventorySum.MpsLinesPostCalculation * (-1);

             // Clearing first means a setting of 1 gives "R", 2 gives "L", and any other value (0,
             // say) leaves the label blank instead of keeping the previous item's text. Every
             // label below uses this three-way pattern.
             LblSalesCreated.Text = "";
            if (sales_settings.orderflow_status_created == 1)
                LblSalesCreated.Text = "R";
            else if(sales_settings.orderflow_status_created == 2)
                LblSalesCreated.Text = "L";

            LblSalesOffer.Text = "";
            if (sales_settings.orderflow_status_offer == 1)
                LblSalesOffer.Text = "R";
            else if(sales_settings.orderflow_status_offer == 2)
                LblSalesOffer.Text = "L";

            LblSalesOrder.Text = "";
            if(sales_settings.orderflow_status_order == 1)
                LblSalesOrder.Text = "R";
            else if(sales_settings.orderflow_status_order == 2)
                LblSalesOrder.Text = "L";

            LblSalesDeliveryNote.Text = "";
            if (sales_settings.orderflow_status_delivery_note == 1)
                LblSalesDeliveryNote.Text = "R";
            else if (sales_settings.orderflow_status_delivery_note == 2)
                LblSalesDeliveryNote.Text = "L";

            LblSalesInvoice.Text = "";
            if (sales_settings.orderflow_status_invoice == 1)
                LblSalesInvoice.Text = "R";
            else if (sales_settings.orderflow_status_invoice == 2)
                LblSalesInvoice.Text = "L";

            // Work-order stages read the wo_-prefixed fields of workorder_settings and use the
            // same "R"/"L" letters as the sales stages.
            LblWorkOrderCreated.Text = "";
            if (workorder_settings.wo_orderflow_status_created == 1)
                LblWorkOrderCreated.Text = "R";
            else if (workorder_settings.wo_orderflow_status_created == 2)
                LblWorkOrderCreated.Text = "L";

            LblWorkOrderPlanned.Text = "";
            if (workorder_settings.wo_orderflow_status_planned == 1)
                LblWorkOrderPlanned.Text = "R";
            else if (workorder_settings.wo_orderflow_status_planned == 2)
                LblWorkOrderPlanned.Text = "L";

            LblWorkOrderInProgress.Text = "";
            if (workorder_settings.wo_orderflow_status_in_progress == 1)
                LblWorkOrderInProgress.Text = "R";
            else if (workorder_settings.wo_orderflow_status_in_progress == 2)
                LblWorkOrderInProgress.Text = "L";

            LblWorkOrderAwaiting.Text = "";
            if (workorder_settings.wo_orderflow_status_awaiting == 1)
                LblWorkOrderAwaiting.Text = "R";
            else if (workorder_settings.wo_orderflow_status_awaiting == 2)
                LblWorkOrderAwaiting.Text = "L";

            LblWorkOrderPostponed.Text = "";
            if (workorder_settings.wo_orderflow_status_postponed == 1)
                LblWorkOrderPostponed.Text = "R";
            else if (workorder_settings.wo_orderflow_status_postponed == 2)
                LblWorkOrderPostponed.Text = "L";

            LblWorkOrderDone.Text = "";
            if (workorder_settings.wo_orderflow_status_done == 1)
                LblWorkOrderDone.Text = "R";
            else if (workorder_settings.wo_orderflow_status_done == 2)
                LblWorkOrderDone.Text = "L";

            // Purchase stages read creditor_settings and map 1 to "B" and 2 to "M", a different
            // letter pair from the sales and work-order stages.
            LblPurchaseCreated.Text = "";
            if (creditor_settings.orderflow_status_created == 1)
                LblPurchaseCreated.Text = "B";
            else if (creditor_settings.orderflow_status_created == 2)
                LblPurchaseCreated.Text = "M";

            LblPurchaseRequest.Text = "";
            if (creditor_settings.orderflow_status_request == 1)
                LblPurchaseRequest.Text = "B";
            else if (creditor_settings.orderflow_status_request == 2)
                LblPurchaseRequest.Text = "M";

            LblPurchaseRequisition.Text = "";
            if (creditor_settings.orderflow_status_requisition == 1)
                LblPurchaseRequisition.Text = "B";
            else if (creditor_settings.orderflow_status_requisition == 2)
                LblPurchaseRequisition.Text = "M";

            LblPurchaseDeliveryNote.Text = "";
            if (creditor_settings.orderflow_status_delivery_note == 1)
                LblPurchaseDeliveryNote.Text = "B";
            else if (creditor_settings.orderflow_status_delivery_note == 2)
                LblPurchaseDeliveryNote.Text = "M";

            LblPurchaseInvoice.Text = "";
            if (creditor_settings.orderflow_status_invoice == 1)
                LblPurchaseInvoice.Text = "B";
            else if (creditor_settings.orderflow_status_invoice == 2)
                LblPurchaseInvoice.Text = "M";

            // MPS header stages use the "B"/"M" pair like purchases, although the values come from
            // mps_settings.
            LblMpsCreated.Text = "";
            if (mps_settings.orderflow_status_created == 1)
                LblMpsCreated.Text = "B";
            else if (mps_settings.orderflow_status_created == 2)
                LblMpsCreated.Text = "M";

            LblMpsPlanning.Text = "";
            if (mps_settings.orderflow_status_planning == 1)
                LblMpsPlanning.Text = "B";
            else if (mps_settings.orderflow_status_planning == 2)
                LblMpsPlanning.Text = "M";

            LblMpsPreCalculation.Text = "";
            if (mps_settings.orderflow_status_pre_calculation == 1)
                LblMpsPreCalculation.Text = "B";
            else if (mps_settings.orderflow_status_pre_calculation == 2)
                LblMpsPreCalculation.Text = "M";

            LblMpsInProduction.Text = "";
            if (mps_settings.orderflow_status_in_production == 1)
                LblMpsInProduction.Text = "B";
            else if (mps_settings.orderflow_status_in_production == 2)
                LblMpsInProduction.Text = "M";

            LblMpsCompleted.Text = "";
            if (mps_settings.orderflow_status_completed == 1)
                LblMpsCompleted.Text = "B";
            else if (mps_settings.orderflow_status_completed == 2)
                LblMpsCompleted.Text = "M";

            LblMpsPostCalculation.Text = "";
            if (mps_settings.orderflow_status_post_calculation == 1)
                LblMpsPostCalculation.Text = "B";
            else if (mps_settings.orderflow_status_post_calculation == 2)
                LblMpsPostCalculation.Text = "M";

            // MPS line stages read the separate orderflow_line_status_* fields of mps_settings and
            // return to the "R"/"L" pair. Header and line markers can therefore differ for the
            // same stage name.
            LblMpsLinesCreated.Text = "";
            if (mps_settings.orderflow_line_status_created == 1)
                LblMpsLinesCreated.Text = "R";
            else if (mps_settings.orderflow_line_status_created == 2)
                LblMpsLinesCreated.Text = "L";

            LblMpsLinesPlanning.Text = "";
            if (mps_settings.orderflow_line_status_planning == 1)
                LblMpsLinesPlanning.Text = "R";
            else if (mps_settings.orderflow_line_status_planning == 2)
                LblMpsLinesPlanning.Text = "L";

            LblMpsLinesPreCalculation.Text = "";
            if (mps_settings.orderflow_line_status_pre_calculation == 1)
                LblMpsLinesPreCalculation.Text = "R";
            else if (mps_settings.orderflow_line_status_pre_calculation == 2)
                LblMpsLinesPreCalculation.Text = "L";

            LblMpsLinesInProduction.Text = "";
            if (mps_settings.orderflow_line_status_in_production == 1)
                LblMpsLinesInProduction.Text = "R";
            else if (mps_settings.orderflow_line_status_in_production == 2)
                LblMpsLinesInProduction.Text = "L";

            LblMpsLinesCompleted.Text = "";
            if (mps_settings.orderflow_line_status_completed == 1)
                LblMpsLinesCompleted.Text = "R";
            else if (mps_settings.orderflow_line_status_completed == 2)
                LblMpsLinesCompleted.Text = "L";

            LblMpsLinesPostCalculation.Text = "";
            if (mps_settings.orderflow_line_status_post_calculation == 1)
                LblMpsLinesPostCalculation.Text = "R";
            else if (mps_settings.orderflow_line_status_post_calculation == 2)
                LblMpsLinesPostCalculation.Text = "L";
        }

        /// <summary>
        /// Syncs the category check boxes with the item currently selected in _bsVare. Any failure
        /// while reading the row falls to the catch block, which unchecks every item rather than
        /// leaving the previous selection shown.
        /// </summary>
        private void SetCategpries()
        {
            try
            {
                List<int> _CatIDs = new List<int>();
                // When no item is current, Current is null and reading .Row throws, which routes
                // control to the catch below.
                DataRow _row = ((DataRowView)_bsVare.Current).Row;
                // The index lookup reads the same row back through the table. If the row is not in
                // the "Vare" table, IndexOf returns -1 and the indexer throws, which is also
                // handled by the catch.
                int i = _dsvare.Tables["Vare"].Rows.IndexOf(_row);
                // A DBNull Categories value converts to an empty string. That yields one empty
                // piece that fails to parse, so no category ends up checked.
                string _Cats = Convert.ToString(_dsvare.Tables["Vare"].Rows[i]["Categories"]);
                // For example, "3|7||3|x" splits into "3", "7", "", "3" and "x", and the loop
                // below keeps only 3 and 7.
                string[] _CatSplit = _Cats.Split('|');
                int _CatID;
                foreach (string _CatSpl in _CatSplit)
                {
                    // A failed parse sets _CatID to 0, which the > 0 test rejects. Empty or
                    // non-numeric pieces and zero or negative IDs are dropped, and Contains skips
                    // repeats.
                    int.TryParse(_CatSpl, out _CatID);
                    if ((_CatID > 0) && (!(_CatIDs.Contains(_CatID))))
                        _CatIDs.Add(_CatID);
                }
                // The list is switched to Details view with an empty image size each time the
                // method runs.
                LvCategories.View = UltraListViewStyle.Details;
                LvCategories.ViewSettingsList.ImageSize = Size.Empty;

                // Every item is explicitly checked or unchecked, not just the matches, so ticks
                // from the previously shown item never carry over.
                foreach (UltraListViewItem _li in LvCategories.Items)
                {
                    int _OutID;
                    // A null Tag converts to an empty string and parses to 0, so such an item
                    // always ends up unchecked.
                    int.TryParse(Convert.ToString(_li.Tag), out _OutID);
                    if ((_OutID > 0) && (_CatIDs.Contains(_OutID)))
                        _li.CheckState = CheckState.Checked;
                    else
                        _li.CheckState = CheckState.Unchecked;
                }
            }
            catch (Exception)
            {
                // No current item could be read, so no category is shown as ticked.
                foreach (UltraListViewItem _li in LvCategories.Items)
                    _li.CheckState = CheckState.Unchecked;
            }
        }
    }
}
