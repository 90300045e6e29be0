/*
 * Keeps the sales order grid in step with the database and handles a few clicks on it: jumping
 * from an order line to its product or account, building the bound order list, and validating the
 * current invoice lines. A timer tick checks whether the FAKHVD_TMP table has changed since
 * LastCheck. When it has, the tick saves the grid's layout, scroll positions and active row, and
 * reloads the data through MainListData. It then copies the fresh values onto the items already
 * bound to the grid and puts the layout and position back. The timer is stopped during each tick
 * and started again afterwards, even after a logged error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.Utilities.Enities;
using System.Reflection;
using static Landaro.Utilities.Enities.SalesOrderEnities;
using Infragistics.Win.UltraWinGrid;


namespace Landaro.Shared_forms
{
    public partial class sales_order_form : System.Windows.Forms.Form
    {
        private void JumpToProduct_Click(object sender, EventArgs e)
        {

            // TryParse leaves LinieType at 0 when the cell is empty or not a number, so such a
            // line jumps nowhere. Only type 1 lines open the product catalogue.
            int.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["LinieType"].Value), out int LinieType);
            string VareNr = GridLines.ActiveRow.Cells["VareNr"].Text;
            if (!string.IsNullOrEmpty(VareNr) && LinieType == 1)
            {
                JumpToForm.ProductCatalogue(0, 0, VareNr, true);
            }
        }

        private void JumpToAccount_Click(object sender, EventArgs e)
        {
            // Same check as the product jump, but only type 2 lines qualify, and their VareNr is
            // passed on as an account number.
            int.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["LinieType"].Value), out int LinieType);
            string VareNr = GridLines.ActiveRow.Cells["VareNr"].Text;
            if (!string.IsNullOrEmpty(VareNr) && LinieType == 2)
            {
                JumpToForm.ChartOfAccountsCatalogue(VareNr);
            }
        }

        private void InitializeListOfOrder()
        {
            SalesOrderBindingList = new BindingList<SalesOrder_HeaderList> { AllowNew = true, AllowRemove = false, RaiseListChangedEvents = true, AllowEdit = false };
            MainListData(false, -1);
            // A BindingList built from an existing list wraps it rather than copying it, so the
            // grid shows SalesOrderList's own items. The binding source sits on top of that
            // wrapper.
            SalesOrderBindingList = new BindingList<SalesOrder_HeaderList>(SalesOrderList);
            SalesOrderBindingSource = new BindingSource(SalesOrderBindingList, null);
        }



        /// <summary>
        /// Refreshes bound items in place so grid rows keep their objects. Each entity takes every
        /// property from the DbList item with the same id. For example, an entity with id 7 is
        /// overwritten by DbList's id 7, while an entity with no match keeps its old values. Items
        /// that exist only in DbList are never added. An empty DbList changes nothing.
        /// </summary>
        private void ListValues_2_BindingListValue(IList<SalesOrder_HeaderList> EntityList, List<SalesOrder_HeaderList> DbList)
        {
            // ErrorSteps records the last step reached, and ItemData holds the current item's
            // BilagsNr and FakKundeNr. Both go into the error log to pinpoint a failure.
            string ErrorSteps = "0";
            string ItemData = "";
            try
            {
                ErrorSteps = "1";
                if (DbList.Count > 0)
                {
                    ErrorSteps = "2";
                    for (int indexEntityList = 0; indexEntityList < EntityList.Count; indexEntityList++)
                    {
                        ErrorSteps = "3";
                        SalesOrder_HeaderList Entity_item = EntityList[indexEntityList];
                        ItemData = Entity_item.BilagsNr.ToString() + " " +  Entity_item.FakKundeNr;

                        SalesOrder_HeaderList DbList_item =
                            DbList.Where(w => w.id == Entity_item.id).FirstOrDefault();

                        if (DbList_item != null)
                        {
                            ErrorSteps = "4";
                            Type type = typeof(SalesOrder_HeaderList);
                            ErrorSteps = "5";
                            foreach (PropertyInfo pi1 in type.GetProperties())
                            {
                                ErrorSteps = "6";
                                // The inner loop walks the same property list and stops at the
                                // name match, so each property is copied exactly once.
                                foreach (PropertyInfo pi in type.GetProperties())
                                {
                                    ErrorSteps = "7";
                                    if (pi.Name == pi1.Name)
                                    {
                                        ErrorSteps = "8";
                                        object value = pi.GetValue(DbList_item);
                                        ErrorSteps = "8.1";
                                        pi.SetValue(Entity_item, value, null);
                                        ErrorSteps = "8.2";
                                        break;
                                    }
                                }
                                ErrorSteps = "10";
                            }
                        }
                        ErrorSteps = "11";
                        ErrorSteps = "12";


                        // This runs after the copy, so GetLockedBy works on the reloaded LockedBy
                        // together with m_by. It also runs for entities that found no match.
                        if (!string.IsNullOrEmpty(Entity_item.LockedBy))
                        {
                            Entity_item.LockedBy = GetLockedBy(Entity_item.LockedBy, Entity_item.m_by);
                        }
                    }
                    ErrorSteps = "13";
                }
            }
            catch (Exception w)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "SalesOrder.cs ListValues_2_BindingListValue (#FULL)",
                    w,
                    "ErrorSteps: " + ErrorSteps + System.Environment.NewLine +
                        "ItemData: " + ItemData
                    );
            }

        }


        private void TimerGridRefresh_Tick(object sender, EventArgs e)
        {
            UltraGrid activegrid = GridOrders;
            TimerGridRefresh.Stop();
            try
            {
                // Polling only happens while the first tab is selected, which is where GridOrders
                // lives.
                if (mcTabMain.SelectedTab != null && mcTabMain.SelectedTab.Index == 0)
                {
                    UpdInMemoryLists.FillTblToList();
                    // FillTblToList refreshes the table timestamps before ListNeedsUpdate compares
                    // FAKHVD_TMP against LastCheck.
                    if (UpdInMemoryLists.ListNeedsUpdate("FAKHVD_TMP", LastCheck))
                    {
                        // The layout is saved to XML before the reload. It is restored after the
                        // rows reload, so sorting, column sizes and other user settings survive.
                        byte[] LayoutData = new byte[0];
                        using (MemoryStream ms = new MemoryStream())
                        {
                            activegrid.DisplayLayout.SaveAsXml(ms, PropertyCategories.All);
                            LayoutData = ms.ToArray();
                        }
                        
                        string savetext = this.Text;
                        this.Text = "Henter liste";

                        // LastCheck takes the table's own timestamp from TblToList, so the next
                        // tick compares against that value. If the table isn't listed, the current
                        // local time is used instead.
                        Tuple<string, DateTime> guid_item = UpdInMemoryLists.TblToList.Where(w => w.Item1 == "FAKHVD_TMP").FirstOrDefault();
                        if (guid_item != null)
                        {
                            LastCheck = guid_item.Item2;
                        }
                        else
                        {
                            LastCheck = DateTime.Now;
                        }

                        int ScrollPosition = activegrid.ActiveRowScrollRegion.ScrollPosition;
                        int ScrollCol = activegrid.ActiveColScrollRegion.Position;
                        var ColScroll = activegrid.DisplayLayout.ColScrollRegions;

                        // A value of -1 means no row was active.
                        int activerow = -1;
                        if (activegrid.ActiveRow != null)
                        {
                            activerow = activegrid.ActiveRow.Index;
                        }

                        MainListData(false, -1);
                        ListValues_2_BindingListValue(SalesOrderBindingList, SalesOrderList);

                        // BeginUpdate holds off painting until EndUpdate, so the reload, layout
                        // restore and repositioning appear as one change.
                        activegrid.BeginUpdate();
                        activegrid.Rows.Refresh(RefreshRow.ReloadData, true);

                        if (LayoutData != null && LayoutData.Length > 0)
                        {
                            using (MemoryStream ms = new MemoryStream(LayoutData))
                            {
                                activegrid.DisplayLayout.LoadFromXml(ms, PropertyCategories.All);
                            }
                        }
                        // The old index is clamped to the new row count. If row 12 was active and
                        // only 10 rows remain, row 9 is chosen. With no previous active row, row 0
                        // is used.
                        if (activegrid.Rows.Count > 0)
                        {
                            if (activerow < 0)
                            {
                                activerow = 0;
                            }
                            else
                            {
                                if (activerow > activegrid.Rows.Count - 1)
                                {
                                    activerow = activegrid.Rows.Count - 1;
                                }
                            }
                            activegrid.Rows[activerow].Activate();
                            activegrid.Rows[activerow].Selected = true;
                            // Scroll positions are restored only after the row has been activated,
                            // since activating a row can scroll the grid.
                            activegrid.ActiveRowScrollRegion.ScrollPosition = ScrollPosition;
                            activegrid.ActiveColScrollRegion.Position = ScrollCol;
                        }
                        activegrid.EndUpdate();
                        // A second reload runs once painting has resumed, so the grid redraws from
                        // the updated items.
                        activegrid.Rows.Refresh(RefreshRow.ReloadData);
                        this.Text = savetext;

                    }
                }
            }
            catch (Exception w)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "SalesOrder.cs TimerGridRefresh_Tick (#FULL)",
                    w,
                    "");
            }
            TimerGridRefresh.Start();

        }


        /// <summary>
        /// A simpler tick that sets LastCheck to the current time and runs ToolClick_refresh when
        /// the table has changed. It does not copy values into the bound items in place.
        /// </summary>
        private void TimerGridRefresh_Tick_First(object sender, EventArgs e)
        {
            TimerGridRefresh.Stop();
            try
            {
                if (mcTabMain.SelectedTab != null && mcTabMain.SelectedTab.Index == 0)
                {
                    UpdInMemoryLists.FillTblToList();
                    if (UpdInMemoryLists.ListNeedsUpdate("FAKHVD_TMP", LastCheck))
                    {
                        LastCheck = DateTime.Now;
                        ToolClick_refresh();
                    }
                }

            }
            catch (Exception w)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "sales_order_form.cs TimerGridRefresh_Tick (#FULL)",
                    w,
                    "");
            }
            TimerGridRefresh.Start();
        }

        private void ultraButton2_Click(object sender, EventArgs e)
        {
            // The connection is opened for validation only and is disposed when the using block
            // ends. The label passed in names the caller.
            using (Landaro.DAL.db_conn dbconn = new Landaro.DAL.db_conn("BookSalesInvoice ultraButton2_Click"))
            {
                List<MsgList> msgList = new List<MsgList>();
                // The current lines table is converted into sales_line_data items so
                // ValidateInvoice can check them against _head_list.
                List<sales_line_class.sales_line_data> _line_list = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name]);

                msgList.AddRange(BookSalesInvoice.ValidateInvoice
                    (
                    _head_list,
                    _line_list,
                    dbconn.da
                    ));

            }
        }
        /// <summary>
        /// The designer's components container is disposed only on an explicit dispose. The base
        /// form then releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
