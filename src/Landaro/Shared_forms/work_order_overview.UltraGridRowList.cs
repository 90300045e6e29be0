/*
 * Declares two plain data holders nested in the work order overview form: one pairs a grid row
 * with an identifier and an active-row flag, the other holds a state and a table name.
 */
#define TRACE
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using System.Timers;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.WorkOrderEnities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Microsoft.Win32;

namespace Landaro.Shared_forms;

public partial class work_order_overview : Form
{
	public class UltraGridRowList
	{
		public int Id { get; set; }

		public UltraGridRow Row { get; set; }

		public bool IsActiveRow { get; set; }
	}

	public class AuditLog
	{
		public string State { get; set; }

		public string TableName { get; set; }
	}
}
