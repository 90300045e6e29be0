/*
 * Routes toolbar clicks on the sales order form to their handlers and turns a stored lock value
 * into readable text. The clicked tool's key is lowercased and matched against fixed keys, and
 * keys that match no case do nothing. While a handler runs, the toolbar is disabled and focus
 * moves to the main tab. Any exception is written to the error log, and the toolbar is re-enabled
 * whatever happens. GetLockedBy reads the dt_appusers table, so that table must be loaded before
 * it is called.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;

using Landaro.Utilities;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.Functions;
using Landaro.Shared_forms;
using LicensLib;

namespace Landaro.Shared_forms {
    public partial class SalesOrder : Form {
        
        #region form_actions
        #region specific_form_actions
        #region ToolbarActions
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e) {
            try {
                mcTabMain.Focus();
                // Disabling the toolbar stops a second click from starting another action while
                // this one is still running.
                ultraToolbarsManager1.Enabled = false;
                // Keys are compared in lowercase, so a tool keyed "AddOrder" still matches
                // "addorder".
                switch (e.Tool.Key.ToLower()) {
                    case "adddeliverynote":
                    case "add":
                    case "addinvoice":
                    case "addoffer":
                    case "addorder":
                        // The five add keys share one handler, which gets the lowercased key so it
                        // can tell which document type to create.
                        ToolClick_add(e.Tool.Key.ToLower());
                        break;
                    case "book":
                    case "book1":
                        ToolClick_book();
                        break;
                    case "delline":
                        ToolClick_delline();
                        break;
                    case "documents":
                        ToolClick_documents();
                        break;
                    case "exitform":
                        Close();
                        break;
                    case "historyflow":
                        ToolClick_historyflow();
                        break;
                    case "localmenu":
                        // Toggles the local menu panel, and focus follows whichever panel is now
                        // visible: the menu when opened, the orders grid when collapsed.
                        if (local_menu_splitter.Collapsed) {
                            local_menu_splitter.Collapsed = false;
                            local_menu.Focus();
                        } else {
                            local_menu_splitter.Collapsed = true;
                            GridOrders.Focus();
                        }
                        break;
                    case "indlæs":
                        // Each import gets its own connection, which is disposed as soon as
                        // IndlaesBilag returns.
                        using (Landaro.DAL.db_conn db_conn = new Landaro.DAL.db_conn(this.Name)) {
                            IndlaesBilag(db_conn);
                        }
                        break;
                    case "udlæs":
                        using (Landaro.DAL.db_conn db_conn = new Landaro.DAL.db_conn(this.Name)) {
                            // The export is passed true plus the connection's adapter and
                            // connection, so it runs inside this click's own connection scope.
                            UdLaesBilag(true, db_conn.da, db_conn.cn);
                        }
                        break;
                    case "orderdeliverynote":
                        ToolClick_DeliveryNote();
                        break;
                    case "orderpickinglist":
                        ToolClick_orderpickinglist();
                        break;
                    case "orderconfirmation":
                        ToolClick_Order();
                        break;
                    case "offerdocument":
                        ToolClick_Offer();
                        break;
                    case "orderreadyinvoice":
                        ToolClick_Invoice();
                        break;
                    case "print draft":
                        ToolClick_print_draft();
                        break;
                    case "refresh":
                        ToolClick_refresh();
                        break;
                    case "add_to_workorder":
                        ToolClick_add_to_workorder();
                        break;
                    case "salesdb":
                        ToolClick_salesdb();
                        break;
                    case "search":
                        SearchItem();
                        break;
                    case "showposter":
                        ToolClick_showposter();
                        break;
                } //ultraToolbarsManager1.ToolClick

            } catch (Exception ex) {
                // The timestamp text has slashes and spaces replaced with underscores and colons
                // removed; its exact form depends on the current culture's date format.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "SalesOrder.cs ultraToolbarsManager1_ToolClick (#FULL)", ex, "");
            } finally {
                // Runs after a normal finish, after Close and after a logged exception, so the
                // toolbar is never left disabled.
                ultraToolbarsManager1.Enabled = true;
            }
        }
        #endregion ToolbarActions

        #region Other
        /// <summary>
        /// Returns the input unchanged when it is null, empty, non-numeric, or a number below zero.
        /// For example, "abc" fails TryParse, parsedStatus stays 0, the status stays -1, and "abc"
        /// is returned as is.
        /// </summary>
        private string GetLockedBy(string _LockedBy, int _BookedBy) {
            string result = _LockedBy;
            if (!string.IsNullOrEmpty(_LockedBy)) {
                string loginName = "";
                int bookingQueueStatus = -1;
                // "0" is handled on its own because the parse branch below accepts only values
                // above zero.
                if (_LockedBy == "0") {
                    bookingQueueStatus = 0;

                } else {
                    int parsedStatus;
                    int.TryParse(_LockedBy, out parsedStatus);
                    if (parsedStatus > 0) {
                        bookingQueueStatus = parsedStatus;
                    }
                }

                if (bookingQueueStatus >= 0) {
                    string desc = SystemEnums.GetDescription((BookingQueueStatus)bookingQueueStatus);
                    // Finds the login name of the user whose id equals _BookedBy. If no user
                    // matches, loginName stays empty, so the result has the form "description ()".
                    var queryGroup1 = (from b in dt_appusers.AsEnumerable()
                                       where b.Field<int>("id") == _BookedBy
                                       select new { Operand1 = b.Field<string>("Loginname") }).ToList().FirstOrDefault();
                    if (queryGroup1 != null) {
                        loginName = queryGroup1.Operand1;
                    }

                    result = desc + " (" + loginName + ")";
                }
            }

            return result;
        }
        #endregion other
        #endregion specific_form_actions
        #endregion form_actions
    }
}
