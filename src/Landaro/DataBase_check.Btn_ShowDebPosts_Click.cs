/*
 * Opens a window that lists debitor posts for a date range the user picks. The start and end dates
 * are read from two date controls and passed to the data layer, which returns the posts with
 * customer names as a DataTable. A single list of GridColumnSettings then describes each column's
 * key, caption, data type, width and visibility. That list and the table are handed to a new
 * grid_to_excel window, which is shown as a child of the main form. The database connection lives
 * only for the duration of the handler.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Reports;
using Landaro.Utilities;

namespace Landaro
{
	public partial class DataBase_check : Form
	{
		/// <summary>
		/// Runs when the debitor-post button is clicked; sender and e are not read, so the same
		/// work happens however the click is raised.
		/// </summary>
		private void Btn_ShowDebPosts_Click(object sender, EventArgs e)
		{
			// The connection object is created with this form's Name, and its da member is what
			// the query uses. The using block disposes it when the handler ends, whether it
			// returns normally or throws.
			using (db_conn db_conn_obj = new db_conn(this.Name))
			{
				DateTime result_date_from;
				// The control's Value is turned into a string and parsed back. If Value is null,
				// Convert.ToString gives an empty string, the parse fails and TryParse leaves
				// result_date_from at DateTime.MinValue. No message is shown, so the query still
				// runs with that date.
				DateTime.TryParse(Convert.ToString(Cb_DebPostStartDate.Value), out result_date_from);
				DateTime result_date_to;
				// The end date follows the same path, so a failed parse here also yields
				// DateTime.MinValue. With both dates failing, the range is MinValue to MinValue.
				DateTime.TryParse(Convert.ToString(Cb_DebPostEndDate.Value), out result_date_to);
				// Both dates and the connection's da go to the data layer in one call. The
				// DataTable it returns is not filtered or changed here; it is bound to the grid
				// window unchanged at the end.
				System.Data.DataTable dt = DAL.db_debitorpost_func.get_all_debitor_posts_in_period_with_name(result_date_from, result_date_to, db_conn_obj.da);
				// This one list collects every column description and is assigned to the window's
				// ColumnSettings once all entries are added.
				List<GridColumnSettings> list = new List<GridColumnSettings>();
				
				// list2, like every later listN and additional_N variable, is a second reference
				// to the same list, not a copy. Every Add therefore appends to one sequence, in
				// the order written.
				List<GridColumnSettings> list2 = list;
				
				// The posting date and the due date that follows are the first two visible
				// columns, both typed DateTime and 90 wide.
				list2.Add(new GridColumnSettings
				{
					Key = "Dato",
					HeaderCaption = "Dato",
					Hidden = false,
					ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False,
					DataType = typeof(DateTime),
					Width = 90
				});
				List<GridColumnSettings> list3 = list;
				
				list3.Add(new GridColumnSettings
				{
					Key = "Forfaldsdato",
					HeaderCaption = "Forfaldsdato",
					Hidden = false,
					ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False,
					DataType = typeof(DateTime),
					Width = 90
				});
				List<GridColumnSettings> list4 = list;
				
				// The voucher number column is typed int, and its caption says it also holds the
				// invoice number.
				list4.Add(new GridColumnSettings
				{
					Key = "BilagsNr",
					HeaderCaption = "BilagsNr. / Faktura Nr.",
					Hidden = false,
					ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False,
					DataType = typeof(int),
					Width = 90
				});
				List<GridColumnSettings> list5 = list;
				
				// Tekst is one of only two columns made 250 wide, the other being CustomerName.
				list5.Add(new GridColumnSettings
				{
					Key = "Tekst",
					HeaderCaption = "Tekst",
					Hidden = false,
					ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False,
					DataType = typeof(string),
					Width = 250
				});
				List<GridColumnSettings> list6 = list;
				
				// KontoNr is captioned as the debitor number and typed string, and is 150 wide.
				// The customer name column added next carries the name returned with each post.
				list6.Add(new GridColumnSettings
				{
					Key = "KontoNr",
					HeaderCaption = "DebitorNr.",
					Hidden = false,
					ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False,
					DataType = typeof(string),
					Width = 150
				});
				List<GridColumnSettings> list7 = list;
				
				list7.Add(new GridColumnSettings
				{
					Key = "CustomerName",
					HeaderCaption = "Debitornavn",
					Hidden = false,
					ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False,
					DataType = typeof(string),
					Width = 250
				});
				List<GridColumnSettings> list8 = list;
				
				// BelobRV and Valuta are the last two visible columns. Every entry after them
				// starts with Hidden set to true.
				list8.Add(new GridColumnSettings
				{
					Key = "BelobRV",
					HeaderCaption = "Beløb i alt RV",
					Hidden = false,
					ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False,
					DataType = typeof(decimal),
					Width = 90
				});
				List<GridColumnSettings> list9 = list;
				
				list9.Add(new GridColumnSettings
				{
					Key = "Valuta",
					HeaderCaption = "Valuta",
					Hidden = false,
					ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False,
					DataType = typeof(decimal),
					Width = 90
				});
				List<GridColumnSettings> list10 = list;
				
				// MomsbelobRV through tax_code are hidden but keep ExcludeFromColumnChooser at
				// False. The Infragistics column chooser still offers them, so a user can bring
				// them back into view.
				list10.Add(new GridColumnSettings
				{
					Key = "MomsbelobRV",
					HeaderCaption = "Moms",
					Hidden = true,
					ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False,
					DataType = typeof(decimal),
					Width = 90
				});
				List<GridColumnSettings> list11 = list;
				
				list11.Add(new GridColumnSettings
				{
					Key = "BelobVAL",
					HeaderCaption = "Beløb i alt valuta",
					Hidden = true,
					ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False,
					DataType = typeof(decimal),
					Width = 90
				});
				List<GridColumnSettings> list12 = list;
				
				list12.Add(new GridColumnSettings
				{
					Key = "MomsbelobVAL",
					HeaderCaption = "Moms valuta",
					Hidden = true,
					ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False,
					DataType = typeof(decimal),
					Width = 90
				});
				List<GridColumnSettings> list13 = list;
				
				// Kurs is hidden like the currency amounts before it. A user has to show it
				// through the column chooser to see which rate went with each post.
				list13.Add(new GridColumnSettings
				{
					Key = "Kurs",
					HeaderCaption = "Kurs",
					Hidden = true,
					ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False,
					DataType = typeof(decimal),
					Width = 90
				});

				List<GridColumnSettings> list14 = list;

				list14.Add(new GridColumnSettings
				{
					Key = "BilagsType",
					HeaderCaption = "Type",
					Hidden = true,
					ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False,
					DataType = typeof(string),
					Width = 90
				});

				List<GridColumnSettings> additional_14 = list;
				
				// UdligningsID is typed int and, like the rest of this group, hidden but
				// selectable.
				additional_14.Add(new GridColumnSettings
				{
					Key = "UdligningsID",
					HeaderCaption = "Udlignings ID",
					Hidden = true,
					ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False,
					DataType = typeof(int),
					Width = 90
				});
				List<GridColumnSettings> additional_10 = list;
				
				// Closed is the only column in the list typed bool.
				additional_10.Add(new GridColumnSettings
				{
					Key = "Closed",
					HeaderCaption = "Lukket",
					Hidden = true,
					ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False,
					DataType = typeof(bool),
					Width = 90
				});
				List<GridColumnSettings> additional_7 = list;
				
				additional_7.Add(new GridColumnSettings
				{
					Key = "TransAkt",
					HeaderCaption = "TransAkt",
					Hidden = true,
					ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False,
					DataType = typeof(int),
					Width = 90
				});
				List<GridColumnSettings> additional_5 = list;
				
				additional_5.Add(new GridColumnSettings
				{
					Key = "MomsPct",
					HeaderCaption = "Moms %",
					Hidden = true,
					ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False,
					DataType = typeof(decimal),
					Width = 90
				});
				List<GridColumnSettings> additional_4 = list;
				
				// tax_code is the last column a user can pick from the chooser. The similar
				// MomsKode further down is excluded from it.
				additional_4.Add(new GridColumnSettings
				{
					Key = "tax_code",
					HeaderCaption = "Momskode",
					Hidden = true,
					ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False,
					DataType = typeof(int),
					Width = 90
				});
				List<GridColumnSettings> additional_3 = list;
				
				// From id to the end, every column is hidden, has an empty caption and sets
				// ExcludeFromColumnChooser to True. These columns cannot be shown through the
				// chooser, and each is typed int with width 90.
				additional_3.Add(new GridColumnSettings
				{
					Key = "id",
					HeaderCaption = "",
					Hidden = true,
					ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True,
					DataType = typeof(int),
					Width = 90
				});
				List<GridColumnSettings> additional_15 = list;
				
				// Company and Dim follow the same hidden, unselectable pattern as id.
				additional_15.Add(new GridColumnSettings
				{
					Key = "Company",
					HeaderCaption = "",
					Hidden = true,
					ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True,
					DataType = typeof(int),
					Width = 90
				});
				List<GridColumnSettings> additional_16 = list;
				
				additional_16.Add(new GridColumnSettings
				{
					Key = "Dim",
					HeaderCaption = "",
					Hidden = true,
					ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True,
					DataType = typeof(int),
					Width = 90
				});
				List<GridColumnSettings> additional_17 = list;
				
				additional_17.Add(new GridColumnSettings
				{
					Key = "doc_type",
					HeaderCaption = "",
					Hidden = true,
					ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True,
					DataType = typeof(int),
					Width = 90
				});
				List<GridColumnSettings> additional_18 = list;
				
				additional_18.Add(new GridColumnSettings
				{
					Key = "cdate",
					HeaderCaption = "",
					Hidden = true,
					ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True,
					DataType = typeof(int),
					Width = 90
				});
				List<GridColumnSettings> additional = list;
				
				// MomsKode is listed separately from the tax_code column above, and this one stays
				// out of the chooser.
				additional.Add(new GridColumnSettings
				{
					Key = "MomsKode",
					HeaderCaption = "",
					Hidden = true,
					ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True,
					DataType = typeof(int),
					Width = 90
				});
				List<GridColumnSettings> additional_9 = list;
				
				additional_9.Add(new GridColumnSettings
				{
					Key = "AppUsers_id",
					HeaderCaption = "",
					Hidden = true,
					ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True,
					DataType = typeof(int),
					Width = 90
				});
				List<GridColumnSettings> additional_11 = list;
				
				additional_11.Add(new GridColumnSettings
				{
					Key = "unique_guid",
					HeaderCaption = "",
					Hidden = true,
					ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True,
					DataType = typeof(int),
					Width = 90
				});
				List<GridColumnSettings> additional_12 = list;
				
				// UdlignetBelobRV, InterestAmount and the reminder columns after it are hidden and
				// unselectable, so their values are never offered in the grid.
				additional_12.Add(new GridColumnSettings
				{
					Key = "UdlignetBelobRV",
					HeaderCaption = "",
					Hidden = true,
					ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True,
					DataType = typeof(int),
					Width = 90
				});
				List<GridColumnSettings> additional_13 = list;
				
				additional_13.Add(new GridColumnSettings
				{
					Key = "InterestAmount",
					HeaderCaption = "",
					Hidden = true,
					ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True,
					DataType = typeof(int),
					Width = 90
				});
				List<GridColumnSettings> additional_6 = list;
				
				additional_6.Add(new GridColumnSettings
				{
					Key = "ReminderCode",
					HeaderCaption = "",
					Hidden = true,
					ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True,
					DataType = typeof(int),
					Width = 90
				});
				List<GridColumnSettings> additional_8 = list;
				
				additional_8.Add(new GridColumnSettings
				{
					Key = "LastReminder",
					HeaderCaption = "",
					Hidden = true,
					ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True,
					DataType = typeof(int),
					Width = 90
				});
				List<GridColumnSettings> additional_19 = list;
				
				additional_19.Add(new GridColumnSettings
				{
					Key = "LastInterestDate",
					HeaderCaption = "",
					Hidden = true,
					ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True,
					DataType = typeof(int),
					Width = 90
				});
				List<GridColumnSettings> additional_20 = list;
				
				// The project, article and employee id columns are hidden the same way.
				additional_20.Add(new GridColumnSettings
				{
					Key = "proj_hvd_id",
					HeaderCaption = "",
					Hidden = true,
					ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True,
					DataType = typeof(int),
					Width = 90
				});
				List<GridColumnSettings> additional_21 = list;
				
				additional_21.Add(new GridColumnSettings
				{
					Key = "art_id",
					HeaderCaption = "",
					Hidden = true,
					ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True,
					DataType = typeof(int),
					Width = 90
				});
				List<GridColumnSettings> additional_22 = list;
				
				additional_22.Add(new GridColumnSettings
				{
					Key = "employee_id",
					HeaderCaption = "",
					Hidden = true,
					ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True,
					DataType = typeof(int),
					Width = 90
				});
				List<GridColumnSettings> additional_23 = list;
				
				additional_23.Add(new GridColumnSettings
				{
					Key = "pay_date_changed",
					HeaderCaption = "",
					Hidden = true,
					ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True,
					DataType = typeof(int),
					Width = 90
				});
				List<GridColumnSettings> additional_24 = list;
				
				additional_24.Add(new GridColumnSettings
				{
					Key = "pay_date_changed_date",
					HeaderCaption = "",
					Hidden = true,
					ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True,
					DataType = typeof(int),
					Width = 90
				});
				List<GridColumnSettings> additional_25 = list;
				
				additional_25.Add(new GridColumnSettings
				{
					Key = "pay_date_changed_by",
					HeaderCaption = "",
					Hidden = true,
					ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True,
					DataType = typeof(int),
					Width = 90
				});
				List<GridColumnSettings> additional_2 = list;
				
				// pay_date_changed_note is the last entry, making 38 in all: 8 visible, 10 hidden
				// but selectable, and 20 hidden and not selectable.
				additional_2.Add(new GridColumnSettings
				{
					Key = "pay_date_changed_note",
					HeaderCaption = "",
					Hidden = true,
					ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True,
					DataType = typeof(int),
					Width = 90
				});
				// The report window is built and fully configured before Show is called. Its title
				// and grid_display_name are given the same string.
				grid_to_excel grid_to_excel2 = new grid_to_excel();
				grid_to_excel2.Text = "Debitorposter";
				grid_to_excel2.grid_display_name = "Debitorposter";
				// MdiParent makes the window a child of GlobalVar.MainForm. Top and Left of 0 then
				// place it at the top-left corner of the parent's client area.
				grid_to_excel2.MdiParent = GlobalVar.MainForm;
				grid_to_excel2.Top = 0;
				grid_to_excel2.Left = 0;
				
				// The window receives the list built above, holding all 38 entries in the order
				// they were added.
				grid_to_excel2.ColumnSettings = list;
				
				// The table is bound through the window's bs_grid_to_excel member. Show opens the
				// window without blocking, so the handler returns and the using block disposes the
				// connection while the window stays open. The table was already fetched before
				// that point.
				grid_to_excel2.bs_grid_to_excel.DataSource = dt;
				grid_to_excel2.Show();
			}
		}
	}
}
