/*
 * Builds a display label for a locked or booked record and routes toolbar clicks on the sales
 * order form to the matching handler. The click handler disables the toolbar while one action runs
 * and re-enables it in a finally block. Exceptions are logged, not rethrown.
 */
using Landaro.DAL;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;

namespace Landaro.Shared_forms;

public partial class sales_order_form : Form
{
	/// <summary>
	/// Returns _LockedBy unchanged unless it parses as a non-negative integer. Otherwise it returns
	/// the BookingQueueStatus description plus the login name of user _BookedBy. For example, "2"
	/// with user 5 gives the description of status 2 followed by " (login of 5)".
	/// </summary>
	private string GetLockedBy(string _LockedBy, int _BookedBy)
	{
		string text = _LockedBy;
		if (!string.IsNullOrEmpty(_LockedBy))
		{
			string empty = string.Empty;
			int num = -1;
			// "0" is handled separately because the TryParse branch accepts only values above
			// zero. Negative or non-numeric text leaves num at -1.
			if (_LockedBy == "0")
			{
				num = 0;
			}
			else if (int.TryParse(_LockedBy, out var result) && result > 0)
			{
				num = result;
			}
			if (num >= 0)
			{
				string description = SystemEnums.GetDescription((BookingQueueStatus)num);
				// If no row in dt_appusers matches, the name stays empty and the label ends in "
				// ()".
				var anon = (from b in dt_appusers.AsEnumerable()
							where b.Field<int>("id") == _BookedBy
							select new
							{
								Loginname = b.Field<string>("Loginname")
							}).ToList().FirstOrDefault();
				if (anon != null)
				{
					empty = anon.Loginname;
				}
				text = description + " (" + empty + ")";
			}
		}
		return text;
	}
	private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
	{
		try
		{
			mcTabMain.Focus();
			// Prevents a second click from starting another action while this one runs.
			ultraToolbarsManager1.Enabled = false;
			// Keys are compared in lower case, and a key with no matching case does nothing.
			switch (e.Tool.Key.ToLower())
			{
				case "add":
				case "addoffer":
				case "addorder":
				case "adddeliverynote":
				case "addinvoice":
					// The lowercased key tells ToolClick_add which kind of document to create.
					ToolClick_add(e.Tool.Key.ToLower());
					break;
				// Each import or export opens its own connection, which is disposed when the case
				// ends.
				case "indlæs":
					{
						using db_conn dB_conn2 = new db_conn(Name);
						IndlaesBilag(dB_conn2);
						break;
					}
				case "udlæs":
					{
						using db_conn dB_conn = new db_conn(Name);
						UdLaesBilag(exact: true, dB_conn.da, dB_conn.cn);
						break;
					}
				case "book":
				case "book1":
					ToolClick_book();
					break;
				case "delline":
					ToolClick_delline();
					break;
				case "refresh":
					ToolClick_refresh();
					break;
				case "exitform":
					Close();
					break;
				case "print draft":
					ToolClick_print_draft();
					break;
				case "salesdb":
					ToolClick_salesdb();
					break;
				case "add_to_workorder":
					ToolClick_add_to_workorder();
					break;
				case "documents":
					ToolClick_documents();
					break;
				case "orderpickinglist":
					ToolClick_orderpickinglist();
					break;
				case "historyflow":
					ToolClick_historyflow();
					break;
				case "showposter":
					ToolClick_showposter();
					break;
				case "search":
					SearchItem();
					break;
				case "localmenu":
					// Focus moves to whichever panel is visible after the toggle.
					if (local_menu_splitter.Collapsed)
					{
						local_menu_splitter.Collapsed = false;
						local_menu.Focus();
					}
					else
					{
						local_menu_splitter.Collapsed = true;
						GridOrders.Focus();
					}
					break;
				case "offerdocument":
					ToolClick_Offer();
					break;
				case "orderconfirmation":
					ToolClick_Order();
					break;
				case "orderdeliverynote":
					ToolClick_DeliveryNote();
					break;
				case "orderreadyinvoice":
					ToolClick_Invoice();
					break;
			}
		}
		catch (Exception ex)
		{
			// The current time, with slashes, spaces and colons removed, is passed as the first
			// text argument.
			Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_")
				.Replace(":", ""), "sales_order_form.cs ultraToolbarsManager1_ToolClick (#FULL)", ex, "");
		}
		finally
		{
			ultraToolbarsManager1.Enabled = true;
		}
	}
}
