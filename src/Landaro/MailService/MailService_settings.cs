/*
 * Loads one mail-service settings row and the list of SMTP servers from the database, binds them
 * to editor controls and writes edits back through DbFunctionsAll. Load opens a wait form, locks
 * all three groups and calls LoadDataFromConfig. Shown closes the wait form when loading
 * succeeded. Choosing a server in the combo rebinds ds_smtp and bs_smtp to that one row through
 * binding_smtp. The Add and Edit buttons set SMTPServerMode, which the server Save handler reads
 * to decide how fields are copied into bs_smtp.Current before saving and reloading the combo. Save
 * and Delete read bs_smtp.Current, so a server must have been bound or added before either runs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Mailservice.Properties;
using Landaro.MailService.Properties;
using Landaro.Utilities;
using MenuToolLib;
using SplashScreen;
using ToolLib;

namespace Landaro.MailService
{
	/// <summary>
	/// Settings window for the mail service. The toolbar Edit, Save and Cancel tools switch the
	/// general and SMTP groups between read-only and editable. SMTP servers are edited one at a
	/// time through their own Add, Edit, Save, Cancel and Delete buttons.
	/// </summary>
	public class MailService_settings : Form
	{
		/// <summary>
		/// Stays non-null after Load only when loading succeeded; Shown relies on that to choose
		/// whether to close it.
		/// </summary>
		public CWaitFormSmall _runWaitForm;

		private IContainer components;

		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;

		private Infragistics.Win.Misc.UltraPanel MailService_settings_Fill_Panel;

		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FinansCloseYear_Toolbars_Dock_Area_Left;

		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FinansCloseYear_Toolbars_Dock_Area_Right;

		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FinansCloseYear_Toolbars_Dock_Area_Bottom;

		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FinansCloseYear_Toolbars_Dock_Area_Top;

		private Infragistics.Win.UltraWinTabControl.UltraTabControl tab_control_waiting;

		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;

		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tab_mails;

		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tab_sending;

		private Infragistics.Win.Misc.UltraGroupBox gb_generelt;

		private Button btnClearLog;

		private Label label27;

		private Button btnViewLog;

		private CheckBox cbEnableLogging;

		private Label label24;

		private Label label28;

		private Label label9;

		private Label label29;

		private Button buDefaultEmailBody;

		private Infragistics.Win.Misc.UltraPanel ultraPanel1;

		private Infragistics.Win.UltraWinEditors.UltraComboEditor cbSmtpServers;

		private Infragistics.Win.Misc.UltraGroupBox gb_smtp;

		private Infragistics.Win.Misc.UltraGroupBox gb_extras;

		private Label label1;

		private TextBox tbx_Timeout;

		private CheckBox cbx_Pipelining;

		private TextBox tbx_SmtpOptions;

		private Label label2;

		private Label label6;

		private TextBox tbx_SslProtocol;

		private CheckBox cbx_AuthPopBeforeSmtp;

		private Label label3;

		private CheckBox cbx_IgnoreLoginFailure;

		private TextBox tbx_AuthOptions;

		private CheckBox cbx_AllowRefusedRecipients;

		private Label label_p;

		private TextBox tbx_Priority;

		private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_AuthMethods;

		private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_SslMode;

		private Label label11;

		private Label label10;

		private Label label12;

		private Label label13;

		private Label label23;

		private Label label22;

		private Label label15;

		private Label label14;

		private CheckBox cbx_DisableChunking;

		private Label label8;

		private Label label21;

		private Label label18;

		private Label label20;

		private Label label19;

		private Infragistics.Win.Misc.UltraGroupBox gb_smtp_settings;

		private Infragistics.Win.Misc.UltraButton buDeleteSmtpServer;

		private Infragistics.Win.Misc.UltraButton buEditSmtpServer;

		private Infragistics.Win.Misc.UltraButton buCancelSmtpServer;

		private Infragistics.Win.Misc.UltraButton buAddSmtpServer;

		private Infragistics.Win.Misc.UltraButton buSaveSmtpServer;

		private Infragistics.Win.UltraWinEditors.UltraTextEditor nMaxThreads;

		private Infragistics.Win.UltraWinEditors.UltraTextEditor tbTimerPrompt;

		private Infragistics.Win.UltraWinEditors.UltraTextEditor tbEmailFrom;

		private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_MaxSendPerSessionCount;

		private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_PauseInterval;

		private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_Password;

		private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_AccountName;

		private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_Port;

		private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_ServerName;

		private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_MaxConnectionCount;

		/// <summary>
		/// Holds only the server row or rows returned for one id. binding_smtp replaces this table,
		/// ds_smtp and bs_smtp on each call, so handlers must read the fields again rather than
		/// keep earlier references.
		/// </summary>
		private DataTable dt_smtp = new DataTable();

		private DataSet ds_smtp = new DataSet();

		private BindingSource bs_smtp = new BindingSource();

		/// <summary>
		/// The settings table, its dataset and its binding source are built once in
		/// LoadDataFromConfig and are never replaced. The toolbar Save and Cancel act on them.
		/// </summary>
		private DataTable dt_settings = new DataTable();

		private DataSet ds_settings = new DataSet();

		private BindingSource bs_settings = new BindingSource();

		/// <summary>
		/// Full server list used as the combo's data source; load_smtp_combobox reloads it after
		/// each save, cancel or delete.
		/// </summary>
		private DataTable dt_all_smtp = new DataTable();

		/// <summary>
		/// -1 means no server is being edited, 0 means an existing server is being edited, and 1
		/// means a new server was added.
		/// </summary>
		private int SMTPServerMode = -1;

		private Label label4;

		public MailService_settings()
		{
			// InitializeComponent must run first, because CreateTab works on ultraToolbarsManager1
			// and uses the form's Name. The app path and the "GB" language prefix are set in the
			// shared caches before the tab is created.
			InitializeComponent();
			GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
			GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
			Landaro.Functions.MenuClass.CreateTab(Name, ultraToolbarsManager1);
			ultraToolbarsManager1.Ribbon.DisplayMode = Infragistics.Win.UltraWinToolbars.RibbonDisplayMode.Full;
		}

		/// <summary>
		/// The wait form is closed here only if loading fails. On success it stays up until the
		/// Shown handler closes it.
		/// </summary>
		private void MailService_settings_Load(object sender, EventArgs e)
		{
			// With KeyPreview on, the form's KeyDown handler sees keys before the focused control
			// does, which the shortcut handling depends on.
			KeyPreview = true;
			_runWaitForm = new CWaitFormSmall();
			_runWaitForm.Show();
			_runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
			_runWaitForm.settext1("Loading.. [ Mails ]..", 500);
			try
			{
				// An empty mode string is what this form uses to leave a group non-editable.
				// "enable" opens it.
				DbFunctionsAll.SetMemGroupEnable(gb_generelt, "");
				DbFunctionsAll.SetMemGroupEnable(gb_smtp, "");
				DbFunctionsAll.SetMemGroupEnable(gb_smtp_settings, "");
				// The groups are locked before loading, so the freshly bound controls appear
				// read-only until the toolbar Edit tool is used.
				LoadDataFromConfig();
			}
			catch
			{
				_runWaitForm.settext1("Loading.. Lukker ned..  [ 'Fejl' ]", 500);
				_runWaitForm.CloseWaitForm(1000);
				_runWaitForm.Dispose();
				// Clearing the reference tells the Shown handler that the wait form is already
				// closed.
				_runWaitForm = null;
			}
		}

		private void MailService_settings_Shown(object sender, EventArgs e)
		{
			if (_runWaitForm == null)
			{
				return;
			}
			_runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
			_runWaitForm.CloseWaitForm(200);
			_runWaitForm.Dispose();
		}

		private void MailService_settings_KeyDown(object sender, KeyEventArgs e)
		{
			// The form's Name and the raw key event are passed together, so the shared shortcut
			// code can tell which form the keys came from.
			shortcuts shortcut = new shortcuts
			{
				name = Name,
				keys_pressed = e
			};
			shortcuts.run_general_shortcuts(shortcut);
		}

		private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			// Tool keys are compared in lower case.
			string key = e.Tool.Key.ToLower();
			if (key == "edit")
			{
				// Edit turns itself off and turns Save and Cancel on. Save and Cancel reverse
				// this, so the toolbar is always in one of these two states.
				ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
				ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
				ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
				DbFunctionsAll.SetMemGroupEnable(gb_generelt, "enable");
				DbFunctionsAll.SetMemGroupEnable(gb_smtp, "enable");
				// Server fields stay locked even in edit mode. They open only through the Add or
				// Edit server buttons.
				DbFunctionsAll.SetMemGroupEnable(gb_smtp_settings, "");
				// Turns on Add, and also Edit and Delete when a server is selected in the combo.
				check_cbSmtpServers();
			}
			else if (key == "save")
			{
				// The shared mail_service object is replaced with a new instance before the
				// settings row is written.
				mail_service_functions.mail_service = new mail_service_settings();
				ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
				ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
				ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
				DbFunctionsAll.SetMemGroupEnable(gb_generelt, "");
				DbFunctionsAll.SetMemGroupEnable(gb_smtp, "");
				DbFunctionsAll.SetMemGroupEnable(gb_smtp_settings, "");
				// All five server buttons go off, so server editing can only start again after the
				// toolbar Edit tool.
				buAddSmtpServer.Enabled = false;
				buEditSmtpServer.Enabled = false;
				buSaveSmtpServer.Enabled = false;
				buCancelSmtpServer.Enabled = false;
				buDeleteSmtpServer.Enabled = false;
				// Writes only the settings row. Server rows are written by the server Save button.
				SaveDataToConfig();
			}
			else if (key == "cancel")
			{
				ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
				ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
				ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
				DbFunctionsAll.SetMemGroupEnable(gb_generelt, "");
				DbFunctionsAll.SetMemGroupEnable(gb_smtp, "");
				DbFunctionsAll.SetMemGroupEnable(gb_smtp_settings, "");
				buAddSmtpServer.Enabled = false;
				buEditSmtpServer.Enabled = false;
				buSaveSmtpServer.Enabled = false;
				buCancelSmtpServer.Enabled = false;
				buDeleteSmtpServer.Enabled = false;
				// Cancel reverts both the general settings and the SMTP rows.
				DbFunctionsAll.DoInsertUpdateCancel("Cancel", bs_settings, ds_settings, "MailService_settings", 1);
				DbFunctionsAll.DoInsertUpdateCancel("Cancel", bs_smtp, ds_smtp, "MailService_smtp", 1);
			}
			else if (key == "exitform")
			{
				Close();
			}
		}

		private void btnViewLog_Click(object sender, EventArgs e)
		{
			mail_service_settings settings = new mail_service_settings();
			// The log path comes from a fresh mail_service_settings. Process.Start opens the file
			// in whatever program the shell associates with it.
			if (System.IO.File.Exists(settings.log_full_path))
			{
				Process.Start(settings.log_full_path);
			}
			else
			{
				ShowError("The log file with the given name does not exist yet");
			}
		}

		private void btnClearLog_Click(object sender, EventArgs e)
		{
			mail_service_settings settings = new mail_service_settings();
			if (System.IO.File.Exists(settings.log_full_path))
			{
				// File.Create on an existing file truncates it to zero length. Disposing the
				// stream right away keeps the file from staying locked.
				using (System.IO.File.Create(settings.log_full_path))
				{
				}
			}
			else
			{
				ShowError("The log file with the given name does not exist yet");
			}
		}

		private void buDefaultEmailBody_Click(object sender, EventArgs e)
		{
			EmailSubjectBodyEdit emailSubjectBodyEdit = new EmailSubjectBodyEdit();
			// ShowDialog does not dispose the form when it closes, so it is disposed explicitly.
			emailSubjectBodyEdit.ShowDialog();
			emailSubjectBodyEdit.Dispose();
		}

		private void buAddSmtpServer_Click(object sender, EventArgs e)
		{
			// The table only exists once a server has been bound. With nothing selected, binding
			// queries id 0, which creates the table that the new row is added to.
			if (ds_smtp.Tables["MailService_smtp"] == null)
			{
				binding_smtp();
			}
			DbFunctionsAll.SetMemGroupEnable(gb_smtp_settings, "enable");
			ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
			ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
			ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
			// During server editing, the general tab and the toolbar Edit, Save and Cancel tools
			// are locked. Only the server Save or Cancel buttons can end this state.
			tab_control_waiting.SelectedTab = tab_control_waiting.Tabs[1];
			tab_control_waiting.ActiveTab = tab_control_waiting.Tabs[1];
			tab_control_waiting.Tabs[0].Enabled = false;
			buAddSmtpServer.Enabled = false;
			buEditSmtpServer.Enabled = false;
			buSaveSmtpServer.Enabled = true;
			buCancelSmtpServer.Enabled = true;
			buDeleteSmtpServer.Enabled = false;
			// Defaults must be written into the controls first, because the new row below is
			// filled from the controls' current text.
			set_smtp_values(default_values: true);
			// Reads back the 0 just written by the defaults. TryParse leaves authIndex at 0 if the
			// text does not parse.
			int.TryParse(cb_AuthMethods.Value.ToString(), out var authIndex);
			EnableUserNameAndPasswordControlsByCombo(authIndex);
			DataRow dataRow = ds_smtp.Tables["MailService_smtp"].NewRow();
			// Company ties the new row to GlobalVar.ActiveId.
			dataRow["Company"] = GlobalVar.ActiveId;
			dataRow["Name"] = tbx_ServerName.Text;
			dataRow["Port"] = tbx_Port.Text;
			dataRow["Timeout"] = tbx_Timeout.Text;
			// Stores the combo Value here, while the server Save stores SelectedIndex. For these
			// lists both give the same number.
			dataRow["AuthMethods_index"] = cb_AuthMethods.Value;
			dataRow["AuthOptions_index"] = tbx_AuthOptions.Text;
			dataRow["AccountName"] = tbx_AccountName.Text;
			dataRow["Password"] = tbx_Password.Text;
			dataRow["SslMode_index"] = cb_SslMode.Value;
			dataRow["SslProtocol_index"] = tbx_SslProtocol.Text;
			dataRow["Priority"] = tbx_Priority.Text;
			dataRow["AllowRefusedRecipients"] = cbx_AllowRefusedRecipients.Checked;
			dataRow["IgnoreLoginFailure"] = cbx_IgnoreLoginFailure.Checked;
			dataRow["DisableChunking"] = cbx_DisableChunking.Checked;
			dataRow["AuthPopBeforeSmtp"] = cbx_AuthPopBeforeSmtp.Checked;
			dataRow["MaxConnectionCount"] = tbx_MaxConnectionCount.Text;
			dataRow["MaxSendPerSessionCount"] = tbx_MaxSendPerSessionCount.Text;
			dataRow["PauseInterval"] = tbx_PauseInterval.Text;
			// After the row is added, MoveLast makes it bs_smtp.Current, which is the row the
			// server Save handler fills in.
			ds_smtp.Tables["MailService_smtp"].Rows.Add(dataRow);
			bs_smtp.MoveLast();
			SMTPServerMode = 1;
			// Clears the combo selection so no existing server stays selected while the new row is
			// being edited.
			cbSmtpServers.SelectedIndex = -1;
		}

		private void buEditSmtpServer_Click(object sender, EventArgs e)
		{
			// Opens the fields of the row bound by the last combo selection. Nothing is reloaded,
			// so edits go straight into that bound row.
			DbFunctionsAll.SetMemGroupEnable(gb_smtp_settings, "enable");
			ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
			ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
			ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
			tab_control_waiting.SelectedTab = tab_control_waiting.Tabs[1];
			tab_control_waiting.ActiveTab = tab_control_waiting.Tabs[1];
			tab_control_waiting.Tabs[0].Enabled = false;
			buAddSmtpServer.Enabled = false;
			buEditSmtpServer.Enabled = false;
			buSaveSmtpServer.Enabled = true;
			buCancelSmtpServer.Enabled = true;
			buDeleteSmtpServer.Enabled = false;
			SMTPServerMode = 0;
		}

		private void buSaveSmtpServer_Click(object sender, EventArgs e)
		{
			// The number check runs only when a server name is present. For example, name
			// "smtpserver" with port "25a" shows the error and returns, and the form stays in
			// server-edit mode. With an empty name the check is skipped.
			if (tbx_ServerName.Text.Length > 0 && (!int.TryParse(tbx_Port.Text, out _) || !int.TryParse(tbx_MaxConnectionCount.Text, out _) || !int.TryParse(tbx_MaxSendPerSessionCount.Text, out _) || !int.TryParse(tbx_PauseInterval.Text, out _)))
			{
				ShowError("Port, Max Simult. Connections, Max E-mails per Session and Pause Between Sessions must be whole numbers");
				return;
			}
			// The server fields lock again, but toolbar Save and Cancel turn on and Edit stays
			// off. This keeps the overall edit session open so the general settings can still be
			// saved or cancelled.
			DbFunctionsAll.SetMemGroupEnable(gb_smtp_settings, "");
			ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
			ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
			ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
			tab_control_waiting.SelectedTab = tab_control_waiting.Tabs[1];
			tab_control_waiting.ActiveTab = tab_control_waiting.Tabs[1];
			tab_control_waiting.Tabs[0].Enabled = true;
			check_cbSmtpServers();
			// With an empty server name no field is copied, but the save below still runs.
			if (tbx_ServerName.Text.Length > 0)
			{
				// In Add mode Current is the new row placed last by MoveLast. In Edit mode it is
				// the bound server row. rowIndex is the row's position within the table.
				DataRow row = ((DataRowView)bs_smtp.Current).Row;
				int rowIndex = ds_smtp.Tables["MailService_smtp"].Rows.IndexOf(row);
				// Both branches write the same columns. Timeout, Priority, AuthOptions,
				// SslProtocol and the other extra flags are not rewritten here. They keep what the
				// row held when it was added or loaded.
				if (SMTPServerMode == 0)
				{
					ds_smtp.Tables["MailService_smtp"].Rows[rowIndex]["Name"] = tbx_ServerName.Text;
					// int.Parse throws FormatException on an empty or non-numeric Port,
					// MaxConnectionCount, MaxSendPerSessionCount or PauseInterval, so those fields
					// are checked at the start of this handler.
					ds_smtp.Tables["MailService_smtp"].Rows[rowIndex]["Port"] = int.Parse(tbx_Port.Text);
					// The list index is stored rather than the item's value. The two agree because
					// the DataValues 0 to 7 were added in list order: index 2 is "LOGIN" with
					// DataValue 2. Reordering the items would break this. With no selection, -1 is
					// stored.
					ds_smtp.Tables["MailService_smtp"].Rows[rowIndex]["AuthMethods_index"] = cb_AuthMethods.SelectedIndex;
					ds_smtp.Tables["MailService_smtp"].Rows[rowIndex]["AccountName"] = tbx_AccountName.Text;
					ds_smtp.Tables["MailService_smtp"].Rows[rowIndex]["Password"] = tbx_Password.Text;
					// Same index-for-value rule as the auth list: the four SSL items carry
					// DataValues 0 to 3 in list order.
					ds_smtp.Tables["MailService_smtp"].Rows[rowIndex]["SslMode_index"] = cb_SslMode.SelectedIndex;
					ds_smtp.Tables["MailService_smtp"].Rows[rowIndex]["DisableChunking"] = cbx_DisableChunking.Checked;
					ds_smtp.Tables["MailService_smtp"].Rows[rowIndex]["MaxConnectionCount"] = int.Parse(tbx_MaxConnectionCount.Text);
					ds_smtp.Tables["MailService_smtp"].Rows[rowIndex]["MaxSendPerSessionCount"] = int.Parse(tbx_MaxSendPerSessionCount.Text);
					ds_smtp.Tables["MailService_smtp"].Rows[rowIndex]["PauseInterval"] = int.Parse(tbx_PauseInterval.Text);
				}
				else if (SMTPServerMode == 1)
				{
					ds_smtp.Tables["MailService_smtp"].Rows[rowIndex]["Name"] = tbx_ServerName.Text;
					ds_smtp.Tables["MailService_smtp"].Rows[rowIndex]["Port"] = int.Parse(tbx_Port.Text);
					ds_smtp.Tables["MailService_smtp"].Rows[rowIndex]["AuthMethods_index"] = cb_AuthMethods.SelectedIndex;
					ds_smtp.Tables["MailService_smtp"].Rows[rowIndex]["AccountName"] = tbx_AccountName.Text;
					ds_smtp.Tables["MailService_smtp"].Rows[rowIndex]["Password"] = tbx_Password.Text;
					ds_smtp.Tables["MailService_smtp"].Rows[rowIndex]["SslMode_index"] = cb_SslMode.SelectedIndex;
					ds_smtp.Tables["MailService_smtp"].Rows[rowIndex]["DisableChunking"] = cbx_DisableChunking.Checked;
					ds_smtp.Tables["MailService_smtp"].Rows[rowIndex]["MaxConnectionCount"] = int.Parse(tbx_MaxConnectionCount.Text);
					ds_smtp.Tables["MailService_smtp"].Rows[rowIndex]["MaxSendPerSessionCount"] = int.Parse(tbx_MaxSendPerSessionCount.Text);
					ds_smtp.Tables["MailService_smtp"].Rows[rowIndex]["PauseInterval"] = int.Parse(tbx_PauseInterval.Text);
				}
			}
			// After saving, the combo is reloaded from the database so new or renamed servers
			// appear with their ids.
			DbFunctionsAll.DoInsertUpdateCancel("save", bs_smtp, ds_smtp, "MailService_smtp", 1);
			// Resetting the mode to -1 means a later save without Add or Edit copies no fields.
			SMTPServerMode = -1;
			using db_conn dbConn = new db_conn();
			load_smtp_combobox(dbConn.da);
		}

		private void buCancelSmtpServer_Click(object sender, EventArgs e)
		{
			DbFunctionsAll.SetMemGroupEnable(gb_smtp_settings, "");
			ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
			ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
			ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
			tab_control_waiting.SelectedTab = tab_control_waiting.Tabs[1];
			tab_control_waiting.ActiveTab = tab_control_waiting.Tabs[1];
			tab_control_waiting.Tabs[0].Enabled = true;
			check_cbSmtpServers();
			// Cancel drops pending server changes, reloads the combo from the database and blanks
			// the fields.
			ds_smtp.RejectChanges();
			using (db_conn conn = new db_conn())
			{
				load_smtp_combobox(conn.da);
			}
			SMTPServerMode = -1;
		}

		private void buDeleteSmtpServer_Click(object sender, EventArgs e)
		{
			// The confirmation is shown only when a server is selected.
			if (cbSmtpServers.Value != null && MessageBoxLandaro.Show("Slet Smtp", "Ønsker du at slette: " + cbSmtpServers.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// Button states are recomputed from the current selection before the row is
				// removed and the combo reloaded.
				check_cbSmtpServers();
				DataRow row = ((DataRowView)bs_smtp.Current).Row;
				int index = ds_smtp.Tables["MailService_smtp"].Rows.IndexOf(row);
				// DoDelete is given the row's position within the table, not its id.
				DbFunctionsAll.DoDelete(ds_smtp.Tables["MailService_smtp"], index);
				using db_conn dbConn = new db_conn();
				// Reloading rebuilds the combo from the database and blanks the editor fields, so
				// the deleted server no longer appears.
				load_smtp_combobox(dbConn.da);
			}
		}

		private void cbSmtpServers_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// Button states follow the new selection before the row is bound.
			check_cbSmtpServers();
			// Binds only when a real entry was chosen; -1 means nothing is selected.
			if (cbSmtpServers.SelectedIndex > -1)
			{
				binding_smtp();
			}
		}

		/// <summary>
		/// Rebuilds the table, dataset and binding source on every call. Old bindings are cleared
		/// before new ones are added, because binding the same control property twice throws
		/// ArgumentException. Each ReadValue pushes the current row into its control at once.
		/// </summary>
		private void binding_smtp()
		{
			using db_conn dbConn = new db_conn();
			// With nothing selected the query runs with id 0. For example, a combo Value of "7"
			// sets id to 7, and get_smtp_on_id(7) returns that server's row.
			int id = 0;
			if (cbSmtpServers.Value != null)
			{
				// A non-numeric value leaves id at 0.
				int.TryParse(cbSmtpServers.Value.ToString(), out id);
			}
			dt_smtp = new DataTable();
			ds_smtp = new DataSet();
			bs_smtp = new BindingSource();
			// The query result replaces the empty table created on the line above.
			dt_smtp = db_mailservice_func.get_smtp_on_id(id, dbConn.da);
			// The loaded table must be named "MailService_smtp". Both the DataMember below and
			// every Tables[...] lookup use that name.
			ds_smtp.Tables.Add(dt_smtp);
			// Marks the loaded rows unchanged, so a later save writes only what was edited
			// afterwards.
			ds_smtp.AcceptChanges();
			bs_smtp.DataSource = ds_smtp;
			bs_smtp.DataMember = "MailService_smtp";
			DbFunctionsAll.ClearBindingInControl(gb_smtp_settings);
			DbFunctionsAll.ClearBindingInControl(gb_extras);
			// Each binding uses the default update mode for its control. The check boxes further
			// down set OnValidation explicitly.
			tbx_ServerName.DataBindings.Add("Text", bs_smtp, "Name").ReadValue();
			tbx_Port.DataBindings.Add("Text", bs_smtp, "Port").ReadValue();
			cb_SslMode.DataBindings.Add("Value", bs_smtp, "SslMode_index").ReadValue();
			cb_AuthMethods.DataBindings.Add("Value", bs_smtp, "AuthMethods_index").ReadValue();
			tbx_AccountName.DataBindings.Add("Text", bs_smtp, "AccountName").ReadValue();
			tbx_Password.DataBindings.Add("Text", bs_smtp, "Password").ReadValue();
			tbx_MaxConnectionCount.DataBindings.Add("Text", bs_smtp, "MaxConnectionCount").ReadValue();
			tbx_MaxSendPerSessionCount.DataBindings.Add("Text", bs_smtp, "MaxSendPerSessionCount").ReadValue();
			tbx_PauseInterval.DataBindings.Add("Text", bs_smtp, "PauseInterval").ReadValue();
			// OnValidation pushes the check state back to the row only when the control validates,
			// typically on losing focus.
			cbx_DisableChunking.DataBindings.Add("Checked", bs_smtp, "DisableChunking", true, DataSourceUpdateMode.OnValidation).ReadValue();
			tbx_Timeout.DataBindings.Add("Text", bs_smtp, "Timeout").ReadValue();
			cbx_Pipelining.DataBindings.Add("Checked", bs_smtp, "Pipelining", true, DataSourceUpdateMode.OnValidation).ReadValue();
			tbx_SslProtocol.DataBindings.Add("Text", bs_smtp, "SslProtocol_index").ReadValue();
			tbx_AuthOptions.DataBindings.Add("Text", bs_smtp, "AuthOptions_index").ReadValue();
			tbx_Priority.DataBindings.Add("Text", bs_smtp, "Priority").ReadValue();
			cbx_AllowRefusedRecipients.DataBindings.Add("Checked", bs_smtp, "AllowRefusedRecipients", true, DataSourceUpdateMode.OnValidation).ReadValue();
			cbx_IgnoreLoginFailure.DataBindings.Add("Checked", bs_smtp, "IgnoreLoginFailure", true, DataSourceUpdateMode.OnValidation).ReadValue();
			cbx_AuthPopBeforeSmtp.DataBindings.Add("Checked", bs_smtp, "AuthPopBeforeSmtp", true, DataSourceUpdateMode.OnValidation).ReadValue();
		}

		/// <summary>
		/// Both modes share the non-identity defaults: Timeout 20000 ms (20 s), PauseInterval 10000
		/// ms (10 s), 1 connection and 50 mails per session. Only the default mode also fills a
		/// placeholder server name and port 25.
		/// </summary>
		private void set_smtp_values(bool default_values)
		{
			// Add uses the default mode. load_smtp_combobox uses the other mode to blank the
			// fields after a reload. The two branches differ only in the server name and the port.
			if (default_values)
			{
				tbx_ServerName.Text = "smtpserver";
				tbx_Port.Text = "25";
				tbx_Timeout.Text = "20000";
				// Assigning Value 0 selects the first list item ("Anonymous" here, "No SSL" for
				// the SSL list below), because those items carry DataValue 0.
				cb_AuthMethods.Value = 0;
				tbx_AuthOptions.Text = "0";
				tbx_AccountName.Text = "";
				tbx_Password.Text = "";
				cb_SslMode.Value = 0;
				tbx_SslProtocol.Text = "0";
				tbx_Priority.Text = "0";
				cbx_AllowRefusedRecipients.Checked = false;
				cbx_IgnoreLoginFailure.Checked = false;
				cbx_DisableChunking.Checked = false;
				cbx_AuthPopBeforeSmtp.Checked = false;
				tbx_MaxConnectionCount.Text = "1";
				tbx_MaxSendPerSessionCount.Text = "50";
				tbx_PauseInterval.Text = "10000";
			}
			else
			{
				tbx_ServerName.Text = "";
				tbx_Port.Text = "";
				tbx_Timeout.Text = "20000";
				cb_AuthMethods.Value = 0;
				tbx_AuthOptions.Text = "0";
				tbx_AccountName.Text = "";
				tbx_Password.Text = "";
				cb_SslMode.Value = 0;
				tbx_SslProtocol.Text = "0";
				tbx_Priority.Text = "0";
				cbx_AllowRefusedRecipients.Checked = false;
				cbx_IgnoreLoginFailure.Checked = false;
				cbx_DisableChunking.Checked = false;
				cbx_AuthPopBeforeSmtp.Checked = false;
				tbx_MaxConnectionCount.Text = "1";
				tbx_MaxSendPerSessionCount.Text = "50";
				tbx_PauseInterval.Text = "10000";
			}
		}

		/// <summary>
		/// Value maps to the row's Id, which binding_smtp uses to load a single server. Clearing
		/// the editor fields afterwards means no server appears selected after a reload.
		/// </summary>
		private void load_smtp_combobox(SqlDataAdapter da)
		{
			// Existing items are cleared before the new table is assigned as the data source.
			cbSmtpServers.Items.Clear();
			dt_all_smtp = db_mailservice_func.get_all_smtp(da);
			cbSmtpServers.DataSource = dt_all_smtp;
			cbSmtpServers.DisplayMember = "Name";
			// Id is the key binding_smtp reads back from Value.
			cbSmtpServers.ValueMember = "Id";
			// Runs after the data source change, so the fields show blanks rather than a leftover
			// server.
			set_smtp_values(default_values: false);
		}

		/// <summary>
		/// Loads the servers list, then the single settings row. If no row exists, one is created
		/// with logging off, 1 thread, an empty sender and a 50000 ms (50 s) pause. It is inserted
		/// at once so the bindings below have a row to edit.
		/// </summary>
		private void LoadDataFromConfig()
		{
			using db_conn dbConn = new db_conn();
			// The server combo is filled before the settings row is read; both use the same
			// connection.
			load_smtp_combobox(dbConn.da);
			dt_settings = db_mailservice_func.get_mailservice_settings(dbConn.da);
			if (dt_settings.Rows.Count == 0)
			{
				DataRow dataRow = dt_settings.NewRow();
				dataRow["Company"] = GlobalVar.ActiveId;
				dataRow["Logging_use"] = false;
				dataRow["MaxThreadCount"] = 1;
				dataRow["FromEmail"] = "";
				dataRow["TimerPrompt"] = 50000;
				dt_settings.Rows.Add(dataRow);
				// The new row's index, Rows.Count - 1, is handed to DoInsert so the row exists in
				// the database before it is bound.
				DbFunctionsAll.DoInsert(dt_settings, dt_settings.Rows.Count - 1, 1, true);
			}
			ds_settings.Tables.Add(dt_settings);
			// Accepting changes makes the loaded or inserted values the baseline that the toolbar
			// Cancel returns to.
			ds_settings.AcceptChanges();
			bs_settings.DataSource = ds_settings;
			// The settings table must be named "MailService_settings" for this DataMember and for
			// the save and cancel calls.
			bs_settings.DataMember = "MailService_settings";
			DbFunctionsAll.ClearBindingInControl(gb_generelt);
			DbFunctionsAll.ClearBindingInControl(gb_smtp_settings);
			// Bindings are added after ClearBindingInControl, so reloading does not bind the same
			// property twice.
			nMaxThreads.DataBindings.Add("Text", bs_settings, "MaxThreadCount").ReadValue();
			tbEmailFrom.DataBindings.Add("Text", bs_settings, "FromEmail").ReadValue();
			tbTimerPrompt.DataBindings.Add("Text", bs_settings, "TimerPrompt").ReadValue();
			cbEnableLogging.DataBindings.Add("Checked", bs_settings, "Logging_use", true, DataSourceUpdateMode.OnValidation).ReadValue();
		}

		/// <summary>
		/// Returns false without writing when validation fails. Otherwise it saves the settings row
		/// and returns true.
		/// </summary>
		private bool SaveDataToConfig()
		{
			if (!ValidateData())
			{
				return false;
			}
			DbFunctionsAll.DoInsertUpdateCancel("save", bs_settings, ds_settings, "MailService_settings", 1);
			return true;
		}

		private void EnableUserNameAndPasswordControlsByCombo(int selectedIndex)
		{
		}

		private void ShowError(string text)
		{
			// MessageBoxIcon.Hand shows the stop/error icon with a single OK button.
			MessageBox.Show(text, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		private bool ValidateData()
		{
			return true;
		}

		/// <summary>
		/// Add is always available. Edit and Delete need a selected server. Save and Cancel are
		/// turned off here; only the Add and Edit handlers turn them on.
		/// </summary>
		private void check_cbSmtpServers()
		{
			// Right after a reload SelectedIndex is -1, so only Add is on. Once a server is
			// chosen, Edit and Delete come on as well.
			if (cbSmtpServers.Items.Count == 0 || cbSmtpServers.SelectedIndex == -1)
			{
				buAddSmtpServer.Enabled = true;
				buEditSmtpServer.Enabled = false;
				buSaveSmtpServer.Enabled = false;
				buCancelSmtpServer.Enabled = false;
				buDeleteSmtpServer.Enabled = false;
			}
			else
			{
				buAddSmtpServer.Enabled = true;
				buEditSmtpServer.Enabled = true;
				buSaveSmtpServer.Enabled = false;
				buCancelSmtpServer.Enabled = false;
				buDeleteSmtpServer.Enabled = true;
			}
		}

		private void tbTimerPrompt_ValueChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Enforces the 5000 ms (5 s) minimum shown next to the field. Text that does not parse
		/// becomes 0 and is raised too. "abc" or "3000" becomes "5000", while "7000" is kept.
		/// </summary>
		private void tbTimerPrompt_Leave(object sender, EventArgs e)
		{
			// Convert.ToString turns a null Text into an empty string, which fails to parse and
			// leaves 0.
			int.TryParse(Convert.ToString(tbTimerPrompt.Text), out var timerPrompt);
			if (timerPrompt < 5000)
			{
				tbTimerPrompt.Text = "5000";
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components owns ultraToolbarsManager1, because it was created with components, so
			// disposing it also releases the ribbon.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds two tabs. The first holds the general group. The second holds the server combo
		/// with its five buttons, and below them the server fields. The auth list items carry
		/// DataValues 0 to 7 and the SSL list items 0 to 3, added in list order, which the
		/// index-for-value saving relies on. gb_extras is hidden and its text boxes are read-only,
		/// so Timeout, SslProtocol, AuthOptions and Priority change only through defaults or
		/// binding. All server buttons start disabled. Load, Shown, KeyDown, ToolClick, the combo's
		/// SelectionChangeCommitted and the timer field's Leave handler are wired here.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MailService_settings));
			Infragistics.Win.ValueListItem authAnonymousItem = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem authAutoItem = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem authLoginItem = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem authPlainItem = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem authNtlmItem = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem authGssApiItem = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem authIwaNtlmItem = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem authIwaGssApiItem = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem sslNoneItem = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem sslDedicatedPortItem = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem sslForceStartTlsItem = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem sslTryStartTlsItem = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance deleteAppearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance editAppearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance cancelAppearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance saveAppearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance addAppearance = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab generalTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab smtpTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
			tab_mails = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			gb_generelt = new Infragistics.Win.Misc.UltraGroupBox();
			label4 = new System.Windows.Forms.Label();
			tbTimerPrompt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			tbEmailFrom = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			nMaxThreads = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			btnClearLog = new System.Windows.Forms.Button();
			label27 = new System.Windows.Forms.Label();
			btnViewLog = new System.Windows.Forms.Button();
			cbEnableLogging = new System.Windows.Forms.CheckBox();
			label24 = new System.Windows.Forms.Label();
			label28 = new System.Windows.Forms.Label();
			label9 = new System.Windows.Forms.Label();
			label29 = new System.Windows.Forms.Label();
			buDefaultEmailBody = new System.Windows.Forms.Button();
			tab_sending = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			gb_smtp = new Infragistics.Win.Misc.UltraGroupBox();
			gb_smtp_settings = new Infragistics.Win.Misc.UltraGroupBox();
			tbx_MaxSendPerSessionCount = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			tbx_PauseInterval = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			tbx_Password = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			tbx_AccountName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			tbx_Port = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			tbx_ServerName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			label11 = new System.Windows.Forms.Label();
			gb_extras = new Infragistics.Win.Misc.UltraGroupBox();
			label1 = new System.Windows.Forms.Label();
			tbx_Timeout = new System.Windows.Forms.TextBox();
			cbx_Pipelining = new System.Windows.Forms.CheckBox();
			tbx_SmtpOptions = new System.Windows.Forms.TextBox();
			label2 = new System.Windows.Forms.Label();
			label6 = new System.Windows.Forms.Label();
			tbx_SslProtocol = new System.Windows.Forms.TextBox();
			cbx_AuthPopBeforeSmtp = new System.Windows.Forms.CheckBox();
			label3 = new System.Windows.Forms.Label();
			cbx_IgnoreLoginFailure = new System.Windows.Forms.CheckBox();
			tbx_AuthOptions = new System.Windows.Forms.TextBox();
			cbx_AllowRefusedRecipients = new System.Windows.Forms.CheckBox();
			label_p = new System.Windows.Forms.Label();
			tbx_Priority = new System.Windows.Forms.TextBox();
			label19 = new System.Windows.Forms.Label();
			label20 = new System.Windows.Forms.Label();
			cb_AuthMethods = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			label18 = new System.Windows.Forms.Label();
			cb_SslMode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			label21 = new System.Windows.Forms.Label();
			label8 = new System.Windows.Forms.Label();
			cbx_DisableChunking = new System.Windows.Forms.CheckBox();
			label10 = new System.Windows.Forms.Label();
			label12 = new System.Windows.Forms.Label();
			label14 = new System.Windows.Forms.Label();
			label13 = new System.Windows.Forms.Label();
			label23 = new System.Windows.Forms.Label();
			label22 = new System.Windows.Forms.Label();
			label15 = new System.Windows.Forms.Label();
			tbx_MaxConnectionCount = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
			buDeleteSmtpServer = new Infragistics.Win.Misc.UltraButton();
			buEditSmtpServer = new Infragistics.Win.Misc.UltraButton();
			buCancelSmtpServer = new Infragistics.Win.Misc.UltraButton();
			buSaveSmtpServer = new Infragistics.Win.Misc.UltraButton();
			buAddSmtpServer = new Infragistics.Win.Misc.UltraButton();
			cbSmtpServers = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(components);
			_FinansCloseYear_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			_FinansCloseYear_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			_FinansCloseYear_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			_FinansCloseYear_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			MailService_settings_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
			tab_control_waiting = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			tab_mails.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)gb_generelt).BeginInit();
			gb_generelt.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)tbTimerPrompt).BeginInit();
			((System.ComponentModel.ISupportInitialize)tbEmailFrom).BeginInit();
			((System.ComponentModel.ISupportInitialize)nMaxThreads).BeginInit();
			tab_sending.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)gb_smtp).BeginInit();
			gb_smtp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)gb_smtp_settings).BeginInit();
			gb_smtp_settings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)tbx_MaxSendPerSessionCount).BeginInit();
			((System.ComponentModel.ISupportInitialize)tbx_PauseInterval).BeginInit();
			((System.ComponentModel.ISupportInitialize)tbx_Password).BeginInit();
			((System.ComponentModel.ISupportInitialize)tbx_AccountName).BeginInit();
			((System.ComponentModel.ISupportInitialize)tbx_Port).BeginInit();
			((System.ComponentModel.ISupportInitialize)tbx_ServerName).BeginInit();
			((System.ComponentModel.ISupportInitialize)gb_extras).BeginInit();
			gb_extras.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)cb_AuthMethods).BeginInit();
			((System.ComponentModel.ISupportInitialize)cb_SslMode).BeginInit();
			((System.ComponentModel.ISupportInitialize)tbx_MaxConnectionCount).BeginInit();
			ultraPanel1.ClientArea.SuspendLayout();
			ultraPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)cbSmtpServers).BeginInit();
			((System.ComponentModel.ISupportInitialize)ultraToolbarsManager1).BeginInit();
			MailService_settings_Fill_Panel.ClientArea.SuspendLayout();
			MailService_settings_Fill_Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)tab_control_waiting).BeginInit();
			tab_control_waiting.SuspendLayout();
			SuspendLayout();
			tab_mails.Controls.Add(gb_generelt);
			tab_mails.Location = new System.Drawing.Point(1, 23);
			tab_mails.Name = "tab_mails";
			tab_mails.Size = new System.Drawing.Size(921, 606);
			gb_generelt.Controls.Add(label4);
			gb_generelt.Controls.Add(tbTimerPrompt);
			gb_generelt.Controls.Add(tbEmailFrom);
			gb_generelt.Controls.Add(nMaxThreads);
			gb_generelt.Controls.Add(btnClearLog);
			gb_generelt.Controls.Add(label27);
			gb_generelt.Controls.Add(btnViewLog);
			gb_generelt.Controls.Add(cbEnableLogging);
			gb_generelt.Controls.Add(label24);
			gb_generelt.Controls.Add(label28);
			gb_generelt.Controls.Add(label9);
			gb_generelt.Controls.Add(label29);
			gb_generelt.Controls.Add(buDefaultEmailBody);
			gb_generelt.Dock = System.Windows.Forms.DockStyle.Fill;
			gb_generelt.Location = new System.Drawing.Point(0, 0);
			gb_generelt.Name = "gb_generelt";
			gb_generelt.Size = new System.Drawing.Size(921, 606);
			gb_generelt.TabIndex = 33;
			gb_generelt.Text = "Generelt";
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(19, 103);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(103, 13);
			label4.TabIndex = 71;
			label4.Text = "( min 5000 = 5 sek. )";
			tbTimerPrompt.Location = new System.Drawing.Point(164, 85);
			tbTimerPrompt.Name = "tbTimerPrompt";
			tbTimerPrompt.Size = new System.Drawing.Size(61, 21);
			tbTimerPrompt.TabIndex = 30;
			tbTimerPrompt.ValueChanged += new System.EventHandler(tbTimerPrompt_ValueChanged);
			tbTimerPrompt.Leave += new System.EventHandler(tbTimerPrompt_Leave);
			tbEmailFrom.Location = new System.Drawing.Point(111, 19);
			tbEmailFrom.Name = "tbEmailFrom";
			tbEmailFrom.Size = new System.Drawing.Size(170, 21);
			tbEmailFrom.TabIndex = 10;
			nMaxThreads.Location = new System.Drawing.Point(111, 54);
			nMaxThreads.Name = "nMaxThreads";
			nMaxThreads.Size = new System.Drawing.Size(100, 21);
			nMaxThreads.TabIndex = 20;
			btnClearLog.Image = (System.Drawing.Image)resources.GetObject("btnClearLog.Image");
			btnClearLog.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnClearLog.Location = new System.Drawing.Point(453, 50);
			btnClearLog.Name = "btnClearLog";
			btnClearLog.Size = new System.Drawing.Size(78, 25);
			btnClearLog.TabIndex = 60;
			btnClearLog.Text = "Slet log";
			btnClearLog.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			btnClearLog.UseVisualStyleBackColor = true;
			btnClearLog.Click += new System.EventHandler(btnClearLog_Click);
			label27.AutoSize = true;
			label27.Location = new System.Drawing.Point(19, 27);
			label27.Name = "label27";
			label27.Size = new System.Drawing.Size(86, 13);
			label27.TabIndex = 22;
			label27.Text = "Standard fra mail";
			btnViewLog.Image = (System.Drawing.Image)resources.GetObject("btnViewLog.Image");
			btnViewLog.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnViewLog.Location = new System.Drawing.Point(369, 49);
			btnViewLog.Name = "btnViewLog";
			btnViewLog.Size = new System.Drawing.Size(78, 25);
			btnViewLog.TabIndex = 50;
			btnViewLog.Text = "Vis log";
			btnViewLog.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			btnViewLog.UseVisualStyleBackColor = true;
			btnViewLog.Click += new System.EventHandler(btnViewLog_Click);
			cbEnableLogging.AutoSize = true;
			cbEnableLogging.Location = new System.Drawing.Point(369, 27);
			cbEnableLogging.Name = "cbEnableLogging";
			cbEnableLogging.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			cbEnableLogging.Size = new System.Drawing.Size(81, 17);
			cbEnableLogging.TabIndex = 40;
			cbEnableLogging.Text = "Brug fejl log";
			cbEnableLogging.UseVisualStyleBackColor = true;
			label24.AutoSize = true;
			label24.Location = new System.Drawing.Point(223, 59);
			label24.Name = "label24";
			label24.Size = new System.Drawing.Size(46, 13);
			label24.TabIndex = 29;
			label24.Text = "-1=unlim";
			label28.AutoSize = true;
			label28.Location = new System.Drawing.Point(231, 87);
			label28.Name = "label28";
			label28.Size = new System.Drawing.Size(37, 13);
			label28.TabIndex = 30;
			label28.Text = "msecs";
			label9.AutoSize = true;
			label9.Location = new System.Drawing.Point(19, 59);
			label9.Name = "label9";
			label9.Size = new System.Drawing.Size(69, 13);
			label9.TabIndex = 20;
			label9.Text = "Max Threads";
			label29.AutoSize = true;
			label29.Location = new System.Drawing.Point(19, 87);
			label29.Name = "label29";
			label29.Size = new System.Drawing.Size(139, 13);
			label29.TabIndex = 29;
			label29.Text = "Pause mellem Mail Sessions";
			buDefaultEmailBody.Image = (System.Drawing.Image)resources.GetObject("buDefaultEmailBody.Image");
			buDefaultEmailBody.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			buDefaultEmailBody.Location = new System.Drawing.Point(369, 83);
			buDefaultEmailBody.Name = "buDefaultEmailBody";
			buDefaultEmailBody.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			buDefaultEmailBody.Size = new System.Drawing.Size(124, 25);
			buDefaultEmailBody.TabIndex = 70;
			buDefaultEmailBody.Text = "Mail skabeloner ";
			buDefaultEmailBody.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			buDefaultEmailBody.UseVisualStyleBackColor = true;
			buDefaultEmailBody.Click += new System.EventHandler(buDefaultEmailBody_Click);
			tab_sending.Controls.Add(gb_smtp);
			tab_sending.Location = new System.Drawing.Point(-10000, -10000);
			tab_sending.Name = "tab_sending";
			tab_sending.Size = new System.Drawing.Size(921, 606);
			gb_smtp.Controls.Add(gb_smtp_settings);
			gb_smtp.Controls.Add(ultraPanel1);
			gb_smtp.Dock = System.Windows.Forms.DockStyle.Fill;
			gb_smtp.Location = new System.Drawing.Point(0, 0);
			gb_smtp.Name = "gb_smtp";
			gb_smtp.Size = new System.Drawing.Size(921, 606);
			gb_smtp.TabIndex = 41;
			gb_smtp.Text = "SMTP";
			gb_smtp_settings.Controls.Add(tbx_MaxSendPerSessionCount);
			gb_smtp_settings.Controls.Add(tbx_PauseInterval);
			gb_smtp_settings.Controls.Add(tbx_Password);
			gb_smtp_settings.Controls.Add(tbx_AccountName);
			gb_smtp_settings.Controls.Add(tbx_Port);
			gb_smtp_settings.Controls.Add(tbx_ServerName);
			gb_smtp_settings.Controls.Add(label11);
			gb_smtp_settings.Controls.Add(gb_extras);
			gb_smtp_settings.Controls.Add(label19);
			gb_smtp_settings.Controls.Add(label20);
			gb_smtp_settings.Controls.Add(cb_AuthMethods);
			gb_smtp_settings.Controls.Add(label18);
			gb_smtp_settings.Controls.Add(cb_SslMode);
			gb_smtp_settings.Controls.Add(label21);
			gb_smtp_settings.Controls.Add(label8);
			gb_smtp_settings.Controls.Add(cbx_DisableChunking);
			gb_smtp_settings.Controls.Add(label10);
			gb_smtp_settings.Controls.Add(label12);
			gb_smtp_settings.Controls.Add(label14);
			gb_smtp_settings.Controls.Add(label13);
			gb_smtp_settings.Controls.Add(label23);
			gb_smtp_settings.Controls.Add(label22);
			gb_smtp_settings.Controls.Add(label15);
			gb_smtp_settings.Controls.Add(tbx_MaxConnectionCount);
			gb_smtp_settings.Dock = System.Windows.Forms.DockStyle.Fill;
			gb_smtp_settings.Location = new System.Drawing.Point(3, 61);
			gb_smtp_settings.Name = "gb_smtp_settings";
			gb_smtp_settings.Size = new System.Drawing.Size(915, 542);
			gb_smtp_settings.TabIndex = 49;
			tbx_MaxSendPerSessionCount.Location = new System.Drawing.Point(429, 50);
			tbx_MaxSendPerSessionCount.Name = "tbx_MaxSendPerSessionCount";
			tbx_MaxSendPerSessionCount.Size = new System.Drawing.Size(61, 21);
			tbx_MaxSendPerSessionCount.TabIndex = 80;
			tbx_PauseInterval.Location = new System.Drawing.Point(429, 78);
			tbx_PauseInterval.Name = "tbx_PauseInterval";
			tbx_PauseInterval.Size = new System.Drawing.Size(61, 21);
			tbx_PauseInterval.TabIndex = 90;
			tbx_Password.Location = new System.Drawing.Point(98, 158);
			tbx_Password.Name = "tbx_Password";
			tbx_Password.Size = new System.Drawing.Size(170, 21);
			tbx_Password.TabIndex = 60;
			tbx_AccountName.Location = new System.Drawing.Point(98, 131);
			tbx_AccountName.Name = "tbx_AccountName";
			tbx_AccountName.Size = new System.Drawing.Size(170, 21);
			tbx_AccountName.TabIndex = 50;
			tbx_Port.Location = new System.Drawing.Point(98, 51);
			tbx_Port.Name = "tbx_Port";
			tbx_Port.Size = new System.Drawing.Size(61, 21);
			tbx_Port.TabIndex = 20;
			tbx_ServerName.Location = new System.Drawing.Point(98, 23);
			tbx_ServerName.Name = "tbx_ServerName";
			tbx_ServerName.Size = new System.Drawing.Size(170, 21);
			tbx_ServerName.TabIndex = 10;
			label11.AutoSize = true;
			label11.Location = new System.Drawing.Point(23, 27);
			label11.Name = "label11";
			label11.Size = new System.Drawing.Size(69, 13);
			label11.TabIndex = 9;
			label11.Text = "Server Name";
			gb_extras.Controls.Add(label1);
			gb_extras.Controls.Add(tbx_Timeout);
			gb_extras.Controls.Add(cbx_Pipelining);
			gb_extras.Controls.Add(tbx_SmtpOptions);
			gb_extras.Controls.Add(label2);
			gb_extras.Controls.Add(label6);
			gb_extras.Controls.Add(tbx_SslProtocol);
			gb_extras.Controls.Add(cbx_AuthPopBeforeSmtp);
			gb_extras.Controls.Add(label3);
			gb_extras.Controls.Add(cbx_IgnoreLoginFailure);
			gb_extras.Controls.Add(tbx_AuthOptions);
			gb_extras.Controls.Add(cbx_AllowRefusedRecipients);
			gb_extras.Controls.Add(label_p);
			gb_extras.Controls.Add(tbx_Priority);
			gb_extras.Location = new System.Drawing.Point(297, 145);
			gb_extras.Name = "gb_extras";
			gb_extras.Size = new System.Drawing.Size(338, 182);
			gb_extras.TabIndex = 190;
			gb_extras.Visible = false;
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(18, 30);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(45, 13);
			label1.TabIndex = 31;
			label1.Text = "Timeout";
			tbx_Timeout.Location = new System.Drawing.Point(92, 27);
			tbx_Timeout.Name = "tbx_Timeout";
			tbx_Timeout.ReadOnly = true;
			tbx_Timeout.Size = new System.Drawing.Size(61, 20);
			tbx_Timeout.TabIndex = 200;
			tbx_Timeout.Text = "20000";
			cbx_Pipelining.AutoSize = true;
			cbx_Pipelining.Checked = true;
			cbx_Pipelining.CheckState = System.Windows.Forms.CheckState.Checked;
			cbx_Pipelining.Enabled = false;
			cbx_Pipelining.Location = new System.Drawing.Point(180, 16);
			cbx_Pipelining.Name = "cbx_Pipelining";
			cbx_Pipelining.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			cbx_Pipelining.Size = new System.Drawing.Size(71, 17);
			cbx_Pipelining.TabIndex = 260;
			cbx_Pipelining.Text = "Pipelining";
			cbx_Pipelining.UseVisualStyleBackColor = true;
			tbx_SmtpOptions.Location = new System.Drawing.Point(92, 131);
			tbx_SmtpOptions.Name = "tbx_SmtpOptions";
			tbx_SmtpOptions.ReadOnly = true;
			tbx_SmtpOptions.Size = new System.Drawing.Size(61, 20);
			tbx_SmtpOptions.TabIndex = 250;
			tbx_SmtpOptions.Text = "0";
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(18, 56);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(60, 13);
			label2.TabIndex = 34;
			label2.Text = "SslProtocol";
			label6.AutoSize = true;
			label6.Location = new System.Drawing.Point(18, 134);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(67, 13);
			label6.TabIndex = 43;
			label6.Text = "SmtpOptions";
			tbx_SslProtocol.Location = new System.Drawing.Point(92, 53);
			tbx_SslProtocol.Name = "tbx_SslProtocol";
			tbx_SslProtocol.ReadOnly = true;
			tbx_SslProtocol.Size = new System.Drawing.Size(61, 20);
			tbx_SslProtocol.TabIndex = 210;
			tbx_SslProtocol.Text = "0";
			cbx_AuthPopBeforeSmtp.AutoSize = true;
			cbx_AuthPopBeforeSmtp.Enabled = false;
			cbx_AuthPopBeforeSmtp.Location = new System.Drawing.Point(180, 94);
			cbx_AuthPopBeforeSmtp.Name = "cbx_AuthPopBeforeSmtp";
			cbx_AuthPopBeforeSmtp.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			cbx_AuthPopBeforeSmtp.Size = new System.Drawing.Size(122, 17);
			cbx_AuthPopBeforeSmtp.TabIndex = 290;
			cbx_AuthPopBeforeSmtp.Text = "AuthPopBeforeSmtp";
			cbx_AuthPopBeforeSmtp.UseVisualStyleBackColor = true;
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(18, 82);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(65, 13);
			label3.TabIndex = 36;
			label3.Text = "AuthOptions";
			cbx_IgnoreLoginFailure.AutoSize = true;
			cbx_IgnoreLoginFailure.Enabled = false;
			cbx_IgnoreLoginFailure.Location = new System.Drawing.Point(180, 66);
			cbx_IgnoreLoginFailure.Name = "cbx_IgnoreLoginFailure";
			cbx_IgnoreLoginFailure.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			cbx_IgnoreLoginFailure.Size = new System.Drawing.Size(113, 17);
			cbx_IgnoreLoginFailure.TabIndex = 280;
			cbx_IgnoreLoginFailure.Text = "IgnoreLoginFailure";
			cbx_IgnoreLoginFailure.UseVisualStyleBackColor = true;
			tbx_AuthOptions.Location = new System.Drawing.Point(92, 79);
			tbx_AuthOptions.Name = "tbx_AuthOptions";
			tbx_AuthOptions.ReadOnly = true;
			tbx_AuthOptions.Size = new System.Drawing.Size(61, 20);
			tbx_AuthOptions.TabIndex = 230;
			tbx_AuthOptions.Text = "0";
			cbx_AllowRefusedRecipients.AutoSize = true;
			cbx_AllowRefusedRecipients.Enabled = false;
			cbx_AllowRefusedRecipients.Location = new System.Drawing.Point(180, 42);
			cbx_AllowRefusedRecipients.Name = "cbx_AllowRefusedRecipients";
			cbx_AllowRefusedRecipients.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			cbx_AllowRefusedRecipients.Size = new System.Drawing.Size(141, 17);
			cbx_AllowRefusedRecipients.TabIndex = 270;
			cbx_AllowRefusedRecipients.Text = "AllowRefusedRecipients";
			cbx_AllowRefusedRecipients.UseVisualStyleBackColor = true;
			label_p.AutoSize = true;
			label_p.Location = new System.Drawing.Point(18, 108);
			label_p.Name = "label_p";
			label_p.Size = new System.Drawing.Size(38, 13);
			label_p.TabIndex = 38;
			label_p.Text = "Priority";
			tbx_Priority.Location = new System.Drawing.Point(92, 105);
			tbx_Priority.Name = "tbx_Priority";
			tbx_Priority.ReadOnly = true;
			tbx_Priority.Size = new System.Drawing.Size(61, 20);
			tbx_Priority.TabIndex = 240;
			tbx_Priority.Text = "0";
			label19.AutoSize = true;
			label19.Location = new System.Drawing.Point(294, 55);
			label19.Name = "label19";
			label19.Size = new System.Drawing.Size(121, 13);
			label19.TabIndex = 24;
			label19.Text = "Max E-mails per Session";
			label20.AutoSize = true;
			label20.Location = new System.Drawing.Point(294, 81);
			label20.Name = "label20";
			label20.Size = new System.Drawing.Size(127, 13);
			label20.TabIndex = 26;
			label20.Text = "Pause Between Sessions";
			cb_AuthMethods.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			authAnonymousItem.DataValue = (short)0;
			authAnonymousItem.DisplayText = "Anonymous";
			authAutoItem.DataValue = (short)1;
			authAutoItem.DisplayText = "Auto";
			authLoginItem.DataValue = (short)2;
			authLoginItem.DisplayText = "LOGIN";
			authPlainItem.DataValue = (short)3;
			authPlainItem.DisplayText = "PLAIN";
			authNtlmItem.DataValue = (short)4;
			authNtlmItem.DisplayText = "NTLM";
			authGssApiItem.DataValue = (short)5;
			authGssApiItem.DisplayText = "GSSAPI";
			authIwaNtlmItem.DataValue = (short)6;
			authIwaNtlmItem.DisplayText = "IWA over NTLM";
			authIwaGssApiItem.DataValue = (short)7;
			authIwaGssApiItem.DisplayText = "IWA over GSSAPI";
			cb_AuthMethods.Items.AddRange(new Infragistics.Win.ValueListItem[8] { authAnonymousItem, authAutoItem, authLoginItem, authPlainItem, authNtlmItem, authGssApiItem, authIwaNtlmItem, authIwaGssApiItem });
			cb_AuthMethods.Location = new System.Drawing.Point(98, 104);
			cb_AuthMethods.Name = "cb_AuthMethods";
			cb_AuthMethods.Size = new System.Drawing.Size(170, 21);
			cb_AuthMethods.TabIndex = 40;
			label18.AutoSize = true;
			label18.Location = new System.Drawing.Point(294, 31);
			label18.Name = "label18";
			label18.Size = new System.Drawing.Size(123, 13);
			label18.TabIndex = 22;
			label18.Text = "Max Simult. Connections";
			cb_SslMode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			sslNoneItem.DataValue = (short)0;
			sslNoneItem.DisplayText = "No SSL";
			sslDedicatedPortItem.DataValue = (short)1;
			sslDedicatedPortItem.DisplayText = "Dedicated SSL port";
			sslForceStartTlsItem.DataValue = (short)2;
			sslForceStartTlsItem.DisplayText = "Force StartTLS on regular port";
			sslTryStartTlsItem.DataValue = (short)3;
			sslTryStartTlsItem.DisplayText = "Try StartTLS on regular port";
			cb_SslMode.Items.AddRange(new Infragistics.Win.ValueListItem[4] { sslNoneItem, sslDedicatedPortItem, sslForceStartTlsItem, sslTryStartTlsItem });
			cb_SslMode.Location = new System.Drawing.Point(98, 78);
			cb_SslMode.Name = "cb_SslMode";
			cb_SslMode.Size = new System.Drawing.Size(170, 21);
			cb_SslMode.TabIndex = 30;
			label21.AutoSize = true;
			label21.Location = new System.Drawing.Point(497, 82);
			label21.Name = "label21";
			label21.Size = new System.Drawing.Size(37, 13);
			label21.TabIndex = 27;
			label21.Text = "msecs";
			label8.AutoSize = true;
			label8.Location = new System.Drawing.Point(20, 187);
			label8.Name = "label8";
			label8.Size = new System.Drawing.Size(207, 13);
			label8.TabIndex = 20;
			label8.Text = "IWA is Integrated Windows Authentication";
			label8.Visible = false;
			cbx_DisableChunking.AutoSize = true;
			cbx_DisableChunking.Enabled = false;
			cbx_DisableChunking.Location = new System.Drawing.Point(297, 107);
			cbx_DisableChunking.Name = "cbx_DisableChunking";
			cbx_DisableChunking.Size = new System.Drawing.Size(212, 17);
			cbx_DisableChunking.TabIndex = 100;
			cbx_DisableChunking.Text = "Disable CHUNKING (for MS Exchange)";
			cbx_DisableChunking.UseVisualStyleBackColor = true;
			label10.AutoSize = true;
			label10.Location = new System.Drawing.Point(20, 55);
			label10.Name = "label10";
			label10.Size = new System.Drawing.Size(26, 13);
			label10.TabIndex = 11;
			label10.Text = "Port";
			label12.AutoSize = true;
			label12.Location = new System.Drawing.Point(20, 81);
			label12.Name = "label12";
			label12.Size = new System.Drawing.Size(57, 13);
			label12.TabIndex = 14;
			label12.Text = "SSL Mode";
			label14.AutoSize = true;
			label14.Location = new System.Drawing.Point(20, 160);
			label14.Name = "label14";
			label14.Size = new System.Drawing.Size(53, 13);
			label14.TabIndex = 19;
			label14.Text = "Password";
			label13.AutoSize = true;
			label13.Location = new System.Drawing.Point(20, 108);
			label13.Name = "label13";
			label13.Size = new System.Drawing.Size(75, 13);
			label13.TabIndex = 15;
			label13.Text = "Authentication";
			label23.AutoSize = true;
			label23.Location = new System.Drawing.Point(496, 55);
			label23.Name = "label23";
			label23.Size = new System.Drawing.Size(46, 13);
			label23.TabIndex = 29;
			label23.Text = "-1=unlim";
			label22.AutoSize = true;
			label22.Location = new System.Drawing.Point(497, 27);
			label22.Name = "label22";
			label22.Size = new System.Drawing.Size(46, 13);
			label22.TabIndex = 28;
			label22.Text = "-1=unlim";
			label15.AutoSize = true;
			label15.Location = new System.Drawing.Point(20, 134);
			label15.Name = "label15";
			label15.Size = new System.Drawing.Size(60, 13);
			label15.TabIndex = 17;
			label15.Text = "User Name";
			tbx_MaxConnectionCount.Location = new System.Drawing.Point(429, 23);
			tbx_MaxConnectionCount.Name = "tbx_MaxConnectionCount";
			tbx_MaxConnectionCount.Size = new System.Drawing.Size(61, 21);
			tbx_MaxConnectionCount.TabIndex = 70;
			ultraPanel1.ClientArea.Controls.Add(buDeleteSmtpServer);
			ultraPanel1.ClientArea.Controls.Add(buEditSmtpServer);
			ultraPanel1.ClientArea.Controls.Add(buCancelSmtpServer);
			ultraPanel1.ClientArea.Controls.Add(buSaveSmtpServer);
			ultraPanel1.ClientArea.Controls.Add(buAddSmtpServer);
			ultraPanel1.ClientArea.Controls.Add(cbSmtpServers);
			ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			ultraPanel1.Location = new System.Drawing.Point(3, 16);
			ultraPanel1.Name = "ultraPanel1";
			ultraPanel1.Size = new System.Drawing.Size(915, 45);
			ultraPanel1.TabIndex = 40;
			deleteAppearance.Image = Properties.Resources.Delete;
			buDeleteSmtpServer.Appearance = deleteAppearance;
			buDeleteSmtpServer.AutoRepeat = true;
			buDeleteSmtpServer.Enabled = false;
			buDeleteSmtpServer.Location = new System.Drawing.Point(380, 8);
			buDeleteSmtpServer.Name = "buDeleteSmtpServer";
			buDeleteSmtpServer.Size = new System.Drawing.Size(25, 25);
			buDeleteSmtpServer.TabIndex = 60;
			buDeleteSmtpServer.Click += new System.EventHandler(buDeleteSmtpServer_Click);
			editAppearance.Image = Properties.Resources.Edit;
			buEditSmtpServer.Appearance = editAppearance;
			buEditSmtpServer.AutoRepeat = true;
			buEditSmtpServer.Enabled = false;
			buEditSmtpServer.Location = new System.Drawing.Point(287, 8);
			buEditSmtpServer.Name = "buEditSmtpServer";
			buEditSmtpServer.Size = new System.Drawing.Size(25, 25);
			buEditSmtpServer.TabIndex = 30;
			buEditSmtpServer.Click += new System.EventHandler(buEditSmtpServer_Click);
			cancelAppearance.Image = Properties.Resources.Cancel;
			buCancelSmtpServer.Appearance = cancelAppearance;
			buCancelSmtpServer.AutoRepeat = true;
			buCancelSmtpServer.Enabled = false;
			buCancelSmtpServer.Location = new System.Drawing.Point(349, 8);
			buCancelSmtpServer.Name = "buCancelSmtpServer";
			buCancelSmtpServer.Size = new System.Drawing.Size(25, 25);
			buCancelSmtpServer.TabIndex = 50;
			buCancelSmtpServer.Click += new System.EventHandler(buCancelSmtpServer_Click);
			saveAppearance.Image = Properties.Resources.Save;
			buSaveSmtpServer.Appearance = saveAppearance;
			buSaveSmtpServer.AutoRepeat = true;
			buSaveSmtpServer.Enabled = false;
			buSaveSmtpServer.Location = new System.Drawing.Point(318, 8);
			buSaveSmtpServer.Name = "buSaveSmtpServer";
			buSaveSmtpServer.Size = new System.Drawing.Size(25, 25);
			buSaveSmtpServer.TabIndex = 40;
			buSaveSmtpServer.Click += new System.EventHandler(buSaveSmtpServer_Click);
			addAppearance.Image = Properties.Resources.Add;
			buAddSmtpServer.Appearance = addAppearance;
			buAddSmtpServer.AutoRepeat = true;
			buAddSmtpServer.Enabled = false;
			buAddSmtpServer.Location = new System.Drawing.Point(256, 8);
			buAddSmtpServer.Name = "buAddSmtpServer";
			buAddSmtpServer.Size = new System.Drawing.Size(25, 25);
			buAddSmtpServer.TabIndex = 20;
			buAddSmtpServer.Click += new System.EventHandler(buAddSmtpServer_Click);
			cbSmtpServers.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
			cbSmtpServers.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			cbSmtpServers.Location = new System.Drawing.Point(10, 13);
			cbSmtpServers.Name = "cbSmtpServers";
			cbSmtpServers.Size = new System.Drawing.Size(225, 21);
			cbSmtpServers.TabIndex = 10;
			cbSmtpServers.SelectionChangeCommitted += new System.EventHandler(cbSmtpServers_SelectionChangeCommitted);
			ultraToolbarsManager1.DesignerFlags = 1;
			ultraToolbarsManager1.DockWithinContainer = this;
			ultraToolbarsManager1.DockWithinContainerBaseType = typeof(Form);
			ultraToolbarsManager1.MdiMergeable = false;
			ultraToolbarsManager1.Office2007UICompatibility = false;
			ultraToolbarsManager1.Ribbon.Visible = true;
			ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(ultraToolbarsManager1_ToolClick);
			_FinansCloseYear_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			_FinansCloseYear_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
			_FinansCloseYear_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			_FinansCloseYear_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			_FinansCloseYear_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			_FinansCloseYear_Toolbars_Dock_Area_Top.Name = "_FinansCloseYear_Toolbars_Dock_Area_Top";
			_FinansCloseYear_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(941, 55);
			_FinansCloseYear_Toolbars_Dock_Area_Top.ToolbarsManager = ultraToolbarsManager1;
			_FinansCloseYear_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			_FinansCloseYear_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
			_FinansCloseYear_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			_FinansCloseYear_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			_FinansCloseYear_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
			_FinansCloseYear_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 687);
			_FinansCloseYear_Toolbars_Dock_Area_Bottom.Name = "_FinansCloseYear_Toolbars_Dock_Area_Bottom";
			_FinansCloseYear_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(941, 8);
			_FinansCloseYear_Toolbars_Dock_Area_Bottom.ToolbarsManager = ultraToolbarsManager1;
			_FinansCloseYear_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			_FinansCloseYear_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
			_FinansCloseYear_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			_FinansCloseYear_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			_FinansCloseYear_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
			_FinansCloseYear_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
			_FinansCloseYear_Toolbars_Dock_Area_Left.Name = "_FinansCloseYear_Toolbars_Dock_Area_Left";
			_FinansCloseYear_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 632);
			_FinansCloseYear_Toolbars_Dock_Area_Left.ToolbarsManager = ultraToolbarsManager1;
			_FinansCloseYear_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			_FinansCloseYear_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
			_FinansCloseYear_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			_FinansCloseYear_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			_FinansCloseYear_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
			_FinansCloseYear_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(933, 55);
			_FinansCloseYear_Toolbars_Dock_Area_Right.Name = "_FinansCloseYear_Toolbars_Dock_Area_Right";
			_FinansCloseYear_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 632);
			_FinansCloseYear_Toolbars_Dock_Area_Right.ToolbarsManager = ultraToolbarsManager1;
			MailService_settings_Fill_Panel.ClientArea.Controls.Add(tab_control_waiting);
			MailService_settings_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			MailService_settings_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			MailService_settings_Fill_Panel.Location = new System.Drawing.Point(8, 55);
			MailService_settings_Fill_Panel.Name = "MailService_settings_Fill_Panel";
			MailService_settings_Fill_Panel.Size = new System.Drawing.Size(925, 632);
			MailService_settings_Fill_Panel.TabIndex = 8;
			tab_control_waiting.Controls.Add(ultraTabSharedControlsPage1);
			tab_control_waiting.Controls.Add(tab_mails);
			tab_control_waiting.Controls.Add(tab_sending);
			tab_control_waiting.Dock = System.Windows.Forms.DockStyle.Fill;
			tab_control_waiting.Location = new System.Drawing.Point(0, 0);
			tab_control_waiting.Name = "tab_control_waiting";
			tab_control_waiting.SharedControlsPage = ultraTabSharedControlsPage1;
			tab_control_waiting.Size = new System.Drawing.Size(925, 632);
			tab_control_waiting.TabIndex = 17;
			generalTab.TabPage = tab_mails;
			generalTab.Text = "Generelt";
			smtpTab.TabPage = tab_sending;
			smtpTab.Text = "SMTP";
			tab_control_waiting.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[2] { generalTab, smtpTab });
			tab_control_waiting.TabStop = false;
			ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			ultraTabSharedControlsPage1.Size = new System.Drawing.Size(921, 606);
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(941, 695);
			Controls.Add(MailService_settings_Fill_Panel);
			Controls.Add(_FinansCloseYear_Toolbars_Dock_Area_Left);
			Controls.Add(_FinansCloseYear_Toolbars_Dock_Area_Right);
			Controls.Add(_FinansCloseYear_Toolbars_Dock_Area_Bottom);
			Controls.Add(_FinansCloseYear_Toolbars_Dock_Area_Top);
			Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			Name = "MailService_settings";
			StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			Text = "MailService_settings";
			Load += new System.EventHandler(MailService_settings_Load);
			Shown += new System.EventHandler(MailService_settings_Shown);
			KeyDown += new System.Windows.Forms.KeyEventHandler(MailService_settings_KeyDown);
			tab_mails.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)gb_generelt).EndInit();
			gb_generelt.ResumeLayout(false);
			gb_generelt.PerformLayout();
			((System.ComponentModel.ISupportInitialize)tbTimerPrompt).EndInit();
			((System.ComponentModel.ISupportInitialize)tbEmailFrom).EndInit();
			((System.ComponentModel.ISupportInitialize)nMaxThreads).EndInit();
			tab_sending.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)gb_smtp).EndInit();
			gb_smtp.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)gb_smtp_settings).EndInit();
			gb_smtp_settings.ResumeLayout(false);
			gb_smtp_settings.PerformLayout();
			((System.ComponentModel.ISupportInitialize)tbx_MaxSendPerSessionCount).EndInit();
			((System.ComponentModel.ISupportInitialize)tbx_PauseInterval).EndInit();
			((System.ComponentModel.ISupportInitialize)tbx_Password).EndInit();
			((System.ComponentModel.ISupportInitialize)tbx_AccountName).EndInit();
			((System.ComponentModel.ISupportInitialize)tbx_Port).EndInit();
			((System.ComponentModel.ISupportInitialize)tbx_ServerName).EndInit();
			((System.ComponentModel.ISupportInitialize)gb_extras).EndInit();
			gb_extras.ResumeLayout(false);
			gb_extras.PerformLayout();
			((System.ComponentModel.ISupportInitialize)cb_AuthMethods).EndInit();
			((System.ComponentModel.ISupportInitialize)cb_SslMode).EndInit();
			((System.ComponentModel.ISupportInitialize)tbx_MaxConnectionCount).EndInit();
			ultraPanel1.ClientArea.ResumeLayout(false);
			ultraPanel1.ClientArea.PerformLayout();
			ultraPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)cbSmtpServers).EndInit();
			((System.ComponentModel.ISupportInitialize)ultraToolbarsManager1).EndInit();
			MailService_settings_Fill_Panel.ClientArea.ResumeLayout(false);
			MailService_settings_Fill_Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)tab_control_waiting).EndInit();
			tab_control_waiting.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
