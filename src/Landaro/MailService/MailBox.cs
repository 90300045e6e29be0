/*
 * Shows the mail service queue in five tabbed grids, one per status folder (waiting and tried
 * together, then sending, bad, sent and deleted), and lets the user move one entry to another
 * status or delete every entry of one status. GetData fills all five grids from the database and
 * replaces each folder's DataSet and BindingSource fields. Each change made from the context menu
 * writes to the database and then calls GetData again, so the grids show freshly read rows rather
 * than edited ones. Binding raises the grids' InitializeLayout and InitializeRow events, which
 * share one column setup and one row routine that fill three display-only text columns; the
 * creator name comes from the user table that GetData loads first. A right-click on a row first
 * sets which context menu items are visible for that folder, and the click handlers then pick the
 * grid, DataSet and BindingSource by the selected tab index, so the designer's tab order and the
 * switch cases must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Atp.Mail;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Microsoft.Exchange.WebServices.Data;
using GlobalCacheAll;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using MenuToolLib;
using ToolLib;
using SplashScreen;
using mail_service_enums = Landaro.MailService.mail_service_enums;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;
using System.Data;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;

namespace Landaro.MailService
{
    public partial class MailBox : Form
    {
        /// <summary>
        /// The wait window shown during loading. MailBox_Load creates it; it is closed and disposed
        /// either there on failure or in MailBox_Shown.
        /// </summary>
        public CWaitFormSmall _runWaitForm;
        DataTable _dtDepartments = new DataTable();
        /// <summary>
        /// User rows loaded by GetData. InitializeRow_grid looks up a creator's Loginname here by
        /// the numeric id in a row's c_by cell.
        /// </summary>
        DataTable dt_landaro_users = new DataTable();

        /// <summary>
        /// Each folder has a DataTable, the DataSet that holds it and the BindingSource its grid is
        /// bound to. GetData replaces all three on every load, so code that needs the current
        /// binding must read these fields afresh rather than keep older references.
        /// </summary>
        DataTable dt_waiting = new DataTable();
        DataSet ds_waiting = new DataSet();
        BindingSource bs_waiting = new BindingSource();

        DataTable dt_sending = new DataTable();
        DataSet ds_sending = new DataSet();
        BindingSource bs_sending = new BindingSource();

        DataTable dt_bad = new DataTable();
        DataSet ds_bad = new DataSet();
        BindingSource bs_bad = new BindingSource();

        DataTable dt_sent = new DataTable();
        DataSet ds_sent = new DataSet();
        BindingSource bs_sent = new BindingSource();

        DataTable dt_deleted = new DataTable();
        DataSet ds_deleted = new DataSet();
        BindingSource bs_deleted = new BindingSource();

        /// <summary>
        /// Menu setup uses this.Name, which InitializeComponent sets to "MailBox", so it must run
        /// after InitializeComponent. Setting Text here changes only the window caption.
        /// </summary>
        public MailBox()
        {
            InitializeComponent();
            // Copies the application path from the general cache into the menu cache and sets the
            // language prefix to "GB" before the ribbon tab is created.
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            GlobalCache.Instance.LanguagePriFix = "GB";
            this.Text = "Landaro MailService";

            // The ribbon tab here, and later the grid labels in InitializeLayout_grid, are looked
            // up under this.Name, not under the caption set above.
            Landaro.Functions.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
            ultraToolbarsManager1.Ribbon.DisplayMode = RibbonDisplayMode.ShowTabsOnly;
        }

        /// <summary>
        /// Shows a small wait window and then loads all grids. If loading throws, the error is
        /// logged, the wait window is closed and disposed, and the form closes itself.
        /// </summary>
        private void MailBox_Load(object sender, EventArgs e)
        {
            // With KeyPreview the form's KeyDown handler sees key presses before the focused
            // control does, so the general shortcuts work while a grid has focus.
            KeyPreview = true;
            _runWaitForm = new CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Loading.. [ Mails ]..", 500);
            try
            {
                GetData();
            }
            catch (Exception ex)
            {
                // The second argument is the current time as text, with slashes and spaces turned
                // into underscores and colons removed; a time part such as 13:45:10 becomes
                // 134510. Every log call in this class builds it the same way.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "MailBox.cs MailBox_Load", ex, "");
                _runWaitForm.settext1("Loading.. Lukker ned..  [ 'Fejl' ]", 500);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
                this.Close();
            }
        }

        /// <summary>
        /// Closes and disposes the wait window opened in MailBox_Load once the form is first
        /// displayed.
        /// </summary>
        private void MailBox_Shown(object sender, EventArgs e)
        {
            _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();
        }

        /// <summary>
        /// Passes every key press, together with the form name, to the shared shortcut handler.
        /// </summary>
        private void MailBox_KeyDown(object sender, KeyEventArgs e)
        {
            shortcuts _shortcuts = new shortcuts();
            _shortcuts.name = this.Name;
            _shortcuts.keys_pressed = e;
            shortcuts.run_general_shortcuts(_shortcuts);
        }

        /// <summary>
        /// Ribbon tool keys are compared in lower case, so "Refresh" and "refresh" both reload. Any
        /// other key is ignored here.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key.ToLower())
            {
                case "refresh":
                    GetData();
                    break;

                case "exitform":
                    this.Close();
                    break;

            }
        }

        /// <summary>
        /// Reloads all five folders over one database connection. For each folder a new DataSet and
        /// BindingSource are made and the grid is unbound before the new table is bound. Binding
        /// raises InitializeLayout and InitializeRow, and the row routine needs dt_landaro_users,
        /// so the users are read before any folder.
        /// </summary>
        private void GetData()
        {
            using (db_conn _conn = new db_conn())
            {
                // Get all users from db_landaro_users
                dt_landaro_users = db_app_users_func.get_all_users(_conn.da);

                // ----------------------------------------------------[ MAILS ]------------------------------------------------------------
                // Waiting
                ds_waiting = new DataSet();
                bs_waiting = new BindingSource();
                grid_waiting.DataSource = null;

                // The waiting folder holds rows with either of two statuses, waiting and tried.
                // Each of the other folders takes exactly one status.
                int[] int_queue_status_waiting = { (int)mail_service_enums.mail_queue_status.waiting, (int)mail_service_enums.mail_queue_status.tried };
                dt_waiting = db_mailservice_func.get_all_emails_on_status(int_queue_status_waiting, "c_by DESC", _conn.da);

                ds_waiting.Tables.Add(dt_waiting);
                // AcceptChanges marks all loaded rows as unchanged, so the DataSet starts with no
                // pending edits.
                ds_waiting.AcceptChanges();

                bs_waiting.DataSource = ds_waiting;
                // DataMember names a table inside the DataSet, so the table returned by
                // get_all_emails_on_status must be named MailService_queue. The click handlers
                // read the table by the same name through ds_workset.Tables.
                bs_waiting.DataMember = "MailService_queue";
                // Binding through the BindingSource keeps its Current and Position in step with
                // the grid. The status-change handlers rely on that to find the entry's id.
                grid_waiting.SetDataBinding(bs_waiting, "");

                // Sending
                ds_sending = new DataSet();
                // The sending folder takes only the sending_active status.
                bs_sending = new BindingSource();
                grid_sending.DataSource = null;

                int[] int_queue_status_sending = { (int)mail_service_enums.mail_queue_status.sending_active };
                dt_sending = db_mailservice_func.get_all_emails_on_status(int_queue_status_sending, "c_by DESC", _conn.da);

                ds_sending.Tables.Add(dt_sending);
                ds_sending.AcceptChanges();

                bs_sending.DataSource = ds_sending;
                bs_sending.DataMember = "MailService_queue";
                grid_sending.SetDataBinding(bs_sending, "");

                // Bad
                ds_bad = new DataSet();
                bs_bad = new BindingSource();
                grid_bad.DataSource = null;

                int[] int_queue_status_bad = { (int)mail_service_enums.mail_queue_status.bad };
                dt_bad = db_mailservice_func.get_all_emails_on_status(int_queue_status_bad, "c_by DESC", _conn.da);

                ds_bad.Tables.Add(dt_bad);
                ds_bad.AcceptChanges();

                bs_bad.DataSource = ds_bad;
                bs_bad.DataMember = "MailService_queue";
                grid_bad.SetDataBinding(bs_bad, "");

                // Sent
                ds_sent = new DataSet();
                bs_sent = new BindingSource();
                grid_sent.DataSource = null;

                int[] int_queue_status_sent = { (int)mail_service_enums.mail_queue_status.sent };
                dt_sent = db_mailservice_func.get_all_emails_on_status(int_queue_status_sent, "c_by DESC", _conn.da);

                ds_sent.Tables.Add(dt_sent);
                ds_sent.AcceptChanges();

                bs_sent.DataSource = ds_sent;
                bs_sent.DataMember = "MailService_queue";
                grid_sent.SetDataBinding(bs_sent, "");

                // Deleted
                ds_deleted = new DataSet();
                bs_deleted = new BindingSource();
                grid_deleted.DataSource = null;

                int[] int_queue_status_deleted = { (int)mail_service_enums.mail_queue_status.deleted };
                dt_deleted = db_mailservice_func.get_all_emails_on_status(int_queue_status_deleted, "c_by DESC", _conn.da);

                ds_deleted.Tables.Add(dt_deleted);
                ds_deleted.AcceptChanges();

                bs_deleted.DataSource = ds_deleted;
                bs_deleted.DataMember = "MailService_queue";
                grid_deleted.SetDataBinding(bs_deleted, "");

                // ----------------------------------------------------[ MAILS - FIM ]--------------------------------------------------------

            }
        }

        /// <summary>
        /// All five grids send their layout and row events to the same shared routines, so every
        /// folder shows the same columns.
        /// </summary>
        private void grid_waiting_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            InitializeLayout_grid(grid_waiting);
        }

        private void grid_sending_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            InitializeLayout_grid(grid_sending);
        }

        private void grid_bad_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            InitializeLayout_grid(grid_bad);
        }

        private void grid_sent_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            InitializeLayout_grid(grid_sent);
        }

        private void grid_deleted_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            InitializeLayout_grid(grid_deleted);
        }

        /// <summary>
        /// Hides every bound column and then shows six in a fixed order: status_txt, mailform_txt,
        /// came_from, note, c_by_txt and c_date. Because int_pos is raised before each use, their
        /// visible positions run from 1 to 6. The three _txt columns are unbound, and
        /// InitializeRow_grid fills their values. Every shown cell is Disabled, so the grids are
        /// read-only.
        /// </summary>
        private void InitializeLayout_grid(UltraGrid grid)
        {
            int int_pos = 0;
            UltraGridBand band = grid.DisplayLayout.Bands[0];
            // Listed columns are offered in the column chooser and get a caption from the form
            // labels. Being listed does not unhide a column: c_by stays hidden, and c_by_txt shows
            // the name behind it.
            string[] cols_visible = { "came_from", "note", "c_by", "c_date" };
            DataView text_view = new DataView();
            // Labels are fetched for this form's name with the "dk" key and filtered per column in
            // the loop below.
            text_view = DBLabelsFunc.get_form_labels(this.Name, "dk");

            // Every column starts hidden and out of the column chooser; only the listed keys are
            // put back into the chooser.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                UltraGridColumn col = band.Columns[i];
                col.Hidden = true;
                col.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

                // string.Equals compares ordinally, so only keys with exactly this casing match.
                if (cols_visible.Any(col.Key.Equals))
                {
                    col.ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
                    // Narrows the label view to the row whose label_name equals the column key.
                    // When no such row exists, the column keeps the caption it already has.
                    text_view.RowFilter = "label_name = '" + col.Key + "'";
                    if (text_view.Count != 0)
                    {
                        string col_caption = text_view[0]["text"].ToString();
                        col.Header.Caption = col_caption;
                        col.ColumnChooserCaption = col_caption;
                    }
                    
                }
                // Default filter settings are applied to every column, hidden or not.
                GridFilter.set_default(col);
            }

            int_pos++;
            // The Exists check keeps the same unbound key from being added to the band twice.
            if (!band.Columns.Exists("status_txt"))
            {
                band.Columns.Add("status_txt");
            }
            band.Columns["status_txt"].Header.Caption = "Status";
            band.Columns["status_txt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band.Columns["status_txt"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            band.Columns["status_txt"].DataType = typeof(string);
            band.Columns["status_txt"].Hidden = false;
            band.Columns["status_txt"].Header.VisiblePosition = int_pos;
            band.Columns["status_txt"].Width = 100;
            band.Columns["status_txt"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["status_txt"].CellActivation = Activation.Disabled;

            int_pos++;
            if (!band.Columns.Exists("mailform_txt"))
            {
                band.Columns.Add("mailform_txt");
            }
            band.Columns["mailform_txt"].Header.Caption = "Mail formular";
            band.Columns["mailform_txt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band.Columns["mailform_txt"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            band.Columns["mailform_txt"].DataType = typeof(string);
            band.Columns["mailform_txt"].Hidden = false;
            band.Columns["mailform_txt"].Header.VisiblePosition = int_pos;
            band.Columns["mailform_txt"].Width = 100;
            band.Columns["mailform_txt"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["mailform_txt"].CellActivation = Activation.Disabled;

            int_pos++;
            band.Columns["Came_from"].Header.Caption = "Kommer fra";
            band.Columns["Came_from"].Width = 150;
            band.Columns["Came_from"].Header.VisiblePosition = int_pos;
            band.Columns["Came_from"].Hidden = false;
            band.Columns["Came_from"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Came_from"].CellActivation = Activation.Disabled;

            int_pos++;
            // The header caption set here replaces any label caption the loop gave note; the label
            // text remains only as its column-chooser caption.
            band.Columns["note"].Header.Caption = "Note";
            band.Columns["note"].Width = 150;
            band.Columns["note"].Header.VisiblePosition = int_pos;
            band.Columns["note"].Hidden = false;
            band.Columns["note"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["note"].CellActivation = Activation.Disabled;


            // Shows the creator's login name in place of the hidden numeric c_by column.
            int_pos++;
            if (!band.Columns.Exists("c_by_txt"))
            {
                band.Columns.Add("c_by_txt");
            }
            band.Columns["c_by_txt"].Header.Caption = "Oprettet af";
            band.Columns["c_by_txt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band.Columns["c_by_txt"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            band.Columns["c_by_txt"].DataType = typeof(string);
            band.Columns["c_by_txt"].Hidden = false;
            band.Columns["c_by_txt"].Header.VisiblePosition = int_pos;
            band.Columns["c_by_txt"].Width = 100;
            band.Columns["c_by_txt"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["c_by_txt"].CellActivation = Activation.Disabled;

            int_pos++;
            // The fixed caption here replaces any label caption the loop gave c_date's header.
            band.Columns["c_date"].Header.Caption = "Dato";
            band.Columns["c_date"].Width = 75;
            band.Columns["c_date"].Header.VisiblePosition = int_pos;
            band.Columns["c_date"].Hidden = false;
            band.Columns["c_date"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["c_date"].CellActivation = Activation.Disabled;

            // Sets override settings
            ultragrid.set_grid_override_settings(grid, true, true, true);
        }

        /// <summary>
        /// Each grid hands every initialized row to the same routine.
        /// </summary>
        private void grid_waiting_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            InitializeRow_grid(e.Row);
        }

        private void grid_sending_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            InitializeRow_grid(e.Row);
        }

        private void grid_bad_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            InitializeRow_grid(e.Row);
        }

        private void grid_sent_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            InitializeRow_grid(e.Row);
        }

        private void grid_deleted_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            InitializeRow_grid(e.Row);
        }

        /// <summary>
        /// Fills the three unbound text columns of one row. Each column is handled in its own try
        /// block, so a failure in one is logged with a tag naming that column and the other columns
        /// are still filled.
        /// </summary>
        private void InitializeRow_grid(UltraGridRow row)
        {
            try
            {
                // A DBNull value turns into an empty string, so a row with no status gets no
                // status_txt.
                if (row.Cells["status"].Value.ToString() != "")
                {
                    mail_service_enums.mail_queue_status status = mail_service_enums.mail_queue_status.waiting;
                    // The stored integer is cast straight to mail_queue_status and its description
                    // is shown; a cell value "3", for example, becomes (mail_queue_status)3.
                    // int.Parse throws on non-numeric text, and the catch below logs that.
                    status = (mail_service_enums.mail_queue_status)(int.Parse(row.Cells["status"].Value.ToString()));
                    row.Cells["status_txt"].Value = SystemEnums.GetDescription(status);
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "MailBox.cs grid_mails_InitializeRow (#status_txt)", ex, "");
            }

            try
            {
                if (row.Cells["mailform_id"].Value.ToString() != "")
                {
                    int int_mail_form_id = 0;
                    // When the text is not a whole number, TryParse leaves the id at 0, and 0 is
                    // then passed to the title lookup.
                    int.TryParse(row.Cells["mailform_id"].Value.ToString(), out int_mail_form_id);
                    // Form id 200 gets a fixed label instead of a lookup.
                    if (int_mail_form_id == 200)
                    {
                        row.Cells["mailform_txt"].Value = "CRM (send_mail_form)";
                    } else
                    {
                        row.Cells["mailform_txt"].Value = mail_service_functions.get_mailform_title_on_id(int_mail_form_id);
                    }
                    
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "MailBox.cs grid_mails_InitializeRow (#mailform_txt)", ex, "");
            }

            // Both values are declared outside the try so that the catch can log them.
            int c_by_id = 0;
            string c_by_txt = "";
            try
            {
                if (row.Cells.Exists("c_by"))
                {
                    // With no c_by column, or with non-numeric text in it, c_by_id stays 0 and the
                    // name is left empty.
                    int.TryParse(row.Cells["c_by"].Value.ToString(), out c_by_id);
                }
                if (row.Cells.Exists("c_by_txt"))
                {
                    if (c_by_id != 0)
                    {
                        // Takes the first user whose id equals c_by_id; a c_by of "17" gives the
                        // Loginname of the user with id 17. When no user matches, FirstOrDefault
                        // returns null and indexing it throws, so the cell is not written and the
                        // catch logs the id.
                        c_by_txt = dt_landaro_users.AsEnumerable().Where(data_row => data_row.Field<Int32>("id") == c_by_id).FirstOrDefault()["Loginname"].ToString();
                    } else
                    {
                        c_by_txt = "";
                    }
                    row.Cells["c_by_txt"].Value = c_by_txt;
                    
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "MailBox.cs grid_mails_InitializeRow (#c_by_txt)", ex, "c_by_id: " + c_by_id + Environment.NewLine + "c_by_txt: " + c_by_txt);
            }
        }

        /// <summary>
        /// On a right-click over a data row, sets up the shared context menu for the waiting folder
        /// and selects that row. The menu opens because the grid's ContextMenuStrip is
        /// context_mailbox. Here the status can change only to deleted.
        /// </summary>
        private void grid_waiting_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Point point;
                point = e.Location;
                UIElement element = grid_waiting.DisplayLayout.UIElement.ElementFromPoint(point);
                // GetContext gives the row under the cursor, or null over headers and empty space.
                // Only data rows reconfigure the menu, so anywhere else the menu keeps the
                // visibility and captions left by the previous setup.
                UltraGridRow row = element.GetContext(typeof(UltraGridRow)) as UltraGridRow;
                if (row != null && row.IsDataRow)
                {
                    List<string> list_visable_childs = new List<string>();
                    list_visable_childs.Add("waiting");
                    list_visable_childs.Add("sent");
                    SetVivibleOnContextSubMenu("change_status", list_visable_childs, false);
                    // The empty-folder item is hidden for this folder; the other handlers show it
                    // and set its caption.
                    context_mailbox.Items["empty_folder"].Visible = false;

                    // Select row
                    row.Selected = true;
                    // Rows whose activation is NoEdit are selected but not made active.
                    if (row.Activation != Activation.NoEdit)
                    {
                        row.Activated = true;
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing. grid_sending has no context menu assigned, so entries in the sending
        /// folder cannot be changed from this form.
        /// </summary>
        private void grid_sending_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Bad folder: the status can change to waiting or deleted, and the empty-folder item is
        /// shown with a caption naming this folder.
        /// </summary>
        private void grid_bad_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Point point;
                point = e.Location;
                UIElement element = grid_bad.DisplayLayout.UIElement.ElementFromPoint(point);
                UltraGridRow row = element.GetContext(typeof(UltraGridRow)) as UltraGridRow;
                if (row != null && row.IsDataRow)
                {
                    List<string> list_visable_childs = new List<string>();
                    list_visable_childs.Add("sent");
                    SetVivibleOnContextSubMenu("change_status", list_visable_childs, false);

                    ToolStripItem tmp_toolstripitem = context_mailbox.Items["empty_folder"];
                    // The caption is set on every right-click because one item serves three
                    // folders.
                    tmp_toolstripitem.Text = "Tøm folderen - Fejl";
                    tmp_toolstripitem.Visible = true;

                    // Select row
                    row.Selected = true;
                    if (row.Activation != Activation.NoEdit)
                    {
                        row.Activated = true;
                    }
                }
            }
        }

        /// <summary>
        /// Sent folder: the change-status item is hidden completely and only emptying the folder is
        /// offered. SetVivibleOnContextSubMenu in the other handlers makes the item visible again.
        /// </summary>
        private void grid_sent_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Point point;
                point = e.Location;
                UIElement element = grid_sent.DisplayLayout.UIElement.ElementFromPoint(point);
                UltraGridRow row = element.GetContext(typeof(UltraGridRow)) as UltraGridRow;
                if (row != null && row.IsDataRow)
                {
                    context_mailbox.Items["change_status"].Visible = false;

                    ToolStripItem tmp_toolstripitem = context_mailbox.Items["empty_folder"];
                    tmp_toolstripitem.Text = "Tøm folderen - Sendt";
                    tmp_toolstripitem.Visible = true;

                    // Select row
                    row.Selected = true;
                    if (row.Activation != Activation.NoEdit)
                    {
                        row.Activated = true;
                    }
                }
            }
        }

        /// <summary>
        /// Deleted folder: the only status change offered is back to waiting, next to emptying the
        /// folder.
        /// </summary>
        private void grid_deleted_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Point point;
                point = e.Location;
                UIElement element = grid_deleted.DisplayLayout.UIElement.ElementFromPoint(point);
                UltraGridRow row = element.GetContext(typeof(UltraGridRow)) as UltraGridRow;
                if (row != null && row.IsDataRow)
                {
                    List<string> list_visable_childs = new List<string>();
                    list_visable_childs.Add("deleted");
                    list_visable_childs.Add("sent");
                    SetVivibleOnContextSubMenu("change_status", list_visable_childs, false);

                    ToolStripItem tmp_toolstripitem = context_mailbox.Items["empty_folder"];
                    tmp_toolstripitem.Text = "Tøm folderen - Slettet";
                    tmp_toolstripitem.Visible = true;

                    // Select row
                    row.Selected = true;
                    if (row.Activation != Activation.NoEdit)
                    {
                        row.Activated = true;
                    }
                }
            }
        }

        /// <summary>
        /// Makes the parent item visible, then sets each drop-down child named in ChildNames to
        /// VisibleState and every other child to the opposite. With ChildNames {"sent"} and
        /// VisibleState false, sent is hidden while waiting and deleted are shown. Children are
        /// matched by Name, not by Text.
        /// </summary>
        private void SetVivibleOnContextSubMenu(string ParentName, List<string> ChildNames, bool VisibleState)
        {
            ToolStripItem tmp_mainItem = context_mailbox.Items[ParentName];
            // Forcing the parent visible undoes grid_sent_MouseDown hiding it.
            tmp_mainItem.Visible = true;
            // Make sure to check all contextmennu
            List<ToolStripItem> _toolstripitem = new List<ToolStripItem>();
            _toolstripitem.Add(tmp_mainItem);
            // Only a ToolStripMenuItem has drop-down children; for any other item type only the
            // parent's visibility changes.
            if (tmp_mainItem is ToolStripMenuItem)
            {
                foreach (ToolStripItem item in ((ToolStripMenuItem)tmp_mainItem).DropDownItems)
                {
                    if (ChildNames.Contains(item.Name))
                    {
                        item.Visible = VisibleState;
                    } else
                    {
                        item.Visible = !VisibleState;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the selected entry of the current tab's folder to the waiting status, reloads every
        /// folder and shows a desktop alert. sent_Click and deleted_Click follow the same steps
        /// with another target status.
        /// </summary>
        private void waiting_Click(object sender, EventArgs e)
        {
            UltraGrid grid_workgrid = new UltraGrid();
            DataSet ds_workset = new DataSet();
            BindingSource bs_worksource = new BindingSource();

            // Indexes 0 to 4 follow the tab order Venter, Sender, Fejl, Sendt, Slettet. Any other
            // index falls back to the waiting folder.
            int selectedTabIndex = tab_control_mailbox.SelectedTab.Index;
            switch (selectedTabIndex)
            {
                case 0:
                default:
                    grid_workgrid = grid_waiting;
                    ds_workset = ds_waiting;
                    bs_worksource = bs_waiting;
                    break;
                case 1:
                    grid_workgrid = grid_sending;
                    ds_workset = ds_sending;
                    bs_worksource = bs_sending;
                    break;
                case 2:
                    grid_workgrid = grid_bad;
                    ds_workset = ds_bad;
                    bs_worksource = bs_bad;
                    break;
                case 3:
                    grid_workgrid = grid_sent;
                    ds_workset = ds_sent;
                    bs_worksource = bs_sent;
                    break;
                case 4:
                    grid_workgrid = grid_deleted;
                    ds_workset = ds_deleted;
                    bs_worksource = bs_deleted;
                    break;
            }

            // The grid's ActiveRow is only checked for null; which entry gets changed comes from
            // the BindingSource's Current row.
            if (grid_workgrid.ActiveRow != null)
            {
                int queue_id = 0;
                // The current row of the BindingSource is found by its index in the table. The
                // grid row is re-selected by the BindingSource position.
                DataRow _current_row = ((DataRowView)bs_worksource.Current).Row;
                int int_active_row_index = ds_workset.Tables["MailService_queue"].Rows.IndexOf(_current_row);

                // The queue id is read from the id column. If it is not a whole number, queue_id
                // stays 0 and that value goes to change_email_status.
                int.TryParse(ds_workset.Tables["MailService_queue"].Rows[int_active_row_index]["id"].ToString(), out queue_id);
                // This connection is passed to change_email_status; GetData opens its own
                // connection while this one is still open.
                using (db_conn _conn = new db_conn())
                {
                    grid_workgrid.Selected.Rows.Clear();
                    grid_workgrid.Rows.GetRowWithListIndex(bs_worksource.Position).Activate();
                    grid_workgrid.ActiveRow.Selected = true;

                    string mailformstitle = "";
                    if (grid_workgrid.ActiveRow.Cells["mailform_txt"].Text != null)
                    {
                        mailformstitle = grid_workgrid.ActiveRow.Cells["mailform_txt"].Text;
                    }

                    // The status changes only when exactly one row is selected after the
                    // re-selection above.
                    if (grid_workgrid.ActiveRow != null && grid_workgrid.Selected.Rows.Count == 1)
                    {
                        // The note stored with the change is the current time followed by a fixed
                        // text. All three status handlers pass false as the boolean argument.
                        db_mailservice_func.change_email_status(queue_id, (int)mail_service_enums.mail_queue_status.waiting, DateTime.Now + " Status er ændret til Venter", false, _conn.da, _conn.cn);
                        // Reloading replaces the folder's DataSet and BindingSource, so the entry
                        // now shows in the folder that matches its new status.
                        GetData();
                        MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Flytter mail", "Mail er ændret status til Venter", "Mail: " + mailformstitle, "Flytter mail (Slettet)", new Size(300, 200));
                    }
                }
            }
            else
            {
                // Shown when no row in the selected grid is active; nothing is changed.
                MessageBoxLandaroUtil.Show("Advarsel!", "Ingen mail er markeret, funktion afbrydes!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Same steps as waiting_Click, with sent as the target status.
        /// </summary>
        private void sent_Click(object sender, EventArgs e)
        {
            UltraGrid grid_workgrid = new UltraGrid();
            DataSet ds_workset = new DataSet();
            BindingSource bs_worksource = new BindingSource();

            int selectedTabIndex = tab_control_mailbox.SelectedTab.Index;
            switch (selectedTabIndex)
            {
                case 0:
                default:
                    grid_workgrid = grid_waiting;
                    ds_workset = ds_waiting;
                    bs_worksource = bs_waiting;
                    break;
                case 1:
                    grid_workgrid = grid_sending;
                    ds_workset = ds_sending;
                    bs_worksource = bs_sending;
                    break;
                case 2:
                    grid_workgrid = grid_bad;
                    ds_workset = ds_bad;
                    bs_worksource = bs_bad;
                    break;
                case 3:
                    grid_workgrid = grid_sent;
                    ds_workset = ds_sent;
                    bs_worksource = bs_sent;
                    break;
                case 4:
                    grid_workgrid = grid_deleted;
                    ds_workset = ds_deleted;
                    bs_worksource = bs_deleted;
                    break;
            }

            if (grid_workgrid.ActiveRow != null)
            {
                int queue_id = 0;
                DataRow _current_row = ((DataRowView)bs_worksource.Current).Row;
                int int_active_row_index = ds_workset.Tables["MailService_queue"].Rows.IndexOf(_current_row);

                int.TryParse(ds_workset.Tables["MailService_queue"].Rows[int_active_row_index]["id"].ToString(), out queue_id);
                using (db_conn _conn = new db_conn())
                {
                    grid_workgrid.Selected.Rows.Clear();
                    grid_workgrid.Rows.GetRowWithListIndex(bs_worksource.Position).Activate();
                    grid_workgrid.ActiveRow.Selected = true;

                    string mailformstitle = "";
                    if (grid_workgrid.ActiveRow.Cells["mailform_txt"].Text != null)
                    {
                        mailformstitle = grid_workgrid.ActiveRow.Cells["mailform_txt"].Text;
                    }

                    if (grid_workgrid.ActiveRow != null && grid_workgrid.Selected.Rows.Count == 1)
                    {
                        db_mailservice_func.change_email_status(queue_id, (int)mail_service_enums.mail_queue_status.sent, DateTime.Now + " Status er ændret til Sent", false, _conn.da, _conn.cn);
                        GetData();
                        MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Flytter mail", "Mail er ændret status til Sent", "Mail: " + mailformstitle, "Flytter mail (Slettet)", new Size(300, 200));
                    }
                }
            }
            else
            {
                MessageBoxLandaroUtil.Show("Advarsel!", "Ingen mail er markeret, funktion afbrydes!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Same steps as waiting_Click, with deleted as the target status, so after the reload the
        /// entry shows under the Slettet tab.
        /// </summary>
        private void deleted_Click(object sender, EventArgs e)
        {
            UltraGrid grid_workgrid = new UltraGrid();
            DataSet ds_workset = new DataSet();
            BindingSource bs_worksource = new BindingSource();

            int selectedTabIndex = tab_control_mailbox.SelectedTab.Index;
            switch (selectedTabIndex)
            {
                case 0:
                default:
                    grid_workgrid = grid_waiting;
                    ds_workset = ds_waiting;
                    bs_worksource = bs_waiting;
                    break;
                case 1:
                    grid_workgrid = grid_sending;
                    ds_workset = ds_sending;
                    bs_worksource = bs_sending;
                    break;
                case 2:
                    grid_workgrid = grid_bad;
                    ds_workset = ds_bad;
                    bs_worksource = bs_bad;
                    break;
                case 3:
                    grid_workgrid = grid_sent;
                    ds_workset = ds_sent;
                    bs_worksource = bs_sent;
                    break;
                case 4:
                    grid_workgrid = grid_deleted;
                    ds_workset = ds_deleted;
                    bs_worksource = bs_deleted;
                    break;
            }

            if (grid_workgrid.ActiveRow != null)
            {
                int queue_id = 0;
                DataRow _current_row = ((DataRowView)bs_worksource.Current).Row;
                int int_active_row_index = ds_workset.Tables["MailService_queue"].Rows.IndexOf(_current_row);

                int.TryParse(ds_workset.Tables["MailService_queue"].Rows[int_active_row_index]["id"].ToString(), out queue_id);
                using (db_conn _conn = new db_conn())
                {
                    grid_workgrid.Selected.Rows.Clear();
                    grid_workgrid.Rows.GetRowWithListIndex(bs_worksource.Position).Activate();
                    grid_workgrid.ActiveRow.Selected = true;

                    string mailformstitle = "";
                    if (grid_workgrid.ActiveRow.Cells["mailform_txt"].Text != null)
                    {
                        mailformstitle = grid_workgrid.ActiveRow.Cells["mailform_txt"].Text;
                    }

                    if (grid_workgrid.ActiveRow != null && grid_workgrid.Selected.Rows.Count == 1)
                    {
                        db_mailservice_func.change_email_status(queue_id, (int)mail_service_enums.mail_queue_status.deleted, DateTime.Now + " Status er ændret til Slettet", false, _conn.da, _conn.cn);
                        GetData();
                        MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Flytter mail", "Mail er ændret status til Slettet", "Mail: " + mailformstitle, "Flytter mail (Slettet)", new Size(300, 200));
                    }
                }
            }
            else
            {
                MessageBoxLandaroUtil.Show("Advarsel!", "Ingen mail er markeret, funktion afbrydes!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Deletes every entry that has the status of the selected folder after a yes/no
        /// confirmation, then reloads all folders and shows an alert.
        /// </summary>
        private void empty_folder_Click(object sender, EventArgs e)
        {
            int this_status = 0;
            string this_status_title = "";

            int selectedTabIndex = tab_control_mailbox.SelectedTab.Index;
            switch (selectedTabIndex)
            {
                // The waiting and sending tabs leave this_status at 0, so the handler does nothing
                // for them.
                case 0:
                default:
                    break;
                case 1:
                    break;
                case 2:
                    this_status = (int)mail_service_enums.mail_queue_status.bad;
                    this_status_title = mail_service_enums.GetDescription(mail_service_enums.mail_queue_status.bad);
                    break;
                case 3:
                    this_status = (int)mail_service_enums.mail_queue_status.sent;
                    this_status_title = mail_service_enums.GetDescription(mail_service_enums.mail_queue_status.sent);
                    break;
                case 4:
                    this_status = (int)mail_service_enums.mail_queue_status.deleted;
                    this_status_title = mail_service_enums.GetDescription(mail_service_enums.mail_queue_status.deleted);
                    break;
            }

            // 0 stands for no folder chosen. This works only while bad, sent and deleted all have
            // non-zero enum values.
            if (this_status != 0)
            {
                // Answering No ends the handler with no change.
                if (MessageBoxLandaro.Show("Ændre status", "Ønsker du at slette alle emails i folderen " + this_status_title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    using (db_conn _conn = new db_conn())
                    {
                        // Deletion takes only the status value; no row or id from the grid is
                        // passed.
                        db_mailservice_func.delete_email_on_status(this_status, _conn.da, _conn.cn);
                        GetData();
                        MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Sletter mails", "Mails i folderen " + this_status_title + " er blevet slettet", "Mail status: " + this_status_title, "Slettet på status", new Size(300, 200));
                    }
                }
            }
        }

    }
}
