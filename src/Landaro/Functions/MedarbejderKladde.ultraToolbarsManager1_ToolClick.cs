/*
 * Handles every toolbar click on the employee draft form, dispatching on the tool key to add,
 * quick-start, quick-stop, edit, save, cancel, delete, refresh, post, overview, menu, exit and two
 * work-order commands. The add, quick-start and edit paths put the form into an editing state: a
 * new or chosen row of the Work_task_lines_Temp table in _dsMedarbejderKladde becomes current, the
 * grid and navigation are locked, and only save, cancel or quick-stop stay usable. Save and cancel
 * pass the pending change to ToolLib.DbFunctionsAll.DoInsertUpdateCancel through
 * _bsMedarbejderKladde and then re-enable the toolbar and grid. Quick-start and quick-stop share
 * the fields _startSpan, _endSpan and _startTime with timer1 to measure elapsed time from the
 * start-time editor. Any exception that escapes a case is logged by the outer handler rather than
 * shown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Parameters;
using Infragistics.Win.UltraWinListView;
using FormHtmlEditor;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms.VisualStyles;
using SplashScreen;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using System.Net.Mail;
using Ionic.Zip;
using ToolLib;
using MenuToolLib;
using Infragistics.Win.UltraWinTabbedMdi;
using GlobalFormLib;
using Landaro.Functions.prompt;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Shared;


namespace Landaro.Functions
{
    public partial class MedarbejderKladde : Form
    {
        /// <summary>
        /// Single entry point for the toolbar, so the enabled state of each tool is the only thing
        /// that controls which commands can be reached in a given state. For example, after add,
        /// only save and cancel are enabled, so edit or delete cannot interrupt an unsaved new row.
        /// Each case re-enables or disables the full tool set itself, so a new tool added to the
        /// toolbar must be set in every case that changes state.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            try
            {
                // A connection object is created for every click, whatever the tool, and disposed
                // when the switch ends; of the cases here only create_work_order uses it, through
                // conn.da.
                using (db_conn conn = new db_conn(Name))
                {
                    // Tool keys are lower-cased before matching, so the case labels must stay
                    // lower-case; an unknown key matches no case and the click does nothing beyond
                    // opening and closing the connection.
                    switch (e.Tool.Key.ToLower())
                    {
                        #region Add
                        // Starts a manual entry: appends a blank line to the draft table, makes it
                        // the active grid row and switches to the detail tab so the user can fill
                        // it in.
                        case "add":
                            {
                                // The elapsed-time label belongs to quick registration, so it is
                                // hidden for a manual entry.
                                lMedgaetTid.Visible = false;
                                DateTime expireTime = DateTime.Now;
                                // The combo values are set before the row is built because
                                // line_type and line_invoiceType are copied from them; line type 3
                                // is the one that edit later treats as using the gbLineRes group
                                // and the first tcLinjeInfoType tab.
                                cbLineTypes.Value = 3;
                                cbLineInvoiceTypes.Value = workorder_settings.wo_emp_draft_refrence_type;

                                // NewRow only creates a detached row with the table schema; it
                                // does not appear in the grid until Rows.Add below.
                                DataRow newRow = _dsMedarbejderKladde.Tables["Work_task_lines_Temp"].NewRow();
                                newRow["Company"] = GlobalVar.ActiveId;
                                newRow["employee_id"] = _currentMedarbId;
                                newRow["work_task_id"] = DBNull.Value;
                                newRow["work_order_id"] = DBNull.Value;
                                newRow["line_no"] = DBNull.Value;
                                newRow["line_type"] = cbLineTypes.Value;
                                newRow["line_invoiceType"] = cbLineInvoiceTypes.Value;
                                newRow["product_no"] = DBNull.Value;
                                newRow["price_code"] = DBNull.Value;
                                // Both start and end are the current date at midnight, so a new
                                // manual line starts as a zero-length interval on today until the
                                // user edits the times.
                                newRow["start_datetime"] = DateTime.Today;
                                newRow["end_datetime"] = expireTime.Date;
                                newRow["description"] = "";
                                newRow["descriptionMore"] = "";
                                newRow["quantity"] = 0.00m;
                                newRow["quantityReal"] = 0.00m;
                                newRow["quantityTimespan"] = "00:00:00";
                                newRow["sales_price"] = 0.00m;
                                newRow["cost_price"] = 0.00m;
                                newRow["registered"] = false;
                                newRow["invoiced"] = false;
                                newRow["postThisNow"] = false;
                                newRow["postedByUser"] = false;
                                newRow["postedByUserId"] = DBNull.Value;
                                // Ties the line to the draft number currently open in the form, so
                                // it is listed with that draft when the data is reloaded.
                                newRow["KladdeId"] = _kladdeNummerUsedInt;
                                newRow["end_work_order_by_book"] = false;
                                newRow["art_id"] = 0;
                                newRow["hvd_id"] = 0;
                                _dsMedarbejderKladde.Tables["Work_task_lines_Temp"].Rows.Add(newRow);

                                // The row just added is assumed to be the last grid row; this
                                // holds only while the grid shows the table in insertion order,
                                // since sorting would move it.
                                gridKladde.Rows[gridKladde.Rows.Count - 1].Activate();
                                gridKladde.Rows[gridKladde.Rows.Count - 1].Selected = true;
                                gridKladde.Refresh();

                                // Tab 1 holds the line editors; switching to it is skipped when it
                                // is already selected so no extra tab-change events fire.
                                if (tcLinjeInfo.SelectedTab.Index != 1)
                                {
                                    tcLinjeInfo.SelectedTab = tcLinjeInfo.Tabs[1];
                                    tcLinjeInfo.ActiveTab = tcLinjeInfo.Tabs[1];
                                }

                                // Locks the toolbar so only save and cancel remain; this keeps the
                                // new row pending until DoInsertUpdateCancel resolves it one way
                                // or the other.
                                ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                                ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                                ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                                ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                                ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                                ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = false;
                                ultraToolbarsManager1.Tools["quickstop"].SharedProps.Enabled = false;
                                ultraToolbarsManager1.Tools["quickstart"].SharedProps.Enabled = false;
                                ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = false;
                                ultraToolbarsManager1.Tools["localmenu"].SharedProps.Enabled = false;
                                ultraToolbarsManager1.Tools["book"].SharedProps.Enabled = false;
                                ultraToolbarsManager1.Tools["print"].SharedProps.Enabled = false;
                                ultraToolbarsManager1.Tools["oversigt"].SharedProps.Enabled = false;
                                ultraToolbarsManager1.Tools["end_work_order"].SharedProps.Enabled = false;

                                // The grid, the first tab and the navigator are disabled so the
                                // user cannot move off the unsaved row, which would change
                                // _bsMedarbejderKladde.Current that save relies on.
                                gridKladde.Enabled = false;
                                tcLinjeInfo.Tabs[0].Enabled = false;
                                gridNavigator1.Enabled = false;
                                cbShowBookedLines.Enabled = false;

                                // Enables the three editor groups for input; save and cancel pass
                                // an empty string to turn them back off.
                                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbLineTop, "enable");
                                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbLineRes, "enable");
                                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbLineVare, "enable");

                                // Focus goes to the text field with the caret at position 0 and no
                                // selection, ready for typing the description.
                                tbText.Focus();
                                tbText.Select(0, 0);
                                break;
                            }
                        #endregion
                        #region QuicStart
                        // Quick registration: the first press creates a timed line and starts
                        // timer1; a later press after quick-stop resumes timing on that same line
                        // instead of adding another.
                        case "quickstart":
                            {
                                // The hint label tells the user to press quick-stop to end the
                                // registration, and the under-minimum label is shown while timing
                                // runs.
                                lHandling.Visible = true;
                                lHandling.Text = "Tryk: Quickstop for at stoppe registering!";
                                lUnderMin.Visible = true;

                                // _startSpan is reset to zero by save and cancel, so a positive
                                // span means a quick registration is already underway on the
                                // current row and only needs resuming.
                                if (_startSpan.TotalMinutes > 0)
                                {
                                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["quickstop"].SharedProps.Enabled = true;
                                    ultraToolbarsManager1.Tools["quickstart"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["localmenu"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["book"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["print"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["oversigt"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["end_work_order"].SharedProps.Enabled = false;

                                    // Only the time-of-day parts are compared. Example: start
                                    // editor at 08:00 and clock at 09:30 give a span of 1:30:00.
                                    TimeSpan datoTid1 = tbTimeStart.DateTime.TimeOfDay;
                                    TimeSpan datoTid2 = DateTime.Now.TimeOfDay;

                                    _startSpan = datoTid2 - datoTid1;

                                    // Toggles rather than sets the timer; the enabled state before
                                    // the click decides whether it starts or stops here.
                                    timer1.Enabled = !timer1.Enabled;
                                }
                                else
                                {
                                    // Fresh start: shows the elapsed-time label and toggles the
                                    // timer, which is normally stopped at this point.
                                    lMedgaetTid.Visible = true;
                                    timer1.Enabled = !timer1.Enabled;

                                    DateTime expireTime = DateTime.Now;

                                    // Builds the start as today's date plus the current hour and
                                    // minute, dropping seconds. Example: a press at 09:41:27 gives
                                    // a start of 09:41:00.
                                    _startTime = expireTime.Date;
                                    _startTime = _startTime.AddHours(expireTime.Hour);
                                    _startTime = _startTime.AddMinutes(expireTime.Minute);

                                    cbLineTypes.Value = 3;
                                    cbLineInvoiceTypes.Value = workorder_settings.wo_emp_draft_refrence_type;

                                    DataRow newRow = _dsMedarbejderKladde.Tables["Work_task_lines_Temp"].NewRow();
                                    newRow["Company"] = GlobalVar.ActiveId;                                    
                                    newRow["employee_id"] = _currentMedarbId;
                                    newRow["work_task_id"] = DBNull.Value;
                                    newRow["work_order_id"] = DBNull.Value;
                                    newRow["line_no"] = DBNull.Value;
                                    newRow["line_type"] = cbLineTypes.Value;
                                    newRow["line_invoiceType"] = cbLineInvoiceTypes.Value;
                                    newRow["product_no"] = DBNull.Value;
                                    newRow["price_code"] = DBNull.Value;
                                    // The start is the truncated press time, while the end is
                                    // today at midnight; quick-stop later fills the real end in
                                    // the editors.
                                    newRow["start_datetime"] = _startTime;
                                    newRow["end_datetime"] = expireTime.Date;
                                    newRow["description"] = "";
                                    newRow["descriptionMore"] = "";
                                    newRow["quantity"] = 0.00m;
                                    newRow["quantityReal"] = 0.00m;
                                    newRow["quantityTimespan"] = "00:00:00";
                                    newRow["sales_price"] = 0.00m;
                                    newRow["cost_price"] = 0.00m;
                                    newRow["registered"] = false;
                                    newRow["invoiced"] = false;
                                    newRow["postThisNow"] = false;
                                    newRow["postedByUser"] = false;
                                    newRow["postedByUserId"] = DBNull.Value;
                                    newRow["KladdeId"] = _kladdeNummerUsedInt;
                                    newRow["end_work_order_by_book"] = false;

                                    // After this the row goes through the same activation, tab
                                    // switch and locking as in add, except save and cancel stay
                                    // disabled so quick-stop is the only way forward.
                                    _dsMedarbejderKladde.Tables["Work_task_lines_Temp"].Rows.Add(newRow);

                                    gridKladde.Rows[gridKladde.Rows.Count - 1].Activate();
                                    gridKladde.Rows[gridKladde.Rows.Count - 1].Selected = true;
                                    gridKladde.Refresh();

                                    if (tcLinjeInfo.SelectedTab.Index != 1)
                                    {
                                        tcLinjeInfo.SelectedTab = tcLinjeInfo.Tabs[1];
                                        tcLinjeInfo.ActiveTab = tcLinjeInfo.Tabs[1];
                                    }

                                    // Only quick-stop is left enabled, which forces the user to
                                    // stop the timing before saving or cancelling.
                                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["quickstop"].SharedProps.Enabled = true;
                                    ultraToolbarsManager1.Tools["quickstart"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["localmenu"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["book"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["print"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["oversigt"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["end_work_order"].SharedProps.Enabled = false;

                                    gridKladde.Enabled = false;
                                    tcLinjeInfo.Tabs[0].Enabled = false;
                                    gridNavigator1.Enabled = false;

                                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gbLineTop, "enable");
                                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gbLineRes, "enable");
                                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gbLineVare, "enable");

                                    // The end date, end time and counted time are made read-only
                                    // because quick-stop computes them from the clock; quick-stop
                                    // makes the end date and time writable again.
                                    tbDateEnd.ReadOnly = true;
                                    tbTimeEnd.ReadOnly = true;
                                    tbCountTime.ReadOnly = true;
                                    cbShowBookedLines.Enabled = false;

                                    tbText.Focus();
                                    tbText.Select(0, 0);
                                }
                                break;
                            }
                        #endregion
                        #region QuickStop
                        // Stops timing, fills the end time and duration fields from the clock when
                        // a span exists, and then leaves the line open for save, cancel or another
                        // quick-start.
                        case "quickstop":
                            {
                                // The timer is set off outright instead of toggled, so pressing
                                // quick-stop cannot start it again.
                                timer1.Enabled = false;
                                lHandling.Visible = true;
                                lHandling.Text = "Tryk: Gem/Fortryd eller Quickstart for at fortsætte registering!";
                                // This test uses the Minutes component of _startSpan, not
                                // TotalMinutes, so the end fields are filled only when that
                                // component is above zero.
                                if (_startSpan.Minutes > 0)
                                {
                                    tbDateEnd.ReadOnly = false;
                                    tbTimeEnd.ReadOnly = false;

                                    // The end span is measured from the start editor to now, in
                                    // time of day. Example: start 08:00 and now 10:10 give
                                    // 2:10:00, and the end time editor is set to 10:10.
                                    TimeSpan datoTid1 = tbTimeStart.DateTime.TimeOfDay;
                                    TimeSpan datoTid2 = DateTime.Now.TimeOfDay;

                                    _endSpan = datoTid2 - datoTid1;

                                    tbTimeEnd.DateTime = tbTimeStart.DateTime.Add(_endSpan);

                                    // The custom format escapes the colons, so 2:10:00 is shown as
                                    // 00:02:10:00, with days, hours, minutes and seconds.
                                    tbQuantityTimespan.Text = _endSpan.ToString(@"dd\:hh\:mm\:ss");

                                    // TotalHours is a double and is converted to decimal before
                                    // being passed to tools.RoundUpToNearest with a 0.25 interval.
                                    // Example: 2:10:00 is about 2.1667 hours going in.
                                    decimal timeTest = Convert.ToDecimal(_endSpan.TotalHours);
                                    decimal intervals = 0.25m;

                                    tbCountTime.Text = tools.RoundUpToNearest(timeTest, intervals).ToString("0.00");

                                    // The real count keeps the unrounded hours, formatted to two
                                    // decimals, so 2:10:00 is shown as 2.17.
                                    tbCountTimeReal.Text = (Convert.ToDecimal(_endSpan.TotalHours)).ToString("0.00");
                                }

                                // Save, cancel and quick-start are enabled, so the user can store
                                // the line, discard it, or resume timing with _startSpan still
                                // set.
                                cbShowBookedLines.Enabled = false;
                                ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                                ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                                ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                                ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                                ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = false;
                                ultraToolbarsManager1.Tools["quickstop"].SharedProps.Enabled = false;
                                ultraToolbarsManager1.Tools["quickstart"].SharedProps.Enabled = true;
                                ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = false;
                                ultraToolbarsManager1.Tools["localmenu"].SharedProps.Enabled = false;
                                ultraToolbarsManager1.Tools["book"].SharedProps.Enabled = false;
                                ultraToolbarsManager1.Tools["print"].SharedProps.Enabled = false;
                                ultraToolbarsManager1.Tools["oversigt"].SharedProps.Enabled = false;
                                ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                                ultraToolbarsManager1.Tools["oversigt"].SharedProps.Enabled = false;
                                ultraToolbarsManager1.Tools["end_work_order"].SharedProps.Enabled = false;

                                break;
                            }
                        #endregion
                        #region Edit
                        // Puts the active grid row into edit mode, but only when it is not yet
                        // posted; the editors enabled depend on the line's type.
                        case "edit":
                            {
                                // The registered cell is cast straight to bool, which assumes an
                                // active row exists and that the cell holds a non-null boolean.
                                if (!((bool)gridKladde.ActiveRow.Cells["registered"].Value))
                                {
                                    if (tcLinjeInfo.SelectedTab.Index == 0)
                                    {
                                        tcLinjeInfo.SelectedTab = tcLinjeInfo.Tabs[1];
                                        tcLinjeInfo.ActiveTab = tcLinjeInfo.Tabs[1];
                                    }

                                    // Line type 3 enables the gbLineRes group and the first type
                                    // tab; line type 1 enables gbLineVare and the second tab. Any
                                    // other type leaves both groups and tabs as they were.
                                    if ((int)gridKladde.ActiveRow.Cells["line_type"].Value == 3)
                                    {
                                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbLineRes, "enable");
                                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbLineVare, "");

                                        tcLinjeInfoType.Tabs[0].Enabled = true;
                                        tcLinjeInfoType.Tabs[1].Enabled = false;

                                        tcLinjeInfoType.SelectedTab = tcLinjeInfoType.Tabs[0];
                                        tcLinjeInfoType.ActiveTab = tcLinjeInfoType.Tabs[0];

                                    }
                                    else if ((int)gridKladde.ActiveRow.Cells["line_type"].Value == 1)
                                    {
                                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbLineRes, "");
                                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbLineVare, "enable");

                                        tcLinjeInfoType.Tabs[0].Enabled = false;
                                        tcLinjeInfoType.Tabs[1].Enabled = true;

                                        tcLinjeInfoType.SelectedTab = tcLinjeInfoType.Tabs[1];
                                        tcLinjeInfoType.ActiveTab = tcLinjeInfoType.Tabs[1];
                                    }

                                    // Rebinds the reference combo to the list that matches the
                                    // current invoice type: 0 binds _dtInternTyper keyed by Id, 2
                                    // binds _dtArbejdsOrdre and 1 binds _dtFakturaOrdre, both
                                    // keyed by BilagsNr. The choice is read from
                                    // cbLineInvoiceTypes, not from the grid row.
                                    if ((int)cbLineInvoiceTypes.Value == 0)
                                    {
                                        cbValgAfProjekt.DataSource = _dtInternTyper;
                                        cbValgAfProjekt.DisplayMember = "TypeText";
                                        cbValgAfProjekt.ValueMember = "Id";
                                    }
                                    else if ((int)cbLineInvoiceTypes.Value == 2)
                                    {
                                        cbValgAfProjekt.DataSource = _dtArbejdsOrdre;
                                        cbValgAfProjekt.DisplayMember = "OpgBeskrivelse";
                                        cbValgAfProjekt.ValueMember = "BilagsNr";
                                    }
                                    else if ((int)cbLineInvoiceTypes.Value == 1)
                                    {
                                        cbValgAfProjekt.DataSource = _dtFakturaOrdre;
                                        cbValgAfProjekt.DisplayMember = "FakKundeNavn";
                                        cbValgAfProjekt.ValueMember = "BilagsNr";
                                    }

                                    // Same locked state as add: only save and cancel stay usable
                                    // until the edit is resolved.
                                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["quickstop"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["quickstart"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["localmenu"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["book"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["print"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["oversigt"].SharedProps.Enabled = false;
                                    ultraToolbarsManager1.Tools["end_work_order"].SharedProps.Enabled = false;

                                    // Unlike add, only gbLineTop is enabled here; the resource and
                                    // product groups were set by the line type above.
                                    gridKladde.Enabled = false;
                                    tcLinjeInfo.Tabs[0].Enabled = false;
                                    gridNavigator1.Enabled = false;

                                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gbLineTop, "enable");
                                    cbShowBookedLines.Enabled = false;
                                    tbText.Focus();
                                    tbText.Select(0, 0);
                                }
                                else
                                    MessageBox.Show("Bogførte linjer kan ikke ændres!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                break;
                            }
                        #endregion
                        #region Save
                        // Stores the current line once a reference is chosen, then resets the
                        // quick-registration state and unlocks the form.
                        case "save":
                            {
                                // A reference row is required in cbValgAfProjekt; without one a
                                // message names the missing reference type and nothing is stored,
                                // so the form stays in edit mode.
                                if (cbValgAfProjekt.SelectedRow == null)
                                {
                                    MessageBoxLandaro.Show(cbLineInvoiceTypes.Text + " reference", "Der skal vælges en " + cbLineInvoiceTypes.Text + " referemce " + Environment.NewLine + " i \"Reference til Intern / Faktura / Arbejdsordre\"", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    // The wait cursor is reset after the inner try, so it is
                                    // restored whether the save succeeds or fails.
                                    Cursor.Current = Cursors.WaitCursor;

                                    try
                                    {
                                        // Focus is moved off the editors first so that any value
                                        // still being typed is committed to the bound row before
                                        // it is stored.
                                        tcLinjeInfo.Focus();
                                        lUnderMin.Visible = false;
                                        lHandling.Visible = false;
                                        lHandling.Text = "Tryk: Gem/Fortryd eller Quickstart for at fortsætte registering!";
                                        lMedgaetTid.Text = "Medgået tid: 00";
                                        lMedgaetTid.Visible = false;
                                        // Zeroing _startSpan makes the next quick-start create a
                                        // new line instead of resuming this one.
                                        _startSpan = new TimeSpan(0, 0, 0);

                                        DataRow activeRow1 = ((DataRowView)_bsMedarbejderKladde.Current).Row;
                                        int ActiveRecord = _dsMedarbejderKladde.Tables["Work_task_lines_Temp"].Rows.IndexOf(activeRow1);
                                        // Sends the pending change of the current binding-source
                                        // row to DoInsertUpdateCancel; only its integer result is
                                        // used, and a value above zero is treated as success.
                                        int doInsertUpdateResult = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsMedarbejderKladde, _dsMedarbejderKladde, "Work_task_lines_Temp", 1, true, "Id");
                                        // On success the grid is shown sorted by LType ascending
                                        // and start_datetime descending, and the view returns to
                                        // the list tab.
                                        if (doInsertUpdateResult > 0)
                                        {
                                            gridKladde.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
                                            gridKladde.DisplayLayout.Bands[0].Columns["LType"].SortIndicator = SortIndicator.Ascending;
                                            gridKladde.DisplayLayout.Bands[0].Columns["start_datetime"].SortIndicator = SortIndicator.Descending;
                                            tcLinjeInfo.SelectedTab = tcLinjeInfo.Tabs[0];
                                            tcLinjeInfo.ActiveTab = tcLinjeInfo.Tabs[0];
                                        }

                                        // The toolbar is restored to its idle state whether or not
                                        // the store reported success; a result of zero or below is
                                        // not reported to the user.
                                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                                        ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = true;
                                        ultraToolbarsManager1.Tools["quickstop"].SharedProps.Enabled = false;
                                        ultraToolbarsManager1.Tools["quickstart"].SharedProps.Enabled = true;
                                        ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = true;
                                        ultraToolbarsManager1.Tools["localmenu"].SharedProps.Enabled = true;
                                        ultraToolbarsManager1.Tools["book"].SharedProps.Enabled = true;
                                        ultraToolbarsManager1.Tools["print"].SharedProps.Enabled = true;
                                        ultraToolbarsManager1.Tools["oversigt"].SharedProps.Enabled = true;
                                        ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                                        ultraToolbarsManager1.Tools["end_work_order"].SharedProps.Enabled = true;

                                        // The empty mode string turns the three editor groups back
                                        // off, mirroring the enable calls made by add, quick-start
                                        // and edit.
                                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbLineTop, "");
                                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbLineRes, "");
                                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbLineVare, "");

                                        lMedgaetTid.Visible = false;

                                        gridKladde.Enabled = true;
                                        tcLinjeInfo.Tabs[0].Enabled = true;
                                        gridNavigator1.Enabled = true;
                                        cbShowBookedLines.Enabled = true;

                                        tcLinjeInfo.SelectedTab = tcLinjeInfo.Tabs[0];
                                        tcLinjeInfo.ActiveTab = tcLinjeInfo.Tabs[0];

                                        // Recomputes the form totals after the change so they
                                        // include the stored line.
                                        UpdateTotalerForm();

                                        // Scrolls so the active row stays in view, since the new
                                        // sort may have moved it.
                                        gridKladde.ActiveRowScrollRegion.ScrollRowIntoView(gridKladde.ActiveRow);
                                        gridKladde.Focus();
                                    }
                                    catch (Exception err)
                                    {
                                        MessageBox.Show("Fejl i opdatering! Prøv igen: " + err.Message, "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    // Runs after both the success and the error paths of the inner
                                    // try.
                                    Cursor.Current = Cursors.Default;
                                }
                                break;
                            }
                        #endregion
                        #region Cancel
                        // Discards the pending add or edit, clears the quick-registration state
                        // and returns the form to its idle layout.
                        case "cancel":
                            {
                                lUnderMin.Visible = false;
                                lHandling.Visible = false;
                                lHandling.Text = "Tryk: Gem/Fortryd eller Quickstart for at fortsætte registering!";
                                lMedgaetTid.Text = "Medgået tid: 00";
                                lMedgaetTid.Visible = false;
                                // As in save, resetting the span ensures a later quick-start
                                // begins a new line.
                                _startSpan = new TimeSpan(0, 0, 0);

                                // The same helper as save is used with the Cancel mode; its result
                                // is ignored here.
                                ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsMedarbejderKladde, _dsMedarbejderKladde, "Work_task_lines_Temp", 1, true, "Id");

                                // Unlike save, the cancel path does not call UpdateTotalerForm,
                                // since the discarded row should leave the totals unchanged.
                                ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                                ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                                ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                                ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                                ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                                ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = true;
                                ultraToolbarsManager1.Tools["quickstop"].SharedProps.Enabled = false;
                                ultraToolbarsManager1.Tools["quickstart"].SharedProps.Enabled = true;
                                ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = true;
                                ultraToolbarsManager1.Tools["localmenu"].SharedProps.Enabled = true;
                                ultraToolbarsManager1.Tools["book"].SharedProps.Enabled = true;
                                ultraToolbarsManager1.Tools["print"].SharedProps.Enabled = true;
                                ultraToolbarsManager1.Tools["oversigt"].SharedProps.Enabled = true;
                                ultraToolbarsManager1.Tools["end_work_order"].SharedProps.Enabled = true;

                                gridKladde.Enabled = true;
                                tcLinjeInfo.Tabs[0].Enabled = true;
                                gridNavigator1.Enabled = true;

                                tcLinjeInfo.SelectedTab = tcLinjeInfo.Tabs[0];
                                tcLinjeInfo.ActiveTab = tcLinjeInfo.Tabs[0];

                                // The editor groups are disabled after the tab switch, so the list
                                // tab is active when the detail controls lock.
                                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbLineTop, "");
                                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbLineRes, "");
                                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbLineVare, "");
                                cbShowBookedLines.Enabled = true;

                                gridKladde.Refresh();
                                gridKladde.Focus();
                                break;
                            }
                        #endregion
                        #region Delete
                        // Deletes the active line after confirmation, first in storage through
                        // DoDelete and then from the local table.
                        case "delete":
                            {
                                try
                                {
                                    // Runs only with an active row and exactly one selected row;
                                    // with none or several selected the click does nothing.
                                    if (gridKladde.ActiveRow != null && gridKladde.Selected.Rows.Count == 1)
                                    {
                                        cbShowBookedLines.Enabled = false;
                                        DialogResult result = DialogResult.No;
                                        // The prompt shows the line's start date, its PType and
                                        // its work_task_id so the user can identify the line; the
                                        // default button is Yes.
                                        result = MessageBox.Show("Vil du slette linje: ( " + DateTime.Parse(gridKladde.ActiveRow.Cells["DatoStart"].Value.ToString()).ToShortDateString() + " " + gridKladde.ActiveRow.Cells["PType"].Value.ToString() + " " + gridKladde.ActiveRow.Cells["work_task_id"].Value.ToString() + " ) ?", " www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                        if (result == DialogResult.Yes)
                                        {
                                            DataRow activeRow = ((DataRowView)_bsMedarbejderKladde.Current).Row;
                                            int ActiveRecord = _dsMedarbejderKladde.Tables["Work_task_lines_Temp"].Rows.IndexOf(activeRow);

                                            // The table index of the binding-source row is passed
                                            // to DoDelete; only a result of exactly 1 continues to
                                            // the local removal.
                                            int doDeleteResult = ToolLib.DbFunctionsAll.DoDelete(_dsMedarbejderKladde.Tables["Work_task_lines_Temp"], ActiveRecord, "Id");
                                            if (doDeleteResult == 1)
                                            {
                                                // The row above the deleted one, by its list
                                                // position, becomes the new active row; when the
                                                // first row is deleted the index is -1 and no row is
                                                // activated.
                                                int ActiveGridRecord = gridKladde.ActiveRow.ListIndex - 1;

                                                // Marks the local row as deleted; AcceptChanges
                                                // below then removes it from the table so it no
                                                // longer shows in the grid.
                                                _dsMedarbejderKladde.Tables["Work_task_lines_Temp"].Rows[ActiveRecord].Delete();
                                                if (ActiveGridRecord >= 0)
                                                {
                                                    gridKladde.Rows[ActiveGridRecord].Activate();
                                                    gridKladde.Rows[ActiveGridRecord].Selected = true;
                                                }
                                                // AcceptChanges is applied to the whole dataset, so
                                                // any other pending change in it is also committed
                                                // locally at this point.
                                                _dsMedarbejderKladde.AcceptChanges();
                                                UpdateTotalerForm();
                                            }
                                        }
                                        cbShowBookedLines.Enabled = true;
                                    }
                                }
                                catch
                                {
                                }
                                break;
                            }
                        #endregion
                        #region Refresh
                        // Reloads the grid data for the current date range while keeping the
                        // user's sort order and, when sorted, the active row position.
                        case "refresh":
                            {
                                try
                                {
                                    cbShowBookedLines.Enabled = false;
                                    int activeGridRow = -1;
                                    bool sortOrder = false;
                                    // A fresh layout object is used as a holder for the current
                                    // sort columns, because GetData replaces the grid contents.
                                    UltraGridLayout orgLayout = new UltraGridLayout();

                                    // The layout is copied only when at least one column is
                                    // sorted; otherwise nothing is restored after the reload.
                                    if (gridKladde.DisplayLayout.Bands[0].SortedColumns.Count > 0)
                                    {
                                        sortOrder = true;
                                        orgLayout.CopyFrom(this.gridKladde.DisplayLayout);
                                    }

                                    try
                                    {
                                        // Reading the active row index is wrapped separately so
                                        // that a failure here is logged without stopping the
                                        // reload.
                                        if (gridKladde.ActiveRow != null)
                                            activeGridRow = gridKladde.ActiveRow.Index;
                                    }
                                    catch (Exception err)
                                    {
                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "MedarbejderKladde.cs ultraToolbarsManager1_ToolClick (#refresh)", err, "");
                                    }

                                    bool viewBookedLines = cbShowBookedLines.CheckState == CheckState.Checked ? true : false;
                                    // GetData receives the active row index, the stored date range
                                    // and whether posted lines are shown, which is read from the
                                    // check box state.
                                    GetData(gridKladde.ActiveRow.Index, _startDate, _endDate, viewBookedLines);

                                    // Each saved sort column is added back with its descending
                                    // flag and group-by flag; the old active row index is then
                                    // reapplied, which selects the row at that position, not
                                    // necessarily the same record.
                                    if (sortOrder)
                                    {
                                        foreach (UltraGridColumn r in orgLayout.Bands[0].SortedColumns)
                                        {
                                            this.gridKladde.DisplayLayout.Bands[0].SortedColumns.Add(r.Key, r.SortIndicator == SortIndicator.Descending ? true : false, r.IsGroupByColumn);
                                        }

                                        if (activeGridRow > -1)
                                        {
                                            gridKladde.Rows[activeGridRow].Activate();
                                            gridKladde.Rows[activeGridRow].Selected = true;
                                        }
                                    }
                                    // Reapplies the sort to the reloaded rows whether or not sort
                                    // columns were restored.
                                    gridKladde.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);

                                    cbShowBookedLines.Enabled = true;
                                }
                                catch (Exception err)
                                {
                                    MessageBox.Show("Fejl i load: " + err.Message);
                                    cbShowBookedLines.Enabled = true;
                                }
                                break;
                            }
                        #endregion 
                        #region Exit
                        // Closes the form; the toolbar only enables this tool in the idle state.
                        case "exitform":
                            {
                                this.Close();
                                break;
                            }
                        #endregion
                        #region localmenu
                        // Toggles the left panel: expanding the splitter focuses the explorer bar,
                        // collapsing it returns focus to the grid.
                        case "localmenu":
                            {
                                if (ultraSplitter1.Collapsed)
                                {
                                    ultraSplitter1.Collapsed = false;
                                    ultraExplorerBarLeft.Focus();
                                }
                                else
                                {
                                    ultraSplitter1.Collapsed = true;
                                    gridKladde.Focus();
                                }
                                break;
                            }
                        #endregion
                        #region Bogfør
                        // Posts the draft after confirmation: books each unposted line, writes
                        // each row back in its own tracked transaction, reports the outcome and
                        // reloads.
                        case "book":
                            {
                                // The three values are passed by reference to book_single_row,
                                // which sets whether booking goes on, whether some lines were
                                // skipped, and a message to show when booking stops.
                                bool booking = false;
                                bool notbooked = false;
                                string comment = "";
                                cbShowBookedLines.Enabled = false;
                                DialogResult result = DialogResult.No;
                                result = MessageBox.Show("Vil du bogfører kladden?", " www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                if (result == DialogResult.Yes)
                                {
                                    // The whole form is disabled during posting so the user cannot
                                    // edit or start another command; it is re-enabled after the
                                    // result message.
                                    this.Enabled = false;

                                    // The check counts every line, posted or not, so when all
                                    // lines are already posted the filtered table below is empty,
                                    // booking stays false and the no-lines-posted message is
                                    // shown.
                                    if (_dsMedarbejderKladde.Tables["Work_task_lines_Temp"].Rows.Count > 0)
                                    {
                                        // Only lines with registered = 0 are posted. ToTable gives
                                        // a separate table, so the changes book_single_row makes
                                        // are applied to copies, not to the rows bound to the
                                        // grid.
                                        DataView gvDraft = new DataView(_dsMedarbejderKladde.Tables["Work_task_lines_Temp"]);
                                        gvDraft.RowFilter = "registered = 0";
                                        DataTable gdtTemp = gvDraft.ToTable();

                                        // Rows are booked in table order and the loop stops at the
                                        // first row for which book_single_row leaves booking
                                        // false; the remaining rows are not booked.
                                        foreach (DataRow row in gdtTemp.Rows)
                                        {
                                            book_single_row(row, ref booking, ref notbooked, ref comment);

                                            if (booking == false)
                                                break;
                                        }

                                        // AcceptChanges is called on the copied table before its
                                        // rows are written out below.
                                        gdtTemp.AcceptChanges();
                                        // Every row of the copy is written, including those after
                                        // a stop. Each write has its own tracking transaction, so
                                        // one failed row is rolled back without undoing the
                                        // others.
                                        for (int i = 0; i <= gdtTemp.Rows.Count - 1; i++)
                                        {
                                            try
                                            {
                                                // The start, update and commit calls must stay in
                                                // this order, since DoUpdateTA uses
                                                // GlobalVar.sqlTransactiontrackingConnection and
                                                // GlobalVar.Transaction, which are passed in
                                                // alongside it.
                                                SqlTracking.StartTracking();
                                                ToolLib.DbFunctionsAll.DoUpdateTA(gdtTemp, i, 1, true, "Id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                SqlTracking.CommitTransAction();
                                            }
                                            catch
                                            {
                                                // A failure is rolled back silently and the loop
                                                // continues with the next row; nothing tells the
                                                // user which row failed.
                                                SqlTracking.RollBackTracking();
                                            }
                                        }

                                        // With booking true, a second message notes that lines
                                        // marked with * were skipped when notbooked is set; with
                                        // booking false the comment from book_single_row is shown,
                                        // or a default text when it is empty.
                                        if (booking)
                                        {
                                            if (notbooked)
                                                MessageBox.Show("Kladden er bogført!" + "\n\n" + "Dog er nogle linjer er markeret med *, som ikke er bogført!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            else
                                                MessageBox.Show("Kladden er bogført!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                        else
                                        {
                                            if (string.IsNullOrEmpty(comment))
                                                MessageBoxLandaro.Show("Bogfør medarbejdekladde", "Ingen linjer er bogført!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            else
                                                MessageBoxLandaro.Show("Bogfør medarbejdekladde", comment, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Mangler linjer at bogføre!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }

                                    // Re-enabled on every path after the confirmation, including
                                    // the no-lines case.
                                    this.Enabled = true;

                                    // The grid is reloaded only when booking succeeded, so it
                                    // shows the lines' new posted state.
                                    if (booking)
                                    {
                                        bool viewBookedLines = cbShowBookedLines.CheckState == CheckState.Checked ? true : false;
                                        GetData(gridKladde.ActiveRow.Index, _startDate, _endDate, viewBookedLines);
                                    }
                                }
                                cbShowBookedLines.Enabled = true;
                                break;
                            }
                        #endregion
                        #region Oversigt
                        case "oversigt":
                            {
                                try
                                {
                                    cbShowBookedLines.Enabled = false;
                                    var display = new SelectFromToDates();
                                    display.dtpListStartDate.DateTime = _startDate;
                                    display.dtpListSlutDate.DateTime = _endDate;

                                    DateTime importdate;
                                    // TryParse leaves the date at DateTime.MinValue when
                                    // GlobalVar.FromYear cannot be parsed, and that value is then
                                    // passed to the dialog as the fiscal year start.
                                    DateTime.TryParse(GlobalVar.FromYear, out importdate);
                                    display.ThisFiscalYear_start = importdate;

                                    // The dialog opens with the current range; only OK replaces
                                    // _startDate and _endDate, which refresh and posting also use
                                    // for their reloads.
                                    DialogResult dr = display.ShowDialog();
                                    if (dr == DialogResult.OK)
                                    {
                                        _startDate = display.dtpListStartDate.DateTime;
                                        _endDate = display.dtpListSlutDate.DateTime;

                                        bool viewBookedLines = cbShowBookedLines.CheckState == CheckState.Checked ? true : false;
                                        // After a new range the grid is reloaded with row index 0
                                        // instead of the previous active row.
                                        GetData(0, _startDate, _endDate, viewBookedLines);
                                    }
                                    display.Dispose();
                                    cbShowBookedLines.Enabled = true;
                                }
                                catch
                                {
                                }
                                break;
                            }
                        #endregion
                        #region create_work_order
                        // Collects work-order details through a prompt, creates the order for the
                        // chosen customer and reloads _dtArbejdsOrdre so the new order can be
                        // picked as a reference.
                        case "create_work_order":
                            {
                                try
                                {
                                    // Copies _dtArbejdsOrdre and then clears the rows, leaving an
                                    // empty table with the same columns to carry the one new order
                                    // row.
                                    DataTable dtImport = new DataTable();
                                    dtImport = _dtArbejdsOrdre.Copy();
                                    dtImport.Clear();

                                    // Loads customers with the active status as the prompt's
                                    // customer list, using the connection opened for this click.
                                    DataTable dtDebitorKartotek = db_debitor_func.get_all_debitor(active_status.Aktiv, null, conn.da);
                                    WorkOrder.CreateWorkOrderFromPrompt prompt = new WorkOrder.CreateWorkOrderFromPrompt();
                                    DataTable dtAnsvarlig = _dtMedarbejdere.Copy();
                                    prompt.cbAnsvarlig.DataSource = dtAnsvarlig;
                                    prompt.cbAnsvarlig.DisplayMember = "Name";
                                    prompt.cbAnsvarlig.ValueMember = "Id";
                                    prompt.cbAnsvarlig.SelectedIndex = -1;

                                    DataTable dtOpgaveType = DBProjbilagFunc.GetAll_TaskTypes();
                                    prompt.cbOpgaveType.DataSource = dtOpgaveType;
                                    prompt.cbOpgaveType.DisplayMember = "name";
                                    prompt.cbOpgaveType.ValueMember = "type_id";
                                    prompt.cbAnsvarlig.SelectedIndex = -1;

                                    OpgaveStatusTypes enumOpgaveStatusTypes = new OpgaveStatusTypes();
                                    // Turns the task-status enum into a table and drops the
                                    // entries with id 5 and 6 so they cannot be chosen for a new
                                    // order.
                                    DataTable dtOpgaveStatus = SystemEnums.EnumToDataTable(enumOpgaveStatusTypes.GetType());
                                    // The loop runs backwards so that rows removed by Delete do
                                    // not shift the indexes of rows not yet visited.
                                    for (int i = dtOpgaveStatus.Rows.Count - 1; i >= 0; i--)
                                    {
                                        DataRow row = dtOpgaveStatus.Rows[i];
                                        if ((int)row["id"] == 6 || (int)row["id"] == 5)
                                            row.Delete();
                                    }
                                    prompt.cbOpgaveStatus.DataSource = dtOpgaveStatus;
                                    prompt.cbOpgaveStatus.DisplayMember = "Description";
                                    prompt.cbOpgaveStatus.ValueMember = "ID";
                                    // The status combo starts on the first remaining entry, while
                                    // the responsible person and customer combos start with no
                                    // selection.
                                    prompt.cbOpgaveStatus.SelectedIndex = 0;

                                    // The prompt gets its own copy of the customer table in
                                    // _dtDebitor, separate from the table bound to its customer
                                    // combo.
                                    prompt._dtDebitor = dtDebitorKartotek.Copy();
                                    prompt.cbDebitor.DataSource = dtDebitorKartotek;
                                    prompt.cbDebitor.DisplayMember = "DebitorNr";
                                    prompt.cbDebitor.ValueMember = "DebitorNr";
                                    prompt.cbDebitor.SelectedIndex = -1;

                                    // Shown modally; the order is built only when the prompt
                                    // closes with OK, and otherwise the prompt is simply disposed.
                                    prompt.ShowDialog();

                                    if (prompt.DialogResult == DialogResult.OK)
                                    {
                                        // Empty combos are stored as DBNull, except status, which
                                        // falls back to 0.
                                        DataRow row = dtImport.NewRow();
                                        row["OpgBeskrivelse"] = prompt.tbProjBeskrivelse.Text;
                                        row["ProjType"] = prompt.cbOpgaveType.Value == null ? DBNull.Value : prompt.cbOpgaveType.Value;
                                        row["OpgAnsvarlig"] = prompt.cbAnsvarlig.Value == null ? DBNull.Value : prompt.cbAnsvarlig.Value;
                                        row["OpgStatus"] = prompt.cbOpgaveStatus.Value == null ? 0 : prompt.cbOpgaveStatus.Value;

                                        string BelongDim = "";
                                        // The responsible employee id is parsed from the row; a
                                        // DBNull value becomes an empty string, so TryParse yields
                                        // 0, and the dimension for employee 0 is requested.
                                        object AAnsvarlig = row["OpgAnsvarlig"];
                                        int i;
                                        int.TryParse(Convert.ToString(AAnsvarlig), out i);
                                        BelongDim = global.get_dim_from_employee(i);
                                        row["Dim"] = BelongDim;

                                        dtImport.Rows.Add(row);
                                        dtImport.AcceptChanges();

                                        // A customer is required; without one an error message is
                                        // shown and no order is created, even though the prompt
                                        // returned OK.
                                        string customer = prompt.cbDebitor.Text == "" ? "" : prompt.cbDebitor.Text;

                                        if (customer != "")
                                        {
                                            // The small wait form gives feedback while the order
                                            // is created and is closed and released afterwards.
                                            _runWaitForm = new CWaitFormSmall();
                                            _runWaitForm.Show();
                                            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                                            _runWaitForm.settext1("Opretter Arbejdsordre.", 200);

                                            // Creates the order for the customer from the one-row
                                            // import table, and the first row of the returned
                                            // table supplies the new BilagsNr for the messages.
                                            DataTable dtOpgHvd = GlobalFunctionsFunc.CreateArbejdsOrdre(customer, 0, 0, FakturaCreatedFrom.Kladde_arbejdsordre_Import, 0, dtImport);

                                            // The order list is reloaded either across the
                                            // companies listed in
                                            // workorder_settings.wo_emp_book_to_companies or with
                                            // the type 0 lookup, depending on
                                            // LicenseUtils.ModDataBetweenCompanies. Edit binds
                                            // this table for invoice type 2.
                                            if (LicenseUtils.ModDataBetweenCompanies)
                                                _dtArbejdsOrdre = DAL.db_work_order_func.get_all_opghvd_tmp_by_companies(workorder_settings.wo_emp_book_to_companies, conn.da);
                                            else
                                                _dtArbejdsOrdre = DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0);

                                            // Assumes the returned table has at least one row; an
                                            // empty result throws here and is swallowed by the
                                            // surrounding empty catch, leaving the wait form open.
                                            _runWaitForm.settext1("Bilag " + dtOpgHvd.Rows[0]["BilagsNr"].ToString() + " er oprettet!", 100);                                            
                                            _runWaitForm.CloseWaitForm(200);
                                            _runWaitForm.Dispose();
                                            _runWaitForm = null;

                                            MessageBoxLandaro.Show("Ny arbejdsordre!", "Arbejdsordre " + dtOpgHvd.Rows[0]["BilagsNr"].ToString() + " er oprettet!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                        else
                                        {
                                            MessageBoxLandaro.Show("Mangler kunde!", "Kunde skal vælges før arbejdesordre kan oprettes!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    // Disposed only when no exception is thrown, since the catch
                                    // below is empty.
                                    prompt.Dispose();
                                }
                                catch
                                {
                                }
                                break;
                            }
                        #endregion
                        #region end_work_order
                        // Flags or unflags the active line so that its work order is finished when
                        // the line is posted, and stores the change at once.
                        case "end_work_order":
                            {
                                // Posted lines are refused with a message; the cast assumes an
                                // active row with a non-null boolean in registered.
                                if (!((bool)gridKladde.ActiveRow.Cells["registered"].Value))
                                {
                                    // Only lines whose invoice type is 2, the type bound to the
                                    // work-order list in edit, can carry this flag.
                                    if ((int)gridKladde.ActiveRow.Cells["line_invoiceType"].Value == 2)
                                    {
                                        bool end_work_order = false;
                                        // Parsing the cell text treats DBNull, whose text is
                                        // empty, as false, so the first press on such a line sets
                                        // the flag to true.
                                        bool.TryParse(gridKladde.ActiveRow.Cells["end_work_order_by_book"].Value.ToString(), out end_work_order);

                                        // Flips the flag: true becomes false and false becomes
                                        // true.
                                        if (end_work_order)
                                            gridKladde.ActiveRow.Cells["end_work_order_by_book"].Value = false;
                                        else if (!end_work_order)
                                            gridKladde.ActiveRow.Cells["end_work_order_by_book"].Value = true;

                                        DataRow activeRow1 = ((DataRowView)_bsMedarbejderKladde.Current).Row;
                                        int ActiveRecord = _dsMedarbejderKladde.Tables["Work_task_lines_Temp"].Rows.IndexOf(activeRow1);

                                        // Stores the toggled flag through the same save helper
                                        // used by the save tool; its result is not checked and the
                                        // toolbar state is left unchanged.
                                        int doInsertUpdateResult = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsMedarbejderKladde, _dsMedarbejderKladde, "Work_task_lines_Temp", 1, true, "Id");
                                    }
                                    else
                                    {
                                        MessageBoxLandaro.Show("Arbejdsordre linjer!", "Det er kun linjer med relation til arbejdsordre der kan færdigmeldes!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    MessageBoxLandaro.Show("Bogførte linjer!", "Bogførte linjen kan ikke ændres.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                break;
                            }
                        #endregion
                    }
                }
            }
            catch (Exception err)
            {
                // Catches anything not handled inside a case and logs it with a name built from
                // the current time, replacing slashes and spaces with underscores and removing
                // colons; for example a time part of 14:05:09 becomes 140509. Nothing is shown to
                // the user.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "MedarbejderKladde.cs ultraToolbarsManager1_ToolClick (#FULL)", err, "");
            }
        }
    }
}
